// Written from its caller uscOrdem_Servico: no part holds the service order's billing tab. It shows what of the saved
// order went out on notes (Negocios Ordem_Servico_Itens: billed products and billed services, with their totals) and
// opens the note of this order (frmOrdem_Servico_Nota: shipment of the items, of the product, or billing) for a saved
// order with a client; the order's lists are reloaded after a note is made.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriveVan._Util.Seguranca;
using BriveVan.Negocios.Servicos.Ordem_Servico;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    public class uscOrdem_Servico_Faturamento : XtraUserControl
    {
        private readonly PanelControl panelControl_Botoes = new PanelControl { Dock = DockStyle.Top, Height = 34 };
        private readonly SimpleButton simpleButton_Remessa_Itens = new SimpleButton { Dock = DockStyle.Left, Width = 130, Name = "simpleButton_Remessa_Itens", Text = "Remessa dos Itens" };
        private readonly SimpleButton simpleButton_Remessa_Produto = new SimpleButton { Dock = DockStyle.Left, Width = 130, Name = "simpleButton_Remessa_Produto", Text = "Remessa do Produto" };
        private readonly SimpleButton simpleButton_Faturar = new SimpleButton { Dock = DockStyle.Left, Width = 130, Name = "simpleButton_Faturar", Text = "Faturamento" };
        private readonly LabelControl labelControl_Totais = new LabelControl { Dock = DockStyle.Right, Name = "labelControl_Totais" };
        private readonly GridControl gridControl_Produtos = new GridControl { Dock = DockStyle.Top, Height = 180, Name = "gridControl_Produtos" };
        private readonly GridControl gridControl_Servicos = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Servicos" };
        /// <summary>
        /// Null until Novo or Carregar runs. Exibir treats null as an empty order, and the buttons
        /// that reach Gerar_Nota are enabled only when it is non-null.
        /// </summary>
        private Ordem_Servico myOrdem_Servico;

        /// <summary>
        /// Carregar fills it from the order's client and Novo leaves it as it is. Exibir enables
        /// the note buttons only while it is non-null.
        /// </summary>
        public clsCliente Cliente { get; set; }

        public uscOrdem_Servico_Faturamento()
        {
            // Both grids get the same read-only view and column set. Each FieldName must match a
            // property of Ordem_Servico_Item for its column to show data.
            foreach (GridControl objGrid in new[] { gridControl_Produtos, gridControl_Servicos })
            {
                GridView objView = new GridView(objGrid);
                objGrid.MainView = objView;
                objView.OptionsBehavior.Editable = false;
                objView.OptionsView.ShowGroupPanel = false;
                string[,] aColunas = { { "GridCol_Codigo", "Código" }, { "GridCol_Descricao", "Descrição" }, { "GridCol_UN", "UN" },
                    { "GridCol_Quantidade_Real", "Quantidade" }, { "GridCol_Unitario_Real", "Unitário" }, { "GridCol_SubTotal_Real", "SubTotal" }, { "GridCol_Observacoes", "Observações" } };
                // GetLength(0) is the row count of the two-column table, 7 here. The row index
                // becomes the column's VisibleIndex, so columns appear in table order.
                for (int i = 0; i < aColunas.GetLength(0); i++)
                    objView.Columns.Add(new GridColumn { FieldName = aColunas[i, 0], Caption = aColunas[i, 1], Visible = true, VisibleIndex = i });
            }
            simpleButton_Remessa_Itens.Click += (s, e) => Gerar_Nota(Ordem_Servico_Nota.eModo.Remessa_Itens);
            simpleButton_Remessa_Produto.Click += (s, e) => Gerar_Nota(Ordem_Servico_Nota.eModo.Remessa_Produto_Objeto);
            simpleButton_Faturar.Click += (s, e) => Gerar_Nota(Ordem_Servico_Nota.eModo.Faturamento);
            // WinForms docks the last-added control first. As a result, Remessa dos Itens ends up
            // leftmost, followed by Remessa do Produto and then Faturamento, with the totals label
            // at the right.
            panelControl_Botoes.Controls.Add(labelControl_Totais);
            panelControl_Botoes.Controls.Add(simpleButton_Faturar);
            panelControl_Botoes.Controls.Add(simpleButton_Remessa_Produto);
            panelControl_Botoes.Controls.Add(simpleButton_Remessa_Itens);
            // For the same reason, the button panel takes the top edge first, the products grid
            // sits below it, and the services grid fills the rest. If the Fill grid were added
            // last, it would be docked first and take the whole area.
            Controls.Add(gridControl_Servicos);
            Controls.Add(gridControl_Produtos);
            Controls.Add(panelControl_Botoes);
            // No order is set yet, so Exibir shows empty grids, zero totals and disabled buttons.
            Exibir();
        }

        private void Exibir()
        {
            // A null order or item list falls back to an empty list, so the grids still bind and
            // the sums below give 0.
            List<Ordem_Servico_Item> listProdutos = myOrdem_Servico?.Itens?.Itens_Faturamento_Produtos ?? new List<Ordem_Servico_Item>();
            List<Ordem_Servico_Item> listServicos = myOrdem_Servico?.Itens?.Itens_Faturamento_Servicos ?? new List<Ordem_Servico_Item>();
            gridControl_Produtos.DataSource = listProdutos;
            gridControl_Servicos.DataSource = listServicos;
            // Each total is the sum of the rows' SubTotal values in the current culture's N2
            // format. For example, product subtotals of 10.5 and 4.5 show Produtos as 15.00, using
            // the culture's separators.
            labelControl_Totais.Text = string.Format("Produtos: {0:N2}   Serviços: {1:N2}", listProdutos.Sum(i => i.GridCol_SubTotal_Real), listServicos.Sum(i => i.GridCol_SubTotal_Real));
            // The buttons need an order flagged Carregado and a client, so a new, unsaved order
            // cannot start a note.
            bool bSalva = myOrdem_Servico != null && myOrdem_Servico.Carregado && Cliente != null;
            simpleButton_Remessa_Itens.Enabled = bSalva;
            simpleButton_Remessa_Produto.Enabled = bSalva;
            simpleButton_Faturar.Enabled = bSalva;
        }

        private void Gerar_Nota(Ordem_Servico_Nota.eModo eModo)
        {
            clsOrdem_Servico objOS = myOrdem_Servico.Cabecalho.Ordem_Servico;
            // Only this order's ID is passed. A result of 0 returns early and leaves the lists as
            // they are, without a reload.
            if (frmOrdem_Servico_Nota.Abrir(FindForm(), new List<int> { objOS.ID }, eModo) == 0) return;
            // The loaded order keeps no connection, so the reload gets its own.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            myOrdem_Servico.Itens.Conexao = objConexao;
            // Carregar returns its error instead of throwing it. The error is reported, and Exibir
            // still runs, showing whatever lists the items now hold.
            Exception objErro = myOrdem_Servico.Itens.Carregar(objOS);
            objConexao.Fechar();
            myOrdem_Servico.Itens.Conexao = null;
            if (objErro != null) Util.Erros.Processar_Erro(objErro, null);
            Exibir();
        }

        public void Novo(Ordem_Servico ordem_servico)
        {
            // Swaps the order and redraws.
            myOrdem_Servico = ordem_servico;
            Exibir();
        }

        /// <summary>Returns the exception instead of throwing it; null on success.</summary>
        public Exception Carregar(Ordem_Servico ordem_servico)
        {
            try
            {
                myOrdem_Servico = ordem_servico;
                // The client is taken from the order before Exibir runs, so the button state
                // reflects the loaded client.
                Cliente = ordem_servico.Cabecalho.Ordem_Servico.Cliente;
                Exibir();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public void Validar(clsRestricoes objRestricoes)
        {
        }
    }
}
