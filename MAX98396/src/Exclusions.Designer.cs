namespace MAX98396 {
    /// <summary>
    ///   Resource set of Bit fields the register grids and dialogs leave out (key: field name).
    /// </summary>
    internal class Exclusions {
        
        internal static global::System.Resources.ResourceManager ResourceManager { get; } =
            new global::System.Resources.ResourceManager("MAX98396.Exclusions", typeof(Exclusions).Assembly);
    }
}
