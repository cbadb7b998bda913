using DevExpress.XtraEditors.Controls;

namespace BriveVan.Componentes.CALTARIXBarcode {
    partial class frmBarcode {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBarcode));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_CortarBordas = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Preview = new DevExpress.XtraEditors.SimpleButton();
            this.xtraUserControl_Symbology = new DevExpress.XtraEditors.XtraUserControl();
            this.textEdit_Exemplo = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_ShowText = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Altura = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Largura = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Symbology = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Orientation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelControl_Barcode = new DevExpress.XtraEditors.PanelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Symbology = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.simpleButton_Copiar_De = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem_Copiar_De = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Copiar_De = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CortarBordas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Exemplo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Altura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Largura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Symbology.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Orientation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Barcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Symbology)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_De)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Copiar_De)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButton_Copiar_De);
            this.layoutControl1.Controls.Add(this.checkEdit_CortarBordas);
            this.layoutControl1.Controls.Add(this.simpleButton_Preview);
            this.layoutControl1.Controls.Add(this.xtraUserControl_Symbology);
            this.layoutControl1.Controls.Add(this.textEdit_Exemplo);
            this.layoutControl1.Controls.Add(this.checkEdit_ShowText);
            this.layoutControl1.Controls.Add(this.textEdit_Altura);
            this.layoutControl1.Controls.Add(this.textEdit_Largura);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Symbology);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Orientation);
            this.layoutControl1.Controls.Add(this.panelControl_Barcode);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1285, 188, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1024, 467);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEdit_CortarBordas
            // 
            this.checkEdit_CortarBordas.EditValue = true;
            this.checkEdit_CortarBordas.Location = new System.Drawing.Point(8, 164);
            this.checkEdit_CortarBordas.Name = "checkEdit_CortarBordas";
            this.checkEdit_CortarBordas.Properties.Caption = "Cortar bordas brancas";
            this.checkEdit_CortarBordas.Size = new System.Drawing.Size(242, 20);
            this.checkEdit_CortarBordas.StyleController = this.layoutControl1;
            this.checkEdit_CortarBordas.TabIndex = 19;
            // 
            // simpleButton_Preview
            // 
            this.simpleButton_Preview.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Preview.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Preview.ImageOptions.SvgImage")));
            this.simpleButton_Preview.Location = new System.Drawing.Point(268, 73);
            this.simpleButton_Preview.Name = "simpleButton_Preview";
            this.simpleButton_Preview.Size = new System.Drawing.Size(120, 38);
            this.simpleButton_Preview.StyleController = this.layoutControl1;
            this.simpleButton_Preview.TabIndex = 18;
            this.simpleButton_Preview.Text = "Gerar\r\nImagem";
            // 
            // xtraUserControl_Symbology
            // 
            this.xtraUserControl_Symbology.Location = new System.Drawing.Point(8, 254);
            this.xtraUserControl_Symbology.Name = "xtraUserControl_Symbology";
            this.xtraUserControl_Symbology.Size = new System.Drawing.Size(242, 205);
            this.xtraUserControl_Symbology.TabIndex = 17;
            // 
            // textEdit_Exemplo
            // 
            this.textEdit_Exemplo.EditValue = "1234567890";
            this.textEdit_Exemplo.Location = new System.Drawing.Point(392, 91);
            this.textEdit_Exemplo.Name = "textEdit_Exemplo";
            this.textEdit_Exemplo.Size = new System.Drawing.Size(622, 20);
            this.textEdit_Exemplo.StyleController = this.layoutControl1;
            this.textEdit_Exemplo.TabIndex = 14;
            // 
            // checkEdit_ShowText
            // 
            this.checkEdit_ShowText.Location = new System.Drawing.Point(8, 140);
            this.checkEdit_ShowText.Name = "checkEdit_ShowText";
            this.checkEdit_ShowText.Properties.Caption = "Exibir o texto codificado abaixo das barras";
            this.checkEdit_ShowText.Size = new System.Drawing.Size(242, 20);
            this.checkEdit_ShowText.StyleController = this.layoutControl1;
            this.checkEdit_ShowText.TabIndex = 13;
            // 
            // textEdit_Altura
            // 
            this.textEdit_Altura.Location = new System.Drawing.Point(84, 92);
            this.textEdit_Altura.Name = "textEdit_Altura";
            this.textEdit_Altura.Size = new System.Drawing.Size(112, 20);
            this.textEdit_Altura.StyleController = this.layoutControl1;
            this.textEdit_Altura.TabIndex = 12;
            // 
            // textEdit_Largura
            // 
            this.textEdit_Largura.Location = new System.Drawing.Point(84, 68);
            this.textEdit_Largura.Name = "textEdit_Largura";
            this.textEdit_Largura.Size = new System.Drawing.Size(112, 20);
            this.textEdit_Largura.StyleController = this.layoutControl1;
            this.textEdit_Largura.TabIndex = 11;
            // 
            // comboBoxEdit_Symbology
            // 
            this.comboBoxEdit_Symbology.Location = new System.Drawing.Point(8, 230);
            this.comboBoxEdit_Symbology.Name = "comboBoxEdit_Symbology";
            this.comboBoxEdit_Symbology.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Symbology.Size = new System.Drawing.Size(242, 20);
            this.comboBoxEdit_Symbology.StyleController = this.layoutControl1;
            this.comboBoxEdit_Symbology.TabIndex = 10;
            // 
            // comboBoxEdit_Orientation
            // 
            this.comboBoxEdit_Orientation.Location = new System.Drawing.Point(87, 188);
            this.comboBoxEdit_Orientation.Name = "comboBoxEdit_Orientation";
            this.comboBoxEdit_Orientation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Orientation.Size = new System.Drawing.Size(163, 20);
            this.comboBoxEdit_Orientation.StyleController = this.layoutControl1;
            this.comboBoxEdit_Orientation.TabIndex = 9;
            // 
            // panelControl_Barcode
            // 
            this.panelControl_Barcode.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.panelControl_Barcode.Location = new System.Drawing.Point(268, 115);
            this.panelControl_Barcode.Name = "panelControl_Barcode";
            this.panelControl_Barcode.Size = new System.Drawing.Size(746, 342);
            this.panelControl_Barcode.TabIndex = 8;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Copiar_De,
            this.emptySpaceItem_Copiar_De,
            this.layoutControlGroup4,
            this.layoutControlGroup3});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1024, 467);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem11});
            this.layoutControlGroup4.Location = new System.Drawing.Point(258, 42);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup4.Size = new System.Drawing.Size(766, 425);
            this.layoutControlGroup4.Text = "Preview";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Exemplo;
            this.layoutControlItem2.Location = new System.Drawing.Point(124, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(626, 42);
            this.layoutControlItem2.Text = "Conteúdo de Exemplo:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(109, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl_Barcode;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(750, 346);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.simpleButton_Preview;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(124, 0);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(124, 1);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(124, 42);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Visualizar Preview";
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.simpleLabelItem2,
            this.simpleLabelItem1,
            this.layoutControlGroup2});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 42);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(258, 425);
            this.layoutControlGroup3.Text = "Configuração da Imagem Exportada";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_Largura;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(195, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(195, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Largura:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit_Altura;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(195, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(195, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Altura:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(67, 13);
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.Location = new System.Drawing.Point(195, 24);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(57, 24);
            this.simpleLabelItem2.Text = "pixels";
            this.simpleLabelItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(27, 13);
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.Location = new System.Drawing.Point(195, 0);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(57, 24);
            this.simpleLabelItem1.Text = "pixels";
            this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(27, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem_Symbology,
            this.layoutControlItem8,
            this.layoutControlItem1,
            this.layoutControlItem10});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 48);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(252, 350);
            this.layoutControlGroup2.Text = "Configuração da Barra";
            this.layoutControlGroup2.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem5.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem5.Control = this.comboBoxEdit_Symbology;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(246, 42);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(246, 42);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(246, 42);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Simbologia:";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(65, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem_Symbology
            // 
            this.layoutControlItem_Symbology.Control = this.xtraUserControl_Symbology;
            this.layoutControlItem_Symbology.Location = new System.Drawing.Point(0, 114);
            this.layoutControlItem_Symbology.MinSize = new System.Drawing.Size(5, 5);
            this.layoutControlItem_Symbology.Name = "layoutControlItem_Symbology";
            this.layoutControlItem_Symbology.Size = new System.Drawing.Size(246, 209);
            this.layoutControlItem_Symbology.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Symbology.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkEdit_ShowText;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(246, 24);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEdit_Orientation;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(246, 24);
            this.layoutControlItem1.Text = "Orientação:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.checkEdit_CortarBordas;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(246, 24);
            this.layoutControlItem10.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // simpleButton_Copiar_De
            // 
            this.simpleButton_Copiar_De.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Copiar_De.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Copiar_De.Name = "simpleButton_Copiar_De";
            this.simpleButton_Copiar_De.Size = new System.Drawing.Size(160, 38);
            this.simpleButton_Copiar_De.StyleController = this.layoutControl1;
            this.simpleButton_Copiar_De.TabIndex = 7;
            this.simpleButton_Copiar_De.Text = "Copiar de...";
            // 
            // layoutControlItem_Copiar_De
            // 
            this.layoutControlItem_Copiar_De.Control = this.simpleButton_Copiar_De;
            this.layoutControlItem_Copiar_De.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Copiar_De.MaxSize = new System.Drawing.Size(164, 42);
            this.layoutControlItem_Copiar_De.MinSize = new System.Drawing.Size(164, 42);
            this.layoutControlItem_Copiar_De.Name = "layoutControlItem_Copiar_De";
            this.layoutControlItem_Copiar_De.Size = new System.Drawing.Size(164, 42);
            this.layoutControlItem_Copiar_De.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Copiar_De.TextVisible = false;
            // 
            // emptySpaceItem_Copiar_De
            // 
            this.emptySpaceItem_Copiar_De.AllowHotTrack = false;
            this.emptySpaceItem_Copiar_De.Location = new System.Drawing.Point(164, 0);
            this.emptySpaceItem_Copiar_De.Name = "emptySpaceItem_Copiar_De";
            this.emptySpaceItem_Copiar_De.Size = new System.Drawing.Size(860, 42);
            this.emptySpaceItem_Copiar_De.TextSize = new System.Drawing.Size(0, 0);
            // 
            // frmBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 467);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmBarcode";
            this.Text = "Código de Barras";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CortarBordas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Exemplo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Altura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Largura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Symbology.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Orientation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Barcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Symbology)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_De)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Copiar_De)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Orientation;
        private DevExpress.XtraEditors.PanelControl panelControl_Barcode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Symbology;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEdit_Exemplo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowText;
        private DevExpress.XtraEditors.TextEdit textEdit_Altura;
        private DevExpress.XtraEditors.TextEdit textEdit_Largura;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Symbology;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Symbology;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Preview;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CortarBordas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_De;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar_De;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Copiar_De;
    }
}
