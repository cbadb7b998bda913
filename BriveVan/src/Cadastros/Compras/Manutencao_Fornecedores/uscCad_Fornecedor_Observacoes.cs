/*
 * Shows and edits the supplier's general notes in one memo that fills the control. Carregar copies
 * Observacao_Geral into the memo, Salvar copies the memo back onto the same clsFornecedor, and
 * Limpar empties only the memo. Nothing here touches the database.
 */
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    /// <summary>
    /// "Observações gerais" section of the supplier register: the supplier's general notes
    /// (clsFornecedor.Observacao_Geral, saved by clsFornecedor as dist_memo).
    /// </summary>
    public class uscCad_Fornecedor_Observacoes : DevExpress.XtraEditors.XtraUserControl, I_uscCad_Fornecedor
    {
        private clsFornecedor myFornecedor;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Observacoes" };

        /// <summary>
        /// Write-only. Carregar and Salvar read myFornecedor without a null check, so this must be
        /// set first.
        /// </summary>
        public clsFornecedor Fornecedor { set { myFornecedor = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Fornecedor { get; set; }

        public uscCad_Fornecedor_Observacoes()
        {
            Dock = DockStyle.Fill;
            Controls.Add(memoEdit_Observacoes);
        }

        public void Carregar()
        {
            memoEdit_Observacoes.Text = myFornecedor.Observacao_Geral;
        }

        public void Limpar()
        {
            memoEdit_Observacoes.Text = string.Empty;
        }

        public void Salvar()
        {
            myFornecedor.Observacao_Geral = memoEdit_Observacoes.Text;
        }

        /// <summary>
        /// Free text: nothing to check.
        /// </summary>
        public void Validar(_Util.Seguranca.clsRestricoes objRestricoes)
        {
        }
    }
}
