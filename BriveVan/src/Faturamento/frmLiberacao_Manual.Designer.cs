namespace BriveVan.Faturamento
{
    partial class frmLiberacao_Manual
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLiberacao_Manual));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gridColumn_Saldo_Fisico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Total_Produtos = new DevExpress.XtraEditors.TextEdit();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Selecionar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Limpar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.textEdit_Total_Qtde = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total_Itens = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Info = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Movimento = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Exibir_Zerados = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Exibir_Faturados = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_Mensagem = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Peso_Liquido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Peso_Bruto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numeros = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Especie = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Marca = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Liberada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Selecionar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit_Selecionar = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumn_Limpar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit_Limpar = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Cliente = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Emissao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pedido = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Rodape = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Cabecalho = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Mensagem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Produtos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Qtde.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Itens.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Movimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Zerados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Faturados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Peso_Liquido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Peso_Bruto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numeros.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Especie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Marca.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Selecionar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Limpar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Rodape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cabecalho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumn_Saldo_Fisico
            // 
            this.gridColumn_Saldo_Fisico.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Fisico.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Fisico.Caption = "Saldo (Físico - Liberado)";
            this.gridColumn_Saldo_Fisico.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Saldo_Fisico.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Fisico.FieldName = "Saldo_Fisico_Menos_Liberado";
            this.gridColumn_Saldo_Fisico.Name = "gridColumn_Saldo_Fisico";
            this.gridColumn_Saldo_Fisico.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_Fisico.Visible = true;
            this.gridColumn_Saldo_Fisico.VisibleIndex = 7;
            this.gridColumn_Saldo_Fisico.Width = 95;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Total_Produtos);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Qtde);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Itens);
            this.layoutControl1.Controls.Add(this.simpleButton_Info);
            this.layoutControl1.Controls.Add(this.textEdit_Movimento);
            this.layoutControl1.Controls.Add(this.checkEdit_Exibir_Zerados);
            this.layoutControl1.Controls.Add(this.checkEdit_Exibir_Faturados);
            this.layoutControl1.Controls.Add(this.labelControl_Mensagem);
            this.layoutControl1.Controls.Add(this.textEdit_Peso_Liquido);
            this.layoutControl1.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl1.Controls.Add(this.textEdit_Peso_Bruto);
            this.layoutControl1.Controls.Add(this.textEdit_Numeros);
            this.layoutControl1.Controls.Add(this.textEdit_Especie);
            this.layoutControl1.Controls.Add(this.textEdit_Marca);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.textEdit_Cliente);
            this.layoutControl1.Controls.Add(this.textEdit_Emissao);
            this.layoutControl1.Controls.Add(this.textEdit_Pedido);
            this.layoutControl1.Controls.Add(this.ribbonControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(896, 444, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1208, 620);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Total_Produtos
            // 
            this.textEdit_Total_Produtos.Location = new System.Drawing.Point(1093, 481);
            this.textEdit_Total_Produtos.MenuManager = this.ribbonControl1;
            this.textEdit_Total_Produtos.Name = "textEdit_Total_Produtos";
            this.textEdit_Total_Produtos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Produtos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Total_Produtos.Properties.ReadOnly = true;
            this.textEdit_Total_Produtos.Size = new System.Drawing.Size(109, 20);
            this.textEdit_Total_Produtos.StyleController = this.layoutControl1;
            this.textEdit_Total_Produtos.TabIndex = 30;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Selecionar,
            this.barButtonItem_Limpar});
            this.ribbonControl1.Location = new System.Drawing.Point(6, 111);
            this.ribbonControl1.MaxItemId = 20;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1196, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Selecionar
            // 
            this.barButtonItem_Selecionar.Caption = "Preencher Todo Saldo Pendente";
            this.barButtonItem_Selecionar.Id = 18;
            this.barButtonItem_Selecionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Selecionar.ImageOptions.SvgImage")));
            this.barButtonItem_Selecionar.Name = "barButtonItem_Selecionar";
            // 
            // barButtonItem_Limpar
            // 
            this.barButtonItem_Limpar.Caption = "Limpar Todo Saldo Liberado";
            this.barButtonItem_Limpar.Id = 19;
            this.barButtonItem_Limpar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Limpar.ImageOptions.SvgImage")));
            this.barButtonItem_Limpar.Name = "barButtonItem_Limpar";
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
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Selecionar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Limpar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // textEdit_Total_Qtde
            // 
            this.textEdit_Total_Qtde.Location = new System.Drawing.Point(883, 481);
            this.textEdit_Total_Qtde.MenuManager = this.ribbonControl1;
            this.textEdit_Total_Qtde.Name = "textEdit_Total_Qtde";
            this.textEdit_Total_Qtde.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Qtde.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Total_Qtde.Properties.ReadOnly = true;
            this.textEdit_Total_Qtde.Size = new System.Drawing.Size(67, 20);
            this.textEdit_Total_Qtde.StyleController = this.layoutControl1;
            this.textEdit_Total_Qtde.TabIndex = 29;
            // 
            // textEdit_Total_Itens
            // 
            this.textEdit_Total_Itens.Location = new System.Drawing.Point(726, 481);
            this.textEdit_Total_Itens.MenuManager = this.ribbonControl1;
            this.textEdit_Total_Itens.Name = "textEdit_Total_Itens";
            this.textEdit_Total_Itens.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Itens.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Total_Itens.Properties.ReadOnly = true;
            this.textEdit_Total_Itens.Size = new System.Drawing.Size(76, 20);
            this.textEdit_Total_Itens.StyleController = this.layoutControl1;
            this.textEdit_Total_Itens.TabIndex = 28;
            // 
            // simpleButton_Info
            // 
            this.simpleButton_Info.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Info.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Info.ImageOptions.SvgImage")));
            this.simpleButton_Info.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Info.Location = new System.Drawing.Point(196, 32);
            this.simpleButton_Info.Name = "simpleButton_Info";
            this.simpleButton_Info.Size = new System.Drawing.Size(152, 22);
            this.simpleButton_Info.StyleController = this.layoutControl1;
            this.simpleButton_Info.TabIndex = 26;
            this.simpleButton_Info.Text = "Informações do Pedido";
            // 
            // textEdit_Movimento
            // 
            this.textEdit_Movimento.Location = new System.Drawing.Point(818, 32);
            this.textEdit_Movimento.Name = "textEdit_Movimento";
            this.textEdit_Movimento.Properties.ReadOnly = true;
            this.textEdit_Movimento.Size = new System.Drawing.Size(379, 20);
            this.textEdit_Movimento.StyleController = this.layoutControl1;
            this.textEdit_Movimento.TabIndex = 24;
            this.textEdit_Movimento.TabStop = false;
            // 
            // checkEdit_Exibir_Zerados
            // 
            this.checkEdit_Exibir_Zerados.Location = new System.Drawing.Point(741, 87);
            this.checkEdit_Exibir_Zerados.Name = "checkEdit_Exibir_Zerados";
            this.checkEdit_Exibir_Zerados.Properties.Caption = "Exibir itens com preço zerado";
            this.checkEdit_Exibir_Zerados.Size = new System.Drawing.Size(461, 20);
            this.checkEdit_Exibir_Zerados.StyleController = this.layoutControl1;
            this.checkEdit_Exibir_Zerados.TabIndex = 23;
            // 
            // checkEdit_Exibir_Faturados
            // 
            this.checkEdit_Exibir_Faturados.Location = new System.Drawing.Point(6, 87);
            this.checkEdit_Exibir_Faturados.Name = "checkEdit_Exibir_Faturados";
            this.checkEdit_Exibir_Faturados.Properties.Caption = "Exibir itens sem pendência (totalmente faturados ou cancelados), permitindo liberações superiores ao saldo pendente.";
            this.checkEdit_Exibir_Faturados.Size = new System.Drawing.Size(731, 20);
            this.checkEdit_Exibir_Faturados.StyleController = this.layoutControl1;
            this.checkEdit_Exibir_Faturados.TabIndex = 22;
            // 
            // labelControl_Mensagem
            // 
            this.labelControl_Mensagem.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Mensagem.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Mensagem.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelControl_Mensagem.Appearance.Options.UseBackColor = true;
            this.labelControl_Mensagem.Appearance.Options.UseFont = true;
            this.labelControl_Mensagem.Appearance.Options.UseForeColor = true;
            this.labelControl_Mensagem.Appearance.Options.UseTextOptions = true;
            this.labelControl_Mensagem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Mensagem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Mensagem.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Mensagem.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl_Mensagem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl_Mensagem.ImageOptions.SvgImage")));
            this.labelControl_Mensagem.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl_Mensagem.Location = new System.Drawing.Point(6, 505);
            this.labelControl_Mensagem.Name = "labelControl_Mensagem";
            this.labelControl_Mensagem.Size = new System.Drawing.Size(1196, 30);
            this.labelControl_Mensagem.StyleController = this.layoutControl1;
            this.labelControl_Mensagem.TabIndex = 21;
            this.labelControl_Mensagem.Text = resources.GetString("labelControl_Mensagem.Text");
            // 
            // textEdit_Peso_Liquido
            // 
            this.textEdit_Peso_Liquido.Location = new System.Drawing.Point(1058, 589);
            this.textEdit_Peso_Liquido.Name = "textEdit_Peso_Liquido";
            this.textEdit_Peso_Liquido.Size = new System.Drawing.Size(139, 20);
            this.textEdit_Peso_Liquido.StyleController = this.layoutControl1;
            this.textEdit_Peso_Liquido.TabIndex = 14;
            // 
            // textEdit_Quantidade
            // 
            this.textEdit_Quantidade.Location = new System.Drawing.Point(1058, 565);
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Size = new System.Drawing.Size(139, 20);
            this.textEdit_Quantidade.StyleController = this.layoutControl1;
            this.textEdit_Quantidade.TabIndex = 13;
            // 
            // textEdit_Peso_Bruto
            // 
            this.textEdit_Peso_Bruto.Location = new System.Drawing.Point(809, 589);
            this.textEdit_Peso_Bruto.Name = "textEdit_Peso_Bruto";
            this.textEdit_Peso_Bruto.Size = new System.Drawing.Size(170, 20);
            this.textEdit_Peso_Bruto.StyleController = this.layoutControl1;
            this.textEdit_Peso_Bruto.TabIndex = 12;
            // 
            // textEdit_Numeros
            // 
            this.textEdit_Numeros.Location = new System.Drawing.Point(809, 565);
            this.textEdit_Numeros.Name = "textEdit_Numeros";
            this.textEdit_Numeros.Size = new System.Drawing.Size(170, 20);
            this.textEdit_Numeros.StyleController = this.layoutControl1;
            this.textEdit_Numeros.TabIndex = 11;
            // 
            // textEdit_Especie
            // 
            this.textEdit_Especie.Location = new System.Drawing.Point(86, 589);
            this.textEdit_Especie.Name = "textEdit_Especie";
            this.textEdit_Especie.Size = new System.Drawing.Size(644, 20);
            this.textEdit_Especie.StyleController = this.layoutControl1;
            this.textEdit_Especie.TabIndex = 10;
            // 
            // textEdit_Marca
            // 
            this.textEdit_Marca.Location = new System.Drawing.Point(86, 565);
            this.textEdit_Marca.Name = "textEdit_Marca";
            this.textEdit_Marca.Size = new System.Drawing.Size(644, 20);
            this.textEdit_Marca.StyleController = this.layoutControl1;
            this.textEdit_Marca.TabIndex = 9;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(6, 143);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit_Selecionar,
            this.repositoryItemButtonEdit_Limpar});
            this.gridControl_Itens.Size = new System.Drawing.Size(1196, 334);
            this.gridControl_Itens.TabIndex = 7;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn_Pedido,
            this.gridColumn6,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn_Saldo_Fisico,
            this.gridColumn_Qtde_Liberada,
            this.gridColumn_Selecionar,
            this.gridColumn_Limpar,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn7});
            gridFormatRule1.Column = this.gridColumn_Saldo_Fisico;
            gridFormatRule1.ColumnApplyTo = this.gridColumn_Saldo_Fisico;
            gridFormatRule1.Name = "Format_Saldo_Ok";
            formatConditionRuleExpression1.Expression = "[Saldo_Fisico_Menos_Liberado] >= [Quantidade_Pendente] Or [Eh_Servico] = True";
            formatConditionRuleExpression1.PredefinedName = "Green Fill, Green Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.Column = this.gridColumn_Saldo_Fisico;
            gridFormatRule2.ColumnApplyTo = this.gridColumn_Saldo_Fisico;
            gridFormatRule2.Name = "Format_Saldo_Parcial";
            formatConditionRuleExpression2.Expression = "[Saldo_Fisico_Menos_Liberado] < [Quantidade_Pendente] And [Saldo_Fisico_Menos_Liberado] > 0 And [Eh_Servico] = False";
            formatConditionRuleExpression2.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.Column = this.gridColumn_Saldo_Fisico;
            gridFormatRule3.ColumnApplyTo = this.gridColumn_Saldo_Fisico;
            gridFormatRule3.Name = "Format0";
            formatConditionRuleExpression3.Expression = "[Saldo_Fisico_Menos_Liberado] < [Quantidade_Pendente] And [Saldo_Fisico_Menos_Liberado] <= 0 And [Eh_Servico] = False";
            formatConditionRuleExpression3.PredefinedName = "Red Fill, Red Text";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            this.gridView_Itens.FormatRules.Add(gridFormatRule1);
            this.gridView_Itens.FormatRules.Add(gridFormatRule2);
            this.gridView_Itens.FormatRules.Add(gridFormatRule3);
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Seli_ID";
            this.gridColumn8.FieldName = "Seli_ID";
            this.gridColumn8.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn_Pedido
            // 
            this.gridColumn_Pedido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pedido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido.Caption = "Pedido";
            this.gridColumn_Pedido.FieldName = "Pedido";
            this.gridColumn_Pedido.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_Pedido.Name = "gridColumn_Pedido";
            this.gridColumn_Pedido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pedido.Visible = true;
            this.gridColumn_Pedido.VisibleIndex = 0;
            this.gridColumn_Pedido.Width = 90;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "IT";
            this.gridColumn6.FieldName = "Seli_Orde";
            this.gridColumn6.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn6.Width = 40;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "Codigo";
            this.gridColumn1.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Código do Fabricante";
            this.gridColumn2.FieldName = "Codigo_Fabricante";
            this.gridColumn2.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            this.gridColumn2.Width = 90;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Descrição";
            this.gridColumn3.FieldName = "Descricao";
            this.gridColumn3.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 299;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "UN";
            this.gridColumn4.FieldName = "UN";
            this.gridColumn4.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 5;
            this.gridColumn4.Width = 55;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Pendente Faturamento";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Quantidade_Pendente";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 6;
            this.gridColumn5.Width = 95;
            // 
            // gridColumn_Qtde_Liberada
            // 
            this.gridColumn_Qtde_Liberada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Liberada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Liberada.Caption = "Quantidade Liberada";
            this.gridColumn_Qtde_Liberada.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Qtde_Liberada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Liberada.FieldName = "Quantidade_Liberada";
            this.gridColumn_Qtde_Liberada.Name = "gridColumn_Qtde_Liberada";
            this.gridColumn_Qtde_Liberada.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Liberada.Visible = true;
            this.gridColumn_Qtde_Liberada.VisibleIndex = 8;
            this.gridColumn_Qtde_Liberada.Width = 95;
            // 
            // gridColumn_Selecionar
            // 
            this.gridColumn_Selecionar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Selecionar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Selecionar.Caption = "Preencher";
            this.gridColumn_Selecionar.ColumnEdit = this.repositoryItemButtonEdit_Selecionar;
            this.gridColumn_Selecionar.FieldName = "Selecionar";
            this.gridColumn_Selecionar.Name = "gridColumn_Selecionar";
            this.gridColumn_Selecionar.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn_Selecionar.OptionsFilter.AllowFilter = false;
            this.gridColumn_Selecionar.Visible = true;
            this.gridColumn_Selecionar.VisibleIndex = 9;
            this.gridColumn_Selecionar.Width = 65;
            // 
            // repositoryItemButtonEdit_Selecionar
            // 
            this.repositoryItemButtonEdit_Selecionar.AutoHeight = false;
            this.repositoryItemButtonEdit_Selecionar.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up)});
            this.repositoryItemButtonEdit_Selecionar.Name = "repositoryItemButtonEdit_Selecionar";
            this.repositoryItemButtonEdit_Selecionar.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn_Limpar
            // 
            this.gridColumn_Limpar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Limpar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Limpar.Caption = "Limpar";
            this.gridColumn_Limpar.ColumnEdit = this.repositoryItemButtonEdit_Limpar;
            this.gridColumn_Limpar.FieldName = "Limpar";
            this.gridColumn_Limpar.Name = "gridColumn_Limpar";
            this.gridColumn_Limpar.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn_Limpar.OptionsFilter.AllowFilter = false;
            this.gridColumn_Limpar.Visible = true;
            this.gridColumn_Limpar.VisibleIndex = 10;
            this.gridColumn_Limpar.Width = 60;
            // 
            // repositoryItemButtonEdit_Limpar
            // 
            this.repositoryItemButtonEdit_Limpar.AutoHeight = false;
            this.repositoryItemButtonEdit_Limpar.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.repositoryItemButtonEdit_Limpar.Name = "repositoryItemButtonEdit_Limpar";
            this.repositoryItemButtonEdit_Limpar.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn9.Caption = "Unitário";
            this.gridColumn9.DisplayFormat.FormatString = "{0:#,###,###,##0.00####}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "Unitario";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 11;
            this.gridColumn9.Width = 90;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.Caption = "SubTotal Liberado";
            this.gridColumn10.DisplayFormat.FormatString = "{0:#,###,###,##0.00####}";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "Total_Produto";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Produto", "{0:#,###,###,##0.00####}")});
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 12;
            this.gridColumn10.Width = 90;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.Caption = "Entrega";
            this.gridColumn11.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn11.FieldName = "Data_Entrega";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 13;
            this.gridColumn11.Width = 80;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "É Serviço";
            this.gridColumn7.FieldName = "Eh_Servico";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // textEdit_Cliente
            // 
            this.textEdit_Cliente.Location = new System.Drawing.Point(86, 58);
            this.textEdit_Cliente.Name = "textEdit_Cliente";
            this.textEdit_Cliente.Properties.ReadOnly = true;
            this.textEdit_Cliente.Size = new System.Drawing.Size(1111, 20);
            this.textEdit_Cliente.StyleController = this.layoutControl1;
            this.textEdit_Cliente.TabIndex = 6;
            this.textEdit_Cliente.TabStop = false;
            // 
            // textEdit_Emissao
            // 
            this.textEdit_Emissao.Location = new System.Drawing.Point(623, 32);
            this.textEdit_Emissao.Name = "textEdit_Emissao";
            this.textEdit_Emissao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Emissao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Emissao.Properties.ReadOnly = true;
            this.textEdit_Emissao.Size = new System.Drawing.Size(130, 20);
            this.textEdit_Emissao.StyleController = this.layoutControl1;
            this.textEdit_Emissao.TabIndex = 5;
            this.textEdit_Emissao.TabStop = false;
            // 
            // textEdit_Pedido
            // 
            this.textEdit_Pedido.Location = new System.Drawing.Point(86, 32);
            this.textEdit_Pedido.Name = "textEdit_Pedido";
            this.textEdit_Pedido.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Pedido.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Pedido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Pedido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Pedido.Properties.ReadOnly = true;
            this.textEdit_Pedido.Size = new System.Drawing.Size(106, 20);
            this.textEdit_Pedido.StyleController = this.layoutControl1;
            this.textEdit_Pedido.TabIndex = 4;
            this.textEdit_Pedido.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlGroup_Rodape,
            this.layoutControlGroup_Cabecalho,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem15,
            this.layoutControlItem_Mensagem,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.emptySpaceItem2,
            this.layoutControlItem18});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.Root.Size = new System.Drawing.Size(1208, 620);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridControl_Itens;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 137);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1200, 338);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup_Rodape
            // 
            this.layoutControlGroup_Rodape.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem9,
            this.layoutControlItem7});
            this.layoutControlGroup_Rodape.Location = new System.Drawing.Point(0, 533);
            this.layoutControlGroup_Rodape.Name = "layoutControlGroup_Rodape";
            this.layoutControlGroup_Rodape.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Rodape.Size = new System.Drawing.Size(1200, 79);
            this.layoutControlGroup_Rodape.Text = "Informações de Despacho";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_Marca;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(723, 24);
            this.layoutControlItem6.Text = "Marca:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEdit_Numeros;
            this.layoutControlItem8.Location = new System.Drawing.Point(723, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(249, 24);
            this.layoutControlItem8.Text = "Números:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit_Quantidade;
            this.layoutControlItem10.Location = new System.Drawing.Point(972, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(218, 24);
            this.layoutControlItem10.Text = "Quantidade:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEdit_Peso_Liquido;
            this.layoutControlItem11.Location = new System.Drawing.Point(972, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(218, 24);
            this.layoutControlItem11.Text = "Peso Líquido:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEdit_Peso_Bruto;
            this.layoutControlItem9.Location = new System.Drawing.Point(723, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(249, 24);
            this.layoutControlItem9.Text = "Peso Bruto:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit_Especie;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(723, 24);
            this.layoutControlItem7.Text = "Espécie:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlGroup_Cabecalho
            // 
            this.layoutControlGroup_Cabecalho.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem14,
            this.layoutControlItem2,
            this.layoutControlItem5});
            this.layoutControlGroup_Cabecalho.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Cabecalho.Name = "layoutControlGroup_Cabecalho";
            this.layoutControlGroup_Cabecalho.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Cabecalho.Size = new System.Drawing.Size(1200, 81);
            this.layoutControlGroup_Cabecalho.Text = "Dados do Pedido";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Cliente;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(54, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1190, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Cliente:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Pedido;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(185, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(185, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(185, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Número:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(63, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(341, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(224, 26);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEdit_Movimento;
            this.layoutControlItem14.Location = new System.Drawing.Point(746, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(444, 26);
            this.layoutControlItem14.Text = "Movimento:";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(56, 13);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Emissao;
            this.layoutControlItem2.Location = new System.Drawing.Point(565, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(181, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(181, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(181, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Emissão:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(42, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButton_Info;
            this.layoutControlItem5.Location = new System.Drawing.Point(185, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(156, 26);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkEdit_Exibir_Faturados;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 81);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(735, 24);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkEdit_Exibir_Zerados;
            this.layoutControlItem13.Location = new System.Drawing.Point(735, 81);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(465, 24);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.ribbonControl1;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 105);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(104, 32);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(1200, 32);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem_Mensagem
            // 
            this.layoutControlItem_Mensagem.Control = this.labelControl_Mensagem;
            this.layoutControlItem_Mensagem.Location = new System.Drawing.Point(0, 499);
            this.layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
            this.layoutControlItem_Mensagem.Size = new System.Drawing.Size(1200, 34);
            this.layoutControlItem_Mensagem.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textEdit_Total_Itens;
            this.layoutControlItem16.Location = new System.Drawing.Point(607, 475);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(193, 0);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(193, 24);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(193, 24);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "N° de Itens Liberados:";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(108, 13);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEdit_Total_Qtde;
            this.layoutControlItem17.Location = new System.Drawing.Point(800, 475);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(148, 24);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(148, 24);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(148, 24);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.Text = "Soma de Qtde:";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(72, 13);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 475);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(607, 24);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEdit_Total_Produtos;
            this.layoutControlItem18.Location = new System.Drawing.Point(948, 475);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(252, 24);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(252, 24);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(252, 24);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Text = "SubTtotal (Qtde x Unitário):";
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(134, 13);
            this.layoutControlItem18.TextToControlDistance = 5;
            // 
            // frmLiberacao_Manual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1208, 620);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmLiberacao_Manual";
            this.Text = "Liberação de Pedido de Venda para Faturamento";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Produtos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Qtde.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Itens.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Movimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Zerados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Faturados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Peso_Liquido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Peso_Bruto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numeros.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Especie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Marca.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Selecionar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Limpar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Rodape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cabecalho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Cliente;
        private DevExpress.XtraEditors.TextEdit textEdit_Emissao;
        private DevExpress.XtraEditors.TextEdit textEdit_Pedido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Cabecalho;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Rodape;
        private DevExpress.XtraEditors.TextEdit textEdit_Peso_Liquido;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private DevExpress.XtraEditors.TextEdit textEdit_Peso_Bruto;
        private DevExpress.XtraEditors.TextEdit textEdit_Numeros;
        private DevExpress.XtraEditors.TextEdit textEdit_Especie;
        private DevExpress.XtraEditors.TextEdit textEdit_Marca;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.LabelControl labelControl_Mensagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exibir_Zerados;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exibir_Faturados;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Fisico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Liberada;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Selecionar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Limpar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Selecionar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Limpar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit_Selecionar;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit_Limpar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Info;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Itens;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Produtos;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Qtde;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido;
    }
}
