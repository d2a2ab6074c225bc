//regmap
using RegmapInputReader;
using AUDINT003Interface;
using ai2Comm;

//main
using System.Collections.Generic;
using System.Windows.Forms;

namespace EVKitGUILibrary
{
    public partial class EVKitGUI : Form
    {
        /// <summary>
        /// Static, so every EVKitGUI instance in the process shares one map, keyed by an int device
        /// address.
        /// </summary>
        public static Dictionary<int, bool> DevAddr_to_TestModeUserActivated = new Dictionary<int, bool>();
        /// <summary>
        /// Kept apart from the user-activated map above, so the two flags for one address can
        /// differ.
        /// </summary>
        public static Dictionary<int, bool> DevAddr_to_TestMode = new Dictionary<int, bool>();
        private enum LogType { DUTWRITE, DUTREAD, AI1READ, AI1WRITE, AI2READFPGA, AI2WRITEFPGA, AI2READSWMST, AI2WRITESWMST };
        /// <summary>
        /// Members take the default values 0 to 3 in declared order.
        /// </summary>
        private enum ssIndex { Alert, Hardware, Interface, Status };
    }
}
