// Stand-in for DevExpress.XtraWaitForm and DevExpress.Utils.Animation (not the real suite): the
// wait panel is a Panel that shows its caption and description as text; nothing is animated.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.Utils.Animation
{
    public enum WaitingAnimatorType { Default, Bar, Bars, Line, Ring }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>A form a SplashScreenManager shows while work goes on; it keeps the caption and description set.</summary>
    public partial class WaitForm : DevExpress.XtraEditors.XtraForm
    {
        public string Caption { get; private set; } = "";
        public string Description { get; private set; } = "";
        public virtual void SetCaption(string caption) { Caption = caption ?? ""; }
        public virtual void SetDescription(string description) { Description = description ?? ""; }
    }

    public partial class ProgressPanel : Panel, ISupportInitialize
    {
        readonly Label myLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        string myCaption = "", myDescription = "";
        public ProgressPanel() { Controls.Add(myLabel); }
        /// <summary>
        /// The appearance objects and ShowCaption are only stored in this stub; the label always
        /// shows caption and description in its default look. In DevExpress, they set how, and
        /// whether, the caption and description are drawn.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();
        public string Caption { get { return myCaption; } set { myCaption = value ?? ""; Show(); } }
        public string Description { get { return myDescription; } set { myDescription = value ?? ""; Show(); } }
        public bool ShowCaption { get; set; } = true;
        public int BarAnimationElementThickness { get; set; }
        public ContentAlignment ContentAlignment { get; set; }
        public DevExpress.Utils.Animation.WaitingAnimatorType WaitAnimationType { get; set; }
        public object StyleController { get; set; }
        void Show() { myLabel.Text = myCaption + "\n" + myDescription; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class SpinEventArgs : HandledEventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
        public bool IsSpinUp { get; set; }
    }
    public delegate void SpinEventHandler(object sender, SpinEventArgs e);
}
