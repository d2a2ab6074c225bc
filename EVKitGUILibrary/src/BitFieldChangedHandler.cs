namespace EVKitGUILibrary
{
    /// <summary>
    /// Delegate event called when the status of the bit field is to be changed.
    /// Sender is the object which sent the delegate; in the BitField class, this would 
    /// be the bitfield object itself and would thus be able to do things like invoking
    /// BinFile.WriteByte, if needed, to ensure that the FPGA is also up to date.
    /// Strings is the name of the bit field as defined in its section of HEXHDR. The name 
    /// of the bit field is also intended to be logged.
    /// value is the new value of the bit field as parsed from its section in HEXHDR.
    /// </summary>
    public delegate void BitFieldChangedHandler(object sender, string name, int value);
}
