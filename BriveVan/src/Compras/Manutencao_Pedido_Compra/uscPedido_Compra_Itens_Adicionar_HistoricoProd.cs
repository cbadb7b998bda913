using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Objetos;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    /// <summary>
    /// Written from its callers (uscPedido_Compra_Itens_Adicionar.Designer.cs): the purchase history of the product being added
    /// to a purchase order. Carregar_Historico lists the product's purchase-order items (Negocios' Manutencao_Pedidos_Compra_Analitico,
    /// filtered by product and, when one is given, by the order's supplier; imported-origin items only for an imported order),
    /// newest first, in a read-only grid; Dados holds them (columns Pedido, Emissão, Fornecedor, Qtde, Preço, %Desconto, %ICMS, %IPI:
    /// the item dialog takes Preço, %ICMS and %IPI from the first row) and CALTARIX_Carregou_Historico follows each load.
    /// </summary>
    public class uscPedido_Compra_Itens_Adicionar_HistoricoProd : UserControl
    {
        private readonly DevExpress.XtraGrid.GridControl gridControl_Historico = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Historico" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Historico = new DevExpress.XtraGrid.Views.Grid.GridView();

        public string CALTARIX_Prod_Pkey { get; set; } = string.Empty;
        public string CALTARIX_Dist_Pkey { get; set; } = string.Empty;
        public bool CALTARIX_Importacao { get; set; }

        /// <summary>The last history loaded (one table), null before the first load or after Limpar_Historico.</summary>
        public DataSet Dados { get; private set; }

        public event EventHandler CALTARIX_Carregou_Historico;

        public uscPedido_Compra_Itens_Adicionar_HistoricoProd()
        {
            gridView_Historico.GridControl = gridControl_Historico;
            gridView_Historico.Name = "gridView_Historico";
            gridView_Historico.OptionsBehavior.Editable = false;
            gridControl_Historico.MainView = gridView_Historico;
            gridControl_Historico.ViewCollection.Add(gridView_Historico);
            Controls.Add(gridControl_Historico);
            Name = "uscPedido_Compra_Itens_Adicionar_HistoricoProd";
        }

        public void Limpar_Historico()
        {
            Dados = null;
            gridControl_Historico.DataSource = null;
        }

        public void Carregar_Historico()
        {
            Limpar_Historico();
            if (string.IsNullOrWhiteSpace(CALTARIX_Prod_Pkey)) return;

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                Manutencao_Pedidos_Compra_Analitico objItens = new Manutencao_Pedidos_Compra_Analitico(Util.Sessao.Sessao_Atual, objConexao);
                objItens.Filtros.Produto = new clsProduto(Util.Sessao.Sessao_Atual) { Pkey = CALTARIX_Prod_Pkey };
                if (!string.IsNullOrWhiteSpace(CALTARIX_Dist_Pkey)) objItens.Filtros.Fornecedores_SQL_IN = "'" + CALTARIX_Dist_Pkey.Replace("'", "''") + "'";
                objItens.Filtros.Apenas_Origem_Importado = CALTARIX_Importacao;

                Exception ex = objItens.Atualizar_Grid(CancellationToken.None);
                if (ex != null)
                {
                    Util.Erros.Processar_Erro(ex);
                    return;
                }

                DataTable dtHistorico = new DataTable("Historico");
                dtHistorico.Columns.Add("Pedido", typeof(string));
                dtHistorico.Columns.Add("Emissão", typeof(DateTime));
                dtHistorico.Columns.Add("Fornecedor", typeof(string));
                dtHistorico.Columns.Add("Qtde", typeof(decimal));
                dtHistorico.Columns.Add("Preço", typeof(decimal));
                dtHistorico.Columns.Add("%Desconto", typeof(decimal));
                dtHistorico.Columns.Add("%ICMS", typeof(decimal));
                dtHistorico.Columns.Add("%IPI", typeof(decimal));
                foreach (Manutencao_Pedidos_Compra_Analitico_GridCol item in objItens.Itens.OrderByDescending(i => i.GridCol_Emissao).ThenByDescending(i => i.GridCol_ID_Pedido))
                    dtHistorico.Rows.Add(item.GridCol_Numero_Pedido, item.GridCol_Emissao, item.GridCol_Fornecedor_Fantasia, item.GridCol_Qtde_Encomendada, item.GridCol_Unitario, item.GridCol_Desconto_Perc, item.GridCol_ICMS_Perc, item.GridCol_IPI_Perc);

                Dados = new DataSet();
                Dados.Tables.Add(dtHistorico);
                gridControl_Historico.DataSource = dtHistorico;
                gridView_Historico.PopulateColumns();
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            CALTARIX_Carregou_Historico?.Invoke(this, EventArgs.Empty);
        }
    }
}
