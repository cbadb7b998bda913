// Written from its caller uscOrdem_Servico: no part holds the service order's items tab. It lists the order's internal
// items (Negocios Ordem_Servico_Itens.Itens, the GridCol_* columns of Ordem_Servico_Item) and adds, changes and removes
// them through frmOrdem_Servico_Itens_Adicionar, for the order's client and warranty (which the general tab hands on) and
// the shipment movement chosen here; the order saves the changed items with itself.
using System;
using System.Windows.Forms;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Servicos.Ordem_Servico;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    /// <summary>
    /// A docked control: a top panel with Adicionar, Alterar, Excluir and the shipment movement
    /// filter, over a read-only grid bound straight to the order's item list. Every add, change or
    /// removal edits that list in place and then rebinds the grid through Atualizar_Grid.
    /// </summary>
    public class uscOrdem_Servico_Itens : XtraUserControl
    {
        private readonly PanelControl panelControl_Botoes = new PanelControl { Dock = DockStyle.Top, Height = 34 };
        private readonly SimpleButton simpleButton_Adicionar = new SimpleButton { Dock = DockStyle.Left, Width = 90, Name = "simpleButton_Adicionar", Text = "Adicionar" };
        private readonly SimpleButton simpleButton_Alterar = new SimpleButton { Dock = DockStyle.Left, Width = 90, Name = "simpleButton_Alterar", Text = "Alterar" };
        private readonly SimpleButton simpleButton_Excluir = new SimpleButton { Dock = DockStyle.Left, Width = 90, Name = "simpleButton_Excluir", Text = "Excluir" };
        /// <summary>
        /// Its selected CALTARIX_Tipo_Movimento is read again each time the item dialog opens, so a
        /// new filter choice affects only items added or changed after that.
        /// </summary>
        private readonly CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Movimento_Remessa = new CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit { Dock = DockStyle.Right, Width = 300, Name = "caltarixFiltro_Movimento_Remessa" };
        private readonly GridControl gridControl_Itens = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Itens" };
        private readonly GridView gridView_Itens;
        /// <summary>
        /// Set only by Novo or Carregar. Adicionar, Alterar and the Excluir handler use it without
        /// a null check, so one of those two must run before the buttons are used.
        /// </summary>
        private Ordem_Servico myOrdem_Servico;

        /// <summary>
        /// Carregar fills Cliente and Garantia from the order header, while Novo leaves both as
        /// they are. Each dialog opened here receives their values at that moment.
        /// </summary>
        public clsCliente Cliente { get; set; }
        public bool Garantia { get; set; }

        public uscOrdem_Servico_Itens()
        {
            gridView_Itens = new GridView(gridControl_Itens);
            gridControl_Itens.MainView = gridView_Itens;
            // Cells are never edited in the grid; every change goes through the item dialog, so
            // the item's CRUD state is set here.
            gridView_Itens.OptionsBehavior.Editable = false;
            // Each row pairs a field name with its caption, and row i becomes the column with
            // VisibleIndex i, so the row order is the on-screen column order.
            string[,] aColunas = {
                { "GridCol_Codigo", "Código" }, { "GridCol_Descricao", "Descrição" }, { "GridCol_UN", "UN" },
                { "GridCol_Quantidade_Prevista", "Qtde Prevista" }, { "GridCol_Unitario_Previsto", "Unitário Previsto" }, { "GridCol_SubTotal_Previsto", "SubTotal Previsto" },
                { "GridCol_Quantidade_Real", "Qtde Real" }, { "GridCol_Unitario_Real", "Unitário Real" }, { "GridCol_SubTotal_Real", "SubTotal Real" },
                { "GridCol_Movimenta_Estoque", "Estoque" }, { "GridCol_Sai_Impresso", "Impresso" }, { "GridCol_Garantia", "Garantia" }, { "GridCol_Observacoes", "Observações" } };
            for (int i = 0; i < aColunas.GetLength(0); i++)
                gridView_Itens.Columns.Add(new GridColumn { FieldName = aColunas[i, 0], Caption = aColunas[i, 1], Visible = true, VisibleIndex = i });

            simpleButton_Adicionar.Click += (s, e) => Adicionar();
            simpleButton_Alterar.Click += (s, e) => Alterar();
            gridView_Itens.DoubleClick += (s, e) => Alterar();
            simpleButton_Excluir.Click += (s, e) =>
            {
                // Focado is read both before and after the question. The handler stops when no
                // item row is focused or the answer is anything but Yes.
                if (Focado() == null || Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) != DialogResult.Yes) return;
                myOrdem_Servico.Itens.Excluir(Focado());
                Atualizar_Grid();
            };
            // With Dock Left, the control added last takes the edge, so this order shows the
            // buttons left to right as Adicionar, Alterar, Excluir.
            panelControl_Botoes.Controls.Add(caltarixFiltro_Movimento_Remessa);
            panelControl_Botoes.Controls.Add(simpleButton_Excluir);
            panelControl_Botoes.Controls.Add(simpleButton_Alterar);
            panelControl_Botoes.Controls.Add(simpleButton_Adicionar);
            // The Fill grid is added before the Top panel, so the panel docks first and the grid
            // takes the space below it.
            Controls.Add(gridControl_Itens);
            Controls.Add(panelControl_Botoes);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Set before CALTARIX_Carregar, so the list is built without an "all" entry.
            caltarixFiltro_Movimento_Remessa.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Movimento_Remessa.CALTARIX_Carregar(objConexao);
            objConexao.Fechar();
        }

        private Ordem_Servico_Item Focado()
        {
            // Null when no row is focused or the focused row is not an Ordem_Servico_Item; Alterar
            // and Excluir take that as nothing to do.
            return gridView_Itens.GetFocusedRow() as Ordem_Servico_Item;
        }

        private void Atualizar_Grid()
        {
            // The null-conditionals bind null, which gives an empty grid, when no order or item
            // collection is set. RefreshDataSource then makes the grid re-read the list after
            // in-place changes.
            gridControl_Itens.DataSource = myOrdem_Servico?.Itens?.Itens;
            gridControl_Itens.RefreshDataSource();
        }

        /// <summary>Retry on the dialog adds the item and opens it again for another.</summary>
        private void Adicionar()
        {
            DialogResult eResultado;
            do
            {
                frmOrdem_Servico_Itens_Adicionar objForm = new frmOrdem_Servico_Itens_Adicionar(Cliente, caltarixFiltro_Movimento_Remessa.CALTARIX_Tipo_Movimento, Garantia);
                eResultado = objForm.ShowDialog();
                // Example: Retry, Retry, then Cancel adds two items; OK adds one and ends the
                // loop; any other result adds nothing.
                if (eResultado == DialogResult.OK || eResultado == DialogResult.Retry)
                    myOrdem_Servico.Itens.Adicionar(objForm.Item, Ordem_Servico_Item.eCRUD_Situacao.Inserido);
            } while (eResultado == DialogResult.Retry);
            Atualizar_Grid();
        }

        /// <summary>The changed line takes the old one's place; a line already saved is marked changed, a new one stays new.</summary>
        private void Alterar()
        {
            Ordem_Servico_Item objItem = Focado();
            if (objItem == null) return;
            frmOrdem_Servico_Itens_Adicionar objForm = new frmOrdem_Servico_Itens_Adicionar(Cliente, caltarixFiltro_Movimento_Remessa.CALTARIX_Tipo_Movimento, Garantia);
            // The dialog opens filled with the focused item. Any result other than OK leaves the
            // list untouched.
            objForm.Carregar(objItem);
            if (objForm.ShowDialog() != DialogResult.OK) return;
            // A fresh item under the current session takes the dialog's values, so the grid's row
            // object is replaced rather than edited.
            Ordem_Servico_Item objNovo = new Ordem_Servico_Item(Util.Sessao.Sessao_Atual);
            objNovo.Carregar(objForm.Item);
            objNovo.CRUD_Situacao = objItem.CRUD_Situacao == Ordem_Servico_Item.eCRUD_Situacao.Inserido ? Ordem_Servico_Item.eCRUD_Situacao.Inserido : Ordem_Servico_Item.eCRUD_Situacao.Alterado;
            // Written at the old item's index, so the row keeps its place in the list and in the
            // grid.
            myOrdem_Servico.Itens.Itens[myOrdem_Servico.Itens.Itens.IndexOf(objItem)] = objNovo;
            Atualizar_Grid();
        }

        public void Novo(Ordem_Servico ordem_servico)
        {
            myOrdem_Servico = ordem_servico;
            Atualizar_Grid();
        }

        /// <summary>Returns the exception instead of throwing it; null on success.</summary>
        public Exception Carregar(Ordem_Servico ordem_servico)
        {
            try
            {
                myOrdem_Servico = ordem_servico;
                // A missing header or order throws inside the try and comes back as the returned
                // exception; by then myOrdem_Servico is already set.
                Cliente = ordem_servico.Cabecalho.Ordem_Servico.Cliente;
                Garantia = ordem_servico.Cabecalho.Ordem_Servico.Produto_Em_Garantia;
                Atualizar_Grid();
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
