namespace EVKitGUILibrary
{
    /// <summary>
    /// Delegate used to read a byte from a register over I2C and log the access.
    /// </summary>
    /// <param name="regAddress">Address of the register to read.</param>
    /// <param name="regValue">Value read from the register.</param>
    /// <param name="devAddress">Device address, or -1 for the default device.</param>
    /// <returns>True if the read succeeded, false otherwise.</returns>
    public delegate bool I2CReadByteAndLogMethod(int regAddress, out int regValue, int devAddress = -1);
}
