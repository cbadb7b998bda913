namespace BriveVan.Producao.Codigo_Inteligente
{
    partial class uscCodigo_Inteligente_Itens
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Itens = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixTextEditNumero_Total_Venda = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_Total_Custo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Down = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_UP = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixPainelMensagem = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
            this.radioGroup_Posicao = new DevExpress.XtraEditors.RadioGroup();
            this.ribbonControl_Composicao = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Gerar_Grade = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Limpar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Excluir_Item = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Adicionar_Avulso = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Detalhar_Produto = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar_Custo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar_Preco = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Gerar_Grade = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.panelControl_Ribbon_Composicao = new DevExpress.XtraEditors.PanelControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ribbon = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Posicao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Mensagem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Botoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Totais = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem_Memo = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Itens)).BeginInit();
            this.layoutControl_Itens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Posicao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Composicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Ribbon_Composicao)).BeginInit();
            this.panelControl_Ribbon_Composicao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Posicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Botoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Totais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Itens
            // 
            this.layoutControl_Itens.Controls.Add(this.caltarixTextEditNumero_Total_Venda);
            this.layoutControl_Itens.Controls.Add(this.caltarixTextEditNumero_Total_Custo);
            this.layoutControl_Itens.Controls.Add(this.panelControl1);
            this.layoutControl_Itens.Controls.Add(this.caltarixPainelMensagem);
            this.layoutControl_Itens.Controls.Add(this.radioGroup_Posicao);
            this.layoutControl_Itens.Controls.Add(this.panelControl_Ribbon_Composicao);
            this.layoutControl_Itens.Controls.Add(this.gridControl_Itens);
            this.layoutControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Itens.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Itens.Name = "layoutControl_Itens";
            this.layoutControl_Itens.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(228, 405, 650, 400);
            this.layoutControl_Itens.Root = this.Root;
            this.layoutControl_Itens.Size = new System.Drawing.Size(969, 538);
            this.layoutControl_Itens.TabIndex = 0;
            this.layoutControl_Itens.Text = "layoutControl1";
            // 
            // caltarixTextEditNumero_Total_Venda
            // 
            this.caltarixTextEditNumero_Total_Venda.Location = new System.Drawing.Point(786, 455);
            this.caltarixTextEditNumero_Total_Venda.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Total_Venda.Name = "caltarixTextEditNumero_Total_Venda";
            this.caltarixTextEditNumero_Total_Venda.ReadOnly = true;
            this.caltarixTextEditNumero_Total_Venda.Size = new System.Drawing.Size(117, 20);
            this.caltarixTextEditNumero_Total_Venda.TabIndex = 13;
            this.caltarixTextEditNumero_Total_Venda.Valor = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // caltarixTextEditNumero_Total_Custo
            // 
            this.caltarixTextEditNumero_Total_Custo.Location = new System.Drawing.Point(554, 455);
            this.caltarixTextEditNumero_Total_Custo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Total_Custo.Name = "caltarixTextEditNumero_Total_Custo";
            this.caltarixTextEditNumero_Total_Custo.ReadOnly = true;
            this.caltarixTextEditNumero_Total_Custo.Size = new System.Drawing.Size(117, 20);
            this.caltarixTextEditNumero_Total_Custo.TabIndex = 12;
            this.caltarixTextEditNumero_Total_Custo.Valor = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Down);
            this.panelControl1.Controls.Add(this.simpleButton_UP);
            this.panelControl1.Location = new System.Drawing.Point(907, 123);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(58, 352);
            this.panelControl1.TabIndex = 11;
            // 
            // simpleButton_Down
            // 
            this.simpleButton_Down.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Down.Location = new System.Drawing.Point(2, 47);
            this.simpleButton_Down.Name = "simpleButton_Down";
            this.simpleButton_Down.Size = new System.Drawing.Size(54, 45);
            this.simpleButton_Down.TabIndex = 1;
            // 
            // simpleButton_UP
            // 
            this.simpleButton_UP.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_UP.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_UP.Name = "simpleButton_UP";
            this.simpleButton_UP.Size = new System.Drawing.Size(54, 45);
            this.simpleButton_UP.TabIndex = 0;
            // 
            // caltarixPainelMensagem
            // 
            this.caltarixPainelMensagem.BackColor = System.Drawing.SystemColors.Info;
            this.caltarixPainelMensagem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.caltarixPainelMensagem.CALTARIX_Mensagem = "Preencha sua mensagem aqui";
            this.caltarixPainelMensagem.CALTARIX_Mensagem_Fonte = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.caltarixPainelMensagem.CALTARIX_Mensagem_ForeColor = System.Drawing.Color.Red;
            this.caltarixPainelMensagem.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.caltarixPainelMensagem.Location = new System.Drawing.Point(4, 479);
            this.caltarixPainelMensagem.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPainelMensagem.Name = "caltarixPainelMensagem";
            this.caltarixPainelMensagem.Size = new System.Drawing.Size(961, 55);
            this.caltarixPainelMensagem.TabIndex = 10;
            // 
            // radioGroup_Posicao
            // 
            this.radioGroup_Posicao.EditValue = "ATUAL";
            this.radioGroup_Posicao.Location = new System.Drawing.Point(4, 85);
            this.radioGroup_Posicao.MenuManager = this.ribbonControl_Composicao;
            this.radioGroup_Posicao.Name = "radioGroup_Posicao";
            this.radioGroup_Posicao.Properties.Columns = 2;
            this.radioGroup_Posicao.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.radioGroup_Posicao.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Posicao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ATUAL", "Posição Atual do Grid"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("RETROATIVA", "Posição do Grid em: {0}")});
            this.radioGroup_Posicao.Size = new System.Drawing.Size(961, 34);
            this.radioGroup_Posicao.StyleController = this.layoutControl_Itens;
            this.radioGroup_Posicao.TabIndex = 9;
            // 
            // ribbonControl_Composicao
            // 
            this.ribbonControl_Composicao.AllowMinimizeRibbon = false;
            this.ribbonControl_Composicao.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Composicao.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Composicao.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Composicao.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Composicao.ExpandCollapseItem,
            this.ribbonControl_Composicao.SearchEditItem,
            this.barButtonItem_Gerar_Grade,
            this.barButtonItem_Limpar,
            this.barButtonItem_Excluir_Item,
            this.barButtonItem_Adicionar_Avulso,
            this.barButtonItem_Detalhar_Produto,
            this.barButtonItem_Atualizar_Custo,
            this.barButtonItem_Atualizar_Preco,
            this.barButtonItem_Memo});
            this.ribbonControl_Composicao.Location = new System.Drawing.Point(2, 2);
            this.ribbonControl_Composicao.MaxItemId = 37;
            this.ribbonControl_Composicao.Name = "ribbonControl_Composicao";
            this.ribbonControl_Composicao.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Composicao.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Composicao.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Composicao.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Composicao.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Composicao.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Composicao.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl_Composicao.ShowQatLocationSelector = false;
            this.ribbonControl_Composicao.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Composicao.Size = new System.Drawing.Size(957, 83);
            this.ribbonControl_Composicao.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Composicao.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Gerar_Grade
            // 
            this.barButtonItem_Gerar_Grade.Caption = "&Gerar Grade";
            this.barButtonItem_Gerar_Grade.Id = 1;
            this.barButtonItem_Gerar_Grade.Name = "barButtonItem_Gerar_Grade";
            // 
            // barButtonItem_Limpar
            // 
            this.barButtonItem_Limpar.Caption = "Limpar Grade";
            this.barButtonItem_Limpar.Id = 30;
            this.barButtonItem_Limpar.Name = "barButtonItem_Limpar";
            // 
            // barButtonItem_Excluir_Item
            // 
            this.barButtonItem_Excluir_Item.Caption = "Excluir Item";
            this.barButtonItem_Excluir_Item.Id = 31;
            this.barButtonItem_Excluir_Item.Name = "barButtonItem_Excluir_Item";
            // 
            // barButtonItem_Adicionar_Avulso
            // 
            this.barButtonItem_Adicionar_Avulso.Caption = "Adicionar Avulso";
            this.barButtonItem_Adicionar_Avulso.Id = 32;
            this.barButtonItem_Adicionar_Avulso.Name = "barButtonItem_Adicionar_Avulso";
            // 
            // barButtonItem_Detalhar_Produto
            // 
            this.barButtonItem_Detalhar_Produto.Caption = "Detalhar Cadastro";
            this.barButtonItem_Detalhar_Produto.Id = 33;
            this.barButtonItem_Detalhar_Produto.Name = "barButtonItem_Detalhar_Produto";
            // 
            // barButtonItem_Atualizar_Custo
            // 
            this.barButtonItem_Atualizar_Custo.Caption = "Atualizar Custo";
            this.barButtonItem_Atualizar_Custo.Id = 34;
            this.barButtonItem_Atualizar_Custo.Name = "barButtonItem_Atualizar_Custo";
            // 
            // barButtonItem_Atualizar_Preco
            // 
            this.barButtonItem_Atualizar_Preco.Caption = "Atualizar Preço";
            this.barButtonItem_Atualizar_Preco.Id = 35;
            this.barButtonItem_Atualizar_Preco.Name = "barButtonItem_Atualizar_Preco";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Gerar_Grade,
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Gerar_Grade
            // 
            this.ribbonPageGroup_Gerar_Grade.ItemLinks.Add(this.barButtonItem_Gerar_Grade);
            this.ribbonPageGroup_Gerar_Grade.Name = "ribbonPageGroup_Gerar_Grade";
            this.ribbonPageGroup_Gerar_Grade.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Limpar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Excluir_Item);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Adicionar_Avulso);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Detalhar_Produto);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Atualizar_Custo);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Atualizar_Preco);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // panelControl_Ribbon_Composicao
            // 
            this.panelControl_Ribbon_Composicao.Controls.Add(this.ribbonControl_Composicao);
            this.panelControl_Ribbon_Composicao.Location = new System.Drawing.Point(4, 4);
            this.panelControl_Ribbon_Composicao.Name = "panelControl_Ribbon_Composicao";
            this.panelControl_Ribbon_Composicao.Size = new System.Drawing.Size(961, 77);
            this.panelControl_Ribbon_Composicao.TabIndex = 8;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(4, 123);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(899, 328);
            this.gridControl_Itens.TabIndex = 4;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn16,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn13,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn14,
            this.gridColumn15});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsCustomization.AllowSort = false;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Origem";
            this.gridColumn16.FieldName = "Origem_Observacoes";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.FixedWidth = true;
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 0;
            this.gridColumn16.Width = 140;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "Codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 120;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "Descricao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 117;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "UN";
            this.gridColumn3.FieldName = "UN";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 45;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "Quantidade";
            this.gridColumn4.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "Quantidade";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 85;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Custo";
            this.gridColumn5.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Custo";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 85;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn13.Caption = "Custo Total";
            this.gridColumn13.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "Custo_Total";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.FixedWidth = true;
            this.gridColumn13.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Custo_Total", "{0:C2}")});
            this.gridColumn13.Width = 85;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Preço de Venda";
            this.gridColumn6.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Preco";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            this.gridColumn6.Width = 85;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn7.Caption = "Total";
            this.gridColumn7.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "Preco_Total";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Preco_Total", "{0:C2}")});
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 7;
            this.gridColumn7.Width = 85;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Observacoes";
            this.gridColumn8.FieldName = "Observacoes";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 8;
            this.gridColumn8.Width = 112;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "prod_pkey";
            this.gridColumn9.FieldName = "prod_pkey";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Observacoes_Alerta";
            this.gridColumn10.FieldName = "Observacoes_Alerta";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Prod_Type";
            this.gridColumn11.FieldName = "Prod_Type";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Data_Custo";
            this.gridColumn12.FieldName = "Data_Custo";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "UI_Mensagem_Informativa";
            this.gridColumn14.FieldName = "UI_Mensagem_Informativa";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Origem_Patg_Pkey";
            this.gridColumn15.FieldName = "Origem_Patg_Pkey";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem_Ribbon,
            this.layoutControlItem_Posicao,
            this.layoutControlItem_Mensagem,
            this.layoutControlItem_Botoes,
            this.layoutControlGroup_Totais});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(969, 538);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Itens;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 119);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(903, 332);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem_Ribbon
            // 
            this.layoutControlItem_Ribbon.Control = this.panelControl_Ribbon_Composicao;
            this.layoutControlItem_Ribbon.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Ribbon.MaxSize = new System.Drawing.Size(0, 81);
            this.layoutControlItem_Ribbon.MinSize = new System.Drawing.Size(5, 81);
            this.layoutControlItem_Ribbon.Name = "layoutControlItem_Ribbon";
            this.layoutControlItem_Ribbon.Size = new System.Drawing.Size(965, 81);
            this.layoutControlItem_Ribbon.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Ribbon.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Ribbon.TextVisible = false;
            // 
            // layoutControlItem_Posicao
            // 
            this.layoutControlItem_Posicao.Control = this.radioGroup_Posicao;
            this.layoutControlItem_Posicao.Location = new System.Drawing.Point(0, 81);
            this.layoutControlItem_Posicao.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem_Posicao.MinSize = new System.Drawing.Size(54, 38);
            this.layoutControlItem_Posicao.Name = "layoutControlItem_Posicao";
            this.layoutControlItem_Posicao.Size = new System.Drawing.Size(965, 38);
            this.layoutControlItem_Posicao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Posicao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Posicao.TextVisible = false;
            // 
            // layoutControlItem_Mensagem
            // 
            this.layoutControlItem_Mensagem.Control = this.caltarixPainelMensagem;
            this.layoutControlItem_Mensagem.Location = new System.Drawing.Point(0, 475);
            this.layoutControlItem_Mensagem.MaxSize = new System.Drawing.Size(0, 59);
            this.layoutControlItem_Mensagem.MinSize = new System.Drawing.Size(104, 59);
            this.layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
            this.layoutControlItem_Mensagem.Size = new System.Drawing.Size(965, 59);
            this.layoutControlItem_Mensagem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Mensagem.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Mensagem.TextVisible = false;
            // 
            // layoutControlItem_Botoes
            // 
            this.layoutControlItem_Botoes.Control = this.panelControl1;
            this.layoutControlItem_Botoes.Location = new System.Drawing.Point(903, 119);
            this.layoutControlItem_Botoes.MaxSize = new System.Drawing.Size(62, 0);
            this.layoutControlItem_Botoes.MinSize = new System.Drawing.Size(62, 5);
            this.layoutControlItem_Botoes.Name = "layoutControlItem_Botoes";
            this.layoutControlItem_Botoes.Size = new System.Drawing.Size(62, 356);
            this.layoutControlItem_Botoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Botoes.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Botoes.TextVisible = false;
            // 
            // layoutControlGroup_Totais
            // 
            this.layoutControlGroup_Totais.GroupBordersVisible = false;
            this.layoutControlGroup_Totais.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup_Totais.Location = new System.Drawing.Point(0, 451);
            this.layoutControlGroup_Totais.Name = "layoutControlGroup_Totais";
            this.layoutControlGroup_Totais.Size = new System.Drawing.Size(903, 24);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 24);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(486, 24);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.caltarixTextEditNumero_Total_Custo;
            this.layoutControlItem2.Location = new System.Drawing.Point(486, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(185, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(185, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(185, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Custo Total:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.caltarixTextEditNumero_Total_Venda;
            this.layoutControlItem3.Location = new System.Drawing.Point(671, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(232, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(232, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(232, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Preço de Venda Total:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(106, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Memo);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // barButtonItem_Memo
            // 
            this.barButtonItem_Memo.Caption = "Observações\r\nda Estrutura";
            this.barButtonItem_Memo.Id = 36;
            this.barButtonItem_Memo.Name = "barButtonItem_Memo";
            // 
            // uscCodigo_Inteligente_Itens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Itens);
            this.Name = "uscCodigo_Inteligente_Itens";
            this.Size = new System.Drawing.Size(969, 538);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Itens)).EndInit();
            this.layoutControl_Itens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Posicao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Composicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Ribbon_Composicao)).EndInit();
            this.panelControl_Ribbon_Composicao.ResumeLayout(false);
            this.panelControl_Ribbon_Composicao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Posicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Botoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Totais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Itens;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.PanelControl panelControl_Ribbon_Composicao;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Composicao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Gerar_Grade;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Gerar_Grade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ribbon;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Limpar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir_Item;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar_Avulso;
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhar_Produto;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Posicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Posicao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar_Custo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar_Preco;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Down;
        private DevExpress.XtraEditors.SimpleButton simpleButton_UP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Botoes;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Total_Venda;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Total_Custo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Totais;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Memo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
    }
}
