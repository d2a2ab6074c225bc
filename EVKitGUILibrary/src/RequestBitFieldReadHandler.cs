namespace EVKitGUILibrary
{
    /// <summary>
    /// Delegate event passed to a BitField executed when the value of some bit field is 
    /// directly required by the bitfield. This can be used if e.g. a conditional bit field 
    /// needs to query a control register; to avoid the additional programming difficulty of
    /// calling back to a central resource and keeping all bit fields updated, a generic
    /// delegate function can be passed to the bits. 
    /// </summary>
    public delegate bool RequestBitFieldReadHandler(object sender, string name, out int value);
}
