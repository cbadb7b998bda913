namespace BriveVan.Estoque.Manutencao_Inventario.Contagem {
	partial class uscContagem_Lancamento_CodBar {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscContagem_Lancamento_CodBar));
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.simpleButton_F3 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Voltar = new DevExpress.XtraEditors.SimpleButton();
			this.textEdit_Localizacao = new DevExpress.XtraEditors.TextEdit();
			this.simpleButton_Lancar = new DevExpress.XtraEditors.SimpleButton();
			this.textEdit_Ultimo = new DevExpress.XtraEditors.TextEdit();
			this.svgImageBox_Alerta = new DevExpress.XtraEditors.SvgImageBox();
			this.memoEdit_Mensagem = new DevExpress.XtraEditors.MemoEdit();
			this.textEdit_CodBar = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_UN = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Qtde = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Localizacao1 = new DevExpress.XtraEditors.TextEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlGroup_CodBar = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_CodBar = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_Dados = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Localizacao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultimo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageBox_Alerta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_Mensagem.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_CodBar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_UN.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Localizacao1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_CodBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CodBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Dados)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.simpleButton_F3);
			this.layoutControl1.Controls.Add(this.simpleButton_Voltar);
			this.layoutControl1.Controls.Add(this.textEdit_Localizacao);
			this.layoutControl1.Controls.Add(this.simpleButton_Lancar);
			this.layoutControl1.Controls.Add(this.textEdit_Ultimo);
			this.layoutControl1.Controls.Add(this.svgImageBox_Alerta);
			this.layoutControl1.Controls.Add(this.memoEdit_Mensagem);
			this.layoutControl1.Controls.Add(this.textEdit_CodBar);
			this.layoutControl1.Controls.Add(this.textEdit_UN);
			this.layoutControl1.Controls.Add(this.textEdit_Qtde);
			this.layoutControl1.Controls.Add(this.textEdit_Localizacao1);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(428, 315, 650, 400);
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(927, 378);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// simpleButton_F3
			// 
			this.simpleButton_F3.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.simpleButton_F3.Appearance.Options.UseFont = true;
			this.simpleButton_F3.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
			this.simpleButton_F3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_F3.ImageOptions.SvgImage")));
			this.simpleButton_F3.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.simpleButton_F3.Location = new System.Drawing.Point(5, 135);
			this.simpleButton_F3.Name = "simpleButton_F3";
			this.simpleButton_F3.Size = new System.Drawing.Size(92, 42);
			this.simpleButton_F3.StyleController = this.layoutControl1;
			this.simpleButton_F3.TabIndex = 17;
			this.simpleButton_F3.Text = "F3 - Buscar";
			// 
			// simpleButton_Voltar
			// 
			this.simpleButton_Voltar.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.simpleButton_Voltar.Appearance.Options.UseFont = true;
			this.simpleButton_Voltar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
			this.simpleButton_Voltar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Voltar.ImageOptions.SvgImage")));
			this.simpleButton_Voltar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			this.simpleButton_Voltar.Location = new System.Drawing.Point(834, 208);
			this.simpleButton_Voltar.Name = "simpleButton_Voltar";
			this.simpleButton_Voltar.Size = new System.Drawing.Size(88, 57);
			this.simpleButton_Voltar.StyleController = this.layoutControl1;
			this.simpleButton_Voltar.TabIndex = 16;
			this.simpleButton_Voltar.Text = "Voltar";
			// 
			// textEdit_Localizacao
			// 
			this.textEdit_Localizacao.EditValue = "";
			this.textEdit_Localizacao.Location = new System.Drawing.Point(241, 229);
			this.textEdit_Localizacao.Name = "textEdit_Localizacao";
			this.textEdit_Localizacao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
			this.textEdit_Localizacao.Properties.Appearance.Options.UseFont = true;
			this.textEdit_Localizacao.Size = new System.Drawing.Size(182, 36);
			this.textEdit_Localizacao.StyleController = this.layoutControl1;
			this.textEdit_Localizacao.TabIndex = 15;
			// 
			// simpleButton_Lancar
			// 
			this.simpleButton_Lancar.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.simpleButton_Lancar.Appearance.Options.UseFont = true;
			this.simpleButton_Lancar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
			this.simpleButton_Lancar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Lancar.ImageOptions.SvgImage")));
			this.simpleButton_Lancar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			this.simpleButton_Lancar.Location = new System.Drawing.Point(710, 208);
			this.simpleButton_Lancar.Name = "simpleButton_Lancar";
			this.simpleButton_Lancar.Size = new System.Drawing.Size(120, 57);
			this.simpleButton_Lancar.StyleController = this.layoutControl1;
			this.simpleButton_Lancar.TabIndex = 14;
			this.simpleButton_Lancar.Text = "Adicionar";
			// 
			// textEdit_Ultimo
			// 
			this.textEdit_Ultimo.Location = new System.Drawing.Point(232, 87);
			this.textEdit_Ultimo.Name = "textEdit_Ultimo";
			this.textEdit_Ultimo.Properties.ReadOnly = true;
			this.textEdit_Ultimo.Size = new System.Drawing.Size(693, 20);
			this.textEdit_Ultimo.StyleController = this.layoutControl1;
			this.textEdit_Ultimo.TabIndex = 13;
			// 
			// svgImageBox_Alerta
			// 
			this.svgImageBox_Alerta.Location = new System.Drawing.Point(2, 2);
			this.svgImageBox_Alerta.Name = "svgImageBox_Alerta";
			this.svgImageBox_Alerta.Size = new System.Drawing.Size(111, 105);
			this.svgImageBox_Alerta.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
			this.svgImageBox_Alerta.TabIndex = 10;
			this.svgImageBox_Alerta.Text = "svgImageBox1";
			// 
			// memoEdit_Mensagem
			// 
			this.memoEdit_Mensagem.EditValue = "Aguardando Leitura...";
			this.memoEdit_Mensagem.Location = new System.Drawing.Point(117, 2);
			this.memoEdit_Mensagem.Name = "memoEdit_Mensagem";
			this.memoEdit_Mensagem.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.memoEdit_Mensagem.Properties.Appearance.ForeColor = System.Drawing.Color.Green;
			this.memoEdit_Mensagem.Properties.Appearance.Options.UseFont = true;
			this.memoEdit_Mensagem.Properties.Appearance.Options.UseForeColor = true;
			this.memoEdit_Mensagem.Properties.Appearance.Options.UseTextOptions = true;
			this.memoEdit_Mensagem.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.memoEdit_Mensagem.Properties.ReadOnly = true;
			this.memoEdit_Mensagem.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.memoEdit_Mensagem.Size = new System.Drawing.Size(808, 81);
			this.memoEdit_Mensagem.StyleController = this.layoutControl1;
			this.memoEdit_Mensagem.TabIndex = 9;
			// 
			// textEdit_CodBar
			// 
			this.textEdit_CodBar.EditValue = "";
			this.textEdit_CodBar.Location = new System.Drawing.Point(101, 135);
			this.textEdit_CodBar.Name = "textEdit_CodBar";
			this.textEdit_CodBar.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.textEdit_CodBar.Properties.Appearance.Font = new System.Drawing.Font("Code 128", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.textEdit_CodBar.Properties.Appearance.Options.UseBackColor = true;
			this.textEdit_CodBar.Properties.Appearance.Options.UseFont = true;
			this.textEdit_CodBar.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_CodBar.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.textEdit_CodBar.Size = new System.Drawing.Size(821, 42);
			this.textEdit_CodBar.StyleController = this.layoutControl1;
			this.textEdit_CodBar.TabIndex = 4;
			// 
			// textEdit_UN
			// 
			this.textEdit_UN.EditValue = "";
			this.textEdit_UN.Location = new System.Drawing.Point(178, 229);
			this.textEdit_UN.Name = "textEdit_UN";
			this.textEdit_UN.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
			this.textEdit_UN.Properties.Appearance.Options.UseFont = true;
			this.textEdit_UN.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_UN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.textEdit_UN.Properties.ReadOnly = true;
			this.textEdit_UN.Size = new System.Drawing.Size(59, 36);
			this.textEdit_UN.StyleController = this.layoutControl1;
			this.textEdit_UN.TabIndex = 15;
			// 
			// textEdit_Qtde
			// 
			this.textEdit_Qtde.EditValue = "";
			this.textEdit_Qtde.Location = new System.Drawing.Point(5, 229);
			this.textEdit_Qtde.Name = "textEdit_Qtde";
			this.textEdit_Qtde.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
			this.textEdit_Qtde.Properties.Appearance.Options.UseFont = true;
			this.textEdit_Qtde.Size = new System.Drawing.Size(169, 36);
			this.textEdit_Qtde.StyleController = this.layoutControl1;
			this.textEdit_Qtde.TabIndex = 15;
			// 
			// textEdit_Localizacao1
			// 
			this.textEdit_Localizacao1.EditValue = "";
			this.textEdit_Localizacao1.Location = new System.Drawing.Point(427, 229);
			this.textEdit_Localizacao1.Name = "textEdit_Localizacao1";
			this.textEdit_Localizacao1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
			this.textEdit_Localizacao1.Properties.Appearance.Options.UseFont = true;
			this.textEdit_Localizacao1.Size = new System.Drawing.Size(279, 36);
			this.textEdit_Localizacao1.StyleController = this.layoutControl1;
			this.textEdit_Localizacao1.TabIndex = 15;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem6,
			this.layoutControlItem7,
			this.emptySpaceItem1,
			this.layoutControlGroup_CodBar,
			this.layoutControlGroup_Dados,
			this.layoutControlItem2});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(927, 378);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.memoEdit_Mensagem;
			this.layoutControlItem6.Location = new System.Drawing.Point(115, 0);
			this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 85);
			this.layoutControlItem6.MinSize = new System.Drawing.Size(14, 85);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(812, 85);
			this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem6.TextVisible = false;
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.svgImageBox_Alerta;
			this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem7.MaxSize = new System.Drawing.Size(115, 0);
			this.layoutControlItem7.MinSize = new System.Drawing.Size(115, 4);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new System.Drawing.Size(115, 109);
			this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem7.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 270);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(927, 108);
			// 
			// layoutControlGroup_CodBar
			// 
			this.layoutControlGroup_CodBar.AppearanceGroup.Options.UseTextOptions = true;
			this.layoutControlGroup_CodBar.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.layoutControlGroup_CodBar.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem_CodBar,
			this.layoutControlItem5});
			this.layoutControlGroup_CodBar.Location = new System.Drawing.Point(0, 109);
			this.layoutControlGroup_CodBar.Name = "layoutControlGroup_CodBar";
			this.layoutControlGroup_CodBar.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup_CodBar.Size = new System.Drawing.Size(927, 73);
			this.layoutControlGroup_CodBar.Text = "Leitura por Código de Barras";
			// 
			// layoutControlItem_CodBar
			// 
			this.layoutControlItem_CodBar.Control = this.textEdit_CodBar;
			this.layoutControlItem_CodBar.Location = new System.Drawing.Point(96, 0);
			this.layoutControlItem_CodBar.Name = "layoutControlItem_CodBar";
			this.layoutControlItem_CodBar.Size = new System.Drawing.Size(825, 46);
			this.layoutControlItem_CodBar.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.simpleButton_F3;
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem5.MaxSize = new System.Drawing.Size(96, 0);
			this.layoutControlItem5.MinSize = new System.Drawing.Size(96, 1);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(96, 46);
			this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem5.TextVisible = false;
			// 
			// layoutControlGroup_Dados
			// 
			this.layoutControlGroup_Dados.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem4,
			this.layoutControlItem9,
			this.layoutControlItem8,
			this.layoutControlItem3,
			this.layoutControlItem1,
			this.layoutControlItem10});
			this.layoutControlGroup_Dados.Location = new System.Drawing.Point(0, 182);
			this.layoutControlGroup_Dados.Name = "layoutControlGroup_Dados";
			this.layoutControlGroup_Dados.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup_Dados.Size = new System.Drawing.Size(927, 88);
			this.layoutControlGroup_Dados.Text = "Dados da Contagem";
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.layoutControlItem4.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem4.Control = this.textEdit_Localizacao;
			this.layoutControlItem4.Location = new System.Drawing.Point(236, 0);
			this.layoutControlItem4.MaxSize = new System.Drawing.Size(186, 61);
			this.layoutControlItem4.MinSize = new System.Drawing.Size(186, 61);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(186, 61);
			this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem4.Text = "Localização:";
			this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem4.TextSize = new System.Drawing.Size(79, 16);
			this.layoutControlItem4.TextToControlDistance = 5;
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.layoutControlItem9.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem9.Control = this.textEdit_UN;
			this.layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItem9.CustomizationFormText = "Localização";
			this.layoutControlItem9.Location = new System.Drawing.Point(173, 0);
			this.layoutControlItem9.MaxSize = new System.Drawing.Size(63, 61);
			this.layoutControlItem9.MinSize = new System.Drawing.Size(63, 61);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new System.Drawing.Size(63, 61);
			this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem9.Text = "UN:";
			this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem9.TextSize = new System.Drawing.Size(21, 16);
			this.layoutControlItem9.TextToControlDistance = 5;
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.layoutControlItem8.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem8.Control = this.textEdit_Qtde;
			this.layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItem8.CustomizationFormText = "Localização";
			this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem8.MaxSize = new System.Drawing.Size(173, 61);
			this.layoutControlItem8.MinSize = new System.Drawing.Size(173, 61);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size(173, 61);
			this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem8.Text = "Quantidade:";
			this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem8.TextSize = new System.Drawing.Size(79, 16);
			this.layoutControlItem8.TextToControlDistance = 5;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.simpleButton_Lancar;
			this.layoutControlItem3.Location = new System.Drawing.Point(705, 0);
			this.layoutControlItem3.MaxSize = new System.Drawing.Size(124, 0);
			this.layoutControlItem3.MinSize = new System.Drawing.Size(124, 32);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(124, 61);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem3.TextToControlDistance = 0;
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.simpleButton_Voltar;
			this.layoutControlItem1.Location = new System.Drawing.Point(829, 0);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(92, 0);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(92, 1);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(92, 61);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem1.TextToControlDistance = 0;
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem10
			// 
			this.layoutControlItem10.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.layoutControlItem10.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem10.Control = this.textEdit_Localizacao1;
			this.layoutControlItem10.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItem10.CustomizationFormText = "Localização:";
			this.layoutControlItem10.Location = new System.Drawing.Point(422, 0);
			this.layoutControlItem10.Name = "layoutControlItem10";
			this.layoutControlItem10.Size = new System.Drawing.Size(283, 61);
			this.layoutControlItem10.Text = "Observações:";
			this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem10.TextSize = new System.Drawing.Size(89, 16);
			this.layoutControlItem10.TextToControlDistance = 5;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.textEdit_Ultimo;
			this.layoutControlItem2.Location = new System.Drawing.Point(115, 85);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(812, 24);
			this.layoutControlItem2.Text = "Último item adicionado:";
			this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(110, 13);
			this.layoutControlItem2.TextToControlDistance = 5;
			// 
			// svgImageCollection
			// 
			this.svgImageCollection.Add("highimportance", "image://svgimages/outlook inspired/highimportance.svg");
			this.svgImageCollection.Add("actions_checkcircled", "image://svgimages/icon builder/actions_checkcircled.svg");
			// 
			// uscContagem_Lancamento_CodBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Name = "uscContagem_Lancamento_CodBar";
			this.Size = new System.Drawing.Size(927, 378);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Localizacao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultimo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageBox_Alerta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_Mensagem.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_CodBar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_UN.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Localizacao1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_CodBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CodBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Dados)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraEditors.TextEdit textEdit_CodBar;
		private DevExpress.XtraEditors.MemoEdit memoEdit_Mensagem;
		private DevExpress.XtraEditors.SvgImageBox svgImageBox_Alerta;
		private DevExpress.Utils.SvgImageCollection svgImageCollection;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CodBar;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraEditors.TextEdit textEdit_Ultimo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.TextEdit textEdit_Localizacao;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Lancar;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraEditors.TextEdit textEdit_UN;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		private DevExpress.XtraEditors.TextEdit textEdit_Qtde;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_CodBar;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Dados;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Voltar;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraEditors.SimpleButton simpleButton_F3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraEditors.TextEdit textEdit_Localizacao1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
	}
}
