namespace EVKitGUILibrary
{
    /// <summary>
    /// Paths and resource sets handed to the GUIs. The getters are internal, so only this library
    /// can read them back.
    /// </summary>
    public class EVKitGUIInfo
    {
        /* This is the RegisterMap.xml file found in the same directory as the GUI executable */ 
        public string PDPXMLFile { internal get; set; }
        public System.Resources.ResourceSet rsExclusions { internal get; set; } // Resource set for the GUIs
        public System.Resources.ResourceSet rsRename { internal get; set; } // Resource set for the GUIs
        public System.Resources.ResourceSet rsRestrictions { internal get; set; } // Resource set for the GUIs
        public System.Resources.ResourceSet rsIRQBFs { internal get; set; } // Resource set for the GUIs

    }
    /// <summary>
    /// Process-wide register-map holders. Every form here reads GlobalBFC.BFC directly, so it must
    /// be attached before such forms are built.
    /// </summary>
    public static class GlobalBFC
    {
        public static RegmapInputReader.BitFieldCollection BFC;     //Primary BFC [This is almost always the only BFC]
        public static RegmapInputReader.BitFieldCollection BFC2;     //Secondary BFC [Used in limited situations with specialized logic]

        /// <summary>
        /// Replacing the collection keeps the previous GlobalEnableName, so that setting survives a
        /// reload of the register map.
        /// </summary>
        public static void attachToBFC(RegmapInputReader.BitFieldCollection BFCIncoming)
        {
            //If an existing BFC exists and it has a Global enable, attach it to the new BFC.
            if (BFC != null)
            {
                BFCIncoming.GlobalEnableName = BFC.GlobalEnableName;
            }
            BFC = BFCIncoming;

        }

		/* BFC2: a secondary/backup/low-latency BFC (ie. a BFC used to access the target register
		 * space without an I2C Manager run loop [which can cause a slow accesss on an already
		 * slow USB access]) */

		public static void attachToBFC2(RegmapInputReader.BitFieldCollection BFC2Incoming)
        {
            //If an existing BFC exists and it has a Global enable, attach it to the new BFC.
            if (BFC2 != null)
            {
                BFC2Incoming.GlobalEnableName = BFC2.GlobalEnableName;
            }
            BFC2 = BFC2Incoming;
        }
    }
}
