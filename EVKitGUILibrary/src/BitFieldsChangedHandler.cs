namespace EVKitGUILibrary
{
    /// <summary>
    /// Delegate event called when the value of one or more bit fields is to be changed.
    /// Sender is the object which sent the delegate
    /// </summary>
    public delegate void BitFieldsChangedHandler(object sender, System.Collections.Generic.List<BitFieldNameValuePair> bitFields);
}
