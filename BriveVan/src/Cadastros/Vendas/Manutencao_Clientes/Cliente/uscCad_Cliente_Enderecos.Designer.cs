namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente {
    partial class uscCad_Cliente_Enderecos {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscCad_Cliente_Enderecos));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Copiar_Cobranca = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Copiar_Entrega = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Alterar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Enderecos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Enderecos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraUserControl_Endereco_Cobranca = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Endereco_Entrega = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Enderecos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Enderecos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            resources.ApplyResources(this.layoutControl_Principal, "layoutControl_Principal");
            this.layoutControl_Principal.Controls.Add(this.panelControl2);
            this.layoutControl_Principal.Controls.Add(this.panelControl1);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Botoes);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Enderecos);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Endereco_Cobranca);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Endereco_Entrega);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(609, 519, 714, 462);
            this.layoutControl_Principal.Root = this.Root;
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.simpleButton_Copiar_Cobranca);
            this.panelControl2.Name = "panelControl2";
            // 
            // simpleButton_Copiar_Cobranca
            // 
            resources.ApplyResources(this.simpleButton_Copiar_Cobranca, "simpleButton_Copiar_Cobranca");
            this.simpleButton_Copiar_Cobranca.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Copiar_Cobranca.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Copiar_Cobranca.ImageOptions.ImageKey = resources.GetString("simpleButton_Copiar_Cobranca.ImageOptions.ImageKey");
            this.simpleButton_Copiar_Cobranca.Name = "simpleButton_Copiar_Cobranca";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Copiar_Entrega);
            this.panelControl1.Name = "panelControl1";
            // 
            // simpleButton_Copiar_Entrega
            // 
            resources.ApplyResources(this.simpleButton_Copiar_Entrega, "simpleButton_Copiar_Entrega");
            this.simpleButton_Copiar_Entrega.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Copiar_Entrega.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Copiar_Entrega.ImageOptions.ImageKey = resources.GetString("simpleButton_Copiar_Entrega.ImageOptions.ImageKey");
            this.simpleButton_Copiar_Entrega.Name = "simpleButton_Copiar_Entrega";
            // 
            // panelControl_Botoes
            // 
            resources.ApplyResources(this.panelControl_Botoes, "panelControl_Botoes");
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Remover);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Alterar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            // 
            // simpleButton_Remover
            // 
            resources.ApplyResources(this.simpleButton_Remover, "simpleButton_Remover");
            this.simpleButton_Remover.ImageOptions.ImageKey = resources.GetString("simpleButton_Remover.ImageOptions.ImageKey");
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            // 
            // simpleButton_Alterar
            // 
            resources.ApplyResources(this.simpleButton_Alterar, "simpleButton_Alterar");
            this.simpleButton_Alterar.ImageOptions.ImageKey = resources.GetString("simpleButton_Alterar.ImageOptions.ImageKey");
            this.simpleButton_Alterar.Name = "simpleButton_Alterar";
            // 
            // simpleButton_Adicionar
            // 
            resources.ApplyResources(this.simpleButton_Adicionar, "simpleButton_Adicionar");
            this.simpleButton_Adicionar.ImageOptions.ImageKey = resources.GetString("simpleButton_Adicionar.ImageOptions.ImageKey");
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            // 
            // gridControl_Enderecos
            // 
            resources.ApplyResources(this.gridControl_Enderecos, "gridControl_Enderecos");
            // 
            // 
            // 
            this.gridControl_Enderecos.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_Enderecos.EmbeddedNavigator.AccessibleDescription");
            this.gridControl_Enderecos.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_Enderecos.EmbeddedNavigator.AccessibleName");
            this.gridControl_Enderecos.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl_Enderecos.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl_Enderecos.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_Enderecos.EmbeddedNavigator.Anchor")));
            this.gridControl_Enderecos.EmbeddedNavigator.AutoSize = ((bool)(resources.GetObject("gridControl_Enderecos.EmbeddedNavigator.AutoSize")));
            this.gridControl_Enderecos.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_Enderecos.EmbeddedNavigator.BackgroundImage")));
            this.gridControl_Enderecos.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl_Enderecos.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl_Enderecos.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_Enderecos.EmbeddedNavigator.ImeMode")));
            this.gridControl_Enderecos.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridControl_Enderecos.EmbeddedNavigator.MaximumSize")));
            this.gridControl_Enderecos.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl_Enderecos.EmbeddedNavigator.TextLocation")));
            this.gridControl_Enderecos.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_Enderecos.EmbeddedNavigator.ToolTip");
            this.gridControl_Enderecos.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl_Enderecos.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl_Enderecos.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_Enderecos.EmbeddedNavigator.ToolTipTitle");
            this.gridControl_Enderecos.MainView = this.gridView_Enderecos;
            this.gridControl_Enderecos.Name = "gridControl_Enderecos";
            this.gridControl_Enderecos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Enderecos});
            // 
            // gridView_Enderecos
            // 
            resources.ApplyResources(this.gridView_Enderecos, "gridView_Enderecos");
            this.gridView_Enderecos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13});
            this.gridView_Enderecos.GridControl = this.gridControl_Enderecos;
            this.gridView_Enderecos.Name = "gridView_Enderecos";
            this.gridView_Enderecos.OptionsView.ShowColumnHeaders = false;
            this.gridView_Enderecos.OptionsView.ShowViewCaption = true;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "clend_nome";
            this.gridColumn1.ImageOptions.ImageKey = resources.GetString("gridColumn1.ImageOptions.ImageKey");
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "Endereco_Completo";
            this.gridColumn2.ImageOptions.ImageKey = resources.GetString("gridColumn2.ImageOptions.ImageKey");
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "clend_adrr";
            this.gridColumn3.ImageOptions.ImageKey = resources.GetString("gridColumn3.ImageOptions.ImageKey");
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "clend_numb";
            this.gridColumn4.ImageOptions.ImageKey = resources.GetString("gridColumn4.ImageOptions.ImageKey");
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.FieldName = "clend_comp";
            this.gridColumn5.ImageOptions.ImageKey = resources.GetString("gridColumn5.ImageOptions.ImageKey");
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.FieldName = "clend_neib";
            this.gridColumn6.ImageOptions.ImageKey = resources.GetString("gridColumn6.ImageOptions.ImageKey");
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.FieldName = "clend_ponto_referencia";
            this.gridColumn7.ImageOptions.ImageKey = resources.GetString("gridColumn7.ImageOptions.ImageKey");
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            this.gridColumn8.FieldName = "clend_latitude";
            this.gridColumn8.ImageOptions.ImageKey = resources.GetString("gridColumn8.ImageOptions.ImageKey");
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            this.gridColumn9.FieldName = "clend_longitude";
            this.gridColumn9.ImageOptions.ImageKey = resources.GetString("gridColumn9.ImageOptions.ImageKey");
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.FieldName = "clend_zip";
            this.gridColumn10.ImageOptions.ImageKey = resources.GetString("gridColumn10.ImageOptions.ImageKey");
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            resources.ApplyResources(this.gridColumn11, "gridColumn11");
            this.gridColumn11.FieldName = "clend_city";
            this.gridColumn11.ImageOptions.ImageKey = resources.GetString("gridColumn11.ImageOptions.ImageKey");
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn12
            // 
            resources.ApplyResources(this.gridColumn12, "gridColumn12");
            this.gridColumn12.FieldName = "clend_stat";
            this.gridColumn12.ImageOptions.ImageKey = resources.GetString("gridColumn12.ImageOptions.ImageKey");
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn13
            // 
            resources.ApplyResources(this.gridColumn13, "gridColumn13");
            this.gridColumn13.FieldName = "clend_coun";
            this.gridColumn13.ImageOptions.ImageKey = resources.GetString("gridColumn13.ImageOptions.ImageKey");
            this.gridColumn13.Name = "gridColumn13";
            // 
            // xtraUserControl_Endereco_Cobranca
            // 
            resources.ApplyResources(this.xtraUserControl_Endereco_Cobranca, "xtraUserControl_Endereco_Cobranca");
            this.xtraUserControl_Endereco_Cobranca.Name = "xtraUserControl_Endereco_Cobranca";
            // 
            // xtraUserControl_Endereco_Entrega
            // 
            resources.ApplyResources(this.xtraUserControl_Endereco_Entrega, "xtraUserControl_Endereco_Entrega");
            this.xtraUserControl_Endereco_Entrega.Name = "xtraUserControl_Endereco_Entrega";
            // 
            // Root
            // 
            resources.ApplyResources(this.Root, "Root");
            this.Root.BackgroundImageOptions.ImageKey = resources.GetString("Root.BackgroundImageOptions.ImageKey");
            this.Root.CaptionImageOptions.ImageKey = resources.GetString("Root.CaptionImageOptions.ImageKey");
            this.Root.ContentImageOptions.ImageKey = resources.GetString("Root.ContentImageOptions.ImageKey");
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(855, 414);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.AppearanceGroup.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlGroup1.AppearanceGroup.Font")));
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.BackgroundImageOptions.ImageKey = resources.GetString("layoutControlGroup1.BackgroundImageOptions.ImageKey");
            this.layoutControlGroup1.CaptionImageOptions.ImageKey = resources.GetString("layoutControlGroup1.CaptionImageOptions.ImageKey");
            this.layoutControlGroup1.ContentImageOptions.ImageKey = resources.GetString("layoutControlGroup1.ContentImageOptions.ImageKey");
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(851, 274);
            // 
            // layoutControlItem1
            // 
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Control = this.xtraUserControl_Endereco_Entrega;
            this.layoutControlItem1.ImageOptions.ImageKey = resources.GetString("layoutControlItem1.ImageOptions.ImageKey");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 107);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(5, 107);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(756, 107);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Control = this.gridControl_Enderecos;
            this.layoutControlItem3.ImageOptions.ImageKey = resources.GetString("layoutControlItem3.ImageOptions.ImageKey");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 107);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(756, 138);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Control = this.panelControl_Botoes;
            this.layoutControlItem4.ImageOptions.ImageKey = resources.GetString("layoutControlItem4.ImageOptions.ImageKey");
            this.layoutControlItem4.Location = new System.Drawing.Point(756, 107);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(87, 138);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Control = this.panelControl1;
            this.layoutControlItem5.ImageOptions.ImageKey = resources.GetString("layoutControlItem5.ImageOptions.ImageKey");
            this.layoutControlItem5.Location = new System.Drawing.Point(756, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(87, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(87, 5);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(87, 107);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.AppearanceGroup.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlGroup2.AppearanceGroup.Font")));
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.BackgroundImageOptions.ImageKey = resources.GetString("layoutControlGroup2.BackgroundImageOptions.ImageKey");
            this.layoutControlGroup2.CaptionImageOptions.ImageKey = resources.GetString("layoutControlGroup2.CaptionImageOptions.ImageKey");
            this.layoutControlGroup2.ContentImageOptions.ImageKey = resources.GetString("layoutControlGroup2.ContentImageOptions.ImageKey");
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem6});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 274);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup2.Size = new System.Drawing.Size(851, 136);
            // 
            // layoutControlItem2
            // 
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Control = this.xtraUserControl_Endereco_Cobranca;
            this.layoutControlItem2.ImageOptions.ImageKey = resources.GetString("layoutControlItem2.ImageOptions.ImageKey");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 107);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(5, 107);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(757, 107);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Control = this.panelControl2;
            this.layoutControlItem6.ImageOptions.ImageKey = resources.GetString("layoutControlItem6.ImageOptions.ImageKey");
            this.layoutControlItem6.Location = new System.Drawing.Point(757, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(86, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(86, 5);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(86, 107);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscCad_Cliente_Enderecos
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscCad_Cliente_Enderecos";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Enderecos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Enderecos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Endereco_Entrega;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Endereco_Cobranca;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Alterar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraGrid.GridControl gridControl_Enderecos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Enderecos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Cobranca;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Entrega;
    }
}
