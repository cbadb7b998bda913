using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan.Consultas.Central_Informacoes.Pedido_Venda
{
    /// <summary>
    /// Information centre of a sales order (opened from the customer and salesperson centres, the billing screens,
    /// manual release and the connector): Carregar reads the order by its Pkey or ID through clsPedido_Venda and the
    /// form shows its data.
    /// </summary>
    public class frmInfo_PV : DevExpress.XtraEditors.XtraForm
    {
        private PropertyGrid propertyGrid_Pedido = new PropertyGrid { Dock = DockStyle.Fill, HelpVisible = false, ToolbarVisible = false, Name = "propertyGrid_Pedido" };

        public frmInfo_PV()
        {
            Text = "Pedido de Venda";
            Width = 700;
            Height = 600;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(propertyGrid_Pedido);
        }

        /// <summary>Reads the order with objPedido's Pkey (or ID); false when no order has it.</summary>
        public bool Carregar(clsPedido_Venda objPedido)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                clsPedido_Venda objCarregado = new clsPedido_Venda(Util.Sessao.Sessao_Atual, objConexao) { Pkey = objPedido.Pkey, ID = objPedido.ID };
                if (!objCarregado.Carregar()) return false;
                Text = "Pedido de Venda " + objCarregado.ID;
                propertyGrid_Pedido.SelectedObject = objCarregado;
                return true;
            }
            finally
            {
                objConexao.Fechar();
            }
        }
    }
}
