/*
 * Loads a line-based board settings file, exposes its supply voltages, button actions, FPGA file
 * name, PLL ratio, I2C baud rate and USB mode as public fields, and writes edited values back into
 * the same lines. ParseFile reads every line, stores each value and remembers which line held it.
 * UpdateLines then rewrites only those remembered lines from the current field values, leaving
 * every other line as it was. SaveFile writes the line array to disk. The intended order is
 * ParseFile, then edits to the fields, then UpdateLines, then SaveFile.
 */
using System;
using System.IO;

namespace AUDINT002GUI
{
    /// <summary>
    /// Holds the parsed values and the line array between calls, so one instance stands for one
    /// loaded file at a time.
    /// </summary>
    class DefaultFileOps
    {
        // create a class for actions
        public class ACTION
        {
            /// <summary>
            /// Selects which entry of actionStrings UpdateLines writes for this action.
            /// </summary>
            public ACTION_TYPES type;
            /// <summary>
            /// Empty unless the type is I2C; a non-empty name is written back in double quotes.
            /// </summary>
            public string fileName;
            /// <summary>
            /// Used only to set up the five action fields below, each starting as NONE with no
            /// file.
            /// </summary>
            public ACTION(ACTION_TYPES aType, string name)
            {
                type = aType;
                fileName = name;
            }
        }

        // action types
        public enum ACTION_TYPES : int {NONE, I2C, CPURESET, FPGARESET};

        // usb modes
        public enum USB_MODES : int {NOAUDIO, A1, A2_2CH, A2_4CH, A2_8CH};
        
        // variables
        public double SupplyAVDD;
        public double SupplyDVDD;
        public double SupplyDVDDIO;
        public double SupplyHPVDD;

        /// <summary>
        /// Each line* field holds the index in lines where its tag was last found, or -1 if it was
        /// not found; UpdateLines skips any value whose index is -1.
        /// </summary>
        private int lineSupplyAVDD = -1;
        private int lineSupplyDVDD = -1;
        private int lineSupplyDVDDIO = -1;
        private int lineSupplyHPVDD = -1;

        private int lineActionSW1 = -1;
        private int lineActionSW2 = -1;
        private int lineActionSW3 = -1;
        private int lineActionInt = -1;
        private int lineActionPU = -1;
        private int lineFpgaFile = -1;
        private int lineI2CBaud = -1;
        /// <summary>
        /// Indexed by the numeric value of ACTION_TYPES, so its order must match that enum;
        /// CPURESET is written as "&lt;boardreset&gt;".
        /// </summary>
        private string[] actionStrings = {"<none>", "<i2c>", "<boardreset>", "<fpgareset>"};

        /// <summary>
        /// ParseFile changes these objects in place rather than replacing them, so references held
        /// elsewhere see new values.
        /// </summary>
        public ACTION ActionSW1 = new ACTION(ACTION_TYPES.NONE, String.Empty);
        public ACTION ActionSW2 = new ACTION(ACTION_TYPES.NONE, String.Empty);
        public ACTION ActionSW3 = new ACTION(ACTION_TYPES.NONE, String.Empty);
        public ACTION ActionInt = new ACTION(ACTION_TYPES.NONE, String.Empty);
        public ACTION ActionPU = new ACTION(ACTION_TYPES.NONE, String.Empty);
        public string FpgaFileName = String.Empty;

        public double I2CBaudRate;

        public USB_MODES UsbMode;
        private int lineUSBMode = -1;
        /// <summary>
        /// Indexed by the numeric value of USB_MODES, so its order must match that enum.
        /// </summary>
        private string[] usbModeStrings = {"noaudio", "a1", "a2_2", "a2_4", "a2_8"};
        
        /// <summary>
        /// Parsed from hex, with the value's bits kept as they are: Int32.Parse of "FFFFFFFF" gives
        /// -1, and the cast turns that back into 0xFFFFFFFF.
        /// </summary>
        public uint PllRatio;
        public bool PllHiRes;
        private int linePLLRatio = -1;

        public bool FileLoaded = false;

        /// <summary>
        /// Stays null until ParseFile runs; SaveFile then fails inside its try and returns false.
        /// </summary>
        private string[] lines;


        /// <summary>
        /// Each value line must have the shape its branch splits on, or indexing the split result
        /// throws and the exception reaches the caller. If a tag appears more than once, the last
        /// line wins, for both the value and the stored index.
        /// </summary>
        public void ParseFile(string path)
        {           
            // Kept as the only copy of the file's text; UpdateLines edits this array and SaveFile
            // writes it.
            lines = File.ReadAllLines(path);

            // forget tag positions from any earlier file
            lineSupplyAVDD = lineSupplyDVDD = lineSupplyDVDDIO = lineSupplyHPVDD = -1;
            lineActionSW1 = lineActionSW2 = lineActionSW3 = lineActionInt = lineActionPU = -1;
            lineFpgaFile = lineI2CBaud = lineUSBMode = linePLLRatio = -1;

            // see what lines have desired tags
            for (int i = 0; i < lines.Length; i++)
            {
                // supply voltages
                if (lines[i].StartsWith("[supply]"))
                {
                    // For "[supply](avdd) 3.30; note", splitting on ')' gives " 3.30; note",
                    // trimming gives "3.30; note", and cutting at ';' leaves "3.30". The number is
                    // parsed in the current culture's format.
                    string value = lines[i].Split(')')[1];
                    value = value.Trim();
                    value = value.Split(';')[0];

                    // The first matching rail name wins, and a [supply] line naming none of the
                    // four is ignored.
                    if (lines[i].Contains("(avdd)"))
                    {
                        lineSupplyAVDD = i;
                        SupplyAVDD = double.Parse(value);
                    }
                    else if (lines[i].Contains("(dvdd)"))
                    {
                        lineSupplyDVDD = i;
                        SupplyDVDD = double.Parse(value);
                    }
                    else if (lines[i].Contains("(dvddio)"))
                    {
                        lineSupplyDVDDIO = i;
                        SupplyDVDDIO = double.Parse(value);
                    }
                    else if (lines[i].Contains("(hpvdd)"))
                    {
                        lineSupplyHPVDD = i;
                        SupplyHPVDD = double.Parse(value);
                    }
                }
                // actions
                else if (lines[i].StartsWith("[action]"))
                {
                    // find the action part
                    string actionFile = String.Empty;

                    // For "[action](b1) <i2c> \"init.txt\";" this takes the text between the first
                    // '<' and the next '>', giving "i2c".
                    string actionStr = lines[i].Split('<')[1];
                    actionStr = actionStr.Split('>')[0];

                    // Text that matches no known keyword leaves NONE, and that line is still
                    // recorded below.
                    ACTION_TYPES type = ACTION_TYPES.NONE;

                    // see which type it is
                    if (actionStr.Contains("i2c"))
                        type = ACTION_TYPES.I2C;
                    else if (actionStr.Contains("boardreset") || actionStr.Contains("cpureset"))
                        type = ACTION_TYPES.CPURESET;
                    else if (actionStr.Contains("fpgareset"))
                        type = ACTION_TYPES.FPGARESET;

                    // if type is i2c, get the filename
                    if (type == ACTION_TYPES.I2C)
                        actionFile = lines[i].Split('"')[1];
                    
                    // see what line it was on
                    if (lines[i].Contains("(b1)"))
                    {
                        lineActionSW1 = i;
                        ActionSW1.type = type;
                        ActionSW1.fileName = actionFile;
                    }
                    else if (lines[i].Contains("(b2)"))
                    {
                        lineActionSW2 = i;
                        ActionSW2.type = type;
                        ActionSW2.fileName = actionFile;
                    }
                    else if (lines[i].Contains("(b3)"))
                    {
                        lineActionSW3 = i;
                        ActionSW3.type = type;
                        ActionSW3.fileName = actionFile;
                    }
                    else if (lines[i].Contains("(int)"))
                    {
                        lineActionInt = i;
                        ActionInt.type = type;
                        ActionInt.fileName = actionFile;
                    }
                    else if (lines[i].Contains("(pu)"))
                    {
                        lineActionPU = i;
                        ActionPU.type = type;
                        ActionPU.fileName = actionFile;
                    }
                }

                // fpga file name
                else if (lines[i].StartsWith("[fpga_file]"))
                {
                    lineFpgaFile = i;
                    // Takes the text between the first two double quotes.
                    FpgaFileName = lines[i].Split('"')[1];
                }

                // PLL ratio
                else if (lines[i].StartsWith("[pll_ratio]"))
                {
                    linePLLRatio = i;
                    // Splits at the first 'x', the one in "0x": "[pll_ratio](h) 0x0001A000;" gives
                    // "0001A000;", cut to "0001A000", which parses as 0x1A000 (106496).
                    string value = lines[i].Split('x')[1];
                    value = value.Split(';')[0];
                    value = value.Trim();
                    PllRatio = (uint)Int32.Parse(value, System.Globalization.NumberStyles.HexNumber);
                    if (lines[i].Contains("(h)"))
                        PllHiRes = true;
                    else
                        PllHiRes = false;
                }
                
                // i2c baud
                else if (lines[i].StartsWith("[i2c_baud]"))
                {
                    lineI2CBaud = i;
                    // For "[i2c_baud] 400000;" this gives " 400000"; the leading space is accepted
                    // by double.Parse.
                    string baudStr = lines[i].Split(']')[1];
                    baudStr = baudStr.Split(';')[0];
                    I2CBaudRate = double.Parse(baudStr);
                }

                // usb mode
                else if (lines[i].StartsWith("[usb_mode]"))
                {
                    lineUSBMode = i;
                    // Matched by substring in this order, and a line matching none keeps the
                    // previous UsbMode.
                    if (lines[i].Contains("noaudio"))
                        UsbMode = USB_MODES.NOAUDIO;
                    else if (lines[i].Contains("a1"))
                        UsbMode = USB_MODES.A1;
                    else if (lines[i].Contains("a2_2"))
                        UsbMode = USB_MODES.A2_2CH;
                    else if (lines[i].Contains("a2_4"))
                        UsbMode = USB_MODES.A2_4CH;
                    else if (lines[i].Contains("a2_8"))
                        UsbMode = USB_MODES.A2_8CH;
                }
            }

            // Only reached if every line parsed; if an exception is thrown, lines and the stored
            // indices already belong to the new file, but FileLoaded is left as it was.
            FileLoaded = true;
        }

        /// <summary>
        /// Changes only the in-memory lines and writes nothing to disk.
        /// </summary>
        public void UpdateLines()
        {
            // make sure only what we want to replace gets replaced
            char[] splitter = ");".ToCharArray();
            string[] valuesArray;

            // supply voltages
            if (lineSupplyAVDD >= 0)
            {
                // Splitting on ')' and ';' with at most three parts keeps the tag before the value
                // and the text after the first ';'. "[supply](avdd) 3.30; note" gives
                // "[supply](avdd)", " 3.30" and " note", and is rebuilt with two decimals as
                // "[supply](avdd) 3.30; note".
                valuesArray = lines[lineSupplyAVDD].Split(splitter, 3);
                lines[lineSupplyAVDD] = valuesArray[0] + ") " + SupplyAVDD.ToString("F2") + ";" + valuesArray[2];
            }
            if (lineSupplyDVDD >= 0)
            {
                valuesArray = lines[lineSupplyDVDD].Split(splitter, 3);
                lines[lineSupplyDVDD] = valuesArray[0] + ") " + SupplyDVDD.ToString("F2") + ";" + valuesArray[2];
            }
            if (lineSupplyDVDDIO >= 0)
            {
                valuesArray = lines[lineSupplyDVDDIO].Split(splitter, 3);
                lines[lineSupplyDVDDIO] = valuesArray[0] + ") " + SupplyDVDDIO.ToString("F2") + ";" + valuesArray[2];
            }
            if (lineSupplyHPVDD >= 0)
            {
                valuesArray = lines[lineSupplyHPVDD].Split(splitter, 3);
                lines[lineSupplyHPVDD] = valuesArray[0] + ") " + SupplyHPVDD.ToString("F2") + ";" + valuesArray[2];
            }

            // actions
            splitter = "<>".ToCharArray();

            // SW1
            if (lineActionSW1 >= 0)
            {
                // Parts are the text before '<', the old keyword, and the rest. Only the first
                // part is kept, so for "[action](b1) <i2c> \"init.txt\"; x" the result is
                // "[action](b1) <i2c>\"init.txt\";", with the text after the closing '>' replaced.
                valuesArray = lines[lineActionSW1].Split(splitter, 3);
                lines[lineActionSW1] = valuesArray[0] + actionStrings[(int)ActionSW1.type];
                if (ActionSW1.fileName != String.Empty)
                    lines[lineActionSW1] += "\"" + ActionSW1.fileName + "\";";
                else
                    lines[lineActionSW1] += ";";
            }
            // SW2
            if (lineActionSW2 >= 0)
            {
                valuesArray = lines[lineActionSW2].Split(splitter, 3);
                lines[lineActionSW2] = valuesArray[0] + actionStrings[(int)ActionSW2.type];
                if (ActionSW2.fileName != String.Empty)
                    lines[lineActionSW2] += "\"" + ActionSW2.fileName + "\";";
                else
                    lines[lineActionSW2] += ";";
            }
            // SW3
            if (lineActionSW3 >= 0)
            {
                valuesArray = lines[lineActionSW3].Split(splitter, 3);
                lines[lineActionSW3] = valuesArray[0] + actionStrings[(int)ActionSW3.type];
                if (ActionSW3.fileName != String.Empty)
                    lines[lineActionSW3] += "\"" + ActionSW3.fileName + "\";";
                else
                    lines[lineActionSW3] += ";";
            }
            // Int
            if (lineActionInt >= 0)
            {
                valuesArray = lines[lineActionInt].Split(splitter, 3);
                lines[lineActionInt] = valuesArray[0] + actionStrings[(int)ActionInt.type];
                if (ActionInt.fileName != String.Empty)
                    lines[lineActionInt] += "\"" + ActionInt.fileName + "\";";
                else
                    lines[lineActionInt] += ";";
            }
            // PU
            if (lineActionPU >= 0)
            {
                valuesArray = lines[lineActionPU].Split(splitter, 3);
                lines[lineActionPU] = valuesArray[0] + actionStrings[(int)ActionPU.type];
                if (ActionPU.fileName != String.Empty)
                    lines[lineActionPU] += "\"" + ActionPU.fileName + "\";";
                else
                    lines[lineActionPU] += ";";
            }

            // fpga name
            if (lineFpgaFile >= 0)
            {
                // Replaces whatever lies between the first two quotes and keeps the text before
                // and after them.
                splitter = "\"".ToCharArray();
                valuesArray = lines[lineFpgaFile].Split(splitter, 3);
                lines[lineFpgaFile] = valuesArray[0] + "\"" + FpgaFileName + "\"" + valuesArray[2];
            }

            // pll ratio
            splitter = "];".ToCharArray();
            if (linePLLRatio >= 0)
            {
                // Splitting at the first ']' or ';' keeps only the tag name. The "(h)" marker is
                // added only when PllHiRes is set, and the ratio is written as eight hex digits:
                // 0x1A000 becomes "[pll_ratio](h) 0x0001A000;".
                valuesArray = lines[linePLLRatio].Split(splitter, 2);
                lines[linePLLRatio] = valuesArray[0] + "]";
                if (PllHiRes)
                    lines[linePLLRatio] += "(h)";
                lines[linePLLRatio] += " 0x" + PllRatio.ToString("X8") + ";";
            }

            // i2c baud
            if (lineI2CBaud >= 0)
            {
                valuesArray = lines[lineI2CBaud].Split(splitter, 2);
                // The rate is rounded to a whole number, so 400000.4 is written as "[i2c_baud]
                // 400000;"; any text after the value is dropped.
                lines[lineI2CBaud] = valuesArray[0] + "] " + I2CBaudRate.ToString("F0") + ";";
            }

            // usb mode
            if (lineUSBMode >= 0)
            {
                valuesArray = lines[lineUSBMode].Split(splitter, 2);
                // The mode keyword comes from usbModeStrings, so A2_4CH is written as "[usb_mode]
                // a2_4;".
                lines[lineUSBMode] = valuesArray[0] + "] " + usbModeStrings[(int)UsbMode] + ";";
            }
        }

        /// <summary>
        /// Returns false on any exception, including a null lines array or a path that cannot be
        /// written. The error itself is not passed on.
        /// </summary>
        public bool SaveFile(string path)
        {
            try
            {
                File.WriteAllLines(path, lines);
            }
            catch 
            {
                return false;
            }
            return true;
        }
    }
}
