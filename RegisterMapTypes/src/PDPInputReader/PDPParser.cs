using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Universal = Audio.Universals;
using System.Text.RegularExpressions;

namespace PDPInputReader
{
    /// <summary>
    /// Reads one IP-XACT register map into bit-field records keyed by name and renders them as the
    /// two-pass text listing. State is kept in fields between calls, and the name dictionary is
    /// never cleared, so a second read on the same instance throws on the first repeated name.
    /// </summary>
    public class PDPParser
    {
        string regmapOutFile;
        Block currentBlock;
        Register currentReg;
        BitField currentBF;

        string nmspace = "http://www.spiritconsortium.org/XMLSchema/SPIRIT/1685-2009";
        List<string> regmapOutFile_List;    // used to cache the output file to make writing viable

        /// <summary>
        /// Keyed by the final bit-field name, so two fields that end up with the same name make Add
        /// throw an ArgumentException from the read.
        /// </summary>
        Dictionary<string, BitField> bfName_to_BitField = new Dictionary<string, BitField>();
        MemoryStream stream;

        /*----------------------------------------------------------------------------------------*/
        /*definitive function to read regmap file*/
        /*this method saves the data to an output string that contains the same information in base-reg notation*/
        public bool ReadMainRegMapFile(out string fileData, String pdpData, bool extractCustomerFacingNames = false)
        {
            fileData = "";
            regmapOutFile = "";
            regmapOutFile_List = new List<string>();


            //tells me if the regmap location is empty or the resources file doesnt contain the regmap image
            if (pdpData == null)
                throw new ArgumentException("PDP File not found or Incorrect reference in the projects Properties.Resources (strings)");

            //serialize and convert string to a stream that can be loaded;
            byte[] byteArray = Encoding.UTF8.GetBytes(pdpData);
            stream = new MemoryStream(byteArray);

            try
            {
                //use input resource to make XElement object
                System.Xml.Linq.XElement xmlElem = System.Xml.Linq.XElement.Load(stream);

                System.Xml.Linq.XName addrBlkName = System.Xml.Linq.XName.Get("addressBlock", nmspace);
                System.Xml.Linq.XName regName = System.Xml.Linq.XName.Get("register", nmspace);
                System.Xml.Linq.XName bitFieldName = System.Xml.Linq.XName.Get("field", nmspace);

                //read these addressBlock tags
                foreach (System.Xml.Linq.XElement addrBlockElem in xmlElem.Descendants(addrBlkName))
                {
                    //extract baseAddress tags
                    currentBlock = new Block();
                    // Each register address is absolute: this base plus the register's
                    // addressOffset, both read as hex.
                    currentBlock.baseAddr = processBaseAddrTag(addrBlockElem);

                    //read in these Reg tags
                    foreach (System.Xml.Linq.XElement regElem in addrBlockElem.Elements(regName))
                    {
                        /*REGISTERS*/
                        currentReg = new Register();

                        // extract the displayName tag (Used to reference the address in datasheet form)
                        if (extractCustomerFacingNames)
                            currentReg.addressDisplayName = processCustomerFacingNameTag(regElem);
                        // The customer-facing name is empty whenever the contour tag is absent or
                        // the flag is off, so the plain displayName is the fallback in both cases.
                        if (currentReg.addressDisplayName == "" || currentReg.addressDisplayName == null)
                            currentReg.addressDisplayName = (processDisplayNameTag(regElem)).Trim();

                        //extract addressOffset tags
                        processAddrOffTag(regElem, ref currentReg.address);

                        //extract reset tags
                        currentReg.POR.regDefaultValue = processResetTag(regElem);

                        //read in these field tags
                        foreach (System.Xml.Linq.XElement bitFieldElem in regElem.Elements(bitFieldName).Reverse())
                        {
                            currentBF = new BitField();

                            /*BIT FIELD*/
                            //extract name tags
                            if (extractCustomerFacingNames)
                                currentBF.bfName = processCustomerFacingMnemonicTag(bitFieldElem);
                            if (currentBF.bfName == "" || currentBF.bfName == null)
                                currentBF.bfName = (processNameTag(bitFieldElem)).Trim();

                            //extract registerDisplayName tags
                            currentBF.regDisplayName = (currentReg.addressDisplayName).Trim();

                            //extract registerAddresss tags
                            currentBF.regAddress = currentReg.address;

                            //extract offset tags
                            currentBF.offset = this.processBitOffTag(bitFieldElem);

                            //extract width tags
                            currentBF.width = this.processBitWidthTag(bitFieldElem);

                            // Leftmost bit of the field; for example offset 3 and width 2 give bit
                            // 4.
                            currentBF.startBit_lefSide = currentBF.width + currentBF.offset - 1; //compute start bit

                            //extract access tags
                            string temp = this.processAccessTag(bitFieldElem).Trim();
                            // Throws KeyNotFoundException for an access string that
                            // FileSyntax.type has no entry for. The read-writeOnce value was
                            // already mapped to read-only.
                            currentBF.typeRW = FileSyntax.type[temp];    // Simple RW

                            //extract description tags
                            this.processDescTag(bitFieldElem, ref currentBF.accessDSR, ref currentBF.restrictionBF);

                            // Clears whatever restriction processDescTag just extracted, so the
                            // listing always shows an empty restriction.
                            currentBF.restrictionBF = "";

                            //extract resetValue Tag
                            currentBF.bitDefaultValue = ( currentReg.POR.regDefaultValue >> currentBF.offset ) & (255 >> (8 - currentBF.width));

                            // Fields in registers listed in Universal.TestRegister_List are keyed
                            // "T", all others "N".
                            if (Universal.TestRegister_List.Contains(currentBF.regAddress))
                                currentBF.key = "T";
                            else
                                currentBF.key = "N";

                            // This must run before the Add below, because it renames the field and
                            // merges it with fragments already stored under the same base name.
                            updateMultiBitField();

                            // Fields are added in reverse document order within each register, and
                            // the listing follows the dictionary's enumeration order.
                            bfName_to_BitField.Add(currentBF.bfName, currentBF);
                        }
                    }
                }
                // The header and every field line are built only after all blocks are read, so
                // merged multi-register widths and defaults are final when printed.
                writeToOutputString();
                writeToOutputFile();

                fileData = regmapOutFile;
            }
            catch (IOException) { throw new ArgumentException("Could not load PDP ipxact-xml resource"); }
            // Always returns true; failures surface as exceptions instead.
            return true;
        }

        /*this extracts the access data String out*/
        private string extractAccessData(string desc, ref string restrict)
        {
            string accessData = "";
            char[] charsToTrim = { ':', '-', '_','#' };

            //if its empty it doesnt have the '#' identifier
            if (!desc.Contains("#"))
                return ""; // no restriction data

            //get the substring
            string str = desc.Substring(desc.LastIndexOf('#'));

            // Only the text after the last '#' is searched, and the first matching access token
            // wins. Only the first two tokens carry restriction text; the third clears it.
            if (str.Contains(FileSyntax.accessType[0]))
            {
                accessData = FileSyntax.accessType[0].ToString();
                restrict = str.Replace(accessData, "").Trim(charsToTrim);
                restrict = restrict.Trim();
            }
            else if (str.Contains(FileSyntax.accessType[1]))
            {
                accessData = FileSyntax.accessType[1].ToString();
                restrict = str.Replace(accessData, "").Trim(charsToTrim);
                restrict = restrict.Trim();
            }
            else if (str.Contains(FileSyntax.accessType[2]))
            {
                accessData = FileSyntax.accessType[2].ToString();
                restrict = "";
            }

            return accessData;
        }

        /*Combines the customer facing mnemonic and indexes(if an array)
        * Example: X[31ackmnemx:0] implies that the bitfield name is ackmnem[31:0]*/
        private string processCustomerFacingMnemonicTag(System.Xml.Linq.XElement elem)
        {
            //attributes
            string value;
            System.Xml.Linq.XName contourFieldName = System.Xml.Linq.XName.Get("contourField");

            //check for arrayed bit fields
            foreach (System.Xml.Linq.XElement contourField in elem.Descendants(contourFieldName))
            {
                // The XName is reassigned inside the loop, so a second iteration searches for the
                // namespaced "name" rather than contourField. In practice only the first
                // contourField descendant is fully checked.
                contourFieldName = System.Xml.Linq.XName.Get("name", nmspace);

                //contourField elements do not exclusively contain the customer fact mnemonic
                if (contourField.Element(contourFieldName).Value == "customerfacing_mnemonic")
                {
                    //extract the value from the xml element via element attribute
                    contourFieldName = System.Xml.Linq.XName.Get("value", nmspace);
                    value = contourField.Element(contourFieldName).Value;
                    return value;
                }
            }
            return "";
        }

        /*Combines the customer facing display name and indexes(if an array)
        * Example: X[31ackmnemx:0] implies that the address display name is ackmnem[31:0]
        * 
        * NOTE - this is only used when making datasheet documentation. It need not contain an address offset*/
        private string processCustomerFacingNameTag(System.Xml.Linq.XElement elem)
        {
            //attributes
            string value;
            System.Xml.Linq.XName contourFieldName = System.Xml.Linq.XName.Get("contourField");

            //check for arrayed bit fields
            foreach (System.Xml.Linq.XElement contourField in elem.Descendants(contourFieldName))
            {
                contourFieldName = System.Xml.Linq.XName.Get("name", nmspace);

                //contourField elements do not exclusively contain the customer fact mnemonic
                if (contourField.Element(contourFieldName).Value == "customerfacing_name")
                {
                    //extract the value from the xml element via element attribute
                    contourFieldName = System.Xml.Linq.XName.Get("value", nmspace);
                    value = contourField.Element(contourFieldName).Value;
                    return value;
                }
            }
            return "";
        }

        /*this function outputs the value of the name within the element as a string*/
        private string processNameTag(System.Xml.Linq.XElement elem)
        {
            //attributes
            string reg;
            System.Xml.Linq.XName regName = System.Xml.Linq.XName.Get("name", nmspace);
            //extract the value from the xml element via element attribute
            reg = elem.Element(regName).Value;
            return reg;
        }

        private int processValueTag(System.Xml.Linq.XElement elem)
        {
            //attributes
            string reg;
            System.Xml.Linq.XName regName = System.Xml.Linq.XName.Get("value", nmspace);
            //extract the value from the xml element via element attribute
            reg = elem.Element(regName).Value;
            // Decimal parse; a hex reset written with "0x" throws FormatException.
            return Convert.ToInt32(reg);
        }


        private string processDisplayNameTag(System.Xml.Linq.XElement elem)
        {
            //attributes
            string reg;
            System.Xml.Linq.XName regName = System.Xml.Linq.XName.Get("displayName", nmspace);
            //extract the value from the xml element via element attribute
            reg = elem.Element(regName).Value;
            return reg;
        }

        /*this function extracts the restriction as a string*/
        private string processDescTag(System.Xml.Linq.XElement elem, ref string access, ref string restrict)
        {
            //attributes
            System.Xml.Linq.XName regName = System.Xml.Linq.XName.Get("description", nmspace);
            System.Xml.Linq.XElement subElem = elem.Element(regName);

            access = extractAccessData(subElem.Value, ref restrict);
            return subElem.Value;
        }

        /*this function outputs the value as an integer*/
        private int processAddrOffTag(System.Xml.Linq.XElement elem, ref int addr)
        {
            int addrOff = 0;
            System.Xml.Linq.XName addrOffName = System.Xml.Linq.XName.Get("addressOffset", nmspace);
            // Both "0x12" and a bare "12" are read as hex 0x12.
            addrOff = Convert.ToInt32(elem.Element(addrOffName).Value.Replace("0x", ""), 16); //get register attribute
            addr = currentBlock.baseAddr + addrOff;
            return addrOff;
        }

        private int processBaseAddrTag(System.Xml.Linq.XElement elem)
        {
            //attributes
            int addrBase;
            System.Xml.Linq.XName addrBaseName = System.Xml.Linq.XName.Get("baseAddress", nmspace);
            addrBase = Convert.ToInt32(elem.Element(addrBaseName).Value.Replace("0x", ""), 16); //get register attribute
            return addrBase;
        }

        /*this function outputs the value as an integer*/
        private int processBitOffTag(System.Xml.Linq.XElement elem)
        {
            //attributes
            int bitOff;
            System.Xml.Linq.XName bitOffName = System.Xml.Linq.XName.Get("bitOffset", nmspace);
            bitOff = Convert.ToInt32(elem.Element(bitOffName).Value); //get register attribute
            return bitOff;
        }

        /*this function outputs the value as an integer*/
        private int processBitWidthTag(System.Xml.Linq.XElement elem)
        {
            //attributes
            int width;
            System.Xml.Linq.XName widthName = System.Xml.Linq.XName.Get("bitWidth", nmspace);
            width = Convert.ToInt32(elem.Element(widthName).Value); //get register attribute
            return width;
        }


        /*this function outputs the value as ACCESS_TYPE.type*/
        private string processAccessTag(System.Xml.Linq.XElement elem)
        {
            //attributes
            System.Xml.Linq.XName accessName = System.Xml.Linq.XName.Get("access", nmspace);
            System.Xml.Linq.XElement subElem = elem.Element(accessName);

            //convert type to a string that can be checked.
            if (subElem.Value == "read-writeOnce")
                return "read-only";
            else
                return subElem.Value;
        }

        /*this function outputs the reset value as an integer*/
        private int processResetTag(System.Xml.Linq.XElement elem)
        {
            //attributes
            System.Xml.Linq.XName resetName = System.Xml.Linq.XName.Get("reset", nmspace);
            System.Xml.Linq.XElement subElem = elem.Element(resetName);

            return processValueTag(subElem);
        }

        /*updateMultiBitFields*/
        private void updateMultiBitField()
        {
            //fields should be defined from left to right as so:
            //the register address for the first iteration is resolved to a single base
            //the register address for the others must be specified
            //also there cannot be sparse entries of bit fields, that is bits 5 and 18 cannot be used without the other half

            //now we check for regex matches = [regAddr][bitBegin:bitEnd]
            if (currentBF.bfName.Contains("::"))
            {
                //regex me pl0x
                Regex rx = new Regex(@"(\w+)::(([0-9]+):?[0-9]*)::");    // detects the base name template and the bit range in the form of [word#::##:##::]
                Match match = rx.Match(currentBF.bfName);
                string baseName = match.Groups[1].Value;                 // the name of the mb bit field
                string baseRegRange = match.Groups[2].Value;             // the range having the form ##:##

                //this stuff is the same as the last bit, now we need to check for the other ones
                Regex oldRegPattern = new Regex(baseName + @"\[(([0-9]+):?[0-9]*)\]"); //looks at reg entries of format the same as base name
                // This is lazy and reads the dictionary while the loop below only writes values,
                // which is allowed because no keys are added until the caller's Add.
                IEnumerable<string> allOldRegisters = bfName_to_BitField.Keys.Where(k => oldRegPattern.IsMatch(k)).Select(k => k);

                //compare them to the entry just written
                bool first = true;
                foreach (string key in allOldRegisters)
                {
                    //from this we can see the new register#
                    Match ms = oldRegPattern.Match(key);

                    //now that we know the new address and old one we can check which one requires concat to the front
                    if (first)
                    {
                        int start = Convert.ToInt32(match.Groups[3].Value);     //the one just read
                        int stop = Convert.ToInt32(ms.Groups[2].Value);         //the one in the dictionary

                        //we have to take the max of these two and concat below
                        if (start < stop)
                            currentBF.bitDefaultValue = ((bfName_to_BitField[key].bitDefaultValue) << 8) + (currentBF.bitDefaultValue);
                        else
                            currentBF.bitDefaultValue = (bfName_to_BitField[key].bitDefaultValue) + ((currentBF.bitDefaultValue) << 8);
                    }

                    //set it so we have all multi register fields the same number
                    bfName_to_BitField[key].bitDefaultValue = currentBF.bitDefaultValue;

                    if (first)  //first time this is executed its in a bitfield from the same x:y address range
                        currentBF.width = (currentBF.width) + (bfName_to_BitField[key].width);

                    //set it so we have all multi register fields the same number
                    bfName_to_BitField[key].width = currentBF.width;
                    first = false;
                }

                string rename = baseName + "[" + baseRegRange + "]"; //generate new name
                currentBF.bfName = rename;
            }
            else if (currentBF.width > 1)
            {
                //the mnemonic is an array
                string rename = currentBF.bfName;
                // A single-register field wider than one bit is suffixed with its range; for
                // example width 4 gives name[3:0].
                rename += "[" + (currentBF.width - 1).ToString() + ":0]";
                currentBF.bfName = rename;
            }
            return;
        }

        /*writes the output to the two-pass parser file*/
        private void writeToOutputFile()
        {
            regmapOutFile = String.Join("\n", regmapOutFile_List);
        }

        /*takes the name and stores it in a string with the output file format*/
        private void writeToOutputString()
        {
            regmapOutFile_List.Add(string.Format("Rev ID (AXxxr): \"{0}\"", ""));
            // Address length in nibbles, taken from the shared Universal setting rather than from
            // the file.
            regmapOutFile_List.Add(string.Format("Address Length (2 or 4): \"{0}\"\n", (Int32)Universal.regAddrLenNibble));

            foreach (var key in bfName_to_BitField)
            {
                regmapOutFile_List.Add(string.Format("##BITFIELD_START##"));

                regmapOutFile_List.Add(string.Format("Bitfield Name: \"{0}\",", key.Value.bfName));
                regmapOutFile_List.Add(string.Format("Address Name: \"{0}\",", key.Value.regDisplayName));
                regmapOutFile_List.Add(string.Format("Address: \"{0}\",", key.Value.regAddress));

                regmapOutFile_List.Add(string.Format("Start Bit Location, leftmost (7-0): \"{0}\",", key.Value.startBit_lefSide));
                regmapOutFile_List.Add(string.Format("Type: \"{0}\",", key.Value.typeRW));
                regmapOutFile_List.Add(string.Format("Access: \"{0}\",", key.Value.accessDSR));
                regmapOutFile_List.Add(string.Format("Restrictions: \"{0}\",", key.Value.restrictionBF));
                regmapOutFile_List.Add(string.Format("Width: \"{0}\",", key.Value.width));
                // The default is printed in binary, left-padded to the field width; for example 5
                // with width 4 gives "0101".
                regmapOutFile_List.Add(string.Format("Default State: \"{0}\",", Convert.ToString(key.Value.bitDefaultValue, 2).PadLeft(key.Value.width, '0')));
                regmapOutFile_List.Add(string.Format("Key: \"{0}\",", key.Value.key));
                regmapOutFile_List.Add(string.Format(""));
            }

        }
    }

}
