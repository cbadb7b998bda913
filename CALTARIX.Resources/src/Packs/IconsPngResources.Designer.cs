namespace CALTARIX.Resources.Packs {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class IconsPngResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal IconsPngResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALTARIX.Resources.Packs.1040213-UI-PNG", typeof(IconsPngResources).Assembly);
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
        
        public static global::System.Drawing.Bitmap InfoIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_001_info", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap CautionIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_002_caution", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap TemperatureIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_003_temperature", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap BookmarksIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_004_bookmarks", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap DirectionIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_005_direction", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SilentIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_006_silent", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ShareIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_007_share", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ShuffleIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_008_shuffle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap AttachIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_009_attach", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ShopIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_010_shop", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap TrashIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_011_trash", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap RefreshIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_012_refresh", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap LinkedIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_013_linked", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap CameraIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_014_camera", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap MapsIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_015_maps", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap UnlockedIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_016_unlocked", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap LockedIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_017_locked", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap PowerIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_018_power", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap LoadingIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_019_loading", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap RecorderIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_020_recorder", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap BrowserIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_021_browser", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SoundIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_022_sound", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap GalleryIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_023_gallery", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap VideoIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_024_video", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap MusicIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_025_music", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap HealthIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_026_health", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap WeatherIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_027_weather", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap DownloadIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_028_download", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap HangUpIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_029_hang_up", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap CallIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_030_call", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap CalculatorIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_031_calculator", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap NewsIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_032_news", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap StopwatchIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_033_stopwatch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap FavouritesIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_034_favourites", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SaveIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_035_save", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap EditIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_036_edit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ClockIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_037_clock", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap GamesIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_038_games", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SearchIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_039_search", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap CompassIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_040_compass", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ContactIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_041_contact", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap FolderIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_042_folder", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_043_settings", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap MemoIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_044_memo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SwitchIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_045_switch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap EmailIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_046_email", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap MessageIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_047_message", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap NotificationIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_048_notification", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap NotesIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_049_notes", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap CalendarIcon {
            get {
                object obj = ResourceManager.GetObject("_1040213_050_calendar", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
