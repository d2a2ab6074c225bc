using System.Collections;
using System.Collections.Generic;

namespace RegisterMapTypes
{
    /// <summary>
    /// Common view of a field lying in one register or spread over several; enumeration yields the
    /// per-register pieces.
    /// </summary>
    public interface IBitField : IEnumerable<BitField>
    {
         string Name { get; }

         string DisplayName { get; }

         int Width { get; }

         AccessType AccessType { get; }

         WriteAccessRestriction WriteAccessRestriction { get; }

         string WriteAccessRestrictionBlockEnableBitFieldName { get; }

         long ResetValue { get; }

         /// Selects whether or not this bit field should be exported in the Data Sheet
         bool ExportToDatasheet { get; }

         AudienceLevel AudienceLevel { get; }

         /// <summary>
         /// Read-only here; writes go through the concrete field types.
         /// </summary>
         long Value { get; }
    }
}
