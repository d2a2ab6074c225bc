namespace EVKitGUILibrary
{
    /// <summary>
    /// Known section headers in HEXHDR
    /// </summary>
    public enum SectionHeaders
    {
        /// <summary>
        /// Contains the version of HEXHDR itself
        /// </summary>
        SWVER,

        /// <summary>
        /// Contains the number of adjacent devices
        /// </summary>
        DEVCNT,

        /// <summary>
        /// Contains I2C addresses of secondary devices
        /// </summary>
        DEVADDR,

        /// <summary>
        /// Contains device ID
        /// </summary>
        REVID,

        /// <summary>
        /// Contains a binary buffer with possible initialization site for control register. 
        /// While in theory some devices could require the contents of many control registers, and
        /// thus require an extremely large control register section, this isn't indeed the case.
        /// To minimize writing large amounts of all-0 lines or programs with periodic 
        /// absolute addressing statements, equations, etc., this section is instead
        /// designed to store the initialization site for a contiguous range of 
        /// control registers. 
        /// </summary>
        CTRLREG,

        /// <summary>
        /// Contains a binary buffer with possible initialization sites for test registers. 
        /// While in theory some devices could require the contents of many test registers, and
        /// thus require an extremely large control register section, this isn't indeed the case.
        /// To minimize writing large amounts of all-0 lines or programs with periodic 
        /// absolute addressing statements, equations, etc., this section is instead
        /// designed to store the initialization sites for a range of test there's values which need 
        /// to be written upon initialization of EVKitSW. 
        /// </summary>
        TESTREG,

        /// <summary>
        /// Contains plaintext commands which need to be interpreted in EVKitSW to finish the 
        /// configuration of the PDM for some reason. Could be used e.g. to configure the FPGA
        /// to e.g. send the PDM clock on a certain GPIO the device doesn't typically see the
        /// PDM clock, or possibly for synchronization purposes.
        /// </summary>
        PDMGEN,
        
        /// <summary>
        /// Contains s eries of MFP-specific commands in plaintext which programs implementing
        /// the switchmaster protocol can pass to and execute via WriteTextBuffer. The switchmaster 
        /// protocol makes the MFP device a central intermediary between several downstream devices
        /// and a PC, and the sections here would be the commands used to configure that IC. 
        /// </summary>
        SWMSTR
    };
}
