namespace BriveVan.Producao.Codigo_Inteligente
{
    partial class frmCodigo_Inteligente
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCodigo_Inteligente));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Estoque = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Ficha_Tecnica = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Fiscal = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Preset = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Descricao = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Atributos = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Itens = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.tabbedControlGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Composicao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlGroup_Ficha_Tecnica = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem3 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlGroup_Dados_Cadastrais = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Composicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Ficha_Tecnica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Dados_Cadastrais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Estoque);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Ficha_Tecnica);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Fiscal);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Preset);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Descricao);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Atributos);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Itens);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(119, 249, 650, 645);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1223, 633);
            this.layoutControl_Principal.TabIndex = 4;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_Estoque
            // 
            this.xtraUserControl_Estoque.Location = new System.Drawing.Point(492, 364);
            this.xtraUserControl_Estoque.Name = "xtraUserControl_Estoque";
            this.xtraUserControl_Estoque.Size = new System.Drawing.Size(724, 262);
            this.xtraUserControl_Estoque.TabIndex = 10;
            // 
            // xtraUserControl_Ficha_Tecnica
            // 
            this.xtraUserControl_Ficha_Tecnica.Location = new System.Drawing.Point(492, 153);
            this.xtraUserControl_Ficha_Tecnica.Name = "xtraUserControl_Ficha_Tecnica";
            this.xtraUserControl_Ficha_Tecnica.Size = new System.Drawing.Size(724, 197);
            this.xtraUserControl_Ficha_Tecnica.TabIndex = 9;
            // 
            // xtraUserControl_Fiscal
            // 
            this.xtraUserControl_Fiscal.Location = new System.Drawing.Point(492, 153);
            this.xtraUserControl_Fiscal.Name = "xtraUserControl_Fiscal";
            this.xtraUserControl_Fiscal.Size = new System.Drawing.Size(724, 473);
            this.xtraUserControl_Fiscal.TabIndex = 8;
            // 
            // xtraUserControl_Preset
            // 
            this.xtraUserControl_Preset.Location = new System.Drawing.Point(4, 4);
            this.xtraUserControl_Preset.Name = "xtraUserControl_Preset";
            this.xtraUserControl_Preset.Size = new System.Drawing.Size(1215, 116);
            this.xtraUserControl_Preset.TabIndex = 7;
            // 
            // xtraUserControl_Descricao
            // 
            this.xtraUserControl_Descricao.Location = new System.Drawing.Point(492, 429);
            this.xtraUserControl_Descricao.Margin = new System.Windows.Forms.Padding(0);
            this.xtraUserControl_Descricao.Name = "xtraUserControl_Descricao";
            this.xtraUserControl_Descricao.Size = new System.Drawing.Size(724, 197);
            this.xtraUserControl_Descricao.TabIndex = 6;
            // 
            // xtraUserControl_Atributos
            // 
            this.xtraUserControl_Atributos.Location = new System.Drawing.Point(4, 124);
            this.xtraUserControl_Atributos.Name = "xtraUserControl_Atributos";
            this.xtraUserControl_Atributos.Size = new System.Drawing.Size(471, 505);
            this.xtraUserControl_Atributos.TabIndex = 4;
            // 
            // xtraUserControl_Itens
            // 
            this.xtraUserControl_Itens.Location = new System.Drawing.Point(492, 153);
            this.xtraUserControl_Itens.Margin = new System.Windows.Forms.Padding(0);
            this.xtraUserControl_Itens.Name = "xtraUserControl_Itens";
            this.xtraUserControl_Itens.Size = new System.Drawing.Size(724, 262);
            this.xtraUserControl_Itens.TabIndex = 5;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.splitterItem1,
            this.tabbedControlGroup,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1223, 633);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraUserControl_Atributos;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(475, 509);
            this.layoutControlItem1.Text = "Atributos";
            this.layoutControlItem1.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.Location = new System.Drawing.Point(475, 120);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 509);
            // 
            // tabbedControlGroup
            // 
            this.tabbedControlGroup.Location = new System.Drawing.Point(485, 120);
            this.tabbedControlGroup.Name = "tabbedControlGroup";
            this.tabbedControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup.SelectedTabPage = this.layoutControlGroup_Composicao;
            this.tabbedControlGroup.Size = new System.Drawing.Size(734, 509);
            this.tabbedControlGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Composicao,
            this.layoutControlGroup_Ficha_Tecnica,
            this.layoutControlGroup_Dados_Cadastrais});
            this.tabbedControlGroup.Text = "Tab";
            // 
            // layoutControlGroup_Composicao
            // 
            this.layoutControlGroup_Composicao.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Composicao.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Composicao.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Composicao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.splitterItem2});
            this.layoutControlGroup_Composicao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Composicao.Name = "layoutControlGroup_Composicao";
            this.layoutControlGroup_Composicao.Size = new System.Drawing.Size(728, 477);
            this.layoutControlGroup_Composicao.Text = "Composição";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Itens;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(728, 266);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.xtraUserControl_Descricao;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 276);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(728, 201);
            this.layoutControlItem3.TextVisible = false;
            // 
            // splitterItem2
            // 
            this.splitterItem2.Location = new System.Drawing.Point(0, 266);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(728, 10);
            // 
            // layoutControlGroup_Ficha_Tecnica
            // 
            this.layoutControlGroup_Ficha_Tecnica.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Ficha_Tecnica.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Ficha_Tecnica.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Ficha_Tecnica.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.splitterItem3});
            this.layoutControlGroup_Ficha_Tecnica.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Ficha_Tecnica.Name = "layoutControlGroup_Ficha_Tecnica";
            this.layoutControlGroup_Ficha_Tecnica.Size = new System.Drawing.Size(728, 477);
            this.layoutControlGroup_Ficha_Tecnica.Text = "Ficha Técnica";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.xtraUserControl_Ficha_Tecnica;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(728, 201);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.xtraUserControl_Estoque;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 211);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(728, 266);
            this.layoutControlItem7.TextVisible = false;
            // 
            // splitterItem3
            // 
            this.splitterItem3.Location = new System.Drawing.Point(0, 201);
            this.splitterItem3.Name = "splitterItem3";
            this.splitterItem3.Size = new System.Drawing.Size(728, 10);
            // 
            // layoutControlGroup_Dados_Cadastrais
            // 
            this.layoutControlGroup_Dados_Cadastrais.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Dados_Cadastrais.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Dados_Cadastrais.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Dados_Cadastrais.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup_Dados_Cadastrais.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Dados_Cadastrais.Name = "layoutControlGroup_Dados_Cadastrais";
            this.layoutControlGroup_Dados_Cadastrais.Size = new System.Drawing.Size(728, 477);
            this.layoutControlGroup_Dados_Cadastrais.Text = "Dados Cadastrais";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.xtraUserControl_Fiscal;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(728, 477);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.xtraUserControl_Preset;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 120);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(5, 120);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1219, 120);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            // 
            // frmCodigo_Inteligente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1223, 633);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmCodigo_Inteligente";
            this.Text = "Montagem por Código Inteligente";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Composicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Ficha_Tecnica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Dados_Cadastrais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Atributos;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Composicao;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Descricao;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Preset;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Fiscal;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Dados_Cadastrais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Ficha_Tecnica;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Ficha_Tecnica;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Estoque;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.SplitterItem splitterItem3;
    }
}
