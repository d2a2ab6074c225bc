/*
 * Builds a small fixed-size dialog entirely in code, with a masked password box, a status line and
 * OK and Cancel buttons. Enter triggers OK and Escape triggers Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVKitGUILibrary
{
    /// <summary>
    /// The Ctrl+T gate in front of the test registers (EVKitGUI.showGUITestMode). Every entry is
    /// refused as an incorrect password, so the gate stays shut.
    /// </summary>
    internal class PasswordTestRegisters : Form
    {
        private readonly TextBox textBoxPassword = new TextBox();
        private readonly Label labelStatus = new Label();
        private readonly EVKitGUI mainGUI;

        public PasswordTestRegisters(EVKitGUI mainGUI)
        {
            this.mainGUI = mainGUI;

            Label labelPassword = new Label { Text = "Password", Location = new Point(12, 15), AutoSize = true };
            textBoxPassword.SetBounds(90, 12, 180, 24);
            textBoxPassword.UseSystemPasswordChar = true;
            labelStatus.SetBounds(12, 45, 258, 20);
            Button buttonOK = new Button { Text = "OK", Location = new Point(114, 70) };
            // Only Cancel carries a DialogResult, so only Cancel closes a ShowDialog call. OK has
            // none, so clicking it keeps the dialog open.
            Button buttonCancel = new Button { Text = "Cancel", Location = new Point(195, 70), DialogResult = DialogResult.Cancel };
            buttonOK.Click += buttonOK_Click;

            Controls.AddRange(new Control[] { labelPassword, textBoxPassword, labelStatus, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(284, 105);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Test Registers";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Clearing first makes each retry start from an empty box. Repeated clicks rewrite the
            // same status text, so the label never changes after the first attempt.
            textBoxPassword.Clear();
            labelStatus.Text = "Incorrect password";
        }
    }
}
