/*
 * Displays caller-supplied HTML in a read-only rich edit control, with an instructions panel
 * docked above it. Both texts are pushed in through write-only properties.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    /// <summary>Shows an HTML text, read only, under the instructions.</summary>
    public class frmGenerico_HTML : XtraForm
    {
        private readonly CALTARIX.Winforms.Componentes.CALTARIXPainelInfo caltarixPainelInfo_Instrucoes = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo { Dock = DockStyle.Top, Name = "caltarixPainelInfo_Instrucoes" };
        private readonly DevExpress.XtraRichEdit.RichEditControl richEditControl_HTML = new DevExpress.XtraRichEdit.RichEditControl { Dock = DockStyle.Fill, Name = "richEditControl_HTML", ReadOnly = true };

        /// <summary>
        /// Trim runs on the given value, so null instructions throw NullReferenceException.
        /// </summary>
        public string CALTARIX_Instrucoes { set => caltarixPainelInfo_Instrucoes.CALTARIX_Mensagem = value.Trim(); }
        public string CALTARIX_HTML { set => richEditControl_HTML.HtmlText = value; }

        public frmGenerico_HTML()
        {
            // The Fill editor is added before the Top panel because WinForms docks controls in
            // reverse order of the collection; swapping them would let the editor cover the panel.
            Controls.Add(richEditControl_HTML);
            Controls.Add(caltarixPainelInfo_Instrucoes);
            Size = new System.Drawing.Size(720, 520);
            StartPosition = FormStartPosition.CenterParent;
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this, true);
        }
    }
}
