namespace EVKitGUILibrary
{
    /// <summary>
    /// Delegate event called when EVKitSW has some reason to check override register 
    /// status prior to executing some action. Expects either true or false to be returned.
    /// Sender is the object which sent the delegate.
    /// </summary>
    /// <returns>True if device application is currently active, false otherwise.</returns>
    public delegate bool CheckDeviceTestModeActiveHandler(object sender, CheckDeviceTestModeActiveArgs e);
}
