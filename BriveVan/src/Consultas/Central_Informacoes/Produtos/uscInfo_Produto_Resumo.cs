/*
 * Loads the product summary page: Carregar opens one SQL connection from the logon connection
 * string and hands it, with the product, to the generator summary child, which does the loading
 * itself. Any exception goes to the shared error handler instead of reaching the caller. The
 * CALTARIX_Trabalho_Iniciar/Descansar pair brackets the whole call, error or not.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Consultas.Central_Informacoes.Produtos
{
    /// <summary>
    /// "Resumos" page of the product center (uscInfo_Produto): hosts the product summaries, today the
    /// product generator summary, and loads them when the page is selected.
    /// </summary>
    public class uscInfo_Produto_Resumo : DevExpress.XtraEditors.XtraUserControl
    {
        private uscInfo_Produto_Resumo_Gerador myUscInfo_Produto_Resumo_Gerador = new uscInfo_Produto_Resumo_Gerador() { Dock = DockStyle.Fill };

        public uscInfo_Produto_Resumo()
        {
            Controls.Add(myUscInfo_Produto_Resumo_Gerador);
        }

        public void Carregar(clsProduto produto)
        {
            this.CALTARIX_Trabalho_Iniciar();
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myUscInfo_Produto_Resumo_Gerador.Carregar(objConexao, produto);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The null check covers a constructor that threw before assignment, and closing
                // only when the state is Open skips a connection that is no longer open.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
                this.CALTARIX_Trabalho_Descansar();
            }
        }
    }
}
