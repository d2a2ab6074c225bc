namespace WelrevexStyle.Common.Helpers
{
    /// <summary>
    /// How WelrevexNumericUpDown shows and steps its value: Float uses ValueFloat, the others the
    /// int Value in decimal or hexadecimal.
    /// </summary>
    public enum eValueType
    {
        eVal_DEC,
        eVal_HEX,
        Float
    }
}
