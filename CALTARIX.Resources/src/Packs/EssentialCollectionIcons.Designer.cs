namespace CALTARIX.Resources.Packs {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class EssentialCollectionIcons {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EssentialCollectionIcons() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALTARIX.Resources.Packs.148705-Essential-Collection-PNG", typeof(EssentialCollectionIcons).Assembly);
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
        
        public static System.Drawing.Bitmap Add {
            get {
                object obj = ResourceManager.GetObject("_148705_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_add_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_add_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_add_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Agenda {
            get {
                object obj = ResourceManager.GetObject("_148705_agenda", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Alarm {
            get {
                object obj = ResourceManager.GetObject("_148705_alarm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AlarmVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_alarm_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AlarmClock {
            get {
                object obj = ResourceManager.GetObject("_148705_alarm_clock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AlarmClockVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_alarm_clock_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Albums {
            get {
                object obj = ResourceManager.GetObject("_148705_albums", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap App {
            get {
                object obj = ResourceManager.GetObject("_148705_app", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Archive {
            get {
                object obj = ResourceManager.GetObject("_148705_archive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArchiveVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_archive_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArchiveVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_archive_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArchiveVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_archive_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Attachment {
            get {
                object obj = ResourceManager.GetObject("_148705_attachment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Back {
            get {
                object obj = ResourceManager.GetObject("_148705_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Battery {
            get {
                object obj = ResourceManager.GetObject("_148705_battery", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BatteryVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_battery_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BatteryVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_battery_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BatteryVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_battery_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BatteryVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_battery_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BatteryVariant5 {
            get {
                object obj = ResourceManager.GetObject("_148705_battery_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BatteryVariant6 {
            get {
                object obj = ResourceManager.GetObject("_148705_battery_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BatteryVariant7 {
            get {
                object obj = ResourceManager.GetObject("_148705_battery_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BatteryVariant8 {
            get {
                object obj = ResourceManager.GetObject("_148705_battery_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BatteryVariant9 {
            get {
                object obj = ResourceManager.GetObject("_148705_battery_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Binoculars {
            get {
                object obj = ResourceManager.GetObject("_148705_binoculars", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Blueprint {
            get {
                object obj = ResourceManager.GetObject("_148705_blueprint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Bluetooth {
            get {
                object obj = ResourceManager.GetObject("_148705_bluetooth", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BluetoothVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_bluetooth_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Bookmark {
            get {
                object obj = ResourceManager.GetObject("_148705_bookmark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BookmarkVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_bookmark_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Briefcase {
            get {
                object obj = ResourceManager.GetObject("_148705_briefcase", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BrokenLink {
            get {
                object obj = ResourceManager.GetObject("_148705_broken_link", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Calculator {
            get {
                object obj = ResourceManager.GetObject("_148705_calculator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CalculatorVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_calculator_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Calendar {
            get {
                object obj = ResourceManager.GetObject("_148705_calendar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CalendarVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_calendar_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CalendarVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_calendar_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CalendarVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_calendar_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CalendarVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_calendar_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CalendarVariant5 {
            get {
                object obj = ResourceManager.GetObject("_148705_calendar_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CalendarVariant6 {
            get {
                object obj = ResourceManager.GetObject("_148705_calendar_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CalendarVariant7 {
            get {
                object obj = ResourceManager.GetObject("_148705_calendar_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Checked {
            get {
                object obj = ResourceManager.GetObject("_148705_checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CheckedVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_checked_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Clock {
            get {
                object obj = ResourceManager.GetObject("_148705_clock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ClockVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_clock_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Close {
            get {
                object obj = ResourceManager.GetObject("_148705_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Cloud {
            get {
                object obj = ResourceManager.GetObject("_148705_cloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CloudComputing {
            get {
                object obj = ResourceManager.GetObject("_148705_cloud_computing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CloudComputingVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_cloud_computing_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CloudComputingVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_cloud_computing_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CloudComputingVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_cloud_computing_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CloudComputingVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_cloud_computing_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CloudComputingVariant5 {
            get {
                object obj = ResourceManager.GetObject("_148705_cloud_computing_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Command {
            get {
                object obj = ResourceManager.GetObject("_148705_command", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CompactDisc {
            get {
                object obj = ResourceManager.GetObject("_148705_compact_disc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CompactDiscVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_compact_disc_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap CompactDiscVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_compact_disc_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Compass {
            get {
                object obj = ResourceManager.GetObject("_148705_compass", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Compose {
            get {
                object obj = ResourceManager.GetObject("_148705_compose", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Controls {
            get {
                object obj = ResourceManager.GetObject("_148705_controls", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ControlsVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_controls_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ControlsVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_controls_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ControlsVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_controls_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ControlsVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_controls_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ControlsVariant5 {
            get {
                object obj = ResourceManager.GetObject("_148705_controls_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ControlsVariant6 {
            get {
                object obj = ResourceManager.GetObject("_148705_controls_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ControlsVariant7 {
            get {
                object obj = ResourceManager.GetObject("_148705_controls_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ControlsVariant8 {
            get {
                object obj = ResourceManager.GetObject("_148705_controls_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ControlsVariant9 {
            get {
                object obj = ResourceManager.GetObject("_148705_controls_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Database {
            get {
                object obj = ResourceManager.GetObject("_148705_database", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap DatabaseVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_database_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap DatabaseVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_database_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap DatabaseVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_database_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Diamond {
            get {
                object obj = ResourceManager.GetObject("_148705_diamond", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Diploma {
            get {
                object obj = ResourceManager.GetObject("_148705_diploma", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Dislike {
            get {
                object obj = ResourceManager.GetObject("_148705_dislike", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap DislikeVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_dislike_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Divide {
            get {
                object obj = ResourceManager.GetObject("_148705_divide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap DivideVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_divide_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Division {
            get {
                object obj = ResourceManager.GetObject("_148705_division", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Document {
            get {
                object obj = ResourceManager.GetObject("_148705_document", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Download {
            get {
                object obj = ResourceManager.GetObject("_148705_download", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Edit {
            get {
                object obj = ResourceManager.GetObject("_148705_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap EditVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_edit_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Eject {
            get {
                object obj = ResourceManager.GetObject("_148705_eject", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap EjectVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_eject_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Equal {
            get {
                object obj = ResourceManager.GetObject("_148705_equal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap EqualVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_equal_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap EqualVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_equal_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Error {
            get {
                object obj = ResourceManager.GetObject("_148705_error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Exit {
            get {
                object obj = ResourceManager.GetObject("_148705_exit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ExitVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_exit_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ExitVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_exit_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Eyeglasses {
            get {
                object obj = ResourceManager.GetObject("_148705_eyeglasses", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FastForward {
            get {
                object obj = ResourceManager.GetObject("_148705_fast_forward", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FastForwardVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_fast_forward_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Fax {
            get {
                object obj = ResourceManager.GetObject("_148705_fax", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap File {
            get {
                object obj = ResourceManager.GetObject("_148705_file", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FileVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_file_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FileVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_file_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Film {
            get {
                object obj = ResourceManager.GetObject("_148705_film", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Fingerprint {
            get {
                object obj = ResourceManager.GetObject("_148705_fingerprint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Flag {
            get {
                object obj = ResourceManager.GetObject("_148705_flag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlagVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_flag_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlagVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_flag_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlagVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_flag_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlagVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_flag_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Focus {
            get {
                object obj = ResourceManager.GetObject("_148705_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Folder {
            get {
                object obj = ResourceManager.GetObject("_148705_folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant10 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant11 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant12 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant13 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant14 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant15 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant16 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant17 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant18 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant19 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant5 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant6 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant7 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant8 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderVariant9 {
            get {
                object obj = ResourceManager.GetObject("_148705_folder_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Forbidden {
            get {
                object obj = ResourceManager.GetObject("_148705_forbidden", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Funnel {
            get {
                object obj = ResourceManager.GetObject("_148705_funnel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Garbage {
            get {
                object obj = ResourceManager.GetObject("_148705_garbage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GarbageVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_garbage_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GarbageVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_garbage_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Gift {
            get {
                object obj = ResourceManager.GetObject("_148705_gift", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Help {
            get {
                object obj = ResourceManager.GetObject("_148705_help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Hide {
            get {
                object obj = ResourceManager.GetObject("_148705_hide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Hold {
            get {
                object obj = ResourceManager.GetObject("_148705_hold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Home {
            get {
                object obj = ResourceManager.GetObject("_148705_home", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap HomeVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_home_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap HomeVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_home_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Hourglass {
            get {
                object obj = ResourceManager.GetObject("_148705_hourglass", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap HourglassVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_hourglass_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap HourglassVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_hourglass_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap HourglassVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_hourglass_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap House {
            get {
                object obj = ResourceManager.GetObject("_148705_house", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap IdCard {
            get {
                object obj = ResourceManager.GetObject("_148705_id_card", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap IdCardVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_id_card_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap IdCardVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_id_card_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap IdCardVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_id_card_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap IdCardVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_id_card_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap IdCardVariant5 {
            get {
                object obj = ResourceManager.GetObject("_148705_id_card_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Idea {
            get {
                object obj = ResourceManager.GetObject("_148705_idea", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Incoming {
            get {
                object obj = ResourceManager.GetObject("_148705_incoming", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Infinity {
            get {
                object obj = ResourceManager.GetObject("_148705_infinity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Info {
            get {
                object obj = ResourceManager.GetObject("_148705_info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Internet {
            get {
                object obj = ResourceManager.GetObject("_148705_internet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Key {
            get {
                object obj = ResourceManager.GetObject("_148705_key", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Lamp {
            get {
                object obj = ResourceManager.GetObject("_148705_lamp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Layers {
            get {
                object obj = ResourceManager.GetObject("_148705_layers", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap LayersVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_layers_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Like {
            get {
                object obj = ResourceManager.GetObject("_148705_like", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap LikeVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_like_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap LikeVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_like_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Link {
            get {
                object obj = ResourceManager.GetObject("_148705_link", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap List {
            get {
                object obj = ResourceManager.GetObject("_148705_list", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ListVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_list_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Lock {
            get {
                object obj = ResourceManager.GetObject("_148705_lock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap LockVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_lock_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Locked {
            get {
                object obj = ResourceManager.GetObject("_148705_locked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap LockedVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_locked_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap LockedVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_locked_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap LockedVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_locked_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap LockedVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_locked_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap LockedVariant5 {
            get {
                object obj = ResourceManager.GetObject("_148705_locked_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap LockedVariant6 {
            get {
                object obj = ResourceManager.GetObject("_148705_locked_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Login {
            get {
                object obj = ResourceManager.GetObject("_148705_login", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MagicWand {
            get {
                object obj = ResourceManager.GetObject("_148705_magic_wand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Magnet {
            get {
                object obj = ResourceManager.GetObject("_148705_magnet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MagnetVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_magnet_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MagnetVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_magnet_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Map {
            get {
                object obj = ResourceManager.GetObject("_148705_map", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MapVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_map_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MapVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_map_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MapLocation {
            get {
                object obj = ResourceManager.GetObject("_148705_map_location", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Megaphone {
            get {
                object obj = ResourceManager.GetObject("_148705_megaphone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MegaphoneVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_megaphone_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Menu {
            get {
                object obj = ResourceManager.GetObject("_148705_menu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MenuVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_menu_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MenuVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_menu_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MenuVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_menu_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MenuVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_menu_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Microphone {
            get {
                object obj = ResourceManager.GetObject("_148705_microphone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MicrophoneVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_microphone_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Minus {
            get {
                object obj = ResourceManager.GetObject("_148705_minus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MinusVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_minus_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap More {
            get {
                object obj = ResourceManager.GetObject("_148705_more", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MoreVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_more_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MoreVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_more_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Multiply {
            get {
                object obj = ResourceManager.GetObject("_148705_multiply", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MultiplyVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_multiply_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MusicPlayer {
            get {
                object obj = ResourceManager.GetObject("_148705_music_player", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MusicPlayerVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_music_player_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MusicPlayerVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_music_player_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MusicPlayerVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_music_player_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Mute {
            get {
                object obj = ResourceManager.GetObject("_148705_mute", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Muted {
            get {
                object obj = ResourceManager.GetObject("_148705_muted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Navigation {
            get {
                object obj = ResourceManager.GetObject("_148705_navigation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NavigationVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_navigation_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Network {
            get {
                object obj = ResourceManager.GetObject("_148705_network", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Newspaper {
            get {
                object obj = ResourceManager.GetObject("_148705_newspaper", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Next {
            get {
                object obj = ResourceManager.GetObject("_148705_next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Note {
            get {
                object obj = ResourceManager.GetObject("_148705_note", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Notebook {
            get {
                object obj = ResourceManager.GetObject("_148705_notebook", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NotebookVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_notebook_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NotebookVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_notebook_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NotebookVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_notebook_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NotebookVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_notebook_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NotebookVariant5 {
            get {
                object obj = ResourceManager.GetObject("_148705_notebook_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Notepad {
            get {
                object obj = ResourceManager.GetObject("_148705_notepad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NotepadVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_notepad_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NotepadVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_notepad_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Notification {
            get {
                object obj = ResourceManager.GetObject("_148705_notification", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PaperPlane {
            get {
                object obj = ResourceManager.GetObject("_148705_paper_plane", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PaperPlaneVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_paper_plane_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pause {
            get {
                object obj = ResourceManager.GetObject("_148705_pause", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PauseVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_pause_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Percent {
            get {
                object obj = ResourceManager.GetObject("_148705_percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PercentVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_percent_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Perspective {
            get {
                object obj = ResourceManager.GetObject("_148705_perspective", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PhotoCamera {
            get {
                object obj = ResourceManager.GetObject("_148705_photo_camera", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PhotoCameraVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_photo_camera_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Photos {
            get {
                object obj = ResourceManager.GetObject("_148705_photos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Picture {
            get {
                object obj = ResourceManager.GetObject("_148705_picture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PictureVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_picture_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PictureVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_picture_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pin {
            get {
                object obj = ResourceManager.GetObject("_148705_pin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Placeholder {
            get {
                object obj = ResourceManager.GetObject("_148705_placeholder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PlaceholderVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_placeholder_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PlaceholderVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_placeholder_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PlaceholderVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_placeholder_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Placeholders {
            get {
                object obj = ResourceManager.GetObject("_148705_placeholders", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PlayButton {
            get {
                object obj = ResourceManager.GetObject("_148705_play_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PlayButtonVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_play_button_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Plus {
            get {
                object obj = ResourceManager.GetObject("_148705_plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Power {
            get {
                object obj = ResourceManager.GetObject("_148705_power", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Previous {
            get {
                object obj = ResourceManager.GetObject("_148705_previous", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PriceTag {
            get {
                object obj = ResourceManager.GetObject("_148705_price_tag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Print {
            get {
                object obj = ResourceManager.GetObject("_148705_print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PushPin {
            get {
                object obj = ResourceManager.GetObject("_148705_push_pin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Radar {
            get {
                object obj = ResourceManager.GetObject("_148705_radar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Reading {
            get {
                object obj = ResourceManager.GetObject("_148705_reading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Record {
            get {
                object obj = ResourceManager.GetObject("_148705_record", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Repeat {
            get {
                object obj = ResourceManager.GetObject("_148705_repeat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RepeatVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_repeat_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Restart {
            get {
                object obj = ResourceManager.GetObject("_148705_restart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Resume {
            get {
                object obj = ResourceManager.GetObject("_148705_resume", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Rewind {
            get {
                object obj = ResourceManager.GetObject("_148705_rewind", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RewindVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_rewind_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Route {
            get {
                object obj = ResourceManager.GetObject("_148705_route", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("_148705_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Search {
            get {
                object obj = ResourceManager.GetObject("_148705_search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SearchVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_search_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Send {
            get {
                object obj = ResourceManager.GetObject("_148705_send", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Server {
            get {
                object obj = ResourceManager.GetObject("_148705_server", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ServerVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_server_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ServerVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_server_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ServerVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_server_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Settings {
            get {
                object obj = ResourceManager.GetObject("_148705_settings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SettingsVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_settings_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SettingsVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_settings_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SettingsVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_settings_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SettingsVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_settings_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SettingsVariant5 {
            get {
                object obj = ResourceManager.GetObject("_148705_settings_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SettingsVariant6 {
            get {
                object obj = ResourceManager.GetObject("_148705_settings_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SettingsVariant7 {
            get {
                object obj = ResourceManager.GetObject("_148705_settings_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SettingsVariant8 {
            get {
                object obj = ResourceManager.GetObject("_148705_settings_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SettingsVariant9 {
            get {
                object obj = ResourceManager.GetObject("_148705_settings_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Share {
            get {
                object obj = ResourceManager.GetObject("_148705_share", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ShareVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_share_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ShareVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_share_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Shuffle {
            get {
                object obj = ResourceManager.GetObject("_148705_shuffle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ShuffleVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_shuffle_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Shutdown {
            get {
                object obj = ResourceManager.GetObject("_148705_shutdown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Sign {
            get {
                object obj = ResourceManager.GetObject("_148705_sign", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SignVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_sign_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Skip {
            get {
                object obj = ResourceManager.GetObject("_148705_skip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Smartphone {
            get {
                object obj = ResourceManager.GetObject("_148705_smartphone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SmartphoneVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_smartphone_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SmartphoneVariant10 {
            get {
                object obj = ResourceManager.GetObject("_148705_smartphone_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SmartphoneVariant11 {
            get {
                object obj = ResourceManager.GetObject("_148705_smartphone_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SmartphoneVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_smartphone_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SmartphoneVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_smartphone_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SmartphoneVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_smartphone_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SmartphoneVariant5 {
            get {
                object obj = ResourceManager.GetObject("_148705_smartphone_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SmartphoneVariant6 {
            get {
                object obj = ResourceManager.GetObject("_148705_smartphone_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SmartphoneVariant7 {
            get {
                object obj = ResourceManager.GetObject("_148705_smartphone_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SmartphoneVariant8 {
            get {
                object obj = ResourceManager.GetObject("_148705_smartphone_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SmartphoneVariant9 {
            get {
                object obj = ResourceManager.GetObject("_148705_smartphone_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Speaker {
            get {
                object obj = ResourceManager.GetObject("_148705_speaker", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SpeakerVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_speaker_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SpeakerVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_speaker_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SpeakerVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_speaker_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SpeakerVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_speaker_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SpeakerVariant5 {
            get {
                object obj = ResourceManager.GetObject("_148705_speaker_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SpeakerVariant6 {
            get {
                object obj = ResourceManager.GetObject("_148705_speaker_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SpeakerVariant7 {
            get {
                object obj = ResourceManager.GetObject("_148705_speaker_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SpeakerVariant8 {
            get {
                object obj = ResourceManager.GetObject("_148705_speaker_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Spotlight {
            get {
                object obj = ResourceManager.GetObject("_148705_spotlight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Star {
            get {
                object obj = ResourceManager.GetObject("_148705_star", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap StarVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_star_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Stop {
            get {
                object obj = ResourceManager.GetObject("_148705_stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap StopVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_stop_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Stopwatch {
            get {
                object obj = ResourceManager.GetObject("_148705_stopwatch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap StopwatchVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_stopwatch_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap StopwatchVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_stopwatch_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap StopwatchVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_stopwatch_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap StopwatchVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_stopwatch_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Street {
            get {
                object obj = ResourceManager.GetObject("_148705_street", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap StreetVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_street_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Substract {
            get {
                object obj = ResourceManager.GetObject("_148705_substract", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SubstractVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_substract_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Success {
            get {
                object obj = ResourceManager.GetObject("_148705_success", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Switch {
            get {
                object obj = ResourceManager.GetObject("_148705_switch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SwitchVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_switch_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SwitchVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_switch_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SwitchVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_switch_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SwitchVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_switch_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SwitchVariant5 {
            get {
                object obj = ResourceManager.GetObject("_148705_switch_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SwitchVariant6 {
            get {
                object obj = ResourceManager.GetObject("_148705_switch_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SwitchVariant7 {
            get {
                object obj = ResourceManager.GetObject("_148705_switch_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Tabs {
            get {
                object obj = ResourceManager.GetObject("_148705_tabs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap TabsVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_tabs_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Target {
            get {
                object obj = ResourceManager.GetObject("_148705_target", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Television {
            get {
                object obj = ResourceManager.GetObject("_148705_television", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap TelevisionVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_television_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Time {
            get {
                object obj = ResourceManager.GetObject("_148705_time", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Trash {
            get {
                object obj = ResourceManager.GetObject("_148705_trash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Umbrella {
            get {
                object obj = ResourceManager.GetObject("_148705_umbrella", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Unlink {
            get {
                object obj = ResourceManager.GetObject("_148705_unlink", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Unlocked {
            get {
                object obj = ResourceManager.GetObject("_148705_unlocked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap UnlockedVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_unlocked_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap UnlockedVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_unlocked_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Upload {
            get {
                object obj = ResourceManager.GetObject("_148705_upload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap User {
            get {
                object obj = ResourceManager.GetObject("_148705_user", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap UserVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_user_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap UserVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_user_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap UserVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_user_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap UserVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_user_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap UserVariant5 {
            get {
                object obj = ResourceManager.GetObject("_148705_user_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap UserVariant6 {
            get {
                object obj = ResourceManager.GetObject("_148705_user_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap UserVariant7 {
            get {
                object obj = ResourceManager.GetObject("_148705_user_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Users {
            get {
                object obj = ResourceManager.GetObject("_148705_users", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap UsersVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_users_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap VideoCamera {
            get {
                object obj = ResourceManager.GetObject("_148705_video_camera", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap VideoCameraVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_video_camera_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap VideoPlayer {
            get {
                object obj = ResourceManager.GetObject("_148705_video_player", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap VideoPlayerVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_video_player_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap VideoPlayerVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_video_player_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap View {
            get {
                object obj = ResourceManager.GetObject("_148705_view", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ViewVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_view_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ViewVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_view_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap VolumeControl {
            get {
                object obj = ResourceManager.GetObject("_148705_volume_control", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap VolumeControlVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_volume_control_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Warning {
            get {
                object obj = ResourceManager.GetObject("_148705_warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Wifi {
            get {
                object obj = ResourceManager.GetObject("_148705_wifi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap WifiVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_wifi_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Windows {
            get {
                object obj = ResourceManager.GetObject("_148705_windows", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap WindowsVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_windows_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap WindowsVariant2 {
            get {
                object obj = ResourceManager.GetObject("_148705_windows_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap WindowsVariant3 {
            get {
                object obj = ResourceManager.GetObject("_148705_windows_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap WindowsVariant4 {
            get {
                object obj = ResourceManager.GetObject("_148705_windows_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap WirelessInternet {
            get {
                object obj = ResourceManager.GetObject("_148705_wireless_internet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Worldwide {
            get {
                object obj = ResourceManager.GetObject("_148705_worldwide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap WorldwideVariant1 {
            get {
                object obj = ResourceManager.GetObject("_148705_worldwide_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ZoomIn {
            get {
                object obj = ResourceManager.GetObject("_148705_zoom_in", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ZoomOut {
            get {
                object obj = ResourceManager.GetObject("_148705_zoom_out", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
