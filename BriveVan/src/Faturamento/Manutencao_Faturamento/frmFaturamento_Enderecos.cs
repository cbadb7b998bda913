using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    /// <summary>
    /// Delivery addresses of the invoiced customer (UtilFaturamento opens it when ERP_FAT_NFE_ENTREGA_AUTO is set and
    /// the customer has more addresses): the customer's additional addresses (clsCliente.Enderecos_Adicionais), read
    /// only. No part names how a chosen address is written to the invoice, so the list is shown for reference.
    /// </summary>
    public class frmFaturamento_Enderecos : DevExpress.XtraEditors.XtraForm
    {
        private GridControl gridControl_Enderecos = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Enderecos" };
        private GridView gridView_Enderecos;

        public frmFaturamento_Enderecos()
        {
            Text = "Endereços de entrega";
            Width = 800;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            gridView_Enderecos = new GridView(gridControl_Enderecos);
            gridControl_Enderecos.MainView = gridView_Enderecos;
            Controls.Add(gridControl_Enderecos);
        }

        /// <summary>Lists the additional addresses of the customer of invoice iFiou_ID.</summary>
        public void Carregar(int iFiou_ID)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                string sCliente = System.Convert.ToString(objConexao.Pegar_Campo("fiou_cust_fkey", "Fiscal_Document_Out", "fiou_id", iFiou_ID.ToString(), string.Empty, false));
                clsCliente objCliente = new clsCliente(Util.Sessao.Sessao_Atual, objConexao) { ID = sCliente };
                List<clsEndereco> lstEnderecos = objCliente.Enderecos_Adicionais ?? new List<clsEndereco>();
                gridControl_Enderecos.DataSource = lstEnderecos.Select(e => new { e.Endereco_Completo, e.CEP, e.Bairro, e.Ponto_de_Referencia }).ToList();
            }
            finally
            {
                objConexao.Fechar();
            }
        }
    }
}
