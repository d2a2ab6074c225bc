namespace AUDINT003Interface
{
    using System.ComponentModel;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;
    using WelrevexStyle;
    using WelrevexStyle.Common.Helpers;
    using AUDINT003Comms;
    using AUDINT003Comms.Devices;
    using AUDINT003Comms.Logic.Devices;
    using AUDINT003Comms.Model;
    using OfficeOpenXml;
    using System.Windows.Forms.DataVisualization.Charting;
    using System.Deployment.Application;
    using System.Drawing.Drawing2D;

    public partial class MainForm : Form
    {
        #region GUI Elements

        private ResourceManager myResourceManager;

        private string formInternalError = "Internal Error";

        #region Background Operations Workers
        BackgroundWorker bwSequenceOperations = new BackgroundWorker();
        #endregion

        #region Graph Stuff
        bool graphFirstPlot = true;
        #endregion

        #region CODEC Programming
        #region Programming File Read Long Stuff
        static int SequenceFileArrLenForExcelRead = 1024;
        #endregion
        #endregion

        #region Calibration
        #endregion

        #region USB-based GPIO
        VarLut ledIdpinR;
        VarLut ledIdpinG;
        VarLut ledIdpinB;

        int[] ledArray = { 1, 3, 4 };

        VarLut[] localGPIOLUT = new VarLut[3];
        #endregion

        #region Register_access
        private struct ReadParameters
        {
            public int address;
            public int count;
        }

        int[] registerControlSource = { 0x12, 0x13, 0x14, 0x15 };
        int[] registerControlSourceRead = { 0x12, 0x13, 0x14, 0x15 };
        ReadParameters registerReadParameters = new ReadParameters { address = 0x10, count = 4 };
        #endregion

        #region Meters and Graphs utilities

        #region Validation
        private bool ValidateTextBoxInputsAsFloat(object sender)
        {
            TextBox numericValue = (TextBox)sender;
            return ValidateTextBoxInputsAsFloat(numericValue, out float NumericValue);
        }

        private bool ValidateTextBoxInputsAsFloat(object sender, out float floatValue)
        {
            TextBox numericValue = (TextBox)sender;
            if (float.TryParse(numericValue.Text, out floatValue) == false)
            {
                numericValue.Text = string.Empty;
                animation.Create((Control)numericValue, 100, (int)eAnimationType.VerticalPositive);
                return false;
            }

            return true;
        }
        #endregion

        #endregion

        #endregion

    } // -- End of MainForm Class
} // -- End of namespace
