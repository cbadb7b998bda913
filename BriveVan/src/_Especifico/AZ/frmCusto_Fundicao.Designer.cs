namespace BriveVan._Especifico.AZ
{
    partial class frmCusto_Fundicao
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.ribbon_Fundicao = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItem_Custo = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup_Principal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.gridControl_Produto = new DevExpress.XtraGrid.GridControl();
			this.gridView_Produto = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit_Sel = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelControl_Bottom_Grid = new DevExpress.XtraEditors.PanelControl();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
			this.caltarixOpcoesGridView = new BriveVan.Componentes.CALTARIXOpcoesGridView();
			this.object_a114cb31_3381_4278_87b2_aae4a418651a = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this.simpleButton_Desmarcar_Todos = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Marcar_Todos = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.groupControl_Parametros = new DevExpress.XtraEditors.GroupControl();
			this.simpleButton_Material_Remover = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Material_Adicionar = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Grupo_Remover = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Grupo_Adicionar = new DevExpress.XtraEditors.SimpleButton();
			this.evranoTextEditNumero_Rendimento_Teorico = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.evranoTextEditNumero_Custo_Kg_Acab = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
			this.evranoTextEditNumero_Custo_Kg_Molde = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
			this.evranoTextEditNumero_Rend_Medio = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.gridControl_Material = new DevExpress.XtraGrid.GridControl();
			this.gridView_Material = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridControl_Grupos = new DevExpress.XtraGrid.GridControl();
			this.gridView_Grupos = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.labelControl_Rendimento_Medio = new DevExpress.XtraEditors.LabelControl();
			this.groupControl_Processamento = new DevExpress.XtraEditors.GroupControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.evranoPeriodo_Data = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
			this.simpleButton_Rendimento = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Processar = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.ribbon_Fundicao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Produto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Produto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Sel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Bottom_Grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
			this.panelControl_Opcoes_Grid.SuspendLayout();
			this.caltarixOpcoesGridView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.object_a114cb31_3381_4278_87b2_aae4a418651a)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Parametros)).BeginInit();
			this.groupControl_Parametros.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Material)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Material)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Grupos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Grupos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Processamento)).BeginInit();
			this.groupControl_Processamento.SuspendLayout();
			this.SuspendLayout();
			// 
			// ribbon_Fundicao
			// 
			this.ribbon_Fundicao.ApplicationButtonImageOptions.Image = global::BriveVan.Properties.Resources.Icone_EVRANO_Completo;
			this.ribbon_Fundicao.ExpandCollapseItem.Id = 0;
			this.ribbon_Fundicao.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Fundicao.ExpandCollapseItem,
            this.barButtonItem_Custo});
			this.ribbon_Fundicao.Location = new System.Drawing.Point(0, 0);
			this.ribbon_Fundicao.MaxItemId = 2;
			this.ribbon_Fundicao.Name = "ribbon_Fundicao";
			this.ribbon_Fundicao.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
			this.ribbon_Fundicao.Size = new System.Drawing.Size(1190, 158);
			this.ribbon_Fundicao.StatusBar = this.ribbonStatusBar;
			// 
			// barButtonItem_Custo
			// 
			this.barButtonItem_Custo.Caption = "Atualizar Custo";
			this.barButtonItem_Custo.Id = 1;
			this.barButtonItem_Custo.Name = "barButtonItem_Custo";
			// 
			// ribbonPage1
			// 
			this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Principal});
			this.ribbonPage1.Name = "ribbonPage1";
			this.ribbonPage1.Text = "Fundição";
			// 
			// ribbonPageGroup_Principal
			// 
			this.ribbonPageGroup_Principal.AllowTextClipping = false;
			this.ribbonPageGroup_Principal.ItemLinks.Add(this.barButtonItem_Custo);
			this.ribbonPageGroup_Principal.Name = "ribbonPageGroup_Principal";
			this.ribbonPageGroup_Principal.Text = "Custo";
			// 
			// ribbonStatusBar
			// 
			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 681);
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbon_Fundicao;
			this.ribbonStatusBar.Size = new System.Drawing.Size(1190, 24);
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.groupControl1);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(0, 158);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(904, 523);
			this.panelControl1.TabIndex = 2;
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.gridControl_Produto);
			this.groupControl1.Controls.Add(this.panelControl_Bottom_Grid);
			this.groupControl1.Controls.Add(this.panelControl3);
			this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl1.Location = new System.Drawing.Point(2, 2);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(900, 519);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "Produtos Fabricados na Fundição";
			// 
			// gridControl_Produto
			// 
			this.gridControl_Produto.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_Produto.Location = new System.Drawing.Point(2, 132);
			this.gridControl_Produto.MainView = this.gridView_Produto;
			this.gridControl_Produto.MenuManager = this.ribbon_Fundicao;
			this.gridControl_Produto.Name = "gridControl_Produto";
			this.gridControl_Produto.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_Sel});
			this.gridControl_Produto.Size = new System.Drawing.Size(896, 358);
			this.gridControl_Produto.TabIndex = 0;
			this.gridControl_Produto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Produto});
			// 
			// gridView_Produto
			// 
			this.gridView_Produto.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn22,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn7,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19});
			this.gridView_Produto.GridControl = this.gridControl_Produto;
			this.gridView_Produto.Name = "gridView_Produto";
			this.gridView_Produto.OptionsView.ShowAutoFilterRow = true;
			this.gridView_Produto.OptionsView.ShowFooter = true;
			// 
			// gridColumn22
			// 
			this.gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn22.Caption = "S";
			this.gridColumn22.ColumnEdit = this.repositoryItemCheckEdit_Sel;
			this.gridColumn22.FieldName = "Sel";
			this.gridColumn22.Name = "gridColumn22";
			this.gridColumn22.Visible = true;
			this.gridColumn22.VisibleIndex = 0;
			this.gridColumn22.Width = 28;
			// 
			// repositoryItemCheckEdit_Sel
			// 
			this.repositoryItemCheckEdit_Sel.AutoHeight = false;
			this.repositoryItemCheckEdit_Sel.Caption = "Check";
			this.repositoryItemCheckEdit_Sel.Name = "repositoryItemCheckEdit_Sel";
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "Código";
			this.gridColumn1.FieldName = "prod_bar__code";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 1;
			this.gridColumn1.Width = 66;
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "Produto";
			this.gridColumn2.FieldName = "prod_desc";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 2;
			this.gridColumn2.Width = 171;
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "UN";
			this.gridColumn3.FieldName = "prod_unit";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 3;
			this.gridColumn3.Width = 24;
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "Custo Reposição";
			this.gridColumn4.DisplayFormat.FormatString = "{0:#,###,##0.0000}";
			this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn4.FieldName = "prod_buy__pric";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 4;
			this.gridColumn4.Width = 77;
			// 
			// gridColumn5
			// 
			this.gridColumn5.Caption = "% Rendimento";
			this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn5.FieldName = "prext_numeric_01";
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 5;
			this.gridColumn5.Width = 79;
			// 
			// gridColumn6
			// 
			this.gridColumn6.Caption = "Tipo Liga";
			this.gridColumn6.FieldName = "azprd_tipo_liga";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 6;
			this.gridColumn6.Width = 51;
			// 
			// gridColumn14
			// 
			this.gridColumn14.Caption = "Grupo";
			this.gridColumn14.FieldName = "azprd_azfgr_id";
			this.gridColumn14.Name = "gridColumn14";
			this.gridColumn14.Visible = true;
			this.gridColumn14.VisibleIndex = 7;
			this.gridColumn14.Width = 36;
			// 
			// gridColumn15
			// 
			this.gridColumn15.Caption = "Peso Unitário [KG]";
			this.gridColumn15.FieldName = "Peso_Unitario";
			this.gridColumn15.Name = "gridColumn15";
			this.gridColumn15.Visible = true;
			this.gridColumn15.VisibleIndex = 8;
			this.gridColumn15.Width = 66;
			// 
			// gridColumn7
			// 
			this.gridColumn7.Caption = "prod_pkey";
			this.gridColumn7.FieldName = "prod_pkey";
			this.gridColumn7.Name = "gridColumn7";
			// 
			// gridColumn16
			// 
			this.gridColumn16.Caption = "Custo Sem Metal";
			this.gridColumn16.FieldName = "custo_sem_metal";
			this.gridColumn16.Name = "gridColumn16";
			this.gridColumn16.Visible = true;
			this.gridColumn16.VisibleIndex = 9;
			this.gridColumn16.Width = 66;
			// 
			// gridColumn17
			// 
			this.gridColumn17.Caption = "Custo Unitário";
			this.gridColumn17.FieldName = "custo_unitario";
			this.gridColumn17.Name = "gridColumn17";
			this.gridColumn17.Visible = true;
			this.gridColumn17.VisibleIndex = 10;
			this.gridColumn17.Width = 80;
			// 
			// gridColumn18
			// 
			this.gridColumn18.Caption = "Prod. Líquido [KG]";
			this.gridColumn18.DisplayFormat.FormatString = "{0:#,###,##0.0000}";
			this.gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn18.FieldName = "Produzido_Liquido";
			this.gridColumn18.Name = "gridColumn18";
			this.gridColumn18.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
			this.gridColumn18.Visible = true;
			this.gridColumn18.VisibleIndex = 11;
			this.gridColumn18.Width = 61;
			// 
			// gridColumn19
			// 
			this.gridColumn19.Caption = "Prod. Bruto [KG]";
			this.gridColumn19.DisplayFormat.FormatString = "{0:#,###,##0.0000}";
			this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn19.FieldName = "Produzido_Bruto";
			this.gridColumn19.Name = "gridColumn19";
			this.gridColumn19.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
			this.gridColumn19.Visible = true;
			this.gridColumn19.VisibleIndex = 12;
			// 
			// panelControl_Bottom_Grid
			// 
			this.panelControl_Bottom_Grid.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl_Bottom_Grid.Location = new System.Drawing.Point(2, 490);
			this.panelControl_Bottom_Grid.Name = "panelControl_Bottom_Grid";
			this.panelControl_Bottom_Grid.Size = new System.Drawing.Size(896, 27);
			this.panelControl_Bottom_Grid.TabIndex = 2;
			// 
			// panelControl3
			// 
			this.panelControl3.Controls.Add(this.panelControl_Opcoes_Grid);
			this.panelControl3.Controls.Add(this.simpleButton_Desmarcar_Todos);
			this.panelControl3.Controls.Add(this.simpleButton_Marcar_Todos);
			this.panelControl3.Controls.Add(this.simpleButton_Atualizar_Grid);
			this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl3.Location = new System.Drawing.Point(2, 23);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(896, 109);
			this.panelControl3.TabIndex = 1;
			// 
			// panelControl_Opcoes_Grid
			// 
			this.panelControl_Opcoes_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView);
			this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(2, 74);
			this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
			this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(892, 35);
			this.panelControl_Opcoes_Grid.TabIndex = 6;
			// 
			// caltarixOpcoesGridView
			// 
			this.caltarixOpcoesGridView.Controls.Add(this.object_a114cb31_3381_4278_87b2_aae4a418651a);
			this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = null;
			this.caltarixOpcoesGridView.CALTARIX_PivotGridControl_Controlado = null;
			this.caltarixOpcoesGridView.CALTARIX_TreeList_Controlado = null;
			this.caltarixOpcoesGridView.Dock = System.Windows.Forms.DockStyle.Right;
			this.caltarixOpcoesGridView.Location = new System.Drawing.Point(523, 2);
			this.caltarixOpcoesGridView.Margin = new System.Windows.Forms.Padding(4);
			this.caltarixOpcoesGridView.Name = "caltarixOpcoesGridView";
			this.caltarixOpcoesGridView.Size = new System.Drawing.Size(367, 32);
			this.caltarixOpcoesGridView.TabIndex = 0;
			// 
			// object_a114cb31_3381_4278_87b2_aae4a418651a
			// 
			this.object_a114cb31_3381_4278_87b2_aae4a418651a.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.object_a114cb31_3381_4278_87b2_aae4a418651a.Location = new System.Drawing.Point(281, 112);
			this.object_a114cb31_3381_4278_87b2_aae4a418651a.Name = "object_a114cb31_3381_4278_87b2_aae4a418651a";
			this.object_a114cb31_3381_4278_87b2_aae4a418651a.Size = new System.Drawing.Size(359, 140);
			this.object_a114cb31_3381_4278_87b2_aae4a418651a.TabIndex = 5;
			this.object_a114cb31_3381_4278_87b2_aae4a418651a.Visible = false;
			// 
			// simpleButton_Desmarcar_Todos
			// 
			this.simpleButton_Desmarcar_Todos.Appearance.Options.UseTextOptions = true;
			this.simpleButton_Desmarcar_Todos.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.simpleButton_Desmarcar_Todos.Location = new System.Drawing.Point(74, 5);
			this.simpleButton_Desmarcar_Todos.Name = "simpleButton_Desmarcar_Todos";
			this.simpleButton_Desmarcar_Todos.Size = new System.Drawing.Size(63, 47);
			this.simpleButton_Desmarcar_Todos.TabIndex = 1;
			this.simpleButton_Desmarcar_Todos.Text = "Desmarcar Todos";
			// 
			// simpleButton_Marcar_Todos
			// 
			this.simpleButton_Marcar_Todos.Appearance.Options.UseTextOptions = true;
			this.simpleButton_Marcar_Todos.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.simpleButton_Marcar_Todos.Location = new System.Drawing.Point(5, 5);
			this.simpleButton_Marcar_Todos.Name = "simpleButton_Marcar_Todos";
			this.simpleButton_Marcar_Todos.Size = new System.Drawing.Size(63, 47);
			this.simpleButton_Marcar_Todos.TabIndex = 1;
			this.simpleButton_Marcar_Todos.Text = "Marcar Todos";
			// 
			// simpleButton_Atualizar_Grid
			// 
			this.simpleButton_Atualizar_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_Atualizar_Grid.Location = new System.Drawing.Point(758, 5);
			this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
			this.simpleButton_Atualizar_Grid.Size = new System.Drawing.Size(133, 47);
			this.simpleButton_Atualizar_Grid.TabIndex = 0;
			this.simpleButton_Atualizar_Grid.Text = "Atualizar Grid";
			// 
			// panelControl2
			// 
			this.panelControl2.Controls.Add(this.groupControl_Parametros);
			this.panelControl2.Controls.Add(this.groupControl_Processamento);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelControl2.Location = new System.Drawing.Point(904, 158);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(286, 523);
			this.panelControl2.TabIndex = 3;
			// 
			// groupControl_Parametros
			// 
			this.groupControl_Parametros.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.groupControl_Parametros.AppearanceCaption.Options.UseFont = true;
			this.groupControl_Parametros.Controls.Add(this.simpleButton_Material_Remover);
			this.groupControl_Parametros.Controls.Add(this.simpleButton_Material_Adicionar);
			this.groupControl_Parametros.Controls.Add(this.simpleButton_Grupo_Remover);
			this.groupControl_Parametros.Controls.Add(this.simpleButton_Grupo_Adicionar);
			this.groupControl_Parametros.Controls.Add(this.evranoTextEditNumero_Rendimento_Teorico);
			this.groupControl_Parametros.Controls.Add(this.labelControl4);
			this.groupControl_Parametros.Controls.Add(this.labelControl3);
			this.groupControl_Parametros.Controls.Add(this.labelControl2);
			this.groupControl_Parametros.Controls.Add(this.evranoTextEditNumero_Custo_Kg_Acab);
			this.groupControl_Parametros.Controls.Add(this.evranoTextEditNumero_Custo_Kg_Molde);
			this.groupControl_Parametros.Controls.Add(this.evranoTextEditNumero_Rend_Medio);
			this.groupControl_Parametros.Controls.Add(this.labelControl1);
			this.groupControl_Parametros.Controls.Add(this.gridControl_Material);
			this.groupControl_Parametros.Controls.Add(this.gridControl_Grupos);
			this.groupControl_Parametros.Controls.Add(this.labelControl_Rendimento_Medio);
			this.groupControl_Parametros.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl_Parametros.Location = new System.Drawing.Point(2, 110);
			this.groupControl_Parametros.Name = "groupControl_Parametros";
			this.groupControl_Parametros.Size = new System.Drawing.Size(282, 411);
			this.groupControl_Parametros.TabIndex = 5;
			this.groupControl_Parametros.Text = "Parâmetros";
			// 
			// simpleButton_Material_Remover
			// 
			this.simpleButton_Material_Remover.Location = new System.Drawing.Point(246, 296);
			this.simpleButton_Material_Remover.Name = "simpleButton_Material_Remover";
			this.simpleButton_Material_Remover.Size = new System.Drawing.Size(28, 23);
			this.simpleButton_Material_Remover.TabIndex = 12;
			// 
			// simpleButton_Material_Adicionar
			// 
			this.simpleButton_Material_Adicionar.Location = new System.Drawing.Point(246, 270);
			this.simpleButton_Material_Adicionar.Name = "simpleButton_Material_Adicionar";
			this.simpleButton_Material_Adicionar.Size = new System.Drawing.Size(28, 23);
			this.simpleButton_Material_Adicionar.TabIndex = 12;
			// 
			// simpleButton_Grupo_Remover
			// 
			this.simpleButton_Grupo_Remover.Location = new System.Drawing.Point(246, 146);
			this.simpleButton_Grupo_Remover.Name = "simpleButton_Grupo_Remover";
			this.simpleButton_Grupo_Remover.Size = new System.Drawing.Size(28, 23);
			this.simpleButton_Grupo_Remover.TabIndex = 12;
			// 
			// simpleButton_Grupo_Adicionar
			// 
			this.simpleButton_Grupo_Adicionar.Location = new System.Drawing.Point(246, 121);
			this.simpleButton_Grupo_Adicionar.Name = "simpleButton_Grupo_Adicionar";
			this.simpleButton_Grupo_Adicionar.Size = new System.Drawing.Size(28, 23);
			this.simpleButton_Grupo_Adicionar.TabIndex = 12;
			// 
			// evranoTextEditNumero_Rendimento_Teorico
			// 
			this.evranoTextEditNumero_Rendimento_Teorico.Location = new System.Drawing.Point(163, 96);
			this.evranoTextEditNumero_Rendimento_Teorico.Margin = new System.Windows.Forms.Padding(2);
			this.evranoTextEditNumero_Rendimento_Teorico.Name = "evranoTextEditNumero_Rendimento_Teorico";
			this.evranoTextEditNumero_Rendimento_Teorico.Size = new System.Drawing.Size(112, 20);
			this.evranoTextEditNumero_Rendimento_Teorico.TabIndex = 11;
			this.evranoTextEditNumero_Rendimento_Teorico.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(8, 99);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(113, 13);
			this.labelControl4.TabIndex = 10;
			this.labelControl4.Text = "% Rendimento Teórico:";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(8, 75);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(126, 13);
			this.labelControl3.TabIndex = 10;
			this.labelControl3.Text = "R$ Custo/kg Acabamento:";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(8, 51);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(94, 13);
			this.labelControl2.TabIndex = 9;
			this.labelControl2.Text = "R$ Custo/kg Molde:";
			// 
			// evranoTextEditNumero_Custo_Kg_Acab
			// 
			this.evranoTextEditNumero_Custo_Kg_Acab.Location = new System.Drawing.Point(163, 72);
			this.evranoTextEditNumero_Custo_Kg_Acab.Margin = new System.Windows.Forms.Padding(2);
			this.evranoTextEditNumero_Custo_Kg_Acab.Name = "evranoTextEditNumero_Custo_Kg_Acab";
			this.evranoTextEditNumero_Custo_Kg_Acab.Size = new System.Drawing.Size(112, 20);
			this.evranoTextEditNumero_Custo_Kg_Acab.TabIndex = 8;
			this.evranoTextEditNumero_Custo_Kg_Acab.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// evranoTextEditNumero_Custo_Kg_Molde
			// 
			this.evranoTextEditNumero_Custo_Kg_Molde.Location = new System.Drawing.Point(163, 48);
			this.evranoTextEditNumero_Custo_Kg_Molde.Margin = new System.Windows.Forms.Padding(2);
			this.evranoTextEditNumero_Custo_Kg_Molde.Name = "evranoTextEditNumero_Custo_Kg_Molde";
			this.evranoTextEditNumero_Custo_Kg_Molde.Size = new System.Drawing.Size(112, 20);
			this.evranoTextEditNumero_Custo_Kg_Molde.TabIndex = 7;
			this.evranoTextEditNumero_Custo_Kg_Molde.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// evranoTextEditNumero_Rend_Medio
			// 
			this.evranoTextEditNumero_Rend_Medio.Location = new System.Drawing.Point(216, 24);
			this.evranoTextEditNumero_Rend_Medio.Margin = new System.Windows.Forms.Padding(2);
			this.evranoTextEditNumero_Rend_Medio.Name = "evranoTextEditNumero_Rend_Medio";
			this.evranoTextEditNumero_Rend_Medio.Size = new System.Drawing.Size(59, 20);
			this.evranoTextEditNumero_Rend_Medio.TabIndex = 6;
			this.evranoTextEditNumero_Rend_Medio.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(8, 27);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(147, 13);
			this.labelControl1.TabIndex = 5;
			this.labelControl1.Text = "% Rendimento Médio Produto:";
			// 
			// gridControl_Material
			// 
			this.gridControl_Material.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridControl_Material.Location = new System.Drawing.Point(3, 272);
			this.gridControl_Material.MainView = this.gridView_Material;
			this.gridControl_Material.Name = "gridControl_Material";
			this.gridControl_Material.Size = new System.Drawing.Size(242, 136);
			this.gridControl_Material.TabIndex = 4;
			this.gridControl_Material.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Material});
			// 
			// gridView_Material
			// 
			this.gridView_Material.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn20,
            this.gridColumn13});
			this.gridView_Material.GridControl = this.gridControl_Material;
			this.gridView_Material.Name = "gridView_Material";
			this.gridView_Material.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn11
			// 
			this.gridColumn11.Caption = "Material";
			this.gridColumn11.FieldName = "azmtr_material";
			this.gridColumn11.Name = "gridColumn11";
			this.gridColumn11.Visible = true;
			this.gridColumn11.VisibleIndex = 0;
			// 
			// gridColumn12
			// 
			this.gridColumn12.Caption = "Custo/Kg Metal";
			this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn12.FieldName = "azmtr_custo_kg";
			this.gridColumn12.Name = "gridColumn12";
			this.gridColumn12.Visible = true;
			this.gridColumn12.VisibleIndex = 1;
			this.gridColumn12.Width = 100;
			// 
			// gridColumn20
			// 
			this.gridColumn20.Caption = "Ordem";
			this.gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn20.FieldName = "azmtr_ordem";
			this.gridColumn20.Name = "gridColumn20";
			this.gridColumn20.Visible = true;
			this.gridColumn20.VisibleIndex = 2;
			this.gridColumn20.Width = 51;
			// 
			// gridColumn13
			// 
			this.gridColumn13.Caption = "azmtr_id";
			this.gridColumn13.FieldName = "azmtr_id";
			this.gridColumn13.Name = "gridColumn13";
			// 
			// gridControl_Grupos
			// 
			this.gridControl_Grupos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridControl_Grupos.Location = new System.Drawing.Point(5, 121);
			this.gridControl_Grupos.MainView = this.gridView_Grupos;
			this.gridControl_Grupos.MenuManager = this.ribbon_Fundicao;
			this.gridControl_Grupos.Name = "gridControl_Grupos";
			this.gridControl_Grupos.Size = new System.Drawing.Size(240, 145);
			this.gridControl_Grupos.TabIndex = 4;
			this.gridControl_Grupos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Grupos});
			// 
			// gridView_Grupos
			// 
			this.gridView_Grupos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn21});
			this.gridView_Grupos.GridControl = this.gridControl_Grupos;
			this.gridView_Grupos.Name = "gridView_Grupos";
			this.gridView_Grupos.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn8
			// 
			this.gridColumn8.Caption = "ID";
			this.gridColumn8.FieldName = "azfgr_id";
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.Visible = true;
			this.gridColumn8.VisibleIndex = 0;
			this.gridColumn8.Width = 41;
			// 
			// gridColumn9
			// 
			this.gridColumn9.Caption = "Grupo";
			this.gridColumn9.FieldName = "azfgr_grupo";
			this.gridColumn9.Name = "gridColumn9";
			this.gridColumn9.Visible = true;
			this.gridColumn9.VisibleIndex = 1;
			this.gridColumn9.Width = 123;
			// 
			// gridColumn10
			// 
			this.gridColumn10.Caption = "%Variação";
			this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn10.FieldName = "azfgr_variacao_custo";
			this.gridColumn10.Name = "gridColumn10";
			this.gridColumn10.Visible = true;
			this.gridColumn10.VisibleIndex = 2;
			this.gridColumn10.Width = 94;
			// 
			// gridColumn21
			// 
			this.gridColumn21.Caption = "Ordem";
			this.gridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn21.FieldName = "azfgr_ordem";
			this.gridColumn21.Name = "gridColumn21";
			this.gridColumn21.Visible = true;
			this.gridColumn21.VisibleIndex = 3;
			// 
			// labelControl_Rendimento_Medio
			// 
			this.labelControl_Rendimento_Medio.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelControl_Rendimento_Medio.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelControl_Rendimento_Medio.Appearance.Options.UseFont = true;
			this.labelControl_Rendimento_Medio.Appearance.Options.UseForeColor = true;
			this.labelControl_Rendimento_Medio.Location = new System.Drawing.Point(163, 27);
			this.labelControl_Rendimento_Medio.Name = "labelControl_Rendimento_Medio";
			this.labelControl_Rendimento_Medio.Size = new System.Drawing.Size(37, 13);
			this.labelControl_Rendimento_Medio.TabIndex = 2;
			this.labelControl_Rendimento_Medio.Text = "0,00%";
			// 
			// groupControl_Processamento
			// 
			this.groupControl_Processamento.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.groupControl_Processamento.AppearanceCaption.Options.UseFont = true;
			this.groupControl_Processamento.Controls.Add(this.labelControl5);
			this.groupControl_Processamento.Controls.Add(this.evranoPeriodo_Data);
			this.groupControl_Processamento.Controls.Add(this.simpleButton_Rendimento);
			this.groupControl_Processamento.Controls.Add(this.simpleButton_Processar);
			this.groupControl_Processamento.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupControl_Processamento.Location = new System.Drawing.Point(2, 2);
			this.groupControl_Processamento.Name = "groupControl_Processamento";
			this.groupControl_Processamento.Size = new System.Drawing.Size(282, 108);
			this.groupControl_Processamento.TabIndex = 6;
			this.groupControl_Processamento.Text = "Processamento";
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(8, 83);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(88, 13);
			this.labelControl5.TabIndex = 2;
			this.labelControl5.Text = "Período Produção:";
			// 
			// evranoPeriodo_Data
			// 
			this.evranoPeriodo_Data.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
			this.evranoPeriodo_Data.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
			this.evranoPeriodo_Data.CALTARIX_Exibir_CheckEdit = false;
			this.evranoPeriodo_Data.Location = new System.Drawing.Point(105, 79);
			this.evranoPeriodo_Data.Margin = new System.Windows.Forms.Padding(2);
			this.evranoPeriodo_Data.Name = "evranoPeriodo_Data";
			this.evranoPeriodo_Data.Size = new System.Drawing.Size(172, 20);
			this.evranoPeriodo_Data.TabIndex = 1;
			// 
			// simpleButton_Rendimento
			// 
			this.simpleButton_Rendimento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_Rendimento.Appearance.Options.UseTextOptions = true;
			this.simpleButton_Rendimento.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.simpleButton_Rendimento.Location = new System.Drawing.Point(8, 26);
			this.simpleButton_Rendimento.Name = "simpleButton_Rendimento";
			this.simpleButton_Rendimento.Size = new System.Drawing.Size(145, 47);
			this.simpleButton_Rendimento.TabIndex = 0;
			this.simpleButton_Rendimento.Text = "Calcular %Rendimento Médio";
			// 
			// simpleButton_Processar
			// 
			this.simpleButton_Processar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_Processar.Appearance.Options.UseTextOptions = true;
			this.simpleButton_Processar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.simpleButton_Processar.Location = new System.Drawing.Point(159, 24);
			this.simpleButton_Processar.Name = "simpleButton_Processar";
			this.simpleButton_Processar.Size = new System.Drawing.Size(118, 49);
			this.simpleButton_Processar.TabIndex = 0;
			this.simpleButton_Processar.Text = "Calcular o Custo Unitário";
			// 
			// frmCusto_Fundicao
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1190, 705);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.panelControl2);
			this.Controls.Add(this.ribbon_Fundicao);
			this.Controls.Add(this.ribbonStatusBar);
			this.Name = "frmCusto_Fundicao";
			this.Ribbon = this.ribbon_Fundicao;
			this.StatusBar = this.ribbonStatusBar;
			this.Text = "Fundição - Cálculo de Custo da Produção";
			this.Load += new System.EventHandler(this.frmCusto_Fundicao_Load);
			((System.ComponentModel.ISupportInitialize)(this.ribbon_Fundicao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Produto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Produto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Sel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Bottom_Grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
			this.panelControl_Opcoes_Grid.ResumeLayout(false);
			this.caltarixOpcoesGridView.ResumeLayout(false);
			this.caltarixOpcoesGridView.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.object_a114cb31_3381_4278_87b2_aae4a418651a)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Parametros)).EndInit();
			this.groupControl_Parametros.ResumeLayout(false);
			this.groupControl_Parametros.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Material)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Material)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Grupos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Grupos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl_Processamento)).EndInit();
			this.groupControl_Processamento.ResumeLayout(false);
			this.groupControl_Processamento.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Fundicao;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraGrid.GridControl gridControl_Produto;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Produto;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Grid;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Processar;
		private DevExpress.XtraEditors.GroupControl groupControl_Parametros;
		private DevExpress.XtraGrid.GridControl gridControl_Material;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Material;
		private DevExpress.XtraGrid.GridControl gridControl_Grupos;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Grupos;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Custo_Kg_Acab;
		private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Custo_Kg_Molde;
		private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Rend_Medio;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
		private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Rendimento_Teorico;
		private DevExpress.XtraEditors.GroupControl groupControl_Processamento;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Rendimento;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Data;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
		private DevExpress.XtraEditors.LabelControl labelControl_Rendimento_Medio;
        private DevExpress.XtraEditors.PanelControl panelControl_Bottom_Grid;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Custo;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Principal;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Grupo_Adicionar;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Material_Remover;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Material_Adicionar;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Grupo_Remover;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Sel;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Marcar_Todos;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Desmarcar_Todos;
		private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
		private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView;
		private DevExpress.XtraBars.PopupControlContainer object_a114cb31_3381_4278_87b2_aae4a418651a;
	}
}
