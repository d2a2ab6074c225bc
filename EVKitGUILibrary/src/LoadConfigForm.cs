/*
 * Lets the user choose either a configuration file on disk or a pre-installed one embedded in the
 * entry assembly, and records the choice in fType together with userFileName or resFileName before
 * closing. The constructor lists the embedded resources without their prefix, and the
 * pre-installed Load handler adds the prefix back. fType stays undefined unless a Load button
 * passes its checks. When the form is not modal, a user close only hides it, and showing it again
 * resets fType and clears the status text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace EVKitGUILibrary
{
    partial class LoadConfigForm : Form
    {
        public enum FileType
        {
            userFile = 1,
            resourceFile = 2,
            undefined = 0
        }
        public FileType fType;
        public String userFileName = "";
        public String resFileName = "";

        public LoadConfigForm(EVKitGUI guiMain)
        {
            InitializeComponent();
            // The pre-installed files are the program's resources under "<product>.Config_Files.".
            string prefix = Application.ProductName + ".Config_Files.";
            System.Reflection.Assembly program = System.Reflection.Assembly.GetEntryAssembly();
            // GetEntryAssembly returns null when there is no managed entry point, leaving the list
            // empty. Example: with prefix "P.Config_Files.", the resource "P.Config_Files.a.xml"
            // is listed as "a.xml".
            if (program != null)
                welrevexComboBoxConfigFiles.Items.AddRange(program.GetManifestResourceNames().Where(x => x.StartsWith(prefix)).Select(x => x.Substring(prefix.Length)).ToArray());
        }

        private void LoadConfigForm_Shown(object sender, EventArgs e)
        {
            fType = FileType.undefined;
        }

        private void LoadConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing a modal form only hides it, and Mono leaves the main window disabled after
            // a modal form hides itself instead.
            if (Modal) return;
            // Only user-initiated closes become a hide; other reasons such as application exit let
            // the form close.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            this.Hide();
            e.Cancel = true;  // this cancels the close event.
        }

        private void welrevexButtonOpenDialog_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();

            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                userFileName = openDialog.FileName;
                textBoxFile.Text = Path.GetFileName(userFileName);
                statusStripLoadForm.Items[0].Text = "Configuration File Selected";
            }
            else
            {
                statusStripLoadForm.Items[0].Text = "File Load Canceled";
            }
        }

        private void welrevexButtonFileLoad_Click(object sender, EventArgs e)
        {
            // The text box stays empty until a file has been chosen through the dialog.
            if (textBoxFile.Text == "")
            {
                statusStripLoadForm.Items[0].Text = "Select A Configuration File [...]";
                return;
            }
            // The file may have been removed after it was chosen.
            if (File.Exists(userFileName) == false)
            {
                statusStripLoadForm.Items[0].Text = "Selected Configuration File Does Not Exist";
                return;
            }
            this.fType = FileType.userFile;
            statusStripLoadForm.Items[0].Text = "Loading Configuration File";
            Close();
        }

        private void welrevexButtonPreLoad_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while nothing is selected.
            if (welrevexComboBoxConfigFiles.Items.Count < 1 || welrevexComboBoxConfigFiles.SelectedIndex < 0)
            {
                statusStripLoadForm.Items[0].Text = "Select a Pre-Installed Configuration File";
                return;
            }
            this.fType = FileType.resourceFile;
            resFileName = Application.ProductName + ".Config_Files." + welrevexComboBoxConfigFiles.SelectedItem.ToString();
            statusStripLoadForm.Items[0].Text = "Loading Pre-Installed Configuration File";
            Close();
        }

        private void label1_VisibleChanged(object sender, EventArgs e)
        {
            // The label's VisibleChanged also fires when the form is shown or hidden, so a new
            // showing forgets the previous choice.
            if (this.Visible)
                fType = FileType.undefined;
            statusStripLoadForm.Items[0].Text = "";
        }
    }
}
