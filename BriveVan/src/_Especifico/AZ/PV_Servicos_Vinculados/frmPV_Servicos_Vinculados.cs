using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan._Especifico.AZ.PV_Servicos_Vinculados
{
    /// <summary>
    /// Services linked to a sales order (AZ; opened by the connector, Util_Servicos.Conector_Exibir_Matriz_Servicos_PV):
    /// the order read by its key and shown read only. No part names the linked-services list or what Retorno carries,
    /// so Retorno stays empty.
    /// </summary>
    public class frmPV_Servicos_Vinculados : DevExpress.XtraEditors.XtraForm
    {
        private PropertyGrid propertyGrid_Pedido = new PropertyGrid { Dock = DockStyle.Fill, HelpVisible = false, ToolbarVisible = false, Name = "propertyGrid_Pedido" };

        /// <summary>What the connector hands back to its caller.</summary>
        public string Retorno { get; private set; } = string.Empty;

        public frmPV_Servicos_Vinculados()
        {
            Text = "Serviços Vinculados";
            Width = 700;
            Height = 550;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(propertyGrid_Pedido);
        }

        public void Carregar(clsPedido_Venda objPedido)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                clsPedido_Venda objCarregado = new clsPedido_Venda(Util.Sessao.Sessao_Atual, objConexao) { Pkey = objPedido.Pkey };
                if (objCarregado.Carregar()) propertyGrid_Pedido.SelectedObject = objCarregado;
            }
            finally
            {
                objConexao.Fechar();
            }
        }
    }
}
