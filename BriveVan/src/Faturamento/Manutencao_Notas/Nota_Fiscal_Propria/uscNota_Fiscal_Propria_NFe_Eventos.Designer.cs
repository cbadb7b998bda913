namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_NFe_Eventos
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNota_Fiscal_Propria_NFe_Eventos));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Cancelamento_Solicitado = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Eventos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Eventos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Tipo_Evento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Registro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao_Evento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Protocolo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Correcao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoEdit_Correcao = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Cancelamento_XML = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Salvar_XML_Cancelamento = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Cancelamento_Protocolo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Cancelamento_Data = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Copiar_Protocolo_Cancelamento = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem_Cancelamento_Solicitado = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Cancelamento_Solicitado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Eventos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Correcao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Cancelamento = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Cancelamento_XML = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Salvar_XML_Cancelamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cancelamento_Protocolo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cancelamento_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Copiar_Protocolo_Cancelamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Cancelamento = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Nova_CCe = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Imprimir_CCe = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Novo_Cancelamento = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Cancelar_Solicitacao = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cancelamento_Solicitado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Eventos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Eventos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Correcao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cancelamento_XML.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cancelamento_Protocolo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cancelamento_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Cancelamento_Solicitado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelamento_Solicitado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Eventos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Correcao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cancelamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelamento_XML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Salvar_XML_Cancelamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelamento_Protocolo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelamento_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Protocolo_Cancelamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Cancelamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Cancelamento_Solicitado);
            this.layoutControl1.Controls.Add(this.gridControl_Eventos);
            this.layoutControl1.Controls.Add(this.memoEdit_Correcao);
            this.layoutControl1.Controls.Add(this.textEdit_Cancelamento_XML);
            this.layoutControl1.Controls.Add(this.simpleButton_Salvar_XML_Cancelamento);
            this.layoutControl1.Controls.Add(this.textEdit_Cancelamento_Protocolo);
            this.layoutControl1.Controls.Add(this.textEdit_Cancelamento_Data);
            this.layoutControl1.Controls.Add(this.simpleButton_Copiar_Protocolo_Cancelamento);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 57);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(980, 359);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Cancelamento_Solicitado
            // 
            this.textEdit_Cancelamento_Solicitado.Location = new System.Drawing.Point(800, 2);
            this.textEdit_Cancelamento_Solicitado.Name = "textEdit_Cancelamento_Solicitado";
            this.textEdit_Cancelamento_Solicitado.Properties.ReadOnly = true;
            this.textEdit_Cancelamento_Solicitado.Size = new System.Drawing.Size(178, 20);
            this.textEdit_Cancelamento_Solicitado.StyleController = this.layoutControl1;
            this.textEdit_Cancelamento_Solicitado.TabIndex = 4;
            this.textEdit_Cancelamento_Solicitado.TabStop = false;
            // 
            // gridControl_Eventos
            // 
            this.gridControl_Eventos.Location = new System.Drawing.Point(2, 26);
            this.gridControl_Eventos.MainView = this.gridView_Eventos;
            this.gridControl_Eventos.Name = "gridControl_Eventos";
            this.gridControl_Eventos.Size = new System.Drawing.Size(976, 164);
            this.gridControl_Eventos.TabIndex = 5;
            this.gridControl_Eventos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Eventos});
            // 
            // gridView_Eventos
            // 
            this.gridView_Eventos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Tipo_Evento,
            this.gridColumn_Data_Registro,
            this.gridColumn_Descricao_Evento,
            this.gridColumn_Status,
            this.gridColumn_Protocolo,
            this.gridColumn_Correcao});
            this.gridView_Eventos.GridControl = this.gridControl_Eventos;
            this.gridView_Eventos.Name = "gridView_Eventos";
            // 
            // gridColumn_Tipo_Evento
            // 
            this.gridColumn_Tipo_Evento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Tipo_Evento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tipo_Evento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tipo_Evento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tipo_Evento.Caption = "Tipo Evento";
            this.gridColumn_Tipo_Evento.FieldName = "GridCol_Tipo_Evento";
            this.gridColumn_Tipo_Evento.Name = "gridColumn_Tipo_Evento";
            this.gridColumn_Tipo_Evento.Visible = true;
            this.gridColumn_Tipo_Evento.VisibleIndex = 0;
            this.gridColumn_Tipo_Evento.Width = 140;
            // 
            // gridColumn_Data_Registro
            // 
            this.gridColumn_Data_Registro.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Registro.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Registro.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Registro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Registro.Caption = "Data Registro";
            this.gridColumn_Data_Registro.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data_Registro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Registro.FieldName = "GridCol_Data_Registro";
            this.gridColumn_Data_Registro.Name = "gridColumn_Data_Registro";
            this.gridColumn_Data_Registro.Visible = true;
            this.gridColumn_Data_Registro.VisibleIndex = 1;
            this.gridColumn_Data_Registro.Width = 130;
            // 
            // gridColumn_Descricao_Evento
            // 
            this.gridColumn_Descricao_Evento.Caption = "Descrição Evento";
            this.gridColumn_Descricao_Evento.FieldName = "GridCol_Descricao_Evento";
            this.gridColumn_Descricao_Evento.Name = "gridColumn_Descricao_Evento";
            this.gridColumn_Descricao_Evento.Visible = true;
            this.gridColumn_Descricao_Evento.VisibleIndex = 2;
            this.gridColumn_Descricao_Evento.Width = 190;
            // 
            // gridColumn_Status
            // 
            this.gridColumn_Status.Caption = "Status";
            this.gridColumn_Status.FieldName = "GridCol_Status";
            this.gridColumn_Status.Name = "gridColumn_Status";
            this.gridColumn_Status.Visible = true;
            this.gridColumn_Status.VisibleIndex = 3;
            this.gridColumn_Status.Width = 330;
            // 
            // gridColumn_Protocolo
            // 
            this.gridColumn_Protocolo.Caption = "Nº Protocolo";
            this.gridColumn_Protocolo.FieldName = "GridCol_Protocolo";
            this.gridColumn_Protocolo.Name = "gridColumn_Protocolo";
            this.gridColumn_Protocolo.Visible = true;
            this.gridColumn_Protocolo.VisibleIndex = 4;
            this.gridColumn_Protocolo.Width = 140;
            // 
            // gridColumn_Correcao
            // 
            this.gridColumn_Correcao.Caption = "Correção";
            this.gridColumn_Correcao.FieldName = "GridCol_Correcao";
            this.gridColumn_Correcao.Name = "gridColumn_Correcao";
            this.gridColumn_Correcao.Width = 100;
            // 
            // memoEdit_Correcao
            // 
            this.memoEdit_Correcao.Location = new System.Drawing.Point(2, 210);
            this.memoEdit_Correcao.Name = "memoEdit_Correcao";
            this.memoEdit_Correcao.Properties.ReadOnly = true;
            this.memoEdit_Correcao.Size = new System.Drawing.Size(976, 64);
            this.memoEdit_Correcao.StyleController = this.layoutControl1;
            this.memoEdit_Correcao.TabIndex = 6;
            this.memoEdit_Correcao.TabStop = false;
            // 
            // textEdit_Cancelamento_XML
            // 
            this.textEdit_Cancelamento_XML.Location = new System.Drawing.Point(225, 304);
            this.textEdit_Cancelamento_XML.Name = "textEdit_Cancelamento_XML";
            this.textEdit_Cancelamento_XML.Properties.ReadOnly = true;
            this.textEdit_Cancelamento_XML.Size = new System.Drawing.Size(598, 20);
            this.textEdit_Cancelamento_XML.StyleController = this.layoutControl1;
            this.textEdit_Cancelamento_XML.TabIndex = 7;
            this.textEdit_Cancelamento_XML.TabStop = false;
            // 
            // simpleButton_Salvar_XML_Cancelamento
            // 
            this.simpleButton_Salvar_XML_Cancelamento.Enabled = false;
            this.simpleButton_Salvar_XML_Cancelamento.Location = new System.Drawing.Point(827, 304);
            this.simpleButton_Salvar_XML_Cancelamento.Name = "simpleButton_Salvar_XML_Cancelamento";
            this.simpleButton_Salvar_XML_Cancelamento.Size = new System.Drawing.Size(146, 22);
            this.simpleButton_Salvar_XML_Cancelamento.StyleController = this.layoutControl1;
            this.simpleButton_Salvar_XML_Cancelamento.TabIndex = 8;
            this.simpleButton_Salvar_XML_Cancelamento.Text = "Salvar Como";
            // 
            // textEdit_Cancelamento_Protocolo
            // 
            this.textEdit_Cancelamento_Protocolo.Location = new System.Drawing.Point(225, 330);
            this.textEdit_Cancelamento_Protocolo.Name = "textEdit_Cancelamento_Protocolo";
            this.textEdit_Cancelamento_Protocolo.Properties.ReadOnly = true;
            this.textEdit_Cancelamento_Protocolo.Size = new System.Drawing.Size(178, 20);
            this.textEdit_Cancelamento_Protocolo.StyleController = this.layoutControl1;
            this.textEdit_Cancelamento_Protocolo.TabIndex = 9;
            this.textEdit_Cancelamento_Protocolo.TabStop = false;
            // 
            // textEdit_Cancelamento_Data
            // 
            this.textEdit_Cancelamento_Data.Location = new System.Drawing.Point(407, 330);
            this.textEdit_Cancelamento_Data.Name = "textEdit_Cancelamento_Data";
            this.textEdit_Cancelamento_Data.Properties.ReadOnly = true;
            this.textEdit_Cancelamento_Data.Size = new System.Drawing.Size(196, 20);
            this.textEdit_Cancelamento_Data.StyleController = this.layoutControl1;
            this.textEdit_Cancelamento_Data.TabIndex = 10;
            this.textEdit_Cancelamento_Data.TabStop = false;
            // 
            // simpleButton_Copiar_Protocolo_Cancelamento
            // 
            this.simpleButton_Copiar_Protocolo_Cancelamento.Enabled = false;
            this.simpleButton_Copiar_Protocolo_Cancelamento.Location = new System.Drawing.Point(607, 330);
            this.simpleButton_Copiar_Protocolo_Cancelamento.Name = "simpleButton_Copiar_Protocolo_Cancelamento";
            this.simpleButton_Copiar_Protocolo_Cancelamento.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Copiar_Protocolo_Cancelamento.StyleController = this.layoutControl1;
            this.simpleButton_Copiar_Protocolo_Cancelamento.TabIndex = 11;
            this.simpleButton_Copiar_Protocolo_Cancelamento.Text = "Copiar";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem_Cancelamento_Solicitado,
            this.layoutControlItem_Cancelamento_Solicitado,
            this.layoutControlItem_Eventos,
            this.layoutControlItem_Correcao,
            this.layoutControlGroup_Cancelamento});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(980, 359);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem_Cancelamento_Solicitado
            // 
            this.emptySpaceItem_Cancelamento_Solicitado.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem_Cancelamento_Solicitado.Name = "emptySpaceItem_Cancelamento_Solicitado";
            this.emptySpaceItem_Cancelamento_Solicitado.Size = new System.Drawing.Size(580, 24);
            // 
            // layoutControlItem_Cancelamento_Solicitado
            // 
            this.layoutControlItem_Cancelamento_Solicitado.Control = this.textEdit_Cancelamento_Solicitado;
            this.layoutControlItem_Cancelamento_Solicitado.Location = new System.Drawing.Point(580, 0);
            this.layoutControlItem_Cancelamento_Solicitado.Name = "layoutControlItem_Cancelamento_Solicitado";
            this.layoutControlItem_Cancelamento_Solicitado.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem_Cancelamento_Solicitado.Text = "Cancelamento Solicitado pelo Usuário em:";
            this.layoutControlItem_Cancelamento_Solicitado.TextSize = new System.Drawing.Size(206, 13);
            // 
            // layoutControlItem_Eventos
            // 
            this.layoutControlItem_Eventos.Control = this.gridControl_Eventos;
            this.layoutControlItem_Eventos.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Eventos.Name = "layoutControlItem_Eventos";
            this.layoutControlItem_Eventos.Size = new System.Drawing.Size(980, 168);
            this.layoutControlItem_Eventos.TextVisible = false;
            // 
            // layoutControlItem_Correcao
            // 
            this.layoutControlItem_Correcao.Control = this.memoEdit_Correcao;
            this.layoutControlItem_Correcao.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem_Correcao.Name = "layoutControlItem_Correcao";
            this.layoutControlItem_Correcao.Size = new System.Drawing.Size(980, 84);
            this.layoutControlItem_Correcao.Text = "Texto da Correção do Evento Selecionado:";
            this.layoutControlItem_Correcao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Correcao.TextSize = new System.Drawing.Size(206, 13);
            // 
            // layoutControlGroup_Cancelamento
            // 
            this.layoutControlGroup_Cancelamento.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Cancelamento.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Cancelamento.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Cancelamento_XML,
            this.layoutControlItem_Salvar_XML_Cancelamento,
            this.layoutControlItem_Cancelamento_Protocolo,
            this.layoutControlItem_Cancelamento_Data,
            this.layoutControlItem_Copiar_Protocolo_Cancelamento,
            this.emptySpaceItem_Cancelamento});
            this.layoutControlGroup_Cancelamento.Location = new System.Drawing.Point(0, 276);
            this.layoutControlGroup_Cancelamento.Name = "layoutControlGroup_Cancelamento";
            this.layoutControlGroup_Cancelamento.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Cancelamento.Size = new System.Drawing.Size(980, 83);
            this.layoutControlGroup_Cancelamento.Text = "Cancelamento da NF-e (OBSOLETO - Método anterior ao cancelamento por evento)";
            // 
            // layoutControlItem_Cancelamento_XML
            // 
            this.layoutControlItem_Cancelamento_XML.Control = this.textEdit_Cancelamento_XML;
            this.layoutControlItem_Cancelamento_XML.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Cancelamento_XML.Name = "layoutControlItem_Cancelamento_XML";
            this.layoutControlItem_Cancelamento_XML.Size = new System.Drawing.Size(820, 26);
            this.layoutControlItem_Cancelamento_XML.Text = "XML Cancelamento:";
            this.layoutControlItem_Cancelamento_XML.TextSize = new System.Drawing.Size(206, 13);
            // 
            // layoutControlItem_Salvar_XML_Cancelamento
            // 
            this.layoutControlItem_Salvar_XML_Cancelamento.Control = this.simpleButton_Salvar_XML_Cancelamento;
            this.layoutControlItem_Salvar_XML_Cancelamento.Location = new System.Drawing.Point(820, 0);
            this.layoutControlItem_Salvar_XML_Cancelamento.MaxSize = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Salvar_XML_Cancelamento.MinSize = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Salvar_XML_Cancelamento.Name = "layoutControlItem_Salvar_XML_Cancelamento";
            this.layoutControlItem_Salvar_XML_Cancelamento.Size = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Salvar_XML_Cancelamento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Salvar_XML_Cancelamento.TextVisible = false;
            // 
            // layoutControlItem_Cancelamento_Protocolo
            // 
            this.layoutControlItem_Cancelamento_Protocolo.Control = this.textEdit_Cancelamento_Protocolo;
            this.layoutControlItem_Cancelamento_Protocolo.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Cancelamento_Protocolo.Name = "layoutControlItem_Cancelamento_Protocolo";
            this.layoutControlItem_Cancelamento_Protocolo.Size = new System.Drawing.Size(400, 26);
            this.layoutControlItem_Cancelamento_Protocolo.Text = "Nº Protocolo SEFAZ:";
            this.layoutControlItem_Cancelamento_Protocolo.TextSize = new System.Drawing.Size(206, 13);
            // 
            // layoutControlItem_Cancelamento_Data
            // 
            this.layoutControlItem_Cancelamento_Data.Control = this.textEdit_Cancelamento_Data;
            this.layoutControlItem_Cancelamento_Data.Location = new System.Drawing.Point(400, 26);
            this.layoutControlItem_Cancelamento_Data.Name = "layoutControlItem_Cancelamento_Data";
            this.layoutControlItem_Cancelamento_Data.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Cancelamento_Data.TextVisible = false;
            // 
            // layoutControlItem_Copiar_Protocolo_Cancelamento
            // 
            this.layoutControlItem_Copiar_Protocolo_Cancelamento.Control = this.simpleButton_Copiar_Protocolo_Cancelamento;
            this.layoutControlItem_Copiar_Protocolo_Cancelamento.Location = new System.Drawing.Point(600, 26);
            this.layoutControlItem_Copiar_Protocolo_Cancelamento.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Protocolo_Cancelamento.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Protocolo_Cancelamento.Name = "layoutControlItem_Copiar_Protocolo_Cancelamento";
            this.layoutControlItem_Copiar_Protocolo_Cancelamento.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_Protocolo_Cancelamento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Copiar_Protocolo_Cancelamento.TextVisible = false;
            // 
            // emptySpaceItem_Cancelamento
            // 
            this.emptySpaceItem_Cancelamento.Location = new System.Drawing.Point(700, 26);
            this.emptySpaceItem_Cancelamento.Name = "emptySpaceItem_Cancelamento";
            this.emptySpaceItem_Cancelamento.Size = new System.Drawing.Size(270, 26);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Nova_CCe,
            this.barButtonItem_Imprimir_CCe,
            this.barButtonItem_Novo_Cancelamento,
            this.barButtonItem_Cancelar_Solicitacao});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 5;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(980, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Nova_CCe
            // 
            this.barButtonItem_Nova_CCe.Caption = "Nova Carta de Correção";
            this.barButtonItem_Nova_CCe.Enabled = false;
            this.barButtonItem_Nova_CCe.Id = 1;
            this.barButtonItem_Nova_CCe.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Nova_CCe.ImageOptions.SvgImage")));
            this.barButtonItem_Nova_CCe.Name = "barButtonItem_Nova_CCe";
            // 
            // barButtonItem_Imprimir_CCe
            // 
            this.barButtonItem_Imprimir_CCe.Caption = "Imprimir CC-e";
            this.barButtonItem_Imprimir_CCe.Enabled = false;
            this.barButtonItem_Imprimir_CCe.Id = 2;
            this.barButtonItem_Imprimir_CCe.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Imprimir_CCe.ImageOptions.SvgImage")));
            this.barButtonItem_Imprimir_CCe.Name = "barButtonItem_Imprimir_CCe";
            // 
            // barButtonItem_Novo_Cancelamento
            // 
            this.barButtonItem_Novo_Cancelamento.Caption = "Novo Evento de Cancelamento";
            this.barButtonItem_Novo_Cancelamento.Enabled = false;
            this.barButtonItem_Novo_Cancelamento.Id = 3;
            this.barButtonItem_Novo_Cancelamento.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Novo_Cancelamento.ImageOptions.SvgImage")));
            this.barButtonItem_Novo_Cancelamento.Name = "barButtonItem_Novo_Cancelamento";
            // 
            // barButtonItem_Cancelar_Solicitacao
            // 
            this.barButtonItem_Cancelar_Solicitacao.Caption = "Cancelar Solicitação";
            this.barButtonItem_Cancelar_Solicitacao.Enabled = false;
            this.barButtonItem_Cancelar_Solicitacao.Id = 4;
            this.barButtonItem_Cancelar_Solicitacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Cancelar_Solicitacao.ImageOptions.SvgImage")));
            this.barButtonItem_Cancelar_Solicitacao.Name = "barButtonItem_Cancelar_Solicitacao";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Nova_CCe);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Imprimir_CCe);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Novo_Cancelamento);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Cancelar_Solicitacao);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // uscNota_Fiscal_Propria_NFe_Eventos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "uscNota_Fiscal_Propria_NFe_Eventos";
            this.Size = new System.Drawing.Size(980, 416);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cancelamento_Solicitado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Eventos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Eventos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Correcao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cancelamento_XML.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cancelamento_Protocolo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cancelamento_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Cancelamento_Solicitado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelamento_Solicitado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Eventos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Correcao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cancelamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelamento_XML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Salvar_XML_Cancelamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelamento_Protocolo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelamento_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_Protocolo_Cancelamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Cancelamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Nova_CCe;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir_CCe;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo_Cancelamento;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cancelar_Solicitacao;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraEditors.TextEdit textEdit_Cancelamento_Solicitado;
        private DevExpress.XtraGrid.GridControl gridControl_Eventos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Eventos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Evento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Registro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao_Evento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Status;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Protocolo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Correcao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Correcao;
        private DevExpress.XtraEditors.TextEdit textEdit_Cancelamento_XML;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar_XML_Cancelamento;
        private DevExpress.XtraEditors.TextEdit textEdit_Cancelamento_Protocolo;
        private DevExpress.XtraEditors.TextEdit textEdit_Cancelamento_Data;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Protocolo_Cancelamento;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Cancelamento_Solicitado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cancelamento_Solicitado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Eventos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Correcao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Cancelamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cancelamento_XML;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Salvar_XML_Cancelamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cancelamento_Protocolo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cancelamento_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar_Protocolo_Cancelamento;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Cancelamento;
    }
}
