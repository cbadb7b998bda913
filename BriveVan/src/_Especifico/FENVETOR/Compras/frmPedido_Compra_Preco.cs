// Written from its callers (FENVETOR/Compras/UtilCompras.cs, Ajustar_Pedido_Compra): the price window that opens, modal,
// over a purchase order just saved (ID = buyo_id) before the order's codes, seal and instalments are adjusted. It loads
// the order through clsPedido_Compra and lists its items' code, description, quantity, unit price and total, so the
// buyer checks the prices; OK closes it. No part says where changed prices would go, so it edits none.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Especifico.FENVETOR.Compras
{
    public class frmPedido_Compra_Preco : XtraForm
    {
        private readonly GridControl gridControl_Itens = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Itens = new GridView();

        /// <summary>The purchase order (buyo_id).</summary>
        public int ID { get; set; } = int.MinValue;

        public frmPedido_Compra_Preco()
        {
            Text = "Preços do Pedido de Compra";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 360);
            gridControl_Itens.MainView = gridView_Itens;
            gridView_Itens.OptionsBehavior.Editable = false;
            Controls.Add(gridControl_Itens);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Close, false);
            Load += (s, e) => Carregar();
        }

        private void Carregar()
        {
            var dtItens = new DataTable();
            dtItens.Columns.Add("Codigo", typeof(string));
            dtItens.Columns.Add("Descricao", typeof(string));
            dtItens.Columns.Add("Quantidade", typeof(decimal));
            dtItens.Columns.Add("Unitario", typeof(decimal));
            dtItens.Columns.Add("Total", typeof(decimal));
            try
            {
                var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    var objPedido = new clsPedido_Compra(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };
                    objPedido.Carregar();
                    Text = $"Preços do Pedido de Compra {objPedido.Numero}";
                    foreach (clsPedido_Compra_Item objItem in objPedido.Itens)
                        dtItens.Rows.Add(objItem.Produto?.Codigo, objItem.Descricao_Produto, objItem.Quantidade, objItem.Unitario, objItem.Quantidade * objItem.Unitario);
                }
                finally
                {
                    objConexao.Fechar();
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            gridControl_Itens.DataSource = dtItens;
        }
    }
}
