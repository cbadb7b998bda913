namespace BriveVan.Financeiro
{
    partial class frmImportacao_Extrato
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportacao_Extrato));
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Abrir = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Outros = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_BB_BBT = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Itau_TXT = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.textEdit_Arquivo = new DevExpress.XtraEditors.TextEdit();
            this.splitContainerControl_Corpo = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl_Extrato = new DevExpress.XtraGrid.GridControl();
            this.gridView_Extrato = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonControl_Cliente = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Acao_Ignorar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Acao_Criar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Acao_Vincular = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Acao_Transferir = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Remover_Recebimentos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Remover_Pagamentos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Remover_Ja_Importados = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Acao_Credito = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.panelControl_Status = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Status = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_Conta = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Agencia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Banco = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Conteudo = new DevExpress.XtraEditors.PanelControl();
            this.openFileDialog_Abrir = new System.Windows.Forms.OpenFileDialog();
            this.evranoCadastro_Validar_Receber = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            this.evranoCadastro_Validar_Pagar = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            this.panelControl_Arquivo = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Arquivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Corpo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Corpo.Panel1)).BeginInit();
            this.splitContainerControl_Corpo.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Corpo.Panel2)).BeginInit();
            this.splitContainerControl_Corpo.Panel2.SuspendLayout();
            this.splitContainerControl_Corpo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Status)).BeginInit();
            this.panelControl_Status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Agencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Banco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Conteudo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Arquivo)).BeginInit();
            this.panelControl_Arquivo.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Abrir,
            this.barSubItem_Outros,
            this.barButtonItem_BB_BBT,
            this.barButtonItem_Itau_TXT,
            this.barButtonItem_Fechar});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 11;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Principal.Size = new System.Drawing.Size(972, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Abrir
            // 
            this.barButtonItem_Abrir.Caption = "OFX (Todos os Bancos)";
            this.barButtonItem_Abrir.Id = 1;
            this.barButtonItem_Abrir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Abrir.ImageOptions.SvgImage")));
            this.barButtonItem_Abrir.Name = "barButtonItem_Abrir";
            // 
            // barSubItem_Outros
            // 
            this.barSubItem_Outros.Caption = "Outros Formatos";
            this.barSubItem_Outros.Id = 7;
            this.barSubItem_Outros.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Outros.ImageOptions.SvgImage")));
            this.barSubItem_Outros.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_BB_BBT),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Itau_TXT)});
            this.barSubItem_Outros.Name = "barSubItem_Outros";
            // 
            // barButtonItem_BB_BBT
            // 
            this.barButtonItem_BB_BBT.Caption = "Banco do Brasil - Arquivo BBT";
            this.barButtonItem_BB_BBT.Id = 8;
            this.barButtonItem_BB_BBT.Name = "barButtonItem_BB_BBT";
            // 
            // barButtonItem_Itau_TXT
            // 
            this.barButtonItem_Itau_TXT.Caption = "Banco Itaú - Extrato TXT";
            this.barButtonItem_Itau_TXT.Id = 9;
            this.barButtonItem_Itau_TXT.Name = "barButtonItem_Itau_TXT";
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 10;
            this.barButtonItem_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Fechar.ImageOptions.SvgImage")));
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup4});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Importação de Extrato";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Abrir);
            this.ribbonPageGroup1.ItemLinks.Add(this.barSubItem_Outros);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Abrir Arquivo";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.AllowTextClipping = false;
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Fechar";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 609);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(972, 24);
            // 
            // textEdit_Arquivo
            // 
            this.textEdit_Arquivo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Arquivo.Location = new System.Drawing.Point(5, 5);
            this.textEdit_Arquivo.Name = "textEdit_Arquivo";
            this.textEdit_Arquivo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Arquivo.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Arquivo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Arquivo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Arquivo.Properties.ReadOnly = true;
            this.textEdit_Arquivo.Size = new System.Drawing.Size(962, 20);
            this.textEdit_Arquivo.TabIndex = 0;
            // 
            // splitContainerControl_Corpo
            // 
            this.splitContainerControl_Corpo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Corpo.Location = new System.Drawing.Point(0, 188);
            this.splitContainerControl_Corpo.Name = "splitContainerControl_Corpo";
            this.splitContainerControl_Corpo.Panel1.Controls.Add(this.gridControl_Extrato);
            this.splitContainerControl_Corpo.Panel1.Controls.Add(this.ribbonControl_Cliente);
            this.splitContainerControl_Corpo.Panel1.Controls.Add(this.panelControl_Status);
            this.splitContainerControl_Corpo.Panel1.Controls.Add(this.panelControl1);
            this.splitContainerControl_Corpo.Panel1.Text = "Panel1";
            this.splitContainerControl_Corpo.Panel2.Controls.Add(this.panelControl_Conteudo);
            this.splitContainerControl_Corpo.Panel2.Text = "Panel2";
            this.splitContainerControl_Corpo.Size = new System.Drawing.Size(972, 421);
            this.splitContainerControl_Corpo.SplitterPosition = 451;
            this.splitContainerControl_Corpo.TabIndex = 3;
            this.splitContainerControl_Corpo.Text = "splitContainerControl1";
            this.splitContainerControl_Corpo.Visible = false;
            // 
            // gridControl_Extrato
            // 
            this.gridControl_Extrato.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Extrato.Location = new System.Drawing.Point(0, 193);
            this.gridControl_Extrato.MainView = this.gridView_Extrato;
            this.gridControl_Extrato.Name = "gridControl_Extrato";
            this.gridControl_Extrato.Size = new System.Drawing.Size(451, 228);
            this.gridControl_Extrato.TabIndex = 0;
            this.gridControl_Extrato.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Extrato});
            // 
            // gridView_Extrato
            // 
            this.gridView_Extrato.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn6});
            this.gridView_Extrato.GridControl = this.gridControl_Extrato;
            this.gridView_Extrato.Name = "gridView_Extrato";
            this.gridView_Extrato.OptionsView.AutoCalcPreviewLineCount = true;
            this.gridView_Extrato.OptionsView.ShowPreview = true;
            this.gridView_Extrato.PreviewFieldName = "Complemento";
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Importado";
            this.gridColumn5.FieldName = "Importado_String";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 70;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Data";
            this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "Data_Lancamento";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 85;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Histórico";
            this.gridColumn2.FieldName = "Historico";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 144;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn3.Caption = "Valor";
            this.gridColumn3.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "Valor";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 100;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "ID";
            this.gridColumn4.FieldNameSortGroup = "ID";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "bamoi_id";
            this.gridColumn6.FieldName = "TAG";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // ribbonControl_Cliente
            // 
            this.ribbonControl_Cliente.AllowMinimizeRibbon = false;
            this.ribbonControl_Cliente.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Cliente.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Cliente.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Cliente.ExpandCollapseItem,
            this.barButtonItem_Acao_Ignorar,
            this.barButtonItem_Acao_Criar,
            this.barButtonItem_Acao_Vincular,
            this.barButtonItem_Acao_Transferir,
            this.barSubItem1,
            this.barButtonItem_Remover_Recebimentos,
            this.barButtonItem_Remover_Pagamentos,
            this.barButtonItem_Remover_Ja_Importados,
            this.barButtonItem_Acao_Credito});
            this.ribbonControl_Cliente.Location = new System.Drawing.Point(0, 84);
            this.ribbonControl_Cliente.MaxItemId = 11;
            this.ribbonControl_Cliente.Name = "ribbonControl_Cliente";
            this.ribbonControl_Cliente.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Cliente.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Cliente.ShowQatLocationSelector = false;
            this.ribbonControl_Cliente.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Cliente.Size = new System.Drawing.Size(451, 109);
            this.ribbonControl_Cliente.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Cliente.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Acao_Ignorar
            // 
            this.barButtonItem_Acao_Ignorar.Caption = "Ignorar\r\nLançamento";
            this.barButtonItem_Acao_Ignorar.Id = 1;
            this.barButtonItem_Acao_Ignorar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Acao_Ignorar.ImageOptions.SvgImage")));
            this.barButtonItem_Acao_Ignorar.Name = "barButtonItem_Acao_Ignorar";
            // 
            // barButtonItem_Acao_Criar
            // 
            this.barButtonItem_Acao_Criar.Caption = "Criar Título e Baixar";
            this.barButtonItem_Acao_Criar.Id = 2;
            this.barButtonItem_Acao_Criar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Acao_Criar.ImageOptions.SvgImage")));
            this.barButtonItem_Acao_Criar.Name = "barButtonItem_Acao_Criar";
            // 
            // barButtonItem_Acao_Vincular
            // 
            this.barButtonItem_Acao_Vincular.Caption = "Vincular Existente";
            this.barButtonItem_Acao_Vincular.Id = 3;
            this.barButtonItem_Acao_Vincular.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Acao_Vincular.ImageOptions.SvgImage")));
            this.barButtonItem_Acao_Vincular.Name = "barButtonItem_Acao_Vincular";
            // 
            // barButtonItem_Acao_Transferir
            // 
            this.barButtonItem_Acao_Transferir.Caption = "Transferir Entre Contas";
            this.barButtonItem_Acao_Transferir.Id = 4;
            this.barButtonItem_Acao_Transferir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Acao_Transferir.ImageOptions.SvgImage")));
            this.barButtonItem_Acao_Transferir.Name = "barButtonItem_Acao_Transferir";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Mais Opções";
            this.barSubItem1.Id = 6;
            this.barSubItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem1.ImageOptions.SvgImage")));
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Remover_Recebimentos),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Remover_Pagamentos),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Remover_Ja_Importados)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem_Remover_Recebimentos
            // 
            this.barButtonItem_Remover_Recebimentos.Caption = "Ignorar todos os registros de Recebimento (Entradas)";
            this.barButtonItem_Remover_Recebimentos.Id = 7;
            this.barButtonItem_Remover_Recebimentos.Name = "barButtonItem_Remover_Recebimentos";
            // 
            // barButtonItem_Remover_Pagamentos
            // 
            this.barButtonItem_Remover_Pagamentos.Caption = "Ignorar todos os registros de Pagamento (Saídas)";
            this.barButtonItem_Remover_Pagamentos.Id = 8;
            this.barButtonItem_Remover_Pagamentos.Name = "barButtonItem_Remover_Pagamentos";
            // 
            // barButtonItem_Remover_Ja_Importados
            // 
            this.barButtonItem_Remover_Ja_Importados.Caption = "Ignorar todos os registros já marcados como importados";
            this.barButtonItem_Remover_Ja_Importados.Id = 9;
            this.barButtonItem_Remover_Ja_Importados.Name = "barButtonItem_Remover_Ja_Importados";
            // 
            // barButtonItem_Acao_Credito
            // 
            this.barButtonItem_Acao_Credito.Caption = "Concessão de Crédito";
            this.barButtonItem_Acao_Credito.Enabled = false;
            this.barButtonItem_Acao_Credito.Id = 10;
            this.barButtonItem_Acao_Credito.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Acao_Credito.ImageOptions.SvgImage")));
            this.barButtonItem_Acao_Credito.Name = "barButtonItem_Acao_Credito";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3,
            this.ribbonPageGroup2});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Acao_Ignorar);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Acao_Criar);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Acao_Vincular);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Acao_Transferir);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Acao_Credito);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barSubItem1);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // panelControl_Status
            // 
            this.panelControl_Status.Controls.Add(this.labelControl_Status);
            this.panelControl_Status.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Status.Location = new System.Drawing.Point(0, 59);
            this.panelControl_Status.Name = "panelControl_Status";
            this.panelControl_Status.Size = new System.Drawing.Size(451, 25);
            this.panelControl_Status.TabIndex = 2;
            // 
            // labelControl_Status
            // 
            this.labelControl_Status.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Status.Appearance.Options.UseFont = true;
            this.labelControl_Status.Location = new System.Drawing.Point(5, 6);
            this.labelControl_Status.Name = "labelControl_Status";
            this.labelControl_Status.Size = new System.Drawing.Size(338, 13);
            this.labelControl_Status.TabIndex = 0;
            this.labelControl_Status.Text = "Processando lançamento {0} de {1}. Restam {2} registros.";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.textEdit_Conta);
            this.panelControl1.Controls.Add(this.textEdit_Agencia);
            this.panelControl1.Controls.Add(this.textEdit_Banco);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(451, 59);
            this.panelControl1.TabIndex = 1;
            // 
            // textEdit_Conta
            // 
            this.textEdit_Conta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Conta.Location = new System.Drawing.Point(318, 32);
            this.textEdit_Conta.Name = "textEdit_Conta";
            this.textEdit_Conta.Properties.ReadOnly = true;
            this.textEdit_Conta.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Conta.TabIndex = 2;
            // 
            // textEdit_Agencia
            // 
            this.textEdit_Agencia.Location = new System.Drawing.Point(66, 32);
            this.textEdit_Agencia.Name = "textEdit_Agencia";
            this.textEdit_Agencia.Properties.ReadOnly = true;
            this.textEdit_Agencia.Size = new System.Drawing.Size(92, 20);
            this.textEdit_Agencia.TabIndex = 2;
            // 
            // textEdit_Banco
            // 
            this.textEdit_Banco.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Banco.Location = new System.Drawing.Point(66, 8);
            this.textEdit_Banco.Name = "textEdit_Banco";
            this.textEdit_Banco.Properties.ReadOnly = true;
            this.textEdit_Banco.Size = new System.Drawing.Size(378, 20);
            this.textEdit_Banco.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(223, 35);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(89, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Conta Corrente:";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(11, 35);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Agência:";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(11, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(37, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Banco:";
            // 
            // panelControl_Conteudo
            // 
            this.panelControl_Conteudo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Conteudo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Conteudo.Name = "panelControl_Conteudo";
            this.panelControl_Conteudo.Size = new System.Drawing.Size(511, 421);
            this.panelControl_Conteudo.TabIndex = 3;
            // 
            // evranoCadastro_Validar_Receber
            // 
            this.evranoCadastro_Validar_Receber.Chave = "";
            this.evranoCadastro_Validar_Receber.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Nenhum;
            // 
            // evranoCadastro_Validar_Pagar
            // 
            this.evranoCadastro_Validar_Pagar.Chave = "";
            this.evranoCadastro_Validar_Pagar.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Nenhum;
            // 
            // panelControl_Arquivo
            // 
            this.panelControl_Arquivo.Controls.Add(this.textEdit_Arquivo);
            this.panelControl_Arquivo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Arquivo.Location = new System.Drawing.Point(0, 158);
            this.panelControl_Arquivo.Name = "panelControl_Arquivo";
            this.panelControl_Arquivo.Size = new System.Drawing.Size(972, 30);
            this.panelControl_Arquivo.TabIndex = 3;
            // 
            // frmImportacao_Extrato
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 633);
            this.Controls.Add(this.splitContainerControl_Corpo);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.panelControl_Arquivo);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmImportacao_Extrato";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Importação de Extrato Bancário";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Arquivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Corpo.Panel1)).EndInit();
            this.splitContainerControl_Corpo.Panel1.ResumeLayout(false);
            this.splitContainerControl_Corpo.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Corpo.Panel2)).EndInit();
            this.splitContainerControl_Corpo.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Corpo)).EndInit();
            this.splitContainerControl_Corpo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Status)).EndInit();
            this.panelControl_Status.ResumeLayout(false);
            this.panelControl_Status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Agencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Banco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Conteudo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Arquivo)).EndInit();
            this.panelControl_Arquivo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.TextEdit textEdit_Arquivo;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Corpo;
        private DevExpress.XtraGrid.GridControl gridControl_Extrato;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Extrato;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.PanelControl panelControl_Status;
        private DevExpress.XtraEditors.LabelControl labelControl_Status;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Conta;
        private DevExpress.XtraEditors.TextEdit textEdit_Agencia;
        private DevExpress.XtraEditors.TextEdit textEdit_Banco;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Abrir;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Abrir;
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validar_Receber;
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validar_Pagar;
        private DevExpress.XtraEditors.PanelControl panelControl_Conteudo;
        private DevExpress.XtraEditors.PanelControl panelControl_Arquivo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraBars.BarSubItem barSubItem_Outros;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_BB_BBT;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Itau_TXT;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Cliente;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Acao_Ignorar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Acao_Criar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Acao_Vincular;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Acao_Transferir;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover_Recebimentos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover_Pagamentos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover_Ja_Importados;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Acao_Credito;
    }
}
