namespace BriveVan._Especifico.AZ.Duplicacao_Cadastros
{
    partial class uscManutencao_AZ_Cadastros_Sintetico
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

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_AZ_Cadastros_Sintetico));
            this.xtraTabControl_Cadastros = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Usuario = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Usuario = new DevExpress.XtraGrid.GridControl();
            this.gridView_Usuario = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit_Usuario_Chile = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.repositoryItemSearchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit_Usuario_Peru = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit_Usuario_Mexico = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit_Usuario_Colombia = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit_Usuarios = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPage_Funcionario = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Funcionario = new DevExpress.XtraGrid.GridControl();
            this.gridView_Funcionario = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit_Funcionario_Chile = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit_Funcionario_Peru = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit_Funcionario_Mexico = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit_Funcionario_Colombia = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit_Funcionario = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPage_Vendedor = new DevExpress.XtraTab.XtraTabPage();
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.gridControl_Vendedor = new DevExpress.XtraGrid.GridControl();
            this.gridView_Vendedor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit_Vendedor_Chile = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit_Vendedor_Peru = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView10 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit_Vendedor_Mexico = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView11 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit_Vendedor_Colombia = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView12 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit_Vendedor = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View11 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPage_Avulso = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_GR_Avulso = new DevExpress.XtraGrid.GridControl();
            this.gridView_GR_Avulso = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView14 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView15 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView16 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemSearchLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView13 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Cadastros)).BeginInit();
            this.xtraTabControl_Cadastros.SuspendLayout();
            this.xtraTabPage_Usuario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Usuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Usuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Usuario_Chile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Usuario_Peru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Usuario_Mexico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Usuario_Colombia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Usuarios.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.xtraTabPage_Funcionario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Funcionario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Funcionario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Funcionario_Chile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Funcionario_Peru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Funcionario_Mexico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Funcionario_Colombia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Funcionario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.xtraTabPage_Vendedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Vendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Vendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Vendedor_Chile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Vendedor_Peru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Vendedor_Mexico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Vendedor_Colombia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Vendedor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.xtraTabPage_Avulso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_GR_Avulso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_GR_Avulso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl_Cadastros
            // 
            this.xtraTabControl_Cadastros.Location = new System.Drawing.Point(12, 12);
            this.xtraTabControl_Cadastros.Name = "xtraTabControl_Cadastros";
            this.xtraTabControl_Cadastros.SelectedTabPage = this.xtraTabPage_Usuario;
            this.xtraTabControl_Cadastros.Size = new System.Drawing.Size(783, 464);
            this.xtraTabControl_Cadastros.TabIndex = 7;
            this.xtraTabControl_Cadastros.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Usuario,
            this.xtraTabPage_Funcionario,
            this.xtraTabPage_Vendedor,
            this.xtraTabPage_Avulso});
            // 
            // xtraTabPage_Usuario
            // 
            this.xtraTabPage_Usuario.Controls.Add(this.layoutControl1);
            this.xtraTabPage_Usuario.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Usuario.ImageOptions.SvgImage")));
            this.xtraTabPage_Usuario.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage_Usuario.Name = "xtraTabPage_Usuario";
            this.xtraTabPage_Usuario.Size = new System.Drawing.Size(781, 436);
            this.xtraTabPage_Usuario.Text = "Usuário";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Usuario);
            this.layoutControl1.Controls.Add(this.searchLookUpEdit_Usuarios);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(492, 128, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(781, 436);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Usuario
            // 
            this.gridControl_Usuario.Location = new System.Drawing.Point(5, 29);
            this.gridControl_Usuario.MainView = this.gridView_Usuario;
            this.gridControl_Usuario.Name = "gridControl_Usuario";
            this.gridControl_Usuario.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSearchLookUpEdit_Usuario_Chile,
            this.repositoryItemSearchLookUpEdit_Usuario_Peru,
            this.repositoryItemSearchLookUpEdit_Usuario_Mexico,
            this.repositoryItemSearchLookUpEdit_Usuario_Colombia});
            this.gridControl_Usuario.Size = new System.Drawing.Size(771, 402);
            this.gridControl_Usuario.TabIndex = 5;
            this.gridControl_Usuario.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Usuario});
            // 
            // gridView_Usuario
            // 
            this.gridView_Usuario.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView_Usuario.GridControl = this.gridControl_Usuario;
            this.gridView_Usuario.Name = "gridView_Usuario";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "De Brasil";
            this.gridColumn1.FieldName = "cuse_desc";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 200;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Para Chile";
            this.gridColumn2.ColumnEdit = this.repositoryItemSearchLookUpEdit_Usuario_Chile;
            this.gridColumn2.FieldName = "azdpcuse_chile";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 132;
            // 
            // repositoryItemSearchLookUpEdit_Usuario_Chile
            // 
            this.repositoryItemSearchLookUpEdit_Usuario_Chile.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit_Usuario_Chile.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repositoryItemSearchLookUpEdit_Usuario_Chile.Name = "repositoryItemSearchLookUpEdit_Usuario_Chile";
            this.repositoryItemSearchLookUpEdit_Usuario_Chile.NullText = "";
            this.repositoryItemSearchLookUpEdit_Usuario_Chile.PopupView = this.repositoryItemSearchLookUpEdit1View;
            // 
            // repositoryItemSearchLookUpEdit1View
            // 
            this.repositoryItemSearchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemSearchLookUpEdit1View.Name = "repositoryItemSearchLookUpEdit1View";
            this.repositoryItemSearchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Para Peru";
            this.gridColumn3.ColumnEdit = this.repositoryItemSearchLookUpEdit_Usuario_Peru;
            this.gridColumn3.FieldName = "azdpcuse_peru";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 132;
            // 
            // repositoryItemSearchLookUpEdit_Usuario_Peru
            // 
            this.repositoryItemSearchLookUpEdit_Usuario_Peru.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit_Usuario_Peru.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repositoryItemSearchLookUpEdit_Usuario_Peru.Name = "repositoryItemSearchLookUpEdit_Usuario_Peru";
            this.repositoryItemSearchLookUpEdit_Usuario_Peru.NullText = "";
            this.repositoryItemSearchLookUpEdit_Usuario_Peru.PopupView = this.gridView1;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Para México";
            this.gridColumn4.ColumnEdit = this.repositoryItemSearchLookUpEdit_Usuario_Mexico;
            this.gridColumn4.FieldName = "azdpcuse_mexico";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 132;
            // 
            // repositoryItemSearchLookUpEdit_Usuario_Mexico
            // 
            this.repositoryItemSearchLookUpEdit_Usuario_Mexico.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit_Usuario_Mexico.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repositoryItemSearchLookUpEdit_Usuario_Mexico.Name = "repositoryItemSearchLookUpEdit_Usuario_Mexico";
            this.repositoryItemSearchLookUpEdit_Usuario_Mexico.NullText = "";
            this.repositoryItemSearchLookUpEdit_Usuario_Mexico.PopupView = this.gridView2;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Para Colômbia";
            this.gridColumn5.ColumnEdit = this.repositoryItemSearchLookUpEdit_Usuario_Colombia;
            this.gridColumn5.FieldName = "azdpcuse_colombia";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 138;
            // 
            // repositoryItemSearchLookUpEdit_Usuario_Colombia
            // 
            this.repositoryItemSearchLookUpEdit_Usuario_Colombia.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit_Usuario_Colombia.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repositoryItemSearchLookUpEdit_Usuario_Colombia.Name = "repositoryItemSearchLookUpEdit_Usuario_Colombia";
            this.repositoryItemSearchLookUpEdit_Usuario_Colombia.NullText = "";
            this.repositoryItemSearchLookUpEdit_Usuario_Colombia.PopupView = this.gridView3;
            // 
            // gridView3
            // 
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "ID_User";
            this.gridColumn6.FieldName = "azdpcuse_cuse_fkey";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // searchLookUpEdit_Usuarios
            // 
            this.searchLookUpEdit_Usuarios.Location = new System.Drawing.Point(59, 7);
            this.searchLookUpEdit_Usuarios.Name = "searchLookUpEdit_Usuarios";
            this.searchLookUpEdit_Usuarios.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.searchLookUpEdit_Usuarios.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Usuarios.Size = new System.Drawing.Size(715, 20);
            this.searchLookUpEdit_Usuarios.StyleController = this.layoutControl1;
            this.searchLookUpEdit_Usuarios.TabIndex = 5;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(781, 436);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Usuario;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(771, 402);
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.searchLookUpEdit_Usuarios;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem4.CustomizationFormText = "Usuarios:";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(771, 24);
            this.layoutControlItem4.Text = "Usuário:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(40, 13);
            // 
            // xtraTabPage_Funcionario
            // 
            this.xtraTabPage_Funcionario.Controls.Add(this.layoutControl3);
            this.xtraTabPage_Funcionario.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Funcionario.ImageOptions.SvgImage")));
            this.xtraTabPage_Funcionario.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage_Funcionario.Name = "xtraTabPage_Funcionario";
            this.xtraTabPage_Funcionario.Size = new System.Drawing.Size(781, 436);
            this.xtraTabPage_Funcionario.Text = "Funcionário";
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.gridControl_Funcionario);
            this.layoutControl3.Controls.Add(this.searchLookUpEdit_Funcionario);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup2;
            this.layoutControl3.Size = new System.Drawing.Size(781, 436);
            this.layoutControl3.TabIndex = 7;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // gridControl_Funcionario
            // 
            this.gridControl_Funcionario.Location = new System.Drawing.Point(7, 31);
            this.gridControl_Funcionario.MainView = this.gridView_Funcionario;
            this.gridControl_Funcionario.Name = "gridControl_Funcionario";
            this.gridControl_Funcionario.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSearchLookUpEdit_Funcionario_Chile,
            this.repositoryItemSearchLookUpEdit_Funcionario_Peru,
            this.repositoryItemSearchLookUpEdit_Funcionario_Mexico,
            this.repositoryItemSearchLookUpEdit_Funcionario_Colombia});
            this.gridControl_Funcionario.Size = new System.Drawing.Size(767, 398);
            this.gridControl_Funcionario.TabIndex = 7;
            this.gridControl_Funcionario.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Funcionario});
            // 
            // gridView_Funcionario
            // 
            this.gridView_Funcionario.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.gridView_Funcionario.GridControl = this.gridControl_Funcionario;
            this.gridView_Funcionario.Name = "gridView_Funcionario";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "De Brasil";
            this.gridColumn7.FieldName = "empl_desc";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.gridColumn7.Width = 200;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Para Chile";
            this.gridColumn8.ColumnEdit = this.repositoryItemSearchLookUpEdit_Funcionario_Chile;
            this.gridColumn8.FieldName = "azdpempl_chile";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            this.gridColumn8.Width = 132;
            // 
            // repositoryItemSearchLookUpEdit_Funcionario_Chile
            // 
            this.repositoryItemSearchLookUpEdit_Funcionario_Chile.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit_Funcionario_Chile.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repositoryItemSearchLookUpEdit_Funcionario_Chile.Name = "repositoryItemSearchLookUpEdit_Funcionario_Chile";
            this.repositoryItemSearchLookUpEdit_Funcionario_Chile.NullText = "";
            this.repositoryItemSearchLookUpEdit_Funcionario_Chile.PopupView = this.gridView6;
            // 
            // gridView6
            // 
            this.gridView6.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView6.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Para Peru";
            this.gridColumn9.ColumnEdit = this.repositoryItemSearchLookUpEdit_Funcionario_Peru;
            this.gridColumn9.FieldName = "azdpempl_peru";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            this.gridColumn9.Width = 132;
            // 
            // repositoryItemSearchLookUpEdit_Funcionario_Peru
            // 
            this.repositoryItemSearchLookUpEdit_Funcionario_Peru.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit_Funcionario_Peru.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repositoryItemSearchLookUpEdit_Funcionario_Peru.Name = "repositoryItemSearchLookUpEdit_Funcionario_Peru";
            this.repositoryItemSearchLookUpEdit_Funcionario_Peru.NullText = "";
            this.repositoryItemSearchLookUpEdit_Funcionario_Peru.PopupView = this.gridView5;
            // 
            // gridView5
            // 
            this.gridView5.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Para México";
            this.gridColumn10.ColumnEdit = this.repositoryItemSearchLookUpEdit_Funcionario_Mexico;
            this.gridColumn10.FieldName = "azdpempl_mexico";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 3;
            this.gridColumn10.Width = 132;
            // 
            // repositoryItemSearchLookUpEdit_Funcionario_Mexico
            // 
            this.repositoryItemSearchLookUpEdit_Funcionario_Mexico.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit_Funcionario_Mexico.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repositoryItemSearchLookUpEdit_Funcionario_Mexico.Name = "repositoryItemSearchLookUpEdit_Funcionario_Mexico";
            this.repositoryItemSearchLookUpEdit_Funcionario_Mexico.NullText = "";
            this.repositoryItemSearchLookUpEdit_Funcionario_Mexico.PopupView = this.gridView7;
            // 
            // gridView7
            // 
            this.gridView7.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView7.Name = "gridView7";
            this.gridView7.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView7.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Para Colômbia";
            this.gridColumn11.ColumnEdit = this.repositoryItemSearchLookUpEdit_Funcionario_Colombia;
            this.gridColumn11.FieldName = "azdpempl_colombia";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 4;
            this.gridColumn11.Width = 138;
            // 
            // repositoryItemSearchLookUpEdit_Funcionario_Colombia
            // 
            this.repositoryItemSearchLookUpEdit_Funcionario_Colombia.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit_Funcionario_Colombia.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repositoryItemSearchLookUpEdit_Funcionario_Colombia.Name = "repositoryItemSearchLookUpEdit_Funcionario_Colombia";
            this.repositoryItemSearchLookUpEdit_Funcionario_Colombia.NullText = "";
            this.repositoryItemSearchLookUpEdit_Funcionario_Colombia.PopupView = this.gridView8;
            // 
            // gridView8
            // 
            this.gridView8.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView8.Name = "gridView8";
            this.gridView8.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView8.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "ID_User";
            this.gridColumn12.FieldName = "azdpempl_empl_fkey";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // searchLookUpEdit_Funcionario
            // 
            this.searchLookUpEdit_Funcionario.Location = new System.Drawing.Point(78, 7);
            this.searchLookUpEdit_Funcionario.Name = "searchLookUpEdit_Funcionario";
            this.searchLookUpEdit_Funcionario.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.searchLookUpEdit_Funcionario.Properties.PopupView = this.searchLookUpEdit1View1;
            this.searchLookUpEdit_Funcionario.Size = new System.Drawing.Size(696, 20);
            this.searchLookUpEdit_Funcionario.StyleController = this.layoutControl3;
            this.searchLookUpEdit_Funcionario.TabIndex = 5;
            // 
            // searchLookUpEdit1View1
            // 
            this.searchLookUpEdit1View1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View1.Name = "searchLookUpEdit1View1";
            this.searchLookUpEdit1View1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View1.OptionsView.ShowGroupPanel = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup2.Size = new System.Drawing.Size(781, 436);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.gridControl_Funcionario;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(771, 402);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.searchLookUpEdit_Funcionario;
            this.layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem7.CustomizationFormText = "Usuarios:";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(771, 24);
            this.layoutControlItem7.Text = "Funcionário:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(59, 13);
            // 
            // xtraTabPage_Vendedor
            // 
            this.xtraTabPage_Vendedor.Controls.Add(this.dataLayoutControl1);
            this.xtraTabPage_Vendedor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Vendedor.ImageOptions.SvgImage")));
            this.xtraTabPage_Vendedor.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage_Vendedor.Name = "xtraTabPage_Vendedor";
            this.xtraTabPage_Vendedor.Size = new System.Drawing.Size(781, 436);
            this.xtraTabPage_Vendedor.Text = "Vendedor";
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.gridControl_Vendedor);
            this.dataLayoutControl1.Controls.Add(this.searchLookUpEdit_Vendedor);
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.Root = this.layoutControlGroup3;
            this.dataLayoutControl1.Size = new System.Drawing.Size(781, 436);
            this.dataLayoutControl1.TabIndex = 8;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // gridControl_Vendedor
            // 
            this.gridControl_Vendedor.Location = new System.Drawing.Point(7, 31);
            this.gridControl_Vendedor.MainView = this.gridView_Vendedor;
            this.gridControl_Vendedor.Name = "gridControl_Vendedor";
            this.gridControl_Vendedor.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSearchLookUpEdit_Vendedor_Chile,
            this.repositoryItemSearchLookUpEdit_Vendedor_Peru,
            this.repositoryItemSearchLookUpEdit_Vendedor_Mexico,
            this.repositoryItemSearchLookUpEdit_Vendedor_Colombia});
            this.gridControl_Vendedor.Size = new System.Drawing.Size(767, 398);
            this.gridControl_Vendedor.TabIndex = 7;
            this.gridControl_Vendedor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Vendedor});
            // 
            // gridView_Vendedor
            // 
            this.gridView_Vendedor.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18});
            this.gridView_Vendedor.GridControl = this.gridControl_Vendedor;
            this.gridView_Vendedor.Name = "gridView_Vendedor";
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "De Brasil";
            this.gridColumn13.FieldName = "sell_alia";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 0;
            this.gridColumn13.Width = 200;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Para Chile";
            this.gridColumn14.ColumnEdit = this.repositoryItemSearchLookUpEdit_Vendedor_Chile;
            this.gridColumn14.FieldName = "azdpsell_chile";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 1;
            this.gridColumn14.Width = 132;
            // 
            // repositoryItemSearchLookUpEdit_Vendedor_Chile
            // 
            this.repositoryItemSearchLookUpEdit_Vendedor_Chile.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit_Vendedor_Chile.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repositoryItemSearchLookUpEdit_Vendedor_Chile.Name = "repositoryItemSearchLookUpEdit_Vendedor_Chile";
            this.repositoryItemSearchLookUpEdit_Vendedor_Chile.NullText = "";
            this.repositoryItemSearchLookUpEdit_Vendedor_Chile.PopupView = this.gridView9;
            // 
            // gridView9
            // 
            this.gridView9.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView9.Name = "gridView9";
            this.gridView9.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView9.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Para Peru";
            this.gridColumn15.ColumnEdit = this.repositoryItemSearchLookUpEdit_Vendedor_Peru;
            this.gridColumn15.FieldName = "azdpsell_peru";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 2;
            this.gridColumn15.Width = 132;
            // 
            // repositoryItemSearchLookUpEdit_Vendedor_Peru
            // 
            this.repositoryItemSearchLookUpEdit_Vendedor_Peru.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit_Vendedor_Peru.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repositoryItemSearchLookUpEdit_Vendedor_Peru.Name = "repositoryItemSearchLookUpEdit_Vendedor_Peru";
            this.repositoryItemSearchLookUpEdit_Vendedor_Peru.NullText = "";
            this.repositoryItemSearchLookUpEdit_Vendedor_Peru.PopupView = this.gridView10;
            // 
            // gridView10
            // 
            this.gridView10.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView10.Name = "gridView10";
            this.gridView10.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView10.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Para México";
            this.gridColumn16.ColumnEdit = this.repositoryItemSearchLookUpEdit_Vendedor_Mexico;
            this.gridColumn16.FieldName = "azdpsell_mexico";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 3;
            this.gridColumn16.Width = 132;
            // 
            // repositoryItemSearchLookUpEdit_Vendedor_Mexico
            // 
            this.repositoryItemSearchLookUpEdit_Vendedor_Mexico.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit_Vendedor_Mexico.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repositoryItemSearchLookUpEdit_Vendedor_Mexico.Name = "repositoryItemSearchLookUpEdit_Vendedor_Mexico";
            this.repositoryItemSearchLookUpEdit_Vendedor_Mexico.NullText = "";
            this.repositoryItemSearchLookUpEdit_Vendedor_Mexico.PopupView = this.gridView11;
            // 
            // gridView11
            // 
            this.gridView11.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView11.Name = "gridView11";
            this.gridView11.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView11.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Para Colômbia";
            this.gridColumn17.ColumnEdit = this.repositoryItemSearchLookUpEdit_Vendedor_Colombia;
            this.gridColumn17.FieldName = "azdpsell_colombia";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 4;
            this.gridColumn17.Width = 138;
            // 
            // repositoryItemSearchLookUpEdit_Vendedor_Colombia
            // 
            this.repositoryItemSearchLookUpEdit_Vendedor_Colombia.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit_Vendedor_Colombia.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repositoryItemSearchLookUpEdit_Vendedor_Colombia.Name = "repositoryItemSearchLookUpEdit_Vendedor_Colombia";
            this.repositoryItemSearchLookUpEdit_Vendedor_Colombia.NullText = "";
            this.repositoryItemSearchLookUpEdit_Vendedor_Colombia.PopupView = this.gridView12;
            // 
            // gridView12
            // 
            this.gridView12.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView12.Name = "gridView12";
            this.gridView12.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView12.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "ID_User";
            this.gridColumn18.FieldName = "azdpsell_sell_fkey";
            this.gridColumn18.Name = "gridColumn18";
            // 
            // searchLookUpEdit_Vendedor
            // 
            this.searchLookUpEdit_Vendedor.Location = new System.Drawing.Point(69, 7);
            this.searchLookUpEdit_Vendedor.Name = "searchLookUpEdit_Vendedor";
            this.searchLookUpEdit_Vendedor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.searchLookUpEdit_Vendedor.Properties.PopupView = this.searchLookUpEdit1View11;
            this.searchLookUpEdit_Vendedor.Size = new System.Drawing.Size(705, 20);
            this.searchLookUpEdit_Vendedor.StyleController = this.dataLayoutControl1;
            this.searchLookUpEdit_Vendedor.TabIndex = 5;
            // 
            // searchLookUpEdit1View11
            // 
            this.searchLookUpEdit1View11.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View11.Name = "searchLookUpEdit1View11";
            this.searchLookUpEdit1View11.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View11.OptionsView.ShowGroupPanel = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup3.Size = new System.Drawing.Size(781, 436);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.gridControl_Vendedor;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(771, 402);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.searchLookUpEdit_Vendedor;
            this.layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem9.CustomizationFormText = "Usuarios:";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(771, 24);
            this.layoutControlItem9.Text = "Vendedor:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(50, 13);
            // 
            // xtraTabPage_Avulso
            // 
            this.xtraTabPage_Avulso.Controls.Add(this.gridControl_GR_Avulso);
            this.xtraTabPage_Avulso.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Avulso.ImageOptions.SvgImage")));
            this.xtraTabPage_Avulso.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage_Avulso.Name = "xtraTabPage_Avulso";
            this.xtraTabPage_Avulso.Size = new System.Drawing.Size(781, 436);
            this.xtraTabPage_Avulso.Text = "GR Avulso";
            // 
            // gridControl_GR_Avulso
            // 
            this.gridControl_GR_Avulso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_GR_Avulso.Location = new System.Drawing.Point(0, 0);
            this.gridControl_GR_Avulso.MainView = this.gridView_GR_Avulso;
            this.gridControl_GR_Avulso.Name = "gridControl_GR_Avulso";
            this.gridControl_GR_Avulso.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local,
            this.repositoryItemSearchLookUpEdit2,
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino,
            this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino});
            this.gridControl_GR_Avulso.Size = new System.Drawing.Size(781, 436);
            this.gridControl_GR_Avulso.TabIndex = 8;
            this.gridControl_GR_Avulso.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_GR_Avulso});
            // 
            // gridView_GR_Avulso
            // 
            this.gridView_GR_Avulso.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23});
            this.gridView_GR_Avulso.GridControl = this.gridControl_GR_Avulso;
            this.gridView_GR_Avulso.Name = "gridView_GR_Avulso";
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Origem";
            this.gridColumn19.FieldName = "azdpgr_bd_origem";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 0;
            this.gridColumn19.Width = 200;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Destino";
            this.gridColumn20.FieldName = "azdpgr_bd_destino";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 1;
            this.gridColumn20.Width = 132;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Vendedor Local";
            this.gridColumn21.ColumnEdit = this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local;
            this.gridColumn21.FieldName = "azdpgr_local_sell_fkey";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 2;
            this.gridColumn21.Width = 132;
            // 
            // repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local
            // 
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local.Name = "repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local";
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local.NullText = "";
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local.PopupView = this.gridView14;
            // 
            // gridView14
            // 
            this.gridView14.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView14.Name = "gridView14";
            this.gridView14.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView14.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "Vendedor Destino";
            this.gridColumn22.ColumnEdit = this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino;
            this.gridColumn22.FieldName = "azdpgr_destino_sell_fkey";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 3;
            this.gridColumn22.Width = 132;
            // 
            // repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino
            // 
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino.Name = "repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino";
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino.NullText = "";
            this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino.PopupView = this.gridView15;
            // 
            // gridView15
            // 
            this.gridView15.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView15.Name = "gridView15";
            this.gridView15.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView15.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "Cliente Destino";
            this.gridColumn23.ColumnEdit = this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino;
            this.gridColumn23.FieldName = "azdpgr_destino_cust_fkey";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 4;
            this.gridColumn23.Width = 138;
            // 
            // repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino
            // 
            this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino.Name = "repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino";
            this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino.NullText = "";
            this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino.PopupView = this.gridView16;
            // 
            // gridView16
            // 
            this.gridView16.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView16.Name = "gridView16";
            this.gridView16.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView16.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemSearchLookUpEdit2
            // 
            this.repositoryItemSearchLookUpEdit2.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repositoryItemSearchLookUpEdit2.Name = "repositoryItemSearchLookUpEdit2";
            this.repositoryItemSearchLookUpEdit2.NullText = "";
            this.repositoryItemSearchLookUpEdit2.PopupView = this.gridView13;
            // 
            // gridView13
            // 
            this.gridView13.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView13.Name = "gridView13";
            this.gridView13.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView13.OptionsView.ShowGroupPanel = false;
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.Location = new System.Drawing.Point(799, 52);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(98, 36);
            this.simpleButton_Remover.StyleController = this.layoutControl2;
            this.simpleButton_Remover.TabIndex = 6;
            this.simpleButton_Remover.Text = "Remover";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.xtraTabControl_Cadastros);
            this.layoutControl2.Controls.Add(this.simpleButton_Adicionar);
            this.layoutControl2.Controls.Add(this.simpleButton_Remover);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(348, 318, 650, 400);
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(909, 488);
            this.layoutControl2.TabIndex = 8;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(799, 12);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(98, 36);
            this.simpleButton_Adicionar.StyleController = this.layoutControl2;
            this.simpleButton_Adicionar.TabIndex = 7;
            this.simpleButton_Adicionar.Text = "Adicionar";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(909, 488);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.xtraTabControl_Cadastros;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(787, 468);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButton_Remover;
            this.layoutControlItem2.Location = new System.Drawing.Point(787, 40);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(102, 428);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButton_Adicionar;
            this.layoutControlItem3.Location = new System.Drawing.Point(787, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(102, 40);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscManutencao_AZ_Cadastros_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl2);
            this.Name = "uscManutencao_AZ_Cadastros_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Cadastros)).EndInit();
            this.xtraTabControl_Cadastros.ResumeLayout(false);
            this.xtraTabPage_Usuario.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Usuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Usuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Usuario_Chile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Usuario_Peru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Usuario_Mexico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Usuario_Colombia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Usuarios.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.xtraTabPage_Funcionario.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Funcionario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Funcionario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Funcionario_Chile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Funcionario_Peru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Funcionario_Mexico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Funcionario_Colombia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Funcionario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.xtraTabPage_Vendedor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Vendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Vendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Vendedor_Chile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Vendedor_Peru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Vendedor_Mexico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Vendedor_Colombia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Vendedor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.xtraTabPage_Avulso.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_GR_Avulso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_GR_Avulso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Cadastros;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Usuario;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Funcionario;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Vendedor;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Usuario;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Usuario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Usuario_Chile;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private BriveVan._Painel_Controle.uscManutencao_Usuarios_Grupos_Grid uscManutencao_Usuarios_Grupos_Grid1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Usuario_Peru;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Usuario_Mexico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Usuario_Colombia;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.GridControl gridControl_Vendedor;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Vendedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Vendedor_Chile;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Vendedor_Peru;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Vendedor_Mexico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Vendedor_Colombia;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Usuarios;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraGrid.GridControl gridControl_Funcionario;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Funcionario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Funcionario_Chile;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Funcionario_Peru;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Funcionario_Mexico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Funcionario_Colombia;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Funcionario;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Vendedor;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Avulso;
        private DevExpress.XtraGrid.GridControl gridControl_GR_Avulso;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_GR_Avulso;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Avulso_Vendedor_Destino;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Avulso_Cliente_Destino;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView16;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Avulso_Vendedor_Local;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView14;
    }
}
