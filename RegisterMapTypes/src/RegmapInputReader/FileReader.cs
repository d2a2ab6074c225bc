/*
 * Reads register-map text, where each bitfield is a block of quoted, labelled lines, into
 * BitField_byAddr records. It also converts a tab-separated bitfield table into that same text. A
 * reader method (main, supplemental or master) fills BitField_byAddr_List through ReadFile, and
 * fillDictionaries must run afterwards to build the lookups and merge the pieces into
 * BitField_List. The main and master readers reset the lists first, but the supplemental reader
 * appends, so it has to follow a main read. convertBFTableToRegMapFile returns text in the layout
 * ReadFile parses, which can then be passed to a reader method.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Linq;

using System.Windows.Forms;

namespace RegmapInputReader
{
    public class FileReader
    {
        /// <summary>
        /// Holds one record per "Bitfield Name:" line, in file order; each later labelled line
        /// writes into the last record added.
        /// </summary>
        public List<BitField_byAddr> BitField_byAddr_List;
        /// <summary>
        /// Holds the merged bitfields, one per name returned by BitField.parseBitField, so pieces
        /// that share that name become a single entry.
        /// </summary>
        public List<BitField> BitField_List;

        /// <summary>
        /// The main reader creates these lists empty, and nothing in this class adds to them.
        /// </summary>
        public List<string> excludedBitField_byAddrs;
        public List<string> excludedBitFields;

        /// <summary>
        /// Maps a register name to its address. When several records share a name, the first
        /// address read is kept.
        /// </summary>
        public Dictionary<string, int> regname_to_RegAddress_Dict;
        /// <summary>
        /// Keyed by getHexAddress(), so the key text depends on each record's address_length.
        /// </summary>
        public Dictionary<string, List<BitField_byAddr>> hexaddress_to_BitFields_Dict;
        public Dictionary<string, BitField> name_to_BitField_Dict;

        /// <summary>
        /// Keyed by the hex address, a dot, then the start bit. Two records with the same address
        /// and start bit make the Add throw ArgumentException.
        /// </summary>
        public Dictionary<string, BitField_byAddr> hexaddress_startbit_to_BitFieldAddr_Dict;
        public Dictionary<string, BitField_byAddr> name_to_BitFieldAddr_Dict;

        public enum rmType
        {
            regMapMain = 1,
            regMapSuppl = 2,
            regMapSwMaster = 3
        }

        /// <summary>
        /// Records which reader ran last; fillDictionaries checks it to decide whether to apply the
        /// master address length.
        /// </summary>
        rmType regMapType = rmType.regMapMain;

        /// <summary>
        /// Address length for every record of a master map. ReadFile raises it to 4 when any
        /// address is 0x100 or more, and nothing in this class sets it back to 2. For example,
        /// addresses 16 and 300 leave it at 4, so both records get length 4.
        /// </summary>
        private byte swMasterAddress_Length = 2;

        /// <summary>
        /// Gates parsing of ##TABLE_START## sections in ReadFile; when it is false, table lines
        /// just go through the ordinary label checks.
        /// </summary>
        bool INCLUDE_TABLES;

        /// <summary>
        /// Holds the records produced by the table conversion, in the order
        /// writeToOutputList_String emits them.
        /// </summary>
        List<BitField_byAddr> bf_List;
        List<String> regmapOutFile_List;

        # region read/write regMap file
        public void ReadMainRegMapFile()
        {
            // Passing null reaches the missing-file message and leaves the freshly reset lists
            // empty.
            ReadMainRegMapFile(null);
        }

        public void ReadMainRegMapFile(string regMapFile)
        {
            regMapType = rmType.regMapMain;
            // The lists are replaced before the null check, so even a call that fails discards
            // earlier data.
            BitField_byAddr_List = new List<BitField_byAddr>();
            BitField_List        = new List<BitField>();
            excludedBitField_byAddrs = new List<string>();
            excludedBitFields    = new List<string>();
            regname_to_RegAddress_Dict = new Dictionary<string, int>();

            if (regMapFile == null)
            {
                MessageBox.Show("Register Map File not found or Incorrect reference in the projects Properties.Resources (strings)");
                return;
            }

            // The text is turned back into UTF-8 bytes so that ReadFile can read it line by line
            // through a StreamReader.
            MemoryStream memoryStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(regMapFile));

            ReadFile(memoryStream, regMapType);
        }

        public void ReadSupplementalRegMapFiles(string regMapFile)
        {
            // Nothing is reset here, so records append to those from the main read. If no earlier
            // reader has run, the lists are still null and the first Add throws
            // NullReferenceException.
            regMapType = rmType.regMapSuppl;

            if (regMapFile == null)
            {
                MessageBox.Show("Supplemental Register Map File not found or Incorrect reference in the projects Properties.Resources (strings)");
                return;
            }

            MemoryStream memoryStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(regMapFile));

            ReadFile(memoryStream, regMapType);
        }

        public void ReadSoundWireMasterRegMapFile(string regMapFile2)
        {
            regMapType = rmType.regMapSwMaster;
            // Unlike the main reader, this leaves the excluded lists as they were.
            BitField_byAddr_List = new List<BitField_byAddr>();
            BitField_List = new List<BitField>();
            regname_to_RegAddress_Dict = new Dictionary<string, int>();

            if (regMapFile2 == null)
            {
                MessageBox.Show("General Register Map File not found or Incorrect reference in the projects Properties.Resources (strings)");
                return;
            }

            MemoryStream memoryStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(regMapFile2));

            ReadFile(memoryStream, regMapType);
        }

        /// <summary>
        /// Every label test runs on the trimmed line, but the value is taken from the untrimmed
        /// line as the text between its first two double quotes, then trimmed. For example, Width:
        /// "4", yields "4". Only IOException is caught, so conversion errors and Last() on an empty
        /// list pass to the caller.
        /// </summary>
        private void ReadFile(MemoryStream stream, FileReader.rmType RegMapType)
        {
            try
            {
                using (StreamReader reg_reader = new StreamReader(stream))
                {
                    string line;
                    int blockFlag = 0;
                    while ((line = reg_reader.ReadLine()) != null)
                    {
                        // The marker line only counts blocks; the record itself is created at the
                        // name line.
                        if (line.Equals("##BITFIELD_START##"))
                        {
                            blockFlag++;
                        }
                        else
                        {
                        // Trimming both ends removes the trailing comma, stray quotes and
                        // line-ending characters before the label tests.
                        char[] charsToTrim = { ',', '\"', '\n', '\r' };
                        string tLine = line.Trim(charsToTrim);
                        if (tLine.Contains("Rev ID (AXxxr):"))
                        {
                            string revID = line.Split('\"')[1];
                        }

                        if (tLine.Contains("Address Length (2 or 4):"))
                        {
                            // This line must come before the Address lines it should affect,
                            // because each record copies the current value at the moment its
                            // address is read.
                            RegMapGlobals.addrLength = Convert.ToInt16(line.Split('\"')[1].Trim(charsToTrim));
                        }

                        if (tLine.Contains("Bitfield Name:"))
                        {
                            string bfName = line.Split('\"')[1].Trim(charsToTrim);
                            // A new record starts here, so the block's later labels write to it. A
                            // label that appears before the first name line makes Last() throw
                            // InvalidOperationException.
                            BitField_byAddr_List.Add(new BitField_byAddr());
                            BitField_byAddr_List.Last().name = bfName;
                        }

                        if (tLine.Contains("Address Name:"))
                        {
                            string regName = line.Split('\"')[1].Trim(charsToTrim);
                            BitField_byAddr_List.Last().addressName = regName;
                        }

                        if (tLine.Contains("Address:"))
                        {
                            // The address is parsed as decimal text, which is how
                            // writeToOutputList_String writes it.
                            int regAddr = Convert.ToInt32(line.Split('\"')[1].Trim(charsToTrim));
                            BitField_byAddr_List.Last().address = regAddr;

                            if (RegMapType == rmType.regMapSwMaster)
                            {
                                if (regAddr >= 0x100)
                                {
                                    this.swMasterAddress_Length = 4;
                                }
                            }
                            else
                            {
                                BitField_byAddr_List.Last().address_length = RegMapGlobals.addrLength;
                            }

                            // Address Name must come before Address. Otherwise addressName is
                            // still null and ContainsKey throws ArgumentNullException.
                            string regAddrName = BitField_byAddr_List.Last().addressName;
                            if (!regname_to_RegAddress_Dict.ContainsKey(regAddrName)) 
                            {
                                regname_to_RegAddress_Dict.Add(regAddrName, regAddr);
                            }
                        }
                        if (tLine.Contains("Start Bit Location, leftmost (7-0):"))
                        {
                            int startBit_leftSide = Convert.ToInt32(line.Split('\"')[1].Trim(charsToTrim));
                            BitField_byAddr_List.Last().startBit_leftSide = startBit_leftSide;
                        }

                        if (tLine.Contains("Type:"))
                        {
                            string Attribute = line.Split('\"')[1].Trim(charsToTrim);
                            BitField_byAddr_List.Last().type = Attribute;
                        }

                        if (tLine.Contains("Access:"))
                        {
                            string Attribute = line.Split('\"')[1].Trim(charsToTrim);
                            BitField_byAddr_List.Last().access = Attribute;
                        }

                        if (tLine.Contains("Restrictions:"))
                        {
                            string Attribute = line.Split('\"')[1].Trim(charsToTrim);
                            BitField_byAddr_List.Last().restriction = Attribute;
                        }

                        if (tLine.Contains("Width:"))
                        {
                            string Attribute = line.Split('\"')[1].Trim(charsToTrim);
                            BitField_byAddr_List.Last().width = Convert.ToInt16(Attribute);
                            // Only fields narrower than
                            // RegMapGlobals.MAXIMUM_BITWIDTH_WITH_TABLE_DESCRIPTIONS call
                            // populateDummyDescriptions; wider fields get nothing at this step.
                            if (BitField_byAddr_List.Last().width < RegMapGlobals.MAXIMUM_BITWIDTH_WITH_TABLE_DESCRIPTIONS)
                            {
                                BitField_byAddr_List.Last().populateDummyDescriptions();

                            }
                        }

                        if (tLine.Contains("Default State:"))
                        {
                            string Attribute = line.Split('\"')[1].Trim(charsToTrim);
                            // The default is kept as text, for example the binary string that
                            // convertBFTableToRegMapFile produces.
                            BitField_byAddr_List.Last().defaultBits = Attribute;
                        }

                        if (tLine.Contains("Key:"))
                        {
                            string Attribute = line.Split('\"')[1].Trim(charsToTrim);
                            BitField_byAddr_List.Last().key = Attribute;
                        }

                        if ( (INCLUDE_TABLES) && (tLine.Contains("##TABLE_START##")) )
                        {
                            int rows = 0; int cols = 0;
                            // This inner loop consumes the table up to ##TABLE_END##, so its lines
                            // never reach the label checks of the outer loop.
                            while ((line = reg_reader.ReadLine()) != null)
                            {
                                string tcLine = line.Trim(charsToTrim);
                                if (tcLine.Contains("##TABLE_END##"))
                                {
                                    break;
                                }

                                if (tcLine.Contains("##ROWS="))
                                {
                                    // ROWS must come before COLS, because the number of cells to
                                    // read, rows * cols, is computed when COLS is read. For
                                    // example, ROWS=3 and COLS=2 reads the next 6 lines.
                                    rows = Convert.ToInt16(tcLine.Split('=')[1]);
                                }

                                if (tcLine.Contains("##COLS="))
                                {
                                    cols = Convert.ToInt16(tcLine.Split('=')[1]);
                                    int tableCntnts = rows * cols;
                                    // Only two-column tables are stored. For any other count a
                                    // message is shown and the remaining lines are read and
                                    // ignored until ##TABLE_END##.
                                    if (cols == 2)
                                    {
                                        string valueText = ""; string decodeText = ""; 
                                        BitField_byAddr_List.Last().individual_bit_descriptions = new List<string[]>();
                                        for (int i = 1; i <= tableCntnts; i++)
                                        {
                                            // If the stream ends before rows * cols lines are
                                            // read, ReadLine returns null and the Trim call throws
                                            // NullReferenceException.
                                            line = reg_reader.ReadLine();
                                            line = line.Trim(charsToTrim);
                                            // Header lines containing ##Value or ##Decode are
                                            // skipped, but each one still uses up one of the rows
                                            // * cols reads.
                                            if ((!line.Contains("##Value")) && (!line.Contains("##Decode")))
                                            {
                                                // With two columns, an odd i holds the value and an
                                                // even i holds the decode, and each pair is stored
                                                // once its decode arrives. Substring(2) drops the
                                                // first two characters of each cell line.
                                                if ( (i % cols) == 1) { valueText = line.Substring(2); }
                                                if ( (i % cols) == 0) { decodeText = line.Substring(2);
                                                    BitField_byAddr_List.Last().individual_bit_descriptions.Add(new string[] { valueText, decodeText });
                                                }
                                            }
                                        }

                                    }
                                    else
                                    {
                                        MessageBox.Show($"Invalid number of columns in regmap description table for {BitField_byAddr_List.Last().name}, cols = {cols}");
                                    }
                                }

                            }
                        }
                        }

                    }
                }
            }
            catch (IOException e)
            {
                // The master reader handles a read failure silently, with no message.
                switch (RegMapType)
                {
                    case rmType.regMapMain:
                        MessageBox.Show("Could not load Regmap resource");
                        break;
                    case rmType.regMapSuppl:
                        MessageBox.Show("Could not load Supplemental Regmap resource");
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Keeps the rows whose first cell is Y or Yes, joins split fields, and returns them as
        /// register-map text. It returns null when no Import row is found or an IOException occurs.
        /// The using block disposes the reader that was passed in.
        /// </summary>
        public string convertBFTableToRegMapFile(StreamReader bfDefFileStream)
        {
            string regmapFileAsString = null;
            try
            {
                string line;
                char[] charsDelim = { '\t' };

                using (StreamReader bf_reader = bfDefFileStream)
                                {
                int ind = 0;
                // Skips lines until one whose first cell is "Import", or to the end of the file.
                // Finding it on exactly the tenth line is still treated as a failure because ind
                // equals 10.
                do
                {
                    line = bf_reader.ReadLine();
                    if (line == null) break;
                    string[] snippets = line.Split(charsDelim);
                    ind++;
                } while ((line.Split(charsDelim)[0] != "Import") && (ind != 10));

                if (ind == 10 || line == null)
                {
                    MessageBox.Show("Could not parse Bitfield definition resource");
                    return regmapFileAsString;
                }


                string lastKnownName = "";
                bf_List = new List<BitField_byAddr>();
                Dictionary<string, BitField_byAddr> name_to_BitFieldAddr_Dict = new Dictionary<string, BitField_byAddr>();
                Dictionary<string, List<BitField_byAddr>> baseName_to_BitFields_Dict = new Dictionary<string, List<BitField_byAddr>>();

                while ((line = bf_reader.ReadLine()) != null)
                {
                    string[] snips = line.Split(charsDelim);
                    // The cells after the flag are: name, address name, hex address, start bit,
                    // type, access, restriction, width, hex default and key. A row with fewer than
                    // 11 cells throws IndexOutOfRangeException.
                    if ((snips[0] == "Y") || (snips[0] == "Yes"))
                    {
                        BitField_byAddr bf_data = new BitField_byAddr();

                        bf_data.name = snips[1];
                        bf_data.addressName = snips[2];
                        bf_data.address = Convert.ToInt32(snips[3], 16);
                        bf_data.startBit_leftSide = Convert.ToByte(snips[4]);
                        bf_data.type = snips[5];
                        bf_data.access = snips[6];
                        bf_data.restriction = snips[7];
                        bf_data.width = Convert.ToByte(snips[8]);
                        // The default is parsed as one hex byte, written in binary, then
                        // left-padded to the width. For example, "0A" with width 6 gives "1010",
                        // then "001010". Values above FF throw OverflowException, and PadLeft
                        // never shortens a string that is already longer than the width.
                        string d = Convert.ToString(Convert.ToByte(snips[9], 16), 2);
                        d = d.PadLeft(bf_data.width, '0');
                        bf_data.defaultBits = d;
                        bf_data.key = snips[10];

                        // A duplicate name throws ArgumentException. This local dictionary hides
                        // the public field of the same name, which only fillDictionaries fills.
                        name_to_BitFieldAddr_Dict.Add(bf_data.name, bf_data);
                        lastKnownName = bf_data.name;
                        // Names like "gain[3:0]" are grouped under "gain", so the pieces of a
                        // split field share one key.
                        if (lastKnownName.Contains("["))
                        {
                            lastKnownName = bf_data.name.Substring(0, bf_data.name.IndexOf("["));
                        }

                        if (baseName_to_BitFields_Dict.ContainsKey(lastKnownName))
                        {
                            baseName_to_BitFields_Dict[lastKnownName].Add(bf_data);
                        }
                        else
                        {
                            baseName_to_BitFields_Dict.Add(lastKnownName, new List<BitField_byAddr>() { bf_data });
                        }
                    }
                }

                foreach (KeyValuePair<string, List<BitField_byAddr>> tt in baseName_to_BitFields_Dict)
                {
                    int count = 0;
                    string tempdbit = "";
                    if (tt.Value.Count > 1)
                    {
                        // Sorting by ascending start bit fixes the order in which the defaults are
                        // joined. For example, gain[5:4] (start 1, width 2, default "10") and
                        // gain[3:0] (start 7, width 4, default "0011") give width 6 and default
                        // "100011" on both pieces.
                        tt.Value.Sort((x, y) => x.startBit_leftSide.CompareTo(y.startBit_leftSide));
                        foreach (BitField_byAddr partialBF in tt.Value)
                        {
                            count = partialBF.width + count;
                            tempdbit = tempdbit + partialBF.defaultBits;
                        }
                        foreach (BitField_byAddr partialBF in tt.Value)
                        {
                            // The dictionary entry is the same object as partialBF, so each piece
                            // itself receives the combined width and default.
                            name_to_BitFieldAddr_Dict[partialBF.name].width = count;
                            name_to_BitFieldAddr_Dict[partialBF.name].defaultBits = tempdbit;
                            bf_List.Add(partialBF);
                        }
                    }
                    else
                    {
                        bf_List.Add(tt.Value[0]);
                    }

                }

                regmapOutFile_List = new List<string>();
                writeToOutputList_String(ref regmapOutFile_List);

                // The fragments are joined with no separator because each one already ends in
                // CRLF.
                regmapFileAsString = string.Join(string.Empty, regmapOutFile_List);
                }
            }
            catch (IOException fileIO_Ex)
            {
                MessageBox.Show("Could not generate RegMap file from Bitfield definition resource");
            }

            return regmapFileAsString;
        }


        /// <summary>
        /// Writes each record as the start marker line, then ten labelled lines with each value in
        /// double quotes followed by a comma, then a blank line. This is the layout ReadFile
        /// parses.
        /// </summary>
        private void writeToOutputList_String(ref List<string> listStr)
        {
            foreach (BitField_byAddr bits in bf_List)
            {
                listStr.Add(FileSyntax.bfStart + FileSyntax.CRLF);
                listStr.Add(FileSyntax.bfName + "\"" + bits.name + "\"" + FileSyntax.lineComma + FileSyntax.CRLF);
                listStr.Add(FileSyntax.regAddrName + "\"" + bits.addressName + "\"" + FileSyntax.lineComma + FileSyntax.CRLF);
                // The address is written in decimal, matching the decimal parse in ReadFile.
                listStr.Add(FileSyntax.regAddrDec + "\"" + bits.address.ToString() + "\"" + FileSyntax.lineComma + FileSyntax.CRLF);
                listStr.Add(FileSyntax.bfStartBitPos + "\"" + bits.startBit_leftSide.ToString() + "\"" + FileSyntax.lineComma + FileSyntax.CRLF);
                listStr.Add(FileSyntax.bfType + "\"" + bits.type + "\"" + FileSyntax.lineComma + FileSyntax.CRLF);
                listStr.Add(FileSyntax.bfAccess + "\"" + bits.access + "\"" + FileSyntax.lineComma + FileSyntax.CRLF);
                listStr.Add(FileSyntax.bfRest + "\"" + bits.restriction + "\"" + FileSyntax.lineComma + FileSyntax.CRLF);
                listStr.Add(FileSyntax.bfWidth + "\"" + bits.width.ToString() + "\"" + FileSyntax.lineComma + FileSyntax.CRLF);
                listStr.Add(FileSyntax.bfPOR + "\"" + bits.defaultBits + "\"" + FileSyntax.lineComma + FileSyntax.CRLF);
                listStr.Add(FileSyntax.bfKey + "\"" + bits.key + "\"" + FileSyntax.lineComma + FileSyntax.CRLF);
                listStr.Add(FileSyntax.CRLF);
            }
        }


        /// <summary>
        /// Must run after a reader method. It rebuilds three lookups from BitField_byAddr_List and
        /// then merges the records. Duplicate names, or duplicate address and start-bit pairs,
        /// throw ArgumentException out of this method.
        /// </summary>
        public void fillDictionaries()
        {
            hexaddress_startbit_to_BitFieldAddr_Dict = new Dictionary<string, BitField_byAddr>();
            name_to_BitFieldAddr_Dict = new Dictionary<string, BitField_byAddr>();
            hexaddress_to_BitFields_Dict = new Dictionary<string, List<BitField_byAddr>>();

            foreach (BitField_byAddr item in BitField_byAddr_List)
            {
                if (regMapType == rmType.regMapSwMaster)
                {
                    // The master length is applied before getHexAddress is called, so the
                    // dictionary keys already use it.
                    item.address_length = this.swMasterAddress_Length;
                }
                hexaddress_startbit_to_BitFieldAddr_Dict.Add(item.getHexAddress() + "." + item.startBit_leftSide.ToString(), item);
                name_to_BitFieldAddr_Dict.Add(item.name, item);
                if (hexaddress_to_BitFields_Dict.ContainsKey(item.getHexAddress()))
                {
                    hexaddress_to_BitFields_Dict[item.getHexAddress()].Add(item);
                }
                else
                {
                    hexaddress_to_BitFields_Dict.Add(item.getHexAddress(), new List<BitField_byAddr>() { item });
                }
            }

            mergeBitField_byAddr_to_BitField(); 
        }

        /// <summary>
        /// For each record, this looks up the merged field with the same parsed name. If one exists
        /// it adds the record's bit descriptions, otherwise it creates the field from the record.
        /// Afterwards it builds the name lookup and each field's fieldBit lookup. Any exception
        /// ends the work early, and the catch calls Application.DoEvents, leaving whatever was
        /// built so far.
        /// </summary>
        private void mergeBitField_byAddr_to_BitField()
        {
            try
            {
                foreach (BitField_byAddr item in BitField_byAddr_List)
                {
                    string tempName = BitField.parseBitField(item.name);
                    int BitCombinedIndex = BFname_AlreadyInList(BitField_List, tempName);

                    if (BitCombinedIndex != -1)
                    {
                        BitField_List[BitCombinedIndex].updateBitDesc(item);
                    }
                    else
                    {
                        BitField_List.Add(new BitField());
                        BitField_List.Last().copyFromBitField_byAddr(item);
                        BitField_List.Last().updateBitDesc(item);
                        BitField_List.Last().BitFieldBitsValue = 0;
                    }
                }

                #region dictionaries of the new database
                name_to_BitField_Dict = new Dictionary<string, BitField>();
                foreach (BitField item in BitField_List)
                {
                    item.fieldbit_to_BitDesc_dict = new Dictionary<int, BitField.BitDesc>();
                    // bitPos_to_BitDesc_dict is only created empty here; only
                    // fieldbit_to_BitDesc_dict gets filled.
                    item.bitPos_to_BitDesc_dict = new Dictionary<int, BitField.BitDesc>();
                    name_to_BitField_Dict.Add(item.name, item);

                    foreach (BitField.BitDesc fbit in item.BitDesc_List)
                    {
                        // Two descriptions with the same fieldBit throw on Add, which ends the
                        // merge through the catch below.
                        item.fieldbit_to_BitDesc_dict.Add(fbit.fieldBit, fbit);
                    }

                }

                #endregion
            }
            catch
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Returns the index of the first field whose name equals BFname, or -1 if there is none.
        /// Because this scans the list once per record, merging n records can take up to n²
        /// comparisons.
        /// </summary>
        private int BFname_AlreadyInList(List<BitField> BitField_List, string BFname)
        {
            int i = 0;
            foreach (BitField item in BitField_List)
            {
                if (item.name == BFname)
                {
                    return i; 
                }
                i++;
            }
            return -1;
        }

        #endregion
    }


}
