/*
 * Asks for free text under an instructions panel. Salvar, handed to the button setup as the
 * confirm action, blocks an empty answer when filling is mandatory and otherwise closes with OK.
 * The caller presets and reads the text through CALTARIX_Observacoes, which trims it on the way
 * out.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Global;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    /// <summary>A free text answer: instructions above a memo; OK returns the text (trimmed, or only at its end when leading spaces are kept).</summary>
    public class frmGenerico_MemoEdit : XtraForm
    {
        private readonly CALTARIX.Winforms.Componentes.CALTARIXPainelInfo caltarixPainelInfo_Instrucoes = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo { Dock = DockStyle.Top, Name = "caltarixPainelInfo_Instrucoes" };
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Observacoes" };

        public string CALTARIX_Instrucoes { set => caltarixPainelInfo_Instrucoes.CALTARIX_Mensagem = value.Trim(); }
        public bool CALTARIX_Preenchimento_Obrigatorio { get; set; } = false;
        public bool CALTARIX_Preservar_Espacos_Inicio { get; set; } = false;

        public string CALTARIX_Observacoes
        {
            // With CALTARIX_Preservar_Espacos_Inicio set, only trailing whitespace is cut, so "
            // item\n" returns "  item"; otherwise it returns "item".
            get => CALTARIX_Preservar_Espacos_Inicio ? memoEdit_Observacoes.Text.TrimEnd() : memoEdit_Observacoes.Text.Trim();
            // A null value is stored as an empty string.
            set => memoEdit_Observacoes.Text = value ?? string.Empty;
        }

        public frmGenerico_MemoEdit()
        {
            Controls.Add(memoEdit_Observacoes);
            Controls.Add(caltarixPainelInfo_Instrucoes);
            Size = new System.Drawing.Size(520, 320);
            StartPosition = FormStartPosition.CenterParent;
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Ok, Salvar);
        }

        private void Salvar()
        {
            // The check reads the raw memo text, so an answer made only of spaces or line breaks
            // counts as empty even if it would later be trimmed away.
            if (CALTARIX_Preenchimento_Obrigatorio && string.IsNullOrWhiteSpace(memoEdit_Observacoes.Text))
            {
                GlobalUtil.Mensagem.Exibir_Aviso(Idioma.CALTARIXFiltro_Preenchimento_Obrigatorio);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
