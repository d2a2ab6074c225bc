using System.Collections;
using System.Collections.Generic;

namespace RegisterMapTypes
{
    /// <summary>
    /// A Bit Field Fragment, comprising a portion that makes up the whole of a MultiRegisterBitField.
    /// </summary>
    internal class BitFieldFragment : BitField, IEnumerable<BitFieldFragment>
    {
        public string BaseName { get; internal set; }

        /// <summary>
        /// For example LowRangeBit 8 and Width 4 give bits 11..8 of the combined field.
        /// </summary>
        public int HighRangeBit { get { return this.Width - 1 + LowRangeBit; } }

        public int LowRangeBit { get; internal set; }

        public new IEnumerator<BitFieldFragment> GetEnumerator()
        {
            yield return this;
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
