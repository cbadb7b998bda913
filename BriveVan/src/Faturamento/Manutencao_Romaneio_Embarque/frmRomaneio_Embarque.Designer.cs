using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Romaneio_Embarque
{
    partial class frmRomaneio_Embarque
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRomaneio_Embarque));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            textEdit_Tipo = new DevExpress.XtraEditors.TextEdit();
            textEdit_Emissao = new DevExpress.XtraEditors.TextEdit();
            textEdit_ID = new DevExpress.XtraEditors.TextEdit();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            textEdit_Veiculo_Placa = new DevExpress.XtraEditors.TextEdit();
            textEdit_Veiculo_Modelo = new DevExpress.XtraEditors.TextEdit();
            textEdit_Motorista_RG = new DevExpress.XtraEditors.TextEdit();
            textEdit_Motorista_CPF = new DevExpress.XtraEditors.TextEdit();
            textEdit_Motorista_Nome = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            gridControl_Itens_Consolidado = new DevExpress.XtraGrid.GridControl();
            gridView_Itens_Consolidado = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            barButtonItem_Adicionar_De_ChaveAcesso = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Adicionar_Item_Avulso = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            xtraTabPage_Nota = new DevExpress.XtraTab.XtraTabPage();
            xtraTabPage_Analitico = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Tipo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Emissao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ID.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Veiculo_Placa.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Veiculo_Modelo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Motorista_RG.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Motorista_CPF.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Motorista_Nome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens_Consolidado).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens_Consolidado).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(textEdit_Tipo);
            layoutControl1.Controls.Add(textEdit_Emissao);
            layoutControl1.Controls.Add(textEdit_ID);
            layoutControl1.Controls.Add(memoEdit_Observacoes);
            layoutControl1.Controls.Add(textEdit_Veiculo_Placa);
            layoutControl1.Controls.Add(textEdit_Veiculo_Modelo);
            layoutControl1.Controls.Add(textEdit_Motorista_RG);
            layoutControl1.Controls.Add(textEdit_Motorista_CPF);
            layoutControl1.Controls.Add(textEdit_Motorista_Nome);
            layoutControl1.Dock = DockStyle.Top;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1176, 185, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(863, 228);
            layoutControl1.TabIndex = 1;
            layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Tipo
            // 
            textEdit_Tipo.Location = new Point(535, 5);
            textEdit_Tipo.Name = "textEdit_Tipo";
            textEdit_Tipo.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Tipo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_Tipo.Properties.ReadOnly = true;
            textEdit_Tipo.Size = new Size(128, 20);
            textEdit_Tipo.StyleController = layoutControl1;
            textEdit_Tipo.TabIndex = 20;
            // 
            // textEdit_Emissao
            // 
            textEdit_Emissao.Location = new Point(714, 5);
            textEdit_Emissao.Name = "textEdit_Emissao";
            textEdit_Emissao.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Emissao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_Emissao.Properties.ReadOnly = true;
            textEdit_Emissao.Size = new Size(144, 20);
            textEdit_Emissao.StyleController = layoutControl1;
            textEdit_Emissao.TabIndex = 12;
            // 
            // textEdit_ID
            // 
            textEdit_ID.Location = new Point(111, 5);
            textEdit_ID.Name = "textEdit_ID";
            textEdit_ID.Properties.ReadOnly = true;
            textEdit_ID.Size = new Size(94, 20);
            textEdit_ID.StyleController = layoutControl1;
            textEdit_ID.TabIndex = 11;
            // 
            // memoEdit_Observacoes
            // 
            memoEdit_Observacoes.Location = new Point(111, 149);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Size = new Size(747, 74);
            memoEdit_Observacoes.StyleController = layoutControl1;
            memoEdit_Observacoes.TabIndex = 9;
            // 
            // textEdit_Veiculo_Placa
            // 
            textEdit_Veiculo_Placa.Location = new Point(111, 125);
            textEdit_Veiculo_Placa.Name = "textEdit_Veiculo_Placa";
            textEdit_Veiculo_Placa.Size = new Size(188, 20);
            textEdit_Veiculo_Placa.StyleController = layoutControl1;
            textEdit_Veiculo_Placa.TabIndex = 8;
            // 
            // textEdit_Veiculo_Modelo
            // 
            textEdit_Veiculo_Modelo.Location = new Point(111, 101);
            textEdit_Veiculo_Modelo.Name = "textEdit_Veiculo_Modelo";
            textEdit_Veiculo_Modelo.Size = new Size(449, 20);
            textEdit_Veiculo_Modelo.StyleController = layoutControl1;
            textEdit_Veiculo_Modelo.TabIndex = 7;
            // 
            // textEdit_Motorista_RG
            // 
            textEdit_Motorista_RG.Location = new Point(111, 77);
            textEdit_Motorista_RG.Name = "textEdit_Motorista_RG";
            textEdit_Motorista_RG.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Motorista_RG.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_Motorista_RG.Size = new Size(188, 20);
            textEdit_Motorista_RG.StyleController = layoutControl1;
            textEdit_Motorista_RG.TabIndex = 6;
            // 
            // textEdit_Motorista_CPF
            // 
            textEdit_Motorista_CPF.Location = new Point(111, 53);
            textEdit_Motorista_CPF.Name = "textEdit_Motorista_CPF";
            textEdit_Motorista_CPF.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Motorista_CPF.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_Motorista_CPF.Size = new Size(188, 20);
            textEdit_Motorista_CPF.StyleController = layoutControl1;
            textEdit_Motorista_CPF.TabIndex = 5;
            // 
            // textEdit_Motorista_Nome
            // 
            textEdit_Motorista_Nome.Location = new Point(111, 29);
            textEdit_Motorista_Nome.Name = "textEdit_Motorista_Nome";
            textEdit_Motorista_Nome.Size = new Size(747, 20);
            textEdit_Motorista_Nome.StyleController = layoutControl1;
            textEdit_Motorista_Nome.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem4, emptySpaceItem3, layoutControlItem3, layoutControlItem5, emptySpaceItem5, emptySpaceItem2, emptySpaceItem6, layoutControlItem6, layoutControlItem9, layoutControlItem10, emptySpaceItem1, layoutControlItem8 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            Root.Size = new Size(863, 228);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEdit_Motorista_Nome;
            layoutControlItem1.Location = new Point(0, 24);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(857, 24);
            layoutControlItem1.Text = "Nome do Motorista:";
            layoutControlItem1.TextSize = new Size(94, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit_Motorista_CPF;
            layoutControlItem2.Location = new Point(0, 48);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(298, 24);
            layoutControlItem2.Text = "CPF:";
            layoutControlItem2.TextSize = new Size(94, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEdit_Veiculo_Modelo;
            layoutControlItem4.Location = new Point(0, 96);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(559, 24);
            layoutControlItem4.Text = "Veículo Modelo:";
            layoutControlItem4.TextSize = new Size(94, 13);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new Point(559, 96);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new Size(298, 24);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit_Motorista_RG;
            layoutControlItem3.Location = new Point(0, 72);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(298, 24);
            layoutControlItem3.Text = "RG:";
            layoutControlItem3.TextSize = new Size(94, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = textEdit_Veiculo_Placa;
            layoutControlItem5.Location = new Point(0, 120);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(298, 24);
            layoutControlItem5.Text = "Placa:";
            layoutControlItem5.TextSize = new Size(94, 13);
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.Location = new Point(298, 72);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new Size(559, 24);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new Point(298, 48);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(559, 24);
            // 
            // emptySpaceItem6
            // 
            emptySpaceItem6.Location = new Point(298, 120);
            emptySpaceItem6.Name = "emptySpaceItem6";
            emptySpaceItem6.Size = new Size(559, 24);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = memoEdit_Observacoes;
            layoutControlItem6.Location = new Point(0, 144);
            layoutControlItem6.MinSize = new Size(120, 20);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(857, 78);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.Text = "Observações:";
            layoutControlItem6.TextSize = new Size(94, 13);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = textEdit_ID;
            layoutControlItem9.Location = new Point(0, 0);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new Size(204, 24);
            layoutControlItem9.Text = "ID:";
            layoutControlItem9.TextSize = new Size(94, 13);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = textEdit_Emissao;
            layoutControlItem10.Location = new Point(662, 0);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new Size(195, 24);
            layoutControlItem10.Text = "Emissão:";
            layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem10.TextSize = new Size(42, 13);
            layoutControlItem10.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new Point(204, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(297, 24);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = textEdit_Tipo;
            layoutControlItem8.Location = new Point(501, 0);
            layoutControlItem8.MaxSize = new Size(161, 24);
            layoutControlItem8.MinSize = new Size(161, 24);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new Size(161, 24);
            layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem8.Text = "Tipo:";
            layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem8.TextSize = new Size(24, 13);
            layoutControlItem8.TextToControlDistance = 5;
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Dock = DockStyle.Fill;
            xtraTabControl1.Location = new Point(0, 228);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage1;
            xtraTabControl1.Size = new Size(863, 355);
            xtraTabControl1.TabIndex = 2;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage1, xtraTabPage_Nota, xtraTabPage_Analitico });
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(gridControl_Itens_Consolidado);
            xtraTabPage1.Controls.Add(ribbonControl1);
            xtraTabPage1.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("xtraTabPage1.ImageOptions.SvgImage");
            xtraTabPage1.ImageOptions.SvgImageSize = new Size(24, 24);
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Size = new Size(861, 319);
            xtraTabPage1.Text = "Itens Consolidado";
            // 
            // gridControl_Itens_Consolidado
            // 
            gridControl_Itens_Consolidado.Dock = DockStyle.Fill;
            gridControl_Itens_Consolidado.Location = new Point(0, 57);
            gridControl_Itens_Consolidado.MainView = gridView_Itens_Consolidado;
            gridControl_Itens_Consolidado.Name = "gridControl_Itens_Consolidado";
            gridControl_Itens_Consolidado.Size = new Size(861, 262);
            gridControl_Itens_Consolidado.TabIndex = 11;
            gridControl_Itens_Consolidado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Itens_Consolidado });
            // 
            // gridView_Itens_Consolidado
            // 
            gridView_Itens_Consolidado.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6 });
            gridView_Itens_Consolidado.GridControl = gridControl_Itens_Consolidado;
            gridView_Itens_Consolidado.Name = "gridView_Itens_Consolidado";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "prod_bar__code";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Descrição";
            gridColumn2.FieldName = "prod_desc";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 412;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "UN";
            gridColumn3.FieldName = "prod_unit";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 55;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn4.Caption = "Quantidade";
            gridColumn4.DisplayFormat.FormatString = "{0:N2}";
            gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn4.FieldName = "roemi_quantidade";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 95;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn5.Caption = "Peso Líquido Total (KG)";
            gridColumn5.DisplayFormat.FormatString = "{0:N3}";
            gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn5.FieldName = "Peso_Liquido";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Peso_Liquido", "{0:N3}") });
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            gridColumn5.Width = 95;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn6.Caption = "Peso Bruto Total (KG)";
            gridColumn6.DisplayFormat.FormatString = "{0:N3}";
            gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn6.FieldName = "Peso_Bruto";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Peso_Bruto", "{0:N3}") });
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 5;
            gridColumn6.Width = 95;
            // 
            // ribbonControl1
            // 
            ribbonControl1.AllowMinimizeRibbon = false;
            ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl1.ExpandCollapseItem, barSubItem1, barButtonItem_Adicionar_De_ChaveAcesso, barButtonItem_Adicionar_Item_Avulso });
            ribbonControl1.Location = new Point(0, 0);
            ribbonControl1.MaxItemId = 22;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            ribbonControl1.ShowQatLocationSelector = false;
            ribbonControl1.ShowToolbarCustomizeItem = false;
            ribbonControl1.Size = new Size(861, 57);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barSubItem1
            // 
            barSubItem1.Caption = "Adicionar";
            barSubItem1.Id = 19;
            barSubItem1.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barSubItem1.ImageOptions.SvgImage");
            barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_Adicionar_De_ChaveAcesso), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_Adicionar_Item_Avulso) });
            barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem_Adicionar_De_ChaveAcesso
            // 
            barButtonItem_Adicionar_De_ChaveAcesso.Caption = "De Nota Fiscal Própria (Leitura de Chave de Acesso)";
            barButtonItem_Adicionar_De_ChaveAcesso.Id = 20;
            barButtonItem_Adicionar_De_ChaveAcesso.Name = "barButtonItem_Adicionar_De_ChaveAcesso";
            // 
            // barButtonItem_Adicionar_Item_Avulso
            // 
            barButtonItem_Adicionar_Item_Avulso.Caption = "Item Avulso";
            barButtonItem_Adicionar_Item_Avulso.Id = 21;
            barButtonItem_Adicionar_Item_Avulso.Name = "barButtonItem_Adicionar_Item_Avulso";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barSubItem1);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // xtraTabPage_Nota
            // 
            xtraTabPage_Nota.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("xtraTabPage2.ImageOptions.SvgImage");
            xtraTabPage_Nota.ImageOptions.SvgImageSize = new Size(24, 24);
            xtraTabPage_Nota.Name = "xtraTabPage_Nota";
            xtraTabPage_Nota.Size = new Size(861, 319);
            xtraTabPage_Nota.Text = "Notas Fiscais Envolvidas";
            // 
            // xtraTabPage_Analitico
            // 
            xtraTabPage_Analitico.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("xtraTabPage3.ImageOptions.SvgImage");
            xtraTabPage_Analitico.ImageOptions.SvgImageSize = new Size(24, 24);
            xtraTabPage_Analitico.Name = "xtraTabPage_Analitico";
            xtraTabPage_Analitico.Size = new Size(861, 319);
            xtraTabPage_Analitico.Text = "Itens Analítico";
            // 
            // frmRomaneio_Embarque
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(863, 583);
            Controls.Add(xtraTabControl1);
            Controls.Add(layoutControl1);
            Name = "frmRomaneio_Embarque";
            Text = "Romaneio de Embarque";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Tipo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Emissao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ID.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Veiculo_Placa.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Veiculo_Modelo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Motorista_RG.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Motorista_CPF.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Motorista_Nome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens_Consolidado).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens_Consolidado).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Emissao;
        private DevExpress.XtraEditors.TextEdit textEdit_ID;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Veiculo_Placa;
        private DevExpress.XtraEditors.TextEdit textEdit_Veiculo_Modelo;
        private DevExpress.XtraEditors.TextEdit textEdit_Motorista_RG;
        private DevExpress.XtraEditors.TextEdit textEdit_Motorista_CPF;
        private DevExpress.XtraEditors.TextEdit textEdit_Motorista_Nome;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gridControl_Itens_Consolidado;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens_Consolidado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar_De_ChaveAcesso;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar_Item_Avulso;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Nota;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Analitico;
    }
}
