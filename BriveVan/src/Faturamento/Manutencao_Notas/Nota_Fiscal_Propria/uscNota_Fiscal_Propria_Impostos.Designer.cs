namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria {

    partial class uscNota_Fiscal_Propria_Impostos {

        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl panelControl_ICMS;
        private DevExpress.XtraEditors.PanelControl panelControl_Federais;
        private DevExpress.XtraEditors.PanelControl panelControl_Operacao;
        private DevExpress.XtraEditors.PanelControl panelControl_Retencoes;
        private DevExpress.XtraEditors.PanelControl panelControl_Despesas;
        private DevExpress.XtraEditors.PanelControl panelControl_IBSCBS;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Produtos;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Servicos;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Recalcular;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Nota;
        private DevExpress.XtraEditors.TextEdit textEdit_Cotacao_Exportacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Aplicar_Cotacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Federais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Operacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Retencoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Despesas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IBSCBS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cotacao_Exportacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aplicar_Cotacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Produtos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Servicos;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Totais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Recalcular;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Nota;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Cód. gerado pelo Designer de Componentes

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNota_Fiscal_Propria_Impostos));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_ICMS = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Federais = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Operacao = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Retencoes = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Despesas = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_IBSCBS = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_Total_Produtos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total_Servicos = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Recalcular = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Total_Nota = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Cotacao_Exportacao = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Aplicar_Cotacao = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_ICMS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Federais = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Operacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Retencoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Despesas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IBSCBS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cotacao_Exportacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aplicar_Cotacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total_Produtos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total_Servicos = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Totais = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Recalcular = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total_Nota = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Federais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Operacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Retencoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Despesas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_IBSCBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Produtos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Servicos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Nota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cotacao_Exportacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Federais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Operacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Despesas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IBSCBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cotacao_Exportacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aplicar_Cotacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Produtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Servicos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Totais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Recalcular)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Nota)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl_ICMS);
            this.layoutControl1.Controls.Add(this.panelControl_Federais);
            this.layoutControl1.Controls.Add(this.panelControl_Operacao);
            this.layoutControl1.Controls.Add(this.panelControl_Retencoes);
            this.layoutControl1.Controls.Add(this.panelControl_Despesas);
            this.layoutControl1.Controls.Add(this.panelControl_IBSCBS);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Produtos);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Servicos);
            this.layoutControl1.Controls.Add(this.simpleButton_Recalcular);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Nota);
            this.layoutControl1.Controls.Add(this.textEdit_Cotacao_Exportacao);
            this.layoutControl1.Controls.Add(this.simpleButton_Aplicar_Cotacao);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(557, 584, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 470);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl_ICMS
            // 
            this.panelControl_ICMS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_ICMS.Location = new System.Drawing.Point(0, 0);
            this.panelControl_ICMS.Name = "panelControl_ICMS";
            this.panelControl_ICMS.Size = new System.Drawing.Size(600, 258);
            this.panelControl_ICMS.TabIndex = 4;
            // 
            // panelControl_Federais
            // 
            this.panelControl_Federais.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Federais.Location = new System.Drawing.Point(0, 258);
            this.panelControl_Federais.Name = "panelControl_Federais";
            this.panelControl_Federais.Size = new System.Drawing.Size(600, 176);
            this.panelControl_Federais.TabIndex = 5;
            // 
            // panelControl_Operacao
            // 
            this.panelControl_Operacao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Operacao.Location = new System.Drawing.Point(600, 0);
            this.panelControl_Operacao.Name = "panelControl_Operacao";
            this.panelControl_Operacao.Size = new System.Drawing.Size(400, 130);
            this.panelControl_Operacao.TabIndex = 6;
            // 
            // panelControl_Retencoes
            // 
            this.panelControl_Retencoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Retencoes.Location = new System.Drawing.Point(600, 130);
            this.panelControl_Retencoes.Name = "panelControl_Retencoes";
            this.panelControl_Retencoes.Size = new System.Drawing.Size(400, 125);
            this.panelControl_Retencoes.TabIndex = 7;
            // 
            // panelControl_Despesas
            // 
            this.panelControl_Despesas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Despesas.Location = new System.Drawing.Point(600, 255);
            this.panelControl_Despesas.Name = "panelControl_Despesas";
            this.panelControl_Despesas.Size = new System.Drawing.Size(400, 79);
            this.panelControl_Despesas.TabIndex = 8;
            // 
            // panelControl_IBSCBS
            // 
            this.panelControl_IBSCBS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_IBSCBS.Location = new System.Drawing.Point(600, 334);
            this.panelControl_IBSCBS.Name = "panelControl_IBSCBS";
            this.panelControl_IBSCBS.Size = new System.Drawing.Size(400, 74);
            this.panelControl_IBSCBS.TabIndex = 9;
            // 
            // textEdit_Total_Produtos
            // 
            this.textEdit_Total_Produtos.Location = new System.Drawing.Point(131, 436);
            this.textEdit_Total_Produtos.Name = "textEdit_Total_Produtos";
            this.textEdit_Total_Produtos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Produtos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total_Produtos.Properties.ReadOnly = true;
            this.textEdit_Total_Produtos.Size = new System.Drawing.Size(117, 20);
            this.textEdit_Total_Produtos.StyleController = this.layoutControl1;
            this.textEdit_Total_Produtos.TabIndex = 10;
            this.textEdit_Total_Produtos.TabStop = false;
            // 
            // textEdit_Total_Servicos
            // 
            this.textEdit_Total_Servicos.Location = new System.Drawing.Point(381, 436);
            this.textEdit_Total_Servicos.Name = "textEdit_Total_Servicos";
            this.textEdit_Total_Servicos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Servicos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total_Servicos.Properties.ReadOnly = true;
            this.textEdit_Total_Servicos.Size = new System.Drawing.Size(117, 20);
            this.textEdit_Total_Servicos.StyleController = this.layoutControl1;
            this.textEdit_Total_Servicos.TabIndex = 11;
            this.textEdit_Total_Servicos.TabStop = false;
            // 
            // simpleButton_Recalcular
            // 
            this.simpleButton_Recalcular.Enabled = false;
            this.simpleButton_Recalcular.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Recalcular.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Recalcular.ImageOptions.SvgImage")));
            this.simpleButton_Recalcular.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Recalcular.Location = new System.Drawing.Point(582, 436);
            this.simpleButton_Recalcular.Name = "simpleButton_Recalcular";
            this.simpleButton_Recalcular.Size = new System.Drawing.Size(156, 32);
            this.simpleButton_Recalcular.StyleController = this.layoutControl1;
            this.simpleButton_Recalcular.TabIndex = 12;
            this.simpleButton_Recalcular.Text = "Recalcular e Salvar";
            // 
            // textEdit_Total_Nota
            // 
            this.textEdit_Total_Nota.Location = new System.Drawing.Point(871, 436);
            this.textEdit_Total_Nota.Name = "textEdit_Total_Nota";
            this.textEdit_Total_Nota.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Total_Nota.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Total_Nota.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Nota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total_Nota.Properties.ReadOnly = true;
            this.textEdit_Total_Nota.Size = new System.Drawing.Size(127, 24);
            this.textEdit_Total_Nota.StyleController = this.layoutControl1;
            this.textEdit_Total_Nota.TabIndex = 13;
            this.textEdit_Total_Nota.TabStop = false;
            // 
            // textEdit_Cotacao_Exportacao
            // 
            this.textEdit_Cotacao_Exportacao.Location = new System.Drawing.Point(731, 410);
            this.textEdit_Cotacao_Exportacao.Name = "textEdit_Cotacao_Exportacao";
            this.textEdit_Cotacao_Exportacao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Cotacao_Exportacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Cotacao_Exportacao.Properties.ReadOnly = true;
            this.textEdit_Cotacao_Exportacao.Size = new System.Drawing.Size(57, 20);
            this.textEdit_Cotacao_Exportacao.StyleController = this.layoutControl1;
            this.textEdit_Cotacao_Exportacao.TabIndex = 14;
            this.textEdit_Cotacao_Exportacao.TabStop = false;
            // 
            // simpleButton_Aplicar_Cotacao
            // 
            this.simpleButton_Aplicar_Cotacao.Enabled = false;
            this.simpleButton_Aplicar_Cotacao.Location = new System.Drawing.Point(792, 410);
            this.simpleButton_Aplicar_Cotacao.Name = "simpleButton_Aplicar_Cotacao";
            this.simpleButton_Aplicar_Cotacao.Size = new System.Drawing.Size(206, 22);
            this.simpleButton_Aplicar_Cotacao.StyleController = this.layoutControl1;
            this.simpleButton_Aplicar_Cotacao.TabIndex = 15;
            this.simpleButton_Aplicar_Cotacao.Text = "Aplicar Cotação, Recalcular e Salvar";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ICMS,
            this.layoutControlItem_Federais,
            this.layoutControlItem_Operacao,
            this.layoutControlItem_Retencoes,
            this.layoutControlItem_Despesas,
            this.layoutControlItem_IBSCBS,
            this.layoutControlItem_Cotacao_Exportacao,
            this.layoutControlItem_Aplicar_Cotacao,
            this.layoutControlItem_Total_Produtos,
            this.layoutControlItem_Total_Servicos,
            this.emptySpaceItem_Totais,
            this.layoutControlItem_Recalcular,
            this.layoutControlItem_Total_Nota});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 470);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_ICMS
            // 
            this.layoutControlItem_ICMS.Control = this.panelControl_ICMS;
            this.layoutControlItem_ICMS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ICMS.Name = "layoutControlItem_ICMS";
            this.layoutControlItem_ICMS.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_ICMS.Size = new System.Drawing.Size(600, 258);
            this.layoutControlItem_ICMS.TextVisible = false;
            // 
            // layoutControlItem_Federais
            // 
            this.layoutControlItem_Federais.Control = this.panelControl_Federais;
            this.layoutControlItem_Federais.Location = new System.Drawing.Point(0, 258);
            this.layoutControlItem_Federais.MinSize = new System.Drawing.Size(1, 1);
            this.layoutControlItem_Federais.Name = "layoutControlItem_Federais";
            this.layoutControlItem_Federais.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Federais.Size = new System.Drawing.Size(600, 176);
            this.layoutControlItem_Federais.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Federais.TextVisible = false;
            // 
            // layoutControlItem_Operacao
            // 
            this.layoutControlItem_Operacao.Control = this.panelControl_Operacao;
            this.layoutControlItem_Operacao.Location = new System.Drawing.Point(600, 0);
            this.layoutControlItem_Operacao.MinSize = new System.Drawing.Size(1, 1);
            this.layoutControlItem_Operacao.Name = "layoutControlItem_Operacao";
            this.layoutControlItem_Operacao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Operacao.Size = new System.Drawing.Size(400, 130);
            this.layoutControlItem_Operacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Operacao.TextVisible = false;
            // 
            // layoutControlItem_Retencoes
            // 
            this.layoutControlItem_Retencoes.Control = this.panelControl_Retencoes;
            this.layoutControlItem_Retencoes.Location = new System.Drawing.Point(600, 130);
            this.layoutControlItem_Retencoes.MinSize = new System.Drawing.Size(1, 1);
            this.layoutControlItem_Retencoes.Name = "layoutControlItem_Retencoes";
            this.layoutControlItem_Retencoes.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Retencoes.Size = new System.Drawing.Size(400, 125);
            this.layoutControlItem_Retencoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Retencoes.TextVisible = false;
            // 
            // layoutControlItem_Despesas
            // 
            this.layoutControlItem_Despesas.Control = this.panelControl_Despesas;
            this.layoutControlItem_Despesas.Location = new System.Drawing.Point(600, 255);
            this.layoutControlItem_Despesas.MinSize = new System.Drawing.Size(1, 1);
            this.layoutControlItem_Despesas.Name = "layoutControlItem_Despesas";
            this.layoutControlItem_Despesas.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Despesas.Size = new System.Drawing.Size(400, 79);
            this.layoutControlItem_Despesas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Despesas.TextVisible = false;
            // 
            // layoutControlItem_IBSCBS
            // 
            this.layoutControlItem_IBSCBS.Control = this.panelControl_IBSCBS;
            this.layoutControlItem_IBSCBS.Location = new System.Drawing.Point(600, 334);
            this.layoutControlItem_IBSCBS.MinSize = new System.Drawing.Size(1, 1);
            this.layoutControlItem_IBSCBS.Name = "layoutControlItem_IBSCBS";
            this.layoutControlItem_IBSCBS.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_IBSCBS.Size = new System.Drawing.Size(400, 74);
            this.layoutControlItem_IBSCBS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_IBSCBS.TextVisible = false;
            // 
            // layoutControlItem_Cotacao_Exportacao
            // 
            this.layoutControlItem_Cotacao_Exportacao.Control = this.textEdit_Cotacao_Exportacao;
            this.layoutControlItem_Cotacao_Exportacao.Location = new System.Drawing.Point(600, 408);
            this.layoutControlItem_Cotacao_Exportacao.Name = "layoutControlItem_Cotacao_Exportacao";
            this.layoutControlItem_Cotacao_Exportacao.Size = new System.Drawing.Size(190, 26);
            this.layoutControlItem_Cotacao_Exportacao.Text = "Cotação de Exportação:";
            this.layoutControlItem_Cotacao_Exportacao.TextSize = new System.Drawing.Size(117, 13);
            // 
            // layoutControlItem_Aplicar_Cotacao
            // 
            this.layoutControlItem_Aplicar_Cotacao.Control = this.simpleButton_Aplicar_Cotacao;
            this.layoutControlItem_Aplicar_Cotacao.Location = new System.Drawing.Point(790, 408);
            this.layoutControlItem_Aplicar_Cotacao.Name = "layoutControlItem_Aplicar_Cotacao";
            this.layoutControlItem_Aplicar_Cotacao.Size = new System.Drawing.Size(210, 26);
            this.layoutControlItem_Aplicar_Cotacao.TextVisible = false;
            // 
            // layoutControlItem_Total_Produtos
            // 
            this.layoutControlItem_Total_Produtos.Control = this.textEdit_Total_Produtos;
            this.layoutControlItem_Total_Produtos.Location = new System.Drawing.Point(0, 434);
            this.layoutControlItem_Total_Produtos.Name = "layoutControlItem_Total_Produtos";
            this.layoutControlItem_Total_Produtos.Size = new System.Drawing.Size(250, 36);
            this.layoutControlItem_Total_Produtos.Text = "Total Produtos:";
            this.layoutControlItem_Total_Produtos.TextSize = new System.Drawing.Size(117, 13);
            // 
            // layoutControlItem_Total_Servicos
            // 
            this.layoutControlItem_Total_Servicos.Control = this.textEdit_Total_Servicos;
            this.layoutControlItem_Total_Servicos.Location = new System.Drawing.Point(250, 434);
            this.layoutControlItem_Total_Servicos.Name = "layoutControlItem_Total_Servicos";
            this.layoutControlItem_Total_Servicos.Size = new System.Drawing.Size(250, 36);
            this.layoutControlItem_Total_Servicos.Text = "Total Serviços:";
            this.layoutControlItem_Total_Servicos.TextSize = new System.Drawing.Size(117, 13);
            // 
            // emptySpaceItem_Totais
            // 
            this.emptySpaceItem_Totais.Location = new System.Drawing.Point(500, 434);
            this.emptySpaceItem_Totais.Name = "emptySpaceItem_Totais";
            this.emptySpaceItem_Totais.Size = new System.Drawing.Size(80, 36);
            // 
            // layoutControlItem_Recalcular
            // 
            this.layoutControlItem_Recalcular.Control = this.simpleButton_Recalcular;
            this.layoutControlItem_Recalcular.Location = new System.Drawing.Point(580, 434);
            this.layoutControlItem_Recalcular.MaxSize = new System.Drawing.Size(160, 36);
            this.layoutControlItem_Recalcular.MinSize = new System.Drawing.Size(160, 36);
            this.layoutControlItem_Recalcular.Name = "layoutControlItem_Recalcular";
            this.layoutControlItem_Recalcular.Size = new System.Drawing.Size(160, 36);
            this.layoutControlItem_Recalcular.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Recalcular.TextVisible = false;
            // 
            // layoutControlItem_Total_Nota
            // 
            this.layoutControlItem_Total_Nota.Control = this.textEdit_Total_Nota;
            this.layoutControlItem_Total_Nota.Location = new System.Drawing.Point(740, 434);
            this.layoutControlItem_Total_Nota.Name = "layoutControlItem_Total_Nota";
            this.layoutControlItem_Total_Nota.Size = new System.Drawing.Size(260, 36);
            this.layoutControlItem_Total_Nota.Text = "Total da Nota:";
            this.layoutControlItem_Total_Nota.TextSize = new System.Drawing.Size(117, 13);
            // 
            // uscNota_Fiscal_Propria_Impostos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Impostos";
            this.Size = new System.Drawing.Size(1000, 470);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Federais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Operacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Retencoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Despesas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_IBSCBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Produtos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Servicos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Nota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cotacao_Exportacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Federais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Operacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Despesas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IBSCBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cotacao_Exportacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aplicar_Cotacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Produtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Servicos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Totais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Recalcular)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Nota)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
