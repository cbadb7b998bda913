/*
 * Edits profession, professional registration and résumé on a clsFornecedor handed in through the
 * write-only Fornecedor property. Carregar copies the three fields into the editors, Salvar copies
 * the editor text back onto the same object, and Limpar blanks all three; none of them touches the
 * database. Fornecedor must be set before Carregar or Salvar, which read myFornecedor without a
 * null check.
 */
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    /// <summary>
    /// "Profissional" section of the supplier register (a supplier who is a person): profession, professional
    /// registration and résumé (clsFornecedor.Profissao, Registro_Profissional, Curriculo).
    /// </summary>
    public class uscCad_Fornecedor_Profissional : DevExpress.XtraEditors.XtraUserControl, I_uscCad_Fornecedor
    {
        private clsFornecedor myFornecedor;
        private DevExpress.XtraEditors.TextEdit textEdit_Profissao = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Profissao" };
        private DevExpress.XtraEditors.TextEdit textEdit_Registro = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Registro" };
        private DevExpress.XtraEditors.MemoEdit memoEdit_Curriculo = new DevExpress.XtraEditors.MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Curriculo" };

        public clsFornecedor Fornecedor { set { myFornecedor = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Fornecedor { get; set; }

        public uscCad_Fornecedor_Profissional()
        {
            Dock = DockStyle.Fill;
            // Docked controls are laid out from the last added: the résumé fills what the two lines leave.
            Controls.Add(memoEdit_Curriculo);
            // Each label is added right after its editor, so with docking taken from the last
            // added it sits above that editor. On screen this gives Profissão, its box, Registro
            // profissional, its box, then Currículo with the memo below.
            Controls.Add(new Label { Text = "Currículo", Dock = DockStyle.Top });
            Controls.Add(textEdit_Registro);
            Controls.Add(new Label { Text = "Registro profissional", Dock = DockStyle.Top });
            Controls.Add(textEdit_Profissao);
            Controls.Add(new Label { Text = "Profissão", Dock = DockStyle.Top });
        }

        public void Carregar()
        {
            textEdit_Profissao.Text = myFornecedor.Profissao;
            textEdit_Registro.Text = myFornecedor.Registro_Profissional;
            memoEdit_Curriculo.Text = myFornecedor.Curriculo;
        }

        public void Limpar()
        {
            // The chained assignment runs right to left, so string.Empty reaches all three
            // editors.
            textEdit_Profissao.Text = textEdit_Registro.Text = memoEdit_Curriculo.Text = string.Empty;
        }

        public void Salvar()
        {
            myFornecedor.Profissao = textEdit_Profissao.Text;
            myFornecedor.Registro_Profissional = textEdit_Registro.Text;
            myFornecedor.Curriculo = memoEdit_Curriculo.Text;
        }

        /// <summary>
        /// Free text: nothing to check.
        /// </summary>
        public void Validar(_Util.Seguranca.clsRestricoes objRestricoes)
        {
        }
    }
}
