namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
    partial class frmGerador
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
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Modelo_Fiscal = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.labelControl_Modelo_Fiscal = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Modo_Produto = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_SPED_Tipo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixFiltro_Grupo_Produto_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Grupo_Produto_searchLookUpEdit();
            this.caltarixFiltro_Fabricante_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fabricante_searchLookUpEdit();
            this.caltarixFiltro_Tipo_Produto_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Produto_searchLookUpEdit();
            this.caltarixFiltro_Familia_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Familia_searchLookUpEdit();
            this.comboBoxEdit_UN = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixSessaoDetalhe_Alteracao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.textEdit_Data_Inativacao = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Ordem = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ID = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_TAG = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modo_Produto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SPED_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data_Inativacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ordem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TAG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Modo_Produto);
            this.layoutControl1.Controls.Add(this.labelControl_Modelo_Fiscal);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Modelo_Fiscal);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_SPED_Tipo);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Grupo_Produto_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Fabricante_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Tipo_Produto_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Familia_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_UN);
            this.layoutControl1.Controls.Add(this.caltarixSessaoDetalhe_Alteracao);
            this.layoutControl1.Controls.Add(this.textEdit_Data_Inativacao);
            this.layoutControl1.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl1.Controls.Add(this.textEdit_Ordem);
            this.layoutControl1.Controls.Add(this.textEdit_Nome);
            this.layoutControl1.Controls.Add(this.textEdit_ID);
            this.layoutControl1.Controls.Add(this.textEdit_TAG);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(681, 465);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Modo_Produto
            // 
            this.comboBoxEdit_Modo_Produto.Location = new System.Drawing.Point(116, 405);
            this.comboBoxEdit_Modo_Produto.Name = "comboBoxEdit_Modo_Produto";
            this.comboBoxEdit_Modo_Produto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Modo_Produto.Size = new System.Drawing.Size(541, 20);
            this.comboBoxEdit_Modo_Produto.StyleController = this.layoutControl1;
            this.comboBoxEdit_Modo_Produto.TabIndex = 243;
            // 
            // labelControl_Modelo_Fiscal
            // 
            this.labelControl_Modelo_Fiscal.Appearance.Options.UseTextOptions = true;
            this.labelControl_Modelo_Fiscal.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Modelo_Fiscal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Modelo_Fiscal.Location = new System.Drawing.Point(24, 361);
            this.labelControl_Modelo_Fiscal.Name = "labelControl_Modelo_Fiscal";
            this.labelControl_Modelo_Fiscal.Padding = new System.Windows.Forms.Padding(85, 0, 0, 0);
            this.labelControl_Modelo_Fiscal.Size = new System.Drawing.Size(633, 39);
            this.labelControl_Modelo_Fiscal.StyleController = this.layoutControl1;
            this.labelControl_Modelo_Fiscal.TabIndex = 242;
            this.labelControl_Modelo_Fiscal.Text = "Produto de onde o produto gerado copia toda a classificação fiscal: NCM, CEST, origem, CST e alíquotas de ICMS, PIS, COFINS e IPI, enquadramento do IPI, CSOSN, IBS/CBS, IVA e diferenciador fiscal. Em branco, esses dados vêm do primeiro item da estrutura do produto gerado.";
            // 
            // caltarixFiltro_Modelo_Fiscal
            // 
            this.caltarixFiltro_Modelo_Fiscal.CALTARIX_Produto = null;
            this.caltarixFiltro_Modelo_Fiscal.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Modelo_Fiscal.Location = new System.Drawing.Point(116, 337);
            this.caltarixFiltro_Modelo_Fiscal.Name = "caltarixFiltro_Modelo_Fiscal";
            this.caltarixFiltro_Modelo_Fiscal.Size = new System.Drawing.Size(541, 20);
            this.caltarixFiltro_Modelo_Fiscal.TabIndex = 241;
            // 
            // comboBoxEdit_SPED_Tipo
            // 
            this.comboBoxEdit_SPED_Tipo.Location = new System.Drawing.Point(116, 313);
            this.comboBoxEdit_SPED_Tipo.Name = "comboBoxEdit_SPED_Tipo";
            this.comboBoxEdit_SPED_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_SPED_Tipo.Size = new System.Drawing.Size(541, 20);
            this.comboBoxEdit_SPED_Tipo.StyleController = this.layoutControl1;
            this.comboBoxEdit_SPED_Tipo.TabIndex = 240;
            // 
            // caltarixFiltro_Grupo_Produto_searchLookUpEdit
            // 
            this.caltarixFiltro_Grupo_Produto_searchLookUpEdit.Caminho = "";
            this.caltarixFiltro_Grupo_Produto_searchLookUpEdit.Classificacao = "";
            this.caltarixFiltro_Grupo_Produto_searchLookUpEdit.Grupo_Produto = null;
            this.caltarixFiltro_Grupo_Produto_searchLookUpEdit.Grupo_Produto_ID = int.MinValue;
            this.caltarixFiltro_Grupo_Produto_searchLookUpEdit.Location = new System.Drawing.Point(116, 241);
            this.caltarixFiltro_Grupo_Produto_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Grupo_Produto_searchLookUpEdit.Name = "caltarixFiltro_Grupo_Produto_searchLookUpEdit";
            this.caltarixFiltro_Grupo_Produto_searchLookUpEdit.Size = new System.Drawing.Size(541, 20);
            this.caltarixFiltro_Grupo_Produto_searchLookUpEdit.TabIndex = 239;
            // 
            // caltarixFiltro_Fabricante_searchLookUpEdit
            // 
            this.caltarixFiltro_Fabricante_searchLookUpEdit.Fabricante = null;
            this.caltarixFiltro_Fabricante_searchLookUpEdit.Location = new System.Drawing.Point(116, 289);
            this.caltarixFiltro_Fabricante_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Fabricante_searchLookUpEdit.Name = "caltarixFiltro_Fabricante_searchLookUpEdit";
            this.caltarixFiltro_Fabricante_searchLookUpEdit.Size = new System.Drawing.Size(541, 20);
            this.caltarixFiltro_Fabricante_searchLookUpEdit.TabIndex = 238;
            // 
            // caltarixFiltro_Tipo_Produto_searchLookUpEdit
            // 
            this.caltarixFiltro_Tipo_Produto_searchLookUpEdit.Location = new System.Drawing.Point(116, 265);
            this.caltarixFiltro_Tipo_Produto_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Tipo_Produto_searchLookUpEdit.Name = "caltarixFiltro_Tipo_Produto_searchLookUpEdit";
            this.caltarixFiltro_Tipo_Produto_searchLookUpEdit.Size = new System.Drawing.Size(541, 20);
            this.caltarixFiltro_Tipo_Produto_searchLookUpEdit.TabIndex = 237;
            this.caltarixFiltro_Tipo_Produto_searchLookUpEdit.Tipo_Produto_Pkey = "";
            // 
            // caltarixFiltro_Familia_searchLookUpEdit
            // 
            this.caltarixFiltro_Familia_searchLookUpEdit.Descricao = "";
            this.caltarixFiltro_Familia_searchLookUpEdit.Familia_Pkey = "";
            this.caltarixFiltro_Familia_searchLookUpEdit.Location = new System.Drawing.Point(116, 217);
            this.caltarixFiltro_Familia_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Familia_searchLookUpEdit.Name = "caltarixFiltro_Familia_searchLookUpEdit";
            this.caltarixFiltro_Familia_searchLookUpEdit.Size = new System.Drawing.Size(541, 20);
            this.caltarixFiltro_Familia_searchLookUpEdit.TabIndex = 182;
            // 
            // comboBoxEdit_UN
            // 
            this.comboBoxEdit_UN.Location = new System.Drawing.Point(116, 193);
            this.comboBoxEdit_UN.Name = "comboBoxEdit_UN";
            this.comboBoxEdit_UN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_UN.Size = new System.Drawing.Size(541, 20);
            this.comboBoxEdit_UN.StyleController = this.layoutControl1;
            this.comboBoxEdit_UN.TabIndex = 168;
            // 
            // caltarixSessaoDetalhe_Alteracao
            // 
            this.caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = new System.DateTime(((long)(0)));
            this.caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = null;
            this.caltarixSessaoDetalhe_Alteracao.Location = new System.Drawing.Point(104, 441);
            this.caltarixSessaoDetalhe_Alteracao.Name = "caltarixSessaoDetalhe_Alteracao";
            this.caltarixSessaoDetalhe_Alteracao.Size = new System.Drawing.Size(565, 20);
            this.caltarixSessaoDetalhe_Alteracao.TabIndex = 167;
            // 
            // textEdit_Data_Inativacao
            // 
            this.textEdit_Data_Inativacao.Location = new System.Drawing.Point(509, 12);
            this.textEdit_Data_Inativacao.Name = "textEdit_Data_Inativacao";
            this.textEdit_Data_Inativacao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Data_Inativacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Data_Inativacao.Properties.ReadOnly = true;
            this.textEdit_Data_Inativacao.Size = new System.Drawing.Size(160, 20);
            this.textEdit_Data_Inativacao.StyleController = this.layoutControl1;
            this.textEdit_Data_Inativacao.TabIndex = 10;
            this.textEdit_Data_Inativacao.TabStop = false;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(104, 84);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(565, 72);
            this.memoEdit_Observacoes.StyleController = this.layoutControl1;
            this.memoEdit_Observacoes.TabIndex = 9;
            // 
            // textEdit_Ordem
            // 
            this.textEdit_Ordem.Location = new System.Drawing.Point(303, 36);
            this.textEdit_Ordem.Name = "textEdit_Ordem";
            this.textEdit_Ordem.Size = new System.Drawing.Size(67, 20);
            this.textEdit_Ordem.StyleController = this.layoutControl1;
            this.textEdit_Ordem.TabIndex = 6;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(104, 60);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(565, 20);
            this.textEdit_Nome.StyleController = this.layoutControl1;
            this.textEdit_Nome.TabIndex = 5;
            // 
            // textEdit_ID
            // 
            this.textEdit_ID.Location = new System.Drawing.Point(104, 12);
            this.textEdit_ID.Name = "textEdit_ID";
            this.textEdit_ID.Properties.ReadOnly = true;
            this.textEdit_ID.Size = new System.Drawing.Size(97, 20);
            this.textEdit_ID.StyleController = this.layoutControl1;
            this.textEdit_ID.TabIndex = 4;
            this.textEdit_ID.TabStop = false;
            // 
            // textEdit_TAG
            // 
            this.textEdit_TAG.Location = new System.Drawing.Point(104, 36);
            this.textEdit_TAG.Name = "textEdit_TAG";
            this.textEdit_TAG.Size = new System.Drawing.Size(97, 20);
            this.textEdit_TAG.StyleController = this.layoutControl1;
            this.textEdit_TAG.TabIndex = 1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem7,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.emptySpaceItem3,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 0);
            this.Root.Size = new System.Drawing.Size(681, 465);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_TAG;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(193, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(193, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(193, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "TAG";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Nome;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(661, 24);
            this.layoutControlItem3.Text = "Nome:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Ordem;
            this.layoutControlItem4.Location = new System.Drawing.Point(193, 24);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(169, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(169, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(169, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Ordem de Exibição:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(93, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.memoEdit_Observacoes;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(106, 20);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(661, 76);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Observações:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_ID;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(193, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(193, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(193, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "ID:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(80, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(362, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(299, 24);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(193, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(218, 24);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEdit_Data_Inativacao;
            this.layoutControlItem8.Location = new System.Drawing.Point(411, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(250, 24);
            this.layoutControlItem8.Text = "Data Inativação:";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(81, 13);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.caltarixSessaoDetalhe_Alteracao;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 429);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(661, 26);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Ult. Alteração:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem12,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 148);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(661, 281);
            this.layoutControlGroup1.Text = "Padrão para o Produto Acabado:";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.comboBoxEdit_UN;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem10.Text = "Unidade:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.caltarixFiltro_Familia_searchLookUpEdit;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(215, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Família:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.caltarixFiltro_Tipo_Produto_searchLookUpEdit;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Tipo de Produto:";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.caltarixFiltro_Fabricante_searchLookUpEdit;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(215, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "Fabricante:";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.caltarixFiltro_Grupo_Produto_searchLookUpEdit;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(215, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "Grupo:";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.comboBoxEdit_SPED_Tipo;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem15.Text = "SPED Tipo:";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.caltarixFiltro_Modelo_Fiscal;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(215, 24);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "Modelo Fiscal:";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.labelControl_Modelo_Fiscal;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(637, 44);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.comboBoxEdit_Modo_Produto;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 212);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem18.Text = "Modo:";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(80, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmGerador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 465);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmGerador";
            this.Text = "Configurador de Produto - Gerador";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modo_Produto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SPED_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data_Inativacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ordem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TAG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_TAG;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_Ordem;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.TextEdit textEdit_ID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEdit_Data_Inativacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Alteracao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UN;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Familia_searchLookUpEdit caltarixFiltro_Familia_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Produto_searchLookUpEdit caltarixFiltro_Tipo_Produto_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Fabricante_searchLookUpEdit caltarixFiltro_Fabricante_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Grupo_Produto_searchLookUpEdit caltarixFiltro_Grupo_Produto_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SPED_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Modelo_Fiscal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.LabelControl labelControl_Modelo_Fiscal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Modo_Produto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
    }
}
