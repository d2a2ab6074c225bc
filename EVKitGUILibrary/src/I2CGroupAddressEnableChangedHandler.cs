namespace EVKitGUILibrary
{
    /// <summary>
    /// Delegate event called when the status of group address enable is to be changed.
    /// Sender is the object which sent the delegate; in the BitField class, this would 
    /// be the bitfield object itself and would thus be able to do things like invoking
    /// BinFile.WriteByte, if needed, to ensure that the FPGA is also up to date.
    /// </summary>
    public delegate void I2CGroupAddressEnableChangedHandler(object sender, bool enableStatus);
}
