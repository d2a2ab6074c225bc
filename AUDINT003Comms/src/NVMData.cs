using System;

namespace AUDINT003Comms
{
    /// <summary>
    /// One NVM record as raw bytes: a sequence or a packet (see NVMSequence, NVMPacket). The board
    /// interprets the bytes; here they are only stored and loaded at the offsets NVM rows use.
    /// </summary>
    public class NVMRecord
    {
        /// <summary>Size used when no NVM layout is known (the board's 64-byte records).</summary>
        public const int DefaultSize = 64;

        protected readonly byte[] Data;

        public NVMRecord(int size)
        {
            Data = new byte[size];
            // Erased NVM reads 0xFF.
            for (int i = 0; i < size; i++) Data[i] = 0xFF;
        }

        /// <summary>Copies length bytes from buffer[bufferOffset..] into this record at offset.</summary>
        public void StoreData(ref byte[] buffer, int bufferOffset, int offset, int length)
        {
            Array.Copy(buffer, bufferOffset, Data, offset, length);
        }

        /// <summary>Copies length bytes of this record from offset into buffer[bufferOffset..].</summary>
        public void LoadData(ref byte[] buffer, int bufferOffset, int offset, int length)
        {
            Array.Copy(Data, offset, buffer, bufferOffset, length);
        }
    }

    /// <summary>An NVM sequence: big-endian 16-bit packet indices, 0xFFFF ends the list.</summary>
    public class NVMSequence : NVMRecord
    {
        public NVMSequence() : base(DefaultSize) { }

        public NVMSequence(int size) : base(size) { }

        public int SequenceLength { get { return Data.Length; } }
    }

    /// <summary>An NVM packet: one I2C write to the DUT, [0] 8-bit address, [1] byte count, then the bytes.</summary>
    public class NVMPacket : NVMRecord
    {
        public NVMPacket() : base(DefaultSize) { }

        public NVMPacket(int size) : base(size) { }

        public int PacketLength { get { return Data.Length; } }
    }
}
