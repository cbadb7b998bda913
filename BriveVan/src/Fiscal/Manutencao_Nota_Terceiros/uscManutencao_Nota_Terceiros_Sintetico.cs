// Written from its caller (frmManutencao_Nota_Terceiros: built with the form, given the shared filter panel, asked to
// Criar_Ribbon and Carregar when chosen, its CALTARIX_Atualizar_Grid answered by loading Manutencao_Nota_Terceiros_Sintetico
// with the filters and handing it to Atualizar_Grid, GridView_Sintetico then read for the pivot): the list of third-party
// invoices (Sintetico view) in a grid bound to the loaded Itens, with refresh and close on the ribbon.
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using static CALTARIX.Winforms.Util;
using Manutencao_Nota_Terceiros_Sintetico = BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Manutencao_Nota_Terceiros_Sintetico;

namespace BriveVan.Fiscal.Manutencao_Nota_Terceiros
{
    public class uscManutencao_Nota_Terceiros_Sintetico : XtraUserControl
    {
        private readonly Form myOwner;
        private readonly GridControl gridControl_Sintetico = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Sintetico = new GridView();

        public XtraUserControl CALTARIX_Painel_Filtros { get; set; }
        public GridView GridView_Sintetico => gridView_Sintetico;
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>True covers the grid with the progress panel; false removes it.</summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_0);
                else
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscManutencao_Nota_Terceiros_Sintetico(Form owner)
        {
            myOwner = owner;
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.OptionsBehavior.Editable = false;
            this.Controls.Add(gridControl_Sintetico);
        }

        /// <summary>Asks the form to load the list (no subscriber: nothing is loaded).</summary>
        public void Carregar()
        {
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        /// <summary>Binds the invoices the form loaded and focuses the one of ID sID_Item_Selecionado, if any.</summary>
        public void Atualizar_Grid(Manutencao_Nota_Terceiros_Sintetico objSintetico, string sID_Item_Selecionado)
        {
            gridControl_Sintetico.DataSource = objSintetico.Itens;
            gridControl_Sintetico.RefreshDataSource();
            if (int.TryParse(sID_Item_Selecionado, out int iID))
            {
                int iIndice = objSintetico.Itens.FindIndex(i => i.GridCol_ID == iID);
                if (iIndice >= 0) gridView_Sintetico.FocusedRowHandle = gridView_Sintetico.GetRowHandle(iIndice);
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objGrupo.Tag = "##"; // removed by the navigation menu when another view is chosen
            Funcoes_RibbonControl.Criar_Botao(objGrupo, "Atualizar", "barButtonItem_Atualizar", eIcones_ImageIndex_16_32.Atualizar, eIcones_ImageIndex_16_32.Atualizar).ItemClick += (s, e) =>
            {
                object objFocado = gridView_Sintetico.GetFocusedRow();
                CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs
                {
                    ID_Item_Selecionado = objFocado == null ? string.Empty : Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID"))
                });
            };

            RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            Funcoes_RibbonControl.Criar_Botao(objGrupo_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar).ItemClick += (s, e) => myOwner?.Close();
        }
    }
}
