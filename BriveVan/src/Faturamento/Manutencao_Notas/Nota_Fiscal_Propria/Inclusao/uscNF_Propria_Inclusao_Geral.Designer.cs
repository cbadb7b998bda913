namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    partial class uscNF_Propria_Inclusao_Geral
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNF_Propria_Inclusao_Geral));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Endereco_Cobranca = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_SUFRAMA = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IE_RG = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CNPJ_CPF = new DevExpress.XtraEditors.TextEdit();
            this.panelControl_Endereco_Comercial = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Detalhes = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup_Tipo_Emitente = new DevExpress.XtraEditors.RadioGroup();
            this.textEdit_Modelo = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.timeEdit_Emissao = new DevExpress.XtraEditors.TimeEdit();
            this.timeEdit_Saida = new DevExpress.XtraEditors.TimeEdit();
            this.dateEdit_Saida = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEdit_Emissao = new DevExpress.XtraEditors.DateEdit();
            this.caltarixFiltro_Filial_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Status = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_tpNFDebito = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_indPres = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_tpNFCredito = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_indIntermed = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Finalidade = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_NFe = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_CNPJ_CPF = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IE_RG = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFiltro_Fornecedor_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
            this.caltarixFiltro_Cliente_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fornecedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Endereco_Cobranca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SUFRAMA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE_RG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ_CPF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Endereco_Comercial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Emitente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Modelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Saida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Saida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Saida.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_tpNFDebito.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_indPres.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_tpNFCredito.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_indIntermed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Finalidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_NFe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CNPJ_CPF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE_RG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.panelControl_Endereco_Cobranca);
            this.layoutControl_Principal.Controls.Add(this.textEdit_SUFRAMA);
            this.layoutControl_Principal.Controls.Add(this.textEdit_IP);
            this.layoutControl_Principal.Controls.Add(this.textEdit_IE_RG);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CNPJ_CPF);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Endereco_Comercial);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Detalhes);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Tipo_Emitente);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Fornecedor_Persistencia_Single);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Cliente_Persistencia_Single);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Modelo);
            this.layoutControl_Principal.Controls.Add(this.checkEdit1);
            this.layoutControl_Principal.Controls.Add(this.timeEdit_Emissao);
            this.layoutControl_Principal.Controls.Add(this.timeEdit_Saida);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Saida);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Serie);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Emissao);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Numero);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Status);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_tpNFDebito);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_indPres);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_tpNFCredito);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_indIntermed);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Finalidade);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(354, 481, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1150, 454);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // panelControl_Endereco_Cobranca
            // 
            this.panelControl_Endereco_Cobranca.Location = new System.Drawing.Point(11, 286);
            this.panelControl_Endereco_Cobranca.Name = "panelControl_Endereco_Cobranca";
            this.panelControl_Endereco_Cobranca.Size = new System.Drawing.Size(928, 81);
            this.panelControl_Endereco_Cobranca.TabIndex = 182;
            // 
            // textEdit_SUFRAMA
            // 
            this.textEdit_SUFRAMA.Location = new System.Drawing.Point(1007, 350);
            this.textEdit_SUFRAMA.Name = "textEdit_SUFRAMA";
            this.textEdit_SUFRAMA.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_SUFRAMA.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_SUFRAMA.Size = new System.Drawing.Size(135, 20);
            this.textEdit_SUFRAMA.StyleController = this.layoutControl_Principal;
            this.textEdit_SUFRAMA.TabIndex = 181;
            // 
            // textEdit_IP
            // 
            this.textEdit_IP.Location = new System.Drawing.Point(1007, 326);
            this.textEdit_IP.Name = "textEdit_IP";
            this.textEdit_IP.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IP.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_IP.Size = new System.Drawing.Size(135, 20);
            this.textEdit_IP.StyleController = this.layoutControl_Principal;
            this.textEdit_IP.TabIndex = 180;
            // 
            // textEdit_IE_RG
            // 
            this.textEdit_IE_RG.Location = new System.Drawing.Point(1007, 302);
            this.textEdit_IE_RG.Name = "textEdit_IE_RG";
            this.textEdit_IE_RG.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IE_RG.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_IE_RG.Size = new System.Drawing.Size(135, 20);
            this.textEdit_IE_RG.StyleController = this.layoutControl_Principal;
            this.textEdit_IE_RG.TabIndex = 179;
            // 
            // textEdit_CNPJ_CPF
            // 
            this.textEdit_CNPJ_CPF.Location = new System.Drawing.Point(1007, 278);
            this.textEdit_CNPJ_CPF.Name = "textEdit_CNPJ_CPF";
            this.textEdit_CNPJ_CPF.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CNPJ_CPF.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CNPJ_CPF.Size = new System.Drawing.Size(135, 20);
            this.textEdit_CNPJ_CPF.StyleController = this.layoutControl_Principal;
            this.textEdit_CNPJ_CPF.TabIndex = 178;
            // 
            // panelControl_Endereco_Comercial
            // 
            this.panelControl_Endereco_Comercial.Location = new System.Drawing.Point(11, 286);
            this.panelControl_Endereco_Comercial.Name = "panelControl_Endereco_Comercial";
            this.panelControl_Endereco_Comercial.Size = new System.Drawing.Size(928, 81);
            this.panelControl_Endereco_Comercial.TabIndex = 177;
            // 
            // simpleButton_Detalhes
            // 
            this.simpleButton_Detalhes.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Detalhes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.simpleButton_Detalhes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Detalhes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Detalhes.ImageOptions.SvgImage")));
            this.simpleButton_Detalhes.Location = new System.Drawing.Point(1051, 216);
            this.simpleButton_Detalhes.Name = "simpleButton_Detalhes";
            this.simpleButton_Detalhes.Size = new System.Drawing.Size(94, 34);
            this.simpleButton_Detalhes.StyleController = this.layoutControl_Principal;
            this.simpleButton_Detalhes.TabIndex = 175;
            this.simpleButton_Detalhes.Text = "Detalhar Cadastro";
            // 
            // radioGroup_Tipo_Emitente
            // 
            this.radioGroup_Tipo_Emitente.EditValue = "CLIENTE";
            this.radioGroup_Tipo_Emitente.Location = new System.Drawing.Point(5, 216);
            this.radioGroup_Tipo_Emitente.Name = "radioGroup_Tipo_Emitente";
            this.radioGroup_Tipo_Emitente.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Tipo_Emitente.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CLIENTE", "Cliente"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("FORNECEDOR", "Fornecedor")});
            this.radioGroup_Tipo_Emitente.Size = new System.Drawing.Size(147, 34);
            this.radioGroup_Tipo_Emitente.StyleController = this.layoutControl_Principal;
            this.radioGroup_Tipo_Emitente.TabIndex = 174;
            // 
            // textEdit_Modelo
            // 
            this.textEdit_Modelo.Location = new System.Drawing.Point(403, 74);
            this.textEdit_Modelo.Name = "textEdit_Modelo";
            this.textEdit_Modelo.Properties.ReadOnly = true;
            this.textEdit_Modelo.Size = new System.Drawing.Size(304, 20);
            this.textEdit_Modelo.StyleController = this.layoutControl_Principal;
            this.textEdit_Modelo.TabIndex = 138;
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(5, 165);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Operação realizada com CONSUMIDOR FINAL | TAG <indFinal>";
            this.checkEdit1.Size = new System.Drawing.Size(1140, 20);
            this.checkEdit1.StyleController = this.layoutControl_Principal;
            this.checkEdit1.TabIndex = 137;
            // 
            // timeEdit_Emissao
            // 
            this.timeEdit_Emissao.EditValue = new System.DateTime(2025, 8, 14, 0, 0, 0, 0);
            this.timeEdit_Emissao.Location = new System.Drawing.Point(903, 26);
            this.timeEdit_Emissao.Name = "timeEdit_Emissao";
            this.timeEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeEdit_Emissao.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.TimeOnlyMaskManager));
            this.timeEdit_Emissao.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.timeEdit_Emissao.Properties.MaskSettings.Set("mask", "t");
            this.timeEdit_Emissao.Properties.TimeEditStyle = DevExpress.XtraEditors.Repository.TimeEditStyle.TouchUI;
            this.timeEdit_Emissao.Size = new System.Drawing.Size(52, 20);
            this.timeEdit_Emissao.StyleController = this.layoutControl_Principal;
            this.timeEdit_Emissao.TabIndex = 136;
            // 
            // timeEdit_Saida
            // 
            this.timeEdit_Saida.EditValue = new System.DateTime(2025, 8, 14, 0, 0, 0, 0);
            this.timeEdit_Saida.Location = new System.Drawing.Point(903, 50);
            this.timeEdit_Saida.Name = "timeEdit_Saida";
            this.timeEdit_Saida.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeEdit_Saida.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.TimeOnlyMaskManager));
            this.timeEdit_Saida.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.timeEdit_Saida.Properties.MaskSettings.Set("mask", "t");
            this.timeEdit_Saida.Properties.TimeEditStyle = DevExpress.XtraEditors.Repository.TimeEditStyle.TouchUI;
            this.timeEdit_Saida.Size = new System.Drawing.Size(52, 20);
            this.timeEdit_Saida.StyleController = this.layoutControl_Principal;
            this.timeEdit_Saida.TabIndex = 134;
            // 
            // dateEdit_Saida
            // 
            this.dateEdit_Saida.EditValue = null;
            this.dateEdit_Saida.Location = new System.Drawing.Point(801, 50);
            this.dateEdit_Saida.Name = "dateEdit_Saida";
            this.dateEdit_Saida.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Saida.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Saida.Size = new System.Drawing.Size(98, 20);
            this.dateEdit_Saida.StyleController = this.layoutControl_Principal;
            this.dateEdit_Saida.TabIndex = 133;
            // 
            // comboBoxEdit_Serie
            // 
            this.comboBoxEdit_Serie.Location = new System.Drawing.Point(79, 74);
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie.Size = new System.Drawing.Size(277, 20);
            this.comboBoxEdit_Serie.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Serie.TabIndex = 132;
            // 
            // dateEdit_Emissao
            // 
            this.dateEdit_Emissao.EditValue = new System.DateTime(2025, 8, 14, 9, 44, 8, 476);
            this.dateEdit_Emissao.Location = new System.Drawing.Point(801, 26);
            this.dateEdit_Emissao.Name = "dateEdit_Emissao";
            this.dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Size = new System.Drawing.Size(98, 20);
            this.dateEdit_Emissao.StyleController = this.layoutControl_Principal;
            this.dateEdit_Emissao.TabIndex = 131;
            // 
            // caltarixFiltro_Filial_searchLookUpEdit
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit.Location = new System.Drawing.Point(79, 26);
            this.caltarixFiltro_Filial_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Name = "caltarixFiltro_Filial_searchLookUpEdit";
            this.caltarixFiltro_Filial_searchLookUpEdit.Size = new System.Drawing.Size(628, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit.TabIndex = 64;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(1015, 50);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Size = new System.Drawing.Size(130, 20);
            this.textEdit_Numero.StyleController = this.layoutControl_Principal;
            this.textEdit_Numero.TabIndex = 5;
            // 
            // comboBoxEdit_Status
            // 
            this.comboBoxEdit_Status.Location = new System.Drawing.Point(1015, 26);
            this.comboBoxEdit_Status.Name = "comboBoxEdit_Status";
            this.comboBoxEdit_Status.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Status.Size = new System.Drawing.Size(130, 20);
            this.comboBoxEdit_Status.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Status.TabIndex = 4;
            // 
            // comboBoxEdit_tpNFDebito
            // 
            this.comboBoxEdit_tpNFDebito.Location = new System.Drawing.Point(142, 141);
            this.comboBoxEdit_tpNFDebito.Name = "comboBoxEdit_tpNFDebito";
            this.comboBoxEdit_tpNFDebito.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_tpNFDebito.Size = new System.Drawing.Size(172, 20);
            this.comboBoxEdit_tpNFDebito.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_tpNFDebito.TabIndex = 135;
            // 
            // comboBoxEdit_indPres
            // 
            this.comboBoxEdit_indPres.Location = new System.Drawing.Point(499, 141);
            this.comboBoxEdit_indPres.Name = "comboBoxEdit_indPres";
            this.comboBoxEdit_indPres.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_indPres.Size = new System.Drawing.Size(307, 20);
            this.comboBoxEdit_indPres.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_indPres.TabIndex = 135;
            // 
            // comboBoxEdit_tpNFCredito
            // 
            this.comboBoxEdit_tpNFCredito.Location = new System.Drawing.Point(318, 141);
            this.comboBoxEdit_tpNFCredito.Name = "comboBoxEdit_tpNFCredito";
            this.comboBoxEdit_tpNFCredito.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_tpNFCredito.Size = new System.Drawing.Size(177, 20);
            this.comboBoxEdit_tpNFCredito.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_tpNFCredito.TabIndex = 135;
            // 
            // comboBoxEdit_indIntermed
            // 
            this.comboBoxEdit_indIntermed.Location = new System.Drawing.Point(810, 141);
            this.comboBoxEdit_indIntermed.Name = "comboBoxEdit_indIntermed";
            this.comboBoxEdit_indIntermed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_indIntermed.Size = new System.Drawing.Size(335, 20);
            this.comboBoxEdit_indIntermed.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_indIntermed.TabIndex = 135;
            // 
            // comboBoxEdit_Finalidade
            // 
            this.comboBoxEdit_Finalidade.Location = new System.Drawing.Point(5, 141);
            this.comboBoxEdit_Finalidade.Name = "comboBoxEdit_Finalidade";
            this.comboBoxEdit_Finalidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Finalidade.Size = new System.Drawing.Size(133, 20);
            this.comboBoxEdit_Finalidade.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Finalidade.TabIndex = 135;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup2,
            this.layoutControlGroup1,
            this.layoutControlGroup_NFe,
            this.layoutControlGroup3});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1150, 454);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 378);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1150, 76);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.emptySpaceItem7,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem10,
            this.emptySpaceItem6,
            this.layoutControlItem9});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(960, 99);
            this.layoutControlGroup2.Text = "Movimento";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.dateEdit_Emissao;
            this.layoutControlItem5.Location = new System.Drawing.Point(712, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(182, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(182, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(182, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Emissão:";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(75, 20);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.comboBoxEdit_Serie;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(351, 24);
            this.layoutControlItem6.Text = "Série:";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(65, 20);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.Location = new System.Drawing.Point(702, 0);
            this.emptySpaceItem7.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem7.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(10, 48);
            this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.dateEdit_Saida;
            this.layoutControlItem7.Location = new System.Drawing.Point(712, 24);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(182, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(182, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(182, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Saída/Entrada:";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(75, 20);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.timeEdit_Saida;
            this.layoutControlItem8.Location = new System.Drawing.Point(894, 24);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(56, 24);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(56, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(56, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Hora:";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.timeEdit_Emissao;
            this.layoutControlItem10.Location = new System.Drawing.Point(894, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(56, 24);
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.Location = new System.Drawing.Point(702, 48);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(248, 24);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEdit_Modelo;
            this.layoutControlItem9.Location = new System.Drawing.Point(351, 48);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(351, 24);
            this.layoutControlItem9.Text = "Modelo:";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(38, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(960, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(190, 99);
            this.layoutControlGroup1.Text = "Situação";
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(180, 24);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEdit_Status;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(180, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(180, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(180, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Status:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(41, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Numero;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(180, 24);
            this.layoutControlItem2.Text = "Número:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(41, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlGroup_NFe
            // 
            this.layoutControlGroup_NFe.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem14,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem15,
            this.layoutControlItem16});
            this.layoutControlGroup_NFe.Location = new System.Drawing.Point(0, 99);
            this.layoutControlGroup_NFe.Name = "layoutControlGroup_NFe";
            this.layoutControlGroup_NFe.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_NFe.Size = new System.Drawing.Size(1150, 91);
            this.layoutControlGroup_NFe.Text = "NF-e";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.comboBoxEdit_tpNFDebito;
            this.layoutControlItem11.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem11.CustomizationFormText = "Tipo Nota Débito <tpNFDebito>";
            this.layoutControlItem11.Location = new System.Drawing.Point(137, 0);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(176, 40);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(176, 40);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(176, 40);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Tipo Nota Débito <tpNFDebito>";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(153, 13);
            this.layoutControlItem11.TextToControlDistance = 3;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.comboBoxEdit_tpNFCredito;
            this.layoutControlItem14.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem14.CustomizationFormText = "Finalidade <finNFe>:";
            this.layoutControlItem14.Location = new System.Drawing.Point(313, 0);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(181, 40);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(181, 40);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(181, 40);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "Tipo Nota Crédito <tpNFCredito>";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(161, 13);
            this.layoutControlItem14.TextToControlDistance = 3;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.comboBoxEdit_indPres;
            this.layoutControlItem12.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem12.CustomizationFormText = "Finalidade <finNFe>:";
            this.layoutControlItem12.Location = new System.Drawing.Point(494, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(311, 40);
            this.layoutControlItem12.Text = "Indicador de Presença <indPres>";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(161, 13);
            this.layoutControlItem12.TextToControlDistance = 3;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkEdit1;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(1144, 24);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.comboBoxEdit_indIntermed;
            this.layoutControlItem15.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem15.CustomizationFormText = "Finalidade <finNFe>:";
            this.layoutControlItem15.Location = new System.Drawing.Point(805, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(339, 40);
            this.layoutControlItem15.Text = "Indicador de intermediador/marketplace <indIntermed>";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(268, 13);
            this.layoutControlItem15.TextToControlDistance = 3;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.comboBoxEdit_Finalidade;
            this.layoutControlItem16.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem16.CustomizationFormText = "Tipo Nota Débito <tpNFDebito>";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(137, 40);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(137, 40);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(137, 40);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "Finalidade <finNFe>";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(98, 13);
            this.layoutControlItem16.TextToControlDistance = 3;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Cliente,
            this.layoutControlItem_Fornecedor,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.tabbedControlGroup1,
            this.layoutControlGroup5});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 190);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(1150, 188);
            this.layoutControlGroup3.Text = "Destinatário / Emitente";
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.radioGroup_Tipo_Emitente;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(151, 38);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(151, 38);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(151, 38);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.simpleButton_Detalhes;
            this.layoutControlItem20.Location = new System.Drawing.Point(1046, 0);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(98, 0);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(98, 1);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(98, 38);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 38);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup4;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(944, 123);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup4,
            this.layoutControlGroup6});
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup4.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup4.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(938, 91);
            this.layoutControlGroup4.Text = "Endereço Comercial";
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.panelControl_Endereco_Comercial;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(11, 11);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem18.Size = new System.Drawing.Size(938, 91);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup6.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup6.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(938, 91);
            this.layoutControlGroup6.Text = "Endereço de Cobrança";
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.panelControl_Endereco_Cobranca;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem17.Size = new System.Drawing.Size(938, 91);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_CNPJ_CPF,
            this.layoutControlItem_IE_RG,
            this.layoutControlItem22,
            this.layoutControlItem23});
            this.layoutControlGroup5.Location = new System.Drawing.Point(944, 38);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(200, 123);
            this.layoutControlGroup5.Text = "Documentos";
            // 
            // layoutControlItem_CNPJ_CPF
            // 
            this.layoutControlItem_CNPJ_CPF.Control = this.textEdit_CNPJ_CPF;
            this.layoutControlItem_CNPJ_CPF.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_CNPJ_CPF.MaxSize = new System.Drawing.Size(194, 24);
            this.layoutControlItem_CNPJ_CPF.MinSize = new System.Drawing.Size(194, 24);
            this.layoutControlItem_CNPJ_CPF.Name = "layoutControlItem_CNPJ_CPF";
            this.layoutControlItem_CNPJ_CPF.Size = new System.Drawing.Size(194, 24);
            this.layoutControlItem_CNPJ_CPF.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_CNPJ_CPF.Text = "CNPJ:";
            this.layoutControlItem_CNPJ_CPF.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_CNPJ_CPF.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem_CNPJ_CPF.TextToControlDistance = 5;
            // 
            // layoutControlItem_IE_RG
            // 
            this.layoutControlItem_IE_RG.Control = this.textEdit_IE_RG;
            this.layoutControlItem_IE_RG.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_IE_RG.Name = "layoutControlItem_IE_RG";
            this.layoutControlItem_IE_RG.Size = new System.Drawing.Size(194, 24);
            this.layoutControlItem_IE_RG.Text = "IE:";
            this.layoutControlItem_IE_RG.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_IE_RG.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem_IE_RG.TextToControlDistance = 5;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.textEdit_IP;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(194, 24);
            this.layoutControlItem22.Text = "IP:";
            this.layoutControlItem22.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem22.TextToControlDistance = 5;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.textEdit_SUFRAMA;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(194, 24);
            this.layoutControlItem23.Text = "SUFRAMA:";
            this.layoutControlItem23.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem23.TextToControlDistance = 5;
            // 
            // caltarixFiltro_Fornecedor_Persistencia_Single
            // 
            this.caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor = null;
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Location = new System.Drawing.Point(592, 216);
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Name = "caltarixFiltro_Fornecedor_Persistencia_Single";
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Size = new System.Drawing.Size(455, 34);
            this.caltarixFiltro_Fornecedor_Persistencia_Single.TabIndex = 173;
            // 
            // caltarixFiltro_Cliente_Persistencia_Single
            // 
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = null;
            this.caltarixFiltro_Cliente_Persistencia_Single.Location = new System.Drawing.Point(156, 216);
            this.caltarixFiltro_Cliente_Persistencia_Single.Name = "caltarixFiltro_Cliente_Persistencia_Single";
            this.caltarixFiltro_Cliente_Persistencia_Single.Size = new System.Drawing.Size(432, 34);
            this.caltarixFiltro_Cliente_Persistencia_Single.TabIndex = 139;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.caltarixFiltro_Filial_searchLookUpEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(702, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Filial:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(65, 20);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem_Cliente
            // 
            this.layoutControlItem_Cliente.Control = this.caltarixFiltro_Cliente_Persistencia_Single;
            this.layoutControlItem_Cliente.Location = new System.Drawing.Point(151, 0);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Size = new System.Drawing.Size(436, 38);
            this.layoutControlItem_Cliente.TextVisible = false;
            // 
            // layoutControlItem_Fornecedor
            // 
            this.layoutControlItem_Fornecedor.Control = this.caltarixFiltro_Fornecedor_Persistencia_Single;
            this.layoutControlItem_Fornecedor.Location = new System.Drawing.Point(587, 0);
            this.layoutControlItem_Fornecedor.Name = "layoutControlItem_Fornecedor";
            this.layoutControlItem_Fornecedor.Size = new System.Drawing.Size(459, 38);
            this.layoutControlItem_Fornecedor.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // caltarixFiltro_Tipo_Movimento_searchLookUpEdit
            // 
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Opcao_Selecionada = BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Movimentos_Todos;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Buscar = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Location = new System.Drawing.Point(79, 50);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Name = "caltarixFiltro_Tipo_Movimento_searchLookUpEdit";
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Size = new System.Drawing.Size(628, 20);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.TabIndex = 130;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(702, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Movimento:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(65, 20);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // uscNF_Propria_Inclusao_Geral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscNF_Propria_Inclusao_Geral";
            this.Size = new System.Drawing.Size(1150, 454);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Endereco_Cobranca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SUFRAMA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE_RG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ_CPF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Endereco_Comercial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Emitente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Modelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Saida.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Saida.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Saida.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_tpNFDebito.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_indPres.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_tpNFCredito.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_indIntermed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Finalidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_NFe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CNPJ_CPF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE_RG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Status;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.TimeEdit timeEdit_Saida;
        private DevExpress.XtraEditors.DateEdit dateEdit_Saida;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraEditors.TimeEdit timeEdit_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_NFe;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_tpNFDebito;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_indPres;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_tpNFCredito;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_indIntermed;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Finalidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Modelo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo_Emitente;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor_Persistencia_Single;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente_Persistencia_Single;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fornecedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.PanelControl panelControl_Endereco_Comercial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.TextEdit textEdit_SUFRAMA;
        private DevExpress.XtraEditors.TextEdit textEdit_IP;
        private DevExpress.XtraEditors.TextEdit textEdit_IE_RG;
        private DevExpress.XtraEditors.TextEdit textEdit_CNPJ_CPF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CNPJ_CPF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IE_RG;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.PanelControl panelControl_Endereco_Cobranca;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
    }
}
