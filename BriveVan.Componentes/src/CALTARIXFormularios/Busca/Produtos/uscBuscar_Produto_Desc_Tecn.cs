/*
 * Shows a product's technical description in three read-only memo boxes, one per language tab. The
 * constructor builds the tabs once. Carregar then re-reads the product by its Pkey over a fresh
 * connection, fills the three boxes and closes the connection. The product passed in only supplies
 * its key.
 */
using System;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca.Produtos
{
    /// <summary>The product search's tab of the chosen product's technical description, in its three languages.</summary>
    public class uscBuscar_Produto_Desc_Tecn : UserControl
    {
        /// <summary>
        /// The constructor makes each memo read-only, so Carregar is the only code that changes
        /// their text.
        /// </summary>
        private readonly MemoEdit memoEdit_PT = new MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_PT" };
        private readonly MemoEdit memoEdit_EN = new MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_EN" };
        private readonly MemoEdit memoEdit_ES = new MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_ES" };

        public uscBuscar_Produto_Desc_Tecn()
        {
            TabControl tabControl_Idiomas = new TabControl { Dock = DockStyle.Fill, Name = "tabControl_Idiomas" };
            // Each tab title is paired with its memo so the same setup runs once per language; the
            // order of this array is the order of the tabs.
            foreach (var (sTitulo, objMemo) in new[] { ("Português", memoEdit_PT), ("Inglês", memoEdit_EN), ("Espanhol", memoEdit_ES) })
            {
                objMemo.Properties.ReadOnly = true;
                TabPage objPagina = new TabPage(sTitulo);
                objPagina.Controls.Add(objMemo);
                tabControl_Idiomas.TabPages.Add(objPagina);
            }
            Controls.Add(tabControl_Idiomas);
        }

        public void Carregar(clsProduto objProduto)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // Only Pkey is taken from the argument and the rest is read from the database, so
                // stale fields in the passed object never reach the memos.
                clsProduto objCarregado = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = objProduto.Pkey };
                objCarregado.Carregar();

                memoEdit_PT.Text = objCarregado.Descricao_Tecnica_PT;
                memoEdit_EN.Text = objCarregado.Descricao_Tecnica_EN;
                memoEdit_ES.Text = objCarregado.Descricao_Tecnica_ES;
            }
            catch (Exception ex)
            {
                // If the read fails, the error goes to Processar_Erro and the memos keep the text
                // of the previous load.
                GlobalUtil.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Only an open connection is closed, so a connection that failed to be built or
                // never opened is left alone.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
