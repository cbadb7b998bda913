namespace BriveVan
{
	partial class Form3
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
			DevExpress.XtraPrinting.BarCode.QRCodeGenerator qrCodeGenerator1 = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator();
			DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator1 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
			this.barCodeControl1 = new DevExpress.XtraEditors.BarCodeControl();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
			this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.caltarixBuscaSimples1 = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
			this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
			this.listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
			this.textEdit_Path = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Pattern = new DevExpress.XtraEditors.TextEdit();
			this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
			this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
			this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
			this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton9 = new DevExpress.XtraEditors.SimpleButton();
			this.barCodeControl2 = new DevExpress.XtraEditors.BarCodeControl();
			this.simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
			this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.simpleButton10 = new DevExpress.XtraEditors.SimpleButton();
			this.caltarixValidacao1 = new BriveVan.Componentes.CALTARIXValidacao(this.components);
			this.caltarixEmail_IMAP1 = new BriveVan.Componentes.CALTARIXEmail_IMAP.CALTARIXEmail_IMAP(this.components);
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.xtraUserControl1 = new DevExpress.XtraEditors.XtraUserControl();
			this.xtraUserControl2 = new DevExpress.XtraEditors.XtraUserControl();
			this.textEdit_Teste = new DevExpress.XtraEditors.TextEdit();
			this.simpleButton_Txt1 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Txt2 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton11 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton12 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton13 = new DevExpress.XtraEditors.SimpleButton();
			this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
			this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
			this.simpleButton14 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Servicos = new DevExpress.XtraEditors.SimpleButton();
			this.dropDownButton_Opcoes = new DevExpress.XtraEditors.DropDownButton();
			this.simpleButton15 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton16 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton17 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton18 = new DevExpress.XtraEditors.SimpleButton();
			this.caltarixSessaoDetalhe1 = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Path.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Pattern.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Teste.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// barCodeControl1
			// 
			this.barCodeControl1.AutoModule = true;
			this.barCodeControl1.Location = new System.Drawing.Point(12, 12);
			this.barCodeControl1.Name = "barCodeControl1";
			this.barCodeControl1.Padding = new System.Windows.Forms.Padding(10, 2, 10, 0);
			this.barCodeControl1.ShowText = false;
			this.barCodeControl1.Size = new System.Drawing.Size(158, 160);
			qrCodeGenerator1.CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.Byte;
			qrCodeGenerator1.ErrorCorrectionLevel = DevExpress.XtraPrinting.BarCode.QRCodeErrorCorrectionLevel.Q;
			qrCodeGenerator1.Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version13;
			this.barCodeControl1.Symbology = qrCodeGenerator1;
			this.barCodeControl1.TabIndex = 1;
			this.barCodeControl1.Text = "http://qrcode.bancointer.com.br/spi/pj/v2/cobv/304668cb0d2d46f4be8b29f24340a3ed5204000053039865406350.005802BR5901*6008CAMPINAS61081301005062070503***63047ABE";
			// 
			// simpleButton1
			// 
			this.simpleButton1.Location = new System.Drawing.Point(12, 178);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(230, 23);
			this.simpleButton1.TabIndex = 2;
			this.simpleButton1.Text = "Salvar base64";
			// 
			// memoEdit1
			// 
			this.memoEdit1.Location = new System.Drawing.Point(176, 12);
			this.memoEdit1.Name = "memoEdit1";
			this.memoEdit1.Size = new System.Drawing.Size(215, 160);
			this.memoEdit1.TabIndex = 3;
			// 
			// pictureEdit1
			// 
			this.pictureEdit1.Location = new System.Drawing.Point(401, -2);
			this.pictureEdit1.Name = "pictureEdit1";
			this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Black;
			this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
			this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
			this.pictureEdit1.Size = new System.Drawing.Size(302, 174);
			this.pictureEdit1.TabIndex = 13;
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(709, 9);
			this.numericUpDown1.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(74, 21);
			this.numericUpDown1.TabIndex = 14;
			this.numericUpDown1.Value = new decimal(new int[] { 32, 0, 0, 0 });
			// 
			// caltarixBuscaSimples1
			// 
			this.caltarixBuscaSimples1.CALTARIX_Campo_Chave = "";
			this.caltarixBuscaSimples1.CALTARIX_Campo_Filtrado = "";
			this.caltarixBuscaSimples1.CALTARIX_Campo_Ordenacao = "";
			this.caltarixBuscaSimples1.CALTARIX_Complemento_WHERE = "";
			this.caltarixBuscaSimples1.CALTARIX_Tabela = "";
			this.caltarixBuscaSimples1.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.BestFit_Nenhum_Ajuste;
			this.caltarixBuscaSimples1.CALTARIX_Titulo_Cadastro = "";
			// 
			// simpleButton2
			// 
			this.simpleButton2.Location = new System.Drawing.Point(799, 8);
			this.simpleButton2.Name = "simpleButton2";
			this.simpleButton2.Size = new System.Drawing.Size(109, 38);
			this.simpleButton2.TabIndex = 15;
			this.simpleButton2.Text = "Teste Thumb";
			this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
			// 
			// simpleButton3
			// 
			this.simpleButton3.Location = new System.Drawing.Point(11, 210);
			this.simpleButton3.Name = "simpleButton3";
			this.simpleButton3.Size = new System.Drawing.Size(91, 23);
			this.simpleButton3.TabIndex = 16;
			this.simpleButton3.Text = "Pegar Arquivos";
			this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
			// 
			// listBoxControl1
			// 
			this.listBoxControl1.Location = new System.Drawing.Point(12, 240);
			this.listBoxControl1.Name = "listBoxControl1";
			this.listBoxControl1.Size = new System.Drawing.Size(942, 74);
			this.listBoxControl1.TabIndex = 17;
			// 
			// textEdit_Path
			// 
			this.textEdit_Path.EditValue = "\\\\192.168.7.45\\compartilhamento\\CATÁLOGOS\\POR FORNECEDOR\\SOLLOS BRASIL E MODD_2908_SO_3513_MO";
			this.textEdit_Path.Location = new System.Drawing.Point(108, 214);
			this.textEdit_Path.Name = "textEdit_Path";
			this.textEdit_Path.Size = new System.Drawing.Size(594, 20);
			this.textEdit_Path.TabIndex = 18;
			// 
			// textEdit_Pattern
			// 
			this.textEdit_Pattern.EditValue = "*.png";
			this.textEdit_Pattern.Location = new System.Drawing.Point(708, 213);
			this.textEdit_Pattern.Name = "textEdit_Pattern";
			this.textEdit_Pattern.Size = new System.Drawing.Size(100, 20);
			this.textEdit_Pattern.TabIndex = 19;
			// 
			// simpleButton4
			// 
			this.simpleButton4.Location = new System.Drawing.Point(799, 52);
			this.simpleButton4.Name = "simpleButton4";
			this.simpleButton4.Size = new System.Drawing.Size(144, 23);
			this.simpleButton4.TabIndex = 20;
			this.simpleButton4.Text = "Chamada Outro Assembly";
			this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
			// 
			// simpleButton5
			// 
			this.simpleButton5.Location = new System.Drawing.Point(11, 320);
			this.simpleButton5.Name = "simpleButton5";
			this.simpleButton5.Size = new System.Drawing.Size(132, 50);
			this.simpleButton5.TabIndex = 22;
			this.simpleButton5.Text = "Novo Codigo Inteligente";
			this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
			// 
			// textEdit1
			// 
			this.textEdit1.EditValue = "##00000000156417";
			this.textEdit1.Location = new System.Drawing.Point(84, 376);
			this.textEdit1.Name = "textEdit1";
			this.textEdit1.Size = new System.Drawing.Size(403, 20);
			this.textEdit1.TabIndex = 23;
			// 
			// simpleButton6
			// 
			this.simpleButton6.Location = new System.Drawing.Point(149, 320);
			this.simpleButton6.Name = "simpleButton6";
			this.simpleButton6.Size = new System.Drawing.Size(146, 50);
			this.simpleButton6.TabIndex = 24;
			this.simpleButton6.Text = "Carregar por Pkey Produto";
			this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
			// 
			// textEdit2
			// 
			this.textEdit2.EditValue = "DFC8CDB4-EC8E-41F4-8956-A59B7AB58FED";
			this.textEdit2.Location = new System.Drawing.Point(84, 402);
			this.textEdit2.Name = "textEdit2";
			this.textEdit2.Size = new System.Drawing.Size(403, 20);
			this.textEdit2.TabIndex = 25;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(10, 377);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(68, 13);
			this.labelControl1.TabIndex = 26;
			this.labelControl1.Text = "Pkey Produto:";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(11, 405);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(46, 13);
			this.labelControl2.TabIndex = 27;
			this.labelControl2.Text = "Pkey Seli:";
			// 
			// simpleButton7
			// 
			this.simpleButton7.Location = new System.Drawing.Point(301, 320);
			this.simpleButton7.Name = "simpleButton7";
			this.simpleButton7.Size = new System.Drawing.Size(122, 50);
			this.simpleButton7.TabIndex = 28;
			this.simpleButton7.Text = "Carregar por Seli_Pkey";
			this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
			// 
			// simpleButton9
			// 
			this.simpleButton9.Location = new System.Drawing.Point(493, 424);
			this.simpleButton9.Name = "simpleButton9";
			this.simpleButton9.Size = new System.Drawing.Size(158, 23);
			this.simpleButton9.TabIndex = 31;
			this.simpleButton9.Text = "Redimensionar Imagem";
			this.simpleButton9.Click += new System.EventHandler(this.simpleButton9_Click);
			// 
			// barCodeControl2
			// 
			this.barCodeControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.barCodeControl2.Appearance.Options.UseFont = true;
			this.barCodeControl2.AutoModule = true;
			this.barCodeControl2.Location = new System.Drawing.Point(24, 639);
			this.barCodeControl2.Name = "barCodeControl2";
			this.barCodeControl2.Padding = new System.Windows.Forms.Padding(10, 2, 10, 0);
			this.barCodeControl2.ShowText = false;
			this.barCodeControl2.Size = new System.Drawing.Size(556, 49);
			code128Generator1.CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetC;
			this.barCodeControl2.Symbology = code128Generator1;
			this.barCodeControl2.TabIndex = 32;
			this.barCodeControl2.Text = "35240205586695000159550030000104591757051408";
			// 
			// simpleButton8
			// 
			this.simpleButton8.Location = new System.Drawing.Point(493, 368);
			this.simpleButton8.Name = "simpleButton8";
			this.simpleButton8.Size = new System.Drawing.Size(110, 50);
			this.simpleButton8.TabIndex = 38;
			this.simpleButton8.Text = "Estoque AZ";
			this.simpleButton8.Click += new System.EventHandler(this.simpleButton8_Click);
			// 
			// textEdit3
			// 
			this.textEdit3.EditValue = "04624ce5-1e33-4e83-8123-a811ba0e4287";
			this.textEdit3.Location = new System.Drawing.Point(84, 428);
			this.textEdit3.Name = "textEdit3";
			this.textEdit3.Size = new System.Drawing.Size(403, 20);
			this.textEdit3.TabIndex = 25;
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(11, 431);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(50, 13);
			this.labelControl3.TabIndex = 27;
			this.labelControl3.Text = "Pkey Sebi:";
			// 
			// simpleButton10
			// 
			this.simpleButton10.Location = new System.Drawing.Point(669, 413);
			this.simpleButton10.Name = "simpleButton10";
			this.simpleButton10.Size = new System.Drawing.Size(104, 34);
			this.simpleButton10.TabIndex = 40;
			this.simpleButton10.Text = "simpleButton10";
			this.simpleButton10.Click += new System.EventHandler(this.simpleButton10_Click);
			// 
			// caltarixValidacao1
			// 
			this.caltarixValidacao1.CALTARIX_ParentForm = null;
			// 
			// gridControl1
			// 
			this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridControl1.Location = new System.Drawing.Point(13, 454);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.Size = new System.Drawing.Size(1270, 163);
			this.gridControl1.TabIndex = 41;
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
			// 
			// gridView1
			// 
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			// 
			// xtraUserControl1
			// 
			this.xtraUserControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.xtraUserControl1.Location = new System.Drawing.Point(960, 246);
			this.xtraUserControl1.Name = "xtraUserControl1";
			this.xtraUserControl1.Size = new System.Drawing.Size(150, 150);
			this.xtraUserControl1.TabIndex = 42;
			// 
			// xtraUserControl2
			// 
			this.xtraUserControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.xtraUserControl2.Location = new System.Drawing.Point(1116, 246);
			this.xtraUserControl2.Name = "xtraUserControl2";
			this.xtraUserControl2.Size = new System.Drawing.Size(150, 150);
			this.xtraUserControl2.TabIndex = 43;
			// 
			// textEdit_Teste
			// 
			this.textEdit_Teste.EditValue = "teste";
			this.textEdit_Teste.Location = new System.Drawing.Point(960, 220);
			this.textEdit_Teste.Name = "textEdit_Teste";
			this.textEdit_Teste.Size = new System.Drawing.Size(100, 20);
			this.textEdit_Teste.TabIndex = 44;
			// 
			// simpleButton_Txt1
			// 
			this.simpleButton_Txt1.Location = new System.Drawing.Point(960, 394);
			this.simpleButton_Txt1.Name = "simpleButton_Txt1";
			this.simpleButton_Txt1.Size = new System.Drawing.Size(75, 23);
			this.simpleButton_Txt1.TabIndex = 45;
			this.simpleButton_Txt1.Text = "TXT Aqui";
			this.simpleButton_Txt1.Click += new System.EventHandler(this.simpleButton_Txt1_Click);
			// 
			// simpleButton_Txt2
			// 
			this.simpleButton_Txt2.Location = new System.Drawing.Point(1116, 394);
			this.simpleButton_Txt2.Name = "simpleButton_Txt2";
			this.simpleButton_Txt2.Size = new System.Drawing.Size(75, 23);
			this.simpleButton_Txt2.TabIndex = 46;
			this.simpleButton_Txt2.Text = "TXT Aqui";
			this.simpleButton_Txt2.Click += new System.EventHandler(this.simpleButton_Txt2_Click);
			// 
			// simpleButton11
			// 
			this.simpleButton11.Location = new System.Drawing.Point(962, 13);
			this.simpleButton11.Name = "simpleButton11";
			this.simpleButton11.Size = new System.Drawing.Size(97, 39);
			this.simpleButton11.TabIndex = 47;
			this.simpleButton11.Text = "Testar Info PV";
			this.simpleButton11.Click += new System.EventHandler(this.simpleButton11_Click);
			// 
			// simpleButton12
			// 
			this.simpleButton12.Location = new System.Drawing.Point(669, 333);
			this.simpleButton12.Name = "simpleButton12";
			this.simpleButton12.Size = new System.Drawing.Size(104, 37);
			this.simpleButton12.TabIndex = 48;
			this.simpleButton12.Text = "Open Side";
			this.simpleButton12.Click += new System.EventHandler(this.simpleButton12_Click);
			// 
			// simpleButton13
			// 
			this.simpleButton13.Location = new System.Drawing.Point(1065, 15);
			this.simpleButton13.Name = "simpleButton13";
			this.simpleButton13.Size = new System.Drawing.Size(89, 31);
			this.simpleButton13.TabIndex = 49;
			this.simpleButton13.Text = "Testar NULL";
			this.simpleButton13.Click += new System.EventHandler(this.simpleButton13_Click);
			// 
			// ribbonControl1
			// 
			this.ribbonControl1.AllowMinimizeRibbon = false;
			this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.None;
			this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
			this.ribbonControl1.ExpandCollapseItem.Id = 0;
			this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem});
			this.ribbonControl1.Location = new System.Drawing.Point(793, 313);
			this.ribbonControl1.MaxItemId = 18;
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
			this.ribbonControl1.Size = new System.Drawing.Size(361, 57);
			this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// ribbonPage1
			// 
			this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
			this.ribbonPage1.Name = "ribbonPage1";
			this.ribbonPage1.Text = "Principal";
			// 
			// ribbonPageGroup1
			// 
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			this.ribbonPageGroup1.Text = "ribbonPageGroup1";
			// 
			// ribbonPageGroup2
			// 
			this.ribbonPageGroup2.Name = "ribbonPageGroup2";
			this.ribbonPageGroup2.Text = "ribbonPageGroup2";
			// 
			// svgImageBox1
			// 
			this.svgImageBox1.Location = new System.Drawing.Point(1089, 81);
			this.svgImageBox1.Name = "svgImageBox1";
			this.svgImageBox1.Size = new System.Drawing.Size(73, 73);
			this.svgImageBox1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox1.SvgImage")));
			this.svgImageBox1.TabIndex = 50;
			this.svgImageBox1.Text = "svgImageBox1";
			// 
			// pictureEdit2
			// 
			this.pictureEdit2.EditValue = resources.GetObject("pictureEdit2.EditValue");
			this.pictureEdit2.Location = new System.Drawing.Point(1168, 76);
			this.pictureEdit2.MenuManager = this.ribbonControl1;
			this.pictureEdit2.Name = "pictureEdit2";
			this.pictureEdit2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
			this.pictureEdit2.Size = new System.Drawing.Size(100, 96);
			this.pictureEdit2.TabIndex = 51;
			// 
			// simpleButton14
			// 
			this.simpleButton14.Location = new System.Drawing.Point(779, 413);
			this.simpleButton14.Name = "simpleButton14";
			this.simpleButton14.Size = new System.Drawing.Size(115, 35);
			this.simpleButton14.TabIndex = 53;
			this.simpleButton14.Text = "Disparador";
			this.simpleButton14.Click += new System.EventHandler(this.simpleButton14_Click);
			// 
			// simpleButton_Servicos
			// 
			this.simpleButton_Servicos.Location = new System.Drawing.Point(493, 320);
			this.simpleButton_Servicos.Name = "simpleButton_Servicos";
			this.simpleButton_Servicos.Size = new System.Drawing.Size(110, 42);
			this.simpleButton_Servicos.TabIndex = 55;
			this.simpleButton_Servicos.Text = "Lista Serviços";
			this.simpleButton_Servicos.Click += new System.EventHandler(this.simpleButton_Servicos_Click);
			// 
			// dropDownButton_Opcoes
			// 
			this.dropDownButton_Opcoes.Appearance.Options.UseTextOptions = true;
			this.dropDownButton_Opcoes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.dropDownButton_Opcoes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.dropDownButton_Opcoes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("dropDownButton_Opcoes.ImageOptions.SvgImage")));
			this.dropDownButton_Opcoes.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.dropDownButton_Opcoes.Location = new System.Drawing.Point(692, 623);
			this.dropDownButton_Opcoes.Name = "dropDownButton_Opcoes";
			this.dropDownButton_Opcoes.Size = new System.Drawing.Size(104, 42);
			this.dropDownButton_Opcoes.TabIndex = 57;
			this.dropDownButton_Opcoes.Text = "Outras Funções";
			// 
			// simpleButton15
			// 
			this.simpleButton15.Location = new System.Drawing.Point(813, 631);
			this.simpleButton15.Name = "simpleButton15";
			this.simpleButton15.Size = new System.Drawing.Size(104, 34);
			this.simpleButton15.TabIndex = 59;
			this.simpleButton15.Text = "simpleButton15";
			this.simpleButton15.Click += new System.EventHandler(this.simpleButton15_Click);
			// 
			// simpleButton16
			// 
			this.simpleButton16.Location = new System.Drawing.Point(375, 699);
			this.simpleButton16.Name = "simpleButton16";
			this.simpleButton16.Size = new System.Drawing.Size(96, 32);
			this.simpleButton16.TabIndex = 61;
			this.simpleButton16.Text = "simpleButton16";
			this.simpleButton16.Click += new System.EventHandler(this.simpleButton16_Click);
			// 
			// simpleButton17
			// 
			this.simpleButton17.Location = new System.Drawing.Point(644, 708);
			this.simpleButton17.Name = "simpleButton17";
			this.simpleButton17.Size = new System.Drawing.Size(164, 45);
			this.simpleButton17.TabIndex = 63;
			this.simpleButton17.Text = "Teste Retorno NFS-e";
			this.simpleButton17.Click += new System.EventHandler(this.simpleButton17_Click);
			// 
			// simpleButton18
			// 
			this.simpleButton18.Location = new System.Drawing.Point(814, 708);
			this.simpleButton18.Name = "simpleButton18";
			this.simpleButton18.Size = new System.Drawing.Size(164, 45);
			this.simpleButton18.TabIndex = 65;
			this.simpleButton18.Text = "Teste Retorno NF-e e NFC-e";
			this.simpleButton18.Click += new System.EventHandler(this.simpleButton18_Click);
			// 
			// caltarixSessaoDetalhe1
			// 
			this.caltarixSessaoDetalhe1.CALTARIX_Data = new System.DateTime(((long)(0)));
			this.caltarixSessaoDetalhe1.CALTARIX_Sessao = null;
			this.caltarixSessaoDetalhe1.Location = new System.Drawing.Point(669, 682);
			this.caltarixSessaoDetalhe1.Name = "caltarixSessaoDetalhe1";
			this.caltarixSessaoDetalhe1.Size = new System.Drawing.Size(456, 20);
			this.caltarixSessaoDetalhe1.TabIndex = 167;
			// 
			// Form3
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1295, 815);
			this.Controls.Add(this.caltarixSessaoDetalhe1);
			this.Controls.Add(this.simpleButton18);
			this.Controls.Add(this.simpleButton17);
			this.Controls.Add(this.simpleButton16);
			this.Controls.Add(this.simpleButton15);
			this.Controls.Add(this.dropDownButton_Opcoes);
			this.Controls.Add(this.simpleButton_Servicos);
			this.Controls.Add(this.simpleButton14);
			this.Controls.Add(this.pictureEdit2);
			this.Controls.Add(this.svgImageBox1);
			this.Controls.Add(this.ribbonControl1);
			this.Controls.Add(this.simpleButton13);
			this.Controls.Add(this.simpleButton12);
			this.Controls.Add(this.simpleButton11);
			this.Controls.Add(this.simpleButton_Txt2);
			this.Controls.Add(this.simpleButton_Txt1);
			this.Controls.Add(this.textEdit_Teste);
			this.Controls.Add(this.xtraUserControl2);
			this.Controls.Add(this.xtraUserControl1);
			this.Controls.Add(this.gridControl1);
			this.Controls.Add(this.simpleButton10);
			this.Controls.Add(this.simpleButton8);
			this.Controls.Add(this.barCodeControl2);
			this.Controls.Add(this.simpleButton9);
			this.Controls.Add(this.simpleButton7);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.textEdit3);
			this.Controls.Add(this.textEdit2);
			this.Controls.Add(this.simpleButton6);
			this.Controls.Add(this.textEdit1);
			this.Controls.Add(this.simpleButton5);
			this.Controls.Add(this.simpleButton4);
			this.Controls.Add(this.textEdit_Pattern);
			this.Controls.Add(this.textEdit_Path);
			this.Controls.Add(this.listBoxControl1);
			this.Controls.Add(this.simpleButton3);
			this.Controls.Add(this.simpleButton2);
			this.Controls.Add(this.numericUpDown1);
			this.Controls.Add(this.pictureEdit1);
			this.Controls.Add(this.memoEdit1);
			this.Controls.Add(this.simpleButton1);
			this.Controls.Add(this.barCodeControl1);
			this.Name = "Form3";
			this.Text = "Form3";
			this.Load += new System.EventHandler(this.Form3_Load);
			((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Path.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Pattern.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Teste.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private DevExpress.XtraEditors.BarCodeControl barCodeControl1;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private DevExpress.XtraEditors.MemoEdit memoEdit1;
		private DevExpress.XtraEditors.PictureEdit pictureEdit1;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples caltarixBuscaSimples1;
		private DevExpress.XtraEditors.SimpleButton simpleButton2;
		private DevExpress.XtraEditors.SimpleButton simpleButton3;
		private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
		private DevExpress.XtraEditors.TextEdit textEdit_Path;
		private DevExpress.XtraEditors.TextEdit textEdit_Pattern;
		private DevExpress.XtraEditors.SimpleButton simpleButton4;
		private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao1;
		private BriveVan.Componentes.CALTARIXEmail_IMAP.CALTARIXEmail_IMAP caltarixEmail_IMAP1;
		private DevExpress.XtraEditors.SimpleButton simpleButton5;
		private DevExpress.XtraEditors.TextEdit textEdit1;
		private DevExpress.XtraEditors.SimpleButton simpleButton6;
		private DevExpress.XtraEditors.TextEdit textEdit2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.SimpleButton simpleButton7;
		private DevExpress.XtraEditors.SimpleButton simpleButton9;
		private DevExpress.XtraEditors.BarCodeControl barCodeControl2;
		private DevExpress.XtraEditors.SimpleButton simpleButton8;
		private DevExpress.XtraEditors.TextEdit textEdit3;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.SimpleButton simpleButton10;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraEditors.XtraUserControl xtraUserControl1;
		private DevExpress.XtraEditors.XtraUserControl xtraUserControl2;
		private DevExpress.XtraEditors.TextEdit textEdit_Teste;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Txt1;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Txt2;
		private DevExpress.XtraEditors.SimpleButton simpleButton11;
		private DevExpress.XtraEditors.SimpleButton simpleButton12;
		private DevExpress.XtraEditors.SimpleButton simpleButton13;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
		private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
		private DevExpress.XtraEditors.PictureEdit pictureEdit2;
		private DevExpress.XtraEditors.SimpleButton simpleButton14;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Servicos;
		private DevExpress.XtraEditors.DropDownButton dropDownButton_Opcoes;
		private DevExpress.XtraEditors.SimpleButton simpleButton15;
		private DevExpress.XtraEditors.SimpleButton simpleButton16;
		private DevExpress.XtraEditors.SimpleButton simpleButton17;
		private DevExpress.XtraEditors.SimpleButton simpleButton18;
		private BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe1;
	}
}
