namespace CALTARIX.Resources.Packs {
    /// <summary>
    ///   A class to look up all localized string and found resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Icones_Avatar_SVG {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Icones_Avatar_SVG() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALTARIX.Resources.Packs.Icones-Avatar-SVG", typeof(Icones_Avatar_SVG).Assembly);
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
        
        public static byte[] _403017_avatar_default_head_person_unknown_icon {
            get {
                object obj = ResourceManager.GetObject("_403017_avatar_default_head_person_unknown_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _403018_avatar_female_mic_support_user_icon {
            get {
                object obj = ResourceManager.GetObject("_403018_avatar_female_mic_support_user_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _403019_avatar_male_man_person_user_icon {
            get {
                object obj = ResourceManager.GetObject("_403019_avatar_male_man_person_user_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _403020_avatar_male_support_user_headset_icon {
            get {
                object obj = ResourceManager.GetObject("_403020_avatar_male_support_user_headset_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _403021_avatar_girl_user_young_child_icon {
            get {
                object obj = ResourceManager.GetObject("_403021_avatar_girl_user_young_child_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _403022_business_man_male_user_avatar_profile_icon {
            get {
                object obj = ResourceManager.GetObject("_403022_business_man_male_user_avatar_profile_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _403023_avatar_user_woman_female_person_icon {
            get {
                object obj = ResourceManager.GetObject("_403023_avatar_user_woman_female_person_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _403024_avatar_boy_male_user_young_icon {
            get {
                object obj = ResourceManager.GetObject("_403024_avatar_boy_male_user_young_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _628283_avatar_grandfather_male_man_mature_icon {
            get {
                object obj = ResourceManager.GetObject("_628283_avatar_grandfather_male_man_mature_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _628284_avatar_male_man_mature_old_icon {
            get {
                object obj = ResourceManager.GetObject("_628284_avatar_male_man_mature_old_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _628285_avatar_blond_female_girl_person_icon {
            get {
                object obj = ResourceManager.GetObject("_628285_avatar_blond_female_girl_person_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _628286_anonym_avatar_default_head_person_icon {
            get {
                object obj = ResourceManager.GetObject("_628286_anonym_avatar_default_head_person_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _628287_anonym_avatar_default_head_person_icon {
            get {
                object obj = ResourceManager.GetObject("_628287_anonym_avatar_default_head_person_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _628288_avatar_male_man_person_user_icon {
            get {
                object obj = ResourceManager.GetObject("_628288_avatar_male_man_person_user_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _628289_avatar_business_costume_male_man_icon {
            get {
                object obj = ResourceManager.GetObject("_628289_avatar_business_costume_male_man_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _628290_avatar_male_man_mature_old_icon {
            get {
                object obj = ResourceManager.GetObject("_628290_avatar_male_man_mature_old_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _628291_avatar_headset_male_man_person_icon {
            get {
                object obj = ResourceManager.GetObject("_628291_avatar_headset_male_man_person_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _628292_avatar_female_grandmother_mature_old_icon {
            get {
                object obj = ResourceManager.GetObject("_628292_avatar_female_grandmother_mature_old_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _628293_avatar_female_headset_person_support_icon {
            get {
                object obj = ResourceManager.GetObject("_628293_avatar_female_headset_person_support_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _628294_avatar_grandfather_man_mature_old_icon {
            get {
                object obj = ResourceManager.GetObject("_628294_avatar_grandfather_man_mature_old_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _628295_avatar_child_girl_kid_person_icon {
            get {
                object obj = ResourceManager.GetObject("_628295_avatar_child_girl_kid_person_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _628296_avatar_boy_child_kid_male_icon {
            get {
                object obj = ResourceManager.GetObject("_628296_avatar_boy_child_kid_male_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _628297_avatar_grandmother_mature_old_person_icon {
            get {
                object obj = ResourceManager.GetObject("_628297_avatar_grandmother_mature_old_person_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _628298_anonym_avatar_default_head_person_icon {
            get {
                object obj = ResourceManager.GetObject("_628298_anonym_avatar_default_head_person_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
