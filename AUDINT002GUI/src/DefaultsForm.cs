/*
 * Edits the board's power-up defaults through a local copy of its settings file. The constructor
 * builds the controls, then loads the board's file; Write stays disabled unless that load
 * succeeds, and the Read button repeats it. LoadDefaults and WriteDefaults share fileOps and path:
 * a write puts the shown values back into the lines of the last parsed file, saves them to the
 * local copy and sends that copy to the board.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using WelrevexStyle;

namespace AUDINT002GUI
{
    /// <summary>
    /// Edits the board's power-up defaults, /settings/defaults.mxc on its SD card: the file is read into a
    /// local copy, parsed by DefaultFileOps and shown; Write puts the values back in its lines and replaces
    /// the board's file (erase, open, write), as FpgaUpdate does for the default FPGA image.
    /// </summary>
    public class DefaultsForm : Form
    {
        private ai2Comm.ai2Comm board;
        private DefaultFileOps fileOps = new DefaultFileOps();
        /// <summary>
        /// The local copy sits in the current directory and is overwritten by every read and every
        /// write.
        /// </summary>
        private string path = Path.Combine(Environment.CurrentDirectory, "defaults.mxc");
        /// <summary>
        /// Each name's index must equal the matching enum value, because SelectedIndex and the enum
        /// are cast to each other in both directions; the same holds for usbModeNames.
        /// </summary>
        private static readonly string[] actionNames = { "None", "I2C file", "Board reset", "FPGA reset" };
        private static readonly string[] usbModeNames = { "No audio", "Audio 1", "Audio 2, 2 channels", "Audio 2, 4 channels", "Audio 2, 8 channels" };

        private WelrevexNumericUpDown[] numSupplies = new WelrevexNumericUpDown[4];
        private WelrevexComboBox[] cmbActions = new WelrevexComboBox[5];
        private TextBox[] txtActionFiles = new TextBox[5];
        private TextBox txtFpgaFile, txtI2CBaud, txtPllRatio;
        private WelrevexCheckBox chkPllHiRes;
        private WelrevexComboBox cmbUsbMode;
        private WelrevexButton btnRead, btnWrite;
        private StatusStrip ssStatus = new StatusStrip();
        private ToolStripStatusLabel slStatus = new ToolStripStatusLabel();

        public DefaultsForm(ai2Comm.ai2Comm brd)
        {
            board = brd;
            InitializeComponent();
            // Write is enabled only after a successful parse, since WriteDefaults updates the
            // lines fileOps holds from that parse.
            btnWrite.Enabled = LoadDefaults();
        }

        /// <summary>
        /// The order must match the combo boxes: buttons 1 to 3, interrupt, power up.
        /// </summary>
        private DefaultFileOps.ACTION[] Actions
        {
            get { return new[] { fileOps.ActionSW1, fileOps.ActionSW2, fileOps.ActionSW3, fileOps.ActionInt, fileOps.ActionPU }; }
        }

        /// <summary>
        /// Reads the board's defaults file into the local copy and shows what it holds.
        /// </summary>
        private bool LoadDefaults()
        {
            int length = 0;
            // FileMode.Create truncates the local copy, so bytes from a longer earlier file cannot
            // remain after a shorter one.
            FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
            bool read = board.FileSetWorkingDirectory("/settings") && board.FileOpen("defaults.mxc", ref length) && board.FileRead(ref fs, length);
            // Runs even when an earlier step failed: the && chain stops at the first false, but
            // FileClose is outside it.
            board.FileClose();
            fs.Close();
            if (!read)
            {
                slStatus.Text = "Error reading defaults file";
                return false;
            }
            try
            {
                // A fresh DefaultFileOps keeps values from an earlier parse out of this one.
                fileOps = new DefaultFileOps();
                fileOps.ParseFile(path);
            }
            catch (Exception)
            {
                slStatus.Text = "Error in defaults file";
                return false;
            }

            double[] supplies = { fileOps.SupplyAVDD, fileOps.SupplyDVDD, fileOps.SupplyDVDDIO, fileOps.SupplyHPVDD };
            for (int i = 0; i < supplies.Length; i++)
                numSupplies[i].ValueFloat = supplies[i];
            for (int i = 0; i < cmbActions.Length; i++)
            {
                cmbActions[i].SelectedIndex = (int)Actions[i].type;
                txtActionFiles[i].Text = Actions[i].fileName;
            }
            txtFpgaFile.Text = fileOps.FpgaFileName;
            txtI2CBaud.Text = fileOps.I2CBaudRate.ToString("F0");
            cmbUsbMode.SelectedIndex = (int)fileOps.UsbMode;
            txtPllRatio.Text = fileOps.PllRatio.ToString("X8");
            chkPllHiRes.Checked = fileOps.PllHiRes;
            slStatus.Text = "Defaults file successfully read";
            return true;
        }

        /// <summary>
        /// Takes the values shown into the file's lines and replaces the board's defaults file with them.
        /// </summary>
        private bool WriteDefaults()
        {
            try
            {
                fileOps.SupplyAVDD = numSupplies[0].ValueFloat;
                fileOps.SupplyDVDD = numSupplies[1].ValueFloat;
                fileOps.SupplyDVDDIO = numSupplies[2].ValueFloat;
                fileOps.SupplyHPVDD = numSupplies[3].ValueFloat;
                for (int i = 0; i < cmbActions.Length; i++)
                {
                    Actions[i].type = (DefaultFileOps.ACTION_TYPES)cmbActions[i].SelectedIndex;
                    // Only an I2C action names a file.
                    Actions[i].fileName = Actions[i].type == DefaultFileOps.ACTION_TYPES.I2C ? txtActionFiles[i].Text.Trim() : String.Empty;
                }
                fileOps.FpgaFileName = txtFpgaFile.Text.Trim();
                fileOps.I2CBaudRate = double.Parse(txtI2CBaud.Text);
                fileOps.UsbMode = (DefaultFileOps.USB_MODES)cmbUsbMode.SelectedIndex;
                // HexNumber accepts only hex digits, so a "0x" prefix fails as a FormatException
                // and shows "Invalid value".
                fileOps.PllRatio = uint.Parse(txtPllRatio.Text.Trim(), NumberStyles.HexNumber);
                fileOps.PllHiRes = chkPllHiRes.Checked;
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                slStatus.Text = "Invalid value";
                return false;
            }
            // Writes the field values into the kept lines; SaveFile then writes those lines.
            fileOps.UpdateLines();
            if (!fileOps.SaveFile(path))
            {
                slStatus.Text = "Error saving file locally";
                return false;
            }

            int length = 0;
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            // The board's file is erased before it is opened for writing; the length returned by
            // FileOpen is not used here.
            bool written = board.FileSetWorkingDirectory("/settings") && board.FileErase("defaults.mxc") && board.FileOpen("defaults.mxc", ref length) && board.FileWrite(ref fs);
            board.FileClose();
            fs.Close();
            slStatus.Text = written ? "Defaults file successfully written" : "Error writing remote defaults file";
            return written;
        }

        /// <summary>
        /// Must run before LoadDefaults, which fills the controls created here; rows are 28 px
        /// apart starting at y 24.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            WelrevexGroupBox grpBoard = Group("Board", 12, 12, 250, 250);
            WelrevexGroupBox grpActions = Group("Actions", 274, 12, 300, 250);
            string[] supplyNames = { "AVDD (V)", "DVDD (V)", "DVDDIO (V)", "HPVDD (V)" };
            for (int i = 0; i < numSupplies.Length; i++)
            {
                numSupplies[i] = Field(grpBoard, supplyNames[i], 24 + 28 * i, 60, new WelrevexNumericUpDown
                {
                    ValueType = WelrevexStyle.Common.Helpers.eValueType.Float, DecimalPlaces = 2, EnforceMultiple = false,
                    MinimumFloat = 0D, MaximumFloat = 3.6D, IncrementFloat = 0.02D, Thousands = false,
                });
            }
            txtI2CBaud = Field(grpBoard, "I2C baud rate (Hz)", 136, 70, new TextBox());
            txtPllRatio = Field(grpBoard, "PLL ratio (hex)", 164, 70, new TextBox());
            chkPllHiRes = new WelrevexCheckBox { Text = "High res.", AutoSize = true, Location = new Point(182, 166) };
            grpBoard.Controls.Add(chkPllHiRes);
            cmbUsbMode = Field(grpBoard, "USB mode", 192, 130, new WelrevexComboBox());
            cmbUsbMode.Items.AddRange(usbModeNames);
            txtFpgaFile = Field(grpBoard, "FPGA file", 220, 130, new TextBox());

            string[] actionLabels = { "Button 1", "Button 2", "Button 3", "Interrupt", "Power up" };
            for (int i = 0; i < cmbActions.Length; i++)
            {
                cmbActions[i] = Field(grpActions, actionLabels[i], 24 + 28 * i, 90, new WelrevexComboBox());
                cmbActions[i].Items.AddRange(actionNames);
                txtActionFiles[i] = new TextBox { Location = new Point(186, 24 + 28 * i), Size = new Size(104, 21) };
                grpActions.Controls.Add(txtActionFiles[i]);
            }

            btnRead = new WelrevexButton { Text = "Read", Location = new Point(392, 270), Size = new Size(88, 23) };
            btnRead.Click += (sender, e) => btnWrite.Enabled = LoadDefaults();
            btnWrite = new WelrevexButton { Text = "Write", Location = new Point(486, 270), Size = new Size(88, 23) };
            btnWrite.Click += (sender, e) => WriteDefaults();
            ssStatus.Items.Add(slStatus);
            ssStatus.SizingGrip = false;
            Controls.AddRange(new Control[] { grpBoard, grpActions, btnRead, btnWrite, ssStatus });

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(586, 324);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DefaultsForm";
            Text = "Board Defaults";
            ResumeLayout(false);
            PerformLayout();
        }

        private WelrevexGroupBox Group(string text, int x, int y, int width, int height)
        {
            return new WelrevexGroupBox { Text = text, Location = new Point(x, y), Size = new Size(width, height), BackgroundColor = Color.White };
        }

        /// <summary>
        /// Puts a label and its control on one row of a group.
        /// </summary>
        private T Field<T>(Control group, string label, int y, int width, T control) where T : Control
        {
            group.Controls.Add(new Label { Text = label, AutoSize = true, Location = new Point(6, y + 3) });
            // Labels sit at x 6 and controls at x 106; the 3 px label offset lines the text up
            // with the 21 px control.
            control.Location = new Point(106, y);
            control.Size = new Size(width, 21);
            group.Controls.Add(control);
            return control;
        }
    }
}
