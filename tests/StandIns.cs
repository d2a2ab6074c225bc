using System;
using System.Linq;
using System.Reflection;
using Audio;
using AUDINT003Comms;
using Stubs;

namespace Tests
{
    /// <summary>
    /// The process-wide state that the stand-in boards and the programs share (environment, emulated bus,
    /// Audio.Universals, the back ends' pollers): each test starts from a program's start and puts it back.
    /// </summary>
    static class StandIns
    {
        /// <summary>Plugs in the named stand-in boards (amplifiers at duts) and sets the shared state as at a start.</summary>
        public static void Plug(string boards, string duts = "70")
        {
            Environment.SetEnvironmentVariable("HID_DEVICE_LIST", "Stubs.StubDeviceList, Stubs");
            Environment.SetEnvironmentVariable("STUB_BOARDS", boards);
            Environment.SetEnvironmentVariable("STUB_DUT_ADDRESSES", duts);
            AI2Board.InBootloader = false;
            AI3Board.InBootloader = false;
            I2CBus.Shared.Reset();
            foreach (Universals.InterfaceID id in Universals.interface_ConnStat.Keys.ToList())
                Universals.interface_ConnStat[id] = false;
            Universals.activeInterface = Universals.InterfaceID.UNASSIGNED;
            Universals.activeAudioMode = Universals.AudioMode.DUT;
            Universals.regAddrLenNibble = Universals.RegAddrNibbles.TWO;
            Universals.I2C_ADDRESS = 0x70;
            Universals.I2C_GROUP_ADDRESS = -1;
            Universals.ConfigMode_GroupEnabled = false;
            Universals.ConfigMode_SelectedAddresses.Clear();
            Universals.dict_DUTSWID_TO_SWENUM.Clear();
        }

        /// <summary>Plugs in the boards and opens MAX98396's window as its Program does; settings act before it shows.</summary>
        public static EVKitGUILibrary.EVKitGUI StartMAX98396(string boards, string duts = "70", Action<EVKitGUILibrary.EVKitGUI> settings = null)
        {
            Plug(boards, duts);
            MAX98396.Program.UniversalizeDeviceInfo();
            EVKitGUILibrary.EVKitGUI gui = MAX98396.Program.CreateGUI();
            settings?.Invoke(gui);
            gui.Show();
            System.Windows.Forms.Application.DoEvents();
            return gui;
        }

        /// <summary>Unplugs every board and lets go of the links the last I2C.Communication made.</summary>
        public static void Unplug()
        {
            SingletonINT.GlobalMINIQ.MNQ?.CmodBoardDisconnect();
            StopPolling(SingletonINT.GlobalAI3.AI3);
            StopPolling(SingletonINT.GlobalAI2.AI2);
            Environment.SetEnvironmentVariable("STUB_BOARDS", null);
            Environment.SetEnvironmentVariable("STUB_DUT_ADDRESSES", null);
            I2CBus.Shared.Reset();
        }

        /// <summary>An AI3COM, ai2Comm or bootloader link looks for its board on a timer for the process's life (and connects to it): stop it.</summary>
        public static void StopPolling(object board)
        {
            if (board == null) return;
            string timer = board is AI3COM ? "ConnectionTimer" : board is AUDINT003Interface.FirmwareUpdate ? "connectionTimer" : "tmrConnect";
            ((System.Threading.Timer)board.GetType().GetField(timer, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(board))?.Dispose();
        }
    }
}
