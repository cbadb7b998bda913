using System;
using DevExpress.XtraEditors;
using BriveVan.Componentes;
using BriveVan.Properties;


namespace BriveVan
{
    public partial class frmSplashScreen : XtraForm
    {
        public frmSplashScreen()
        {
            InitializeComponent();

            // Pins the picture at the form's corner so the overlays, once reparented, keep the
            // same offsets they had on the form.
            peImage.Top = 0;
            peImage.Left = 0;

            // Coloca os elemntos dentro da imagem
            svgImageBox_ATMOS.Parent = peImage;
            // Transparent here draws the parent's background, which is why the parent is switched
            // to the picture first.
            svgImageBox_ATMOS.BackColor = System.Drawing.Color.Transparent;

            svgImageBox_CALTARIX.Parent = peImage;
            svgImageBox_CALTARIX.BackColor = System.Drawing.Color.Transparent;

            labelControl_Atmos.Parent = peImage;
            // Overrides the designer's color, and UseForeColor must be true for the Appearance
            // color to be applied.
            labelControl_Atmos.Appearance.ForeColor = System.Drawing.Color.FromArgb(10, 76, 115);
            labelControl_Atmos.Appearance.Options.UseForeColor = true;
            labelControl_Atmos.BackColor = System.Drawing.Color.Transparent;

            labelCopyright.Parent = peImage;
            // The end year is formatted with yyyy from the clock, so the range always ends at the
            // current year.
            labelCopyright.Text = string.Format("1998 - {0:yyyy}. Orbital Tecnologia S.A.", DateTime.Now);
            labelCopyright.BackColor = System.Drawing.Color.Transparent;
            labelCopyright.ForeColor = System.Drawing.Color.White;
        }

        protected override void OnShown(EventArgs e)
        {
            // The form stays hidden while the layout pass and Refresh paint every control, then is
            // shown at full opacity, so the splash appears already drawn.
            this.Opacity = 0;
            base.OnShown(e);
            this.SuspendLayout();
            this.ResumeLayout(true);
            this.Refresh();
            this.Opacity = 1;
        }
    }
}
