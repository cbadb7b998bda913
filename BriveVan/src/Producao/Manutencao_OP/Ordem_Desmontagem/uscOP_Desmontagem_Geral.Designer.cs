namespace BriveVan.Producao.Manutencao_OP.Ordem_Desmontagem
{
    partial class uscOP_Desmontagem_Geral
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscOP_Desmontagem_Geral));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Item = new DevExpress.XtraEditors.XtraUserControl();
            this.comboBoxEdit_Tipo_Ordem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_MP = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_PA = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Produto_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Emissao = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEdit_Status_Ordem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.radioGroup_Codificacao = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Itens = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Movimentos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl_Principal.BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            this.comboBoxEdit_Tipo_Ordem.Properties.BeginInit();
            this.memoEdit_Observacoes.Properties.BeginInit();
            this.textEdit_Quantidade.Properties.BeginInit();
            this.textEdit_Codigo.Properties.BeginInit();
            this.dateEdit_Emissao.Properties.BeginInit();
            this.dateEdit_Emissao.Properties.CalendarTimeProperties.BeginInit();
            this.comboBoxEdit_Status_Ordem.Properties.BeginInit();
            this.radioGroup_Codificacao.Properties.BeginInit();
            this.Root.BeginInit();
            this.emptySpaceItem2.BeginInit();
            this.layoutControlGroup1.BeginInit();
            this.layoutControlItem1.BeginInit();
            this.layoutControlItem5.BeginInit();
            this.layoutControlGroup2.BeginInit();
            this.layoutControlItem13.BeginInit();
            this.layoutControlGroup3.BeginInit();
            this.layoutControlItem3.BeginInit();
            this.layoutControlGroup4.BeginInit();
            this.layoutControlItem4.BeginInit();
            this.layoutControlGroup5.BeginInit();
            this.layoutControlItem6.BeginInit();
            this.layoutControlItem7.BeginInit();
            this.tabbedControlGroup1.BeginInit();
            this.layoutControlGroup7.BeginInit();
            this.layoutControlGroup8.BeginInit();
            this.layoutControlItem10.BeginInit();
            this.layoutControlGroup9.BeginInit();
            this.layoutControlItem11.BeginInit();
            this.layoutControlGroup10.BeginInit();
            this.layoutControlItem12.BeginInit();
            this.layoutControlGroup_Itens.BeginInit();
            this.layoutControlItem2.BeginInit();
            this.layoutControlGroup_Movimentos.BeginInit();
            this.layoutControlItem8.BeginInit();
            this.layoutControlItem9.BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Item);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tipo_Ordem);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Almoxarifado_searchLookUpEdit_MP);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Almoxarifado_searchLookUpEdit_PA);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Single);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Emissao);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Status_Ordem);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Codificacao);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(134, 1389, 872, 567);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1014, 462);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_Item
            // 
            this.xtraUserControl_Item.Location = new System.Drawing.Point(8, 146);
            this.xtraUserControl_Item.Name = "xtraUserControl_Item";
            this.xtraUserControl_Item.Size = new System.Drawing.Size(998, 308);
            this.xtraUserControl_Item.TabIndex = 136;
            // 
            // comboBoxEdit_Tipo_Ordem
            // 
            this.comboBoxEdit_Tipo_Ordem.Location = new System.Drawing.Point(293, 29);
            this.comboBoxEdit_Tipo_Ordem.Name = "comboBoxEdit_Tipo_Ordem";
            this.comboBoxEdit_Tipo_Ordem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Ordem.Size = new System.Drawing.Size(197, 20);
            this.comboBoxEdit_Tipo_Ordem.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Tipo_Ordem.TabIndex = 135;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(11, 263);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(992, 188);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacoes.TabIndex = 134;
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit_MP
            // 
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_MP.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_MP.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_MP.Location = new System.Drawing.Point(627, 203);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_MP.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_MP.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit_MP";
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_MP.Size = new System.Drawing.Size(367, 20);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_MP.TabIndex = 133;
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit_PA
            // 
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_PA.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_PA.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_PA.Location = new System.Drawing.Point(126, 203);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_PA.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_PA.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit_PA";
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_PA.Size = new System.Drawing.Size(367, 20);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_PA.TabIndex = 132;
            // 
            // textEdit_Quantidade
            // 
            this.textEdit_Quantidade.Location = new System.Drawing.Point(940, 83);
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Size = new System.Drawing.Size(69, 20);
            this.textEdit_Quantidade.StyleController = this.layoutControl_Principal;
            this.textEdit_Quantidade.TabIndex = 27;
            // 
            // caltarixFiltro_Produto_Persistencia_Single
            // 
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Produto_Persistencia_Single.Location = new System.Drawing.Point(52, 83);
            this.caltarixFiltro_Produto_Persistencia_Single.Name = "caltarixFiltro_Produto_Persistencia_Single";
            this.caltarixFiltro_Produto_Persistencia_Single.Size = new System.Drawing.Size(819, 20);
            this.caltarixFiltro_Produto_Persistencia_Single.TabIndex = 26;
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(168, 29);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Codigo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Codigo.Properties.MaxLength = 10;
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(109, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_Codigo.TabIndex = 8;
            // 
            // dateEdit_Emissao
            // 
            this.dateEdit_Emissao.EditValue = null;
            this.dateEdit_Emissao.Location = new System.Drawing.Point(890, 29);
            this.dateEdit_Emissao.Name = "dateEdit_Emissao";
            this.dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Size = new System.Drawing.Size(116, 20);
            this.dateEdit_Emissao.StyleController = this.layoutControl_Principal;
            this.dateEdit_Emissao.TabIndex = 7;
            // 
            // comboBoxEdit_Status_Ordem
            // 
            this.comboBoxEdit_Status_Ordem.Location = new System.Drawing.Point(506, 29);
            this.comboBoxEdit_Status_Ordem.Name = "comboBoxEdit_Status_Ordem";
            this.comboBoxEdit_Status_Ordem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Status_Ordem.Size = new System.Drawing.Size(185, 20);
            this.comboBoxEdit_Status_Ordem.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Status_Ordem.TabIndex = 6;
            // 
            // radioGroup_Codificacao
            // 
            this.radioGroup_Codificacao.EditValue = "AUTOMATICA";
            this.radioGroup_Codificacao.Location = new System.Drawing.Point(5, 26);
            this.radioGroup_Codificacao.Name = "radioGroup_Codificacao";
            this.radioGroup_Codificacao.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Left;
            this.radioGroup_Codificacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("AUTOMATICA", "Automática"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("MANUAL", "Manual")});
            this.radioGroup_Codificacao.Size = new System.Drawing.Size(156, 26);
            this.radioGroup_Codificacao.StyleController = this.layoutControl_Principal;
            this.radioGroup_Codificacao.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup4,
            this.layoutControlGroup5,
            this.tabbedControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1014, 462);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(699, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(183, 57);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(285, 57);
            this.layoutControlGroup1.Text = "Ordem de Desmontagem Nº";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.radioGroup_Codificacao;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(160, 30);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(160, 30);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(160, 30);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_Codigo;
            this.layoutControlItem5.Location = new System.Drawing.Point(160, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(119, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(119, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem5.Size = new System.Drawing.Size(119, 30);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13});
            this.layoutControlGroup2.Location = new System.Drawing.Point(285, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(213, 57);
            this.layoutControlGroup2.Text = "Tipo de Ordem";
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.comboBoxEdit_Tipo_Ordem;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem13.Size = new System.Drawing.Size(207, 30);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup3.Location = new System.Drawing.Point(498, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(201, 57);
            this.layoutControlGroup3.Text = "Status Manual";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.comboBoxEdit_Status_Ordem;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem3.Size = new System.Drawing.Size(195, 30);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup4.Location = new System.Drawing.Point(882, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(132, 57);
            this.layoutControlGroup4.Text = "Emissão";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.dateEdit_Emissao;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(126, 30);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(126, 30);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem4.Size = new System.Drawing.Size(126, 30);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 57);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(1014, 51);
            this.layoutControlGroup5.Text = "Item de Origem - Registro K210";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.caltarixFiltro_Produto_Persistencia_Single;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(870, 24);
            this.layoutControlItem6.Text = "Produto:";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(42, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit_Quantidade;
            this.layoutControlItem7.Location = new System.Drawing.Point(870, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(138, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(138, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(138, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Quantidade:";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 108);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup7;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(1014, 354);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup7,
            this.layoutControlGroup_Itens,
            this.layoutControlGroup_Movimentos});
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup7.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup7.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup8,
            this.layoutControlGroup9,
            this.layoutControlGroup10});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Size = new System.Drawing.Size(1002, 312);
            this.layoutControlGroup7.Text = "Geral";
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem10});
            this.layoutControlGroup8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.Size = new System.Drawing.Size(501, 93);
            this.layoutControlGroup8.Text = "Saída no Estoque";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.caltarixFiltro_Almoxarifado_searchLookUpEdit_PA;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(210, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(477, 24);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "Almoxarifado:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(94, 13);
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem11});
            this.layoutControlGroup9.Location = new System.Drawing.Point(501, 0);
            this.layoutControlGroup9.Name = "layoutControlGroup9";
            this.layoutControlGroup9.Size = new System.Drawing.Size(501, 93);
            this.layoutControlGroup9.Text = "Entrada no Estoque";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.caltarixFiltro_Almoxarifado_searchLookUpEdit_MP;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(210, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(477, 24);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Almoxarifado:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(94, 13);
            // 
            // layoutControlGroup10
            // 
            this.layoutControlGroup10.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12});
            this.layoutControlGroup10.Location = new System.Drawing.Point(0, 93);
            this.layoutControlGroup10.Name = "layoutControlGroup10";
            this.layoutControlGroup10.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup10.Size = new System.Drawing.Size(1002, 219);
            this.layoutControlGroup10.Text = "Observações";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.memoEdit_Observacoes;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(996, 192);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlGroup_Itens
            // 
            this.layoutControlGroup_Itens.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Itens.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Itens.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Itens.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup_Itens.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Itens.Name = "layoutControlGroup_Itens";
            this.layoutControlGroup_Itens.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Itens.Size = new System.Drawing.Size(1002, 312);
            this.layoutControlGroup_Itens.Text = "Itens de Destino - Registro K215";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Item;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1002, 312);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup_Movimentos
            // 
            this.layoutControlGroup_Movimentos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Movimentos.Name = "layoutControlGroup_Movimentos";
            this.layoutControlGroup_Movimentos.Size = new System.Drawing.Size(1002, 312);
            this.layoutControlGroup_Movimentos.Text = "Movimentações";
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada
            // 
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.CALTARIX_Opcao_Selecionada = BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Nao_Selecionado;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.CALTARIX_Permitir_Opcao_Buscar = false;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.CALTARIX_Tipo_Movimento = null;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.Location = new System.Drawing.Point(627, 179);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.Name = "caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada";
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.Size = new System.Drawing.Size(367, 20);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.TabIndex = 131;
            // 
            // caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida
            // 
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.CALTARIX_Opcao_Selecionada = BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Nao_Selecionado;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.CALTARIX_Permitir_Opcao_Buscar = false;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.CALTARIX_Tipo_Movimento = null;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.Location = new System.Drawing.Point(126, 179);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.Name = "caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida";
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.Size = new System.Drawing.Size(367, 20);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.TabIndex = 130;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida;
            this.layoutControlItem8.CustomizationFormText = "Movimento de Saída do Item Desmontado:";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(203, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(477, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Tipo de Movimento:";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(94, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(210, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(477, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Tipo de Movimento:";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(94, 13);
            // 
            // uscOP_Desmontagem_Geral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscOP_Desmontagem_Geral";
            this.Size = new System.Drawing.Size(1014, 462);
            this.layoutControl_Principal.EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.comboBoxEdit_Tipo_Ordem.Properties.EndInit();
            this.memoEdit_Observacoes.Properties.EndInit();
            this.textEdit_Quantidade.Properties.EndInit();
            this.textEdit_Codigo.Properties.EndInit();
            this.dateEdit_Emissao.Properties.CalendarTimeProperties.EndInit();
            this.dateEdit_Emissao.Properties.EndInit();
            this.comboBoxEdit_Status_Ordem.Properties.EndInit();
            this.radioGroup_Codificacao.Properties.EndInit();
            this.Root.EndInit();
            this.emptySpaceItem2.EndInit();
            this.layoutControlGroup1.EndInit();
            this.layoutControlItem1.EndInit();
            this.layoutControlItem5.EndInit();
            this.layoutControlGroup2.EndInit();
            this.layoutControlItem13.EndInit();
            this.layoutControlGroup3.EndInit();
            this.layoutControlItem3.EndInit();
            this.layoutControlGroup4.EndInit();
            this.layoutControlItem4.EndInit();
            this.layoutControlGroup5.EndInit();
            this.layoutControlItem6.EndInit();
            this.layoutControlItem7.EndInit();
            this.tabbedControlGroup1.EndInit();
            this.layoutControlGroup7.EndInit();
            this.layoutControlGroup8.EndInit();
            this.layoutControlItem10.EndInit();
            this.layoutControlGroup9.EndInit();
            this.layoutControlItem11.EndInit();
            this.layoutControlGroup10.EndInit();
            this.layoutControlItem12.EndInit();
            this.layoutControlGroup_Itens.EndInit();
            this.layoutControlItem2.EndInit();
            this.layoutControlGroup_Movimentos.EndInit();
            this.layoutControlItem8.EndInit();
            this.layoutControlItem9.EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
