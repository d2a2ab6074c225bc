/*
 * An EventArgs subclass that bundles an AI3COM instance, an I2C write-and-log method and a
 * log-message method, all set by the constructor. ai3 has no setter at all, and the other two have
 * private setters, so code outside this class can only read all three.
 */
using System;
using AUDINT003Comms;

namespace EVKitGUILibrary
{
    public class CustomTestModeSequenceArgs : EventArgs
    {
        public AI3COM ai3 { get; }
        public I2CWriteByteAndLogMethod I2CWriteAndLogMethod { get; private set; }
        public LogMessageMethod LogMessageMethod { get; private set; }

        public CustomTestModeSequenceArgs(AI3COM ai3, I2CWriteByteAndLogMethod I2CWriteAndLogMethod, LogMessageMethod logMessageMethod)
        {
            this.ai3 = ai3;
            this.I2CWriteAndLogMethod = I2CWriteAndLogMethod;
            this.LogMessageMethod = logMessageMethod;
        }
    }
}
