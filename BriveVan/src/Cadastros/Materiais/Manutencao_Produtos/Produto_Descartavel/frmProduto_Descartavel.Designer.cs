namespace BriveVan.Cadastros.Materiais.Manutencao_Produtos.Produto_Descartavel
{
    partial class frmProduto_Descartavel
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProduto_Descartavel));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Unidade_Medida = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_ISS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_COFINS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_PIS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IPI = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_BC = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Tipo_SPED = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Custo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Preco = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Natureza = new DevExpress.XtraEditors.RadioGroup();
            this.textEdit_Ref_Fornecedor = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Fornecedor_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
            this.memoEdit_Descricao_Tecnica = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Padrao_Codigo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixFiltro_Fabricante_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fabricante_searchLookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Origem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_CST_IPI = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_CST_ICMS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_CST_PIS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_CST_COFINS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_NCM = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_CSOSN = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.textEdit_Familia = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Unidade_Medida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ISS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_COFINS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_BC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_SPED.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Natureza.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ref_Fornecedor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao_Tecnica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Padrao_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_PIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_COFINS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NCM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CSOSN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Familia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Familia);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Unidade_Medida);
            this.layoutControl1.Controls.Add(this.textEdit_ISS);
            this.layoutControl1.Controls.Add(this.textEdit_COFINS);
            this.layoutControl1.Controls.Add(this.textEdit_PIS);
            this.layoutControl1.Controls.Add(this.textEdit_IPI);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_BC);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo_SPED);
            this.layoutControl1.Controls.Add(this.textEdit_Custo);
            this.layoutControl1.Controls.Add(this.textEdit_Preco);
            this.layoutControl1.Controls.Add(this.radioGroup_Natureza);
            this.layoutControl1.Controls.Add(this.textEdit_Ref_Fornecedor);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Fornecedor_Persistencia_Single);
            this.layoutControl1.Controls.Add(this.memoEdit_Descricao_Tecnica);
            this.layoutControl1.Controls.Add(this.textEdit_Descricao);
            this.layoutControl1.Controls.Add(this.textEdit_Codigo);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Padrao_Codigo);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Fabricante_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Origem);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_CST_IPI);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_CST_ICMS);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_CST_PIS);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_CST_COFINS);
            this.layoutControl1.Controls.Add(this.textEdit_NCM);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_CSOSN);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1243, 196, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(902, 519);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Unidade_Medida
            // 
            this.comboBoxEdit_Unidade_Medida.Location = new System.Drawing.Point(253, 248);
            this.comboBoxEdit_Unidade_Medida.Name = "comboBoxEdit_Unidade_Medida";
            this.comboBoxEdit_Unidade_Medida.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Unidade_Medida.Size = new System.Drawing.Size(303, 20);
            this.comboBoxEdit_Unidade_Medida.StyleController = this.layoutControl1;
            this.comboBoxEdit_Unidade_Medida.TabIndex = 230;
            // 
            // textEdit_ISS
            // 
            this.textEdit_ISS.Location = new System.Drawing.Point(83, 453);
            this.textEdit_ISS.Name = "textEdit_ISS";
            this.textEdit_ISS.Size = new System.Drawing.Size(77, 20);
            this.textEdit_ISS.StyleController = this.layoutControl1;
            this.textEdit_ISS.TabIndex = 229;
            // 
            // textEdit_COFINS
            // 
            this.textEdit_COFINS.Location = new System.Drawing.Point(83, 429);
            this.textEdit_COFINS.Name = "textEdit_COFINS";
            this.textEdit_COFINS.Size = new System.Drawing.Size(77, 20);
            this.textEdit_COFINS.StyleController = this.layoutControl1;
            this.textEdit_COFINS.TabIndex = 228;
            // 
            // textEdit_PIS
            // 
            this.textEdit_PIS.Location = new System.Drawing.Point(83, 405);
            this.textEdit_PIS.Name = "textEdit_PIS";
            this.textEdit_PIS.Size = new System.Drawing.Size(77, 20);
            this.textEdit_PIS.StyleController = this.layoutControl1;
            this.textEdit_PIS.TabIndex = 227;
            // 
            // textEdit_IPI
            // 
            this.textEdit_IPI.Location = new System.Drawing.Point(83, 381);
            this.textEdit_IPI.Name = "textEdit_IPI";
            this.textEdit_IPI.Size = new System.Drawing.Size(77, 20);
            this.textEdit_IPI.StyleController = this.layoutControl1;
            this.textEdit_IPI.TabIndex = 226;
            // 
            // textEdit_ICMS_BC
            // 
            this.textEdit_ICMS_BC.Location = new System.Drawing.Point(83, 357);
            this.textEdit_ICMS_BC.Name = "textEdit_ICMS_BC";
            this.textEdit_ICMS_BC.Size = new System.Drawing.Size(77, 20);
            this.textEdit_ICMS_BC.StyleController = this.layoutControl1;
            this.textEdit_ICMS_BC.TabIndex = 1;
            // 
            // textEdit_ICMS
            // 
            this.textEdit_ICMS.Location = new System.Drawing.Point(83, 333);
            this.textEdit_ICMS.Name = "textEdit_ICMS";
            this.textEdit_ICMS.Size = new System.Drawing.Size(77, 20);
            this.textEdit_ICMS.StyleController = this.layoutControl1;
            this.textEdit_ICMS.TabIndex = 225;
            // 
            // comboBoxEdit_Tipo_SPED
            // 
            this.comboBoxEdit_Tipo_SPED.Location = new System.Drawing.Point(380, 309);
            this.comboBoxEdit_Tipo_SPED.Name = "comboBoxEdit_Tipo_SPED";
            this.comboBoxEdit_Tipo_SPED.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_SPED.Size = new System.Drawing.Size(509, 20);
            this.comboBoxEdit_Tipo_SPED.StyleController = this.layoutControl1;
            this.comboBoxEdit_Tipo_SPED.TabIndex = 224;
            // 
            // textEdit_Custo
            // 
            this.textEdit_Custo.Location = new System.Drawing.Point(560, 248);
            this.textEdit_Custo.Name = "textEdit_Custo";
            this.textEdit_Custo.Size = new System.Drawing.Size(124, 20);
            this.textEdit_Custo.StyleController = this.layoutControl1;
            this.textEdit_Custo.TabIndex = 223;
            // 
            // textEdit_Preco
            // 
            this.textEdit_Preco.Location = new System.Drawing.Point(765, 248);
            this.textEdit_Preco.Name = "textEdit_Preco";
            this.textEdit_Preco.Size = new System.Drawing.Size(131, 20);
            this.textEdit_Preco.StyleController = this.layoutControl1;
            this.textEdit_Preco.TabIndex = 222;
            // 
            // radioGroup_Natureza
            // 
            this.radioGroup_Natureza.EditValue = "Produto";
            this.radioGroup_Natureza.Location = new System.Drawing.Point(137, 210);
            this.radioGroup_Natureza.Name = "radioGroup_Natureza";
            this.radioGroup_Natureza.Properties.Columns = 1;
            this.radioGroup_Natureza.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Produto", "É um PRODUTO"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Servico", "É um SERVIÇO")});
            this.radioGroup_Natureza.Size = new System.Drawing.Size(112, 58);
            this.radioGroup_Natureza.StyleController = this.layoutControl1;
            this.radioGroup_Natureza.TabIndex = 220;
            // 
            // textEdit_Ref_Fornecedor
            // 
            this.textEdit_Ref_Fornecedor.Location = new System.Drawing.Point(702, 186);
            this.textEdit_Ref_Fornecedor.Name = "textEdit_Ref_Fornecedor";
            this.textEdit_Ref_Fornecedor.Size = new System.Drawing.Size(194, 20);
            this.textEdit_Ref_Fornecedor.StyleController = this.layoutControl1;
            this.textEdit_Ref_Fornecedor.TabIndex = 219;
            // 
            // caltarixFiltro_Fornecedor_Persistencia_Single
            // 
            this.caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor = null;
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Location = new System.Drawing.Point(137, 186);
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Name = "caltarixFiltro_Fornecedor_Persistencia_Single";
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Size = new System.Drawing.Size(458, 20);
            this.caltarixFiltro_Fornecedor_Persistencia_Single.TabIndex = 218;
            // 
            // memoEdit_Descricao_Tecnica
            // 
            this.memoEdit_Descricao_Tecnica.Location = new System.Drawing.Point(137, 122);
            this.memoEdit_Descricao_Tecnica.Name = "memoEdit_Descricao_Tecnica";
            this.memoEdit_Descricao_Tecnica.Size = new System.Drawing.Size(759, 60);
            this.memoEdit_Descricao_Tecnica.StyleController = this.layoutControl1;
            this.memoEdit_Descricao_Tecnica.TabIndex = 217;
            // 
            // textEdit_Descricao
            // 
            this.textEdit_Descricao.Location = new System.Drawing.Point(137, 98);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Size = new System.Drawing.Size(759, 20);
            this.textEdit_Descricao.StyleController = this.layoutControl1;
            this.textEdit_Descricao.TabIndex = 216;
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(472, 74);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Size = new System.Drawing.Size(424, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl1;
            this.textEdit_Codigo.TabIndex = 215;
            // 
            // comboBoxEdit_Padrao_Codigo
            // 
            this.comboBoxEdit_Padrao_Codigo.Location = new System.Drawing.Point(137, 74);
            this.comboBoxEdit_Padrao_Codigo.Name = "comboBoxEdit_Padrao_Codigo";
            this.comboBoxEdit_Padrao_Codigo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Padrao_Codigo.Size = new System.Drawing.Size(247, 20);
            this.comboBoxEdit_Padrao_Codigo.StyleController = this.layoutControl1;
            this.comboBoxEdit_Padrao_Codigo.TabIndex = 214;
            // 
            // caltarixFiltro_Fabricante_searchLookUpEdit
            // 
            this.caltarixFiltro_Fabricante_searchLookUpEdit.Fabricante = null;
            this.caltarixFiltro_Fabricante_searchLookUpEdit.Location = new System.Drawing.Point(137, 50);
            this.caltarixFiltro_Fabricante_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Fabricante_searchLookUpEdit.Name = "caltarixFiltro_Fabricante_searchLookUpEdit";
            this.caltarixFiltro_Fabricante_searchLookUpEdit.Size = new System.Drawing.Size(419, 20);
            this.caltarixFiltro_Fabricante_searchLookUpEdit.TabIndex = 213;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
            this.labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl2.Location = new System.Drawing.Point(6, 6);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(890, 30);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 21;
            this.labelControl2.Text = resources.GetString("labelControl2.Text");
            // 
            // comboBoxEdit_Origem
            // 
            this.comboBoxEdit_Origem.Location = new System.Drawing.Point(239, 333);
            this.comboBoxEdit_Origem.Name = "comboBoxEdit_Origem";
            this.comboBoxEdit_Origem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Origem.Size = new System.Drawing.Size(650, 20);
            this.comboBoxEdit_Origem.StyleController = this.layoutControl1;
            this.comboBoxEdit_Origem.TabIndex = 10;
            // 
            // comboBoxEdit_CST_IPI
            // 
            this.comboBoxEdit_CST_IPI.Location = new System.Drawing.Point(239, 381);
            this.comboBoxEdit_CST_IPI.Name = "comboBoxEdit_CST_IPI";
            this.comboBoxEdit_CST_IPI.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CST_IPI.Size = new System.Drawing.Size(650, 20);
            this.comboBoxEdit_CST_IPI.StyleController = this.layoutControl1;
            this.comboBoxEdit_CST_IPI.TabIndex = 16;
            // 
            // comboBoxEdit_CST_ICMS
            // 
            this.comboBoxEdit_CST_ICMS.Location = new System.Drawing.Point(239, 357);
            this.comboBoxEdit_CST_ICMS.Name = "comboBoxEdit_CST_ICMS";
            this.comboBoxEdit_CST_ICMS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CST_ICMS.Size = new System.Drawing.Size(650, 20);
            this.comboBoxEdit_CST_ICMS.StyleController = this.layoutControl1;
            this.comboBoxEdit_CST_ICMS.TabIndex = 15;
            // 
            // comboBoxEdit_CST_PIS
            // 
            this.comboBoxEdit_CST_PIS.Location = new System.Drawing.Point(239, 405);
            this.comboBoxEdit_CST_PIS.Name = "comboBoxEdit_CST_PIS";
            this.comboBoxEdit_CST_PIS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CST_PIS.Size = new System.Drawing.Size(650, 20);
            this.comboBoxEdit_CST_PIS.StyleController = this.layoutControl1;
            this.comboBoxEdit_CST_PIS.TabIndex = 17;
            // 
            // comboBoxEdit_CST_COFINS
            // 
            this.comboBoxEdit_CST_COFINS.Location = new System.Drawing.Point(239, 429);
            this.comboBoxEdit_CST_COFINS.Name = "comboBoxEdit_CST_COFINS";
            this.comboBoxEdit_CST_COFINS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CST_COFINS.Size = new System.Drawing.Size(650, 20);
            this.comboBoxEdit_CST_COFINS.StyleController = this.layoutControl1;
            this.comboBoxEdit_CST_COFINS.TabIndex = 18;
            // 
            // textEdit_NCM
            // 
            this.textEdit_NCM.Location = new System.Drawing.Point(83, 309);
            this.textEdit_NCM.Name = "textEdit_NCM";
            this.textEdit_NCM.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_NCM.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_NCM.Properties.MaxLength = 10;
            this.textEdit_NCM.Size = new System.Drawing.Size(95, 20);
            this.textEdit_NCM.StyleController = this.layoutControl1;
            this.textEdit_NCM.TabIndex = 4;
            // 
            // comboBoxEdit_CSOSN
            // 
            this.comboBoxEdit_CSOSN.Location = new System.Drawing.Point(239, 453);
            this.comboBoxEdit_CSOSN.Name = "comboBoxEdit_CSOSN";
            this.comboBoxEdit_CSOSN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CSOSN.Size = new System.Drawing.Size(650, 20);
            this.comboBoxEdit_CSOSN.StyleController = this.layoutControl1;
            this.comboBoxEdit_CSOSN.TabIndex = 26;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem2,
            this.layoutControlItem3,
            this.layoutControlItem_Codigo,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.emptySpaceItem3,
            this.layoutControlItem10,
            this.tabbedControlGroup1,
            this.layoutControlItem11,
            this.emptySpaceItem1,
            this.layoutControlItem25,
            this.layoutControlItem26});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.Root.Size = new System.Drawing.Size(902, 519);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControl2;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(894, 34);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.caltarixFiltro_Fabricante_searchLookUpEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 44);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(235, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(554, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Fabricante:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(119, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 34);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(894, 10);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.comboBoxEdit_Padrao_Codigo;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 68);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(382, 24);
            this.layoutControlItem3.Text = "Padrão de Código:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem_Codigo
            // 
            this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(382, 68);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(512, 24);
            this.layoutControlItem_Codigo.Text = "Código Digitado:";
            this.layoutControlItem_Codigo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(79, 13);
            this.layoutControlItem_Codigo.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Descricao;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 92);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(894, 24);
            this.layoutControlItem4.Text = "Descrição:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.memoEdit_Descricao_Tecnica;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 116);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 64);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(145, 64);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(894, 64);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Descrição Técnica:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.caltarixFiltro_Fornecedor_Persistencia_Single;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 180);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(593, 24);
            this.layoutControlItem6.Text = "Fornecedor Preferencial:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit_Ref_Fornecedor;
            this.layoutControlItem7.Location = new System.Drawing.Point(593, 180);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(301, 24);
            this.layoutControlItem7.Text = "Ref. do Fornecedor:";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(98, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.radioGroup_Natureza;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 204);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 62);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(185, 62);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(247, 62);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Natureza:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(119, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(247, 204);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(647, 20);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit_Preco;
            this.layoutControlItem10.Location = new System.Drawing.Point(759, 224);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(135, 42);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(135, 42);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(135, 42);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "Preço de Venda:";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(79, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 266);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup1;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(894, 245);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1});
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem21,
            this.layoutControlItem20,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.emptySpaceItem5,
            this.layoutControlItem15,
            this.layoutControlItem14,
            this.emptySpaceItem4,
            this.layoutControlItem9});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(880, 201);
            this.layoutControlGroup1.Text = "Parâmetros Fiscais";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.comboBoxEdit_Tipo_SPED;
            this.layoutControlItem12.Location = new System.Drawing.Point(233, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(647, 24);
            this.layoutControlItem12.Text = "Tipo do Item (SPED Fiscal):";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(129, 13);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEdit_ICMS_BC;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(151, 24);
            this.layoutControlItem13.Text = "%ICMS BC:";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(65, 20);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textEdit_IPI;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(151, 24);
            this.layoutControlItem16.Text = "%IPI:";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(65, 20);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEdit_PIS;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(151, 24);
            this.layoutControlItem17.Text = "%PIS:";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(65, 20);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEdit_COFINS;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(151, 24);
            this.layoutControlItem18.Text = "%COFINS:";
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(65, 20);
            this.layoutControlItem18.TextToControlDistance = 5;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.textEdit_ISS;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(151, 24);
            this.layoutControlItem19.Text = "%ISS:";
            this.layoutControlItem19.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(65, 20);
            this.layoutControlItem19.TextToControlDistance = 5;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.comboBoxEdit_CST_ICMS;
            this.layoutControlItem21.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem21.CustomizationFormText = "CST ICMS:";
            this.layoutControlItem21.Location = new System.Drawing.Point(151, 48);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(729, 24);
            this.layoutControlItem21.Text = "CST ICMS:";
            this.layoutControlItem21.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem21.TextToControlDistance = 5;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.comboBoxEdit_CST_IPI;
            this.layoutControlItem20.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem20.CustomizationFormText = "CST IPI:";
            this.layoutControlItem20.Location = new System.Drawing.Point(151, 72);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(729, 24);
            this.layoutControlItem20.Text = "CST IPI:";
            this.layoutControlItem20.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem20.TextToControlDistance = 5;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.comboBoxEdit_CST_PIS;
            this.layoutControlItem22.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem22.CustomizationFormText = "CST PIS:";
            this.layoutControlItem22.Location = new System.Drawing.Point(151, 96);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(729, 24);
            this.layoutControlItem22.Text = "CST PIS:";
            this.layoutControlItem22.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem22.TextToControlDistance = 5;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.comboBoxEdit_CST_COFINS;
            this.layoutControlItem23.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem23.CustomizationFormText = "CST COFINS:";
            this.layoutControlItem23.Location = new System.Drawing.Point(151, 120);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(729, 24);
            this.layoutControlItem23.Text = "CST COFINS:";
            this.layoutControlItem23.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem23.TextToControlDistance = 5;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.textEdit_NCM;
            this.layoutControlItem24.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem24.CustomizationFormText = "NCM:";
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem24.MaxSize = new System.Drawing.Size(169, 24);
            this.layoutControlItem24.MinSize = new System.Drawing.Size(169, 24);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(169, 24);
            this.layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem24.Text = "NCM:";
            this.layoutControlItem24.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem24.TextSize = new System.Drawing.Size(65, 20);
            this.layoutControlItem24.TextToControlDistance = 5;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 168);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(880, 33);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.textEdit_ICMS;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(151, 24);
            this.layoutControlItem15.Text = "%ICMS:";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(65, 20);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.comboBoxEdit_Origem;
            this.layoutControlItem14.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem14.CustomizationFormText = "Origem:";
            this.layoutControlItem14.Location = new System.Drawing.Point(151, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(729, 24);
            this.layoutControlItem14.Text = "Origem:";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.Location = new System.Drawing.Point(169, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(64, 24);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.comboBoxEdit_CSOSN;
            this.layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem9.CustomizationFormText = "CSOSN:";
            this.layoutControlItem9.Location = new System.Drawing.Point(151, 144);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(729, 24);
            this.layoutControlItem9.Text = "CSOSN:";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEdit_Custo;
            this.layoutControlItem11.Location = new System.Drawing.Point(554, 224);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(128, 42);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(128, 42);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(128, 42);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Custo de Reposição:";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(99, 13);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(682, 224);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(77, 42);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.comboBoxEdit_Unidade_Medida;
            this.layoutControlItem25.Location = new System.Drawing.Point(247, 224);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(307, 42);
            this.layoutControlItem25.Text = "Unidade de Medida:";
            this.layoutControlItem25.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem25.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem25.TextSize = new System.Drawing.Size(95, 13);
            this.layoutControlItem25.TextToControlDistance = 5;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // textEdit_Familia
            // 
            this.textEdit_Familia.Location = new System.Drawing.Point(617, 50);
            this.textEdit_Familia.Name = "textEdit_Familia";
            this.textEdit_Familia.Properties.ReadOnly = true;
            this.textEdit_Familia.Size = new System.Drawing.Size(279, 20);
            this.textEdit_Familia.StyleController = this.layoutControl1;
            this.textEdit_Familia.TabIndex = 231;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.textEdit_Familia;
            this.layoutControlItem26.Location = new System.Drawing.Point(554, 44);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(340, 24);
            this.layoutControlItem26.Text = "Família N3:";
            this.layoutControlItem26.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(52, 13);
            this.layoutControlItem26.TextToControlDistance = 5;
            // 
            // frmProduto_Descartavel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(902, 519);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmProduto_Descartavel";
            this.Text = "Produto Descartável";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Unidade_Medida.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ISS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_COFINS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_BC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_SPED.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Natureza.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ref_Fornecedor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao_Tecnica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Padrao_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_PIS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_COFINS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NCM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CSOSN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Familia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Fabricante_searchLookUpEdit caltarixFiltro_Fabricante_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Padrao_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Descricao_Tecnica;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEdit_Ref_Fornecedor;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor_Persistencia_Single;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Natureza;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_Custo;
        private DevExpress.XtraEditors.TextEdit textEdit_Preco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_SPED;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.TextEdit textEdit_ISS;
        private DevExpress.XtraEditors.TextEdit textEdit_COFINS;
        private DevExpress.XtraEditors.TextEdit textEdit_PIS;
        private DevExpress.XtraEditors.TextEdit textEdit_IPI;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_BC;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_IPI;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_ICMS;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_PIS;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_COFINS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.TextEdit textEdit_NCM;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Unidade_Medida;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CSOSN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.TextEdit textEdit_Familia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
    }
}
