namespace PDPInputReader
{
    /// <summary>
    /// One register as read by PDPParser; only its display name, address and POR value are filled
    /// there.
    /// </summary>
    class Register
    {
        public Register()
        {
        }

        internal string addressName;

        internal string addressDisplayName;

        internal string addressDesc;

        internal int addrOffset;

        /// <summary>
        /// Absolute address: the block base plus this register's offset.
        /// </summary>
        internal int address;   //absolute address = addrOffset + addrBase;

        //the register has a size of byte addresses
        internal int size;

        /*POR = value after reset*/
        internal Reset POR = new Reset();
    }

    /*This struct contains all the possible reset values*/
    class Reset
    {
        /// <summary>
        /// The register's whole reset value, which the bit-field defaults are sliced from.
        /// </summary>
        internal int regDefaultValue;
    }
}
