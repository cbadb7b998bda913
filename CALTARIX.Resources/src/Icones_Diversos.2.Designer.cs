namespace CALTARIX.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Icones_Diversos {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Icones_Diversos() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALTARIX.Resources.Icones_Diversos", typeof(Icones_Diversos).Assembly);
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
        
        public static System.Drawing.Icon Atmos_Oficial_Novo {
            get {
                object obj = ResourceManager.GetObject("Atmos_Oficial_Novo", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Avatar_100x100 {
            get {
                object obj = ResourceManager.GetObject("Avatar_100x100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Cheque_256_x_256 {
            get {
                object obj = ResourceManager.GetObject("Cheque_256_x_256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Cheque_72_x_72 {
            get {
                object obj = ResourceManager.GetObject("Cheque_72_x_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Cheque_96_x_96 {
            get {
                object obj = ResourceManager.GetObject("Cheque_96_x_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Corretiva_67_x_67 {
            get {
                object obj = ResourceManager.GetObject("Corretiva_67_x_67", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon RalviVo {
            get {
                object obj = ResourceManager.GetObject("RalviVo", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Diretiva {
            get {
                object obj = ResourceManager.GetObject("Diretiva", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Disparador_256 {
            get {
                object obj = ResourceManager.GetObject("Disparador_256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Disparador_512 {
            get {
                object obj = ResourceManager.GetObject("Disparador_512", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Erro_Carregar_Imagem {
            get {
                object obj = ResourceManager.GetObject("Erro_Carregar_Imagem", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Escudo_216_x_256 {
            get {
                object obj = ResourceManager.GetObject("Escudo_216_x_256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Facepalm_96x96 {
            get {
                object obj = ResourceManager.GetObject("Facepalm_96x96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Industria_01 {
            get {
                object obj = ResourceManager.GetObject("Industria_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Industria_02 {
            get {
                object obj = ResourceManager.GetObject("Industria_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Industria_06 {
            get {
                object obj = ResourceManager.GetObject("Industria_06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Logo_Completo_100x72 {
            get {
                object obj = ResourceManager.GetObject("Logo_Completo_100x72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Logo_Completo_111x82 {
            get {
                object obj = ResourceManager.GetObject("Logo_Completo_111x82", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Logo_Completo_122x90 {
            get {
                object obj = ResourceManager.GetObject("Logo_Completo_122x90", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Logo_Completo_140x102 {
            get {
                object obj = ResourceManager.GetObject("Logo_Completo_140x102", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Logo_Completo_94x68 {
            get {
                object obj = ResourceManager.GetObject("Logo_Completo_94x68", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Logo_Full_Color_100x22 {
            get {
                object obj = ResourceManager.GetObject("Logo_Full_Color_100x22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Logo_Full_Color_120x27 {
            get {
                object obj = ResourceManager.GetObject("Logo_Full_Color_120x27", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Logo_Full_Color_175x39 {
            get {
                object obj = ResourceManager.GetObject("Logo_Full_Color_175x39", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Logo_Full_Color_200x44 {
            get {
                object obj = ResourceManager.GetObject("Logo_Full_Color_200x44", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Logo_Nome_100x17 {
            get {
                object obj = ResourceManager.GetObject("Logo_Nome_100x17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Logo_Nome_150x26 {
            get {
                object obj = ResourceManager.GetObject("Logo_Nome_150x26", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Logo_Nome_300x52 {
            get {
                object obj = ResourceManager.GetObject("Logo_Nome_300x52", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Logo_Nuvem_100x54 {
            get {
                object obj = ResourceManager.GetObject("Logo_Nuvem_100x54", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Logo_Nuvem_70x38 {
            get {
                object obj = ResourceManager.GetObject("Logo_Nuvem_70x38", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap No_Image_01 {
            get {
                object obj = ResourceManager.GetObject("No_Image_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Outlook_1 {
            get {
                object obj = ResourceManager.GetObject("Outlook_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Outros_67_x_67 {
            get {
                object obj = ResourceManager.GetObject("Outros_67_x_67", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Portal {
            get {
                object obj = ResourceManager.GetObject("Portal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Preventiva_67_x_67 {
            get {
                object obj = ResourceManager.GetObject("Preventiva_67_x_67", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SQL_23_x_13 {
            get {
                object obj = ResourceManager.GetObject("SQL_23_x_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SQL_32_x_15 {
            get {
                object obj = ResourceManager.GetObject("SQL_32_x_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Vazio {
            get {
                object obj = ResourceManager.GetObject("Vazio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
