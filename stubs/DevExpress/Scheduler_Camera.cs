// Stand-in for DevExpress.XtraScheduler's date navigator and the camera control (not the real suite):
// the navigator is a MonthCalendar keeping the chosen date; no video device is reachable here, so the camera
// control lists no devices and takes no snapshot.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraScheduler
{
    public partial class DateNavigatorCalendarAppearance
    {
        public AppearanceObject DayCellSpecial { get; } = new AppearanceObject();
        public AppearanceObject DayCell { get; } = new AppearanceObject();
        public AppearanceObject DayCellSelected { get; } = new AppearanceObject();
    }
    /// <summary>A month calendar whose DateTime/EditValue is the chosen day; DateTimeChanged is raised when it changes.</summary>
    public partial class DateNavigator : MonthCalendar, ISupportInitialize
    {
        DateTime myDate = DateTime.Today;
        DayOfWeek myFirstDay = DayOfWeek.Sunday;
        public DateNavigator() { MaxSelectionCount = 1; DateChanged += (s, e) => SetDate(e.Start.Date, false); }
        void SetDate(DateTime value, bool select)
        {
            if (value == myDate) return;
            myDate = value;
            if (select) SetDate(value);
            DateTimeChanged?.Invoke(this, EventArgs.Empty);
        }
        public DateTime DateTime { get { return myDate; } set { SetDate(value, true); } }
        public object EditValue { get { return myDate; } set { if (value != null) DateTime = Convert.ToDateTime(value); } }
        public new DayOfWeek FirstDayOfWeek { get { return myFirstDay; } set { myFirstDay = value; base.FirstDayOfWeek = (Day)(((int)value + 6) % 7); } }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DateNavigatorCalendarAppearance CalendarAppearance { get; } = new DateNavigatorCalendarAppearance();
        public event EventHandler DateTimeChanged;
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Data.Camera
{
    public partial class CameraDeviceInfo
    {
        public CameraDeviceInfo(string monikerString, string name) { MonikerString = monikerString; Name = name; }
        public string MonikerString { get; }
        public string Name { get; }
        public override string ToString() { return Name; }
    }
    public partial class CameraDevice : IDisposable
    {
        public CameraDevice(CameraDeviceInfo info) { DeviceInfo = info; }
        public CameraDeviceInfo DeviceInfo { get; }
        public Size Resolution { get; set; }
        public Size[] GetAvailableResolutions() { return new Size[0]; }
        public void Dispose() { }
    }
}

namespace DevExpress.XtraEditors.Camera
{
    using DevExpress.Data.Camera;
    /// <summary>Shows a camera's picture. No video device is reachable in this build: GetDevices lists none,
    /// Start throws, and a snapshot is null.</summary>
    public partial class CameraControl : Control
    {
        public bool AutoStartDefaultDevice { get; set; } = true;
        public CameraDevice Device { get; private set; }
        public static List<CameraDeviceInfo> GetDevices() { return new List<CameraDeviceInfo>(); }
        public static CameraDevice GetDevice(CameraDeviceInfo info) { return new CameraDevice(info); }
        public void Start(CameraDevice device) { throw new InvalidOperationException("No video device is reachable in this build."); }
        public void Stop() { Device = null; }
        public Bitmap TakeSnapshot() { return null; }
    }
}
