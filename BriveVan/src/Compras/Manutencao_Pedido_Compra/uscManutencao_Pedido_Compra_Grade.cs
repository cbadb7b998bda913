using System;
using System.Collections;
using System.Windows.Forms;
using CALTARIX.Extensions;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Objetos;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    /// <summary>
    /// Written from its callers: what frmManutencao_Pedido_Compra's two grid views, uscManutencao_Pedido_Compra_Sintetico
    /// (one row per order) and uscManutencao_Pedido_Compra_Analitico (one row per item), share. Neither fetches anything:
    /// Carregar asks the host through CALTARIX_Atualizar_Grid, and the host answers with the view's Atualizar_Grid, which
    /// shows the rows of Negocios' Manutencao_Pedidos_Compra_Sintetico / _Analitico (GridCol_*, GridCol_ID_Pedido being
    /// the order) and refocuses the order asked for, else the one focused before. The ribbon opens a new order or the
    /// focused row's order in frmPedido_Compra, as the other purchase-order lists do, and asks the host to reload,
    /// keeping that order focused, when the form returns OK.
    /// </summary>
    public abstract class uscManutencao_Pedido_Compra_Grade : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly GridControl gridControl_Pedidos = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Pedidos" };
        protected readonly GridView gridView_Pedidos = new GridView();
        private bool myCarregado;

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        public DevExpress.XtraEditors.XtraUserControl CALTARIX_Painel_Filtros { get; set; }

        public bool CALTARIX_Trabalhando
        {
            get => gridControl_Pedidos.CALTARIX_Trabalhando_ProgressPanel();
            set
            {
                if (value) gridControl_Pedidos.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_25);
                else gridControl_Pedidos.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        protected uscManutencao_Pedido_Compra_Grade()
        {
            gridView_Pedidos.GridControl = gridControl_Pedidos;
            gridView_Pedidos.Name = "gridView_Pedidos";
            gridControl_Pedidos.MainView = gridView_Pedidos;
            gridControl_Pedidos.ViewCollection.Add(gridView_Pedidos);
            Controls.Add(gridControl_Pedidos);
            gridView_Pedidos.DoubleClick += (s, e) => Detalhes();
        }

        /// <summary>The first call sets the grid up; each call asks the host to reload.</summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                gridView_Pedidos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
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

        /// <summary>Shows lstItens and focuses the order sID_Item_Selecionado, else the order focused before.</summary>
        protected void Exibir(IList lstItens, string sID_Item_Selecionado)
        {
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Pedidos.FocusedRowHandle >= 0)
                sID_Item_Selecionado = Convert.ToString(gridView_Pedidos.GetFocusedRowCellValue("GridCol_ID_Pedido"));

            gridControl_Pedidos.DataSource = lstItens;
            if (gridView_Pedidos.Columns.Count == 0) gridView_Pedidos.PopulateColumns();

            for (int i = 0; i < gridView_Pedidos.RowCount && !sID_Item_Selecionado.IsNullOrWhiteSpace(); i++)
            {
                if (Convert.ToString(gridView_Pedidos.GetRowCellValue(i, "GridCol_ID_Pedido")) == sID_Item_Selecionado)
                {
                    gridView_Pedidos.FocusedRowHandle = i;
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
            if (gridView_Pedidos.FocusedRowHandle < 0) return;
            string sID = Convert.ToString(gridView_Pedidos.GetFocusedRowCellValue("GridCol_ID_Pedido"));

            Util.Trabalho.Iniciar(true);
            frmPedido_Compra objForm = new frmPedido_Compra(true);
            objForm.Carregar(new clsPedido_Compra(Util.Sessao.Sessao_Atual) { ID = Convert.ToInt32(sID) });
            Util.Trabalho.Descansar();

            if (objForm.ShowDialog() == DialogResult.OK)
                CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs { ID_Item_Selecionado = sID });
        }
    }
}
