namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Impostos : DevExpress.XtraEditors.XtraUserControl
    {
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
        private uscNota_Fiscal_Propria_Impostos_ICMS myUscICMS = new uscNota_Fiscal_Propria_Impostos_ICMS();
        private uscNota_Fiscal_Propria_Impostos_Federais myUscFederais = new uscNota_Fiscal_Propria_Impostos_Federais();
        private uscNota_Fiscal_Propria_Impostos_Operacao myUscOperacao = new uscNota_Fiscal_Propria_Impostos_Operacao();
        private uscNota_Fiscal_Propria_Impostos_Retencoes myUscRetencoes = new uscNota_Fiscal_Propria_Impostos_Retencoes();
        private uscNota_Fiscal_Propria_Impostos_Despesas myUscDespesas = new uscNota_Fiscal_Propria_Impostos_Despesas();
        private uscNota_Fiscal_Propria_Impostos_IBSCBS myUscIBSCBS = new uscNota_Fiscal_Propria_Impostos_IBSCBS();


        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            panelControl_ICMS = new DevExpress.XtraEditors.PanelControl();
            panelControl_Federais = new DevExpress.XtraEditors.PanelControl();
            panelControl_Operacao = new DevExpress.XtraEditors.PanelControl();
            panelControl_Retencoes = new DevExpress.XtraEditors.PanelControl();
            panelControl_Despesas = new DevExpress.XtraEditors.PanelControl();
            panelControl_IBSCBS = new DevExpress.XtraEditors.PanelControl();
            textEdit_Total_Produtos = new DevExpress.XtraEditors.TextEdit();
            textEdit_Total_Servicos = new DevExpress.XtraEditors.TextEdit();
            simpleButton_Recalcular = new DevExpress.XtraEditors.SimpleButton();
            textEdit_Total_Nota = new DevExpress.XtraEditors.TextEdit();
            textEdit_Cotacao_Exportacao = new DevExpress.XtraEditors.TextEdit();
            simpleButton_Aplicar_Cotacao = new DevExpress.XtraEditors.SimpleButton();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_ICMS = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Federais = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Operacao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Retencoes = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Despesas = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_IBSCBS = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Cotacao_Exportacao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Aplicar_Cotacao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Total_Produtos = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Total_Servicos = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Totais = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Recalcular = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Total_Nota = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl_ICMS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Federais).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Operacao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Retencoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Despesas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_IBSCBS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Total_Produtos.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Total_Servicos.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Total_Nota.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Cotacao_Exportacao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_ICMS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Federais).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Operacao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Retencoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Despesas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_IBSCBS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cotacao_Exportacao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Aplicar_Cotacao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Total_Produtos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Total_Servicos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Totais).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Recalcular).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Total_Nota).BeginInit();
            SuspendLayout();

            // layoutControl1
            layoutControl1.Controls.Add(panelControl_ICMS);
            layoutControl1.Controls.Add(panelControl_Federais);
            layoutControl1.Controls.Add(panelControl_Operacao);
            layoutControl1.Controls.Add(panelControl_Retencoes);
            layoutControl1.Controls.Add(panelControl_Despesas);
            layoutControl1.Controls.Add(panelControl_IBSCBS);
            layoutControl1.Controls.Add(textEdit_Total_Produtos);
            layoutControl1.Controls.Add(textEdit_Total_Servicos);
            layoutControl1.Controls.Add(simpleButton_Recalcular);
            layoutControl1.Controls.Add(textEdit_Total_Nota);
            layoutControl1.Controls.Add(textEdit_Cotacao_Exportacao);
            layoutControl1.Controls.Add(simpleButton_Aplicar_Cotacao);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1000, 460);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";

            // panelControl_ICMS
            panelControl_ICMS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_ICMS.Location = new System.Drawing.Point(0, 0);
            panelControl_ICMS.Name = "panelControl_ICMS";
            panelControl_ICMS.Size = new System.Drawing.Size(600, 252);
            panelControl_ICMS.TabIndex = 4;

            // panelControl_Federais
            panelControl_Federais.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Federais.Location = new System.Drawing.Point(0, 252);
            panelControl_Federais.Name = "panelControl_Federais";
            panelControl_Federais.Size = new System.Drawing.Size(600, 172);
            panelControl_Federais.TabIndex = 5;

            // panelControl_Operacao
            panelControl_Operacao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Operacao.Location = new System.Drawing.Point(600, 0);
            panelControl_Operacao.Name = "panelControl_Operacao";
            panelControl_Operacao.Size = new System.Drawing.Size(400, 124);
            panelControl_Operacao.TabIndex = 6;

            // panelControl_Retencoes
            panelControl_Retencoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Retencoes.Location = new System.Drawing.Point(600, 124);
            panelControl_Retencoes.Name = "panelControl_Retencoes";
            panelControl_Retencoes.Size = new System.Drawing.Size(400, 124);
            panelControl_Retencoes.TabIndex = 7;

            // panelControl_Despesas
            panelControl_Despesas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Despesas.Location = new System.Drawing.Point(600, 248);
            panelControl_Despesas.Name = "panelControl_Despesas";
            panelControl_Despesas.Size = new System.Drawing.Size(400, 76);
            panelControl_Despesas.TabIndex = 8;

            // panelControl_IBSCBS
            panelControl_IBSCBS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_IBSCBS.Location = new System.Drawing.Point(600, 324);
            panelControl_IBSCBS.Name = "panelControl_IBSCBS";
            panelControl_IBSCBS.Size = new System.Drawing.Size(400, 76);
            panelControl_IBSCBS.TabIndex = 9;

            // textEdit_Total_Produtos
            textEdit_Total_Produtos.Location = new System.Drawing.Point(2, 426);
            textEdit_Total_Produtos.Name = "textEdit_Total_Produtos";
            textEdit_Total_Produtos.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Total_Produtos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Total_Produtos.Properties.ReadOnly = true;
            textEdit_Total_Produtos.Size = new System.Drawing.Size(246, 32);
            textEdit_Total_Produtos.StyleController = layoutControl1;
            textEdit_Total_Produtos.TabIndex = 10;
            textEdit_Total_Produtos.TabStop = false;

            // textEdit_Total_Servicos
            textEdit_Total_Servicos.Location = new System.Drawing.Point(252, 426);
            textEdit_Total_Servicos.Name = "textEdit_Total_Servicos";
            textEdit_Total_Servicos.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Total_Servicos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Total_Servicos.Properties.ReadOnly = true;
            textEdit_Total_Servicos.Size = new System.Drawing.Size(246, 32);
            textEdit_Total_Servicos.StyleController = layoutControl1;
            textEdit_Total_Servicos.TabIndex = 11;
            textEdit_Total_Servicos.TabStop = false;

            // simpleButton_Recalcular
            simpleButton_Recalcular.Enabled = false;
            simpleButton_Recalcular.Location = new System.Drawing.Point(582, 426);
            simpleButton_Recalcular.Name = "simpleButton_Recalcular";
            simpleButton_Recalcular.Size = new System.Drawing.Size(156, 32);
            simpleButton_Recalcular.StyleController = layoutControl1;
            simpleButton_Recalcular.TabIndex = 12;
            simpleButton_Recalcular.Text = "Recalcular e Salvar";

            // textEdit_Total_Nota
            textEdit_Total_Nota.Location = new System.Drawing.Point(742, 426);
            textEdit_Total_Nota.Name = "textEdit_Total_Nota";
            textEdit_Total_Nota.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold);
            textEdit_Total_Nota.Properties.Appearance.Options.UseFont = true;
            textEdit_Total_Nota.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Total_Nota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Total_Nota.Properties.ReadOnly = true;
            textEdit_Total_Nota.Size = new System.Drawing.Size(256, 32);
            textEdit_Total_Nota.StyleController = layoutControl1;
            textEdit_Total_Nota.TabIndex = 13;
            textEdit_Total_Nota.TabStop = false;

            // textEdit_Cotacao_Exportacao
            textEdit_Cotacao_Exportacao.Location = new System.Drawing.Point(602, 402);
            textEdit_Cotacao_Exportacao.Name = "textEdit_Cotacao_Exportacao";
            textEdit_Cotacao_Exportacao.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Cotacao_Exportacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Cotacao_Exportacao.Properties.ReadOnly = true;
            textEdit_Cotacao_Exportacao.Size = new System.Drawing.Size(186, 20);
            textEdit_Cotacao_Exportacao.StyleController = layoutControl1;
            textEdit_Cotacao_Exportacao.TabIndex = 14;
            textEdit_Cotacao_Exportacao.TabStop = false;

            // simpleButton_Aplicar_Cotacao
            simpleButton_Aplicar_Cotacao.Enabled = false;
            simpleButton_Aplicar_Cotacao.Location = new System.Drawing.Point(792, 402);
            simpleButton_Aplicar_Cotacao.Name = "simpleButton_Aplicar_Cotacao";
            simpleButton_Aplicar_Cotacao.Size = new System.Drawing.Size(206, 20);
            simpleButton_Aplicar_Cotacao.StyleController = layoutControl1;
            simpleButton_Aplicar_Cotacao.TabIndex = 15;
            simpleButton_Aplicar_Cotacao.Text = "Aplicar Cotação, Recalcular e Salvar";

            // Root
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem_ICMS,
                layoutControlItem_Federais,
                layoutControlItem_Operacao,
                layoutControlItem_Retencoes,
                layoutControlItem_Despesas,
                layoutControlItem_IBSCBS,
                layoutControlItem_Cotacao_Exportacao,
                layoutControlItem_Aplicar_Cotacao,
                layoutControlItem_Total_Produtos,
                layoutControlItem_Total_Servicos,
                emptySpaceItem_Totais,
                layoutControlItem_Recalcular,
                layoutControlItem_Total_Nota
            });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1000, 460);
            Root.TextVisible = false;

            // layoutControlItem_ICMS
            layoutControlItem_ICMS.Control = panelControl_ICMS;
            layoutControlItem_ICMS.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_ICMS.Name = "layoutControlItem_ICMS";
            layoutControlItem_ICMS.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_ICMS.Size = new System.Drawing.Size(600, 252);
            layoutControlItem_ICMS.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_ICMS.TextVisible = false;

            // layoutControlItem_Federais
            layoutControlItem_Federais.Control = panelControl_Federais;
            layoutControlItem_Federais.Location = new System.Drawing.Point(0, 252);
            layoutControlItem_Federais.Name = "layoutControlItem_Federais";
            layoutControlItem_Federais.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_Federais.Size = new System.Drawing.Size(600, 172);
            layoutControlItem_Federais.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Federais.TextVisible = false;

            // layoutControlItem_Operacao
            layoutControlItem_Operacao.Control = panelControl_Operacao;
            layoutControlItem_Operacao.Location = new System.Drawing.Point(600, 0);
            layoutControlItem_Operacao.MaxSize = new System.Drawing.Size(0, 124);
            layoutControlItem_Operacao.MinSize = new System.Drawing.Size(100, 124);
            layoutControlItem_Operacao.Name = "layoutControlItem_Operacao";
            layoutControlItem_Operacao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_Operacao.Size = new System.Drawing.Size(400, 124);
            layoutControlItem_Operacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Operacao.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Operacao.TextVisible = false;

            // layoutControlItem_Retencoes
            layoutControlItem_Retencoes.Control = panelControl_Retencoes;
            layoutControlItem_Retencoes.Location = new System.Drawing.Point(600, 124);
            layoutControlItem_Retencoes.MaxSize = new System.Drawing.Size(0, 124);
            layoutControlItem_Retencoes.MinSize = new System.Drawing.Size(100, 124);
            layoutControlItem_Retencoes.Name = "layoutControlItem_Retencoes";
            layoutControlItem_Retencoes.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_Retencoes.Size = new System.Drawing.Size(400, 124);
            layoutControlItem_Retencoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Retencoes.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Retencoes.TextVisible = false;

            // layoutControlItem_Despesas
            layoutControlItem_Despesas.Control = panelControl_Despesas;
            layoutControlItem_Despesas.Location = new System.Drawing.Point(600, 248);
            layoutControlItem_Despesas.MaxSize = new System.Drawing.Size(0, 76);
            layoutControlItem_Despesas.MinSize = new System.Drawing.Size(100, 76);
            layoutControlItem_Despesas.Name = "layoutControlItem_Despesas";
            layoutControlItem_Despesas.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_Despesas.Size = new System.Drawing.Size(400, 76);
            layoutControlItem_Despesas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Despesas.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Despesas.TextVisible = false;

            // layoutControlItem_IBSCBS
            layoutControlItem_IBSCBS.Control = panelControl_IBSCBS;
            layoutControlItem_IBSCBS.Location = new System.Drawing.Point(600, 324);
            layoutControlItem_IBSCBS.MaxSize = new System.Drawing.Size(0, 76);
            layoutControlItem_IBSCBS.MinSize = new System.Drawing.Size(100, 76);
            layoutControlItem_IBSCBS.Name = "layoutControlItem_IBSCBS";
            layoutControlItem_IBSCBS.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_IBSCBS.Size = new System.Drawing.Size(400, 76);
            layoutControlItem_IBSCBS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_IBSCBS.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_IBSCBS.TextVisible = false;

            // layoutControlItem_Cotacao_Exportacao
            layoutControlItem_Cotacao_Exportacao.Control = textEdit_Cotacao_Exportacao;
            layoutControlItem_Cotacao_Exportacao.Location = new System.Drawing.Point(600, 400);
            layoutControlItem_Cotacao_Exportacao.Name = "layoutControlItem_Cotacao_Exportacao";
            layoutControlItem_Cotacao_Exportacao.Size = new System.Drawing.Size(190, 24);
            layoutControlItem_Cotacao_Exportacao.Text = "Cotação de Exportação:";

            // layoutControlItem_Aplicar_Cotacao
            layoutControlItem_Aplicar_Cotacao.Control = simpleButton_Aplicar_Cotacao;
            layoutControlItem_Aplicar_Cotacao.Location = new System.Drawing.Point(790, 400);
            layoutControlItem_Aplicar_Cotacao.Name = "layoutControlItem_Aplicar_Cotacao";
            layoutControlItem_Aplicar_Cotacao.Size = new System.Drawing.Size(210, 24);
            layoutControlItem_Aplicar_Cotacao.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Aplicar_Cotacao.TextVisible = false;

            // layoutControlItem_Total_Produtos
            layoutControlItem_Total_Produtos.Control = textEdit_Total_Produtos;
            layoutControlItem_Total_Produtos.Location = new System.Drawing.Point(0, 424);
            layoutControlItem_Total_Produtos.Name = "layoutControlItem_Total_Produtos";
            layoutControlItem_Total_Produtos.Size = new System.Drawing.Size(250, 36);
            layoutControlItem_Total_Produtos.Text = "Total Produtos:";

            // layoutControlItem_Total_Servicos
            layoutControlItem_Total_Servicos.Control = textEdit_Total_Servicos;
            layoutControlItem_Total_Servicos.Location = new System.Drawing.Point(250, 424);
            layoutControlItem_Total_Servicos.Name = "layoutControlItem_Total_Servicos";
            layoutControlItem_Total_Servicos.Size = new System.Drawing.Size(250, 36);
            layoutControlItem_Total_Servicos.Text = "Total Serviços:";

            // emptySpaceItem_Totais
            emptySpaceItem_Totais.Location = new System.Drawing.Point(500, 424);
            emptySpaceItem_Totais.Name = "emptySpaceItem_Totais";
            emptySpaceItem_Totais.Size = new System.Drawing.Size(80, 36);

            // layoutControlItem_Recalcular
            layoutControlItem_Recalcular.Control = simpleButton_Recalcular;
            layoutControlItem_Recalcular.Location = new System.Drawing.Point(580, 424);
            layoutControlItem_Recalcular.MaxSize = new System.Drawing.Size(160, 36);
            layoutControlItem_Recalcular.MinSize = new System.Drawing.Size(160, 36);
            layoutControlItem_Recalcular.Name = "layoutControlItem_Recalcular";
            layoutControlItem_Recalcular.Size = new System.Drawing.Size(160, 36);
            layoutControlItem_Recalcular.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Recalcular.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Recalcular.TextVisible = false;

            // layoutControlItem_Total_Nota
            layoutControlItem_Total_Nota.Control = textEdit_Total_Nota;
            layoutControlItem_Total_Nota.Location = new System.Drawing.Point(740, 424);
            layoutControlItem_Total_Nota.Name = "layoutControlItem_Total_Nota";
            layoutControlItem_Total_Nota.Size = new System.Drawing.Size(260, 36);
            layoutControlItem_Total_Nota.Text = "Total da Nota:";

            // UserControl
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_Impostos";
            Size = new System.Drawing.Size(1000, 460);

            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl_ICMS).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Federais).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Operacao).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Retencoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Despesas).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_IBSCBS).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Total_Produtos.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Total_Servicos.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Total_Nota.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Cotacao_Exportacao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_ICMS).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Federais).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Operacao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Retencoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Despesas).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_IBSCBS).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cotacao_Exportacao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Aplicar_Cotacao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Total_Produtos).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Total_Servicos).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Totais).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Recalcular).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Total_Nota).EndInit();
            ResumeLayout(false);
        }
    }
}
