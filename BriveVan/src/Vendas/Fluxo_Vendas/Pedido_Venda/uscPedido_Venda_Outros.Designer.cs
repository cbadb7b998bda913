namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    partial class uscPedido_Venda_Outros
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;

        private DevExpress.XtraEditors.TextEdit textEdit_Entrega_Identificacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Entrega_Documento;
        private DevExpress.XtraEditors.PanelControl panelControl_Endereco_Entrega;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Entrega_XML;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar_Endereco;
        private DevExpress.XtraEditors.TextEdit textEdit_Contato_Interno;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar_Profissional;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover_Profissional;
        private DevExpress.XtraGrid.GridControl gridControl_Profissionais;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Profissionais;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Profissional_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Profissional_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Condicao_Pagamento_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Comissao_Percentual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Entrega;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entrega_Identificacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entrega_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Endereco_Entrega;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entrega_XML;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Entrega;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Buscar_Endereco;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Contato_Interno;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contato_Interno;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Profissionais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicionar_Profissional;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remover_Profissional;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Profissionais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Profissionais;

        /// <summary>
        ///   Clean up any resources being used.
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
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Entrega_Identificacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Entrega_Documento = new DevExpress.XtraEditors.TextEdit();
            this.panelControl_Endereco_Entrega = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Entrega_XML = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Buscar_Endereco = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Contato_Interno = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Adicionar_Profissional = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover_Profissional = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Profissionais = new DevExpress.XtraGrid.GridControl();
            this.gridView_Profissionais = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Profissional_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Profissional_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Condicao_Pagamento_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Comissao_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Entrega = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Entrega_Identificacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Entrega_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Endereco_Entrega = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Entrega_XML = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Entrega = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Buscar_Endereco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Contato_Interno = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Contato_Interno = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Profissionais = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Adicionar_Profissional = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Remover_Profissional = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Profissionais = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Profissionais = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Entrega_Identificacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Entrega_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Endereco_Entrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Entrega_XML.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Contato_Interno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Profissionais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Profissionais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Entrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_Identificacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Endereco_Entrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_XML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Entrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_Endereco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Contato_Interno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contato_Interno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Profissionais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adicionar_Profissional)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover_Profissional)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Profissionais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Profissionais)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl1
            //
            this.layoutControl1.Controls.Add(this.textEdit_Entrega_Identificacao);
            this.layoutControl1.Controls.Add(this.textEdit_Entrega_Documento);
            this.layoutControl1.Controls.Add(this.panelControl_Endereco_Entrega);
            this.layoutControl1.Controls.Add(this.checkEdit_Entrega_XML);
            this.layoutControl1.Controls.Add(this.simpleButton_Buscar_Endereco);
            this.layoutControl1.Controls.Add(this.textEdit_Contato_Interno);
            this.layoutControl1.Controls.Add(this.simpleButton_Adicionar_Profissional);
            this.layoutControl1.Controls.Add(this.simpleButton_Remover_Profissional);
            this.layoutControl1.Controls.Add(this.gridControl_Profissionais);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1040, 448);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            //
            // textEdit_Entrega_Identificacao
            //
            this.textEdit_Entrega_Identificacao.Location = new System.Drawing.Point(7, 25);
            this.textEdit_Entrega_Identificacao.Name = "textEdit_Entrega_Identificacao";
            this.textEdit_Entrega_Identificacao.Size = new System.Drawing.Size(596, 22);
            this.textEdit_Entrega_Identificacao.StyleController = this.layoutControl1;
            this.textEdit_Entrega_Identificacao.TabIndex = 4;
            //
            // textEdit_Entrega_Documento
            //
            this.textEdit_Entrega_Documento.Location = new System.Drawing.Point(607, 25);
            this.textEdit_Entrega_Documento.Name = "textEdit_Entrega_Documento";
            this.textEdit_Entrega_Documento.Size = new System.Drawing.Size(426, 22);
            this.textEdit_Entrega_Documento.StyleController = this.layoutControl1;
            this.textEdit_Entrega_Documento.TabIndex = 5;
            //
            // panelControl_Endereco_Entrega
            //
            this.panelControl_Endereco_Entrega.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Endereco_Entrega.Location = new System.Drawing.Point(7, 51);
            this.panelControl_Endereco_Entrega.Name = "panelControl_Endereco_Entrega";
            this.panelControl_Endereco_Entrega.Size = new System.Drawing.Size(1026, 76);
            this.panelControl_Endereco_Entrega.TabIndex = 6;
            //
            // checkEdit_Entrega_XML
            //
            this.checkEdit_Entrega_XML.Location = new System.Drawing.Point(7, 131);
            this.checkEdit_Entrega_XML.Name = "checkEdit_Entrega_XML";
            this.checkEdit_Entrega_XML.Properties.Caption = "Destacar entrega na NF-e (tag própria no XML)";
            this.checkEdit_Entrega_XML.Size = new System.Drawing.Size(496, 22);
            this.checkEdit_Entrega_XML.StyleController = this.layoutControl1;
            this.checkEdit_Entrega_XML.TabIndex = 7;
            //
            // simpleButton_Buscar_Endereco
            //
            this.simpleButton_Buscar_Endereco.Enabled = false;
            this.simpleButton_Buscar_Endereco.Location = new System.Drawing.Point(917, 131);
            this.simpleButton_Buscar_Endereco.Name = "simpleButton_Buscar_Endereco";
            this.simpleButton_Buscar_Endereco.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Buscar_Endereco.StyleController = this.layoutControl1;
            this.simpleButton_Buscar_Endereco.TabIndex = 8;
            this.simpleButton_Buscar_Endereco.Text = "Buscar";
            //
            // textEdit_Contato_Interno
            //
            this.textEdit_Contato_Interno.Location = new System.Drawing.Point(7, 185);
            this.textEdit_Contato_Interno.Name = "textEdit_Contato_Interno";
            this.textEdit_Contato_Interno.Size = new System.Drawing.Size(1026, 22);
            this.textEdit_Contato_Interno.StyleController = this.layoutControl1;
            this.textEdit_Contato_Interno.TabIndex = 9;
            //
            // simpleButton_Adicionar_Profissional
            //
            this.simpleButton_Adicionar_Profissional.Enabled = false;
            this.simpleButton_Adicionar_Profissional.Location = new System.Drawing.Point(7, 239);
            this.simpleButton_Adicionar_Profissional.Name = "simpleButton_Adicionar_Profissional";
            this.simpleButton_Adicionar_Profissional.Size = new System.Drawing.Size(106, 22);
            this.simpleButton_Adicionar_Profissional.StyleController = this.layoutControl1;
            this.simpleButton_Adicionar_Profissional.TabIndex = 10;
            this.simpleButton_Adicionar_Profissional.Text = "Adicionar";
            //
            // simpleButton_Remover_Profissional
            //
            this.simpleButton_Remover_Profissional.Enabled = false;
            this.simpleButton_Remover_Profissional.Location = new System.Drawing.Point(117, 239);
            this.simpleButton_Remover_Profissional.Name = "simpleButton_Remover_Profissional";
            this.simpleButton_Remover_Profissional.Size = new System.Drawing.Size(106, 22);
            this.simpleButton_Remover_Profissional.StyleController = this.layoutControl1;
            this.simpleButton_Remover_Profissional.TabIndex = 11;
            this.simpleButton_Remover_Profissional.Text = "Remover";
            //
            // gridControl_Profissionais
            //
            this.gridControl_Profissionais.Location = new System.Drawing.Point(7, 265);
            this.gridControl_Profissionais.MainView = this.gridView_Profissionais;
            this.gridControl_Profissionais.Name = "gridControl_Profissionais";
            this.gridControl_Profissionais.Size = new System.Drawing.Size(1026, 176);
            this.gridControl_Profissionais.TabIndex = 12;
            this.gridControl_Profissionais.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Profissionais });
            //
            // gridView_Profissionais
            //
            this.gridView_Profissionais.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn_Profissional_Codigo, this.gridColumn_Profissional_Nome, this.gridColumn_Condicao_Pagamento_Nome, this.gridColumn_Comissao_Percentual, this.gridColumn_Valor });
            this.gridView_Profissionais.GridControl = this.gridControl_Profissionais;
            this.gridView_Profissionais.Name = "gridView_Profissionais";
            this.gridView_Profissionais.OptionsView.ShowFooter = true;
            //
            // gridColumn_Profissional_Codigo
            //
            this.gridColumn_Profissional_Codigo.Caption = "Código";
            this.gridColumn_Profissional_Codigo.FieldName = "GridCol_Profissional_Codigo";
            this.gridColumn_Profissional_Codigo.Name = "gridColumn_Profissional_Codigo";
            this.gridColumn_Profissional_Codigo.Visible = true;
            this.gridColumn_Profissional_Codigo.VisibleIndex = 0;
            this.gridColumn_Profissional_Codigo.Width = 100;
            //
            // gridColumn_Profissional_Nome
            //
            this.gridColumn_Profissional_Nome.Caption = "Profissional";
            this.gridColumn_Profissional_Nome.FieldName = "GridCol_Profissional_Nome";
            this.gridColumn_Profissional_Nome.Name = "gridColumn_Profissional_Nome";
            this.gridColumn_Profissional_Nome.Visible = true;
            this.gridColumn_Profissional_Nome.VisibleIndex = 1;
            this.gridColumn_Profissional_Nome.Width = 330;
            this.gridColumn_Profissional_Nome.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Profissional_Nome", "{0} Registros encontrados")});
            //
            // gridColumn_Condicao_Pagamento_Nome
            //
            this.gridColumn_Condicao_Pagamento_Nome.Caption = "Condição de Pagamento";
            this.gridColumn_Condicao_Pagamento_Nome.FieldName = "GridCol_Condicao_Pagamento_Nome";
            this.gridColumn_Condicao_Pagamento_Nome.Name = "gridColumn_Condicao_Pagamento_Nome";
            this.gridColumn_Condicao_Pagamento_Nome.Visible = true;
            this.gridColumn_Condicao_Pagamento_Nome.VisibleIndex = 2;
            this.gridColumn_Condicao_Pagamento_Nome.Width = 280;
            //
            // gridColumn_Comissao_Percentual
            //
            this.gridColumn_Comissao_Percentual.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Comissao_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Comissao_Percentual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Comissao_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Comissao_Percentual.Caption = "% Comissão";
            this.gridColumn_Comissao_Percentual.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Comissao_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Comissao_Percentual.FieldName = "GridCol_Comissao_Percentual";
            this.gridColumn_Comissao_Percentual.Name = "gridColumn_Comissao_Percentual";
            this.gridColumn_Comissao_Percentual.Visible = true;
            this.gridColumn_Comissao_Percentual.VisibleIndex = 3;
            this.gridColumn_Comissao_Percentual.Width = 100;
            //
            // gridColumn_Valor
            //
            this.gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor", "{0:N2}")});
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 4;
            this.gridColumn_Valor.Width = 120;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlGroup_Entrega,
                this.layoutControlGroup_Contato_Interno,
                this.layoutControlGroup_Profissionais});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1040, 448);
            this.Root.TextVisible = false;
            //
            // layoutControlGroup_Entrega
            //
            this.layoutControlGroup_Entrega.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Entrega.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Entrega.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Entrega_Identificacao,
                this.layoutControlItem_Entrega_Documento,
                this.layoutControlItem_Endereco_Entrega,
                this.layoutControlItem_Entrega_XML,
                this.emptySpaceItem_Entrega,
                this.layoutControlItem_Buscar_Endereco});
            this.layoutControlGroup_Entrega.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Entrega.Name = "layoutControlGroup_Entrega";
            this.layoutControlGroup_Entrega.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Entrega.Size = new System.Drawing.Size(1040, 160);
            this.layoutControlGroup_Entrega.Text = "Endereço para Entrega";
            //
            // layoutControlItem_Entrega_Identificacao
            //
            this.layoutControlItem_Entrega_Identificacao.Control = this.textEdit_Entrega_Identificacao;
            this.layoutControlItem_Entrega_Identificacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Entrega_Identificacao.Name = "layoutControlItem_Entrega_Identificacao";
            this.layoutControlItem_Entrega_Identificacao.Size = new System.Drawing.Size(600, 26);
            this.layoutControlItem_Entrega_Identificacao.Text = "Identificação do Local:";
            this.layoutControlItem_Entrega_Identificacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            //
            // layoutControlItem_Entrega_Documento
            //
            this.layoutControlItem_Entrega_Documento.Control = this.textEdit_Entrega_Documento;
            this.layoutControlItem_Entrega_Documento.Location = new System.Drawing.Point(600, 0);
            this.layoutControlItem_Entrega_Documento.Name = "layoutControlItem_Entrega_Documento";
            this.layoutControlItem_Entrega_Documento.Size = new System.Drawing.Size(430, 26);
            this.layoutControlItem_Entrega_Documento.Text = "CNPJ / CPF / Doc. EX:";
            this.layoutControlItem_Entrega_Documento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            //
            // layoutControlItem_Endereco_Entrega
            //
            this.layoutControlItem_Endereco_Entrega.Control = this.panelControl_Endereco_Entrega;
            this.layoutControlItem_Endereco_Entrega.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Endereco_Entrega.Name = "layoutControlItem_Endereco_Entrega";
            this.layoutControlItem_Endereco_Entrega.Size = new System.Drawing.Size(1030, 80);
            this.layoutControlItem_Endereco_Entrega.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Endereco_Entrega.TextVisible = false;
            //
            // layoutControlItem_Entrega_XML
            //
            this.layoutControlItem_Entrega_XML.Control = this.checkEdit_Entrega_XML;
            this.layoutControlItem_Entrega_XML.Location = new System.Drawing.Point(0, 106);
            this.layoutControlItem_Entrega_XML.Name = "layoutControlItem_Entrega_XML";
            this.layoutControlItem_Entrega_XML.Size = new System.Drawing.Size(500, 26);
            this.layoutControlItem_Entrega_XML.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Entrega_XML.TextVisible = false;
            //
            // emptySpaceItem_Entrega
            //
            this.emptySpaceItem_Entrega.Location = new System.Drawing.Point(500, 106);
            this.emptySpaceItem_Entrega.Name = "emptySpaceItem_Entrega";
            this.emptySpaceItem_Entrega.Size = new System.Drawing.Size(410, 26);
            //
            // layoutControlItem_Buscar_Endereco
            //
            this.layoutControlItem_Buscar_Endereco.Control = this.simpleButton_Buscar_Endereco;
            this.layoutControlItem_Buscar_Endereco.Location = new System.Drawing.Point(910, 106);
            this.layoutControlItem_Buscar_Endereco.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Buscar_Endereco.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Buscar_Endereco.Name = "layoutControlItem_Buscar_Endereco";
            this.layoutControlItem_Buscar_Endereco.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Buscar_Endereco.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Buscar_Endereco.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Buscar_Endereco.TextVisible = false;
            //
            // layoutControlGroup_Contato_Interno
            //
            this.layoutControlGroup_Contato_Interno.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Contato_Interno.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Contato_Interno.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Contato_Interno});
            this.layoutControlGroup_Contato_Interno.Location = new System.Drawing.Point(0, 160);
            this.layoutControlGroup_Contato_Interno.Name = "layoutControlGroup_Contato_Interno";
            this.layoutControlGroup_Contato_Interno.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Contato_Interno.Size = new System.Drawing.Size(1040, 54);
            this.layoutControlGroup_Contato_Interno.Text = "Contato Interno";
            //
            // layoutControlItem_Contato_Interno
            //
            this.layoutControlItem_Contato_Interno.Control = this.textEdit_Contato_Interno;
            this.layoutControlItem_Contato_Interno.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Contato_Interno.Name = "layoutControlItem_Contato_Interno";
            this.layoutControlItem_Contato_Interno.Size = new System.Drawing.Size(1030, 26);
            this.layoutControlItem_Contato_Interno.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Contato_Interno.TextVisible = false;
            //
            // layoutControlGroup_Profissionais
            //
            this.layoutControlGroup_Profissionais.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Profissionais.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Profissionais.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Adicionar_Profissional,
                this.layoutControlItem_Remover_Profissional,
                this.emptySpaceItem_Profissionais,
                this.layoutControlItem_Profissionais});
            this.layoutControlGroup_Profissionais.Location = new System.Drawing.Point(0, 214);
            this.layoutControlGroup_Profissionais.Name = "layoutControlGroup_Profissionais";
            this.layoutControlGroup_Profissionais.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Profissionais.Size = new System.Drawing.Size(1040, 234);
            this.layoutControlGroup_Profissionais.Text = "Demais Profissionais Comissionados que Participaram da Negociação";
            //
            // layoutControlItem_Adicionar_Profissional
            //
            this.layoutControlItem_Adicionar_Profissional.Control = this.simpleButton_Adicionar_Profissional;
            this.layoutControlItem_Adicionar_Profissional.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Adicionar_Profissional.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Adicionar_Profissional.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Adicionar_Profissional.Name = "layoutControlItem_Adicionar_Profissional";
            this.layoutControlItem_Adicionar_Profissional.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Adicionar_Profissional.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Adicionar_Profissional.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Adicionar_Profissional.TextVisible = false;
            //
            // layoutControlItem_Remover_Profissional
            //
            this.layoutControlItem_Remover_Profissional.Control = this.simpleButton_Remover_Profissional;
            this.layoutControlItem_Remover_Profissional.Location = new System.Drawing.Point(110, 0);
            this.layoutControlItem_Remover_Profissional.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Remover_Profissional.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Remover_Profissional.Name = "layoutControlItem_Remover_Profissional";
            this.layoutControlItem_Remover_Profissional.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Remover_Profissional.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Remover_Profissional.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Remover_Profissional.TextVisible = false;
            //
            // emptySpaceItem_Profissionais
            //
            this.emptySpaceItem_Profissionais.Location = new System.Drawing.Point(220, 0);
            this.emptySpaceItem_Profissionais.Name = "emptySpaceItem_Profissionais";
            this.emptySpaceItem_Profissionais.Size = new System.Drawing.Size(810, 26);
            //
            // layoutControlItem_Profissionais
            //
            this.layoutControlItem_Profissionais.Control = this.gridControl_Profissionais;
            this.layoutControlItem_Profissionais.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Profissionais.Name = "layoutControlItem_Profissionais";
            this.layoutControlItem_Profissionais.Size = new System.Drawing.Size(1030, 180);
            this.layoutControlItem_Profissionais.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Profissionais.TextVisible = false;
            //
            // uscPedido_Venda_Outros
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscPedido_Venda_Outros";
            this.Size = new System.Drawing.Size(1040, 448);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Entrega_Identificacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Entrega_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Endereco_Entrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Entrega_XML.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Contato_Interno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Profissionais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Profissionais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Entrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_Identificacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Endereco_Entrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_XML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Entrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_Endereco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Contato_Interno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contato_Interno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Profissionais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adicionar_Profissional)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover_Profissional)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Profissionais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Profissionais)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
