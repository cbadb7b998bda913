namespace BriveVan.Componentes.SQL_Editor
{
    partial class uscSQL_Editor_Query
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscSQL_Editor_Query));
            this.ribbonControl_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Executar = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem_Database = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox_Conexao = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItem_Desfazer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Refazer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Limpar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Ampliar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Reduzir = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_Painel = new DevExpress.XtraBars.BarCheckItem();
            this.barEditItem_Timeout = new DevExpress.XtraBars.BarEditItem();
            this.barEditItem_Limite_Linhas = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barButtonItem_Cancelar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Resultado = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Query = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Query = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Result = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.simpleLabelItem_Database = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Servidor = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItem_Working = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItem_Exec_Time = new DevExpress.XtraLayout.SimpleLabelItem();
            this.xtraSaveFileDialog = new DevExpress.XtraEditors.XtraSaveFileDialog();
            this.backgroundWorker_Run = new System.ComponentModel.BackgroundWorker();
            this.timerExec = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Conexao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Query)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Database)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Servidor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Working)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Exec_Time)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Produto
            // 
            this.ribbonControl_Produto.AllowMinimizeRibbon = false;
            this.ribbonControl_Produto.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Produto.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Produto.ExpandCollapseItem,
            this.ribbonControl_Produto.SearchEditItem,
            this.barButtonItem_Executar,
            this.barEditItem_Database,
            this.barButtonItem_Desfazer,
            this.barButtonItem_Refazer,
            this.barButtonItem_Salvar,
            this.barButtonItem_Limpar,
            this.barButtonItem_Ampliar,
            this.barButtonItem_Reduzir,
            this.barCheckItem_Painel,
            this.barEditItem_Timeout,
            this.barEditItem_Limite_Linhas,
            this.barButtonItem_Cancelar});
            this.ribbonControl_Produto.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Produto.MaxItemId = 27;
            this.ribbonControl_Produto.Name = "ribbonControl_Produto";
            this.ribbonControl_Produto.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Produto.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox_Conexao,
            this.repositoryItemSpinEdit1});
            this.ribbonControl_Produto.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Produto.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Produto.ShowQatLocationSelector = false;
            this.ribbonControl_Produto.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Produto.Size = new System.Drawing.Size(925, 31);
            this.ribbonControl_Produto.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Executar
            // 
            this.barButtonItem_Executar.Caption = "Executar";
            this.barButtonItem_Executar.Id = 1;
            this.barButtonItem_Executar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Executar.ImageOptions.SvgImage")));
            this.barButtonItem_Executar.Name = "barButtonItem_Executar";
            // 
            // barEditItem_Database
            // 
            this.barEditItem_Database.Caption = "Conexão:";
            this.barEditItem_Database.Edit = this.repositoryItemComboBox_Conexao;
            this.barEditItem_Database.EditWidth = 130;
            this.barEditItem_Database.Id = 16;
            this.barEditItem_Database.Name = "barEditItem_Database";
            // 
            // repositoryItemComboBox_Conexao
            // 
            this.repositoryItemComboBox_Conexao.AutoHeight = false;
            this.repositoryItemComboBox_Conexao.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_Conexao.Name = "repositoryItemComboBox_Conexao";
            this.repositoryItemComboBox_Conexao.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barButtonItem_Desfazer
            // 
            this.barButtonItem_Desfazer.Hint = "Desfazer";
            this.barButtonItem_Desfazer.Id = 17;
            this.barButtonItem_Desfazer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Desfazer.ImageOptions.SvgImage")));
            this.barButtonItem_Desfazer.Name = "barButtonItem_Desfazer";
            // 
            // barButtonItem_Refazer
            // 
            this.barButtonItem_Refazer.Hint = "Refazer";
            this.barButtonItem_Refazer.Id = 18;
            this.barButtonItem_Refazer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Refazer.ImageOptions.SvgImage")));
            this.barButtonItem_Refazer.Name = "barButtonItem_Refazer";
            // 
            // barButtonItem_Salvar
            // 
            this.barButtonItem_Salvar.Caption = "Salvar";
            this.barButtonItem_Salvar.Id = 19;
            this.barButtonItem_Salvar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Salvar.ImageOptions.SvgImage")));
            this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
            // 
            // barButtonItem_Limpar
            // 
            this.barButtonItem_Limpar.Caption = "Limpar";
            this.barButtonItem_Limpar.Id = 20;
            this.barButtonItem_Limpar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Limpar.ImageOptions.SvgImage")));
            this.barButtonItem_Limpar.Name = "barButtonItem_Limpar";
            // 
            // barButtonItem_Ampliar
            // 
            this.barButtonItem_Ampliar.Hint = "Ampliar Fonte";
            this.barButtonItem_Ampliar.Id = 21;
            this.barButtonItem_Ampliar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Ampliar.ImageOptions.SvgImage")));
            this.barButtonItem_Ampliar.Name = "barButtonItem_Ampliar";
            // 
            // barButtonItem_Reduzir
            // 
            this.barButtonItem_Reduzir.Hint = "Diminuir Fonte";
            this.barButtonItem_Reduzir.Id = 22;
            this.barButtonItem_Reduzir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Reduzir.ImageOptions.SvgImage")));
            this.barButtonItem_Reduzir.Name = "barButtonItem_Reduzir";
            // 
            // barCheckItem_Painel
            // 
            this.barCheckItem_Painel.Caption = "Exibir Painel";
            this.barCheckItem_Painel.Id = 23;
            this.barCheckItem_Painel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Painel.ImageOptions.SvgImage")));
            this.barCheckItem_Painel.Name = "barCheckItem_Painel";
            // 
            // barEditItem_Timeout
            // 
            this.barEditItem_Timeout.Caption = "Cmd Timeout:";
            this.barEditItem_Timeout.Edit = this.repositoryItemSpinEdit1;
            this.barEditItem_Timeout.EditValue = ((short)(240));
            this.barEditItem_Timeout.Id = 24;
            this.barEditItem_Timeout.Name = "barEditItem_Timeout";
            // 
            // barEditItem_Limite_Linhas
            // 
            this.barEditItem_Limite_Linhas.Caption = "Máx. Linhas:";
            this.barEditItem_Limite_Linhas.Edit = this.repositoryItemSpinEdit1;
            this.barEditItem_Limite_Linhas.EditValue = 50000;
            this.barEditItem_Limite_Linhas.EditWidth = 80;
            this.barEditItem_Limite_Linhas.Id = 26;
            this.barEditItem_Limite_Linhas.Name = "barEditItem_Limite_Linhas";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // barButtonItem_Cancelar
            // 
            this.barButtonItem_Cancelar.Caption = "Cancelar";
            this.barButtonItem_Cancelar.Id = 25;
            this.barButtonItem_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Cancelar.ImageOptions.SvgImage")));
            this.barButtonItem_Cancelar.Name = "barButtonItem_Cancelar";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup6,
            this.ribbonPageGroup4,
            this.ribbonPageGroup5});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Executar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Cancelar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barEditItem_Database);
            this.ribbonPageGroup2.ItemLinks.Add(this.barEditItem_Timeout);
            this.ribbonPageGroup2.ItemLinks.Add(this.barEditItem_Limite_Linhas);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Salvar);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Limpar);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.barCheckItem_Painel);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.Text = "ribbonPageGroup6";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem_Ampliar);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem_Reduzir);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "ribbonPageGroup4";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem_Desfazer);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem_Refazer);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "ribbonPageGroup5";
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.xtraUserControl_Resultado);
            this.layoutControl_Main.Controls.Add(this.xtraUserControl_Query);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 31);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1165, 461, 650, 400);
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(925, 443);
            this.layoutControl_Main.TabIndex = 1;
            this.layoutControl_Main.Text = "layoutControl1";
            // 
            // xtraUserControl_Resultado
            // 
            this.xtraUserControl_Resultado.Location = new System.Drawing.Point(2, 217);
            this.xtraUserControl_Resultado.Name = "xtraUserControl_Resultado";
            this.xtraUserControl_Resultado.Size = new System.Drawing.Size(921, 204);
            this.xtraUserControl_Resultado.TabIndex = 5;
            // 
            // xtraUserControl_Query
            // 
            this.xtraUserControl_Query.Location = new System.Drawing.Point(2, 2);
            this.xtraUserControl_Query.Name = "xtraUserControl_Query";
            this.xtraUserControl_Query.Size = new System.Drawing.Size(921, 201);
            this.xtraUserControl_Query.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Query,
            this.layoutControlItem_Result,
            this.splitterItem1,
            this.simpleLabelItem_Database,
            this.simpleLabelItem_Servidor,
            this.emptySpaceItem2,
            this.simpleLabelItem_Working,
            this.emptySpaceItem1,
            this.simpleLabelItem_Exec_Time});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(925, 443);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Query
            // 
            this.layoutControlItem_Query.Control = this.xtraUserControl_Query;
            this.layoutControlItem_Query.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Query.Name = "layoutControlItem_Query";
            this.layoutControlItem_Query.Size = new System.Drawing.Size(925, 205);
            this.layoutControlItem_Query.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Query.TextVisible = false;
            // 
            // layoutControlItem_Result
            // 
            this.layoutControlItem_Result.Control = this.xtraUserControl_Resultado;
            this.layoutControlItem_Result.Location = new System.Drawing.Point(0, 215);
            this.layoutControlItem_Result.Name = "layoutControlItem_Result";
            this.layoutControlItem_Result.Size = new System.Drawing.Size(925, 208);
            this.layoutControlItem_Result.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Result.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 205);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(925, 10);
            // 
            // simpleLabelItem_Database
            // 
            this.simpleLabelItem_Database.AllowHotTrack = false;
            this.simpleLabelItem_Database.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleLabelItem_Database.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Database.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleLabelItem_Database.ImageOptions.SvgImage")));
            this.simpleLabelItem_Database.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleLabelItem_Database.Location = new System.Drawing.Point(622, 423);
            this.simpleLabelItem_Database.MaxSize = new System.Drawing.Size(140, 17);
            this.simpleLabelItem_Database.MinSize = new System.Drawing.Size(140, 17);
            this.simpleLabelItem_Database.Name = "simpleLabelItem_Database";
            this.simpleLabelItem_Database.Size = new System.Drawing.Size(140, 20);
            this.simpleLabelItem_Database.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem_Database.Text = "N/A";
            this.simpleLabelItem_Database.TextSize = new System.Drawing.Size(149, 16);
            // 
            // simpleLabelItem_Servidor
            // 
            this.simpleLabelItem_Servidor.AllowHotTrack = false;
            this.simpleLabelItem_Servidor.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleLabelItem_Servidor.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Servidor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleLabelItem_Servidor.ImageOptions.SvgImage")));
            this.simpleLabelItem_Servidor.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleLabelItem_Servidor.Location = new System.Drawing.Point(772, 423);
            this.simpleLabelItem_Servidor.MaxSize = new System.Drawing.Size(153, 20);
            this.simpleLabelItem_Servidor.MinSize = new System.Drawing.Size(153, 20);
            this.simpleLabelItem_Servidor.Name = "simpleLabelItem_Servidor";
            this.simpleLabelItem_Servidor.Size = new System.Drawing.Size(153, 20);
            this.simpleLabelItem_Servidor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem_Servidor.Text = "0.0.0.0";
            this.simpleLabelItem_Servidor.TextSize = new System.Drawing.Size(149, 16);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(762, 423);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(10, 20);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 20);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 20);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem_Working
            // 
            this.simpleLabelItem_Working.AllowHotTrack = false;
            this.simpleLabelItem_Working.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleLabelItem_Working.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.simpleLabelItem_Working.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Working.AppearanceItemCaption.Options.UseForeColor = true;
            this.simpleLabelItem_Working.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleLabelItem_Working.ImageOptions.SvgImage")));
            this.simpleLabelItem_Working.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleLabelItem_Working.Location = new System.Drawing.Point(0, 423);
            this.simpleLabelItem_Working.MaxSize = new System.Drawing.Size(0, 20);
            this.simpleLabelItem_Working.MinSize = new System.Drawing.Size(153, 20);
            this.simpleLabelItem_Working.Name = "simpleLabelItem_Working";
            this.simpleLabelItem_Working.Size = new System.Drawing.Size(433, 20);
            this.simpleLabelItem_Working.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem_Working.Text = "Executando, aguarde...";
            this.simpleLabelItem_Working.TextSize = new System.Drawing.Size(149, 16);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(433, 423);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 20);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(104, 20);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem_Exec_Time
            // 
            this.simpleLabelItem_Exec_Time.AllowHotTrack = false;
            this.simpleLabelItem_Exec_Time.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleLabelItem_Exec_Time.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem_Exec_Time.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleLabelItem_Exec_Time.ImageOptions.SvgImage")));
            this.simpleLabelItem_Exec_Time.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleLabelItem_Exec_Time.Location = new System.Drawing.Point(537, 423);
            this.simpleLabelItem_Exec_Time.MaxSize = new System.Drawing.Size(85, 20);
            this.simpleLabelItem_Exec_Time.MinSize = new System.Drawing.Size(85, 20);
            this.simpleLabelItem_Exec_Time.Name = "simpleLabelItem_Exec_Time";
            this.simpleLabelItem_Exec_Time.Size = new System.Drawing.Size(85, 20);
            this.simpleLabelItem_Exec_Time.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem_Exec_Time.Text = "00:00:00";
            this.simpleLabelItem_Exec_Time.TextSize = new System.Drawing.Size(149, 16);
            // 
            // xtraSaveFileDialog
            // 
            this.xtraSaveFileDialog.FileName = "xtraSaveFileDialog1";
            // 
            // timerExec
            // 
            this.timerExec.Interval = 1000;
            // 
            // uscSQL_Editor_Query
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Main);
            this.Controls.Add(this.ribbonControl_Produto);
            this.Name = "uscSQL_Editor_Query";
            this.Size = new System.Drawing.Size(925, 474);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Conexao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Query)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Database)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Servidor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Working)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Exec_Time)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Executar;
        private DevExpress.XtraBars.BarEditItem barEditItem_Database;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Conexao;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Query;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Query;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Desfazer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Refazer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Limpar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Ampliar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Reduzir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraEditors.XtraSaveFileDialog xtraSaveFileDialog;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Resultado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Result;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Painel;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Database;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Servidor;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraBars.BarEditItem barEditItem_Timeout;
        private DevExpress.XtraBars.BarEditItem barEditItem_Limite_Linhas;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cancelar;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Working;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Run;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Exec_Time;
        private System.Windows.Forms.Timer timerExec;
    }
}
