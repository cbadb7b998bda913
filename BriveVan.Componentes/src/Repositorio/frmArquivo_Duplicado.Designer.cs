namespace BriveVan.Componentes.Repositorio
{
	partial class frmArquivo_Duplicado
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmArquivo_Duplicado));
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.checkEdit_Repetir = new DevExpress.XtraEditors.CheckEdit();
			this.simpleButton_Pular = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Revisar = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.textEdit_Destino_Upload = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Destino_Tamanho = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Origem_Tamanho = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Destino_Alteracao = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Origem_Alteracao = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Arquivo = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Destino_Local = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Origem_Local = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleLabelItem_Origem_Alteracao = new DevExpress.XtraLayout.SimpleLabelItem();
			this.simpleLabelItem_Origem_Tamanho = new DevExpress.XtraLayout.SimpleLabelItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleLabelItem_Destino_Tamanho = new DevExpress.XtraLayout.SimpleLabelItem();
			this.simpleLabelItem_Destino_Alteracao = new DevExpress.XtraLayout.SimpleLabelItem();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Repetir.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Destino_Upload.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Destino_Tamanho.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Origem_Tamanho.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Destino_Alteracao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Origem_Alteracao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Arquivo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Destino_Local.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Origem_Local.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Origem_Alteracao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Origem_Tamanho)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Destino_Tamanho)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Destino_Alteracao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.Controls.Add(this.checkEdit_Repetir);
			this.panelControl1.Controls.Add(this.simpleButton_Pular);
			this.panelControl1.Controls.Add(this.simpleButton_Revisar);
			this.panelControl1.Name = "panelControl1";
			// 
			// checkEdit_Repetir
			// 
			resources.ApplyResources(this.checkEdit_Repetir, "checkEdit_Repetir");
			this.checkEdit_Repetir.Name = "checkEdit_Repetir";
			this.checkEdit_Repetir.Properties.Caption = resources.GetString("checkEdit_Repetir.Properties.Caption");
			this.checkEdit_Repetir.Properties.DisplayValueChecked = resources.GetString("checkEdit_Repetir.Properties.DisplayValueChecked");
			this.checkEdit_Repetir.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Repetir.Properties.DisplayValueGrayed");
			this.checkEdit_Repetir.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Repetir.Properties.DisplayValueUnchecked");
			this.checkEdit_Repetir.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_Repetir.Properties.GlyphVerticalAlignment")));
			// 
			// simpleButton_Pular
			// 
			resources.ApplyResources(this.simpleButton_Pular, "simpleButton_Pular");
			this.simpleButton_Pular.ImageOptions.ImageKey = resources.GetString("simpleButton_Pular.ImageOptions.ImageKey");
			this.simpleButton_Pular.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_Pular.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Pular.ImageOptions.SvgImage")));
			this.simpleButton_Pular.Name = "simpleButton_Pular";
			// 
			// simpleButton_Revisar
			// 
			resources.ApplyResources(this.simpleButton_Revisar, "simpleButton_Revisar");
			this.simpleButton_Revisar.Appearance.Options.UseTextOptions = true;
			this.simpleButton_Revisar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.simpleButton_Revisar.ImageOptions.ImageKey = resources.GetString("simpleButton_Revisar.ImageOptions.ImageKey");
			this.simpleButton_Revisar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_Revisar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Revisar.ImageOptions.SvgImage")));
			this.simpleButton_Revisar.Name = "simpleButton_Revisar";
			// 
			// layoutControl1
			// 
			resources.ApplyResources(this.layoutControl1, "layoutControl1");
			this.layoutControl1.Controls.Add(this.textEdit_Destino_Upload);
			this.layoutControl1.Controls.Add(this.textEdit_Destino_Tamanho);
			this.layoutControl1.Controls.Add(this.textEdit_Origem_Tamanho);
			this.layoutControl1.Controls.Add(this.textEdit_Destino_Alteracao);
			this.layoutControl1.Controls.Add(this.textEdit_Origem_Alteracao);
			this.layoutControl1.Controls.Add(this.textEdit_Arquivo);
			this.layoutControl1.Controls.Add(this.textEdit_Destino_Local);
			this.layoutControl1.Controls.Add(this.textEdit_Origem_Local);
			this.layoutControl1.Controls.Add(this.labelControl2);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(618, -662, 650, 400);
			this.layoutControl1.Root = this.Root;
			// 
			// textEdit_Destino_Upload
			// 
			resources.ApplyResources(this.textEdit_Destino_Upload, "textEdit_Destino_Upload");
			this.textEdit_Destino_Upload.Name = "textEdit_Destino_Upload";
			this.textEdit_Destino_Upload.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Destino_Upload.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.textEdit_Destino_Upload.Properties.ReadOnly = true;
			this.textEdit_Destino_Upload.StyleController = this.layoutControl1;
			// 
			// textEdit_Destino_Tamanho
			// 
			resources.ApplyResources(this.textEdit_Destino_Tamanho, "textEdit_Destino_Tamanho");
			this.textEdit_Destino_Tamanho.Name = "textEdit_Destino_Tamanho";
			this.textEdit_Destino_Tamanho.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Destino_Tamanho.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Destino_Tamanho.Properties.ReadOnly = true;
			this.textEdit_Destino_Tamanho.StyleController = this.layoutControl1;
			// 
			// textEdit_Origem_Tamanho
			// 
			resources.ApplyResources(this.textEdit_Origem_Tamanho, "textEdit_Origem_Tamanho");
			this.textEdit_Origem_Tamanho.Name = "textEdit_Origem_Tamanho";
			this.textEdit_Origem_Tamanho.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Origem_Tamanho.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Origem_Tamanho.Properties.ReadOnly = true;
			this.textEdit_Origem_Tamanho.StyleController = this.layoutControl1;
			// 
			// textEdit_Destino_Alteracao
			// 
			resources.ApplyResources(this.textEdit_Destino_Alteracao, "textEdit_Destino_Alteracao");
			this.textEdit_Destino_Alteracao.Name = "textEdit_Destino_Alteracao";
			this.textEdit_Destino_Alteracao.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Destino_Alteracao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.textEdit_Destino_Alteracao.Properties.ReadOnly = true;
			this.textEdit_Destino_Alteracao.StyleController = this.layoutControl1;
			// 
			// textEdit_Origem_Alteracao
			// 
			resources.ApplyResources(this.textEdit_Origem_Alteracao, "textEdit_Origem_Alteracao");
			this.textEdit_Origem_Alteracao.Name = "textEdit_Origem_Alteracao";
			this.textEdit_Origem_Alteracao.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Origem_Alteracao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.textEdit_Origem_Alteracao.Properties.ReadOnly = true;
			this.textEdit_Origem_Alteracao.StyleController = this.layoutControl1;
			// 
			// textEdit_Arquivo
			// 
			resources.ApplyResources(this.textEdit_Arquivo, "textEdit_Arquivo");
			this.textEdit_Arquivo.Name = "textEdit_Arquivo";
			this.textEdit_Arquivo.Properties.ReadOnly = true;
			this.textEdit_Arquivo.StyleController = this.layoutControl1;
			// 
			// textEdit_Destino_Local
			// 
			resources.ApplyResources(this.textEdit_Destino_Local, "textEdit_Destino_Local");
			this.textEdit_Destino_Local.Name = "textEdit_Destino_Local";
			this.textEdit_Destino_Local.Properties.ReadOnly = true;
			this.textEdit_Destino_Local.StyleController = this.layoutControl1;
			// 
			// textEdit_Origem_Local
			// 
			resources.ApplyResources(this.textEdit_Origem_Local, "textEdit_Origem_Local");
			this.textEdit_Origem_Local.Name = "textEdit_Origem_Local";
			this.textEdit_Origem_Local.Properties.ReadOnly = true;
			this.textEdit_Origem_Local.StyleController = this.layoutControl1;
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
			this.labelControl2.Appearance.Options.UseBackColor = true;
			this.labelControl2.Appearance.Options.UseTextOptions = true;
			this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.labelControl2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
			this.labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.StyleController = this.layoutControl1;
			// 
			// Root
			// 
			resources.ApplyResources(this.Root, "Root");
			this.Root.BackgroundImageOptions.ImageKey = resources.GetString("Root.BackgroundImageOptions.ImageKey");
			this.Root.CaptionImageOptions.ImageKey = resources.GetString("Root.CaptionImageOptions.ImageKey");
			this.Root.ContentImageOptions.ImageKey = resources.GetString("Root.ContentImageOptions.ImageKey");
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlGroup1,
			this.layoutControlGroup2});
			this.Root.Name = "Root";
			this.Root.Size = new System.Drawing.Size(813, 206);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
			this.layoutControlItem1.Control = this.labelControl2;
			this.layoutControlItem1.ImageOptions.ImageKey = resources.GetString("layoutControlItem1.ImageOptions.ImageKey");
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(45, 58);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(793, 63);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlGroup1
			// 
			resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
			this.layoutControlGroup1.BackgroundImageOptions.ImageKey = resources.GetString("layoutControlGroup1.BackgroundImageOptions.ImageKey");
			this.layoutControlGroup1.CaptionImageOptions.ImageKey = resources.GetString("layoutControlGroup1.CaptionImageOptions.ImageKey");
			this.layoutControlGroup1.ContentImageOptions.ImageKey = resources.GetString("layoutControlGroup1.ContentImageOptions.ImageKey");
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem2,
			this.layoutControlItem5,
			this.simpleLabelItem_Origem_Alteracao,
			this.simpleLabelItem_Origem_Tamanho,
			this.layoutControlItem7,
			this.layoutControlItem4});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 63);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(393, 123);
			// 
			// layoutControlItem2
			// 
			resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
			this.layoutControlItem2.Control = this.textEdit_Origem_Local;
			this.layoutControlItem2.ImageOptions.ImageKey = resources.GetString("layoutControlItem2.ImageOptions.ImageKey");
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(387, 24);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(54, 13);
			// 
			// layoutControlItem5
			// 
			resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
			this.layoutControlItem5.Control = this.textEdit_Origem_Alteracao;
			this.layoutControlItem5.ImageOptions.ImageKey = resources.GetString("layoutControlItem5.ImageOptions.ImageKey");
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(229, 24);
			this.layoutControlItem5.TextSize = new System.Drawing.Size(54, 13);
			// 
			// simpleLabelItem_Origem_Alteracao
			// 
			resources.ApplyResources(this.simpleLabelItem_Origem_Alteracao, "simpleLabelItem_Origem_Alteracao");
			this.simpleLabelItem_Origem_Alteracao.AppearanceItemCaption.Options.UseTextOptions = true;
			this.simpleLabelItem_Origem_Alteracao.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.simpleLabelItem_Origem_Alteracao.ImageOptions.ImageKey = resources.GetString("simpleLabelItem_Origem_Alteracao.ImageOptions.ImageKey");
			this.simpleLabelItem_Origem_Alteracao.Location = new System.Drawing.Point(229, 48);
			this.simpleLabelItem_Origem_Alteracao.Name = "simpleLabelItem_Origem_Alteracao";
			this.simpleLabelItem_Origem_Alteracao.Size = new System.Drawing.Size(158, 24);
			this.simpleLabelItem_Origem_Alteracao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.simpleLabelItem_Origem_Alteracao.TextSize = new System.Drawing.Size(16, 13);
			// 
			// simpleLabelItem_Origem_Tamanho
			// 
			resources.ApplyResources(this.simpleLabelItem_Origem_Tamanho, "simpleLabelItem_Origem_Tamanho");
			this.simpleLabelItem_Origem_Tamanho.AppearanceItemCaption.Options.UseTextOptions = true;
			this.simpleLabelItem_Origem_Tamanho.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.simpleLabelItem_Origem_Tamanho.ImageOptions.ImageKey = resources.GetString("simpleLabelItem_Origem_Tamanho.ImageOptions.ImageKey");
			this.simpleLabelItem_Origem_Tamanho.Location = new System.Drawing.Point(229, 72);
			this.simpleLabelItem_Origem_Tamanho.Name = "simpleLabelItem_Origem_Tamanho";
			this.simpleLabelItem_Origem_Tamanho.Size = new System.Drawing.Size(158, 24);
			this.simpleLabelItem_Origem_Tamanho.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.simpleLabelItem_Origem_Tamanho.TextSize = new System.Drawing.Size(16, 13);
			// 
			// layoutControlItem7
			// 
			resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
			this.layoutControlItem7.Control = this.textEdit_Origem_Tamanho;
			this.layoutControlItem7.ImageOptions.ImageKey = resources.GetString("layoutControlItem7.ImageOptions.ImageKey");
			this.layoutControlItem7.Location = new System.Drawing.Point(0, 72);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new System.Drawing.Size(229, 24);
			this.layoutControlItem7.TextSize = new System.Drawing.Size(54, 13);
			// 
			// layoutControlItem4
			// 
			resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
			this.layoutControlItem4.Control = this.textEdit_Arquivo;
			this.layoutControlItem4.ImageOptions.ImageKey = resources.GetString("layoutControlItem4.ImageOptions.ImageKey");
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(387, 24);
			this.layoutControlItem4.TextSize = new System.Drawing.Size(54, 13);
			// 
			// layoutControlGroup2
			// 
			resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
			this.layoutControlGroup2.BackgroundImageOptions.ImageKey = resources.GetString("layoutControlGroup2.BackgroundImageOptions.ImageKey");
			this.layoutControlGroup2.CaptionImageOptions.ImageKey = resources.GetString("layoutControlGroup2.CaptionImageOptions.ImageKey");
			this.layoutControlGroup2.ContentImageOptions.ImageKey = resources.GetString("layoutControlGroup2.ContentImageOptions.ImageKey");
			this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem3,
			this.layoutControlItem6,
			this.layoutControlItem8,
			this.simpleLabelItem_Destino_Tamanho,
			this.simpleLabelItem_Destino_Alteracao,
			this.layoutControlItem9});
			this.layoutControlGroup2.Location = new System.Drawing.Point(393, 63);
			this.layoutControlGroup2.Name = "layoutControlGroup2";
			this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup2.Size = new System.Drawing.Size(400, 123);
			// 
			// layoutControlItem3
			// 
			resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
			this.layoutControlItem3.Control = this.textEdit_Destino_Local;
			this.layoutControlItem3.ImageOptions.ImageKey = resources.GetString("layoutControlItem3.ImageOptions.ImageKey");
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(394, 24);
			this.layoutControlItem3.TextSize = new System.Drawing.Size(54, 13);
			// 
			// layoutControlItem6
			// 
			resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
			this.layoutControlItem6.Control = this.textEdit_Destino_Alteracao;
			this.layoutControlItem6.ImageOptions.ImageKey = resources.GetString("layoutControlItem6.ImageOptions.ImageKey");
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(233, 24);
			this.layoutControlItem6.TextSize = new System.Drawing.Size(54, 13);
			// 
			// layoutControlItem8
			// 
			resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
			this.layoutControlItem8.Control = this.textEdit_Destino_Tamanho;
			this.layoutControlItem8.ImageOptions.ImageKey = resources.GetString("layoutControlItem8.ImageOptions.ImageKey");
			this.layoutControlItem8.Location = new System.Drawing.Point(0, 72);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size(233, 24);
			this.layoutControlItem8.TextSize = new System.Drawing.Size(54, 13);
			// 
			// simpleLabelItem_Destino_Tamanho
			// 
			resources.ApplyResources(this.simpleLabelItem_Destino_Tamanho, "simpleLabelItem_Destino_Tamanho");
			this.simpleLabelItem_Destino_Tamanho.AppearanceItemCaption.Options.UseTextOptions = true;
			this.simpleLabelItem_Destino_Tamanho.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.simpleLabelItem_Destino_Tamanho.ImageOptions.ImageKey = resources.GetString("simpleLabelItem_Destino_Tamanho.ImageOptions.ImageKey");
			this.simpleLabelItem_Destino_Tamanho.Location = new System.Drawing.Point(233, 72);
			this.simpleLabelItem_Destino_Tamanho.Name = "simpleLabelItem_Destino_Tamanho";
			this.simpleLabelItem_Destino_Tamanho.Size = new System.Drawing.Size(161, 24);
			this.simpleLabelItem_Destino_Tamanho.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.simpleLabelItem_Destino_Tamanho.TextSize = new System.Drawing.Size(16, 13);
			// 
			// simpleLabelItem_Destino_Alteracao
			// 
			resources.ApplyResources(this.simpleLabelItem_Destino_Alteracao, "simpleLabelItem_Destino_Alteracao");
			this.simpleLabelItem_Destino_Alteracao.AppearanceItemCaption.Options.UseTextOptions = true;
			this.simpleLabelItem_Destino_Alteracao.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.simpleLabelItem_Destino_Alteracao.ImageOptions.ImageKey = resources.GetString("simpleLabelItem_Destino_Alteracao.ImageOptions.ImageKey");
			this.simpleLabelItem_Destino_Alteracao.Location = new System.Drawing.Point(233, 48);
			this.simpleLabelItem_Destino_Alteracao.Name = "simpleLabelItem_Destino_Alteracao";
			this.simpleLabelItem_Destino_Alteracao.Size = new System.Drawing.Size(161, 24);
			this.simpleLabelItem_Destino_Alteracao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.simpleLabelItem_Destino_Alteracao.TextSize = new System.Drawing.Size(16, 13);
			// 
			// layoutControlItem9
			// 
			resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
			this.layoutControlItem9.Control = this.textEdit_Destino_Upload;
			this.layoutControlItem9.ImageOptions.ImageKey = resources.GetString("layoutControlItem9.ImageOptions.ImageKey");
			this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new System.Drawing.Size(394, 24);
			this.layoutControlItem9.TextSize = new System.Drawing.Size(54, 13);
			// 
			// frmArquivo_Duplicado
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Controls.Add(this.panelControl1);
			this.Name = "frmArquivo_Duplicado";
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Repetir.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Destino_Upload.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Destino_Tamanho.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Origem_Tamanho.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Destino_Alteracao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Origem_Alteracao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Arquivo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Destino_Local.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Origem_Local.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Origem_Alteracao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Origem_Tamanho)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Destino_Tamanho)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Destino_Alteracao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Repetir;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Pular;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Revisar;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraEditors.TextEdit textEdit_Destino_Local;
		private DevExpress.XtraEditors.TextEdit textEdit_Origem_Local;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraEditors.TextEdit textEdit_Destino_Tamanho;
		private DevExpress.XtraEditors.TextEdit textEdit_Origem_Tamanho;
		private DevExpress.XtraEditors.TextEdit textEdit_Destino_Alteracao;
		private DevExpress.XtraEditors.TextEdit textEdit_Origem_Alteracao;
		private DevExpress.XtraEditors.TextEdit textEdit_Arquivo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Origem_Tamanho;
		private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Origem_Alteracao;
		private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Destino_Tamanho;
		private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Destino_Alteracao;
		private DevExpress.XtraEditors.TextEdit textEdit_Destino_Upload;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
	}
}
