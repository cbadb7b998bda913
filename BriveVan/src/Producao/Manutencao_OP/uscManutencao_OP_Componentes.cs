// Written from its caller (frmManutencao_OP.cs, the "Componentes" view of the production-order screen) and its
// sibling uscManutencao_OP_Apontamentos: the components the filtered production orders require. The screen hands it
// the shared filter (CALTARIX_Filtro, docked on top), builds its ribbon (Criar_Ribbon) and, on Carregar, answers its
// CALTARIX_Atualizar_Grid by loading Negocios' Manutencao_OP_Componentes (sp_Negocios_Manutencao_OP_Componentes_
// Atualizar_Grid) and handing it to Atualizar_Grid, which shows its Itens (Manutencao_OP_Componentes_GridCol) and
// keeps the focused order. CALTARIX_Trabalhando is the grid's busy panel, as in the sibling.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Producao.OP;
using BriveVan.Objetos;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Producao.Manutencao_OP
{
    /// <summary>
    /// ToolboxItem(false) keeps the control out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_OP_Componentes : UserControl
    {
        /// <summary>
        /// Holds the filter control handed in through CALTARIX_Filtro at a fixed height of 163
        /// above the grid.
        /// </summary>
        private readonly DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl { Dock = DockStyle.Top, Height = 163 };
        private readonly DevExpress.XtraGrid.GridControl gridControl_Componentes = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Componentes = new DevExpress.XtraGrid.Views.Grid.GridView();
        /// <summary>
        /// Holds the last data passed to Atualizar_Grid; it is null until the first call.
        /// </summary>
        private Manutencao_OP_Componentes myComponentes;
        private uscManutencao_OP_Filtro myCALTARIX_Filtro;
        /// <summary>
        /// Stays null until Criar_Ribbon runs, and until then Gerenciar_Ribbon returns without
        /// doing anything.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        /// <summary>
        /// Raised by Carregar and again after the order dialog returns OK. This control never
        /// queries on its own, so the handler must supply the data by calling Atualizar_Grid.
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// Reads and toggles the progress panel drawn over the grid: true starts it and false stops
        /// it.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Componentes.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value) gridControl_Componentes.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else gridControl_Componentes.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscManutencao_OP_Filtro CALTARIX_Filtro
        {
            get { return myCALTARIX_Filtro; }
            set
            {
                myCALTARIX_Filtro = value;
                // The previous filter is removed before the new one is added, so the panel holds
                // at most one filter. Setting null leaves the panel empty.
                xtraUserControl_Filtros.Controls.Clear();
                if (value == null) return;
                value.Dock = DockStyle.Fill;
                xtraUserControl_Filtros.Controls.Add(value);
            }
        }

        public uscManutencao_OP_Componentes()
        {
            gridControl_Componentes.MainView = gridView_Componentes;
            gridControl_Componentes.ViewCollection.Add(gridView_Componentes);
            gridView_Componentes.GridControl = gridControl_Componentes;
            gridView_Componentes.OptionsBehavior.Editable = false;
            // The order matters: WinForms docks the last added control first. The filter panel
            // therefore takes the top strip, and the grid fills what remains.
            Controls.Add(gridControl_Componentes);
            Controls.Add(xtraUserControl_Filtros);
            // Passes null event args; the handler does not read them and returns at once when no
            // row has focus.
            gridView_Componentes.DoubleClick += (s, e) => ObjBotao_Detalhar_OP_ItemClick(s, null);
            gridView_Componentes.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
        }

        public void Carregar()
        {
            // Like its sibling, the view runs no query of its own: the screen answers this event.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        public void Atualizar_Grid(Manutencao_OP_Componentes objComponentes, int iID_Item_Selecionado)
        {
            myComponentes = objComponentes;
            // Itens is searched with FindIndex, so it is a List. FindIndex returns -1 when the
            // previously focused order is absent from the new data, and focus is then left as the
            // grid sets it.
            gridControl_Componentes.DataSource = myComponentes.Itens;
            // The order that had focus before the reload keeps it.
            int iIndice = myComponentes.Itens.FindIndex(i => i.GridCol_ID_OP == iID_Item_Selecionado);
            if (iIndice >= 0)
                gridView_Componentes.FocusedRowHandle = gridView_Componentes.GetRowHandle(iIndice);
            Gerenciar_Ribbon();
        }

        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) return;
            // The lookup by name must match the name given to the button in Criar_Ribbon. A
            // negative handle, meaning no focused data row, disables the button.
            myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_OP").Enabled = gridView_Componentes.FocusedRowHandle >= 0;
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Kept so that Gerenciar_Ribbon can find the Detalhar button later, when the focus
            // changes or the data reloads.
            myRibbonControl = objRibbonPage.Ribbon;

            var objGrupo_OP = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Ordem de Produção", "ribbonPageGroup_OP");
            objGrupo_OP.Tag = "##";
            objGrupo_OP.CALTARIX_Criar_Botao("Detalhar OP", "barButtonItem_Detalhar_OP", CALTARIX.Resources.Icones_16.Detalhar, CALTARIX.Resources.Icones_32.Detalhar).ItemClick += ObjBotao_Detalhar_OP_ItemClick;

            var objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm.Close();

            // Sets the button's initial state now that the button exists.
            Gerenciar_Ribbon();
        }

        private void ObjBotao_Detalhar_OP_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Componentes.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);
            // The order is identified only by the GridCol_ID_OP cell of the focused row.
            var objOP = new clsOrdem_Producao(null) { ID = Convert.ToInt32(gridView_Componentes.GetFocusedRowCellValue("GridCol_ID_OP")) };
            var objForm = new Ordem_Producao.frmOrdem_Producao(true);
            objForm.Carregar(objOP);
            // Descansar ends the busy state before ShowDialog, so it is not held open while the
            // dialog waits for the user.
            Util.Trabalho.Descansar();

            // Only OK raises the reload event; cancelling leaves the grid as it was.
            if (objForm.ShowDialog() == DialogResult.OK)
                CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }
    }
}
