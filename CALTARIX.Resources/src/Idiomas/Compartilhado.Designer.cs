namespace CALTARIX.Resources.Idiomas {
    /// <summary>
    ///   A class to look up all localized string and found resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Compartilhado {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Compartilhado() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALTARIX.Resources.Idiomas.Compartilhado", typeof(Compartilhado).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string RES_LBL_00001 {
            get {
                return ResourceManager.GetString("RES_LBL_00001", resourceCulture);
            }
        }
        
        public static string RES_LBL_00002 {
            get {
                return ResourceManager.GetString("RES_LBL_00002", resourceCulture);
            }
        }
        
        public static string RES_LBL_00003 {
            get {
                return ResourceManager.GetString("RES_LBL_00003", resourceCulture);
            }
        }
        
        public static string RES_LBL_00004 {
            get {
                return ResourceManager.GetString("RES_LBL_00004", resourceCulture);
            }
        }
        
        public static string RES_LBL_00006 {
            get {
                return ResourceManager.GetString("RES_LBL_00006", resourceCulture);
            }
        }
        
        public static string RES_LBL_00007 {
            get {
                return ResourceManager.GetString("RES_LBL_00007", resourceCulture);
            }
        }
        
        public static string RES_LBL_00008 {
            get {
                return ResourceManager.GetString("RES_LBL_00008", resourceCulture);
            }
        }
        
        public static string RES_LBL_00009 {
            get {
                return ResourceManager.GetString("RES_LBL_00009", resourceCulture);
            }
        }
        
        public static string RES_LBL_00010 {
            get {
                return ResourceManager.GetString("RES_LBL_00010", resourceCulture);
            }
        }
        
        public static string RES_LBL_00011 {
            get {
                return ResourceManager.GetString("RES_LBL_00011", resourceCulture);
            }
        }
        
        public static string RES_LBL_00012 {
            get {
                return ResourceManager.GetString("RES_LBL_00012", resourceCulture);
            }
        }
        
        public static string RES_LBL_00013 {
            get {
                return ResourceManager.GetString("RES_LBL_00013", resourceCulture);
            }
        }
        
        public static string RES_LBL_00014 {
            get {
                return ResourceManager.GetString("RES_LBL_00014", resourceCulture);
            }
        }
        
        public static string RES_LBL_00015 {
            get {
                return ResourceManager.GetString("RES_LBL_00015", resourceCulture);
            }
        }
        
        public static string RES_LBL_00016 {
            get {
                return ResourceManager.GetString("RES_LBL_00016", resourceCulture);
            }
        }
        
        public static string RES_LBL_00017 {
            get {
                return ResourceManager.GetString("RES_LBL_00017", resourceCulture);
            }
        }
        
        public static string RES_LBL_00019 {
            get {
                return ResourceManager.GetString("RES_LBL_00019", resourceCulture);
            }
        }
        
        public static string RES_LBL_00020 {
            get {
                return ResourceManager.GetString("RES_LBL_00020", resourceCulture);
            }
        }
        
        public static string RES_LBL_00021 {
            get {
                return ResourceManager.GetString("RES_LBL_00021", resourceCulture);
            }
        }
        
        public static string RES_LBL_00022 {
            get {
                return ResourceManager.GetString("RES_LBL_00022", resourceCulture);
            }
        }
        
        public static string RES_LBL_00023 {
            get {
                return ResourceManager.GetString("RES_LBL_00023", resourceCulture);
            }
        }
        
        public static string RES_LBL_00024 {
            get {
                return ResourceManager.GetString("RES_LBL_00024", resourceCulture);
            }
        }
        
        public static string RES_LBL_00025 {
            get {
                return ResourceManager.GetString("RES_LBL_00025", resourceCulture);
            }
        }
        
        public static string RES_LBL_00026 {
            get {
                return ResourceManager.GetString("RES_LBL_00026", resourceCulture);
            }
        }
        
        public static string RES_LBL_00027 {
            get {
                return ResourceManager.GetString("RES_LBL_00027", resourceCulture);
            }
        }
        
        public static string RES_LBL_00028 {
            get {
                return ResourceManager.GetString("RES_LBL_00028", resourceCulture);
            }
        }
        
        public static string RES_LBL_00029 {
            get {
                return ResourceManager.GetString("RES_LBL_00029", resourceCulture);
            }
        }
        
        public static string RES_LBL_00030 {
            get {
                return ResourceManager.GetString("RES_LBL_00030", resourceCulture);
            }
        }
        
        public static string RES_LBL_00031 {
            get {
                return ResourceManager.GetString("RES_LBL_00031", resourceCulture);
            }
        }
        
        public static string RES_LBL_00032 {
            get {
                return ResourceManager.GetString("RES_LBL_00032", resourceCulture);
            }
        }
        
        public static string RES_LBL_00033 {
            get {
                return ResourceManager.GetString("RES_LBL_00033", resourceCulture);
            }
        }
        
        public static string RES_LBL_00034 {
            get {
                return ResourceManager.GetString("RES_LBL_00034", resourceCulture);
            }
        }
        
        public static string RES_LBL_00035 {
            get {
                return ResourceManager.GetString("RES_LBL_00035", resourceCulture);
            }
        }
        
        public static string RES_LBL_00036 {
            get {
                return ResourceManager.GetString("RES_LBL_00036", resourceCulture);
            }
        }
        
        public static string RES_LBL_00037 {
            get {
                return ResourceManager.GetString("RES_LBL_00037", resourceCulture);
            }
        }
        
        public static string RES_LBL_00038 {
            get {
                return ResourceManager.GetString("RES_LBL_00038", resourceCulture);
            }
        }
        
        public static string RES_LBL_00039 {
            get {
                return ResourceManager.GetString("RES_LBL_00039", resourceCulture);
            }
        }
        
        public static string RES_LBL_00040 {
            get {
                return ResourceManager.GetString("RES_LBL_00040", resourceCulture);
            }
        }
        
        public static string RES_LBL_00041 {
            get {
                return ResourceManager.GetString("RES_LBL_00041", resourceCulture);
            }
        }
        
        public static string RES_LBL_00042 {
            get {
                return ResourceManager.GetString("RES_LBL_00042", resourceCulture);
            }
        }
        
        public static string RES_LBL_00043 {
            get {
                return ResourceManager.GetString("RES_LBL_00043", resourceCulture);
            }
        }
        
        public static string RES_LBL_00044 {
            get {
                return ResourceManager.GetString("RES_LBL_00044", resourceCulture);
            }
        }
        
        public static string RES_LBL_00045 {
            get {
                return ResourceManager.GetString("RES_LBL_00045", resourceCulture);
            }
        }
        
        public static string RES_LBL_00046 {
            get {
                return ResourceManager.GetString("RES_LBL_00046", resourceCulture);
            }
        }
        
        public static string RES_LBL_00047 {
            get {
                return ResourceManager.GetString("RES_LBL_00047", resourceCulture);
            }
        }
        
        public static string RES_LBL_00048 {
            get {
                return ResourceManager.GetString("RES_LBL_00048", resourceCulture);
            }
        }
        
        public static string RES_LBL_00049 {
            get {
                return ResourceManager.GetString("RES_LBL_00049", resourceCulture);
            }
        }
        
        public static string RES_LBL_00050 {
            get {
                return ResourceManager.GetString("RES_LBL_00050", resourceCulture);
            }
        }
        
        public static string RES_LBL_00051 {
            get {
                return ResourceManager.GetString("RES_LBL_00051", resourceCulture);
            }
        }
        
        public static string RES_LBL_00052 {
            get {
                return ResourceManager.GetString("RES_LBL_00052", resourceCulture);
            }
        }
        
        public static string RES_LBL_00053 {
            get {
                return ResourceManager.GetString("RES_LBL_00053", resourceCulture);
            }
        }
        
        public static string RES_LBL_00054 {
            get {
                return ResourceManager.GetString("RES_LBL_00054", resourceCulture);
            }
        }
        
        public static string RES_LBL_00055 {
            get {
                return ResourceManager.GetString("RES_LBL_00055", resourceCulture);
            }
        }
        
        public static string RES_LBL_00056 {
            get {
                return ResourceManager.GetString("RES_LBL_00056", resourceCulture);
            }
        }
        
        public static string RES_LBL_00057 {
            get {
                return ResourceManager.GetString("RES_LBL_00057", resourceCulture);
            }
        }
        
        public static string RES_LBL_00058 {
            get {
                return ResourceManager.GetString("RES_LBL_00058", resourceCulture);
            }
        }
        
        public static string RES_LBL_00059 {
            get {
                return ResourceManager.GetString("RES_LBL_00059", resourceCulture);
            }
        }
        
        public static string RES_LBL_00060 {
            get {
                return ResourceManager.GetString("RES_LBL_00060", resourceCulture);
            }
        }
        
        public static string RES_LBL_00061 {
            get {
                return ResourceManager.GetString("RES_LBL_00061", resourceCulture);
            }
        }
        
        public static string RES_LBL_00062 {
            get {
                return ResourceManager.GetString("RES_LBL_00062", resourceCulture);
            }
        }
        
        public static string RES_LBL_00063 {
            get {
                return ResourceManager.GetString("RES_LBL_00063", resourceCulture);
            }
        }
        
        public static string RES_LBL_00064 {
            get {
                return ResourceManager.GetString("RES_LBL_00064", resourceCulture);
            }
        }
        
        public static string RES_LBL_00065 {
            get {
                return ResourceManager.GetString("RES_LBL_00065", resourceCulture);
            }
        }
        
        public static string RES_LBL_00066 {
            get {
                return ResourceManager.GetString("RES_LBL_00066", resourceCulture);
            }
        }
        
        public static string RES_LBL_00067 {
            get {
                return ResourceManager.GetString("RES_LBL_00067", resourceCulture);
            }
        }
        
        public static string RES_LBL_00068 {
            get {
                return ResourceManager.GetString("RES_LBL_00068", resourceCulture);
            }
        }
        
        public static string RES_LBL_00069 {
            get {
                return ResourceManager.GetString("RES_LBL_00069", resourceCulture);
            }
        }
        
        public static string RES_LBL_00070 {
            get {
                return ResourceManager.GetString("RES_LBL_00070", resourceCulture);
            }
        }
        
        public static string RES_LBL_00071 {
            get {
                return ResourceManager.GetString("RES_LBL_00071", resourceCulture);
            }
        }
        
        public static string RES_LBL_00072 {
            get {
                return ResourceManager.GetString("RES_LBL_00072", resourceCulture);
            }
        }
        
        public static string RES_LBL_00073 {
            get {
                return ResourceManager.GetString("RES_LBL_00073", resourceCulture);
            }
        }
        
        public static string RES_LBL_00074 {
            get {
                return ResourceManager.GetString("RES_LBL_00074", resourceCulture);
            }
        }
        
        public static string RES_LBL_00075 {
            get {
                return ResourceManager.GetString("RES_LBL_00075", resourceCulture);
            }
        }
        
        public static string RES_LBL_00076 {
            get {
                return ResourceManager.GetString("RES_LBL_00076", resourceCulture);
            }
        }
        
        public static string RES_LBL_00077 {
            get {
                return ResourceManager.GetString("RES_LBL_00077", resourceCulture);
            }
        }
        
        public static string RES_LBL_00078 {
            get {
                return ResourceManager.GetString("RES_LBL_00078", resourceCulture);
            }
        }
        
        public static string RES_LBL_00079 {
            get {
                return ResourceManager.GetString("RES_LBL_00079", resourceCulture);
            }
        }
    }
}
