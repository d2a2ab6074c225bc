/*
 * Starts the register-map tool for this amplifier. Main sets WinForms rendering, fills shared
 * static addressing settings through UniversalizeDeviceInfo, then builds the window in CreateGUI
 * and runs it as the message loop. CreateGUI loads the register description and four resource
 * tables, sets device addresses and supply limits, attaches the diagram and interrupt views, and
 * titles the window from the assembly's attributes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace MAX98396
{
    static class Program
    {
        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread for dialogs and the
        /// clipboard.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, so it stays ahead of the GUI
            // construction below.
            Application.SetCompatibleTextRenderingDefault(false);

            // Runs before CreateGUI so the static address settings are already in place when the
            // window is built.
            UniversalizeDeviceInfo();

            Application.Run(CreateGUI());
        }

        /// <summary>
        /// The register-map window of this amplifier, with its block diagram and interrupt panel.
        /// </summary>
        internal static EVKitGUILibrary.EVKitGUI CreateGUI()
        {
            AssemblyTitleAttribute title;
            AssemblyDescriptionAttribute desc;

            // Each resource set is read for the current culture. It is created if not yet loaded,
            // and falls back to parent cultures when there is no exact match.
            var gui = new EVKitGUILibrary.EVKitGUI(
                new EVKitGUILibrary.EVKitGUIInfo
                {
                    PDPXMLFile = Properties.Resources.ResourceManager.GetString("hz21_ipxact_04_08_2020"),
                    rsExclusions = Exclusions.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true),
                    rsRename = Rename.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true),
                    rsRestrictions = Restrictions.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true),
                    rsIRQBFs = IRQBitFields.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true)
                }
                )
            {
                // The same register, 0x21ff, serves as both the revision-ID and the test-mode
                // register. The device ID is read as two bytes, from 0x21fe and then 0x21fd. The
                // eight I2C addresses are the even values from 0x70 to 0x7e, and the OTP list
                // holds twelve registers, 0x2167 through 0x2172.
                RevIDAddress = 0x21ff,
                DevIDAddress2Bytes = new[] { 0x21fe, 0x21fd },
                TestModeRegister = 0x21ff,
                ENBitName = "EN",
                RSTBitName = "RST",
                ValidI2CAddresses = new[] { 0x70, 0x72, 0x74, 0x76, 0x78, 0x7a, 0x7c, 0x7e },
                OTPRegisters = Enumerable.Range(0x2167, 12).ToList()

            };

            gui.SetupBlockDiagram(new FormDiagramHZ21());

            gui.SetupInterruptStatus(new EVKitGUILibrary.InterruptRawStateFlagEnClrForm(EVKitGUILibrary.GlobalBFC.BFC.irqBitFields));

            gui.releaseNotesInternalFileName = "RevisionHistory_MAX98396.txt";
            gui.jiraWebLink = "https://tracker.devkit.example/browse/EVKSW-323";
            gui.boardTrackerWebLink = "https://requirements.devkit.example/contour//perspective.req?projectId=2973&docId=19599692";
            gui.regmapWebLink = "https://requirements.devkit.example/contour//perspective.req?projectId=2973&docId=17152241";
            gui.evkitHardwareWebLink = "https://requirements.devkit.example/contour//perspective.req?projectId=2973&docId=19599693";

            // All three supply rails get the same upper limit of 1.89.
            gui.AI3SupplyLimits.DVDD.max = 1.89;
            gui.AI3SupplyLimits.DVDDIO.max = 1.89;
            gui.AI3SupplyLimits.AVDD.max = 1.89;

            Assembly asm = typeof(Program).Assembly;
            // Indexing [0] requires the assembly to carry both title and description attributes;
            // if either is absent, the lookup throws.
            title = asm.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0] as AssemblyTitleAttribute;
            desc = asm.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false)[0] as AssemblyDescriptionAttribute;

            gui.SetGUITitleText(title.Title, desc.Description);

            return gui;
        }

        public static void UniversalizeDeviceInfo()
        {
            Audio.Universals.regAddrLenNibble = Audio.Universals.RegAddrNibbles.Sixteen;
            // Four matches the hex width of the addresses used here, such as 0x2110.
            Audio.Universals.ADDRESS_LENGTH = 4;
            // The test-register range runs from 0x2110 to 0x21f0.
            Audio.Universals.testRegStart = 0x2110;
            Audio.Universals.testRegEnd = 0x21f0;
        }
    }
}
