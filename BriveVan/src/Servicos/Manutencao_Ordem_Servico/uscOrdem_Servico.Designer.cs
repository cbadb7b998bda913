namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    partial class uscOrdem_Servico
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscOrdem_Servico));
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Revisao = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar_Manter = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Faturamento = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Extensao = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Geral = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Outros = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Diagnostico = new DevExpress.XtraEditors.PanelControl();
            this.xtraUserControl_Anexo = new DevExpress.XtraEditors.XtraUserControl();
            this.panelControl_Itens = new DevExpress.XtraEditors.PanelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup_Main = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Geral = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Diagnostico = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Itens = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Extensao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Anexos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro(this.components);
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Faturamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Extensao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Geral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Outros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Diagnostico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Geral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Diagnostico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Extensao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Anexos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.simpleButton1);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Revisao);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Salvar_Fechar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Salvar_Manter);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Fechar);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Botoes.Location = new System.Drawing.Point(0, 575);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Botoes.Size = new System.Drawing.Size(1069, 47);
            this.panelControl_Botoes.TabIndex = 5;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton1.Location = new System.Drawing.Point(3, 3);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(114, 41);
            this.simpleButton1.TabIndex = 4;
            this.simpleButton1.Text = "Imprimir";
            this.simpleButton1.Visible = false;
            // 
            // simpleButton_Revisao
            // 
            this.simpleButton_Revisao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Revisao.Location = new System.Drawing.Point(555, 3);
            this.simpleButton_Revisao.Name = "simpleButton_Revisao";
            this.simpleButton_Revisao.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Revisao.TabIndex = 3;
            this.simpleButton_Revisao.Text = "Gerar Revisao";
            this.simpleButton_Revisao.Visible = false;
            // 
            // simpleButton_Salvar_Fechar
            // 
            this.simpleButton_Salvar_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar_Fechar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton_Salvar_Fechar.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar_Fechar.Location = new System.Drawing.Point(712, 3);
            this.simpleButton_Salvar_Fechar.Name = "simpleButton_Salvar_Fechar";
            this.simpleButton_Salvar_Fechar.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Salvar_Fechar.TabIndex = 2;
            this.simpleButton_Salvar_Fechar.Text = "Salvar e Fechar";
            // 
            // simpleButton_Salvar_Manter
            // 
            this.simpleButton_Salvar_Manter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar_Manter.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton_Salvar_Manter.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar_Manter.Location = new System.Drawing.Point(832, 3);
            this.simpleButton_Salvar_Manter.Name = "simpleButton_Salvar_Manter";
            this.simpleButton_Salvar_Manter.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Salvar_Manter.TabIndex = 1;
            this.simpleButton_Salvar_Manter.Text = "&Salvar e Manter";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.Location = new System.Drawing.Point(952, 3);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Fechar.TabIndex = 0;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.panelControl_Faturamento);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Extensao);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Geral);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Outros);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Diagnostico);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Anexo);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Itens);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(570, 156, 650, 454);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1069, 575);
            this.layoutControl_Principal.TabIndex = 6;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // panelControl_Faturamento
            // 
            this.panelControl_Faturamento.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Faturamento.Name = "panelControl_Faturamento";
            this.panelControl_Faturamento.Size = new System.Drawing.Size(1059, 535);
            this.panelControl_Faturamento.TabIndex = 14;
            // 
            // panelControl_Extensao
            // 
            this.panelControl_Extensao.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Extensao.Name = "panelControl_Extensao";
            this.panelControl_Extensao.Size = new System.Drawing.Size(1059, 535);
            this.panelControl_Extensao.TabIndex = 13;
            // 
            // panelControl_Geral
            // 
            this.panelControl_Geral.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Geral.Name = "panelControl_Geral";
            this.panelControl_Geral.Size = new System.Drawing.Size(1059, 535);
            this.panelControl_Geral.TabIndex = 10;
            // 
            // panelControl_Outros
            // 
            this.panelControl_Outros.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Outros.Name = "panelControl_Outros";
            this.panelControl_Outros.Size = new System.Drawing.Size(1059, 535);
            this.panelControl_Outros.TabIndex = 11;
            // 
            // panelControl_Diagnostico
            // 
            this.panelControl_Diagnostico.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Diagnostico.Name = "panelControl_Diagnostico";
            this.panelControl_Diagnostico.Size = new System.Drawing.Size(1059, 535);
            this.panelControl_Diagnostico.TabIndex = 12;
            // 
            // xtraUserControl_Anexo
            // 
            this.xtraUserControl_Anexo.Location = new System.Drawing.Point(5, 35);
            this.xtraUserControl_Anexo.Name = "xtraUserControl_Anexo";
            this.xtraUserControl_Anexo.Size = new System.Drawing.Size(1059, 535);
            this.xtraUserControl_Anexo.TabIndex = 8;
            // 
            // panelControl_Itens
            // 
            this.panelControl_Itens.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Itens.Name = "panelControl_Itens";
            this.panelControl_Itens.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl_Itens.Size = new System.Drawing.Size(1059, 535);
            this.panelControl_Itens.TabIndex = 7;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup_Main});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1069, 575);
            this.Root.TextVisible = false;
            // 
            // tabbedControlGroup_Main
            // 
            this.tabbedControlGroup_Main.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup_Main.Name = "tabbedControlGroup_Main";
            this.tabbedControlGroup_Main.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup_Main.SelectedTabPage = this.layoutControlGroup_Geral;
            this.tabbedControlGroup_Main.Size = new System.Drawing.Size(1069, 575);
            this.tabbedControlGroup_Main.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Geral,
            this.layoutControlGroup_Diagnostico,
            this.layoutControlGroup_Itens,
            this.layoutControlGroup2,
            this.layoutControlGroup1,
            this.layoutControlGroup_Extensao,
            this.layoutControlGroup_Anexos});
            // 
            // layoutControlGroup_Geral
            // 
            this.layoutControlGroup_Geral.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Geral.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Geral.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Geral.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup_Geral.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Geral.Name = "layoutControlGroup_Geral";
            this.layoutControlGroup_Geral.Size = new System.Drawing.Size(1063, 539);
            this.layoutControlGroup_Geral.Text = "Geral";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl_Geral;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1063, 539);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup_Diagnostico
            // 
            this.layoutControlGroup_Diagnostico.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Diagnostico.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Diagnostico.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Diagnostico.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup_Diagnostico.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Diagnostico.Name = "layoutControlGroup_Diagnostico";
            this.layoutControlGroup_Diagnostico.Size = new System.Drawing.Size(1063, 539);
            this.layoutControlGroup_Diagnostico.Text = "Diagnóstico";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.panelControl_Diagnostico;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1063, 539);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup_Itens
            // 
            this.layoutControlGroup_Itens.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Itens.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Itens.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Itens.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup_Itens.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Itens.Name = "layoutControlGroup_Itens";
            this.layoutControlGroup_Itens.Size = new System.Drawing.Size(1063, 539);
            this.layoutControlGroup_Itens.Text = "Itens Utilizados";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl_Itens;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1063, 539);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1063, 539);
            this.layoutControlGroup1.Text = "Observações";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl_Outros;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1063, 539);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup_Extensao
            // 
            this.layoutControlGroup_Extensao.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Extensao.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Extensao.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Extensao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.layoutControlGroup_Extensao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Extensao.Name = "layoutControlGroup_Extensao";
            this.layoutControlGroup_Extensao.Size = new System.Drawing.Size(1063, 539);
            this.layoutControlGroup_Extensao.Text = "Campos Personalizados";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.panelControl_Extensao;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1063, 539);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroup_Anexos
            // 
            this.layoutControlGroup_Anexos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Anexos.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Anexos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Anexos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup_Anexos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Anexos.Name = "layoutControlGroup_Anexos";
            this.layoutControlGroup_Anexos.Size = new System.Drawing.Size(1063, 539);
            this.layoutControlGroup_Anexos.Text = "Anexos";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Anexo;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1063, 539);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup2.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup2.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1063, 539);
            this.layoutControlGroup2.Text = "Faturamento";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.panelControl_Faturamento;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(1063, 539);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // uscOrdem_Servico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.panelControl_Botoes);
            this.Name = "uscOrdem_Servico";
            this.Size = new System.Drawing.Size(1069, 622);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Faturamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Extensao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Geral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Outros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Diagnostico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Geral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Diagnostico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Extensao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Anexos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Revisao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar_Manter;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Main;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Geral;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Diagnostico;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Itens;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Anexos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Extensao;
        private DevExpress.XtraEditors.PanelControl panelControl_Diagnostico;
        private DevExpress.XtraEditors.PanelControl panelControl_Extensao;
        private DevExpress.XtraEditors.PanelControl panelControl_Faturamento;
        private DevExpress.XtraEditors.PanelControl panelControl_Geral;
        private DevExpress.XtraEditors.PanelControl panelControl_Itens;
        private DevExpress.XtraEditors.PanelControl panelControl_Outros;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Anexo;
        private Componentes.CALTARIXErro.caltarixErro caltarixErro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    }
}
