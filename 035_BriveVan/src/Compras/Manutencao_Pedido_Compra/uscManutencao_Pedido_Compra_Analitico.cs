using System;
using System.Windows.Forms;
using CALTARIX.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Objetos;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    /// <summary>
    /// Written from its callers: frmManutencao_Pedido_Compra's "Analítico" view (one row per purchase-order item), as its
    /// "Sintético" view is one row per order. It fetches nothing itself: Carregar asks the host through
    /// CALTARIX_Atualizar_Grid, and the host answers with Atualizar_Grid(Manutencao_Pedidos_Compra_Analitico, ID), whose
    /// Itens (Manutencao_Pedidos_Compra_Analitico_GridCol, whose GridCol_ID_Pedido is the item's order) the grid shows; the pivot view reads
    /// the same rows through GridView_Analitico. Its ribbon opens a new order or the focused one in frmPedido_Compra
    /// (as the other purchase-order lists do) and reloads, keeping that order focused, when the form returns OK.
    /// </summary>
    public class uscManutencao_Pedido_Compra_Analitico : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly GridControl gridControl_Analitico = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Analitico" };
        private readonly GridView gridView_Analitico = new GridView();
        private bool myCarregado;

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        public DevExpress.XtraEditors.XtraUserControl CALTARIX_Painel_Filtros { get; set; }

        public GridView GridView_Analitico => gridView_Analitico;

        public bool CALTARIX_Trabalhando
        {
            get => gridControl_Analitico.CALTARIX_Trabalhando_ProgressPanel();
            set
            {
                if (value) gridControl_Analitico.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_25);
                else gridControl_Analitico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscManutencao_Pedido_Compra_Analitico()
        {
            gridView_Analitico.GridControl = gridControl_Analitico;
            gridView_Analitico.Name = "gridView_Analitico";
            gridControl_Analitico.MainView = gridView_Analitico;
            gridControl_Analitico.ViewCollection.Add(gridView_Analitico);
            Controls.Add(gridControl_Analitico);
            Name = "uscManutencao_Pedido_Compra_Analitico";
            gridView_Analitico.DoubleClick += (s, e) => Detalhes();
        }

        /// <summary>The first call sets the grid up; each call asks the host to reload.</summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                gridView_Analitico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Painel_Busca = true,
                    Permitir_Filtrar_Coluna = true
                });
                myCarregado = true;
            }
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        /// <summary>Shows the items of objAnalitico and focuses sID_Item_Selecionado, else the order of the row focused before.</summary>
        public void Atualizar_Grid(Manutencao_Pedidos_Compra_Analitico objAnalitico, string sID_Item_Selecionado)
        {
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Analitico.FocusedRowHandle >= 0)
                sID_Item_Selecionado = Convert.ToString(gridView_Analitico.GetFocusedRowCellValue("GridCol_ID_Pedido"));

            gridControl_Analitico.DataSource = objAnalitico.Itens;
            if (gridView_Analitico.Columns.Count == 0) gridView_Analitico.PopulateColumns();

            for (int i = 0; i < gridView_Analitico.RowCount && !sID_Item_Selecionado.IsNullOrWhiteSpace(); i++)
            {
                if (Convert.ToString(gridView_Analitico.GetRowCellValue(i, "GridCol_ID_Pedido")) == sID_Item_Selecionado)
                {
                    gridView_Analitico.FocusedRowHandle = i;
                    break;
                }
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo.Tag = "##";
            objGrupo.CALTARIX_Criar_Botao_Novo().ItemClick += (s, e) => Novo();
            objGrupo.CALTARIX_Criar_Botao_Detalhes().ItemClick += (s, e) => Detalhes();
        }

        private void Novo()
        {
            frmPedido_Compra objForm = new frmPedido_Compra(true);
            objForm.Novo();
            if (objForm.ShowDialog() == DialogResult.OK)
                CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        private void Detalhes()
        {
            if (gridView_Analitico.FocusedRowHandle < 0) return;
            string sID = Convert.ToString(gridView_Analitico.GetFocusedRowCellValue("GridCol_ID_Pedido"));

            Util.Trabalho.Iniciar(true);
            frmPedido_Compra objForm = new frmPedido_Compra(true);
            objForm.Carregar(new clsPedido_Compra(Util.Sessao.Sessao_Atual) { ID = Convert.ToInt32(sID) });
            Util.Trabalho.Descansar();

            if (objForm.ShowDialog() == DialogResult.OK)
                CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs { ID_Item_Selecionado = sID });
        }
    }
}
