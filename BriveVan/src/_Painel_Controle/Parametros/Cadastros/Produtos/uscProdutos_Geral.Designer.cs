namespace BriveVan._Painel_Controle.Parametros.Cadastros.Produtos
{
    partial class uscProdutos_Geral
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Fluxo_Duplicar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_PROD_NO_SYNC_DESC_ALIA = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Fluxo_Salvar_Apos = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_SEARCH_PRODUCT_TOP = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_SEARCH_PRODUCT_TOP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Preco_Venda = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_ENTRADA = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_CADASTRO = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fluxo_Duplicar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PROD_NO_SYNC_DESC_ALIA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fluxo_Salvar_Apos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SEARCH_PRODUCT_TOP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SEARCH_PRODUCT_TOP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Preco_Venda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_ENTRADA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_CADASTRO)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Fluxo_Duplicar);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_PROD_NO_SYNC_DESC_ALIA);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Fluxo_Salvar_Apos);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_SEARCH_PRODUCT_TOP);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(903, 82, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(811, 366);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // comboBoxEdit_Fluxo_Duplicar
            // 
            this.comboBoxEdit_Fluxo_Duplicar.Location = new System.Drawing.Point(15, 54);
            this.comboBoxEdit_Fluxo_Duplicar.Name = "comboBoxEdit_Fluxo_Duplicar";
            this.comboBoxEdit_Fluxo_Duplicar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Fluxo_Duplicar.Size = new System.Drawing.Size(781, 20);
            this.comboBoxEdit_Fluxo_Duplicar.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Fluxo_Duplicar.TabIndex = 20;
            // 
            // checkEdit_PROD_NO_SYNC_DESC_ALIA
            // 
            this.checkEdit_PROD_NO_SYNC_DESC_ALIA.Location = new System.Drawing.Point(17, 149);
            this.checkEdit_PROD_NO_SYNC_DESC_ALIA.Name = "checkEdit_PROD_NO_SYNC_DESC_ALIA";
            this.checkEdit_PROD_NO_SYNC_DESC_ALIA.Properties.Caption = "Não alreraizar o campo Fantasia com o campo Descrição (manter campo fantasia independente)";
            this.checkEdit_PROD_NO_SYNC_DESC_ALIA.Size = new System.Drawing.Size(777, 20);
            this.checkEdit_PROD_NO_SYNC_DESC_ALIA.StyleController = this.layoutControl_Principal;
            this.checkEdit_PROD_NO_SYNC_DESC_ALIA.TabIndex = 4;
            // 
            // comboBoxEdit_Fluxo_Salvar_Apos
            // 
            this.comboBoxEdit_Fluxo_Salvar_Apos.Location = new System.Drawing.Point(15, 96);
            this.comboBoxEdit_Fluxo_Salvar_Apos.Name = "comboBoxEdit_Fluxo_Salvar_Apos";
            this.comboBoxEdit_Fluxo_Salvar_Apos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Fluxo_Salvar_Apos.Size = new System.Drawing.Size(781, 20);
            this.comboBoxEdit_Fluxo_Salvar_Apos.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Fluxo_Salvar_Apos.TabIndex = 20;
            // 
            // comboBoxEdit_SEARCH_PRODUCT_TOP
            // 
            this.comboBoxEdit_SEARCH_PRODUCT_TOP.Location = new System.Drawing.Point(17, 191);
            this.comboBoxEdit_SEARCH_PRODUCT_TOP.Name = "comboBoxEdit_SEARCH_PRODUCT_TOP";
            this.comboBoxEdit_SEARCH_PRODUCT_TOP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_SEARCH_PRODUCT_TOP.Size = new System.Drawing.Size(777, 20);
            this.comboBoxEdit_SEARCH_PRODUCT_TOP.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_SEARCH_PRODUCT_TOP.TabIndex = 21;
            // 
            // comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA
            // 
            this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA.Location = new System.Drawing.Point(17, 250);
            this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA.Name = "comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA";
            this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA.Size = new System.Drawing.Size(777, 20);
            this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA.TabIndex = 22;
            // 
            // comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO
            // 
            this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO.Location = new System.Drawing.Point(17, 292);
            this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO.Name = "comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO";
            this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO.Size = new System.Drawing.Size(777, 20);
            this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO.TabIndex = 23;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup2,
            this.layoutControlGroup1,
            this.layoutControlGroup_Preco_Venda});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(811, 366);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 323);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(791, 23);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(791, 111);
            this.layoutControlGroup2.Text = "Interceptação de Fluxo";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEdit_Fluxo_Duplicar;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(785, 42);
            this.layoutControlItem2.Text = "DUPLICAR: Procedure de Interceptação de Fluxo: Chamada no comando de DUPLICAR um cadastro, permitindo customizar preenchimento de campos.";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(722, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.comboBoxEdit_Fluxo_Salvar_Apos;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem3.CustomizationFormText = "DUPLICAR: Procedure de Interceptação de Fluxo: Chamada no comando de DUPLICAR um cadastro, permitindo customizar preenchimento de campos.";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(785, 42);
            this.layoutControlItem3.Text = "SALVAR: Procedure de Interceptação de Fluxo: Chamada APÓS o comando de salvar o cadastro.";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(466, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem_SEARCH_PRODUCT_TOP});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 111);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(791, 97);
            this.layoutControlGroup1.Text = "Diversos";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkEdit_PROD_NO_SYNC_DESC_ALIA;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(781, 24);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem_SEARCH_PRODUCT_TOP
            // 
            this.layoutControlItem_SEARCH_PRODUCT_TOP.Control = this.comboBoxEdit_SEARCH_PRODUCT_TOP;
            this.layoutControlItem_SEARCH_PRODUCT_TOP.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_SEARCH_PRODUCT_TOP.Name = "layoutControlItem_SEARCH_PRODUCT_TOP";
            this.layoutControlItem_SEARCH_PRODUCT_TOP.Size = new System.Drawing.Size(781, 42);
            this.layoutControlItem_SEARCH_PRODUCT_TOP.Text = "Busca de produtos: limite de linhas que a tela já abre selecionado";
            this.layoutControlItem_SEARCH_PRODUCT_TOP.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_SEARCH_PRODUCT_TOP.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_SEARCH_PRODUCT_TOP.TextSize = new System.Drawing.Size(330, 13);
            this.layoutControlItem_SEARCH_PRODUCT_TOP.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Preco_Venda
            // 
            this.layoutControlGroup_Preco_Venda.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_ENTRADA,
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_CADASTRO});
            this.layoutControlGroup_Preco_Venda.Location = new System.Drawing.Point(0, 208);
            this.layoutControlGroup_Preco_Venda.Name = "layoutControlGroup_Preco_Venda";
            this.layoutControlGroup_Preco_Venda.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Preco_Venda.Size = new System.Drawing.Size(791, 115);
            this.layoutControlGroup_Preco_Venda.Text = "Preço de Venda";
            // 
            // layoutControlItem_ERP_PRECO_ARREDONDAMENTO_ENTRADA
            // 
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_ENTRADA.Control = this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA;
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_ENTRADA.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_ENTRADA.Name = "layoutControlItem_ERP_PRECO_ARREDONDAMENTO_ENTRADA";
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_ENTRADA.Size = new System.Drawing.Size(781, 42);
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_ENTRADA.Text = "Arredondamento do preço recalculado pela entrada de notas (tela de custo e preço)";
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_ENTRADA.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_ENTRADA.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_ENTRADA.TextSize = new System.Drawing.Size(430, 13);
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_ENTRADA.TextToControlDistance = 5;
            // 
            // layoutControlItem_ERP_PRECO_ARREDONDAMENTO_CADASTRO
            // 
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_CADASTRO.Control = this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO;
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_CADASTRO.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_CADASTRO.Name = "layoutControlItem_ERP_PRECO_ARREDONDAMENTO_CADASTRO";
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_CADASTRO.Size = new System.Drawing.Size(781, 42);
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_CADASTRO.Text = "Arredondamento do preço calculado pelo markup na aba Custo e Preço do cadastro";
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_CADASTRO.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_CADASTRO.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_CADASTRO.TextSize = new System.Drawing.Size(430, 13);
            this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_CADASTRO.TextToControlDistance = 5;
            // 
            // uscProdutos_Geral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscProdutos_Geral";
            this.Size = new System.Drawing.Size(811, 366);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fluxo_Duplicar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PROD_NO_SYNC_DESC_ALIA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fluxo_Salvar_Apos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SEARCH_PRODUCT_TOP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SEARCH_PRODUCT_TOP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Preco_Venda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_ENTRADA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_PRECO_ARREDONDAMENTO_CADASTRO)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PROD_NO_SYNC_DESC_ALIA;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Fluxo_Duplicar;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Fluxo_Salvar_Apos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SEARCH_PRODUCT_TOP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_SEARCH_PRODUCT_TOP;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_ENTRADA;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ERP_PRECO_ARREDONDAMENTO_CADASTRO;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Preco_Venda;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_PRECO_ARREDONDAMENTO_ENTRADA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_PRECO_ARREDONDAMENTO_CADASTRO;
    }
}
