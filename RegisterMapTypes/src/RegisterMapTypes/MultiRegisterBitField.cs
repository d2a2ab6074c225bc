/*
 * Presents one bit field split across several registers as a single IBitField built from
 * BitFieldFragment pieces. AddBitFieldFragment places each fragment in a list ordered by
 * LowRangeBit, after checking it against those already held. Width, ResetValue and Value combine
 * all fragments, each shifted to its LowRangeBit, while name, access and export or audience
 * settings come from the first fragment. Valid tells whether the ranges join without gaps, which
 * the parser checks once every fragment is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace RegisterMapTypes
{
    /// <summary>
    /// A multi-Register bit field, representing a grouping of BitField objects.
    /// </summary>
    public class MultiRegisterBitField : IBitField, IEnumerable<BitField>
    {
        /// <summary>
        /// Kept sorted by LowRangeBit with no overlapping ranges and at most one fragment per
        /// register address; the first entry supplies the shared settings.
        /// </summary>
        private List<BitFieldFragment> _BitFieldFragments;

        internal bool Valid
        {
            get
            {
                bool valid = true;
                // Each neighbour must start right after the previous one ends: 0..3 then 4..7
                // passes, 0..3 then 5..7 fails. With zero or one fragment the loop never runs and
                // the result is true.
                for (int i = 0; i < _BitFieldFragments.Count - 1; i++) valid &= _BitFieldFragments[i + 1].LowRangeBit == _BitFieldFragments[i].HighRangeBit + 1;
                return valid;
            }
        }

        /// <exception cref="System.Collections.Generic.KeyNotFoundException"></exception>
        public BitField this[int registerAddress]
        {
            get
            {
                foreach (var item in _BitFieldFragments)
                    if (item.RegisterAddress == registerAddress)
                        return item;
                throw new KeyNotFoundException();
            }
        }
        public IEnumerable<int> RegisterAddresses
        {
            get
            {
                foreach (var item in _BitFieldFragments)
                    yield return item.RegisterAddress;
            }
        }

        public string Name
        {
            get
            {
                // Takes the text before the first '::' of the first fragment's raw name, e.g.
                // 'gain::7:4::' gives 'gain'; a name without that pattern yields an empty string.
                Regex rx = new Regex(@"(\w+)::(([0-9]+):?[0-9]*)::");
                Match match = rx.Match(_BitFieldFragments[0].Name);
                return match.Groups[1].Value;
            }
        }

        public string DisplayName
        {
            get
            {
                return _BitFieldFragments[0].DisplayName;
            }
        }

        public int Width
        {
            get
            {
                int widthSum = 0;
                foreach (var BF in _BitFieldFragments) widthSum += BF.Width;
                return widthSum;
            }
        }

        public AccessType AccessType
        {
            get
            {
                return _BitFieldFragments[0].AccessType;
            }
        }

        public WriteAccessRestriction WriteAccessRestriction
        {
            get
            {
                return _BitFieldFragments[0].WriteAccessRestriction;
            }
        }

        public string WriteAccessRestrictionBlockEnableBitFieldName
        {
            get
            {
                return _BitFieldFragments[0].WriteAccessRestrictionBlockEnableBitFieldName;
            }
        }

        public long ResetValue
        {
            get
            {
                long resetValue = 0;
                // Ranges never overlap, so adding acts as OR: low 0 with reset 0x5 and low 4 with
                // reset 0xA give 0x5 + 0xA0 = 0xA5.
                foreach (var BF in _BitFieldFragments) resetValue += BF.ResetValue << BF.LowRangeBit;
                return resetValue;
            }
        }

        public bool ExportToDatasheet
        {
            get
            {
                return _BitFieldFragments[0].ExportToDatasheet;
            }
        }

        public AudienceLevel AudienceLevel
        {
            get
            {
                return _BitFieldFragments[0].AudienceLevel;
            }
        }

        public long Value
        {
            get
            {
                long fieldValue = 0;
                foreach (var BF in _BitFieldFragments) fieldValue += BF.Value << BF.LowRangeBit;
                return fieldValue;
            }
            internal set
            {
                foreach (var BF in _BitFieldFragments)
                {
                    // For width 4 at low bit 4 the mask is (16 - 1) << 4 = 0xF0, so writing 0xA5
                    // stores 0xA in that fragment; bits outside every fragment are dropped.
                    long mask = ((long)Math.Pow(2, BF.Width) - 1) << BF.LowRangeBit;
                    BF.Value = (value & mask) >> BF.LowRangeBit;
                }
            }
        }

        internal MultiRegisterBitField(IEnumerable<BitFieldFragment> bfFragments)
        {
            _BitFieldFragments = new List<BitFieldFragment>();
            // Each fragment goes through the same checks and ordering as a later add, so the input
            // order does not matter.
            foreach (var item in bfFragments) AddBitFieldFragment(item);
        }

        internal void AddBitFieldFragment(BitFieldFragment newBF)
        {
            if (_BitFieldFragments.Count > 0)
            {
                if (newBF.BaseName != Name) throw new ArgumentException("The new BitField's name does not match the target BitField.");
                foreach (var item in _BitFieldFragments)
                    if (item.RegisterAddress == newBF.RegisterAddress)
                        throw new ArgumentException("A BitField object with this Register Address has already been added.");
                // These settings are read only from the first fragment, so all fragments must
                // agree or the merged field would misreport them.
                if (_BitFieldFragments[0].AccessType != newBF.AccessType) throw new ArgumentException("All BitField objects must have the same AccessType.");
                if (_BitFieldFragments[0].WriteAccessRestriction != newBF.WriteAccessRestriction) throw new ArgumentException("All BitField objects must have the same WriteAccessRestriction.");
                if (_BitFieldFragments[0].WriteAccessRestrictionBlockEnableBitFieldName != newBF.WriteAccessRestrictionBlockEnableBitFieldName) throw new ArgumentException("All BitField objects must have the same WriteAccessRestrictionBlockEnableBitFieldName.");
                if (_BitFieldFragments[0].ExportToDatasheet != newBF.ExportToDatasheet) throw new ArgumentException("All BitField objects must have the same ExportToDataSheet value.");
                if (_BitFieldFragments[0].AudienceLevel != newBF.AudienceLevel) throw new ArgumentException("All BitField objects must have the same AudienceLevel.");
                // index counts fragments wholly below the new range and the loop stops at the
                // first one wholly above it; anything else overlaps. With 0..3 and 8..11 held,
                // 4..7 goes in at index 1, while 2..5 throws. All checks run before the insert, so
                // a rejected fragment leaves the list unchanged.
                int index = 0;
                foreach (var item in _BitFieldFragments)
                {
                    if (newBF.HighRangeBit > item.HighRangeBit && newBF.LowRangeBit > item.HighRangeBit) index++;
                    else if (newBF.HighRangeBit < item.LowRangeBit && newBF.LowRangeBit < item.LowRangeBit) break;
                    else throw new ArgumentException("This BitField overlaps an already added BitField.");
                }
                _BitFieldFragments.Insert(index, newBF);
            }
            else _BitFieldFragments.Add(newBF);
        }
        public IEnumerator<BitField> GetEnumerator()
        {
            foreach (var item in _BitFieldFragments)
                yield return item;
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
