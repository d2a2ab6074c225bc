/*
 * Bundles an I2C write-and-log method and a read-and-log method, both set by the constructor and
 * read-only afterwards, so they can be passed together.
 */
namespace EVKitGUILibrary
{
    public class OTPRemapSequenceArgs
    {
        public I2CWriteByteAndLogMethod I2CWriteAndLogMethod { get; }
        public I2CReadByteAndLogMethod I2CReadAndLogMethod { get; }

        public OTPRemapSequenceArgs(I2CWriteByteAndLogMethod I2CWriteAndLogMethod, I2CReadByteAndLogMethod I2CReadAndLogMethod)
        {
            this.I2CWriteAndLogMethod = I2CWriteAndLogMethod;
            this.I2CReadAndLogMethod = I2CReadAndLogMethod;
        }
    }
}
