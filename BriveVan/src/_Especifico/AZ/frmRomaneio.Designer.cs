namespace BriveVan._Especifico.AZ
{
    partial class frmRomaneio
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

        private void InitializeComponent()
        {
            this.ribbonRomaneio = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Solicitacao_Faturamento = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelControl_Cabecalho = new DevExpress.XtraEditors.PanelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.txtRomaneio = new DevExpress.XtraEditors.TextEdit();
            this.lblObservacoes = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtObservacoes = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Embarque = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroup_Origem = new DevExpress.XtraEditors.RadioGroup();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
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
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box01_Aereo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box02_Aereo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box03_Aereo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box04_Aereo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box05_Aereo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box06_Aereo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box07_Aereo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box08_Aereo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box09_Aereo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box10_Aereo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box01_Mar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box02_Mar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box03_Mar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box04_Mar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box05_Mar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box06_Mar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box07_Mar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box08_Mar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box09_Mar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Box10_Mar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCalcEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Salvar_Direto = new DevExpress.XtraEditors.CheckEdit();
            this.evranoOpcoesGridView_Romaneio = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_Especie = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup_Volume_Embarque = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroup_Volume_Box = new DevExpress.XtraEditors.RadioGroup();
            this.gridControl_Volumes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Volumes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Tamanho = new DevExpress.XtraEditors.ComboBoxEdit();
            this.evranoTextEditNumero_Peso = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonRomaneio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).BeginInit();
            this.panelControl_Cabecalho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRomaneio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Embarque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Salvar_Direto.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Especie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Volume_Embarque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Volume_Box.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Volumes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Volumes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tamanho.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonRomaneio
            // 
            this.ribbonRomaneio.ApplicationIcon = BriveVan.Properties.Resources.Icone_EVRANO_Completo;
            this.ribbonRomaneio.ExpandCollapseItem.Id = 0;
            this.ribbonRomaneio.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonRomaneio.ExpandCollapseItem,
            this.barButtonItem_Salvar,
            this.barButtonItem_Solicitacao_Faturamento});
            this.ribbonRomaneio.Location = new System.Drawing.Point(0, 0);
            this.ribbonRomaneio.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbonRomaneio.MaxItemId = 4;
            this.ribbonRomaneio.Name = "ribbonRomaneio";
            this.ribbonRomaneio.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonRomaneio.Size = new System.Drawing.Size(1080, 143);
            this.ribbonRomaneio.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Salvar
            // 
            this.barButtonItem_Salvar.Caption = "Salvar";
            this.barButtonItem_Salvar.Id = 2;
            this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
            // 
            // barButtonItem_Solicitacao_Faturamento
            // 
            this.barButtonItem_Solicitacao_Faturamento.Caption = "Gerar Solicitação de Faturamento";
            this.barButtonItem_Solicitacao_Faturamento.Id = 3;
            this.barButtonItem_Solicitacao_Faturamento.Name = "barButtonItem_Solicitacao_Faturamento";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Romaneio";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Salvar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Solicitacao_Faturamento);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Faturamento";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 680);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonRomaneio;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1080, 31);
            // 
            // panelControl_Cabecalho
            // 
            this.panelControl_Cabecalho.Controls.Add(this.groupControl2);
            this.panelControl_Cabecalho.Controls.Add(this.txtRomaneio);
            this.panelControl_Cabecalho.Controls.Add(this.lblObservacoes);
            this.panelControl_Cabecalho.Controls.Add(this.labelControl1);
            this.panelControl_Cabecalho.Controls.Add(this.txtObservacoes);
            this.panelControl_Cabecalho.Controls.Add(this.radioGroup_Embarque);
            this.panelControl_Cabecalho.Controls.Add(this.radioGroup_Origem);
            this.panelControl_Cabecalho.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Cabecalho.Location = new System.Drawing.Point(0, 143);
            this.panelControl_Cabecalho.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl_Cabecalho.Name = "panelControl_Cabecalho";
            this.panelControl_Cabecalho.Size = new System.Drawing.Size(1080, 143);
            this.panelControl_Cabecalho.TabIndex = 5;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Location = new System.Drawing.Point(11, 59);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(842, 75);
            this.groupControl2.TabIndex = 10;
            this.groupControl2.Text = "Solicitações de Faturamento Geradas a patir deste Romaneio";
            // 
            // txtRomaneio
            // 
            this.txtRomaneio.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtRomaneio.EditValue = "";
            this.txtRomaneio.Location = new System.Drawing.Point(92, 8);
            this.txtRomaneio.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtRomaneio.MenuManager = this.ribbonRomaneio;
            this.txtRomaneio.Name = "txtRomaneio";
            this.txtRomaneio.Properties.Appearance.BackColor = System.Drawing.Color.LightBlue;
            this.txtRomaneio.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRomaneio.Properties.Appearance.Options.UseBackColor = true;
            this.txtRomaneio.Properties.Appearance.Options.UseFont = true;
            this.txtRomaneio.Size = new System.Drawing.Size(112, 18);
            this.txtRomaneio.TabIndex = 9;
            // 
            // lblObservacoes
            // 
            this.lblObservacoes.Location = new System.Drawing.Point(11, 33);
            this.lblObservacoes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblObservacoes.Name = "lblObservacoes";
            this.lblObservacoes.Size = new System.Drawing.Size(67, 13);
            this.lblObservacoes.TabIndex = 8;
            this.lblObservacoes.Text = "Observações:";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(11, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(67, 12);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Romaneio N°:";
            // 
            // txtObservacoes
            // 
            this.txtObservacoes.Location = new System.Drawing.Point(92, 31);
            this.txtObservacoes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtObservacoes.MenuManager = this.ribbonRomaneio;
            this.txtObservacoes.Name = "txtObservacoes";
            this.txtObservacoes.Size = new System.Drawing.Size(761, 20);
            this.txtObservacoes.TabIndex = 5;
            // 
            // radioGroup_Embarque
            // 
            this.radioGroup_Embarque.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioGroup_Embarque.Location = new System.Drawing.Point(859, 73);
            this.radioGroup_Embarque.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioGroup_Embarque.MenuManager = this.ribbonRomaneio;
            this.radioGroup_Embarque.Name = "radioGroup_Embarque";
            this.radioGroup_Embarque.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup_Embarque.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_Embarque.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.radioGroup_Embarque.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Todos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Somente Aéreo"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Somente Marítimo")});
            this.radioGroup_Embarque.Size = new System.Drawing.Size(214, 61);
            this.radioGroup_Embarque.TabIndex = 4;
            // 
            // radioGroup_Origem
            // 
            this.radioGroup_Origem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioGroup_Origem.Location = new System.Drawing.Point(859, 8);
            this.radioGroup_Origem.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioGroup_Origem.MenuManager = this.ribbonRomaneio;
            this.radioGroup_Origem.Name = "radioGroup_Origem";
            this.radioGroup_Origem.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup_Origem.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_Origem.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.radioGroup_Origem.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Todos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Oriundos de Notas Fiscal de Compra"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Oriundos de Ordem de Produção")});
            this.radioGroup_Origem.Size = new System.Drawing.Size(214, 61);
            this.radioGroup_Origem.TabIndex = 2;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 286);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1080, 394);
            this.xtraTabControl1.TabIndex = 13;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl_Consulta);
            this.xtraTabPage1.Controls.Add(this.panelControl1);
            this.xtraTabPage1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1074, 366);
            this.xtraTabPage1.Text = "Separação";
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 34);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Consulta.MenuManager = this.ribbonRomaneio;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCalcEdit1});
            this.gridControl_Consulta.Size = new System.Drawing.Size(1074, 332);
            this.gridControl_Consulta.TabIndex = 11;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView_Consulta.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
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
            this.gridColumn13,
            this.gridColumn12,
            this.gridColumn14,
            this.gridColumn_Box01_Aereo,
            this.gridColumn_Box02_Aereo,
            this.gridColumn_Box03_Aereo,
            this.gridColumn_Box04_Aereo,
            this.gridColumn_Box05_Aereo,
            this.gridColumn_Box06_Aereo,
            this.gridColumn_Box07_Aereo,
            this.gridColumn_Box08_Aereo,
            this.gridColumn_Box09_Aereo,
            this.gridColumn_Box10_Aereo,
            this.gridColumn_Box01_Mar,
            this.gridColumn_Box02_Mar,
            this.gridColumn_Box03_Mar,
            this.gridColumn_Box04_Mar,
            this.gridColumn_Box05_Mar,
            this.gridColumn_Box06_Mar,
            this.gridColumn_Box07_Mar,
            this.gridColumn_Box08_Mar,
            this.gridColumn_Box09_Mar,
            this.gridColumn_Box10_Mar,
            this.gridColumn25,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn24});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView_Consulta.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Consulta.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn1.Caption = "Nota / OP";
            this.gridColumn1.FieldName = "Nota / OP";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn2.Caption = "Código";
            this.gridColumn2.FieldName = "Código";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn3.Caption = "Descrição";
            this.gridColumn3.FieldName = "Descrição";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn4.Caption = "Pedido Cliente";
            this.gridColumn4.FieldName = "Pedido Cliente";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn5.Caption = "Nosso Pedido";
            this.gridColumn5.FieldName = "Nosso Pedido";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn6.Caption = "Lote/Corrida";
            this.gridColumn6.FieldName = "Lote/Corrida";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn7.Caption = "Fornecedor";
            this.gridColumn7.FieldName = "Fornecedor";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn8.Caption = "Peso Unit";
            this.gridColumn8.DisplayFormat.FormatString = "#0.00";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn8.FieldName = "Peso Unit";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn9.Caption = "Qtde Total";
            this.gridColumn9.DisplayFormat.FormatString = "#0.00";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "Qtde";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 8;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn10.Caption = "Peso Total";
            this.gridColumn10.DisplayFormat.FormatString = "#0.00";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "Peso Total";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 9;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn11.Caption = "Qtde Aéreo";
            this.gridColumn11.DisplayFormat.FormatString = "#0.00";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn11.FieldName = "Qtde Aéreo";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 10;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn13.Caption = "Qtde Marítimo";
            this.gridColumn13.DisplayFormat.FormatString = "#0.00";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "Qtde Marítimo";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 11;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn12.Caption = "Peso Aéreo";
            this.gridColumn12.DisplayFormat.FormatString = "#0.00";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn12.FieldName = "Peso Aéreo";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 12;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn14.Caption = "Peso Marítimo";
            this.gridColumn14.DisplayFormat.FormatString = "#0.00";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.FieldName = "Peso Marítimo";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 13;
            // 
            // gridColumn_Box01_Aereo
            // 
            this.gridColumn_Box01_Aereo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box01_Aereo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box01_Aereo.Caption = "Box 01 A";
            this.gridColumn_Box01_Aereo.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box01_Aereo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box01_Aereo.FieldName = "Box 01 A";
            this.gridColumn_Box01_Aereo.Name = "gridColumn_Box01_Aereo";
            this.gridColumn_Box01_Aereo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box02_Aereo
            // 
            this.gridColumn_Box02_Aereo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box02_Aereo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box02_Aereo.Caption = "Box 02 A";
            this.gridColumn_Box02_Aereo.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box02_Aereo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box02_Aereo.FieldName = "Box 02 A";
            this.gridColumn_Box02_Aereo.Name = "gridColumn_Box02_Aereo";
            this.gridColumn_Box02_Aereo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box03_Aereo
            // 
            this.gridColumn_Box03_Aereo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box03_Aereo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box03_Aereo.Caption = "Box 03 A";
            this.gridColumn_Box03_Aereo.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box03_Aereo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box03_Aereo.FieldName = "Box 03 A";
            this.gridColumn_Box03_Aereo.Name = "gridColumn_Box03_Aereo";
            this.gridColumn_Box03_Aereo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box04_Aereo
            // 
            this.gridColumn_Box04_Aereo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box04_Aereo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box04_Aereo.Caption = "Box 04 A";
            this.gridColumn_Box04_Aereo.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box04_Aereo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box04_Aereo.FieldName = "Box 04 A";
            this.gridColumn_Box04_Aereo.Name = "gridColumn_Box04_Aereo";
            this.gridColumn_Box04_Aereo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box05_Aereo
            // 
            this.gridColumn_Box05_Aereo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box05_Aereo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box05_Aereo.Caption = "Box 05 A";
            this.gridColumn_Box05_Aereo.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box05_Aereo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box05_Aereo.FieldName = "Box 05 A";
            this.gridColumn_Box05_Aereo.Name = "gridColumn_Box05_Aereo";
            this.gridColumn_Box05_Aereo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box06_Aereo
            // 
            this.gridColumn_Box06_Aereo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box06_Aereo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box06_Aereo.Caption = "Box 06 A";
            this.gridColumn_Box06_Aereo.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box06_Aereo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box06_Aereo.FieldName = "Box 06 A";
            this.gridColumn_Box06_Aereo.Name = "gridColumn_Box06_Aereo";
            this.gridColumn_Box06_Aereo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box07_Aereo
            // 
            this.gridColumn_Box07_Aereo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box07_Aereo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box07_Aereo.Caption = "Box 07 A";
            this.gridColumn_Box07_Aereo.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box07_Aereo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box07_Aereo.FieldName = "Box 07 A";
            this.gridColumn_Box07_Aereo.Name = "gridColumn_Box07_Aereo";
            this.gridColumn_Box07_Aereo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box08_Aereo
            // 
            this.gridColumn_Box08_Aereo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box08_Aereo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box08_Aereo.Caption = "Box 08 A";
            this.gridColumn_Box08_Aereo.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box08_Aereo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box08_Aereo.FieldName = "Box 08 A";
            this.gridColumn_Box08_Aereo.Name = "gridColumn_Box08_Aereo";
            this.gridColumn_Box08_Aereo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box09_Aereo
            // 
            this.gridColumn_Box09_Aereo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box09_Aereo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box09_Aereo.Caption = "Box 09 A";
            this.gridColumn_Box09_Aereo.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box09_Aereo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box09_Aereo.FieldName = "Box 09 A";
            this.gridColumn_Box09_Aereo.Name = "gridColumn_Box09_Aereo";
            this.gridColumn_Box09_Aereo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box10_Aereo
            // 
            this.gridColumn_Box10_Aereo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box10_Aereo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box10_Aereo.Caption = "Box 10 A";
            this.gridColumn_Box10_Aereo.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box10_Aereo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box10_Aereo.FieldName = "Box 10 A";
            this.gridColumn_Box10_Aereo.Name = "gridColumn_Box10_Aereo";
            this.gridColumn_Box10_Aereo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box01_Mar
            // 
            this.gridColumn_Box01_Mar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box01_Mar.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box01_Mar.Caption = "Box 01 M";
            this.gridColumn_Box01_Mar.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box01_Mar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box01_Mar.FieldName = "Box 01 M";
            this.gridColumn_Box01_Mar.Name = "gridColumn_Box01_Mar";
            this.gridColumn_Box01_Mar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box02_Mar
            // 
            this.gridColumn_Box02_Mar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box02_Mar.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box02_Mar.Caption = "Box 02 M";
            this.gridColumn_Box02_Mar.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box02_Mar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box02_Mar.FieldName = "Box 02 M";
            this.gridColumn_Box02_Mar.Name = "gridColumn_Box02_Mar";
            this.gridColumn_Box02_Mar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box03_Mar
            // 
            this.gridColumn_Box03_Mar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box03_Mar.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box03_Mar.Caption = "Box 03 M";
            this.gridColumn_Box03_Mar.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box03_Mar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box03_Mar.FieldName = "Box 03 M";
            this.gridColumn_Box03_Mar.Name = "gridColumn_Box03_Mar";
            this.gridColumn_Box03_Mar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box04_Mar
            // 
            this.gridColumn_Box04_Mar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box04_Mar.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box04_Mar.Caption = "Box 04 M";
            this.gridColumn_Box04_Mar.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box04_Mar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box04_Mar.FieldName = "Box 04 M";
            this.gridColumn_Box04_Mar.Name = "gridColumn_Box04_Mar";
            this.gridColumn_Box04_Mar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box05_Mar
            // 
            this.gridColumn_Box05_Mar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box05_Mar.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box05_Mar.Caption = "Box 05 M";
            this.gridColumn_Box05_Mar.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box05_Mar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box05_Mar.FieldName = "Box 05 M";
            this.gridColumn_Box05_Mar.Name = "gridColumn_Box05_Mar";
            this.gridColumn_Box05_Mar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box06_Mar
            // 
            this.gridColumn_Box06_Mar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box06_Mar.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box06_Mar.Caption = "Box 06 M";
            this.gridColumn_Box06_Mar.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box06_Mar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box06_Mar.FieldName = "Box 06 M";
            this.gridColumn_Box06_Mar.Name = "gridColumn_Box06_Mar";
            this.gridColumn_Box06_Mar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box07_Mar
            // 
            this.gridColumn_Box07_Mar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box07_Mar.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box07_Mar.Caption = "Box 07 M";
            this.gridColumn_Box07_Mar.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box07_Mar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box07_Mar.FieldName = "Box 07 M";
            this.gridColumn_Box07_Mar.Name = "gridColumn_Box07_Mar";
            this.gridColumn_Box07_Mar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box08_Mar
            // 
            this.gridColumn_Box08_Mar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box08_Mar.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box08_Mar.Caption = "Box 08 M";
            this.gridColumn_Box08_Mar.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box08_Mar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box08_Mar.FieldName = "Box 08 M";
            this.gridColumn_Box08_Mar.Name = "gridColumn_Box08_Mar";
            this.gridColumn_Box08_Mar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box09_Mar
            // 
            this.gridColumn_Box09_Mar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box09_Mar.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box09_Mar.Caption = "Box 09 M";
            this.gridColumn_Box09_Mar.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box09_Mar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box09_Mar.FieldName = "Box 09 M";
            this.gridColumn_Box09_Mar.Name = "gridColumn_Box09_Mar";
            this.gridColumn_Box09_Mar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn_Box10_Mar
            // 
            this.gridColumn_Box10_Mar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Box10_Mar.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn_Box10_Mar.Caption = "Box 10 M";
            this.gridColumn_Box10_Mar.DisplayFormat.FormatString = "#0.00";
            this.gridColumn_Box10_Mar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Box10_Mar.FieldName = "Box 10 M";
            this.gridColumn_Box10_Mar.Name = "gridColumn_Box10_Mar";
            this.gridColumn_Box10_Mar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "roit_pkey";
            this.gridColumn25.FieldName = "roit_pkey";
            this.gridColumn25.Name = "gridColumn25";
            // 
            // gridColumn19
            // 
            this.gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn19.Caption = "Unitário Moeda Estrangeira";
            this.gridColumn19.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn19.FieldName = "seli_preco_moeda_estrangeira";
            this.gridColumn19.Name = "gridColumn19";
            // 
            // gridColumn20
            // 
            this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn20.Caption = "Total Moeda Estrangeira";
            this.gridColumn20.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn20.FieldName = "Total_Moeda_Estrangeira";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Moeda_Estrangeira", "{0:N4}")});
            // 
            // gridColumn21
            // 
            this.gridColumn21.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn21.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn21.Caption = "Cotação Moeda";
            this.gridColumn21.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn21.FieldName = "seli_cotacao_moeda";
            this.gridColumn21.Name = "gridColumn21";
            // 
            // gridColumn22
            // 
            this.gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn22.Caption = "Posição Item PC";
            this.gridColumn22.FieldName = "seli_num_item_pc";
            this.gridColumn22.Name = "gridColumn22";
            // 
            // gridColumn23
            // 
            this.gridColumn23.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn23.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn23.Caption = "Unitário Moeda Local";
            this.gridColumn23.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn23.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn23.FieldName = "seli_unit_pric";
            this.gridColumn23.Name = "gridColumn23";
            // 
            // gridColumn24
            // 
            this.gridColumn24.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn24.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn24.Caption = "Total Moeda Local";
            this.gridColumn24.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn24.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn24.FieldName = "Total_Item";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Item", "{0:C2}")});
            // 
            // repositoryItemCalcEdit1
            // 
            this.repositoryItemCalcEdit1.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemCalcEdit1.AutoHeight = false;
            this.repositoryItemCalcEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCalcEdit1.Name = "repositoryItemCalcEdit1";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.checkEdit_Salvar_Direto);
            this.panelControl1.Controls.Add(this.evranoOpcoesGridView_Romaneio);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1074, 34);
            this.panelControl1.TabIndex = 12;
            // 
            // checkEdit_Salvar_Direto
            // 
            this.checkEdit_Salvar_Direto.EditValue = true;
            this.checkEdit_Salvar_Direto.Location = new System.Drawing.Point(8, 10);
            this.checkEdit_Salvar_Direto.MenuManager = this.ribbonRomaneio;
            this.checkEdit_Salvar_Direto.Name = "checkEdit_Salvar_Direto";
            this.checkEdit_Salvar_Direto.Properties.Caption = "Salvar automaticamente as edições diretas no grid";
            this.checkEdit_Salvar_Direto.Size = new System.Drawing.Size(289, 19);
            this.checkEdit_Salvar_Direto.TabIndex = 10;
            // 
            // evranoOpcoesGridView_Romaneio
            // 
            this.evranoOpcoesGridView_Romaneio.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Romaneio.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Romaneio.Location = new System.Drawing.Point(704, 2);
            this.evranoOpcoesGridView_Romaneio.Name = "evranoOpcoesGridView_Romaneio";
            this.evranoOpcoesGridView_Romaneio.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Romaneio.Size = new System.Drawing.Size(368, 32);
            this.evranoOpcoesGridView_Romaneio.TabIndex = 0;
            this.evranoOpcoesGridView_Romaneio.CALTARIX_TreeList_Controlado = null;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.groupControl1);
            this.xtraTabPage2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1074, 366);
            this.xtraTabPage2.Text = "Embalagem";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.textEdit_Especie);
            this.groupControl1.Controls.Add(this.simpleButton_Limpar);
            this.groupControl1.Controls.Add(this.simpleButton_Remover);
            this.groupControl1.Controls.Add(this.simpleButton_Adicionar);
            this.groupControl1.Controls.Add(this.radioGroup_Volume_Embarque);
            this.groupControl1.Controls.Add(this.radioGroup_Volume_Box);
            this.groupControl1.Controls.Add(this.gridControl_Volumes);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.comboBoxEdit_Tamanho);
            this.groupControl1.Controls.Add(this.evranoTextEditNumero_Peso);
            this.groupControl1.Location = new System.Drawing.Point(9, 10);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(512, 271);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "Volumes";
            // 
            // textEdit_Especie
            // 
            this.textEdit_Especie.Location = new System.Drawing.Point(69, 117);
            this.textEdit_Especie.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit_Especie.MenuManager = this.ribbonRomaneio;
            this.textEdit_Especie.Name = "textEdit_Especie";
            this.textEdit_Especie.Size = new System.Drawing.Size(156, 20);
            this.textEdit_Especie.TabIndex = 23;
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.Location = new System.Drawing.Point(417, 104);
            this.simpleButton_Limpar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(90, 28);
            this.simpleButton_Limpar.TabIndex = 22;
            this.simpleButton_Limpar.Text = "Limpar";
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Location = new System.Drawing.Point(324, 104);
            this.simpleButton_Remover.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(88, 28);
            this.simpleButton_Remover.TabIndex = 22;
            this.simpleButton_Remover.Text = "Remover";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(231, 104);
            this.simpleButton_Adicionar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(88, 28);
            this.simpleButton_Adicionar.TabIndex = 22;
            this.simpleButton_Adicionar.Text = "Adicionar";
            // 
            // radioGroup_Volume_Embarque
            // 
            this.radioGroup_Volume_Embarque.Location = new System.Drawing.Point(69, 22);
            this.radioGroup_Volume_Embarque.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioGroup_Volume_Embarque.Name = "radioGroup_Volume_Embarque";
            this.radioGroup_Volume_Embarque.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Aéreo"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Marítimo")});
            this.radioGroup_Volume_Embarque.Size = new System.Drawing.Size(156, 20);
            this.radioGroup_Volume_Embarque.TabIndex = 21;
            // 
            // radioGroup_Volume_Box
            // 
            this.radioGroup_Volume_Box.Location = new System.Drawing.Point(69, 46);
            this.radioGroup_Volume_Box.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioGroup_Volume_Box.MenuManager = this.ribbonRomaneio;
            this.radioGroup_Volume_Box.Name = "radioGroup_Volume_Box";
            this.radioGroup_Volume_Box.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "01"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "02"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "03"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "04"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "05"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "06"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "07"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "08"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "09"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "10")});
            this.radioGroup_Volume_Box.Size = new System.Drawing.Size(415, 20);
            this.radioGroup_Volume_Box.TabIndex = 21;
            // 
            // gridControl_Volumes
            // 
            this.gridControl_Volumes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl_Volumes.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Volumes.Location = new System.Drawing.Point(4, 137);
            this.gridControl_Volumes.MainView = this.gridView_Volumes;
            this.gridControl_Volumes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Volumes.MenuManager = this.ribbonRomaneio;
            this.gridControl_Volumes.Name = "gridControl_Volumes";
            this.gridControl_Volumes.Size = new System.Drawing.Size(503, 130);
            this.gridControl_Volumes.TabIndex = 20;
            this.gridControl_Volumes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Volumes});
            // 
            // gridView_Volumes
            // 
            this.gridView_Volumes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18});
            this.gridView_Volumes.GridControl = this.gridControl_Volumes;
            this.gridView_Volumes.Name = "gridView_Volumes";
            this.gridView_Volumes.OptionsBehavior.Editable = false;
            this.gridView_Volumes.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Box / Caixa";
            this.gridColumn15.FieldName = "rovo_box_numero";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 0;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Peso Total";
            this.gridColumn16.DisplayFormat.FormatString = "#0.000";
            this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn16.FieldName = "rovo_peso_bruto";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "rovo_peso_bruto", "#0.000")});
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 1;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Tamanho";
            this.gridColumn17.FieldName = "rovo_tamanho";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 2;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Espécie";
            this.gridColumn18.FieldName = "rovo_especie";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 3;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 96);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 13);
            this.labelControl4.TabIndex = 19;
            this.labelControl4.Text = "Tamanho:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(13, 26);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(24, 13);
            this.labelControl5.TabIndex = 19;
            this.labelControl5.Text = "Tipo:";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(13, 119);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(40, 13);
            this.labelControl6.TabIndex = 19;
            this.labelControl6.Text = "Espécie:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 74);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(27, 13);
            this.labelControl3.TabIndex = 19;
            this.labelControl3.Text = "Peso:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 50);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(22, 13);
            this.labelControl2.TabIndex = 19;
            this.labelControl2.Text = "Box:";
            // 
            // comboBoxEdit_Tamanho
            // 
            this.comboBoxEdit_Tamanho.EditValue = "Indefinido";
            this.comboBoxEdit_Tamanho.Location = new System.Drawing.Point(69, 94);
            this.comboBoxEdit_Tamanho.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBoxEdit_Tamanho.Name = "comboBoxEdit_Tamanho";
            this.comboBoxEdit_Tamanho.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tamanho.Properties.Items.AddRange(new object[] {
            "Indefinido",
            "Pequena",
            "Média",
            "Grande"});
            this.comboBoxEdit_Tamanho.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tamanho.Size = new System.Drawing.Size(156, 20);
            this.comboBoxEdit_Tamanho.TabIndex = 18;
            // 
            // evranoTextEditNumero_Peso
            // 
            this.evranoTextEditNumero_Peso.Location = new System.Drawing.Point(69, 72);
            this.evranoTextEditNumero_Peso.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Peso.Name = "evranoTextEditNumero_Peso";
            this.evranoTextEditNumero_Peso.ReadOnly = false;
            this.evranoTextEditNumero_Peso.Size = new System.Drawing.Size(156, 18);
            this.evranoTextEditNumero_Peso.TabIndex = 17;
            this.evranoTextEditNumero_Peso.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // frmRomaneio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 711);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl_Cabecalho);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbonRomaneio);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmRomaneio";
            this.Ribbon = this.ribbonRomaneio;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Lista Alemanha - Romaneio de Embarque";
            this.Load += new System.EventHandler(this.frmRomaneio_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonRomaneio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).EndInit();
            this.panelControl_Cabecalho.ResumeLayout(false);
            this.panelControl_Cabecalho.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRomaneio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Embarque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Salvar_Direto.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Especie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Volume_Embarque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Volume_Box.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Volumes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Volumes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tamanho.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonRomaneio;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelControl_Cabecalho;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Origem;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Embarque;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraEditors.TextEdit txtRomaneio;
        private DevExpress.XtraEditors.LabelControl lblObservacoes;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtObservacoes;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box01_Aereo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box02_Aereo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box03_Aereo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box04_Aereo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box05_Aereo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box06_Aereo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box07_Aereo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box08_Aereo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box09_Aereo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box10_Aereo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box01_Mar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box02_Mar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box03_Mar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box04_Mar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box05_Mar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box06_Mar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box07_Mar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box08_Mar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box09_Mar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Box10_Mar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Volume_Embarque;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Volume_Box;
        private DevExpress.XtraGrid.GridControl gridControl_Volumes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Volumes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tamanho;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Peso;
        private DevExpress.XtraEditors.TextEdit textEdit_Especie;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Romaneio;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Salvar_Direto;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Solicitacao_Faturamento;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
    }
}
