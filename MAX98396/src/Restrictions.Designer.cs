namespace MAX98396 {
    /// <summary>
    ///   Resource set of Bit ranges of fields the register grids leave out (key: field name, value: "msb,lsb").
    /// </summary>
    internal class Restrictions {
        
        internal static global::System.Resources.ResourceManager ResourceManager { get; } =
            new global::System.Resources.ResourceManager("MAX98396.Restrictions", typeof(Restrictions).Assembly);
    }
}
