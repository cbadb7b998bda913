namespace BriveVan.Servicos.Manutencao_Contratos
{
    partial class uscContrato_Apuracao_Fornecimento_Rol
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscContrato_Apuracao_Fornecimento_Rol));
            this.panelControl_Barra = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Processamento = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Processar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Empresas = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Abater_Devolucoes = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Cliente = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Cliente = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Perfil = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Perfil = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Filial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Filial = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl_Visoes = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Item = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Cliente_Filial = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Pedidos = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Notas = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Barra)).BeginInit();
            this.panelControl_Barra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Abater_Devolucoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Perfil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Filial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Visoes)).BeginInit();
            this.xtraTabControl_Visoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Barra
            // 
            this.panelControl_Barra.Controls.Add(this.labelControl_Processamento);
            this.panelControl_Barra.Controls.Add(this.simpleButton_Processar);
            this.panelControl_Barra.Controls.Add(this.simpleButton_Empresas);
            this.panelControl_Barra.Controls.Add(this.checkEdit_Abater_Devolucoes);
            this.panelControl_Barra.Controls.Add(this.comboBoxEdit_Cliente);
            this.panelControl_Barra.Controls.Add(this.labelControl_Cliente);
            this.panelControl_Barra.Controls.Add(this.comboBoxEdit_Perfil);
            this.panelControl_Barra.Controls.Add(this.labelControl_Perfil);
            this.panelControl_Barra.Controls.Add(this.comboBoxEdit_Filial);
            this.panelControl_Barra.Controls.Add(this.labelControl_Filial);
            this.panelControl_Barra.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Barra.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Barra.Name = "panelControl_Barra";
            this.panelControl_Barra.Size = new System.Drawing.Size(1020, 70);
            this.panelControl_Barra.TabIndex = 0;
            // 
            // labelControl_Processamento
            // 
            this.labelControl_Processamento.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Processamento.Appearance.Options.UseFont = true;
            this.labelControl_Processamento.Location = new System.Drawing.Point(10, 51);
            this.labelControl_Processamento.Name = "labelControl_Processamento";
            this.labelControl_Processamento.Size = new System.Drawing.Size(180, 13);
            this.labelControl_Processamento.TabIndex = 6;
            this.labelControl_Processamento.Text = "Apuração ainda não processada";
            // 
            // simpleButton_Processar
            // 
            this.simpleButton_Processar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Processar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Processar.ImageOptions.SvgImage")));
            this.simpleButton_Processar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Processar.Location = new System.Drawing.Point(875, 6);
            this.simpleButton_Processar.Name = "simpleButton_Processar";
            this.simpleButton_Processar.Size = new System.Drawing.Size(117, 30);
            this.simpleButton_Processar.TabIndex = 6;
            this.simpleButton_Processar.Text = "Processar";
            // 
            // simpleButton_Empresas
            // 
            this.simpleButton_Empresas.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Empresas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Empresas.ImageOptions.SvgImage")));
            this.simpleButton_Empresas.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Empresas.Location = new System.Drawing.Point(749, 6);
            this.simpleButton_Empresas.Name = "simpleButton_Empresas";
            this.simpleButton_Empresas.Size = new System.Drawing.Size(120, 30);
            this.simpleButton_Empresas.TabIndex = 5;
            this.simpleButton_Empresas.Text = "Empresas...";
            // 
            // checkEdit_Abater_Devolucoes
            // 
            this.checkEdit_Abater_Devolucoes.Location = new System.Drawing.Point(616, 4);
            this.checkEdit_Abater_Devolucoes.Name = "checkEdit_Abater_Devolucoes";
            this.checkEdit_Abater_Devolucoes.Properties.Caption = "Abater devoluções";
            this.checkEdit_Abater_Devolucoes.Size = new System.Drawing.Size(127, 20);
            this.checkEdit_Abater_Devolucoes.TabIndex = 4;
            // 
            // comboBoxEdit_Cliente
            // 
            this.comboBoxEdit_Cliente.Location = new System.Drawing.Point(330, 3);
            this.comboBoxEdit_Cliente.Name = "comboBoxEdit_Cliente";
            this.comboBoxEdit_Cliente.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Cliente.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Cliente.Size = new System.Drawing.Size(275, 20);
            this.comboBoxEdit_Cliente.TabIndex = 3;
            // 
            // labelControl_Cliente
            // 
            this.labelControl_Cliente.Location = new System.Drawing.Point(285, 6);
            this.labelControl_Cliente.Name = "labelControl_Cliente";
            this.labelControl_Cliente.Size = new System.Drawing.Size(37, 13);
            this.labelControl_Cliente.TabIndex = 2;
            this.labelControl_Cliente.Text = "Cliente:";
            // 
            // comboBoxEdit_Perfil
            // 
            this.comboBoxEdit_Perfil.Location = new System.Drawing.Point(48, 3);
            this.comboBoxEdit_Perfil.Name = "comboBoxEdit_Perfil";
            this.comboBoxEdit_Perfil.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Perfil.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Perfil.Size = new System.Drawing.Size(225, 20);
            this.comboBoxEdit_Perfil.TabIndex = 1;
            // 
            // labelControl_Perfil
            // 
            this.labelControl_Perfil.Location = new System.Drawing.Point(10, 6);
            this.labelControl_Perfil.Name = "labelControl_Perfil";
            this.labelControl_Perfil.Size = new System.Drawing.Size(28, 13);
            this.labelControl_Perfil.TabIndex = 0;
            this.labelControl_Perfil.Text = "Perfil:";
            // 
            // comboBoxEdit_Filial
            // 
            this.comboBoxEdit_Filial.Location = new System.Drawing.Point(48, 26);
            this.comboBoxEdit_Filial.Name = "comboBoxEdit_Filial";
            this.comboBoxEdit_Filial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Filial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Filial.Size = new System.Drawing.Size(557, 20);
            this.comboBoxEdit_Filial.TabIndex = 7;
            // 
            // labelControl_Filial
            // 
            this.labelControl_Filial.Location = new System.Drawing.Point(10, 29);
            this.labelControl_Filial.Name = "labelControl_Filial";
            this.labelControl_Filial.Size = new System.Drawing.Size(24, 13);
            this.labelControl_Filial.TabIndex = 8;
            this.labelControl_Filial.Text = "Filial:";
            // 
            // xtraTabControl_Visoes
            // 
            this.xtraTabControl_Visoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Visoes.Location = new System.Drawing.Point(0, 70);
            this.xtraTabControl_Visoes.Name = "xtraTabControl_Visoes";
            this.xtraTabControl_Visoes.SelectedTabPage = this.xtraTabPage_Item;
            this.xtraTabControl_Visoes.Size = new System.Drawing.Size(1020, 388);
            this.xtraTabControl_Visoes.TabIndex = 1;
            this.xtraTabControl_Visoes.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Item,
            this.xtraTabPage_Cliente_Filial,
            this.xtraTabPage_Pedidos,
            this.xtraTabPage_Notas});
            // 
            // xtraTabPage_Item
            // 
            this.xtraTabPage_Item.Name = "xtraTabPage_Item";
            this.xtraTabPage_Item.Size = new System.Drawing.Size(1018, 363);
            this.xtraTabPage_Item.Text = "Por Item";
            // 
            // xtraTabPage_Cliente_Filial
            // 
            this.xtraTabPage_Cliente_Filial.Name = "xtraTabPage_Cliente_Filial";
            this.xtraTabPage_Cliente_Filial.Size = new System.Drawing.Size(1018, 349);
            this.xtraTabPage_Cliente_Filial.Text = "Por Cliente e Filial";
            // 
            // xtraTabPage_Pedidos
            // 
            this.xtraTabPage_Pedidos.Name = "xtraTabPage_Pedidos";
            this.xtraTabPage_Pedidos.Size = new System.Drawing.Size(1018, 349);
            this.xtraTabPage_Pedidos.Text = "Pedidos";
            // 
            // xtraTabPage_Notas
            // 
            this.xtraTabPage_Notas.Name = "xtraTabPage_Notas";
            this.xtraTabPage_Notas.Size = new System.Drawing.Size(1018, 349);
            this.xtraTabPage_Notas.Text = "Notas";
            // 
            // uscContrato_Apuracao_Fornecimento_Rol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Visoes);
            this.Controls.Add(this.panelControl_Barra);
            this.Name = "uscContrato_Apuracao_Fornecimento_Rol";
            this.Size = new System.Drawing.Size(1020, 458);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Barra)).EndInit();
            this.panelControl_Barra.ResumeLayout(false);
            this.panelControl_Barra.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Abater_Devolucoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Perfil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Filial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Visoes)).EndInit();
            this.xtraTabControl_Visoes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Barra;
        private DevExpress.XtraEditors.LabelControl labelControl_Perfil;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Perfil;
        private DevExpress.XtraEditors.LabelControl labelControl_Cliente;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Cliente;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Abater_Devolucoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Processar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Empresas;
        private DevExpress.XtraEditors.LabelControl labelControl_Processamento;
        private DevExpress.XtraEditors.LabelControl labelControl_Filial;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Filial;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Visoes;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Item;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Cliente_Filial;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Pedidos;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Notas;
    }
}
