namespace BriveVan._Painel_Controle.Serie_Fiscal {
    partial class frmSeries_Fiscal {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Mofi;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Padrao_NFSe;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Orientacao_Danfe;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Modelo;
        private DevExpress.XtraEditors.TextEdit textEdit_RPT;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.MemoEdit memoEdit_URL;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Inativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Print_Selo_Number;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Print_Auto;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Show_Print;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Padrao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private Componentes.Filtros.CALTARIXFiltro_Email_Conta_searchLookUpEdit caltarixFiltro_Email_Conta_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Anexar_PDF;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Anexar_XML;
        private Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit caltarixFiltro_Email_Template_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Anexar_Boletos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Anexar_Boletos = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_Anexar_PDF = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Anexar_XML = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Print_Selo_Number = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Print_Auto = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Show_Print = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Padrao = new DevExpress.XtraEditors.CheckEdit();
            this.memoEdit_URL = new DevExpress.XtraEditors.MemoEdit();
            this.checkEdit_Inativo = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Mofi = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Padrao_NFSe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Orientacao_Danfe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Modelo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_RPT = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFiltro_Email_Template_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit();
            this.caltarixFiltro_Email_Conta_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Conta_searchLookUpEdit();
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Anexar_Boletos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Anexar_PDF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Anexar_XML.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Print_Selo_Number.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Print_Auto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Show_Print.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Padrao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_URL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Mofi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Padrao_NFSe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Orientacao_Danfe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RPT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Anexar_Boletos);
            this.layoutControl1.Controls.Add(this.checkEdit_Anexar_PDF);
            this.layoutControl1.Controls.Add(this.checkEdit_Anexar_XML);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Email_Template_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Email_Conta_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit_Filial);
            this.layoutControl1.Controls.Add(this.checkEdit_Print_Selo_Number);
            this.layoutControl1.Controls.Add(this.checkEdit_Print_Auto);
            this.layoutControl1.Controls.Add(this.checkEdit_Show_Print);
            this.layoutControl1.Controls.Add(this.checkEdit_Padrao);
            this.layoutControl1.Controls.Add(this.memoEdit_URL);
            this.layoutControl1.Controls.Add(this.checkEdit_Inativo);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Mofi);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Padrao_NFSe);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Orientacao_Danfe);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Serie);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Modelo);
            this.layoutControl1.Controls.Add(this.textEdit_RPT);
            this.layoutControl1.Controls.Add(this.textEdit_Nome);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1204, 211, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(507, 587);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Anexar_Boletos
            // 
            this.comboBoxEdit_Anexar_Boletos.Location = new System.Drawing.Point(120, 528);
            this.comboBoxEdit_Anexar_Boletos.Name = "comboBoxEdit_Anexar_Boletos";
            this.comboBoxEdit_Anexar_Boletos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Anexar_Boletos.Size = new System.Drawing.Size(372, 20);
            this.comboBoxEdit_Anexar_Boletos.StyleController = this.layoutControl1;
            this.comboBoxEdit_Anexar_Boletos.TabIndex = 25;
            // 
            // checkEdit_Anexar_PDF
            // 
            this.checkEdit_Anexar_PDF.Location = new System.Drawing.Point(206, 552);
            this.checkEdit_Anexar_PDF.Name = "checkEdit_Anexar_PDF";
            this.checkEdit_Anexar_PDF.Properties.Caption = "Anexar PDF se aplicável";
            this.checkEdit_Anexar_PDF.Size = new System.Drawing.Size(286, 20);
            this.checkEdit_Anexar_PDF.StyleController = this.layoutControl1;
            this.checkEdit_Anexar_PDF.TabIndex = 22;
            // 
            // checkEdit_Anexar_XML
            // 
            this.checkEdit_Anexar_XML.Location = new System.Drawing.Point(15, 552);
            this.checkEdit_Anexar_XML.Name = "checkEdit_Anexar_XML";
            this.checkEdit_Anexar_XML.Properties.Caption = "Anexar XML se aplicável";
            this.checkEdit_Anexar_XML.Size = new System.Drawing.Size(187, 20);
            this.checkEdit_Anexar_XML.StyleController = this.layoutControl1;
            this.checkEdit_Anexar_XML.TabIndex = 21;
            // 
            // checkEdit_Print_Selo_Number
            // 
            this.checkEdit_Print_Selo_Number.Location = new System.Drawing.Point(15, 345);
            this.checkEdit_Print_Selo_Number.Name = "checkEdit_Print_Selo_Number";
            this.checkEdit_Print_Selo_Number.Properties.Caption = "Utilizar mesmo Número do Pedido no Modelo Livre";
            this.checkEdit_Print_Selo_Number.Size = new System.Drawing.Size(477, 20);
            this.checkEdit_Print_Selo_Number.StyleController = this.layoutControl1;
            this.checkEdit_Print_Selo_Number.TabIndex = 16;
            // 
            // checkEdit_Print_Auto
            // 
            this.checkEdit_Print_Auto.Location = new System.Drawing.Point(15, 321);
            this.checkEdit_Print_Auto.Name = "checkEdit_Print_Auto";
            this.checkEdit_Print_Auto.Properties.Caption = "Chamar impressão automaticamente após faturamento";
            this.checkEdit_Print_Auto.Size = new System.Drawing.Size(477, 20);
            this.checkEdit_Print_Auto.StyleController = this.layoutControl1;
            this.checkEdit_Print_Auto.TabIndex = 15;
            // 
            // checkEdit_Show_Print
            // 
            this.checkEdit_Show_Print.Location = new System.Drawing.Point(15, 297);
            this.checkEdit_Show_Print.Name = "checkEdit_Show_Print";
            this.checkEdit_Show_Print.Properties.Caption = "Exibir tela de Confirmação de Número e Impressão";
            this.checkEdit_Show_Print.Size = new System.Drawing.Size(477, 20);
            this.checkEdit_Show_Print.StyleController = this.layoutControl1;
            this.checkEdit_Show_Print.TabIndex = 14;
            // 
            // checkEdit_Padrao
            // 
            this.checkEdit_Padrao.Location = new System.Drawing.Point(382, 63);
            this.checkEdit_Padrao.Name = "checkEdit_Padrao";
            this.checkEdit_Padrao.Properties.Caption = "Série Default";
            this.checkEdit_Padrao.Size = new System.Drawing.Size(113, 20);
            this.checkEdit_Padrao.StyleController = this.layoutControl1;
            this.checkEdit_Padrao.TabIndex = 13;
            // 
            // memoEdit_URL
            // 
            this.memoEdit_URL.Location = new System.Drawing.Point(120, 210);
            this.memoEdit_URL.Name = "memoEdit_URL";
            this.memoEdit_URL.Size = new System.Drawing.Size(372, 56);
            this.memoEdit_URL.StyleController = this.layoutControl1;
            this.memoEdit_URL.TabIndex = 12;
            // 
            // checkEdit_Inativo
            // 
            this.checkEdit_Inativo.Location = new System.Drawing.Point(382, 39);
            this.checkEdit_Inativo.Name = "checkEdit_Inativo";
            this.checkEdit_Inativo.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.checkEdit_Inativo.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit_Inativo.Properties.Caption = "Série Inativa";
            this.checkEdit_Inativo.Size = new System.Drawing.Size(113, 20);
            this.checkEdit_Inativo.StyleController = this.layoutControl1;
            this.checkEdit_Inativo.TabIndex = 11;
            // 
            // comboBoxEdit_Mofi
            // 
            this.comboBoxEdit_Mofi.Location = new System.Drawing.Point(12, 432);
            this.comboBoxEdit_Mofi.Name = "comboBoxEdit_Mofi";
            this.comboBoxEdit_Mofi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Mofi.Size = new System.Drawing.Size(483, 20);
            this.comboBoxEdit_Mofi.StyleController = this.layoutControl1;
            this.comboBoxEdit_Mofi.TabIndex = 10;
            // 
            // comboBoxEdit_Padrao_NFSe
            // 
            this.comboBoxEdit_Padrao_NFSe.Location = new System.Drawing.Point(120, 186);
            this.comboBoxEdit_Padrao_NFSe.Name = "comboBoxEdit_Padrao_NFSe";
            this.comboBoxEdit_Padrao_NFSe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Padrao_NFSe.Size = new System.Drawing.Size(372, 20);
            this.comboBoxEdit_Padrao_NFSe.StyleController = this.layoutControl1;
            this.comboBoxEdit_Padrao_NFSe.TabIndex = 9;
            // 
            // comboBoxEdit_Orientacao_Danfe
            // 
            this.comboBoxEdit_Orientacao_Danfe.Location = new System.Drawing.Point(120, 135);
            this.comboBoxEdit_Orientacao_Danfe.Name = "comboBoxEdit_Orientacao_Danfe";
            this.comboBoxEdit_Orientacao_Danfe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Orientacao_Danfe.Size = new System.Drawing.Size(372, 20);
            this.comboBoxEdit_Orientacao_Danfe.StyleController = this.layoutControl1;
            this.comboBoxEdit_Orientacao_Danfe.TabIndex = 8;
            // 
            // comboBoxEdit_Serie
            // 
            this.comboBoxEdit_Serie.Location = new System.Drawing.Point(117, 87);
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie.Size = new System.Drawing.Size(134, 20);
            this.comboBoxEdit_Serie.StyleController = this.layoutControl1;
            this.comboBoxEdit_Serie.TabIndex = 7;
            // 
            // comboBoxEdit_Modelo
            // 
            this.comboBoxEdit_Modelo.Location = new System.Drawing.Point(117, 63);
            this.comboBoxEdit_Modelo.Name = "comboBoxEdit_Modelo";
            this.comboBoxEdit_Modelo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Modelo.Size = new System.Drawing.Size(261, 20);
            this.comboBoxEdit_Modelo.StyleController = this.layoutControl1;
            this.comboBoxEdit_Modelo.TabIndex = 6;
            // 
            // textEdit_RPT
            // 
            this.textEdit_RPT.Location = new System.Drawing.Point(15, 387);
            this.textEdit_RPT.Name = "textEdit_RPT";
            this.textEdit_RPT.Size = new System.Drawing.Size(477, 20);
            this.textEdit_RPT.StyleController = this.layoutControl1;
            this.textEdit_RPT.TabIndex = 5;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(117, 39);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 40;
            this.textEdit_Nome.Size = new System.Drawing.Size(261, 20);
            this.textEdit_Nome.StyleController = this.layoutControl1;
            this.textEdit_Nome.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem7,
            this.layoutControlItem4,
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlItem8,
            this.emptySpaceItem2,
            this.layoutControlGroup3,
            this.layoutControlItem10,
            this.layoutControlItem3,
            this.layoutControlItem14,
            this.layoutControlGroup4});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(507, 587);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Nome;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 27);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(370, 24);
            this.layoutControlItem1.Text = "Nome Interno:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comboBoxEdit_Mofi;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 402);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(487, 42);
            this.layoutControlItem7.Text = "Movimento Financeiro para Baixa de Parcelas À Vista no Caixa (caso se aplique):";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(385, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.comboBoxEdit_Serie;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 75);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(243, 24);
            this.layoutControlItem4.Text = "Número da Série:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(93, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem9});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 150);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(487, 111);
            this.layoutControlGroup1.Text = "NFS-e - Nota Fiscal de Serviço Eletrônica";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.comboBoxEdit_Padrao_NFSe;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(481, 24);
            this.layoutControlItem6.Text = "Padrão da NFS-e:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(93, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.memoEdit_URL;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(481, 60);
            this.layoutControlItem9.Text = "URL Link NFS-e:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(93, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 261);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(487, 141);
            this.layoutControlGroup2.Text = "Modelo Livre";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.checkEdit_Show_Print;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(481, 24);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkEdit_Print_Auto;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(481, 24);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkEdit_Print_Selo_Number;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(481, 24);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_RPT;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(481, 42);
            this.layoutControlItem2.Text = "Chamar o RPT abaixo na impressão do Modelo Livre:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(251, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkEdit_Inativo;
            this.layoutControlItem8.Location = new System.Drawing.Point(370, 27);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(117, 24);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(117, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(117, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(243, 75);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(244, 24);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 99);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(487, 51);
            this.layoutControlGroup3.Text = "NF-e - Nota Fiscal Eletrônica";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comboBoxEdit_Orientacao_Danfe;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(481, 24);
            this.layoutControlItem5.Text = "Orientação DANFE:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(93, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.checkEdit_Padrao;
            this.layoutControlItem10.Location = new System.Drawing.Point(370, 51);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(117, 24);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.comboBoxEdit_Modelo;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 51);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(370, 24);
            this.layoutControlItem3.Text = "Modelo:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(93, 13);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem15,
            this.layoutControlItem18,
            this.layoutControlItem21});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 444);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(487, 123);
            this.layoutControlGroup4.Text = "Envio Assíncrono de DF-e por Email";
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.checkEdit_Anexar_XML;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(191, 24);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.checkEdit_Anexar_PDF;
            this.layoutControlItem18.Location = new System.Drawing.Point(191, 72);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(290, 24);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.comboBoxEdit_Anexar_Boletos;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(481, 24);
            this.layoutControlItem21.Text = "Anexar Boletos:";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(93, 13);
            // 
            // caltarixFiltro_Email_Template_searchLookUpEdit
            // 
            this.caltarixFiltro_Email_Template_searchLookUpEdit.Email_Template = null;
            this.caltarixFiltro_Email_Template_searchLookUpEdit.Location = new System.Drawing.Point(120, 504);
            this.caltarixFiltro_Email_Template_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Email_Template_searchLookUpEdit.Name = "caltarixFiltro_Email_Template_searchLookUpEdit";
            this.caltarixFiltro_Email_Template_searchLookUpEdit.Size = new System.Drawing.Size(372, 20);
            this.caltarixFiltro_Email_Template_searchLookUpEdit.TabIndex = 20;
            // 
            // caltarixFiltro_Email_Conta_searchLookUpEdit
            // 
            this.caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta = null;
            this.caltarixFiltro_Email_Conta_searchLookUpEdit.Location = new System.Drawing.Point(120, 480);
            this.caltarixFiltro_Email_Conta_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Email_Conta_searchLookUpEdit.Name = "caltarixFiltro_Email_Conta_searchLookUpEdit";
            this.caltarixFiltro_Email_Conta_searchLookUpEdit.Size = new System.Drawing.Size(372, 20);
            this.caltarixFiltro_Email_Conta_searchLookUpEdit.TabIndex = 19;
            // 
            // caltarixFiltro_Filial_searchLookUpEdit_Filial
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(117, 12);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Name = "caltarixFiltro_Filial_searchLookUpEdit_Filial";
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Size = new System.Drawing.Size(378, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 17;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.caltarixFiltro_Filial_searchLookUpEdit_Filial;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(487, 27);
            this.layoutControlItem14.Text = "Pertence à Filial:";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(93, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.caltarixFiltro_Email_Conta_searchLookUpEdit;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(215, 24);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(481, 24);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "Conta de Email:";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(93, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.caltarixFiltro_Email_Template_searchLookUpEdit;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(481, 24);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.Text = "Template:";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(93, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmSeries_Fiscal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 587);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmSeries_Fiscal";
            this.Text = "Séries Fiscais";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Anexar_Boletos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Anexar_PDF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Anexar_XML.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Print_Selo_Number.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Print_Auto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Show_Print.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Padrao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_URL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Mofi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Padrao_NFSe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Orientacao_Danfe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RPT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
