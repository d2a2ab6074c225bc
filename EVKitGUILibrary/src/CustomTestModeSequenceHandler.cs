namespace EVKitGUILibrary
{
    /// <summary>
    /// Delegate event called when some other object wants to be consulted before a test 
    /// mode sequence begins.
    /// </summary>
    /// <param name="sender">Object which sent the delegate.</param>
    /// <param name="e">Custom test mode args. Must contain both address and value.</param>
    public delegate void CustomTestModeSequenceHandler(object sender, CustomTestModeSequenceArgs e);
}
