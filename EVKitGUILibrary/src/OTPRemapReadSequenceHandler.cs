
namespace EVKitGUILibrary
{
    /// <summary>
    /// Delegate event used to invoke an analogous function in EVKitGUI which performs
    /// an OTP remapped read. 
    /// </summary>
    public delegate bool OTPRemapReadSequenceHandler(object sender, int address, out int value, OTPRemapSequenceArgs e);
}
