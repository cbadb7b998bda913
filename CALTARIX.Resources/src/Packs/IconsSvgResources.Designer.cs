namespace CALTARIX.Resources.Packs {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class IconsSvgResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal IconsSvgResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALTARIX.Resources.Packs.1040213-UI-SVG", typeof(IconsSvgResources).Assembly);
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
        
        public static byte[] InfoIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_001_info", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CautionIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_002_caution", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] TemperatureIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_003_temperature", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] BookmarksIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_004_bookmarks", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] DirectionIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_005_direction", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] SilentIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_006_silent", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] ShareIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_007_share", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] ShuffleIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_008_shuffle", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] AttachIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_009_attach", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] ShopIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_010_shop", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] TrashIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_011_trash", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] RefreshIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_012_refresh", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] LinkedIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_013_linked", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CameraIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_014_camera", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] MapsIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_015_maps", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] UnlockedIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_016_unlocked", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] LockedIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_017_locked", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] PowerIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_018_power", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] LoadingIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_019_loading", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] RecorderIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_020_recorder", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] BrowserIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_021_browser", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] SoundIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_022_sound", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] GalleryIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_023_gallery", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] VideoIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_024_video", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] MusicIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_025_music", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] HealthIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_026_health", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] WeatherIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_027_weather", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] DownloadIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_028_download", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] HangUpIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_029_hang_up", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CallIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_030_call", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CalculatorIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_031_calculator", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] NewsIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_032_news", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] StopwatchIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_033_stopwatch", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] FavouritesIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_034_favourites", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] SaveIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_035_save", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] EditIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_036_edit", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] ClockIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_037_clock", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] GamesIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_038_games", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] SearchIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_039_search", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CompassIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_040_compass", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] ContactIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_041_contact", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] FolderIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_042_folder", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] SettingsIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_043_settings", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] MemoIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_044_memo", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] SwitchIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_045_switch", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] EmailIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_046_email", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] MessageIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_047_message", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] NotificationIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_048_notification", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] NotesIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_049_notes", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] CalendarIconSvg {
            get {
                object obj = ResourceManager.GetObject("_1040213_050_calendar", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
