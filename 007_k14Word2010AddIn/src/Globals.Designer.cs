namespace k14Word2010AddIn {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed partial class Globals {
        
        private Globals() {
        }
        private static ThisAddIn _ThisAddIn;

        internal static ThisAddIn ThisAddIn {
            get {
                return _ThisAddIn;
            }
            set {
                if ((_ThisAddIn == null)) {
                    _ThisAddIn = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        private static global::Microsoft.Office.Tools.Word.ApplicationFactory _factory;

        internal static global::Microsoft.Office.Tools.Word.ApplicationFactory Factory {
            get {
                return _factory;
            }
            set {
                if ((_factory == null)) {
                    _factory = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        private static ThisRibbonCollection _ThisRibbonCollection;

        internal static ThisRibbonCollection Ribbons {
            get {
                if ((_ThisRibbonCollection == null)) {
                    _ThisRibbonCollection = new ThisRibbonCollection(((global::Microsoft.Office.Tools.Factory)(_factory)).GetRibbonFactory());
                }
                return _ThisRibbonCollection;
            }
        }
    }
}
