/*
 * Lists the pivot reports in a docked tree and shows the chosen one in the main panel. Each leaf
 * node's Tag holds a UserControl Type. Clicking a leaf creates that type, disposes the previous
 * report and docks the new one in panelControl_Consulta. The ribbon refresh button calls
 * Atualizar_Grid on whatever myUser_Control currently holds, so that field is the state both
 * handlers share. The tree and the event handlers are set up in Load, after InitializeComponent. A
 * separate static helper opens a copy of a pivot table's data in its own maximized window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace BriveVan.Consultas._PivotGrid
{
	/// <summary>
	/// This window lists the pivot reports in a docked tree and hosts the selected one in the main
	/// panel.
	/// </summary>
	public class frmConsultas_PivotGrid : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Principal;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraEditors.PanelControl panelControl_Consulta;
		private DevExpress.XtraBars.Docking.DockManager dockManager_Painel;
		private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
		/// <summary>
		/// Shows a fixed hint above the search label, telling the user to find a report and click
		/// it.
		/// </summary>
		private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo evranoPainelInfo1;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraTreeList.TreeList treeList_Consultas;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		/// <summary>
		/// Its ItemClick is attached in the Load handler, not in InitializeComponent.
		/// </summary>
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar_Grid;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The report currently in the panel. It stays null until the first report node is clicked,
		/// and both the refresh button and the re-click check read it.
		/// </summary>
		Object myUser_Control = null;

		public frmConsultas_PivotGrid()
		{
			InitializeComponent();
		}

		private void frmConsultas_PivotGrid_Load(object sender, System.EventArgs e)
		{
			this.Shown += this.frmConsultas_PivotGrid_Shown;
			Inicializar_Componentes();

			// These handlers are wired on Load, after the ribbon images and close button have been
			// set up.
			this.barButtonItem_Atualizar_Grid.ItemClick += this.barButtonItem_Atualizar_Grid_ItemClick;
			this.treeList_Consultas.NodeCellStyle += this.treeList_Consultas_NodeCellStyle;
			this.treeList_Consultas.Click += this.treeList_Consultas_Click;

			// The tree is filled here, so it stays empty until Load runs. The NodeCellStyle
			// handler attached above is already in place when the nodes are first drawn.
			Inicializar_TreeList();
		}

		private void frmConsultas_PivotGrid_Shown(object sender, System.EventArgs e) { }

		private void barButtonItem_Atualizar_Grid_ItemClick(object sender,
		                                                    DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Before any report has been opened there is nothing to refresh, so the button does
			// nothing.
			if (myUser_Control == null) return;

			// The busy indicator covers only the refresh call chosen below, and it ends at the
			// last line of this method.
			Util.Trabalho.Iniciar();

			// Each report type needs its own branch here. A loaded control whose type has no
			// branch is not refreshed.
			if (myUser_Control is BriveVan.Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Sintetico) {
				((BriveVan.Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Sintetico)myUser_Control).Atualizar_Grid();
			} else if (myUser_Control is BriveVan.Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Analitico) {
				((BriveVan.Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Analitico)myUser_Control).Atualizar_Grid();
			} else if (myUser_Control is BriveVan.Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Analitico) {
				((BriveVan.Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Analitico)myUser_Control).Atualizar_Grid();
			} else if (myUser_Control is BriveVan.Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Sintetico) {
				((BriveVan.Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Sintetico)myUser_Control).Atualizar_Grid();
			} else if (myUser_Control is BriveVan.Consultas._PivotGrid.Financeiro.uscFinanceiro_Fluxo_Caixa) {
				((BriveVan.Consultas._PivotGrid.Financeiro.uscFinanceiro_Fluxo_Caixa)myUser_Control).Atualizar_Grid();
			} else if (myUser_Control is BriveVan.Consultas._PivotGrid.Estoque.uscEstoque_Kardex) {
				((BriveVan.Consultas._PivotGrid.Estoque.uscEstoque_Kardex)myUser_Control).Atualizar_Grid();
			}

			Util.Trabalho.Descansar();
		}

		private void treeList_Consultas_Click(object sender, System.EventArgs e)
		{
			// Group nodes carry no Tag, so clicking a category header does nothing.
			if (this.treeList_Consultas.FocusedNode != null && this.treeList_Consultas.FocusedNode.Tag != null)
			{
				// The match uses Type.Name only, without the namespace. Clicking the report
				// already shown returns early, so its filters and data are kept and no new
				// instance is built.
				if (myUser_Control != null) 
					if ((this.treeList_Consultas.FocusedNode.Tag as System.Type).Name == myUser_Control.GetType().Name) return;

				// The busy indicator starts only after the re-click check, so a repeated click on
				// the same report shows no indicator.
				Util.Trabalho.Iniciar();
				// The tagged Type needs a public parameterless constructor and must derive from
				// UserControl, or this line throws before anything is loaded.
				var objControle = (System.Windows.Forms.UserControl)Activator.CreateInstance(this.treeList_Consultas.FocusedNode.Tag as System.Type);

				// Only these six types reach the panel. A report added to the tree must also be
				// added here and in the refresh handler.
				if (objControle is BriveVan.Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Sintetico) {
					// Every branch passes the same instance on. The chain only decides whether it
					// is loaded at all, so an instance that matches no branch is created but never
					// shown.
					Carregar_User_Control((objControle as BriveVan.Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Sintetico));
				} else if (objControle is BriveVan.Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Analitico) {
					Carregar_User_Control((objControle as BriveVan.Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Analitico));
				} else if (objControle is BriveVan.Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Analitico) {
					Carregar_User_Control((objControle as BriveVan.Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Analitico));
				} else if (objControle is BriveVan.Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Sintetico) {
					Carregar_User_Control((objControle as BriveVan.Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Sintetico));
				} else if (objControle is BriveVan.Consultas._PivotGrid.Financeiro.uscFinanceiro_Fluxo_Caixa) {
					Carregar_User_Control((objControle as BriveVan.Consultas._PivotGrid.Financeiro.uscFinanceiro_Fluxo_Caixa));
				} else if (objControle is BriveVan.Consultas._PivotGrid.Estoque.uscEstoque_Kardex) {
					Carregar_User_Control((objControle as BriveVan.Consultas._PivotGrid.Estoque.uscEstoque_Kardex));
				}

				Util.Trabalho.Descansar();
			}
		}

		/// <summary>
		/// Runs for each cell as it is painted, so a new bold Font is built on every paint of a
		/// parent node.
		/// </summary>
		private void treeList_Consultas_NodeCellStyle(object sender,
		                                              DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
		{
			// Only nodes with children, which are the four category headers, are drawn bold.
			if (e.Node.HasChildren)
				e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
		}

		#region métodos privados

		/// <summary>
		/// The image lists are assigned first because LargeImageIndex on a later line indexes into
		/// the LargeImages collection set here.
		/// </summary>
		private void Inicializar_Componentes()
		{
			this.ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
			this.ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

			this.barButtonItem_Atualizar_Grid.LargeImageIndex = 9;
			// Adds a close button to the ribbon's first page. Fechar_ItemClick gives it its click
			// behaviour.
			DevExpress.XtraBars.BarItem objBotao_Fechar = CALTARIX.Winforms.Util
			                                                 .Funcoes_RibbonControl
			                                                 .Criar_Botao_Fechar(this.ribbon_Principal
			                                                                         .Pages[0]);
			objBotao_Fechar.ItemClick += this.Fechar_ItemClick;
		}

		private void Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.Close();
		}

		private void Inicializar_TreeList()
		{
			// Nodes are read-only, and the auto-filter row lets the user narrow the list by
			// typing.
			this.treeList_Consultas.OptionsBehavior.Editable = false;
			this.treeList_Consultas.OptionsBehavior.EnableFiltering = true;
			this.treeList_Consultas.OptionsView.ShowAutoFilterRow = true;

			this.treeList_Consultas.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
			// With a Contains condition, typing any part of a report name in the filter row
			// matches it.
			this.treeList_Consultas.Columns[0].OptionsFilter.AutoFilterCondition =
				DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;

			// Appends are batched between Begin and EndUnboundLoad. ExpandAll runs before the end
			// so every report is visible on first paint.
			this.treeList_Consultas.BeginUnboundLoad();

			// objNoPai holds the current category header, which is appended with a null parent so
			// it sits at the root. objNo_Lista holds each report leaf under it.
			TreeListNode objNo_Lista;
			TreeListNode objNoPai;

			//NFe
			objNoPai = this.treeList_Consultas.AppendNode(new object[]{"Nota Fiscal (Emissão Própria)"},
			                                              null);
			objNo_Lista = this.treeList_Consultas.AppendNode(new object[]{"Faturamento Sintético"}, objNoPai);
			// The click handler instantiates whatever Type is stored in a leaf's Tag.
			objNo_Lista.Tag = typeof(BriveVan.Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Sintetico);
			objNo_Lista = this.treeList_Consultas.AppendNode(new object[]{"Faturamento Analítico"}, objNoPai);
			objNo_Lista.Tag = typeof(BriveVan.Consultas._PivotGrid.Nota_Fiscal_Propria.uscFaturamento_Analitico);

			//Pedido de Venda
			objNoPai = this.treeList_Consultas.AppendNode(new object[]{"Pedido de Venda"}, null);
			// Node order only sets what the user sees. The type checks in the click and refresh
			// handlers do not depend on it.
			objNo_Lista = this.treeList_Consultas.AppendNode(new object[]{"Pedido de Venda Sintético"},
			                                                 objNoPai);
			objNo_Lista.Tag = typeof(BriveVan.Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Sintetico);
			objNo_Lista = this.treeList_Consultas.AppendNode(new object[]{"Pedido de Venda Analítico"},
			                                                 objNoPai);
			objNo_Lista.Tag = typeof(BriveVan.Consultas._PivotGrid.Pedido_Venda.uscPedido_Venda_Analitico);

			//Financeiro
			objNoPai = this.treeList_Consultas.AppendNode(new object[]{"Financeiro"}, null);
			// A category with a single report still gets its own header, so it is drawn bold like
			// the others.
			objNo_Lista = this.treeList_Consultas
			                  .AppendNode(new object[]{"Movimentos de Baixa - Fluxo de Caixa"}, objNoPai);
			objNo_Lista.Tag = typeof(BriveVan.Consultas._PivotGrid.Financeiro.uscFinanceiro_Fluxo_Caixa);

			//Estoque
			objNoPai = this.treeList_Consultas.AppendNode(new object[]{"Estoque"}, null);
			objNo_Lista = this.treeList_Consultas.AppendNode(new object[]{"Movimento de Estoque - Ficha Kardex"},
			                                                 objNoPai);
			objNo_Lista.Tag = typeof(BriveVan.Consultas._PivotGrid.Estoque.uscEstoque_Kardex);

			this.treeList_Consultas.ExpandAll();
			this.treeList_Consultas.EndUnboundLoad();
		}

		/// <summary>
		/// Called only from the tree click handler, each time with a newly created instance.
		/// </summary>
		private void Carregar_User_Control(System.Windows.Forms.UserControl objControle)
		{
			// On the first call myUser_Control is null, the is-test fails and nothing is disposed.
			if (this.myUser_Control is System.IDisposable)
				((System.IDisposable)this.myUser_Control).Dispose();
			// This is kept in step with the panel so refresh always targets the visible report.
			this.myUser_Control = objControle;
			// The panel holds one report at a time. The previous one is removed before the new one
			// is added.
			this.panelControl_Consulta.Controls.Clear();
			this.panelControl_Consulta.Controls.Add(objControle);
			// Dock is set after the control is added, so the report fills the whole panel.
			objControle.Dock = System.Windows.Forms.DockStyle.Fill;
		}

		#endregion

		/// <summary>
		/// Releases the designer's component container before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The last event hookup here attaches the Load handler, which runs the
		/// rest of the setup.
		/// </summary>
		private void InitializeComponent()
		{
			this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItem_Atualizar_Grid = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup_Principal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.panelControl_Consulta = new DevExpress.XtraEditors.PanelControl();
			this.dockManager_Painel = new DevExpress.XtraBars.Docking.DockManager();
			this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			this.treeList_Consultas = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.evranoPainelInfo1 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
			((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Consulta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager_Painel)).BeginInit();
			this.dockPanel1.SuspendLayout();
			this.dockPanel1_Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeList_Consultas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ribbon_Principal
			// 
			this.ribbon_Principal.ApplicationIcon = BriveVan.Properties.Resources.Atmos_1_24x24;
			this.ribbon_Principal.ExpandCollapseItem.Id = 0;
			this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.ribbon_Principal.ExpandCollapseItem,
				this.barButtonItem_Atualizar_Grid});
			this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
			this.ribbon_Principal.MaxItemId = 2;
			this.ribbon_Principal.Name = "ribbon_Principal";
			this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
				this.ribbonPage_Principal});
			this.ribbon_Principal.Size = new System.Drawing.Size(1190, 143);
			this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
			// 
			// barButtonItem_Atualizar_Grid
			// 
			this.barButtonItem_Atualizar_Grid.Caption = "Atualizar Grid";
			this.barButtonItem_Atualizar_Grid.Id = 1;
			this.barButtonItem_Atualizar_Grid.Name = "barButtonItem_Atualizar_Grid";
			// 
			// ribbonPage_Principal
			// 
			this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
				this.ribbonPageGroup_Principal});
			this.ribbonPage_Principal.Name = "ribbonPage_Principal";
			this.ribbonPage_Principal.Text = "Tabelas Dinâmicas";
			// 
			// ribbonPageGroup_Principal
			// 
			this.ribbonPageGroup_Principal.AllowTextClipping = false;
			this.ribbonPageGroup_Principal.ItemLinks.Add(this.barButtonItem_Atualizar_Grid);
			this.ribbonPageGroup_Principal.Name = "ribbonPageGroup_Principal";
			this.ribbonPageGroup_Principal.Text = "Principal";
			// 
			// ribbonStatusBar
			// 
			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 648);
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
			this.ribbonStatusBar.Size = new System.Drawing.Size(1190, 31);
			// 
			// panelControl_Consulta
			// 
			this.panelControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl_Consulta.Location = new System.Drawing.Point(0, 143);
			this.panelControl_Consulta.Name = "panelControl_Consulta";
			this.panelControl_Consulta.Size = new System.Drawing.Size(888, 505);
			this.panelControl_Consulta.TabIndex = 2;
			// 
			// dockManager_Painel
			// 
			this.dockManager_Painel.Form = this;
			this.dockManager_Painel.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
				this.dockPanel1});
			this.dockManager_Painel.TopZIndexControls.AddRange(new string[] {
				"DevExpress.XtraBars.BarDockControl",
				"DevExpress.XtraBars.StandaloneBarDockControl",
				"System.Windows.Forms.StatusBar",
				"System.Windows.Forms.MenuStrip",
				"System.Windows.Forms.StatusStrip",
				"DevExpress.XtraBars.Ribbon.RibbonStatusBar",
				"DevExpress.XtraBars.Ribbon.RibbonControl"});
			// 
			// dockPanel1
			// 
			this.dockPanel1.Controls.Add(this.dockPanel1_Container);
			this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
			this.dockPanel1.ID = new System.Guid("29810f22-9884-436e-8c93-5c9847a841fc");
			this.dockPanel1.Location = new System.Drawing.Point(888, 143);
			this.dockPanel1.Name = "dockPanel1";
			this.dockPanel1.OriginalSize = new System.Drawing.Size(302, 200);
			this.dockPanel1.Size = new System.Drawing.Size(302, 505);
			this.dockPanel1.Text = "Pivot Table";
			// 
			// dockPanel1_Container
			// 
			this.dockPanel1_Container.Controls.Add(this.treeList_Consultas);
			this.dockPanel1_Container.Controls.Add(this.panelControl2);
			this.dockPanel1_Container.Controls.Add(this.evranoPainelInfo1);
			this.dockPanel1_Container.Location = new System.Drawing.Point(5, 23);
			this.dockPanel1_Container.Name = "dockPanel1_Container";
			this.dockPanel1_Container.Size = new System.Drawing.Size(293, 478);
			this.dockPanel1_Container.TabIndex = 0;
			// 
			// treeList_Consultas
			// 
			this.treeList_Consultas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.treeList_Consultas.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.treeListColumn1});
			this.treeList_Consultas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeList_Consultas.Location = new System.Drawing.Point(0, 55);
			this.treeList_Consultas.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.treeList_Consultas.Name = "treeList_Consultas";
			this.treeList_Consultas.OptionsBehavior.AllowIncrementalSearch = true;
			this.treeList_Consultas.OptionsBehavior.Editable = false;
			this.treeList_Consultas.OptionsBehavior.EnableFiltering = true;
			this.treeList_Consultas.OptionsBehavior.ExpandNodesOnIncrementalSearch = true;
			this.treeList_Consultas.OptionsView.ShowAutoFilterRow = true;
			this.treeList_Consultas.OptionsView.ShowColumns = false;
			this.treeList_Consultas.OptionsView.ShowIndicator = false;
			this.treeList_Consultas.OptionsView.ShowPreview = true;
			this.treeList_Consultas.Size = new System.Drawing.Size(293, 423);
			this.treeList_Consultas.TabIndex = 27;
			// 
			// treeListColumn1
			// 
			this.treeListColumn1.Caption = "OPCAO";
			this.treeListColumn1.FieldName = "OPCAO";
			this.treeListColumn1.Name = "treeListColumn1";
			this.treeListColumn1.Visible = true;
			this.treeListColumn1.VisibleIndex = 0;
			// 
			// panelControl2
			// 
			this.panelControl2.Controls.Add(this.labelControl1);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl2.Location = new System.Drawing.Point(0, 35);
			this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(293, 20);
			this.panelControl2.TabIndex = 30;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(4, 5);
			this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(90, 13);
			this.labelControl1.TabIndex = 28;
			this.labelControl1.Text = "Procurar Consulta:";
			// 
			// evranoPainelInfo1
			// 
			this.evranoPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
			this.evranoPainelInfo1.Dock = System.Windows.Forms.DockStyle.Top;
			this.evranoPainelInfo1.Location = new System.Drawing.Point(0, 0);
			this.evranoPainelInfo1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.evranoPainelInfo1.CALTARIX_Mensagem = "Localize a consulta desejada e clique sobre ela para abertura.";
			this.evranoPainelInfo1.Name = "evranoPainelInfo1";
			this.evranoPainelInfo1.Size = new System.Drawing.Size(293, 35);
			this.evranoPainelInfo1.TabIndex = 28;
			// 
			// frmConsultas_PivotGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1190, 679);
			this.Controls.Add(this.panelControl_Consulta);
			this.Controls.Add(this.dockPanel1);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbon_Principal);
			this.Name = "frmConsultas_PivotGrid";
			this.Ribbon = this.ribbon_Principal;
			this.StatusBar = this.ribbonStatusBar;
			this.Text = "Tabelas Dinâmicas (Pivot Table)";
			this.Load += new System.EventHandler(this.frmConsultas_PivotGrid_Load);
			((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Consulta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager_Painel)).EndInit();
			this.dockPanel1.ResumeLayout(false);
			this.dockPanel1_Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeList_Consultas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

	#region métodos estaticos/públicos

	/// <summary>
	/// This class holds shared helpers for the pivot reports.
	/// </summary>
	internal static class clsPivotGrid_Util
	{
		/// <summary>
		/// Opens a maximized, non-modal window with a new pivot table built from the given table's
		/// DataTable source. The source control itself is not moved.
		/// </summary>
		internal static void Exibir_Tela_Cheia(BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable objEVRANOPivotTable, String sTitulo)
		{
			// Every step, including building the window, runs inside this try, so any failure
			// stops before Show is reached.
			try
			{
				var frmForm = new System.Windows.Forms.Form();
				// A new pivot control is created for the new window, which is why the source
				// control stays in place in its own panel.
				var evranoPivotTable_Consulta = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();

				evranoPivotTable_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
				// Location and Size have no lasting effect here, because Dock Fill sizes the
				// control to the form once it is added.
				evranoPivotTable_Consulta.Location = new System.Drawing.Point(0, 105);
				evranoPivotTable_Consulta.Name = "evranoPivotTable_Consulta";
				evranoPivotTable_Consulta.Size = new System.Drawing.Size(888, 462);
				evranoPivotTable_Consulta.TabIndex = 1;

				// If the source's data is not a DataTable, the as-cast passes null.
				evranoPivotTable_Consulta.Carregar_Campos(objEVRANOPivotTable.CALTARIX_DataSource as System.Data.DataTable, 7);

				// The window title is the system title, a dash, then sTitulo. For example, sTitulo
				// "Faturamento" gives "<system title> - Faturamento".
				frmForm.Text = BriveVan.Global.GlobalUtil.Titulo_Sistema + " - " + sTitulo;
				frmForm.WindowState = FormWindowState.Maximized;
				// The icon is built from a bitmap resource through its icon handle.
				frmForm.Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_16.Grafico_Barras_2.GetHicon());
				frmForm.Controls.Add(evranoPivotTable_Consulta);
				// Show returns at once, so the caller keeps running while the window is open.
				frmForm.Show();
			}
			catch (Exception exErro)
			{
				// Failures are reported here and not rethrown, so the caller never sees them.
				Util.Erros.Processar_Erro(exErro);
			}
		}
	}
	#endregion
}
