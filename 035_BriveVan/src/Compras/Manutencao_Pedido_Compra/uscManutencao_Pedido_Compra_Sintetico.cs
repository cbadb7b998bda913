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
    /// Written from its callers: frmManutencao_Pedido_Compra's "Sintético" view (one row per purchase order), and the
    /// print locations, which key it by its type's full name. It fetches nothing itself: Carregar asks the host through
    /// CALTARIX_Atualizar_Grid, and the host answers with Atualizar_Grid(Manutencao_Pedidos_Compra_Sintetico, ID), whose
    /// Itens (Manutencao_Pedidos_Compra_Sintetico_GridCol, key GridCol_ID_Pedido) the grid shows; the pivot view reads
    /// the same rows through GridView_Sintetico. Its ribbon opens a new order or the focused one in frmPedido_Compra
    /// (as the other purchase-order lists do) and reloads, keeping that order focused, when the form returns OK.
    /// </summary>
    public class uscManutencao_Pedido_Compra_Sintetico : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly GridControl gridControl_Sintetico = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Sintetico" };
        private readonly GridView gridView_Sintetico = new GridView();
        private bool myCarregado;

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        public DevExpress.XtraEditors.XtraUserControl CALTARIX_Painel_Filtros { get; set; }

        public GridView GridView_Sintetico => gridView_Sintetico;

        public bool CALTARIX_Trabalhando
        {
            get => gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            set
            {
                if (value) gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_25);
                else gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscManutencao_Pedido_Compra_Sintetico()
        {
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.ViewCollection.Add(gridView_Sintetico);
            Controls.Add(gridControl_Sintetico);
            Name = "uscManutencao_Pedido_Compra_Sintetico";
            gridView_Sintetico.DoubleClick += (s, e) => Detalhes();
        }

        /// <summary>The first call sets the grid up; each call asks the host to reload.</summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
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

        /// <summary>Shows the orders of objSintetico and focuses sID_Item_Selecionado, else the order focused before.</summary>
        public void Atualizar_Grid(Manutencao_Pedidos_Compra_Sintetico objSintetico, string sID_Item_Selecionado)
        {
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Sintetico.FocusedRowHandle >= 0)
                sID_Item_Selecionado = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID_Pedido"));

            gridControl_Sintetico.DataSource = objSintetico.Itens;
            if (gridView_Sintetico.Columns.Count == 0) gridView_Sintetico.PopulateColumns();

            for (int i = 0; i < gridView_Sintetico.RowCount && !sID_Item_Selecionado.IsNullOrWhiteSpace(); i++)
            {
                if (Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "GridCol_ID_Pedido")) == sID_Item_Selecionado)
                {
                    gridView_Sintetico.FocusedRowHandle = i;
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
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            string sID = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID_Pedido"));

            Util.Trabalho.Iniciar(true);
            frmPedido_Compra objForm = new frmPedido_Compra(true);
            objForm.Carregar(new clsPedido_Compra(Util.Sessao.Sessao_Atual) { ID = Convert.ToInt32(sID) });
            Util.Trabalho.Descansar();

            if (objForm.ShowDialog() == DialogResult.OK)
                CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs { ID_Item_Selecionado = sID });
        }
    }
}
