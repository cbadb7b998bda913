/*
 * Shows a product's three notes as memo editors on the tabs of one tab control, and moves them
 * between the editors and the clsProduto given through Produto. Carregar fills the editors from
 * the object, Salvar writes the editor text back into that same object, and Limpar empties the
 * editors without touching the object. Produto must be set before Carregar or Salvar, because both
 * read myProduto.
 */
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// "Observações" section of the product register: the product's general, production-order and
    /// alert notes (clsProduto.Observacoes_Gerais / _OP / _Alerta, saved by clsProduto as prod_memo,
    /// prod_memo_producao and prod_memo_alerta).
    /// </summary>
    public class uscCad_Produto_Observacoes : DevExpress.XtraEditors.XtraUserControl, I_uscCad_Produto
    {
        /// <summary>
        /// Set only through Produto. It stays null until then, so calling Carregar or Salvar first
        /// throws a NullReferenceException.
        /// </summary>
        private clsProduto myProduto;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Observacoes = new DevExpress.XtraTab.XtraTabControl { Dock = DockStyle.Fill };
        private DevExpress.XtraEditors.MemoEdit memoEdit_Gerais = new DevExpress.XtraEditors.MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Gerais" };
        private DevExpress.XtraEditors.MemoEdit memoEdit_OP = new DevExpress.XtraEditors.MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_OP" };
        private DevExpress.XtraEditors.MemoEdit memoEdit_Alerta = new DevExpress.XtraEditors.MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Alerta" };

        /// <summary>
        /// Write-only: the section keeps this reference, and Salvar assigns that object's
        /// properties directly.
        /// </summary>
        public clsProduto Produto { set { myProduto = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Produto { get; set; }

        public uscCad_Produto_Observacoes()
        {
            Dock = DockStyle.Fill;
            // Tabs are created in array order, so Gerais comes first and Alerta last. Each memo
            // fills its own page.
            foreach (var (sTitulo, objMemo) in new[] { ("Gerais", memoEdit_Gerais), ("Ordem de Produção", memoEdit_OP), ("Alerta", memoEdit_Alerta) })
            {
                var objPagina = new DevExpress.XtraTab.XtraTabPage { Text = sTitulo };
                objPagina.Controls.Add(objMemo);
                xtraTabControl_Observacoes.TabPages.Add(objPagina);
            }
            Controls.Add(xtraTabControl_Observacoes);
        }

        public void Carregar()
        {
            memoEdit_Gerais.Text = myProduto.Observacoes_Gerais;
            memoEdit_OP.Text = myProduto.Observacoes_OP;
            memoEdit_Alerta.Text = myProduto.Observacoes_Alerta;
        }

        public void Limpar()
        {
            // The chained assignment runs right to left and gives all three editors the empty
            // string.
            memoEdit_Gerais.Text = memoEdit_OP.Text = memoEdit_Alerta.Text = string.Empty;
        }

        public void Salvar()
        {
            myProduto.Observacoes_Gerais = memoEdit_Gerais.Text;
            myProduto.Observacoes_OP = memoEdit_OP.Text;
            myProduto.Observacoes_Alerta = memoEdit_Alerta.Text;
        }

        /// <summary>
        /// Free text: nothing to check.
        /// </summary>
        public void Validar(_Util.Seguranca.clsRestricoes objRestricoes)
        {
        }
    }
}
