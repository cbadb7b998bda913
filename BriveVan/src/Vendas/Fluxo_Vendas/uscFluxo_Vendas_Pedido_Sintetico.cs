/*
 * Shows sales orders in a read-only grid under a docked filter panel, but never fetches rows
 * itself. Carregar, the Atualizar button and an order saved from Novo or Detalhar all raise
 * CALTARIX_Atualizar_Grid with a key. Atualizar_Grid, called from outside, takes the rows and a
 * key and refocuses the matching GridCol_ID_Pedido row. Ribbon buttons exist only after
 * Criar_Ribbon has run.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Vendas.Pedidos;
using DevExpress.XtraEditors;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    /// <summary>
    /// Written from its callers (uscFluxo_Vendas_Pedido_Analitico.cs, whose print buttons are keyed by its name; the order side's
    /// counterpart of uscFluxo_Vendas_Pedido_Sintetico): the sales flow's synthetic order list, one row per order, as its
    /// analytic sibling is laid out: the shared filter panel docked on top (CALTARIX_Painel_Filtros), a
    /// read-only grid (GridView_Sintetico, the synthetic pivot's data) over Manutencao_Pedido_Sintetico's
    /// rows handed in by the host (Atualizar_Grid, refocusing the order ID given or the one focused), the progress panel while the
    /// host loads (CALTARIX_Trabalhando). Carregar and the ribbon's Atualizar ask the host for the rows (CALTARIX_Atualizar_Grid);
    /// Novo and Detalhes open the sales-order screen (Util.Navegacao_Rapida) and ask for the rows again
    /// when an order was saved; Fechar closes the window.
    /// </summary>
    public class uscFluxo_Vendas_Pedido_Sintetico : XtraUserControl
    {
        private readonly Form myOwner;
        private uscFluxo_Vendas_Pedido_Filtro myUsc_Filtro;
        /// <summary>
        /// Holds whichever filter panel CALTARIX_Painel_Filtros sets; setting it again replaces the
        /// one shown.
        /// </summary>
        private readonly XtraUserControl xtraUserControl_Filtro = new XtraUserControl { Dock = DockStyle.Top, Height = 132, Name = "xtraUserControl_Filtro" };
        private readonly DevExpress.XtraGrid.GridControl gridControl_Sintetico = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Sintetico" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        public DevExpress.XtraGrid.Views.Grid.GridView GridView_Sintetico => gridView_Sintetico;

        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
            // Only the progress panel is toggled here; no buttons are disabled while it shows.
            set
            {
                if (value) gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscFluxo_Vendas_Pedido_Filtro CALTARIX_Painel_Filtros
        {
            get { return myUsc_Filtro; }
            set
            {
                myUsc_Filtro = value;
                xtraUserControl_Filtro.Controls.Clear();
                xtraUserControl_Filtro.Controls.Add(myUsc_Filtro);
            }
        }

        public uscFluxo_Vendas_Pedido_Sintetico(Form owner)
        {
            myOwner = owner;
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            // The grid is read-only, so opening an order goes through the double click or the
            // Detalhes button.
            gridView_Sintetico.OptionsBehavior.Editable = false;
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.ViewCollection.Add(gridView_Sintetico);
            // The grid is added before the filter holder so the Top panel docks first and the Fill
            // grid takes only the space below it.
            Controls.Add(gridControl_Sintetico);
            Controls.Add(xtraUserControl_Filtro);
            Name = "uscFluxo_Vendas_Pedido_Sintetico";

            // Double clicks go through Detalhar's focused-row check, so nothing opens when no row
            // is focused.
            gridView_Sintetico.DoubleClick += (s, e) => Detalhar();
        }

        public void Carregar()
        {
            // An empty key lets Atualizar_Grid fall back to the row focused at that moment.
            Pedir_Atualizacao(string.Empty);
        }

        public void Atualizar_Grid(Manutencao_Pedido_Sintetico objSintetico, string sID_Item_Selecionado)
        {
            // Convert.ToString turns a null cell into an empty string, so a focused row without an
            // ID gives no refocus instead of throwing.
            if (string.IsNullOrWhiteSpace(sID_Item_Selecionado) && gridView_Sintetico.FocusedRowHandle >= 0)
                sID_Item_Selecionado = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID_Pedido"));

            gridControl_Sintetico.DataSource = objSintetico.Itens;
            // Columns are built once from the first data source; later reloads keep the existing
            // columns.
            if (gridView_Sintetico.Columns.Count == 0) gridView_Sintetico.PopulateColumns();

            // With no key, focus stays wherever swapping the data source left it.
            if (string.IsNullOrWhiteSpace(sID_Item_Selecionado)) return;
            // RowCount counts only rows passing the current filter, so a filtered-out order is not
            // refocused. If the key is "42" and row 3 holds 42, row 3 gets focus and the search
            // stops.
            for (int i = 0; i < gridView_Sintetico.RowCount; i++)
            {
                if (Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "GridCol_ID_Pedido")) == sID_Item_Selecionado)
                {
                    gridView_Sintetico.FocusedRowHandle = i;
                    break;
                }
            }
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup grupoRibbonPage_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            grupoRibbonPage_Principal.Tag = "##";
            grupoRibbonPage_Principal.CALTARIX_Criar_Botao_Novo().ItemClick += (s, e) => Novo();
            grupoRibbonPage_Principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += (s, e) => Detalhar();
            grupoRibbonPage_Principal.CALTARIX_Criar_Botao_Atualizar().ItemClick += (s, e) => Pedir_Atualizacao(string.Empty);

            DevExpress.XtraBars.Ribbon.RibbonPageGroup grupoRibbonPage_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            grupoRibbonPage_Fechar.Tag = "##";
            // With no parent form, the click does nothing.
            grupoRibbonPage_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm?.Close();
        }

        private void Novo()
        {
            // The error is handled first, but a returned order ID still triggers a reload that
            // focuses the new order.
            Exception exErro = Util.Navegacao_Rapida.Novo_Tela_Pedido_Venda(myOwner, out string sSelo_ID);
            if (exErro != null) Util.Erros.Processar_Erro(exErro);
            if (!string.IsNullOrWhiteSpace(sSelo_ID)) Pedir_Atualizacao(sSelo_ID);
        }

        private void Detalhar()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            // The ID is kept as text to serve as the refocus key and converted to int for the
            // order screen.
            string sSelo_ID = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID_Pedido"));
            Exception exErro = Util.Navegacao_Rapida.Detalhar_Tela_Pedido_Venda(myOwner, Convert.ToInt32(sSelo_ID), true, out bool bSalvou);
            // Runs whether or not the screen returned an error, before that error is processed.
            Util.Trabalho.Descansar();
            if (exErro != null) Util.Erros.Processar_Erro(exErro);
            // Nothing is reloaded unless the screen reports a save; the reload then refocuses this
            // order.
            if (bSalvou) Pedir_Atualizacao(sSelo_ID);
        }

        private void Pedir_Atualizacao(string sID_Item_Selecionado)
        {
            // With no subscriber the request is dropped and the grid keeps its rows.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs { ID_Item_Selecionado = sID_Item_Selecionado });
        }
    }
}
