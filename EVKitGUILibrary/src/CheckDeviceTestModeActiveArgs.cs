/*
 * Holds one I2CReadByteAndLogMethod, set once by the constructor and read-only after that, so it
 * can be passed on as a single argument.
 */
namespace EVKitGUILibrary
{
    public class CheckDeviceTestModeActiveArgs
    {
        public I2CReadByteAndLogMethod I2CReadAndLogMethod { get; }

        public CheckDeviceTestModeActiveArgs(I2CReadByteAndLogMethod I2CReadAndLogMethod)
        {
            this.I2CReadAndLogMethod = I2CReadAndLogMethod;
        }
    }
}
