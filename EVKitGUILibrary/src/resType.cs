namespace EVKitGUILibrary
{
    /// <summary>
    /// Types of resources which can be tagged per register
    /// </summary>
    public enum resType
    {
        /// <summary>
        /// Lists that bits and bitfields which shouldn't be on a datasheet page are then excluded
        /// in favor of other resources
        /// </summary>
        Exclusions,

        /// <summary>
        /// Lists bitfield names which should be renamed in favor of other resources
        /// </summary>
        Rename,

        /// <summary>
        /// Specifies conditional enabling of certain bit fields based upon the value of another
        /// bitfield
        /// </summary>
        Restrictions,

        /// <summary>
        /// Specifies the bit fields which should exist per interrupt
        /// </summary>
        IRQBitFields,

        /// <summary>
        /// Specifies the bits which shouldn't be displayed in a datasheet for a register
        /// </summary>
        BitExclusions,

        /// <summary>
        /// Specifies the block diagram associated with the member bit fields of a register
        /// </summary>
        BlockDiagrams,

        /// <summary>
        /// Specifies revision history for a register
        /// </summary>
        RevHistory
    };
}
