namespace EVKitGUILibrary
{
    /// <summary>
    /// Delegate used to write a byte to a register over I2C and log the access.
    /// </summary>
    /// <param name="regAddress">Address of the register to write.</param>
    /// <param name="regValue">Value to write to the register.</param>
    /// <param name="devAddress">Device address, or -1 for the default device.</param>
    /// <returns>True if the write succeeded, false otherwise.</returns>
    public delegate bool I2CWriteByteAndLogMethod(int regAddress, int regValue, int devAddress = -1);
}
