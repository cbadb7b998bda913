/*
 * Shows one sales order release request in a PropertyGrid. On Load it opens a connection, builds a
 * clsPedido_Venda_Solicitacao_Liberacao for the current session with the given ID, and shows it
 * only when Carregar returns true. The connection is closed in finally either way.
 */
using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    /// <summary>
    /// One sales order release request (the billing requests grid opens it by solbp_id): the request read through
    /// clsPedido_Venda_Solicitacao_Liberacao, shown read only.
    /// </summary>
    public class frmSolicitacao_Liberacao : DevExpress.XtraEditors.XtraForm
    {
        private PropertyGrid propertyGrid_Solicitacao = new PropertyGrid { Dock = DockStyle.Fill, HelpVisible = false, ToolbarVisible = false, Name = "propertyGrid_Solicitacao" };

        /// <summary>The request's ID (solbp_id).</summary>
        public string ID { get; set; } = string.Empty;

        public frmSolicitacao_Liberacao()
        {
            Text = "Solicitação de Liberação";
            Width = 700;
            Height = 550;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(propertyGrid_Solicitacao);
            Load += (s, e) =>
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    clsPedido_Venda_Solicitacao_Liberacao objSolicitacao = new clsPedido_Venda_Solicitacao_Liberacao(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };
                    // When Carregar returns false the grid stays empty and no message is shown.
                    if (objSolicitacao.Carregar())
                        propertyGrid_Solicitacao.SelectedObject = objSolicitacao;
                }
                finally
                {
                    objConexao.Fechar();
                }
            };
        }
    }
}
