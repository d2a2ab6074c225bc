
namespace EVKitGUILibrary
{
    /// <summary>
    /// Delegate event used to invoke an analogous function in EVKitGUI which performs
    /// an OTP remapped write. 
    /// </summary>
    public delegate bool OTPRemapWriteSequenceHandler(object sender, int address, int value, OTPRemapSequenceArgs e);
}
