namespace BriveVan.Faturamento.Vale
{
    partial class uscVale_Detalhe_Geral_Cliente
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscVale_Detalhe_Geral_Cliente));
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Cadastro_Cliente = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Central_Cliente = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Fantasia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Razao_Social = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IE = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Telefone = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Logradouro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Complemento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Bairro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CEP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Cidade = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_UF = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Bloco = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fantasia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Razao_Social = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Telefone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Logradouro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Complemento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Bairro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CEP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_UF = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Bloco = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Razao_Social.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Logradouro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Complemento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Bairro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Bloco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fantasia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Telefone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Logradouro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bairro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CEP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Bloco)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Cadastro_Cliente,
            this.barButtonItem_Central_Cliente});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 3;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1000, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Cadastro_Cliente
            // 
            this.barButtonItem_Cadastro_Cliente.Caption = "Cadastro do Cliente";
            this.barButtonItem_Cadastro_Cliente.Id = 1;
            this.barButtonItem_Cadastro_Cliente.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Cadastro_Cliente.ImageOptions.SvgImage")));
            this.barButtonItem_Cadastro_Cliente.Name = "barButtonItem_Cadastro_Cliente";
            // 
            // barButtonItem_Central_Cliente
            // 
            this.barButtonItem_Central_Cliente.Caption = "Central de Informações";
            this.barButtonItem_Central_Cliente.Id = 2;
            this.barButtonItem_Central_Cliente.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Central_Cliente.ImageOptions.SvgImage")));
            this.barButtonItem_Central_Cliente.Name = "barButtonItem_Central_Cliente";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Cadastro_Cliente);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Central_Cliente);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Codigo);
            this.layoutControl1.Controls.Add(this.textEdit_Fantasia);
            this.layoutControl1.Controls.Add(this.textEdit_Razao_Social);
            this.layoutControl1.Controls.Add(this.textEdit_Documento);
            this.layoutControl1.Controls.Add(this.textEdit_IE);
            this.layoutControl1.Controls.Add(this.textEdit_Telefone);
            this.layoutControl1.Controls.Add(this.textEdit_Logradouro);
            this.layoutControl1.Controls.Add(this.textEdit_Numero);
            this.layoutControl1.Controls.Add(this.textEdit_Complemento);
            this.layoutControl1.Controls.Add(this.textEdit_Bairro);
            this.layoutControl1.Controls.Add(this.textEdit_CEP);
            this.layoutControl1.Controls.Add(this.textEdit_Cidade);
            this.layoutControl1.Controls.Add(this.textEdit_UF);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 57);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 158);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(88, 28);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(92, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl1;
            this.textEdit_Codigo.TabIndex = 0;
            this.textEdit_Codigo.TabStop = false;
            // 
            // textEdit_Fantasia
            // 
            this.textEdit_Fantasia.Location = new System.Drawing.Point(265, 28);
            this.textEdit_Fantasia.Name = "textEdit_Fantasia";
            this.textEdit_Fantasia.Properties.ReadOnly = true;
            this.textEdit_Fantasia.Size = new System.Drawing.Size(239, 20);
            this.textEdit_Fantasia.StyleController = this.layoutControl1;
            this.textEdit_Fantasia.TabIndex = 1;
            this.textEdit_Fantasia.TabStop = false;
            // 
            // textEdit_Razao_Social
            // 
            this.textEdit_Razao_Social.Location = new System.Drawing.Point(589, 28);
            this.textEdit_Razao_Social.Name = "textEdit_Razao_Social";
            this.textEdit_Razao_Social.Properties.ReadOnly = true;
            this.textEdit_Razao_Social.Size = new System.Drawing.Size(387, 20);
            this.textEdit_Razao_Social.StyleController = this.layoutControl1;
            this.textEdit_Razao_Social.TabIndex = 2;
            this.textEdit_Razao_Social.TabStop = false;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(88, 52);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.ReadOnly = true;
            this.textEdit_Documento.Size = new System.Drawing.Size(161, 20);
            this.textEdit_Documento.StyleController = this.layoutControl1;
            this.textEdit_Documento.TabIndex = 3;
            this.textEdit_Documento.TabStop = false;
            // 
            // textEdit_IE
            // 
            this.textEdit_IE.Location = new System.Drawing.Point(334, 52);
            this.textEdit_IE.Name = "textEdit_IE";
            this.textEdit_IE.Properties.ReadOnly = true;
            this.textEdit_IE.Size = new System.Drawing.Size(161, 20);
            this.textEdit_IE.StyleController = this.layoutControl1;
            this.textEdit_IE.TabIndex = 4;
            this.textEdit_IE.TabStop = false;
            // 
            // textEdit_Telefone
            // 
            this.textEdit_Telefone.Location = new System.Drawing.Point(580, 52);
            this.textEdit_Telefone.Name = "textEdit_Telefone";
            this.textEdit_Telefone.Properties.ReadOnly = true;
            this.textEdit_Telefone.Size = new System.Drawing.Size(396, 20);
            this.textEdit_Telefone.StyleController = this.layoutControl1;
            this.textEdit_Telefone.TabIndex = 5;
            this.textEdit_Telefone.TabStop = false;
            // 
            // textEdit_Logradouro
            // 
            this.textEdit_Logradouro.Location = new System.Drawing.Point(88, 76);
            this.textEdit_Logradouro.Name = "textEdit_Logradouro";
            this.textEdit_Logradouro.Properties.ReadOnly = true;
            this.textEdit_Logradouro.Size = new System.Drawing.Size(691, 20);
            this.textEdit_Logradouro.StyleController = this.layoutControl1;
            this.textEdit_Logradouro.TabIndex = 6;
            this.textEdit_Logradouro.TabStop = false;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(864, 76);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.ReadOnly = true;
            this.textEdit_Numero.Size = new System.Drawing.Size(112, 20);
            this.textEdit_Numero.StyleController = this.layoutControl1;
            this.textEdit_Numero.TabIndex = 7;
            this.textEdit_Numero.TabStop = false;
            // 
            // textEdit_Complemento
            // 
            this.textEdit_Complemento.Location = new System.Drawing.Point(88, 100);
            this.textEdit_Complemento.Name = "textEdit_Complemento";
            this.textEdit_Complemento.Properties.ReadOnly = true;
            this.textEdit_Complemento.Size = new System.Drawing.Size(239, 20);
            this.textEdit_Complemento.StyleController = this.layoutControl1;
            this.textEdit_Complemento.TabIndex = 8;
            this.textEdit_Complemento.TabStop = false;
            // 
            // textEdit_Bairro
            // 
            this.textEdit_Bairro.Location = new System.Drawing.Point(412, 100);
            this.textEdit_Bairro.Name = "textEdit_Bairro";
            this.textEdit_Bairro.Properties.ReadOnly = true;
            this.textEdit_Bairro.Size = new System.Drawing.Size(239, 20);
            this.textEdit_Bairro.StyleController = this.layoutControl1;
            this.textEdit_Bairro.TabIndex = 9;
            this.textEdit_Bairro.TabStop = false;
            // 
            // textEdit_CEP
            // 
            this.textEdit_CEP.Location = new System.Drawing.Point(736, 100);
            this.textEdit_CEP.Name = "textEdit_CEP";
            this.textEdit_CEP.Properties.ReadOnly = true;
            this.textEdit_CEP.Size = new System.Drawing.Size(240, 20);
            this.textEdit_CEP.StyleController = this.layoutControl1;
            this.textEdit_CEP.TabIndex = 10;
            this.textEdit_CEP.TabStop = false;
            // 
            // textEdit_Cidade
            // 
            this.textEdit_Cidade.Location = new System.Drawing.Point(88, 124);
            this.textEdit_Cidade.Name = "textEdit_Cidade";
            this.textEdit_Cidade.Properties.ReadOnly = true;
            this.textEdit_Cidade.Size = new System.Drawing.Size(691, 20);
            this.textEdit_Cidade.StyleController = this.layoutControl1;
            this.textEdit_Cidade.TabIndex = 11;
            this.textEdit_Cidade.TabStop = false;
            // 
            // textEdit_UF
            // 
            this.textEdit_UF.Location = new System.Drawing.Point(864, 124);
            this.textEdit_UF.Name = "textEdit_UF";
            this.textEdit_UF.Properties.ReadOnly = true;
            this.textEdit_UF.Size = new System.Drawing.Size(112, 20);
            this.textEdit_UF.StyleController = this.layoutControl1;
            this.textEdit_UF.TabIndex = 12;
            this.textEdit_UF.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Bloco});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(983, 161);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Bloco
            // 
            this.layoutControlGroup_Bloco.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Bloco.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Bloco.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.layoutControlItem_Fantasia,
            this.layoutControlItem_Razao_Social,
            this.layoutControlItem_Documento,
            this.layoutControlItem_IE,
            this.layoutControlItem_Telefone,
            this.layoutControlItem_Logradouro,
            this.layoutControlItem_Numero,
            this.layoutControlItem_Complemento,
            this.layoutControlItem_Bairro,
            this.layoutControlItem_CEP,
            this.layoutControlItem_Cidade,
            this.layoutControlItem_UF,
            this.emptySpaceItem_Bloco});
            this.layoutControlGroup_Bloco.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Bloco.Name = "layoutControlGroup_Bloco";
            this.layoutControlGroup_Bloco.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Bloco.Size = new System.Drawing.Size(983, 161);
            this.layoutControlGroup_Bloco.Text = "Cliente";
            // 
            // layoutControlItem_Codigo
            // 
            this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(177, 24);
            this.layoutControlItem_Codigo.Text = "Código:";
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem_Fantasia
            // 
            this.layoutControlItem_Fantasia.Control = this.textEdit_Fantasia;
            this.layoutControlItem_Fantasia.Location = new System.Drawing.Point(177, 0);
            this.layoutControlItem_Fantasia.Name = "layoutControlItem_Fantasia";
            this.layoutControlItem_Fantasia.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem_Fantasia.Text = "Fantasia:";
            this.layoutControlItem_Fantasia.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem_Razao_Social
            // 
            this.layoutControlItem_Razao_Social.Control = this.textEdit_Razao_Social;
            this.layoutControlItem_Razao_Social.Location = new System.Drawing.Point(501, 0);
            this.layoutControlItem_Razao_Social.Name = "layoutControlItem_Razao_Social";
            this.layoutControlItem_Razao_Social.Size = new System.Drawing.Size(472, 24);
            this.layoutControlItem_Razao_Social.Text = "Razão Social:";
            this.layoutControlItem_Razao_Social.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(246, 24);
            this.layoutControlItem_Documento.Text = "CNPJ/CPF:";
            this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem_IE
            // 
            this.layoutControlItem_IE.Control = this.textEdit_IE;
            this.layoutControlItem_IE.Location = new System.Drawing.Point(246, 24);
            this.layoutControlItem_IE.Name = "layoutControlItem_IE";
            this.layoutControlItem_IE.Size = new System.Drawing.Size(246, 24);
            this.layoutControlItem_IE.Text = "IE:";
            this.layoutControlItem_IE.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem_Telefone
            // 
            this.layoutControlItem_Telefone.Control = this.textEdit_Telefone;
            this.layoutControlItem_Telefone.Location = new System.Drawing.Point(492, 24);
            this.layoutControlItem_Telefone.Name = "layoutControlItem_Telefone";
            this.layoutControlItem_Telefone.Size = new System.Drawing.Size(481, 24);
            this.layoutControlItem_Telefone.Text = "Telefone:";
            this.layoutControlItem_Telefone.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem_Logradouro
            // 
            this.layoutControlItem_Logradouro.Control = this.textEdit_Logradouro;
            this.layoutControlItem_Logradouro.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Logradouro.Name = "layoutControlItem_Logradouro";
            this.layoutControlItem_Logradouro.Size = new System.Drawing.Size(776, 24);
            this.layoutControlItem_Logradouro.Text = "Endereço:";
            this.layoutControlItem_Logradouro.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem_Numero
            // 
            this.layoutControlItem_Numero.Control = this.textEdit_Numero;
            this.layoutControlItem_Numero.Location = new System.Drawing.Point(776, 48);
            this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            this.layoutControlItem_Numero.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem_Numero.Text = "Nº:";
            this.layoutControlItem_Numero.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem_Complemento
            // 
            this.layoutControlItem_Complemento.Control = this.textEdit_Complemento;
            this.layoutControlItem_Complemento.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Complemento.Name = "layoutControlItem_Complemento";
            this.layoutControlItem_Complemento.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem_Complemento.Text = "Complemento:";
            this.layoutControlItem_Complemento.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem_Bairro
            // 
            this.layoutControlItem_Bairro.Control = this.textEdit_Bairro;
            this.layoutControlItem_Bairro.Location = new System.Drawing.Point(324, 72);
            this.layoutControlItem_Bairro.Name = "layoutControlItem_Bairro";
            this.layoutControlItem_Bairro.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem_Bairro.Text = "Bairro:";
            this.layoutControlItem_Bairro.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem_CEP
            // 
            this.layoutControlItem_CEP.Control = this.textEdit_CEP;
            this.layoutControlItem_CEP.Location = new System.Drawing.Point(648, 72);
            this.layoutControlItem_CEP.Name = "layoutControlItem_CEP";
            this.layoutControlItem_CEP.Size = new System.Drawing.Size(325, 24);
            this.layoutControlItem_CEP.Text = "CEP:";
            this.layoutControlItem_CEP.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem_Cidade
            // 
            this.layoutControlItem_Cidade.Control = this.textEdit_Cidade;
            this.layoutControlItem_Cidade.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Cidade.Name = "layoutControlItem_Cidade";
            this.layoutControlItem_Cidade.Size = new System.Drawing.Size(776, 24);
            this.layoutControlItem_Cidade.Text = "Cidade:";
            this.layoutControlItem_Cidade.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem_UF
            // 
            this.layoutControlItem_UF.Control = this.textEdit_UF;
            this.layoutControlItem_UF.Location = new System.Drawing.Point(776, 96);
            this.layoutControlItem_UF.Name = "layoutControlItem_UF";
            this.layoutControlItem_UF.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem_UF.Text = "UF:";
            this.layoutControlItem_UF.TextSize = new System.Drawing.Size(69, 13);
            // 
            // emptySpaceItem_Bloco
            // 
            this.emptySpaceItem_Bloco.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem_Bloco.Name = "emptySpaceItem_Bloco";
            this.emptySpaceItem_Bloco.Size = new System.Drawing.Size(973, 10);
            // 
            // uscVale_Detalhe_Geral_Cliente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "uscVale_Detalhe_Geral_Cliente";
            this.Size = new System.Drawing.Size(1000, 215);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Razao_Social.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Logradouro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Complemento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Bairro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Bloco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fantasia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Telefone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Logradouro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bairro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CEP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Bloco)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cadastro_Cliente;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Central_Cliente;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.TextEdit textEdit_Fantasia;
        private DevExpress.XtraEditors.TextEdit textEdit_Razao_Social;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_IE;
        private DevExpress.XtraEditors.TextEdit textEdit_Telefone;
        private DevExpress.XtraEditors.TextEdit textEdit_Logradouro;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.TextEdit textEdit_Complemento;
        private DevExpress.XtraEditors.TextEdit textEdit_Bairro;
        private DevExpress.XtraEditors.TextEdit textEdit_CEP;
        private DevExpress.XtraEditors.TextEdit textEdit_Cidade;
        private DevExpress.XtraEditors.TextEdit textEdit_UF;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Bloco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fantasia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Razao_Social;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Telefone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Logradouro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Complemento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Bairro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CEP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_UF;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Bloco;
    }
}
