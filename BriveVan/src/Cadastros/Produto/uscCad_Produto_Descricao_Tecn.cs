/*
 * Edits the product's technical description in three languages, one memo per tab. Carregar copies
 * the three texts from the clsProduto given through Produto into the memos. Salvar copies the
 * memos back into that same object, and Limpar empties them. Carregar and Salvar read Produto
 * without a null check, so it must be set before either is called.
 */
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// "Descrição técnica" section of the product register: the technical description in Portuguese,
    /// English and Spanish (clsProduto.Descricao_Tecnica_PT / _EN / _ES, saved by clsProduto as
    /// prod_desc_tecn, prod_desc_tecn_en and prod_desc_tecn_es).
    /// </summary>
    public class uscCad_Produto_Descricao_Tecn : DevExpress.XtraEditors.XtraUserControl, I_uscCad_Produto
    {
        /// <summary>
        /// Set through Produto; this is the object that Carregar reads and Salvar writes.
        /// </summary>
        private clsProduto myProduto;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Descricao = new DevExpress.XtraTab.XtraTabControl { Dock = DockStyle.Fill };
        private DevExpress.XtraEditors.MemoEdit memoEdit_PT = new DevExpress.XtraEditors.MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_PT" };
        private DevExpress.XtraEditors.MemoEdit memoEdit_EN = new DevExpress.XtraEditors.MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_EN" };
        private DevExpress.XtraEditors.MemoEdit memoEdit_ES = new DevExpress.XtraEditors.MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_ES" };

        public clsProduto Produto { set { myProduto = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Produto { get; set; }

        public uscCad_Produto_Descricao_Tecn()
        {
            Dock = DockStyle.Fill;
            // Tabs follow the array's order: Português first, then Inglês and Espanhol, each tab
            // holding one memo that fills it.
            foreach (var (sTitulo, objMemo) in new[] { ("Português", memoEdit_PT), ("Inglês", memoEdit_EN), ("Espanhol", memoEdit_ES) })
            {
                var objPagina = new DevExpress.XtraTab.XtraTabPage { Text = sTitulo };
                objPagina.Controls.Add(objMemo);
                xtraTabControl_Descricao.TabPages.Add(objPagina);
            }
            Controls.Add(xtraTabControl_Descricao);
        }

        public void Carregar()
        {
            memoEdit_PT.Text = myProduto.Descricao_Tecnica_PT;
            memoEdit_EN.Text = myProduto.Descricao_Tecnica_EN;
            memoEdit_ES.Text = myProduto.Descricao_Tecnica_ES;
        }

        /// <summary>
        /// Clears only the memos. The clsProduto keeps its texts until Salvar copies the empty
        /// memos into it.
        /// </summary>
        public void Limpar()
        {
            memoEdit_PT.Text = memoEdit_EN.Text = memoEdit_ES.Text = string.Empty;
        }

        /// <summary>
        /// Writes into the in-memory clsProduto only; nothing here touches the database.
        /// </summary>
        public void Salvar()
        {
            myProduto.Descricao_Tecnica_PT = memoEdit_PT.Text;
            myProduto.Descricao_Tecnica_EN = memoEdit_EN.Text;
            myProduto.Descricao_Tecnica_ES = memoEdit_ES.Text;
        }

        /// <summary>
        /// Free text: nothing to check.
        /// </summary>
        public void Validar(_Util.Seguranca.clsRestricoes objRestricoes)
        {
        }
    }
}
