/*
 * Holds a parsed register map, with its fields, per-address slices and lookup tables taken from a
 * FileReader, and converts between whole register values and field values. The fields'
 * BitFieldBitsValue is the only stored state: getValueOfByte assembles a register value from the
 * bits of every field at an address, and setValueOfByte scatters a register value back into those
 * fields. Address lists come from the fields' descriptors and are filtered by test or interrupt
 * type or by caller-supplied ID lists. The dump and tuple methods read each listed address through
 * getValueOfByte. Exclusion lists and restriction ranges mask bits out of a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace RegmapInputReader
{

    /// <summary>
    /// lowest data-type that contains all the information about the bit fields
    /// read from a register map file and provides access to them for
    /// any given device.
    /// </summary>
    public class BitFieldCollection
    {
        /// <summary>
        /// The constructor assigns these straight from the FileReader, so the lists and
        /// dictionaries are shared with it rather than copied.
        /// </summary>
        public List<BitField> BitField_List;
        public List<BitField_byAddr> BitField_byAddr_List;
        public List<string> excludedBitField_byAddrs;   // for name comparison
        public List<string> excludedBitFields;          // for name comparison
        private string _globalEnableName;


        // quick access - Dictionary lookups
        // maps register address name to register address value, ex:  REG101_ADDR = 0x20
        public Dictionary<string, int> regname_to_RegAddress_Dict;

        /// <summary>
        /// Keys are lowercase hex padded to RegMapGlobals.addrLength, matching the key format built
        /// in setValueOfByte and getValueOfByte.
        /// </summary>
        public Dictionary<string, List<BitField_byAddr>> hexaddress_to_BitFields_Dict;  //maps hex register address to all bit fields contained at that address
        
        public Dictionary<string, BitField> name_to_BitField_Dict;  // maps bitfield name to bitfield
        public Dictionary<string, BitField_byAddr> hexaddress_startbit_to_BitFieldAddr_Dict; //maps hex address to bitfield 
        public Dictionary<string, BitField_byAddr> name_to_BitFieldAddr_Dict; //maps bitfield name to the bitfield (by address)

        public Dictionary<string, string> renamedBitFields = new Dictionary<string, string>();
        /// <summary>
        /// Maps a field name to an inclusive (high, low) register bit range, as used by
        /// checkRegisterRestrictions.
        /// </summary>
        public Dictionary<string, Tuple<int, int>> restrictedBitFields = new Dictionary<string, Tuple<int, int>>();
        public Dictionary<string, string> irqBitFields = new Dictionary<string, string>();

        /// <summary>
        /// The setter accepts null or a name already in name_to_BitField_Dict; any other name
        /// throws ArgumentException and keeps the old value.
        /// </summary>
        public string GlobalEnableName
        {
            get { return _globalEnableName; }
            set
            {
                if (value == null)
                {
                    _globalEnableName = null;
                }
                else if (this.name_to_BitField_Dict.ContainsKey(value))
                {
                    _globalEnableName = value;
                }
                else
                {
                    throw new System.ArgumentException("BFC does not contain the bit field, " + value + ".");
                }
            }
        }

        public BitFieldCollection(FileReader FR)
        {
            this.BitField_List = FR.BitField_List;
            this.BitField_byAddr_List = FR.BitField_byAddr_List;
            this.excludedBitFields = FR.excludedBitFields;
            this.excludedBitField_byAddrs = FR.excludedBitField_byAddrs;
            this.regname_to_RegAddress_Dict = FR.regname_to_RegAddress_Dict;
            this.name_to_BitField_Dict = FR.name_to_BitField_Dict;
            this.hexaddress_startbit_to_BitFieldAddr_Dict = FR.hexaddress_startbit_to_BitFieldAddr_Dict;
            this.name_to_BitFieldAddr_Dict = FR.name_to_BitFieldAddr_Dict;
            this.hexaddress_to_BitFields_Dict = FR.hexaddress_to_BitFields_Dict;
        }

        /// <summary>
        /// True only when the whole field value equals 1. If GlobalEnableName is null, the
        /// dictionary indexer throws.
        /// </summary>
        public bool checkGlobalEnableStatus()
        {
            return (name_to_BitField_Dict[GlobalEnableName].BitFieldBitsValue == 1);
        }

        /// <summary>
        /// Reads the register, inverts one bit and writes the whole value back, which updates every
        /// field at that address. For example, value 0x05 at bitPos 2 has that bit set, so the new
        /// bit is 0 and 0x01 is written; the method returns 0.
        /// </summary>
        public int FlipBit(int regAddress, int bitPos)
        {
            int value = getValueOfByte(regAddress);
            int newBitVal = (Convert.ToBoolean(valueOfBit(value, bitPos))) ? 0 : 1;
            long newBitMask = newBitVal << bitPos;
            long bitMask = 1 << bitPos;
            long modifiedRegVal = (value & ~bitMask) | newBitMask;
            setValueOfByte(regAddress, modifiedRegVal);
            return newBitVal;
        }
        public int valueOfBit(int byteValue, int bitPos)
        {
            return ((byteValue & (1 << bitPos)) == 0) ? 0 : 1;
        }

        /// <summary>
        /// Gives the current full register value for each distinct address the field spans, so
        /// neighbouring fields' bits are included.
        /// </summary>
        public List<Tuple<int, int>> regValWrites_for_BFsValue(BitField BF)
        {
    
            List<int> hexAddresses = new List<int>();
            //get unique register addresses belonging to this bitfield
            foreach (BitField.BitDesc bitDesc in BF.BitDesc_List)
            {
                if (!hexAddresses.Contains(bitDesc.address))
                    hexAddresses.Add(bitDesc.address);
            }

            //create tuples list of address and config values
            var addressValueTuples = new List<Tuple<int, int>>();

            foreach (int registerAddress in hexAddresses)
	        {
                addressValueTuples.Add(new Tuple<int, int>(registerAddress, getValueOfByte(registerAddress)));
	        }  
             return addressValueTuples;
        }

        /// <summary>
        /// Returns 0 when the address has slices and 1 when it has none, in which case nothing
        /// changes. Register bits not covered by a descriptor are ignored.
        /// </summary>
        public int setValueOfByte(int hexAddress, long maskedVal)
        {
            // the register address exists in the bitfieldcollection if it exists in this dictionary:
            List<BitField_byAddr> bfList;
            bool registerAddressExists = this.hexaddress_to_BitFields_Dict.TryGetValue(Convert.ToString(hexAddress, 16).PadLeft(RegMapGlobals.addrLength, '0'), out bfList); 
            if (registerAddressExists) //only perform updateBitField algorithm if the register address (byte) exists in the collection
            {
                foreach (BitField_byAddr bitFieldAddr in bfList)
                {
                    // The greedy pattern removes everything from the first '[' to the last ']'. A
                    // stripped name missing from name_to_BitField_Dict throws
                    // KeyNotFoundException.
                    string nameWithoutBracket = Regex.Replace(bitFieldAddr.name, @"\[.*\]", "");
                    BitField BF = name_to_BitField_Dict[nameWithoutBracket];
                    foreach (BitField.BitDesc bitDesc in BF.BitDesc_List)
                    {
                        if (bitDesc.address == hexAddress)
                        {
                            // Takes register bit bitPos as 0 or 1. For example, with maskedVal
                            // 0x0A and a descriptor at bitPos 3 for fieldBit 11, field bit 11
                            // becomes 1.
                            int bitVal = (int)((maskedVal & (1 << bitDesc.bitPos)) >> bitDesc.bitPos);
                            BF.setBitValue(bitDesc.fieldBit, bitVal);
                        }
                    }
                }
            }
            return registerAddressExists ? 0 : 1;
        }

        /// <summary>
        /// An address absent from the dictionary throws KeyNotFoundException, unlike
        /// setValueOfByte. Each descriptor's bit is ORed in at its bitPos; e.g. fieldBit 9 set at
        /// bitPos 1 adds 0x02.
        /// </summary>
        public int getValueOfByte(int hexAddress)
        {
            int value = 0;
            foreach (BitField_byAddr bfA in (this.hexaddress_to_BitFields_Dict[Convert.ToString(hexAddress, 16).PadLeft(RegMapGlobals.addrLength, '0')]))
            {
                string nameWithoutBracket = Regex.Replace(bfA.name, @"\[.*\]", ""); //should work on unmodified bitfield file
                foreach (BitField.BitDesc bitDesc in this.name_to_BitField_Dict[nameWithoutBracket].BitDesc_List)
                {
                    if (bitDesc.address == hexAddress)
                        value |= (bitDesc.getBitValue() << bitDesc.bitPos);
                }
            }
            return value;
        }

        public String getHexByteValue_str(int byteValue)
        {
            // At least two uppercase digits: 5 gives "05", and values above 0xFF get more digits.
            String hexString = byteValue.ToString("X2");
            return hexString;
        }

        /// <summary>
        /// Writes one line per address, such as "0x0020\t0x0a" for address 0x20 with addrLength 4.
        /// Excluded fields are masked out of the value. An address with no slice makes
        /// hasExcludedBitFields throw.
        /// </summary>
        public string RegistersConfigDump(List<int> hexAddrs)
        {
            string config = "";
            foreach (int addr in hexAddrs)
            {
                string addrStr = "0x" + Convert.ToString(addr, 16).PadLeft(RegMapGlobals.addrLength, '0');
                int value = getValueWithoutExcludedBitFields(addr);
                string valStr = "0x" + Convert.ToString(value, 16).PadLeft(2, '0');
                config += addrStr + "\t" + valStr + "\r\n";
            }
            return config;
        }

        public string ControlRegistersConfigDump()
        {
            return RegistersConfigDump(getAllHexAddresses());
        }

        public string ControlRegistersConfigDump_notTest()
        {
            return RegistersConfigDump(getAllHexAddresses_exceptTestRegs());
        }

        public string ControlRegistersConfigDump_notTest_NotRevID_NotDevID(List<int> revID_regs, List<int> devID_regs)
        {
            return RegistersConfigDump(getAllHexAddresses_exceptTestRegs_exceptRevIDAndDevID(revID_regs, devID_regs));
        }

        public string TestRegistersConfigDump()
        {
            return RegistersConfigDump(getAllHexAddresses_TestOnly());
        }

        /// <summary>
        /// Clears the bits of excluded slices at the address. Each slice covers bits
        /// startBit_leftSide - width + 1 through startBit_leftSide, with width capped at 8. For
        /// example, startBit 5 and width 2 clear bits 4 and 5, so 0xFF becomes 0xCF.
        /// </summary>
        public int getValueWithoutExcludedBitFields(int address)
        {
            int value = getValueOfByte(address);
            int mask = -1;
            int excludedCount = 0;
            List<BitField_byAddr> excludedBFAs = new List<BitField_byAddr>(); 

            if (hasExcludedBitFields(address))
            {
                foreach (BitField_byAddr bfA in BitField_byAddr_List)
                {
                    if (bfA.address == address)
                        excludedBFAs.Add(bfA);
                }

                foreach (BitField_byAddr excludedBFA in excludedBFAs)
                {
                    if(isExcluded(excludedBFA.name))
                    {
                        excludedCount++;
                        int width = (excludedBFA.width > 8) ? 8 : excludedBFA.width;
                        for (int i = excludedBFA.startBit_leftSide - width + 1; i < excludedBFA.startBit_leftSide + 1; i++)
                        {
                            mask -= 1 << i;
                        }
                    }
                }
            }
            // When every slice at the address is excluded, or none were collected, the mask is
            // reset and the full value is returned.
            if (excludedCount == excludedBFAs.Count)
                mask = -1;

            return (value & mask);
        }

        /// <summary>
        /// Returns true at the first excluded slice at the address, and throws ArgumentException
        /// when no slice has that address.
        /// </summary>
        public bool hasExcludedBitFields(int address)
        {
            bool addressFound = false;
            foreach (BitField_byAddr bfA in BitField_byAddr_List)
            {
                if (bfA.address == address)
                {
                    addressFound = true;
                    if(isExcluded(bfA.name))
                        return true;
                }
            }
            if(!addressFound)
                 throw new System.ArgumentException("Address is not in the BFC");
            return false;
        }

        /// <summary>
        /// True when every slice at the address is excluded, and also true when no slice has that
        /// address, since 0 equals 0.
        /// </summary>
        public bool isExcluded(int address)
        {
            int excludedCount = 0;
            List<BitField_byAddr> excludedBFAs = new List<BitField_byAddr>();
            foreach (BitField_byAddr bfA in BitField_byAddr_List)
            {
                if (bfA.address == address)
                    excludedBFAs.Add(bfA);
            }
            foreach (BitField_byAddr excludedBFA in excludedBFAs)
            {
                if (isExcluded(excludedBFA.name))
                {
                    excludedCount++;
                }
            }
            return (excludedCount == excludedBFAs.Count);
        }

        public bool isExcluded(string bfName)
        {
            // This pattern needs at least one character inside the brackets, so "F[]" is left as
            // it is.
            bfName = Regex.Replace(bfName, @"\[.+\]", "");
            // A null excludedBitFields returns false without checking the by-address list.
            if(this.excludedBitFields == null)
                return false;
            if (excludedBitFields.Contains(bfName))
                return true;
            if (excludedBitField_byAddrs.Contains(bfName))
                return true;
            return false;
        }

        public List<int> getAllHexAddresses_exceptTestRev()
        {
            List<int> hexAddresses = new List<int>();
            hexAddresses = getAllHexAddresses();
            // List.Remove drops the first match and does nothing when the value is absent.
            hexAddresses.Remove(0x7FFE);
            hexAddresses.Remove(0x7FFF);
            return hexAddresses;
        }

        //create unique list of register addresses
        public List<int> getAllHexAddresses()
        {
            // Distinct addresses, in the order of BitField_List and then of each field's
            // descriptors.
            List<int> hexAddresses = new List<int>();
            //get unique register addresses belonging to this bitfield
            foreach (BitField BF in this.BitField_List)
            {
                foreach (BitField.BitDesc bitDesc in BF.BitDesc_List)
                {
                    if (!hexAddresses.Contains(bitDesc.address))
                        hexAddresses.Add(bitDesc.address);
                }
            }
            return hexAddresses;

        }

        /// <summary>
        /// Edits and returns the caller's own list, removing every value in the inclusive range.
        /// </summary>
        public List<int> removeSoundWireAddresses(List<int> regList, int soundwireRegStart, int soundWireRegEnd)
        {
            List<int> goodRegList = regList;

            for (int i = soundwireRegStart; i <= soundWireRegEnd; i++)
            {
                goodRegList.Remove(i);
            }
            return goodRegList;
        }

        //create list of register addresses except test registers
        public List<int> getAllHexAddresses_exceptTestRegs()
        {
            List<int> hexAddresses = new List<int>();
            //get unique register addresses belonging to this bitfield
            foreach (BitField BF in this.BitField_List)
            {
                // Skips only fields keyed "T"; an address shared with a non-test field still
                // appears through that field.
                if (!BF.isTestBF())
                {
                    foreach (BitField.BitDesc bitDesc in BF.BitDesc_List)
                    {
                        if (!hexAddresses.Contains(bitDesc.address))
                            hexAddresses.Add(bitDesc.address);
                    }
                }
            }
            return hexAddresses;
        }

        //list of register adddreses of interrupt registers only
        public List<int> getAllHexAddresses_Interrupts()
        {
            List<int> hexAddresses = new List<int>();
            //get unique register addresses belonging to this bitfield
            foreach (BitField BF in this.BitField_List)
            {
                // Selects fields whose address name contains "interrupt", ignoring case.
                if (BF.isInterruptBF())
                {
                    foreach (BitField.BitDesc bitDesc in BF.BitDesc_List)
                    {
                        if (!hexAddresses.Contains(bitDesc.address))
                            hexAddresses.Add(bitDesc.address);
                    }
                }
            }
            return hexAddresses;
        }

        //create list of register addresses with test register addresses only
        public List<int> getAllHexAddresses_TestOnly()
        {
            List<int> hexAddresses = new List<int>();
            //get unique register addresses belonging to this bitfield
            foreach (BitField BF in this.BitField_List)
            {
                if (BF.isTestBF())
                {
                    foreach (BitField.BitDesc bitDesc in BF.BitDesc_List)
                    {
                        if (!hexAddresses.Contains(bitDesc.address))
                            hexAddresses.Add(bitDesc.address);
                    }
                }
            }
            return hexAddresses;
        }

        public List<int> getAllHexAddresses_exceptRevID(List<int> revID_regs)
        {
            List<int> hexAddresses = new List<int>();
            hexAddresses = getAllHexAddresses();
            // Because the base list is distinct, each Remove drops at most one address.
            foreach (int revRegs in revID_regs)
            {
                hexAddresses.Remove(revRegs);
            }
            return hexAddresses;
        }

        public List<int> getAllHexAddresses_exceptTestRegs_exceptRevID(List<int > revID_regs)
        {
            List<int> hexAddresses = new List<int>();
            hexAddresses = getAllHexAddresses_exceptTestRegs();
            foreach (int revRegs in revID_regs)
            {
                hexAddresses.Remove(revRegs);
            }
            return hexAddresses;
        }

        public List<int> getAllHexAddresses_exceptRevIDAndDevID(List<int> revID_regs, List<int> devID_regs)
        {
            List<int> hexAddresses = new List<int>();
            hexAddresses = getAllHexAddresses();
            foreach (int revRegs in revID_regs)
            {
                hexAddresses.Remove(revRegs);
            }
            foreach (int devRegs in devID_regs)
            {
                hexAddresses.Remove(devRegs);
            }
            return hexAddresses;
        }

        public List<int> getAllHexAddresses_exceptTestRegs_exceptRevIDAndDevID(List<int> revID_regs, List<int> devID_regs)
        {
            List<int> hexAddresses = new List<int>();
            hexAddresses = getAllHexAddresses_exceptTestRegs();
            foreach (int revRegs in revID_regs)
            {
                hexAddresses.Remove(revRegs);
            }
            foreach (int devRegs in devID_regs)
            {
                hexAddresses.Remove(devRegs);
            }
            return hexAddresses;
        }
        
        //create list of tuples (address, unsigned value of byte)
        public List<Tuple<int, int>> getAllHexAddressesValues()
        {
            var addressValueTuples = new List<Tuple<int, int>>();
            // Walks register names, not descriptors, so an address named twice appears twice. A
            // named address with no slices makes getValueOfByte throw.
            foreach (int registerAddress in regname_to_RegAddress_Dict.Values)
            {
                addressValueTuples.Add(new Tuple<int, int>(registerAddress, getValueOfByte(registerAddress)));

            }
            return addressValueTuples;
        }

        public List<Tuple<int, int>> removeSoundWireAddressValues(List<Tuple<int, int>> AddressValues, int soundwireRegStart, int soundwireRegEnd )
        {
            // Builds a new list and keeps tuples outside the inclusive range; the input list is
            // not changed.
            List<Tuple<int, int>> goodList = new List<Tuple<int,int>>();

            foreach (Tuple<int, int> AddVal in AddressValues)
            {
                if ((AddVal.Item1 < soundwireRegStart) || (AddVal.Item1 > soundwireRegEnd))
                {
                    goodList.Add(AddVal);
                }
            }

            return goodList;

        }


        public List<Tuple<int, int>> getAllHexAddressesValues_exceptRevID(List<int> revID_regs)
        {
            List<Tuple<int, int>> addressValueTuples = new List<Tuple<int, int>>();
            // Reads the current value for each address left after filtering.
            List<int> hexAddresses = getAllHexAddresses_exceptRevID(revID_regs);
            foreach (int registerAddress in hexAddresses)
            {
                int value = getValueOfByte(registerAddress);
                addressValueTuples.Add(new Tuple<int, int>(registerAddress, value));
            }
            return addressValueTuples;
        }

        public List<Tuple<int, int>> getAllHexAddressesValues_exceptRevID_TestRegs(List<int> revID_regs)
        {
            List<Tuple<int, int>> addressValueTuples = new List<Tuple<int,int>>();
            List<int> hexAddresses = getAllHexAddresses_exceptTestRegs_exceptRevID(revID_regs);
            foreach (int registerAddress in hexAddresses)
            {
                int value = getValueOfByte(registerAddress);
                addressValueTuples.Add(new Tuple<int, int>(registerAddress, value));
            }
            return addressValueTuples;
        }

        public List<Tuple<int, int>> getAllHexAddressesValues_exceptRevIDAndDevID(List<int> revID_regs, List<int> devID_regs)
        {
            List<Tuple<int, int>> addressValueTuples = new List<Tuple<int, int>>();
            List<int> hexAddresses = getAllHexAddresses_exceptRevIDAndDevID(revID_regs, devID_regs);
            foreach (int registerAddress in hexAddresses)
            {
                int value = getValueOfByte(registerAddress);
                addressValueTuples.Add(new Tuple<int, int>(registerAddress, value));
            }
            return addressValueTuples;
        }

        public List<Tuple<int, int>> getAllHexAddressesValues_exceptRevIDAndDevID_TestRegs(List<int> revID_regs, List<int> devID_regs)
        {
            List<Tuple<int, int>> addressValueTuples = new List<Tuple<int, int>>();
            List<int> hexAddresses = getAllHexAddresses_exceptTestRegs_exceptRevIDAndDevID(revID_regs, devID_regs);
            foreach (int registerAddress in hexAddresses)
            {
                int value = getValueOfByte(registerAddress);
                addressValueTuples.Add(new Tuple<int, int>(registerAddress, value));
            }
            return addressValueTuples;
        }


        /// <summary>
        /// Decides from the first field whose address matches and stops there.
        /// </summary>
        public bool isAddressEQReg(int hexAddress)
        {
            bool result = false;
            foreach (BitField bitFld in BitField_List)
            {
                if (bitFld.address == hexAddress)
                {
                    result = bitFld.isEQBF();
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps scanning, so the last matching field decides.
        /// </summary>
        public bool isAddressTestEQReg(int hexAddress)
        {
            bool result = false;
            foreach(BitField bitFld in BitField_List)
            {
                if (bitFld.address == hexAddress)
                {
                    result = bitFld.isTestBF();
                }
            }
            return result;
        }

        /// <summary>
        /// Like the test check, the last field whose address matches decides.
        /// </summary>
        public bool isInterruptReg(int hexAddress)
        {
            bool result = false;
            foreach (BitField bitFld in BitField_List)
            {
                if (bitFld.address == hexAddress)
                {
                    result = bitFld.isInterruptBF();
                }
            }
            return result;
        }

        /// <summary>
        /// Restricted ranges are inclusive, high then low. The mask is built by ORing the bit
        /// masks of those positions, and value is ANDed with that mask.
        /// </summary>
        public void checkRegisterRestrictions(int regAddress, ref int value)
        {
            foreach (KeyValuePair<string, Tuple<int, int>> restrict in restrictedBitFields)
            {
                BitField restrictedBF;
                // Restriction names that are not in name_to_BitField_Dict are skipped.
                if (name_to_BitField_Dict.TryGetValue(restrict.Key, out restrictedBF))
                {
                    if (restrictedBF.getRegisterAddresses().Contains(regAddress))
                    {
                        // For example, a restriction of (5,4) on a field with bits at bitPos 7 to
                        // 4 gives a mask of 0x30.
                        int fullRestrict = 0;
                        foreach (BitField.BitDesc bitDesc in restrictedBF.BitDesc_List)
                        {
                            if (bitDesc.address == regAddress)
                            {
                                if ((bitDesc.bitPos <= restrict.Value.Item1) && (bitDesc.bitPos >= restrict.Value.Item2))
                                    fullRestrict = fullRestrict | (1 << bitDesc.bitPos);
                            }
                        }
                        // This clears every bit outside the mask, including other fields' bits at
                        // this address, so 0xFF becomes 0x30. Several restrictions on one address
                        // are ANDed in turn.
                        value = value & fullRestrict;
                    }
                }
            }
        }

    }
}
