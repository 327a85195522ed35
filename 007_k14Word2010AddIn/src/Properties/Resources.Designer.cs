namespace k14Word2010AddIn.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("k14Word2010AddIn.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap AddinHelp {
            get {
                object obj = ResourceManager.GetObject("AddinHelp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AddinSpeech {
            get {
                object obj = ResourceManager.GetObject("AddinSpeech", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DictionaryViewer {
            get {
                object obj = ResourceManager.GetObject("DictionaryViewer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FontPrefsEditor {
            get {
                object obj = ResourceManager.GetObject("FontPrefsEditor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GetFromTA {
            get {
                object obj = ResourceManager.GetObject("GetFromTA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SearchTranslation {
            get {
                object obj = ResourceManager.GetObject("SearchTranslation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SendToTA {
            get {
                object obj = ResourceManager.GetObject("SendToTA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StyleManager {
            get {
                object obj = ResourceManager.GetObject("StyleManager", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TransInsert {
            get {
                object obj = ResourceManager.GetObject("TransInsert", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TransOver {
            get {
                object obj = ResourceManager.GetObject("TransOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string WordEngine_BI {
            get {
                return ResourceManager.GetString("WordEngine_BI", resourceCulture);
            }
        }
        
        internal static string WordEngine_ML {
            get {
                return ResourceManager.GetString("WordEngine_ML", resourceCulture);
            }
        }
        
        internal static string WordLVSpeech {
            get {
                return ResourceManager.GetString("WordLVSpeech", resourceCulture);
            }
        }
        
        internal static string WordSearchTrans {
            get {
                return ResourceManager.GetString("WordSearchTrans", resourceCulture);
            }
        }
    }
}
