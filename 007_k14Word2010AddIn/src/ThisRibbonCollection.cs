namespace k14Word2010AddIn {
    
    /// <summary>
    /// The add-in's designer ribbons (Globals.Ribbons), made with the host's ribbon factory; the
    /// ribbon itself is the XML ribbon WordRibbon.
    /// </summary>
    internal sealed partial class ThisRibbonCollection : global::Microsoft.Office.Tools.Ribbon.RibbonCollectionBase {
        
        internal ThisRibbonCollection(global::Microsoft.Office.Tools.Ribbon.RibbonFactory factory) :
                base(factory) {
        }
    }
}
