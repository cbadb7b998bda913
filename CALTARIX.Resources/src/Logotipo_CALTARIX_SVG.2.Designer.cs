namespace CALTARIX.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Logotipo_CALTARIX_SVG {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Logotipo_CALTARIX_SVG() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALTARIX.Resources.Logotipo_CALTARIX_SVG", typeof(Logotipo_CALTARIX_SVG).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static byte[] CALTARIX_Full_Rect_Black {
            get {
                object obj = ResourceManager.GetObject("CALTARIX_Full_Rect_Black", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CALTARIX_Full_Rect_Color {
            get {
                object obj = ResourceManager.GetObject("CALTARIX_Full_Rect_Color", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CALTARIX_Full_Rect_White {
            get {
                object obj = ResourceManager.GetObject("CALTARIX_Full_Rect_White", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CALTARIX_Full_Square_Black {
            get {
                object obj = ResourceManager.GetObject("CALTARIX_Full_Square_Black", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CALTARIX_Full_Square_Color {
            get {
                object obj = ResourceManager.GetObject("CALTARIX_Full_Square_Color", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CALTARIX_Full_Square_White {
            get {
                object obj = ResourceManager.GetObject("CALTARIX_Full_Square_White", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CALTARIX_Symb_Rect_Black {
            get {
                object obj = ResourceManager.GetObject("CALTARIX_Symb_Rect_Black", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CALTARIX_Symb_Rect_Color {
            get {
                object obj = ResourceManager.GetObject("CALTARIX_Symb_Rect_Color", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CALTARIX_Symb_Rect_White {
            get {
                object obj = ResourceManager.GetObject("CALTARIX_Symb_Rect_White", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CALTARIX_Symb_Square_Black {
            get {
                object obj = ResourceManager.GetObject("CALTARIX_Symb_Square_Black", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CALTARIX_Symb_Square_Color {
            get {
                object obj = ResourceManager.GetObject("CALTARIX_Symb_Square_Color", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CALTARIX_Symb_Square_White {
            get {
                object obj = ResourceManager.GetObject("CALTARIX_Symb_Square_White", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
