/*
 * Holds one register bit field: its register, name, bit position and width, access settings, reset
 * value and current value, with setters that are internal to this assembly. It also enumerates as
 * a one-element sequence that yields itself, so code can walk a plain field and a
 * MultiRegisterBitField alike as sequences of BitField.
 */
using System.Collections;
using System.Collections.Generic;

namespace RegisterMapTypes
{
    /// <summary>
    /// A bit field, representing a range of bits within a register.
    /// </summary>
    public class BitField : IBitField, IEnumerable<BitField>
    {
        public int RegisterAddress { get; internal set; }

        public string RegisterName { get; internal set; }

        public string Name { get; internal set; }

        public string DisplayName { get; internal set; }

        public string Description { get; internal set; }

        public int Width { get; internal set; }

        public int Offset { get; internal set; }

        /// <summary>
        /// Highest bit the field covers: width 3 at offset 2 gives 3 + 2 - 1 = 4, so the field
        /// spans bits 4 down to 2.
        /// </summary>
        public int StartBitLeftSide { get { return Width + Offset - 1; } }

        public AccessType AccessType { get; internal set; }

        public WriteAccessRestriction WriteAccessRestriction { get; internal set; }

        public string WriteAccessRestrictionBlockEnableBitFieldName { get; internal set; }

        public long ResetValue { get; internal set; }

        public bool ExportToDatasheet { get; internal set; }

        public AudienceLevel AudienceLevel { get; internal set; }

        public long Value { get; internal set; }

        internal BitField() { }
        
        public IEnumerator<BitField> GetEnumerator()
        {
            yield return this;
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
