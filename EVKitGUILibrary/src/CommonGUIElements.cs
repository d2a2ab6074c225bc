/*
 * Stores register configurations for one or more devices and reads and writes them as a sectioned
 * text file. ConfigData holds, for each device address, a ConfigDevice with its control and test
 * register lists, plus two shared register lists. ConfigTranslator writes a ConfigData to a stream
 * and parses such a stream back into a ConfigData. When parsing, the address list must come before
 * any per-device section, because each per-device row is looked up by an address that list
 * created. CommAccessConditionsCollection separately maps groups of access conditions to register
 * addresses and merges the conditions that apply to a given address.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace EVKitGUILibrary
{

    /// <summary>
    /// Pairs a group of access conditions with the register addresses they apply to.
    /// </summary>
    public class CommAccessConditions
    {
        List<CommAccessCondition> _conditions;
        List<int> _registers;
        /// <summary>
        /// Both getters return a new list on each call, so callers cannot add to or remove from the
        /// stored lists, though the items themselves are shared.
        /// </summary>
        public List<CommAccessCondition> BitFieldConditions { get { return _conditions.ToList(); } }
        public List<int> Registers { get { return _registers.ToList(); } }
        public CommAccessConditions(List<CommAccessCondition> conditions, List<int> registers)
        {
            // The constructor keeps the caller's list references, so later changes the caller
            // makes to those lists show up here.
            _conditions = conditions;
            _registers = registers;
        }
    }

    /// <summary>
    /// Same shape as CommAccessConditions, but both conditions and registers are address/value
    /// pairs, and both getters again return copies.
    /// </summary>
    public class RegistersWithConditions
    {
        List<RegisterAddressValuePair> _conditions;
        List<RegisterAddressValuePair> _registers;
        public List<RegisterAddressValuePair> Conditions { get { return _conditions.ToList(); } }
        public List<RegisterAddressValuePair> Registers { get { return _registers.ToList(); } }
        public RegistersWithConditions(List<RegisterAddressValuePair> conditions, List<RegisterAddressValuePair> registers)
        {
            _conditions = conditions;
            _registers = registers;
        }
    }

    /// <summary>
    /// An ordered set of condition groups; one register address may appear in several groups, and
    /// the lookups below merge their conditions.
    /// </summary>
    public class CommAccessConditionsCollection : IEnumerable<CommAccessConditions>
    {
        List<CommAccessConditions> _conditionsList;

        public CommAccessConditionsCollection()
        {
            _conditionsList = new List<CommAccessConditions>();
        }

        /// <summary>
        /// Each call appends a new group, even if its registers overlap an earlier group's.
        /// </summary>
        public void Add(List<CommAccessCondition> conditions, List<int> applicableRegisters)
        {
            var condition = new CommAccessConditions(conditions, applicableRegisters);
            _conditionsList.Add(condition);
        }

        /// <summary>
        /// Walks every group in insertion order and collects the conditions of each group whose
        /// register list contains the address. Returns an empty list when no group matches.
        /// </summary>
        public List<CommAccessCondition> GetConditions(int registerAddress)
        {
            var conditions = new List<CommAccessCondition>();

            foreach (var condition in _conditionsList)
            {
                if (condition.Registers.Any(x => x == registerAddress))
                {
                    foreach (var register in condition.BitFieldConditions)
                    {
                        // Duplicates are dropped using List.Contains, which relies on the
                        // condition type's equality, so the first occurrence keeps its position.
                        if (!conditions.Contains(register))
                        {
                            conditions.Add(register);
                        }
                    }
                }
            }

            return conditions;
        }

        /// <summary>
        /// Same merge as the single-address overload, but a group is taken if any of its registers
        /// is in registerAddresses. An empty input list matches no group.
        /// </summary>
        public List<CommAccessCondition> GetConditions(List<int> registerAddresses)
        {
            var conditions = new List<CommAccessCondition>();

            foreach (var condition in _conditionsList)
            {
                // Registers is a fresh copy on each access, so each group's list is copied once
                // per test.
                if ((condition.Registers.Any(x => registerAddresses.Contains(x))))
                {
                    foreach (var register in condition.BitFieldConditions)
                    {
                        if (!conditions.Contains(register))
                        {
                            conditions.Add(register);
                        }
                    }
                }
            }

            return conditions;
        }

        /// <summary>
        /// Enumerates the groups in the order they were added.
        /// </summary>
        public IEnumerator<CommAccessConditions> GetEnumerator()
        {
            return _conditionsList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Holds a full configuration: a software version string, the devices keyed by I2C address, and
    /// two register lists that belong to no single device.
    /// </summary>
    public class ConfigData
    {


        /// <summary>
        /// Keeps the device addresses in the order they were added; the writer relies on this order
        /// when it emits the count row and the per-device sections.
        /// </summary>
        List<int> _i2cAddresses;
        /// <summary>
        /// Looked up by the indexer and by the parser's per-device rows. Each key is added together
        /// with an entry in _i2cAddresses.
        /// </summary>
        Dictionary<int, ConfigDevice> _devices;
        List<RegisterAddressValuePair> _pdmGenRegisters;
        List<RegisterAddressValuePair> _swMstRegisters;

        /// <summary>
        /// Counts the list of addresses, not the dictionary; the parser treats a count below 1 as a
        /// failed parse.
        /// </summary>
        public int deviceCount { get { return _i2cAddresses.Count; } }
        public string SoftwareVersion { get; set; }

        public IReadOnlyCollection<int> I2CAddresses { get { return _i2cAddresses; } }

        /// <summary>
        /// Throws KeyNotFoundException for an address that was never added.
        /// </summary>
        public ConfigDevice this[int address]
        {
            get { return _devices[address]; }
        }

        public IReadOnlyCollection<RegisterAddressValuePair> PDMGenRegisters { get { return _pdmGenRegisters; } }
        public IReadOnlyCollection<RegisterAddressValuePair> SWMstRegisters { get { return _swMstRegisters; } }


        public ConfigData(string softwareVersion)
        {
            SoftwareVersion = softwareVersion;
            _i2cAddresses = new List<int>();
            _devices = new Dictionary<int, ConfigDevice>();
            _pdmGenRegisters = new List<RegisterAddressValuePair>();
            _swMstRegisters = new List<RegisterAddressValuePair>();
        }

        /// <summary>
        /// Leaves SoftwareVersion null until the parser reads a version row.
        /// </summary>
        internal ConfigData()
        {
            _i2cAddresses = new List<int>();
            _devices = new Dictionary<int, ConfigDevice>();
            _pdmGenRegisters = new List<RegisterAddressValuePair>();
            _swMstRegisters = new List<RegisterAddressValuePair>();
        }

        /// <summary>
        /// Registers the device and then its lists. controlRegisters must not be null, because
        /// AddRange throws on null, while a null testRegisters just leaves the test list empty.
        /// </summary>
        public void AddDevice(int i2cAddress, int REVID, List<RegisterAddressValuePair> controlRegisters, List<RegisterAddressValuePair> testRegisters)
        {
            AddDevice(i2cAddress, REVID);
            _devices[i2cAddress].AddControlRegisters(controlRegisters);

            if (testRegisters != null)
            {
                _devices[i2cAddress].AddTestRegisters(testRegisters);
            }
        }

        public void AddPDMGenRegisters(List<RegisterAddressValuePair> pdmGenRegisters)
        {
            _pdmGenRegisters.AddRange(pdmGenRegisters);
        }

        public void AddSWMstRegisters(List<RegisterAddressValuePair> swMstRegisters)
        {
            _swMstRegisters.AddRange(swMstRegisters);
        }

        /// <summary>
        /// A REVID of -1 means the device has no version; the writer then omits that section.
        /// Adding the same address twice throws from Dictionary.Add.
        /// </summary>
        internal void AddDevice(int i2cAddress, int REVID = -1)
        {
            _i2cAddresses.Add(i2cAddress);
            _devices.Add(i2cAddress, new ConfigDevice(i2cAddress, REVID));
        }

        /// <summary>
        /// devAddress must already have been added through AddDevice, or the dictionary lookup
        /// throws.
        /// </summary>
        internal void AddControlRegister(int devAddress, int regAddress, int value)
        {
            _devices[devAddress].AddControlRegister(regAddress, value);
        }

        internal void AddTestRegister(int devAddress, int regAddress, int value)
        {
            _devices[devAddress].AddTestRegister(regAddress, value);
        }

        internal void AddPDMGenRegister(int regAddress, int value)
        {
            _pdmGenRegisters.Add( new RegisterAddressValuePair(regAddress, value) );
        }

        internal void AddSWMstRegister(int regAddress, int value)
        {
            _swMstRegisters.Add(new RegisterAddressValuePair(regAddress, value));
        }
    }
    
    /// <summary>
    /// One device's register values, split into control and test lists that are written under
    /// separate headers.
    /// </summary>
    public class ConfigDevice
    {
        List<RegisterAddressValuePair> _controlRegisters;
        List<RegisterAddressValuePair> _testRegisters;
        public int Address { get; }

        /// <summary>
        /// Stays -1 unless a version is given or parsed; only values of 0 or more are written out.
        /// </summary>
        public int REVID {  get; internal set; }
        public IReadOnlyCollection<RegisterAddressValuePair> ControlRegisters { get { return _controlRegisters; } }
        public IReadOnlyCollection<RegisterAddressValuePair> TestRegisters { get { return _testRegisters; } }

        /// <summary>
        /// Builds a new list on each access, with control registers first and test registers after
        /// them.
        /// </summary>
        public List<RegisterAddressValuePair> AllRegisters { get { return _controlRegisters.Concat(_testRegisters).ToList(); } }


        internal ConfigDevice(int address, int REVID)
        {
            Address = address;
            this.REVID = REVID;
            _controlRegisters = new List<RegisterAddressValuePair>();
            _testRegisters = new List<RegisterAddressValuePair>();
        }

        internal void AddControlRegister(int address, int value)
        {
            _controlRegisters.Add( new RegisterAddressValuePair(address, value) );
        }

        internal void AddControlRegisters(List<RegisterAddressValuePair> registers)
        {
            _controlRegisters.AddRange(registers);
        }

        internal void AddTestRegister(int address, int value)
        {
            _testRegisters.Add(new RegisterAddressValuePair(address, value));
        }

        internal void AddTestRegisters(List<RegisterAddressValuePair> registers)
        {
            _testRegisters.AddRange(registers);
        }
    }


    /// <summary>
    /// Converts between ConfigData and the text format. Both directions use sectionHeaders_str, so
    /// a header changed there changes what is written and what is recognized when read.
    /// </summary>
    public class ConfigTranslator
    {
        OpenFileDialog openRegMapConfigFileDialog = new OpenFileDialog();

        /// <summary>
        /// The parser compares rows with these strings by index, 0 through 7, in the same order as
        /// the section values it assigns, so reordering the array changes which section each header
        /// opens.
        /// </summary>
        static readonly string[] sectionHeaders_str = new string[]
        {
            "[Software Version]", "[Device Count]", "[Device Address]", "[Device Version]",  "[Control Registers]", "[Test Registers]",
            "[PDM GENERATOR - AI2]", "[SOUNDWIRE MASTER - AI2]"
        };

        public ConfigTranslator()
        {
            
        }

        /// <summary>
        /// Writes the version, the device count with the address list, each device's sections, then
        /// the PDM generator and SoundWire master lists. Returns false if any write throws and true
        /// otherwise.
        /// </summary>
        public bool WriteConfigFile(System.IO.FileStream configFile, ConfigData configData)
        {
            // Disposing the writer also closes configFile, so the caller cannot go on using the
            // stream afterwards.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(configFile))
            {
                try
                {
                    sw.Write("; " + Application.ProductName + " Configuration File\r\n\r\n");

                    sw.Write(sectionHeaders_str[0] + "\r\n");
                    sw.Write(configData.SoftwareVersion + "\r\n\r\n");

                    sw.Write(sectionHeaders_str[1] + "\r\n");
                    // For addresses 0x1A and 0x1B the loop builds "0x1A,0x1B," and the trim
                    // removes the trailing comma, so the row reads "2 (0x1A,0x1B)". No addresses
                    // gives "0 ()".
                    string addressesRow = "";
                    foreach (var i2cAddress in configData.I2CAddresses)
                    {
                        addressesRow += "0x" + i2cAddress.ToString("X2") + ",";
                    }
                    addressesRow = addressesRow.Trim(',');

                    sw.Write(configData.I2CAddresses.Count.ToString() + " (" + addressesRow + ")\r\n");

                    foreach (var i2cAddress in configData.I2CAddresses)
                    {
                        // Each device starts with two blank lines and its address header, and the
                        // parser later uses that address to select the device for the rows that
                        // follow.
                        sw.Write("\r\n\r\n" + sectionHeaders_str[2] + "\r\n");
                        sw.Write("0x" + i2cAddress.ToString("X2") + "\r\n\r\n");

                        // A REVID of -1 leaves out the version section entirely.
                        if (configData[i2cAddress].REVID > -1)
                        {
                            sw.Write(sectionHeaders_str[3] + "\r\n");

                            if (configData[i2cAddress].REVID != -1)
                            {
                                sw.Write("0x" + configData[i2cAddress].REVID.ToString("X2") + "\r\n\r\n");
                            }
                        }

                        sw.Write(sectionHeaders_str[4] + "\r\n");
                        foreach (var register in configData[i2cAddress].ControlRegisters)
                        {
                            // Device registers are written as a four-digit hex address, a tab and
                            // a two-digit hex value, so register 0x10 set to 0x3F becomes
                            // "0x0010\t0x3F".
                            sw.Write("0x" + register.Address.ToString("X4") + "\t0x" + register.Value.ToString("X2") + "\r\n");
                        }

                        // The test section is written only when the device has test registers, so
                        // a device with none gets no empty header.
                        if (configData[i2cAddress].TestRegisters.Count > 0)
                        {
                            sw.Write("\r\n" + sectionHeaders_str[5] + "\r\n");
                            foreach (var register in configData[i2cAddress].TestRegisters)
                            {
                                sw.Write("0x" + register.Address.ToString("X4") + "\t0x" + register.Value.ToString("X2") + "\r\n");
                            }
                        }

                    }

                    // The PDM generator and SoundWire master lists follow the last device and use
                    // two-digit addresses joined by a comma. The parser accepts either a tab or a
                    // comma between the two fields.
                    if (configData.PDMGenRegisters.Count > 0)
                    {
                        sw.Write("\r\n" + sectionHeaders_str[6] + "\r\n");

                        foreach (var register in configData.PDMGenRegisters)
                        {
                            sw.Write("0x" + register.Address.ToString("X2") + ",0x" + register.Value.ToString("X2") + "\r\n");
                        }
                    }
                    if (configData.SWMstRegisters.Count > 0)
                    {
                        sw.Write("\r\n" + sectionHeaders_str[7] + "\r\n");

                        foreach (var register in configData.SWMstRegisters)
                        {
                            sw.Write("0x" + register.Address.ToString("X2") + ",0x" + register.Value.ToString("X2") + "\r\n");
                        }
                    }
                }
                catch(Exception)
                {
                    // A failure partway through can leave part of the file already written.
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Reads the stream line by line, treating each header as a switch that decides how the
        /// following rows are read. Returns false on any exception or when no device addresses were
        /// found.
        /// </summary>
        public bool ParseConfigFile(System.IO.Stream configFile, out ConfigData configData)
        {
            // Assigned before the try so the out value is never null, even when parsing fails
            // partway through and the data is incomplete.
            configData = new ConfigData();
            try
            {
                // Spaces are not in this set, so indentation stays on a row and can stop it from
                // matching the header or register patterns.
                char[] charsToTrim = { ',', '"', '\n', '\r', '\t'};

                System.Text.RegularExpressions.Regex addrMatch = new System.Text.RegularExpressions.Regex(@"^\((0x\d\d)+$");
                // Matches two hex fields with a 0x prefix, separated by exactly one tab or comma,
                // such as "0x0010\t0x3F" or "0x05,0x01".
                System.Text.RegularExpressions.Regex regMatch = new System.Text.RegularExpressions.Regex(@"^(0x[\dabcdefABCDEF]+)[\t,](0x[\dabcdefABCDEF]+)$");
                System.Text.RegularExpressions.Regex sectionHeaderMatch = new System.Text.RegularExpressions.Regex(@"^\[.+\]$");

                using (System.IO.StreamReader fileReader = new System.IO.StreamReader(configFile))
                {
                    string row;
                    int rowCounter = 0;
                    SectionHeaders? thisSection = null;
                    // Starts at 255, the same address that an empty count list produces.
                    int thisDev = 255;

                    while (!fileReader.EndOfStream)
                    {
                        // Strips surrounding commas, quotes and line-break characters, so a row
                        // like "0x05,0x01," still matches the register pattern.
                        row = fileReader.ReadLine().Trim(charsToTrim);
                        if (row.Equals(""))
                        {
                            continue;
                        }

                        // Any bracketed row counts as a header. Unknown headers set the section to
                        // null, and their rows are then skipped until the next known header.
                        if (sectionHeaderMatch.IsMatch(row))
                        {
                            if (row.Equals(sectionHeaders_str[0]))
                            {
                                thisSection = SectionHeaders.SWVER;
                            }
                            else if (row.Equals(sectionHeaders_str[1]))
                            {
                                thisSection = SectionHeaders.DEVCNT;
                            }
                            else if (row.Equals(sectionHeaders_str[2]))
                            {
                                thisSection = SectionHeaders.DEVADDR;
                            }
                            else if (row.Equals(sectionHeaders_str[3]))
                            {
                                thisSection = SectionHeaders.REVID;
                            }
                            else if (row.Equals(sectionHeaders_str[4]))
                            {
                                thisSection = SectionHeaders.CTRLREG;
                            }
                            else if (row.Equals(sectionHeaders_str[5]))
                            {
                                thisSection = SectionHeaders.TESTREG;
                            }
                            else if (row.Equals(sectionHeaders_str[6]))
                            {
                                thisSection = SectionHeaders.PDMGEN;
                            }
                            else if (row.Equals(sectionHeaders_str[7]))
                            {
                                thisSection = SectionHeaders.SWMSTR;
                            }
                            else
                            {
                                thisSection = null;
                            }
                        }
                        else
                        {
                            // Rows before the first header, or under an unknown header, are
                            // skipped.
                            if(thisSection == null)
                            {
                                continue;
                            }

                            if (thisSection == SectionHeaders.SWVER)
                            {
                                // If the section has several rows, each one overwrites the last,
                                // so the final row is kept.
                                configData.SoftwareVersion = row;
                            }
                            else if (thisSection == SectionHeaders.DEVCNT)
                            {
                                // For "2 (0x1A,0x1B)" this yields ["1A","1B"], and those become
                                // devices 26 and 27. A row with no "(" throws, and the parse then
                                // returns false.
                                var addresses = row.Split('(')[1].Trim(')').Replace("0x", "").Split(',');
                                if(addresses.Count() == 0)  // no address found
                                {
                                    addresses[0] = "0xFF";  // assign address 0xFF (unknown)
                                }
                                else if(addresses[0] == "")  // no address found
                                {
                                    // Empty parentheses split into a single empty string. It is
                                    // replaced so that one device with address 0xFF is added;
                                    // Convert with base 16 accepts the 0x prefix.
                                    addresses[0] = "0xFF";  // assign address 0xFF (unknown)
                                }
                                foreach (string address in addresses)
                                {
                                    // Devices from the count row start with no version, so only a
                                    // later version section sets one.
                                    configData.AddDevice( Convert.ToInt32(address, 16), -1);
                                }
                            }
                            else if (thisSection == SectionHeaders.DEVADDR)
                            {
                                if(row != "")
                                {
                                    // Spaces are removed first, so "0x1A" and "0x 1A" both give
                                    // 26. The address selects which device the following rows go
                                    // to.
                                    thisDev = Convert.ToInt32(row.Replace(" ", ""), 16);
                                }
                            }
                            else if (thisSection == SectionHeaders.REVID)
                            {
                                // Applies to the device named by the most recent address section,
                                // which must also be listed in the count row, or the lookup
                                // throws.
                                configData[thisDev].REVID = Convert.ToInt32(row.Replace(" ", ""), 16);
                            }
                            else if (thisSection == SectionHeaders.CTRLREG || thisSection == SectionHeaders.TESTREG)
                            {
                                // The row is added to the current device's control or test list,
                                // depending on which header came last. A row that does not match
                                // the pattern leaves both groups empty, and the parse then fails.
                                var match = regMatch.Match(row);
                                int register = Convert.ToInt32(match.Groups[1].Value, 16);
                                int value = Convert.ToInt32(match.Groups[2].Value, 16);
                                if (thisSection == SectionHeaders.TESTREG)
                                    configData[thisDev].AddTestRegister(register, value);
                                else
                                    configData[thisDev].AddControlRegister(register, value);
                            }
                            else if (thisSection == SectionHeaders.PDMGEN)
                            {
                                // PDM generator rows go into the configuration-wide list rather
                                // than any device.
                                var match = regMatch.Match(row);
                                int register = Convert.ToInt32(match.Groups[1].Value, 16);
                                int value = Convert.ToInt32(match.Groups[2].Value, 16);
                                configData.AddPDMGenRegister(register, value);
                            }
                            else if (thisSection == SectionHeaders.SWMSTR)
                            {
                                // SoundWire master rows go into their own configuration-wide list,
                                // in file order.
                                var match = regMatch.Match(row);
                                int register = Convert.ToInt32(match.Groups[1].Value, 16);
                                int value = Convert.ToInt32(match.Groups[2].Value, 16);
                                configData.AddSWMstRegister(register, value);
                            }
                        }
                        rowCounter++;
                    }
                }
                // A file that parses cleanly but lists no devices is still reported as a failure.
                if (configData.deviceCount < 1)
                {
                    return false;
                }
            }
            catch(Exception)
            {
                // Any exception, such as a bad hex field or an unknown device address, makes the
                // parse return false, and configData keeps whatever was read up to that point.
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// An immutable register address and value, used by every register list in this code.
    /// </summary>
    public class RegisterAddressValuePair
    {
        public int Address { get; }

        public int Value { get; }

        public RegisterAddressValuePair(int address, int value)
        {
            Address = address;
            Value = value;
        }

        /// <summary>
        /// Lets a pair be used where a Tuple&lt;int,int&gt; is expected, so (0x10, 0x3F) becomes
        /// Tuple(16, 63). Converting a null pair throws NullReferenceException.
        /// </summary>
        public static implicit operator Tuple<int, int>(RegisterAddressValuePair x)
        {
            return new Tuple<int, int>(x.Address, x.Value);
        }
    }


}
