namespace BriveVan._Painel_Controle.Serie_Fiscal
{
  partial class frmSeries_Fiscal
  {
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
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_NFSe;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Logo_DANFSe;
    private DevExpress.XtraEditors.PictureEdit pictureEdit_Logo_Serie;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Carregar_Logo;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Remover_Logo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Logo_DANFSe;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Logo_Serie;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Carregar_Logo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remover_Logo;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Livre;
    private DevExpress.XtraEditors.CheckEdit checkEdit_Print_Selo_Number;
    private DevExpress.XtraEditors.CheckEdit checkEdit_Print_Auto;
    private DevExpress.XtraEditors.CheckEdit checkEdit_Show_Print;
    private DevExpress.XtraEditors.CheckEdit checkEdit_Padrao;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_NFe;
    private Componentes.CALTARIXValidacao caltarixValidacao;
    private Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit
      caltarixFiltro_Filial_searchLookUpEdit_Filial;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
    private Componentes.Filtros.CALTARIXFiltro_Email_Conta_searchLookUpEdit
      caltarixFiltro_Email_Conta_searchLookUpEdit;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
    private Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit
      caltarixFiltro_Email_Template_searchLookUpEdit;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Email;
    private DevExpress.XtraEditors.TextEdit textEdit_Email_CC;
    private DevExpress.XtraEditors.TextEdit textEdit_Email_CCO;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Email_CC;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Email_CCO;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Anexar_Boletos;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Vias;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vias;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Boletos_Impressao;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Boletos;
    private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Modelo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Boletos_Impressao;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(frmSeries_Fiscal));
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.textEdit_Email_CC = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_Email_CCO = new DevExpress.XtraEditors.TextEdit();
      this.comboBoxEdit_Boletos_Impressao =
        new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEdit_Anexar_Boletos =
        new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEdit_Vias = new DevExpress.XtraEditors.ComboBoxEdit();
      this.layoutControlItem_Vias =
        new DevExpress.XtraLayout.LayoutControlItem();
      this.caltarixFiltro_Filial_searchLookUpEdit_Filial =
        new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
      this.checkEdit_Show_Print = new DevExpress.XtraEditors.CheckEdit();
      this.checkEdit_Print_Auto = new DevExpress.XtraEditors.CheckEdit();
      this.checkEdit_Print_Selo_Number = new DevExpress.XtraEditors.CheckEdit();
      this.checkEdit_Padrao = new DevExpress.XtraEditors.CheckEdit();
      this.memoEdit_URL = new DevExpress.XtraEditors.MemoEdit();
      this.checkEdit_Inativo = new DevExpress.XtraEditors.CheckEdit();
      this.comboBoxEdit_Mofi = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEdit_Padrao_NFSe = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEdit_Orientacao_Danfe =
        new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEdit_Modelo = new DevExpress.XtraEditors.ComboBoxEdit();
      this.textEdit_RPT = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
      this.comboBoxEdit_Logo_DANFSe =
        new DevExpress.XtraEditors.ComboBoxEdit();
      this.pictureEdit_Logo_Serie = new DevExpress.XtraEditors.PictureEdit();
      this.simpleButton_Carregar_Logo =
        new DevExpress.XtraEditors.SimpleButton();
      this.simpleButton_Remover_Logo = new DevExpress.XtraEditors.SimpleButton();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.tabbedControlGroup_Modelo =
        new DevExpress.XtraLayout.TabbedControlGroup();
      this.layoutControlGroup_NFe =
        new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup_NFSe =
        new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Logo_DANFSe =
        new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Logo_Serie =
        new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Carregar_Logo =
        new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Remover_Logo =
        new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup_Livre =
        new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup4 =
        new DevExpress.XtraLayout.LayoutControlGroup();
      this.emptySpaceItem_Email =
        new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItem_Email_CC =
        new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Email_CCO =
        new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup_Boletos =
        new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem_Boletos_Impressao =
        new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem21 =
        new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.caltarixFiltro_Email_Conta_searchLookUpEdit =
        new BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Conta_searchLookUpEdit();
      this.caltarixFiltro_Email_Template_searchLookUpEdit =
        new BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit();
      this.layoutControlItem14 =
        new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem16 =
        new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem17 =
        new DevExpress.XtraLayout.LayoutControlItem();
      this.caltarixValidacao =
        new BriveVan.Componentes.CALTARIXValidacao(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_CC.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_CCO.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Boletos_Impressao.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Anexar_Boletos.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Vias.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vias)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Show_Print.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Print_Auto.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Print_Selo_Number.Properties)).BeginInit();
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
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Logo_DANFSe.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Logo_Serie.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Modelo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_NFe)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_NFSe)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Logo_DANFSe)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Logo_Serie)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Carregar_Logo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover_Logo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Livre)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Email)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Email_CC)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Email_CCO)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Boletos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Boletos_Impressao)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
      this.SuspendLayout();
      //
      // layoutControl1
      //
      this.layoutControl1.Controls.Add(this.caltarixFiltro_Email_Conta_searchLookUpEdit);
      this.layoutControl1.Controls.Add(this.caltarixFiltro_Email_Template_searchLookUpEdit);
      this.layoutControl1.Controls.Add(this.textEdit_Email_CC);
      this.layoutControl1.Controls.Add(this.textEdit_Email_CCO);
      this.layoutControl1.Controls.Add(this.comboBoxEdit_Boletos_Impressao);
      this.layoutControl1.Controls.Add(this.comboBoxEdit_Anexar_Boletos);
      this.layoutControl1.Controls.Add(this.comboBoxEdit_Vias);
      this.layoutControl1.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit_Filial);
      this.layoutControl1.Controls.Add(this.checkEdit_Show_Print);
      this.layoutControl1.Controls.Add(this.checkEdit_Print_Auto);
      this.layoutControl1.Controls.Add(this.checkEdit_Print_Selo_Number);
      this.layoutControl1.Controls.Add(this.checkEdit_Padrao);
      this.layoutControl1.Controls.Add(this.memoEdit_URL);
      this.layoutControl1.Controls.Add(this.checkEdit_Inativo);
      this.layoutControl1.Controls.Add(this.comboBoxEdit_Mofi);
      this.layoutControl1.Controls.Add(this.comboBoxEdit_Padrao_NFSe);
      this.layoutControl1.Controls.Add(comboBoxEdit_Orientacao_Danfe);
      this.layoutControl1.Controls.Add(comboBoxEdit_Serie);
      this.layoutControl1.Controls.Add(comboBoxEdit_Modelo);
      this.layoutControl1.Controls.Add(this.textEdit_RPT);
      this.layoutControl1.Controls.Add(this.textEdit_Nome);
      this.layoutControl1.Controls.Add(this.comboBoxEdit_Logo_DANFSe);
      this.layoutControl1.Controls.Add(this.pictureEdit_Logo_Serie);
      this.layoutControl1.Controls.Add(this.simpleButton_Carregar_Logo);
      this.layoutControl1.Controls.Add(this.simpleButton_Remover_Logo);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1204, 211, 650, 400);
      this.layoutControl1.Root = this.Root;
      this.layoutControl1.Size = new System.Drawing.Size(507, 322);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "layoutControl1";
      //
      // textEdit_Email_CC
      //
      this.textEdit_Email_CC.Location = new System.Drawing.Point(121, 228);
      this.textEdit_Email_CC.Name = "textEdit_Email_CC";
      this.textEdit_Email_CC.Properties.MaxLength = 500;
      this.textEdit_Email_CC.Properties.NullValuePrompt = "Vários endereços: separe com ponto e vírgula";
      this.textEdit_Email_CC.Size = new System.Drawing.Size(370, 20);
      this.textEdit_Email_CC.StyleController = this.layoutControl1;
      this.textEdit_Email_CC.TabIndex = 31;
      //
      // textEdit_Email_CCO
      //
      this.textEdit_Email_CCO.Location = new System.Drawing.Point(121, 252);
      this.textEdit_Email_CCO.Name = "textEdit_Email_CCO";
      this.textEdit_Email_CCO.Properties.MaxLength = 500;
      this.textEdit_Email_CCO.Properties.NullValuePrompt = "Vários endereços: separe com ponto e vírgula";
      this.textEdit_Email_CCO.Size = new System.Drawing.Size(370, 20);
      this.textEdit_Email_CCO.StyleController = this.layoutControl1;
      this.textEdit_Email_CCO.TabIndex = 32;
      //
      // comboBoxEdit_Boletos_Impressao
      //
      this.comboBoxEdit_Boletos_Impressao.Location =
        new System.Drawing.Point(121, 180);
      this.comboBoxEdit_Boletos_Impressao.Name =
        "comboBoxEdit_Boletos_Impressao";
      this.comboBoxEdit_Boletos_Impressao.Properties.Buttons.AddRange(
        new DevExpress.XtraEditors.Controls.EditorButton[]
        {
          new DevExpress.XtraEditors.Controls.EditorButton(
            DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
      this.comboBoxEdit_Boletos_Impressao.Size =
        new System.Drawing.Size(370, 20);
      this.comboBoxEdit_Boletos_Impressao.StyleController =
        this.layoutControl1;
      this.comboBoxEdit_Boletos_Impressao.TabIndex = 30;
      //
      // comboBoxEdit_Vias
      //
      this.comboBoxEdit_Vias.Location = new System.Drawing.Point(121, 180);
      this.comboBoxEdit_Vias.Name = "comboBoxEdit_Vias";
      this.comboBoxEdit_Vias.Properties.Buttons.AddRange(
        new DevExpress.XtraEditors.Controls.EditorButton[]
        {
          new DevExpress.XtraEditors.Controls.EditorButton(
            DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
      this.comboBoxEdit_Vias.Size = new System.Drawing.Size(370, 20);
      this.comboBoxEdit_Vias.StyleController = this.layoutControl1;
      this.comboBoxEdit_Vias.TabIndex = 33;
      //
      // comboBoxEdit_Anexar_Boletos
      //
      this.comboBoxEdit_Anexar_Boletos.Location =
        new System.Drawing.Point(121, 204);
      this.comboBoxEdit_Anexar_Boletos.Name = "comboBoxEdit_Anexar_Boletos";
      this.comboBoxEdit_Anexar_Boletos.Properties.Buttons.AddRange(
        new DevExpress.XtraEditors.Controls.EditorButton[]
        {
          new DevExpress.XtraEditors.Controls.EditorButton(
            DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
      this.comboBoxEdit_Anexar_Boletos.Size = new System.Drawing.Size(370, 20);
      this.comboBoxEdit_Anexar_Boletos.StyleController = this.layoutControl1;
      this.comboBoxEdit_Anexar_Boletos.TabIndex = 25;
      //
      // caltarixFiltro_Filial_searchLookUpEdit_Filial
      //
      this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Location =
        new System.Drawing.Point(109, 4);
      this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Margin =
        new System.Windows.Forms.Padding(2);
      this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Name =
        "caltarixFiltro_Filial_searchLookUpEdit_Filial";
      this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Size =
        new System.Drawing.Size(394, 20);
      this.caltarixFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 17;
      //
      // checkEdit_Show_Print
      //
      this.checkEdit_Show_Print.Location = new System.Drawing.Point(16, 180);
      this.checkEdit_Show_Print.Name = "checkEdit_Show_Print";
      this.checkEdit_Show_Print.Properties.Caption =
        "Exibir tela de Confirmação de Número e Impressão";
      this.checkEdit_Show_Print.Size = new System.Drawing.Size(475, 20);
      this.checkEdit_Show_Print.StyleController = this.layoutControl1;
      this.checkEdit_Show_Print.TabIndex = 14;
      //
      // checkEdit_Print_Auto
      //
      this.checkEdit_Print_Auto.Location = new System.Drawing.Point(16, 204);
      this.checkEdit_Print_Auto.Name = "checkEdit_Print_Auto";
      this.checkEdit_Print_Auto.Properties.Caption =
        "Chamar impressão automaticamente após faturamento";
      this.checkEdit_Print_Auto.Size = new System.Drawing.Size(475, 20);
      this.checkEdit_Print_Auto.StyleController = this.layoutControl1;
      this.checkEdit_Print_Auto.TabIndex = 15;
      //
      // checkEdit_Print_Selo_Number
      //
      this.checkEdit_Print_Selo_Number.Location = new System.Drawing.Point(16, 228);
      this.checkEdit_Print_Selo_Number.Name = "checkEdit_Print_Selo_Number";
      this.checkEdit_Print_Selo_Number.Properties.Caption =
        "Utilizar mesmo Número do Pedido no Modelo Livre";
      this.checkEdit_Print_Selo_Number.Size = new System.Drawing.Size(475, 20);
      this.checkEdit_Print_Selo_Number.StyleController =
        this.layoutControl1;
      this.checkEdit_Print_Selo_Number.TabIndex = 16;
      //
      // checkEdit_Padrao
      //
      this.checkEdit_Padrao.Location = new System.Drawing.Point(386, 52);
      this.checkEdit_Padrao.Name = "checkEdit_Padrao";
      this.checkEdit_Padrao.Properties.Caption = "Série Default";
      this.checkEdit_Padrao.Size = new System.Drawing.Size(117, 20);
      this.checkEdit_Padrao.StyleController = this.layoutControl1;
      this.checkEdit_Padrao.TabIndex = 13;
      //
      // memoEdit_URL
      //
      this.memoEdit_URL.Location = new System.Drawing.Point(121, 280);
      this.memoEdit_URL.Name = "memoEdit_URL";
      this.memoEdit_URL.Size = new System.Drawing.Size(370, 16);
      this.memoEdit_URL.StyleController = this.layoutControl1;
      this.memoEdit_URL.TabIndex = 12;
      //
      // checkEdit_Inativo
      //
      this.checkEdit_Inativo.Location = new System.Drawing.Point(386, 28);
      this.checkEdit_Inativo.Name = "checkEdit_Inativo";
      this.checkEdit_Inativo.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.checkEdit_Inativo.Properties.Appearance.Options.UseForeColor = true;
      this.checkEdit_Inativo.Properties.Caption = "Série Inativa";
      this.checkEdit_Inativo.Size = new System.Drawing.Size(117, 20);
      this.checkEdit_Inativo.StyleController = this.layoutControl1;
      this.checkEdit_Inativo.TabIndex = 11;
      //
      // comboBoxEdit_Mofi
      //
      this.comboBoxEdit_Mofi.Location = new System.Drawing.Point(4, 118);
      this.comboBoxEdit_Mofi.Name = "comboBoxEdit_Mofi";
      this.comboBoxEdit_Mofi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Mofi.Size = new System.Drawing.Size(499, 20);
      this.comboBoxEdit_Mofi.StyleController = this.layoutControl1;
      this.comboBoxEdit_Mofi.TabIndex = 10;
      //
      // comboBoxEdit_Padrao_NFSe
      //
      this.comboBoxEdit_Padrao_NFSe.Location = new System.Drawing.Point(121, 180);
      this.comboBoxEdit_Padrao_NFSe.Name = "comboBoxEdit_Padrao_NFSe";
      this.comboBoxEdit_Padrao_NFSe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Padrao_NFSe.Size = new System.Drawing.Size(370, 20);
      this.comboBoxEdit_Padrao_NFSe.StyleController = this.layoutControl1;
      this.comboBoxEdit_Padrao_NFSe.TabIndex = 9;
      //
      // comboBoxEdit_Orientacao_Danfe
      //
      this.comboBoxEdit_Orientacao_Danfe.Location = new System.Drawing.Point(121, 180);
      this.comboBoxEdit_Orientacao_Danfe.Name = "comboBoxEdit_Orientacao_Danfe";
      this.comboBoxEdit_Orientacao_Danfe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Orientacao_Danfe.Size = new System.Drawing.Size(370, 20);
      this.comboBoxEdit_Orientacao_Danfe.StyleController = this.layoutControl1;
      this.comboBoxEdit_Orientacao_Danfe.TabIndex = 8;
      //
      // comboBoxEdit_Serie
      //
      this.comboBoxEdit_Serie.Location = new System.Drawing.Point(109, 76);
      this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
      this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Serie.Size = new System.Drawing.Size(142, 20);
      this.comboBoxEdit_Serie.StyleController = this.layoutControl1;
      this.comboBoxEdit_Serie.TabIndex = 7;
      //
      // comboBoxEdit_Modelo
      //
      this.comboBoxEdit_Modelo.Location = new System.Drawing.Point(109, 52);
      this.comboBoxEdit_Modelo.Name = "comboBoxEdit_Modelo";
      this.comboBoxEdit_Modelo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Modelo.Size = new System.Drawing.Size(273, 20);
      this.comboBoxEdit_Modelo.StyleController = this.layoutControl1;
      this.comboBoxEdit_Modelo.TabIndex = 6;
      //
      // textEdit_RPT
      //
      this.textEdit_RPT.Location = new System.Drawing.Point(16, 270);
      this.textEdit_RPT.Name = "textEdit_RPT";
      this.textEdit_RPT.Size = new System.Drawing.Size(475, 20);
      this.textEdit_RPT.StyleController = this.layoutControl1;
      this.textEdit_RPT.TabIndex = 5;
      //
      // textEdit_Nome
      //
      this.textEdit_Nome.Location = new System.Drawing.Point(109, 28);
      this.textEdit_Nome.Name = "textEdit_Nome";
      this.textEdit_Nome.Properties.MaxLength = 40;
      this.textEdit_Nome.Size = new System.Drawing.Size(273, 20);
      this.textEdit_Nome.StyleController = this.layoutControl1;
      this.textEdit_Nome.TabIndex = 4;
      //
      // comboBoxEdit_Logo_DANFSe
      //
      this.comboBoxEdit_Logo_DANFSe.Location = new System.Drawing.Point(121, 204);
      this.comboBoxEdit_Logo_DANFSe.Name = "comboBoxEdit_Logo_DANFSe";
      this.comboBoxEdit_Logo_DANFSe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Logo_DANFSe.Size = new System.Drawing.Size(370, 20);
      this.comboBoxEdit_Logo_DANFSe.StyleController = this.layoutControl1;
      this.comboBoxEdit_Logo_DANFSe.TabIndex = 26;
      //
      // pictureEdit_Logo_Serie
      //
      this.pictureEdit_Logo_Serie.Location = new System.Drawing.Point(121, 228);
      this.pictureEdit_Logo_Serie.Name = "pictureEdit_Logo_Serie";
      this.pictureEdit_Logo_Serie.Properties.ReadOnly = true;
      this.pictureEdit_Logo_Serie.Properties.ShowMenu = false;
      this.pictureEdit_Logo_Serie.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.pictureEdit_Logo_Serie.Size = new System.Drawing.Size(250, 48);
      this.pictureEdit_Logo_Serie.StyleController = this.layoutControl1;
      this.pictureEdit_Logo_Serie.TabIndex = 27;
      //
      // simpleButton_Carregar_Logo
      //
      this.simpleButton_Carregar_Logo.Location = new System.Drawing.Point(375, 228);
      this.simpleButton_Carregar_Logo.Name = "simpleButton_Carregar_Logo";
      this.simpleButton_Carregar_Logo.Size = new System.Drawing.Size(116, 22);
      this.simpleButton_Carregar_Logo.StyleController = this.layoutControl1;
      this.simpleButton_Carregar_Logo.TabIndex = 28;
      this.simpleButton_Carregar_Logo.Text = "Carregar Logo...";
      //
      // simpleButton_Remover_Logo
      //
      this.simpleButton_Remover_Logo.Location = new System.Drawing.Point(375, 254);
      this.simpleButton_Remover_Logo.Name = "simpleButton_Remover_Logo";
      this.simpleButton_Remover_Logo.Size = new System.Drawing.Size(116, 22);
      this.simpleButton_Remover_Logo.StyleController = this.layoutControl1;
      this.simpleButton_Remover_Logo.TabIndex = 29;
      this.simpleButton_Remover_Logo.Text = "Remover Logo";
      //
      // Root
      //
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem7,
            this.layoutControlItem4,
            this.layoutControlItem8,
            this.emptySpaceItem2,
            this.layoutControlItem10,
            this.layoutControlItem3,
            this.layoutControlItem14,
            this.tabbedControlGroup_Modelo,
            this.emptySpaceItem1});
      this.Root.Name = "Root";
      this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.Root.Size = new System.Drawing.Size(507, 322);
      this.Root.TextVisible = false;
      //
      // layoutControlItem1
      //
      this.layoutControlItem1.Control = this.textEdit_Nome;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(382, 24);
      this.layoutControlItem1.Text = "Nome Interno:";
      this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 13);
      //
      // layoutControlItem7
      //
      this.layoutControlItem7.Control = this.comboBoxEdit_Mofi;
      this.layoutControlItem7.Location = new System.Drawing.Point(0, 96);
      this.layoutControlItem7.Name = "layoutControlItem7";
      this.layoutControlItem7.Size = new System.Drawing.Size(503, 42);
      this.layoutControlItem7.Text = "Movimento Financeiro para Baixa de Parcelas À Vista no Caixa (caso se aplique):";
      this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutControlItem7.TextSize = new System.Drawing.Size(385, 13);
      this.layoutControlItem7.TextToControlDistance = 5;
      //
      // layoutControlItem4
      //
      this.layoutControlItem4.Control = this.comboBoxEdit_Serie;
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
      this.layoutControlItem4.Name = "layoutControlItem4";
      this.layoutControlItem4.Size = new System.Drawing.Size(251, 24);
      this.layoutControlItem4.Text = "Número da Série:";
      this.layoutControlItem4.TextSize = new System.Drawing.Size(93, 13);
      //
      // layoutControlItem8
      //
      this.layoutControlItem8.Control = this.checkEdit_Inativo;
      this.layoutControlItem8.Location = new System.Drawing.Point(382, 24);
      this.layoutControlItem8.MaxSize = new System.Drawing.Size(121, 0);
      this.layoutControlItem8.MinSize = new System.Drawing.Size(121, 24);
      this.layoutControlItem8.Name = "layoutControlItem8";
      this.layoutControlItem8.Size = new System.Drawing.Size(121, 24);
      this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem8.TextVisible = false;
      //
      // emptySpaceItem2
      //
      this.emptySpaceItem2.Location = new System.Drawing.Point(251, 72);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(252, 24);
      //
      // layoutControlItem10
      //
      this.layoutControlItem10.Control = this.checkEdit_Padrao;
      this.layoutControlItem10.Location = new System.Drawing.Point(382, 48);
      this.layoutControlItem10.MaxSize = new System.Drawing.Size(121, 24);
      this.layoutControlItem10.MinSize = new System.Drawing.Size(121, 24);
      this.layoutControlItem10.Name = "layoutControlItem10";
      this.layoutControlItem10.Size = new System.Drawing.Size(121, 24);
      this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem10.TextVisible = false;
      //
      // layoutControlItem3
      //
      this.layoutControlItem3.Control = this.comboBoxEdit_Modelo;
      this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(382, 24);
      this.layoutControlItem3.Text = "Modelo:";
      this.layoutControlItem3.TextSize = new System.Drawing.Size(93, 13);
      //
      // tabbedControlGroup_Modelo
      //
      this.tabbedControlGroup_Modelo.Location = new System.Drawing.Point(0, 138);
      this.tabbedControlGroup_Modelo.Name = "tabbedControlGroup_Modelo";
      this.tabbedControlGroup_Modelo.SelectedTabPage = this.layoutControlGroup_NFe;
      this.tabbedControlGroup_Modelo.Size = new System.Drawing.Size(503, 170);
      this.tabbedControlGroup_Modelo.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_NFe,
            this.layoutControlGroup_NFSe,
            this.layoutControlGroup_Livre,
            this.layoutControlGroup4,
            this.layoutControlGroup_Boletos});
      //
      // layoutControlGroup_NFe
      //
      this.layoutControlGroup_NFe.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_NFe.CaptionImageOptions.SvgImage")));
      this.layoutControlGroup_NFe.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
      this.layoutControlGroup_NFe.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem5});
      this.layoutControlGroup_NFe.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup_NFe.Name = "layoutControlGroup_NFe";
      this.layoutControlGroup_NFe.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup_NFe.Size = new System.Drawing.Size(479, 120);
      this.layoutControlGroup_NFe.Text = "NF-e";
      //
      // layoutControlItem5
      //
      this.layoutControlItem5.Control = this.comboBoxEdit_Orientacao_Danfe;
      this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem5.Name = "layoutControlItem5";
      this.layoutControlItem5.Size = new System.Drawing.Size(479, 120);
      this.layoutControlItem5.Text = "Orientação DANFE:";
      this.layoutControlItem5.TextSize = new System.Drawing.Size(93, 13);
      //
      // layoutControlGroup_NFSe
      //
      this.layoutControlGroup_NFSe.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_NFSe.CaptionImageOptions.SvgImage")));
      this.layoutControlGroup_NFSe.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
      this.layoutControlGroup_NFSe.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem_Logo_DANFSe,
            this.layoutControlItem_Logo_Serie,
            this.layoutControlItem_Carregar_Logo,
            this.layoutControlItem_Remover_Logo,
            this.layoutControlItem9});
      this.layoutControlGroup_NFSe.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup_NFSe.Name = "layoutControlGroup_NFSe";
      this.layoutControlGroup_NFSe.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup_NFSe.Size = new System.Drawing.Size(479, 120);
      this.layoutControlGroup_NFSe.Text = "NFS-e";
      //
      // layoutControlItem6
      //
      this.layoutControlItem6.Control = this.comboBoxEdit_Padrao_NFSe;
      this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem6.Name = "layoutControlItem6";
      this.layoutControlItem6.Size = new System.Drawing.Size(479, 24);
      this.layoutControlItem6.Text = "Padrão da NFS-e:";
      this.layoutControlItem6.TextSize = new System.Drawing.Size(93, 13);
      //
      // layoutControlItem_Logo_DANFSe
      //
      this.layoutControlItem_Logo_DANFSe.Control = this.comboBoxEdit_Logo_DANFSe;
      this.layoutControlItem_Logo_DANFSe.Location =
        new System.Drawing.Point(0, 24);
      this.layoutControlItem_Logo_DANFSe.Name =
        "layoutControlItem_Logo_DANFSe";
      this.layoutControlItem_Logo_DANFSe.Size = new System.Drawing.Size(479, 24);
      this.layoutControlItem_Logo_DANFSe.Text = "Logo do DANFSe:";
      this.layoutControlItem_Logo_DANFSe.TextSize = new System.Drawing.Size(93, 13);
      //
      // layoutControlItem_Logo_Serie
      //
      this.layoutControlItem_Logo_Serie.Control = this.pictureEdit_Logo_Serie;
      this.layoutControlItem_Logo_Serie.Location =
        new System.Drawing.Point(0, 48);
      this.layoutControlItem_Logo_Serie.Name =
        "layoutControlItem_Logo_Serie";
      this.layoutControlItem_Logo_Serie.Size = new System.Drawing.Size(359, 52);
      this.layoutControlItem_Logo_Serie.Text = "Logo da Série:";
      this.layoutControlItem_Logo_Serie.TextSize = new System.Drawing.Size(93, 13);
      //
      // layoutControlItem_Carregar_Logo
      //
      this.layoutControlItem_Carregar_Logo.Control = this.simpleButton_Carregar_Logo;
      this.layoutControlItem_Carregar_Logo.Location =
        new System.Drawing.Point(359, 48);
      this.layoutControlItem_Carregar_Logo.Name =
        "layoutControlItem_Carregar_Logo";
      this.layoutControlItem_Carregar_Logo.Size = new System.Drawing.Size(120, 26);
      this.layoutControlItem_Carregar_Logo.TextVisible = false;
      //
      // layoutControlItem_Remover_Logo
      //
      this.layoutControlItem_Remover_Logo.Control = this.simpleButton_Remover_Logo;
      this.layoutControlItem_Remover_Logo.Location =
        new System.Drawing.Point(359, 74);
      this.layoutControlItem_Remover_Logo.Name =
        "layoutControlItem_Remover_Logo";
      this.layoutControlItem_Remover_Logo.Size = new System.Drawing.Size(120, 26);
      this.layoutControlItem_Remover_Logo.TextVisible = false;
      //
      // layoutControlItem9
      //
      this.layoutControlItem9.Control = this.memoEdit_URL;
      this.layoutControlItem9.Location = new System.Drawing.Point(0, 100);
      this.layoutControlItem9.Name = "layoutControlItem9";
      this.layoutControlItem9.Size = new System.Drawing.Size(479, 20);
      this.layoutControlItem9.Text = "URL Link NFS-e:";
      this.layoutControlItem9.TextSize = new System.Drawing.Size(93, 13);
      //
      // layoutControlGroup_Livre
      //
      this.layoutControlGroup_Livre.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Livre.CaptionImageOptions.SvgImage")));
      this.layoutControlGroup_Livre.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
      this.layoutControlGroup_Livre.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem2});
      this.layoutControlGroup_Livre.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup_Livre.Name = "layoutControlGroup_Livre";
      this.layoutControlGroup_Livre.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup_Livre.Size = new System.Drawing.Size(479, 120);
      this.layoutControlGroup_Livre.Text = "Impressão";
      //
      // layoutControlItem11
      //
      this.layoutControlItem11.Control = this.checkEdit_Show_Print;
      this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem11.Name = "layoutControlItem11";
      this.layoutControlItem11.Size = new System.Drawing.Size(479, 24);
      this.layoutControlItem11.TextVisible = false;
      //
      // layoutControlItem12
      //
      this.layoutControlItem12.Control = this.checkEdit_Print_Auto;
      this.layoutControlItem12.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem12.Name = "layoutControlItem12";
      this.layoutControlItem12.Size = new System.Drawing.Size(479, 24);
      this.layoutControlItem12.TextVisible = false;
      //
      // layoutControlItem13
      //
      this.layoutControlItem13.Control = this.checkEdit_Print_Selo_Number;
      this.layoutControlItem13.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItem13.Name = "layoutControlItem13";
      this.layoutControlItem13.Size = new System.Drawing.Size(479, 24);
      this.layoutControlItem13.TextVisible = false;
      //
      // layoutControlItem2
      //
      this.layoutControlItem2.Control = this.textEdit_RPT;
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 72);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(479, 48);
      this.layoutControlItem2.Text = "Chamar o RPT abaixo na impressão do Modelo Livre:";
      this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutControlItem2.TextSize = new System.Drawing.Size(251, 13);
      this.layoutControlItem2.TextToControlDistance = 5;
      //
      // layoutControlGroup4
      //
      this.layoutControlGroup4.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup4.CaptionImageOptions.SvgImage")));
      this.layoutControlGroup4.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
      this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem_Email_CC,
            this.layoutControlItem_Email_CCO,
            this.emptySpaceItem_Email});
      this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup4.Name = "layoutControlGroup4";
      this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup4.Size = new System.Drawing.Size(479, 120);
      this.layoutControlGroup4.Text = "E-mail";
      //
      // emptySpaceItem_Email
      //
      this.emptySpaceItem_Email.Location = new System.Drawing.Point(0, 96);
      this.emptySpaceItem_Email.Name = "emptySpaceItem_Email";
      this.emptySpaceItem_Email.Size = new System.Drawing.Size(479, 24);
      //
      // layoutControlItem_Email_CC
      //
      this.layoutControlItem_Email_CC.Control = this.textEdit_Email_CC;
      this.layoutControlItem_Email_CC.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItem_Email_CC.Name = "layoutControlItem_Email_CC";
      this.layoutControlItem_Email_CC.Size = new System.Drawing.Size(479, 24);
      this.layoutControlItem_Email_CC.Text = "Cópia (CC):";
      this.layoutControlItem_Email_CC.TextSize = new System.Drawing.Size(93, 13);
      //
      // layoutControlItem_Email_CCO
      //
      this.layoutControlItem_Email_CCO.Control = this.textEdit_Email_CCO;
      this.layoutControlItem_Email_CCO.Location = new System.Drawing.Point(0, 72);
      this.layoutControlItem_Email_CCO.Name = "layoutControlItem_Email_CCO";
      this.layoutControlItem_Email_CCO.Size = new System.Drawing.Size(479, 24);
      this.layoutControlItem_Email_CCO.Text = "Cópia oculta (CCO):";
      this.layoutControlItem_Email_CCO.TextSize = new System.Drawing.Size(93, 13);
      //
      // layoutControlGroup_Boletos
      //
      this.layoutControlGroup_Boletos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Boletos.CaptionImageOptions.SvgImage")));
      this.layoutControlGroup_Boletos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
      this.layoutControlGroup_Boletos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Vias,
            this.layoutControlItem_Boletos_Impressao,
            this.layoutControlItem21});
      this.layoutControlGroup_Boletos.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup_Boletos.Name = "layoutControlGroup_Boletos";
      this.layoutControlGroup_Boletos.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup_Boletos.Size = new System.Drawing.Size(479, 120);
      this.layoutControlGroup_Boletos.Text = "Impressão e boletos";
      //
      // layoutControlItem_Vias
      //
      this.layoutControlItem_Vias.Control = this.comboBoxEdit_Vias;
      this.layoutControlItem_Vias.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem_Vias.Name = "layoutControlItem_Vias";
      this.layoutControlItem_Vias.Size = new System.Drawing.Size(479, 24);
      this.layoutControlItem_Vias.Text = "Vias:";
      this.layoutControlItem_Vias.TextSize = new System.Drawing.Size(93, 13);
      //
      // layoutControlItem_Boletos_Impressao
      //
      this.layoutControlItem_Boletos_Impressao.Control =
        this.comboBoxEdit_Boletos_Impressao;
      this.layoutControlItem_Boletos_Impressao.Location =
        new System.Drawing.Point(0, 24);
      this.layoutControlItem_Boletos_Impressao.Name =
        "layoutControlItem_Boletos_Impressao";
      this.layoutControlItem_Boletos_Impressao.Size =
        new System.Drawing.Size(479, 24);
      this.layoutControlItem_Boletos_Impressao.Text = "Na impressão:";
      this.layoutControlItem_Boletos_Impressao.TextSize =
        new System.Drawing.Size(93, 13);
      //
      // layoutControlItem21
      //
      this.layoutControlItem21.Control = this.comboBoxEdit_Anexar_Boletos;
      this.layoutControlItem21.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItem21.Name = "layoutControlItem21";
      this.layoutControlItem21.Size = new System.Drawing.Size(479, 72);
      this.layoutControlItem21.Text = "No e-mail:";
      this.layoutControlItem21.TextSize = new System.Drawing.Size(93, 13);
      //
      // emptySpaceItem1
      //
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 308);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(503, 10);
      //
      // caltarixFiltro_Email_Conta_searchLookUpEdit
      //
      this.caltarixFiltro_Email_Conta_searchLookUpEdit.Location = new System.Drawing.Point(121, 180);
      this.caltarixFiltro_Email_Conta_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
      this.caltarixFiltro_Email_Conta_searchLookUpEdit.Name = "caltarixFiltro_Email_Conta_searchLookUpEdit";
      this.caltarixFiltro_Email_Conta_searchLookUpEdit.Size = new System.Drawing.Size(370, 20);
      this.caltarixFiltro_Email_Conta_searchLookUpEdit.TabIndex = 19;
      //
      // caltarixFiltro_Email_Template_searchLookUpEdit
      //
      this.caltarixFiltro_Email_Template_searchLookUpEdit.Location = new System.Drawing.Point(121, 204);
      this.caltarixFiltro_Email_Template_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
      this.caltarixFiltro_Email_Template_searchLookUpEdit.Name = "caltarixFiltro_Email_Template_searchLookUpEdit";
      this.caltarixFiltro_Email_Template_searchLookUpEdit.Size = new System.Drawing.Size(370, 20);
      this.caltarixFiltro_Email_Template_searchLookUpEdit.TabIndex = 20;
      //
      // layoutControlItem14
      //
      this.layoutControlItem14.Control =
        this.caltarixFiltro_Filial_searchLookUpEdit_Filial;
      this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem14.MaxSize = new System.Drawing.Size(0, 24);
      this.layoutControlItem14.MinSize = new System.Drawing.Size(209, 24);
      this.layoutControlItem14.Name = "layoutControlItem14";
      this.layoutControlItem14.Size = new System.Drawing.Size(503, 24);
      this.layoutControlItem14.SizeConstraintsType =
        DevExpress.XtraLayout.SizeConstraintsType.Custom;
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
      this.layoutControlItem16.Size = new System.Drawing.Size(479, 24);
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
      this.layoutControlItem17.Size = new System.Drawing.Size(479, 24);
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
      this.ClientSize = new System.Drawing.Size(507, 322);
      this.Controls.Add(this.layoutControl1);
      this.Name = "frmSeries_Fiscal";
      this.Text = "Séries Fiscais";
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_CC.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_CCO.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Boletos_Impressao.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Anexar_Boletos.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Vias.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vias)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Show_Print.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Print_Auto.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Print_Selo_Number.Properties)).EndInit();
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
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Logo_DANFSe.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Logo_Serie.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Modelo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_NFe)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_NFSe)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Logo_DANFSe)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Logo_Serie)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Carregar_Logo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover_Logo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Livre)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Email)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Email_CC)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Email_CCO)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Boletos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Boletos_Impressao)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
