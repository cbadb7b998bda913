/*
 * Shows a set of pivot-table queries as a tree docked on the right and hosts the chosen query's
 * user control in the central panel. Each leaf node stores the Type of a query control in its Tag.
 * Clicking a leaf creates an instance of that type and swaps it into `panelControl_Consulta`,
 * disposing whatever was there. `myUser_Control` is shared by the click handler and the ribbon's
 * refresh button, which calls the current control's `Atualizar_Grid` after testing its concrete
 * type. A separate static helper opens a maximized window with a fresh pivot table loaded from
 * another pivot table's DataTable.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList.Nodes;

using BriveVan.Global;

namespace BriveVan.Consultas._PivotGrid
{
    public partial class frmConsultas_PivotGrid : RibbonForm
    {
        #region [_ AtmosDBII.Global.frmConsultas_PivotGrid _]

        /// <summary>
        /// Holds the control last passed to Carregar_User_Control and stays null until the first
        /// leaf is clicked. Because it is typed as Object, the refresh handler must test each
        /// concrete type before it can call Atualizar_Grid.
        /// </summary>
        private Object myUser_Control = null;

        /*----------------------------------------------------[_ Construtor _]----------------------------------------------*/

        public frmConsultas_PivotGrid()
        {
            InitializeComponent();
        }

        /*----------------------------------------------------[_ Procedures [Formulario] _]--------------------------------*/

        #region [_ Procedures [formulario] _]

        private void frmConsultas_PivotGrid_Load(object sender, EventArgs e)
        {
            this.Shown += new EventHandler(frmConsultas_PivotGrid_Shown);

            // Ribbon image collections are assigned here, before anything uses an image index such
            // as the LargeImageIndex on the refresh button.
            Inicializar_Componentes();

            this.barButtonItem_Atualizar_Grid.ItemClick += new ItemClickEventHandler(barButtonItem_Atualizar_Grid_ItemClick);

            //------------------------------------------//

            this.treeList_Consultas.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(treeList_Consultas_NodeCellStyle);
            // The click handler reads FocusedNode, so clicking the node that is already focused
            // still runs it and reaches the same-type check that returns early.
            this.treeList_Consultas.Click += new EventHandler(treeList_Consultas_Click);

            // Besides building the nodes, this sets Smart filter mode and a Contains condition on
            // the auto-filter row, so typing any part of a query name matches it.
            Inicializar_TreeList();

        }

        private void frmConsultas_PivotGrid_Shown(object sender, EventArgs e)
        {

        }

        #endregion

        /*----------------------------------------------------[_ Procedures [RibbonControl] _]------------------------------*/

        #region [_ Procedures [RibbonControl] _]

         private void barButtonItem_Atualizar_Grid_ItemClick(object sender, ItemClickEventArgs e)
        {
            
            
            // No query has been opened yet, so there is nothing to refresh and the wait indicator
            // is never started.
            if (myUser_Control == null)
            {
                return;
            }

            // Iniciar and Descansar bracket the refresh. A control whose type matches none of the
            // branches below gets no refresh, but still reaches Descansar.
            Util.Trabalho.Iniciar(true);

            // Every query type needs a branch here, a matching branch in treeList_Consultas_Click
            // and a node in Inicializar_TreeList.
            if (myUser_Control is BriveVan.Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Sintetico)
            {
                (myUser_Control as BriveVan.Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Sintetico).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Analitico)
            {
                (myUser_Control as BriveVan.Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Analitico).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Analitico)
            {
                (myUser_Control as BriveVan.Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Analitico).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Sintetico)
            {
                (myUser_Control as BriveVan.Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Sintetico).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas._PivotGrid.Financeiro.uscFinanceiro_Fluxo_Caixa)
            {
                (myUser_Control as BriveVan.Consultas._PivotGrid.Financeiro.uscFinanceiro_Fluxo_Caixa).Atualizar_Grid();
            }
            else if (myUser_Control is BriveVan.Consultas._PivotGrid.Estoque.uscEstoque_Kardex)
            {
                (myUser_Control as BriveVan.Consultas._PivotGrid.Estoque.uscEstoque_Kardex).Atualizar_Grid();
            }

            Util.Trabalho.Descansar();
        }

        #endregion

        /*----------------------------------------------------[_ Procedures [Componentes] _]--------------------------------*/

        #region [_ Procedures [Componentes] _]

        private void treeList_Consultas_Click(object sender, EventArgs e)
        {
            // Category nodes get no Tag in Inicializar_TreeList, so clicking a category header
            // does nothing.
            if (treeList_Consultas.FocusedNode != null && treeList_Consultas.FocusedNode.Tag != null)
            {
                // Types are compared by simple Name. For example, clicking "Faturamento Sintético"
                // while uscFaturamento_Sintetico is already shown returns here, so the current
                // instance and its loaded data are kept.
                if (myUser_Control != null && (treeList_Consultas.FocusedNode.Tag as Type).Name == myUser_Control.GetType().Name)
                {
                    return;
                }

                Util.Trabalho.Iniciar(true);

                // Every accepted click builds a new instance through Activator.CreateInstance, so
                // each query control needs a public parameterless constructor and must derive from
                // UserControl, or this cast throws.
                UserControl objUserControl = (UserControl)Activator.CreateInstance(treeList_Consultas.FocusedNode.Tag as Type);

                // Each branch passes the same object on to Carregar_User_Control. An instance
                // whose type is not listed is created but never shown.
                if (objUserControl is Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Sintetico)
                {
                    this.Carregar_User_Control(objUserControl as Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Sintetico);
                }
                else if (objUserControl is Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Analitico)
                {
                    this.Carregar_User_Control(objUserControl as Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Analitico);
                }
                else if (objUserControl is Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Analitico)
                {
                    this.Carregar_User_Control(objUserControl as Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Analitico);
                }
                else if (objUserControl is Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Sintetico)
                {
                    this.Carregar_User_Control(objUserControl as Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Sintetico);
                }
                else if (objUserControl is Consultas._PivotGrid.Financeiro.uscFinanceiro_Fluxo_Caixa)
                {
                    this.Carregar_User_Control(objUserControl as Consultas._PivotGrid.Financeiro.uscFinanceiro_Fluxo_Caixa);
                }
                else if (objUserControl is Consultas._PivotGrid.Estoque.uscEstoque_Kardex)
                {
                    this.Carregar_User_Control(objUserControl as Consultas._PivotGrid.Estoque.uscEstoque_Kardex);
                }

                Util.Trabalho.Descansar();
            }

        }

        private void treeList_Consultas_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Only category nodes have children, so query headers are drawn bold and the leaves
            // keep the regular font.
            if (e.Node.HasChildren == true)
            {
                // The bold font is built from the appearance's current font, so its family and
                // size are kept.
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            }
        }

        #endregion

        /*----------------------------------------------------[_ Functions [formulario] _]----------------------------------*/

        #region [_ Functions [formulario] _]

        private void Inicializar_Componentes()
        {

            //------------------------------//

            this.ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // Index into the 32-pixel collection assigned to LargeImages two lines above.
            this.barButtonItem_Atualizar_Grid.LargeImageIndex = 9;

            //------------------------------//

            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_Principal.Pages[0]).ItemClick += new ItemClickEventHandler(Fechar_ItemClick);

            //------------------------------//
        }

        /// <summary>
        /// Wired to the close button that Inicializar_Componentes adds to the ribbon's first page.
        /// </summary>
        private void Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        #endregion

        /*----------------------------------------------------[_ Procedures [TreeList] _]------------------------------------*/

        #region [_ Procedures [TreeList] _]

        private void Inicializar_TreeList()
        {
            this.treeList_Consultas.OptionsBehavior.Editable = false;
            this.treeList_Consultas.OptionsBehavior.EnableFiltering = true;
            this.treeList_Consultas.OptionsView.ShowAutoFilterRow = true;
            this.treeList_Consultas.OptionsFilter.FilterMode = FilterMode.Smart;
            // Columns[0] is the designer's treeListColumn1, bound to OPCAO. Each node below passes
            // a single-value array that fills this one column.
            this.treeList_Consultas.Columns[0].OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;

            //---------------------------------//

            this.treeList_Consultas.BeginUnboundLoad();

            // A null parent makes a root node. Roots carry no Tag, which is what the click
            // handler's Tag check relies on.
            TreeListNode objRootNode = this.treeList_Consultas.AppendNode(new Object[] { "Nota Fiscal (Emissão Própria)" }, null);
            // The Tag stores only the Type. No instance exists until the leaf is clicked.
            this.treeList_Consultas.AppendNode(new Object[] { "Faturamento Sintético" }, objRootNode).Tag = typeof(Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Sintetico);
            this.treeList_Consultas.AppendNode(new Object[] { "Faturamento Analítico" }, objRootNode).Tag = typeof(Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Analitico);

            objRootNode = this.treeList_Consultas.AppendNode(new Object[] { "Pedido de Venda" }, null);
            this.treeList_Consultas.AppendNode(new Object[] { "Pedido de Venda Sintético" }, objRootNode).Tag = typeof(Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Sintetico);
            this.treeList_Consultas.AppendNode(new Object[] { "Pedido de Venda Analítico" }, objRootNode).Tag = typeof(Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Analitico);

            objRootNode = this.treeList_Consultas.AppendNode(new Object[] { "Financeiro" }, null);
            this.treeList_Consultas.AppendNode(new Object[] { "Movimentos de Baixa - Fluxo de Caixa" }, objRootNode).Tag = typeof(Consultas._PivotGrid.Financeiro.uscFinanceiro_Fluxo_Caixa);

            objRootNode = this.treeList_Consultas.AppendNode(new Object[] { "Estoque" }, null);
            this.treeList_Consultas.AppendNode(new Object[] { "Movimento de Estoque - Ficha Kardex" }, objRootNode).Tag = typeof(Consultas._PivotGrid.Estoque.uscEstoque_Kardex);

            // Expanding everything before EndUnboundLoad means every query is visible as soon as
            // the form opens.
            this.treeList_Consultas.ExpandAll();
            this.treeList_Consultas.EndUnboundLoad();
        }

        #endregion

        /*----------------------------------------------------[_ Procedures [Pesquisa um Detalhe] _]------------------------*/

        #region [_ Procedures [Pesquisa um Detalhe] _]

        private void Carregar_User_Control(UserControl objControle)
        {
            // Assigned before the swap so the refresh button and the same-type check see the new
            // control.
            this.myUser_Control = objControle;

            // The current children are copied to an array first so the references survive Clear,
            // which only detaches them. Each detached control is then disposed explicitly.
            Control[] objAnteriores = new Control[this.panelControl_Consulta.Controls.Count];
            this.panelControl_Consulta.Controls.CopyTo(objAnteriores, 0);
            this.panelControl_Consulta.Controls.Clear();
            foreach (Control objAnterior in objAnteriores)
            {
                objAnterior.Dispose();
            }
            // Docking to Fill after adding makes the query control take up the whole central
            // panel.
            this.panelControl_Consulta.Controls.Add(objControle);
            objControle.Dock = DockStyle.Fill;
        }

        #endregion

        /*-------------------------------------------------------------------------------------------------------------------*/

        #endregion
    }

    //-----------------------------------------------------------------------------------------------------------------------//

    internal static class clsPivotGrid_Util
    {
        #region [_ Métodos Estáticos [Funções] _]

        /// <summary>
        /// Builds a new form and a new pivot table each time it is called. The new table is loaded
        /// from the source's CALTARIX_DataSource cast to DataTable, and the source control stays
        /// where it is. The form is shown modeless and maximized and is not disposed here.
        /// </summary>
        internal static void Exibir_Tela_Cheia(BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable objEVRANOPivotTable, String sTitulo)
        {
            try
            {
                //Cria formulario
                Form objFormulario = new Form();

                //---------------------------//

                //Cria pivottal
                BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable objEVRANOPivotTable_Temporaria = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();
                objEVRANOPivotTable_Temporaria.Dock = DockStyle.Fill;
                objEVRANOPivotTable_Temporaria.Location = new System.Drawing.Point(0, 105);
                objEVRANOPivotTable_Temporaria.Name = "evranoPivotTable_Consulta";
                objEVRANOPivotTable_Temporaria.Size = new System.Drawing.Size(888, 462);
                objEVRANOPivotTable_Temporaria.TabIndex = 1;

                //Carrega campos do pivotfield
                objEVRANOPivotTable_Temporaria.Carregar_Campos(objEVRANOPivotTable.CALTARIX_DataSource as DataTable, 7);

                //Exibe formulario
                objFormulario.Text = BriveVan.Global.GlobalUtil.Titulo_Sistema + " - " + sTitulo;
                objFormulario.WindowState = FormWindowState.Maximized;
                // The window icon is made from a handle taken from a 16-pixel bitmap resource.
                objFormulario.Icon = Icon.FromHandle(CALTARIX.Resources.Icones_16.Grafico_Barras_2.GetHicon());
                objFormulario.Controls.Add(objEVRANOPivotTable_Temporaria);
                objFormulario.Show();
            }
            catch (Exception Ex)
            {
                // Any exception raised while building or showing the window goes to the shared
                // error handler instead of reaching the caller.
                Util.Erros.Processar_Erro(Ex, null);
            }
        }

        #endregion
    }
}
