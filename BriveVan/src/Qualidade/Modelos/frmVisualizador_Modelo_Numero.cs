/*
 * Prompts for a model number in one large centered text box: Enter closes with OK only if text is
 * present, Escape cancels, and the caller then reads the trimmed value.
 */
using System;
using System.Windows.Forms;

namespace BriveVan.Qualidade.Modelos
{
    public partial class frmVisualizador_Modelo_Numero : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Trimmed, so surrounding spaces never reach the caller.
        /// </summary>
        public string CALTARIX_Modelo { get { return textEdit_Modelo.Text.Trim(); } }

        public frmVisualizador_Modelo_Numero()
        {
            InitializeComponent();
        }

        private void frmVisualizador_Modelo_Numero_Load(object sender, EventArgs e)
        {
            this.Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_48.Atmos_1.GetHicon());

            textEdit_Modelo.KeyDown += TextEdit_Modelo_KeyDown;
        }

        private void TextEdit_Modelo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Blank or whitespace-only input leaves the dialog open.
                if(!string.IsNullOrWhiteSpace(textEdit_Modelo.Text))
                    this.DialogResult = DialogResult.OK;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Setting DialogResult closes the form when it is shown modally.
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
