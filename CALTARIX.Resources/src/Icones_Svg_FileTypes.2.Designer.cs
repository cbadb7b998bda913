namespace CALTARIX.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Icones_Svg_FileTypes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Icones_Svg_FileTypes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALTARIX.Resources.Icones_Svg_FileTypes", typeof(Icones_Svg_FileTypes).Assembly);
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
        
        public static byte[] _3DS {
            get {
                object obj = ResourceManager.GetObject("3DS", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] AI {
            get {
                object obj = ResourceManager.GetObject("AI", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] ASP {
            get {
                object obj = ResourceManager.GetObject("ASP", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] AVI {
            get {
                object obj = ResourceManager.GetObject("AVI", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] BIN {
            get {
                object obj = ResourceManager.GetObject("BIN", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] COM {
            get {
                object obj = ResourceManager.GetObject("COM", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CSS {
            get {
                object obj = ResourceManager.GetObject("CSS", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CSV {
            get {
                object obj = ResourceManager.GetObject("CSV", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] DBF {
            get {
                object obj = ResourceManager.GetObject("DBF", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] DLL {
            get {
                object obj = ResourceManager.GetObject("DLL", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] DOC {
            get {
                object obj = ResourceManager.GetObject("DOC", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] DOC_2 {
            get {
                object obj = ResourceManager.GetObject("DOC_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] DWG {
            get {
                object obj = ResourceManager.GetObject("DWG", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] EML {
            get {
                object obj = ResourceManager.GetObject("EML", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] EPS {
            get {
                object obj = ResourceManager.GetObject("EPS", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] EXE {
            get {
                object obj = ResourceManager.GetObject("EXE", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] FLA {
            get {
                object obj = ResourceManager.GetObject("FLA", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] GENERICO_COMPACTADO {
            get {
                object obj = ResourceManager.GetObject("GENERICO_COMPACTADO", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] GENERICO_DESCONHECIDO {
            get {
                object obj = ResourceManager.GetObject("GENERICO_DESCONHECIDO", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] GENERICO_TEXTO {
            get {
                object obj = ResourceManager.GetObject("GENERICO_TEXTO", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] GIF {
            get {
                object obj = ResourceManager.GetObject("GIF", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] HTM {
            get {
                object obj = ResourceManager.GetObject("HTM", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] ICO {
            get {
                object obj = ResourceManager.GetObject("ICO", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] INI {
            get {
                object obj = ResourceManager.GetObject("INI", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] ISO {
            get {
                object obj = ResourceManager.GetObject("ISO", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] JAR {
            get {
                object obj = ResourceManager.GetObject("JAR", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] JPG {
            get {
                object obj = ResourceManager.GetObject("JPG", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] JS {
            get {
                object obj = ResourceManager.GetObject("JS", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] MKV {
            get {
                object obj = ResourceManager.GetObject("MKV", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] MOV {
            get {
                object obj = ResourceManager.GetObject("MOV", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] MP3 {
            get {
                object obj = ResourceManager.GetObject("MP3", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] MP4 {
            get {
                object obj = ResourceManager.GetObject("MP4", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] NFO {
            get {
                object obj = ResourceManager.GetObject("NFO", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] OBJ {
            get {
                object obj = ResourceManager.GetObject("OBJ", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] OTF {
            get {
                object obj = ResourceManager.GetObject("OTF", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] PDF {
            get {
                object obj = ResourceManager.GetObject("PDF", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] PKG {
            get {
                object obj = ResourceManager.GetObject("PKG", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] PNG {
            get {
                object obj = ResourceManager.GetObject("PNG", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] PPT {
            get {
                object obj = ResourceManager.GetObject("PPT", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] PSD {
            get {
                object obj = ResourceManager.GetObject("PSD", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] RTF {
            get {
                object obj = ResourceManager.GetObject("RTF", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] SVG {
            get {
                object obj = ResourceManager.GetObject("SVG", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] TTF {
            get {
                object obj = ResourceManager.GetObject("TTF", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] TXT {
            get {
                object obj = ResourceManager.GetObject("TXT", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] VCF {
            get {
                object obj = ResourceManager.GetObject("VCF", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] WAV {
            get {
                object obj = ResourceManager.GetObject("WAV", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] WMV {
            get {
                object obj = ResourceManager.GetObject("WMV", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] XLS {
            get {
                object obj = ResourceManager.GetObject("XLS", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] XML {
            get {
                object obj = ResourceManager.GetObject("XML", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] ZIP {
            get {
                object obj = ResourceManager.GetObject("ZIP", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
