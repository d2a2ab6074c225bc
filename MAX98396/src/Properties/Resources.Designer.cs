namespace MAX98396.Properties {
    /// <summary>
    ///   The program's resources: the register map (IP-XACT XML) and the block diagram's background.
    /// </summary>
    internal class Resources {
        
        internal static global::System.Resources.ResourceManager ResourceManager { get; } =
            new global::System.Resources.ResourceManager("MAX98396.Properties.Resources", typeof(Resources).Assembly);
        
        internal static string hz21_ipxact_04_08_2020 {
            get {
                return ResourceManager.GetString("hz21_ipxact_04_08_2020");
            }
        }
        
        internal static System.Drawing.Bitmap MAX98396_block_diagram_NoBlocks {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("MAX98396_block_diagram_NoBlocks")));
            }
        }
    }
}
