namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    partial class uscCad_Cliente_Geral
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscCad_Cliente_Geral));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.uscFiltro_Vendedor_V4 = new BriveVan.Consultas.Filtros.uscFiltro_Vendedor();
            this.uscFiltro_Vendedor_V3 = new BriveVan.Consultas.Filtros.uscFiltro_Vendedor();
            this.evranoTextEditNumero_CX_Postal_1 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_CX_Postal_2 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_Site = new DevExpress.XtraEditors.TextEdit();
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov = new BriveVan.Consultas.Filtros.uscFiltro_Tipo_Movimento_ComboBoxEdit();
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond = new BriveVan.Consultas.Filtros.uscFiltro_Condicao_Pagto_Persistencia_Simples();
            this.uscFiltro_Transportadora_Persistencia_Simples_Transp = new BriveVan.Consultas.Filtros.uscFiltro_Transportadora_Persistencia_Simples();
            this.comboBoxEdit_Ramo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Regiao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uscFiltro_Vendedor_V2 = new BriveVan.Consultas.Filtros.uscFiltro_Vendedor();
            this.uscFiltro_Vendedor_V1 = new BriveVan.Consultas.Filtros.uscFiltro_Vendedor();
            this.textEdit_Email_Comercial = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Celular = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_FAX = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Telefone_2 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Telefone_1 = new DevExpress.XtraEditors.TextEdit();
            this.xtraUserControl_Endereco_Comercial = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Site.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ramo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Regiao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_Comercial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Celular.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FAX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            resources.ApplyResources(this.layoutControl_Principal, "layoutControl_Principal");
            this.layoutControl_Principal.Controls.Add(this.uscFiltro_Vendedor_V4);
            this.layoutControl_Principal.Controls.Add(this.uscFiltro_Vendedor_V3);
            this.layoutControl_Principal.Controls.Add(this.evranoTextEditNumero_CX_Postal_1);
            this.layoutControl_Principal.Controls.Add(this.evranoTextEditNumero_CX_Postal_2);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Site);
            this.layoutControl_Principal.Controls.Add(this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov);
            this.layoutControl_Principal.Controls.Add(this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond);
            this.layoutControl_Principal.Controls.Add(this.uscFiltro_Transportadora_Persistencia_Simples_Transp);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Ramo);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Regiao);
            this.layoutControl_Principal.Controls.Add(this.uscFiltro_Vendedor_V2);
            this.layoutControl_Principal.Controls.Add(this.uscFiltro_Vendedor_V1);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Email_Comercial);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Celular);
            this.layoutControl_Principal.Controls.Add(this.textEdit_FAX);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Telefone_2);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Telefone_1);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Endereco_Comercial);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(603, 226, 882, 400);
            this.layoutControl_Principal.Root = this.Root;
            // 
            // uscFiltro_Vendedor_V4
            // 
            resources.ApplyResources(this.uscFiltro_Vendedor_V4, "uscFiltro_Vendedor_V4");
            this.uscFiltro_Vendedor_V4.Name = "uscFiltro_Vendedor_V4";
            this.uscFiltro_Vendedor_V4.Vendedor = null;
            // 
            // uscFiltro_Vendedor_V3
            // 
            resources.ApplyResources(this.uscFiltro_Vendedor_V3, "uscFiltro_Vendedor_V3");
            this.uscFiltro_Vendedor_V3.Name = "uscFiltro_Vendedor_V3";
            this.uscFiltro_Vendedor_V3.Vendedor = null;
            // 
            // evranoTextEditNumero_CX_Postal_1
            // 
            resources.ApplyResources(this.evranoTextEditNumero_CX_Postal_1, "evranoTextEditNumero_CX_Postal_1");
            this.evranoTextEditNumero_CX_Postal_1.Mascara = "#####0";
            this.evranoTextEditNumero_CX_Postal_1.Name = "evranoTextEditNumero_CX_Postal_1";
            this.evranoTextEditNumero_CX_Postal_1.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_CX_Postal_2
            // 
            resources.ApplyResources(this.evranoTextEditNumero_CX_Postal_2, "evranoTextEditNumero_CX_Postal_2");
            this.evranoTextEditNumero_CX_Postal_2.Mascara = "#####0";
            this.evranoTextEditNumero_CX_Postal_2.Name = "evranoTextEditNumero_CX_Postal_2";
            this.evranoTextEditNumero_CX_Postal_2.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // textEdit_Site
            // 
            resources.ApplyResources(this.textEdit_Site, "textEdit_Site");
            this.textEdit_Site.Name = "textEdit_Site";
            this.textEdit_Site.StyleController = this.layoutControl_Principal;
            // 
            // uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov
            // 
            resources.ApplyResources(this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov, "uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov");
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Opcao_Selecionada = BriveVan.Consultas.Filtros.uscFiltro_Tipo_Movimento_ComboBoxEdit.eOpcao_Selecionada.Nao_Selecionado;
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Permitir_Opcao_Movimentos_Devolucao_Venda = true;
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Permitir_Opcao_Movimentos_Venda = true;
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Permitir_Opcao_Movimentos_Vendas_e_Devolucao_Venda = true;
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Permitir_Opcao_Todos = true;
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Tipo_Movimento = null;
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.Name = "uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov";
            // 
            // uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond
            // 
            resources.ApplyResources(this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond, "uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond");
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.Condicao_Pagamento = null;
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.Name = "uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond";
            // 
            // uscFiltro_Transportadora_Persistencia_Simples_Transp
            // 
            resources.ApplyResources(this.uscFiltro_Transportadora_Persistencia_Simples_Transp, "uscFiltro_Transportadora_Persistencia_Simples_Transp");
            this.uscFiltro_Transportadora_Persistencia_Simples_Transp.Name = "uscFiltro_Transportadora_Persistencia_Simples_Transp";
            this.uscFiltro_Transportadora_Persistencia_Simples_Transp.Transportadora = null;
            // 
            // comboBoxEdit_Ramo
            // 
            resources.ApplyResources(this.comboBoxEdit_Ramo, "comboBoxEdit_Ramo");
            this.comboBoxEdit_Ramo.Name = "comboBoxEdit_Ramo";
            this.comboBoxEdit_Ramo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Ramo.Properties.Buttons"))))});
            this.comboBoxEdit_Ramo.StyleController = this.layoutControl_Principal;
            // 
            // comboBoxEdit_Regiao
            // 
            resources.ApplyResources(this.comboBoxEdit_Regiao, "comboBoxEdit_Regiao");
            this.comboBoxEdit_Regiao.Name = "comboBoxEdit_Regiao";
            this.comboBoxEdit_Regiao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Regiao.Properties.Buttons"))))});
            this.comboBoxEdit_Regiao.StyleController = this.layoutControl_Principal;
            // 
            // uscFiltro_Vendedor_V2
            // 
            resources.ApplyResources(this.uscFiltro_Vendedor_V2, "uscFiltro_Vendedor_V2");
            this.uscFiltro_Vendedor_V2.Name = "uscFiltro_Vendedor_V2";
            this.uscFiltro_Vendedor_V2.Vendedor = null;
            // 
            // uscFiltro_Vendedor_V1
            // 
            resources.ApplyResources(this.uscFiltro_Vendedor_V1, "uscFiltro_Vendedor_V1");
            this.uscFiltro_Vendedor_V1.Name = "uscFiltro_Vendedor_V1";
            this.uscFiltro_Vendedor_V1.Vendedor = null;
            // 
            // textEdit_Email_Comercial
            // 
            resources.ApplyResources(this.textEdit_Email_Comercial, "textEdit_Email_Comercial");
            this.textEdit_Email_Comercial.Name = "textEdit_Email_Comercial";
            this.textEdit_Email_Comercial.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_Celular
            // 
            resources.ApplyResources(this.textEdit_Celular, "textEdit_Celular");
            this.textEdit_Celular.Name = "textEdit_Celular";
            this.textEdit_Celular.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_FAX
            // 
            resources.ApplyResources(this.textEdit_FAX, "textEdit_FAX");
            this.textEdit_FAX.Name = "textEdit_FAX";
            this.textEdit_FAX.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_Telefone_2
            // 
            resources.ApplyResources(this.textEdit_Telefone_2, "textEdit_Telefone_2");
            this.textEdit_Telefone_2.Name = "textEdit_Telefone_2";
            this.textEdit_Telefone_2.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_Telefone_1
            // 
            resources.ApplyResources(this.textEdit_Telefone_1, "textEdit_Telefone_1");
            this.textEdit_Telefone_1.Name = "textEdit_Telefone_1";
            this.textEdit_Telefone_1.Properties.NullValuePrompt = resources.GetString("textEdit_Telefone_1.Properties.NullValuePrompt");
            this.textEdit_Telefone_1.StyleController = this.layoutControl_Principal;
            // 
            // xtraUserControl_Endereco_Comercial
            // 
            resources.ApplyResources(this.xtraUserControl_Endereco_Comercial, "xtraUserControl_Endereco_Comercial");
            this.xtraUserControl_Endereco_Comercial.Name = "xtraUserControl_Endereco_Comercial";
            // 
            // Root
            // 
            resources.ApplyResources(this.Root, "Root");
            this.Root.BackgroundImageOptions.ImageKey = resources.GetString("Root.BackgroundImageOptions.ImageKey");
            this.Root.CaptionImageOptions.ImageKey = resources.GetString("Root.CaptionImageOptions.ImageKey");
            this.Root.ContentImageOptions.ImageKey = resources.GetString("Root.ContentImageOptions.ImageKey");
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem11,
            this.layoutControlItem14,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem16,
            this.layoutControlItem15,
            this.layoutControlItem17,
            this.layoutControlItem8,
            this.layoutControlItem18,
            this.layoutControlItem9,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(855, 414);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.AppearanceGroup.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlGroup1.AppearanceGroup.Font")));
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.BackgroundImageOptions.ImageKey = resources.GetString("layoutControlGroup1.BackgroundImageOptions.ImageKey");
            this.layoutControlGroup1.CaptionImageOptions.ImageKey = resources.GetString("layoutControlGroup1.CaptionImageOptions.ImageKey");
            this.layoutControlGroup1.ContentImageOptions.ImageKey = resources.GetString("layoutControlGroup1.ContentImageOptions.ImageKey");
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(851, 136);
            // 
            // layoutControlItem10
            // 
            resources.ApplyResources(this.layoutControlItem10, "layoutControlItem10");
            this.layoutControlItem10.Control = this.xtraUserControl_Endereco_Comercial;
            this.layoutControlItem10.ImageOptions.ImageKey = resources.GetString("layoutControlItem10.ImageOptions.ImageKey");
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 107);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(5, 107);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(843, 107);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Control = this.textEdit_Telefone_1;
            this.layoutControlItem1.ImageOptions.ImageKey = resources.GetString("layoutControlItem1.ImageOptions.ImageKey");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 136);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(336, 24);
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Control = this.textEdit_Telefone_2;
            this.layoutControlItem2.ImageOptions.ImageKey = resources.GetString("layoutControlItem2.ImageOptions.ImageKey");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 160);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(336, 24);
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Control = this.textEdit_FAX;
            this.layoutControlItem3.ImageOptions.ImageKey = resources.GetString("layoutControlItem3.ImageOptions.ImageKey");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 184);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(336, 24);
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Control = this.textEdit_Celular;
            this.layoutControlItem4.ImageOptions.ImageKey = resources.GetString("layoutControlItem4.ImageOptions.ImageKey");
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 208);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(336, 24);
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Control = this.textEdit_Email_Comercial;
            this.layoutControlItem5.ImageOptions.ImageKey = resources.GetString("layoutControlItem5.ImageOptions.ImageKey");
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 232);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(336, 24);
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Control = this.uscFiltro_Vendedor_V1;
            this.layoutControlItem6.ImageOptions.ImageKey = resources.GetString("layoutControlItem6.ImageOptions.ImageKey");
            this.layoutControlItem6.Location = new System.Drawing.Point(336, 136);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem7
            // 
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            this.layoutControlItem7.Control = this.uscFiltro_Vendedor_V2;
            this.layoutControlItem7.ImageOptions.ImageKey = resources.GetString("layoutControlItem7.ImageOptions.ImageKey");
            this.layoutControlItem7.Location = new System.Drawing.Point(336, 160);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem11
            // 
            resources.ApplyResources(this.layoutControlItem11, "layoutControlItem11");
            this.layoutControlItem11.Control = this.uscFiltro_Transportadora_Persistencia_Simples_Transp;
            this.layoutControlItem11.ImageOptions.ImageKey = resources.GetString("layoutControlItem11.ImageOptions.ImageKey");
            this.layoutControlItem11.Location = new System.Drawing.Point(336, 232);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem14
            // 
            resources.ApplyResources(this.layoutControlItem14, "layoutControlItem14");
            this.layoutControlItem14.Control = this.textEdit_Site;
            this.layoutControlItem14.ImageOptions.ImageKey = resources.GetString("layoutControlItem14.ImageOptions.ImageKey");
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 256);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(336, 24);
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlItem12
            // 
            resources.ApplyResources(this.layoutControlItem12, "layoutControlItem12");
            this.layoutControlItem12.Control = this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond;
            this.layoutControlItem12.ImageOptions.ImageKey = resources.GetString("layoutControlItem12.ImageOptions.ImageKey");
            this.layoutControlItem12.Location = new System.Drawing.Point(336, 256);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem13
            // 
            resources.ApplyResources(this.layoutControlItem13, "layoutControlItem13");
            this.layoutControlItem13.Control = this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov;
            this.layoutControlItem13.ImageOptions.ImageKey = resources.GetString("layoutControlItem13.ImageOptions.ImageKey");
            this.layoutControlItem13.Location = new System.Drawing.Point(336, 280);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(212, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem16
            // 
            resources.ApplyResources(this.layoutControlItem16, "layoutControlItem16");
            this.layoutControlItem16.Control = this.evranoTextEditNumero_CX_Postal_2;
            this.layoutControlItem16.ImageOptions.ImageKey = resources.GetString("layoutControlItem16.ImageOptions.ImageKey");
            this.layoutControlItem16.Location = new System.Drawing.Point(169, 280);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(167, 24);
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(58, 13);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem15
            // 
            resources.ApplyResources(this.layoutControlItem15, "layoutControlItem15");
            this.layoutControlItem15.Control = this.evranoTextEditNumero_CX_Postal_1;
            this.layoutControlItem15.ImageOptions.ImageKey = resources.GetString("layoutControlItem15.ImageOptions.ImageKey");
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 280);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(169, 24);
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            resources.ApplyResources(this.layoutControlItem17, "layoutControlItem17");
            this.layoutControlItem17.Control = this.uscFiltro_Vendedor_V3;
            this.layoutControlItem17.ImageOptions.ImageKey = resources.GetString("layoutControlItem17.ImageOptions.ImageKey");
            this.layoutControlItem17.Location = new System.Drawing.Point(336, 184);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem8
            // 
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            this.layoutControlItem8.Control = this.comboBoxEdit_Regiao;
            this.layoutControlItem8.ImageOptions.ImageKey = resources.GetString("layoutControlItem8.ImageOptions.ImageKey");
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 304);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(336, 24);
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem18
            // 
            resources.ApplyResources(this.layoutControlItem18, "layoutControlItem18");
            this.layoutControlItem18.Control = this.uscFiltro_Vendedor_V4;
            this.layoutControlItem18.ImageOptions.ImageKey = resources.GetString("layoutControlItem18.ImageOptions.ImageKey");
            this.layoutControlItem18.Location = new System.Drawing.Point(336, 208);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem9
            // 
            resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
            this.layoutControlItem9.Control = this.comboBoxEdit_Ramo;
            this.layoutControlItem9.ImageOptions.ImageKey = resources.GetString("layoutControlItem9.ImageOptions.ImageKey");
            this.layoutControlItem9.Location = new System.Drawing.Point(336, 304);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(515, 24);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(105, 13);
            // 
            // emptySpaceItem1
            // 
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 328);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(851, 82);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscCad_Cliente_Geral
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscCad_Cliente_Geral";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Site.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ramo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Regiao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_Comercial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Celular.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FAX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Endereco_Comercial;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Email_Comercial;
        private DevExpress.XtraEditors.TextEdit textEdit_Celular;
        private DevExpress.XtraEditors.TextEdit textEdit_FAX;
        private DevExpress.XtraEditors.TextEdit textEdit_Telefone_2;
        private DevExpress.XtraEditors.TextEdit textEdit_Telefone_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private BriveVan.Consultas.Filtros.uscFiltro_Vendedor uscFiltro_Vendedor_V2;
        private BriveVan.Consultas.Filtros.uscFiltro_Vendedor uscFiltro_Vendedor_V1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Ramo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Regiao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private BriveVan.Consultas.Filtros.uscFiltro_Transportadora_Persistencia_Simples uscFiltro_Transportadora_Persistencia_Simples_Transp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private BriveVan.Consultas.Filtros.uscFiltro_Condicao_Pagto_Persistencia_Simples uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.TextEdit textEdit_Site;
        private BriveVan.Consultas.Filtros.uscFiltro_Tipo_Movimento_ComboBoxEdit uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_CX_Postal_1;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_CX_Postal_2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private BriveVan.Consultas.Filtros.uscFiltro_Vendedor uscFiltro_Vendedor_V4;
        private BriveVan.Consultas.Filtros.uscFiltro_Vendedor uscFiltro_Vendedor_V3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
