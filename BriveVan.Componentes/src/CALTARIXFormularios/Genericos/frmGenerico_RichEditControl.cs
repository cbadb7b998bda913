/*
 * Collects formatted text in a rich edit control under an instructions panel, and Salvar closes
 * with OK once the mandatory rule is met. The editor is public, so the caller reads the result
 * from it directly.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Global;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    /// <summary>A formatted text answer (HTML) typed in a rich edit control under the instructions.</summary>
    public class frmGenerico_RichEditControl : XtraForm
    {
        private readonly CALTARIX.Winforms.Componentes.CALTARIXPainelInfo caltarixPainelInfo_Instrucoes = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo { Dock = DockStyle.Top, Name = "caltarixPainelInfo_Instrucoes" };
        /// <summary>
        /// It is public but readonly: callers may read or preload its content but cannot replace
        /// the control that was added to the form.
        /// </summary>
        public readonly DevExpress.XtraRichEdit.RichEditControl richEditControl_Texto = new DevExpress.XtraRichEdit.RichEditControl { Dock = DockStyle.Fill, Name = "richEditControl_Texto" };

        public string Instrucoes { set => caltarixPainelInfo_Instrucoes.CALTARIX_Mensagem = value.Trim(); }
        public bool Preenchimento_Obrigatorio { get; set; } = false;

        public frmGenerico_RichEditControl()
        {
            Controls.Add(richEditControl_Texto);
            Controls.Add(caltarixPainelInfo_Instrucoes);
            Size = new System.Drawing.Size(720, 520);
            StartPosition = FormStartPosition.CenterParent;
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Ok, Salvar, true);
        }

        private void Salvar()
        {
            // Text is the plain text of the document, so content with nothing but whitespace
            // counts as empty even when it carries formatting.
            if (Preenchimento_Obrigatorio && string.IsNullOrWhiteSpace(richEditControl_Texto.Text))
            {
                GlobalUtil.Mensagem.Exibir_Aviso(Idioma.CALTARIXFiltro_Preenchimento_Obrigatorio);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
