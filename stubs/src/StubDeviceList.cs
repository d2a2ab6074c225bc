// Stand-in: the USB HID device list of a machine with boards plugged in (no board is attached here).
// CommClass takes it instead of HidSharp.DeviceList.Local when HID_DEVICE_LIST="Stubs.StubDeviceList, Stubs".
// It lists each stand-in board that STUB_BOARDS names and that is present (a board in its bootloader is not).
using HidSharp;
using System.Collections.Generic;
using System.Linq;

namespace Stubs
{
    public class StubDeviceList : DeviceList
    {
        /// <summary>Every stand-in HID board, one line each; STUB_BOARDS picks which are plugged in.</summary>
        public static readonly StubHidDevice[] Boards =
        {
            new AI2Board(),
            new AI2Bootloader(),
            new BridgeBoard(),
            new AI3Board(),
            new AI3Bootloader(),
        };

        public override IEnumerable<Device> GetAllDevices()
        {
            return Boards.Where(b => b.Attached).Cast<Device>().ToList();
        }

        public override bool AreDriversBeingInstalled { get { return false; } }
    }
}
