namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSMun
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

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSMun));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            textEdit19 = new DevExpress.XtraEditors.TextEdit();
            textEdit17 = new DevExpress.XtraEditors.TextEdit();
            checkEdit_gRed = new DevExpress.XtraEditors.CheckEdit();
            textEdit16 = new DevExpress.XtraEditors.TextEdit();
            checkEdit_gDevTrib = new DevExpress.XtraEditors.CheckEdit();
            textEdit14 = new DevExpress.XtraEditors.TextEdit();
            textEdit13 = new DevExpress.XtraEditors.TextEdit();
            textEdit10 = new DevExpress.XtraEditors.TextEdit();
            textEdit9 = new DevExpress.XtraEditors.TextEdit();
            textEdit_pIBSMun = new DevExpress.XtraEditors.TextEdit();
            textEdit_vIBSMun = new DevExpress.XtraEditors.TextEdit();
            checkEdit_gDif = new DevExpress.XtraEditors.CheckEdit();
            textEdit_pDif = new DevExpress.XtraEditors.TextEdit();
            textEdit_vDif = new DevExpress.XtraEditors.TextEdit();
            textEdit_vDevTrib = new DevExpress.XtraEditors.TextEdit();
            textEdit_pRedAliq = new DevExpress.XtraEditors.TextEdit();
            textEdit_pAliqEfet = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit19.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit17.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_gRed.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit16.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_gDevTrib.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit14.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit13.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit10.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit9.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_pIBSMun.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_vIBSMun.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_gDif.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_pDif.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_vDif.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_vDevTrib.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_pRedAliq.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_pAliqEfet.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem24).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem28).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem30).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator3).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(labelControl3);
            layoutControl1.Controls.Add(textEdit19);
            layoutControl1.Controls.Add(textEdit17);
            layoutControl1.Controls.Add(checkEdit_gRed);
            layoutControl1.Controls.Add(textEdit16);
            layoutControl1.Controls.Add(checkEdit_gDevTrib);
            layoutControl1.Controls.Add(textEdit14);
            layoutControl1.Controls.Add(textEdit13);
            layoutControl1.Controls.Add(textEdit10);
            layoutControl1.Controls.Add(textEdit9);
            layoutControl1.Controls.Add(textEdit_pIBSMun);
            layoutControl1.Controls.Add(textEdit_vIBSMun);
            layoutControl1.Controls.Add(checkEdit_gDif);
            layoutControl1.Controls.Add(textEdit_pDif);
            layoutControl1.Controls.Add(textEdit_vDif);
            layoutControl1.Controls.Add(textEdit_vDevTrib);
            layoutControl1.Controls.Add(textEdit_pRedAliq);
            layoutControl1.Controls.Add(textEdit_pAliqEfet);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(661, 533, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1004, 633);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.BackColor = System.Drawing.SystemColors.Info;
            labelControl3.Appearance.Options.UseBackColor = true;
            labelControl3.Appearance.Options.UseTextOptions = true;
            labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            labelControl3.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            labelControl3.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("labelControl3.ImageOptions.SvgImage");
            labelControl3.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            labelControl3.Location = new System.Drawing.Point(2, 2);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(1000, 22);
            labelControl3.StyleController = layoutControl1;
            labelControl3.TabIndex = 249;
            labelControl3.Text = "UB36 - Informações do IBS para o Município <gIBSMun>";
            // 
            // textEdit19
            // 
            textEdit19.EditValue = "<pAliqEfet>";
            textEdit19.Location = new System.Drawing.Point(716, 151);
            textEdit19.Name = "textEdit19";
            textEdit19.Properties.Appearance.Options.UseTextOptions = true;
            textEdit19.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit19.Properties.ReadOnly = true;
            textEdit19.Size = new System.Drawing.Size(81, 20);
            textEdit19.StyleController = layoutControl1;
            textEdit19.TabIndex = 248;
            textEdit19.TabStop = false;
            // 
            // textEdit17
            // 
            textEdit17.EditValue = "<pRedAliq>";
            textEdit17.Location = new System.Drawing.Point(716, 127);
            textEdit17.Name = "textEdit17";
            textEdit17.Properties.Appearance.Options.UseTextOptions = true;
            textEdit17.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit17.Properties.ReadOnly = true;
            textEdit17.Size = new System.Drawing.Size(81, 20);
            textEdit17.StyleController = layoutControl1;
            textEdit17.TabIndex = 247;
            textEdit17.TabStop = false;
            // 
            // checkEdit_gRed
            // 
            checkEdit_gRed.Location = new System.Drawing.Point(2, 127);
            checkEdit_gRed.Name = "checkEdit_gRed";
            checkEdit_gRed.Properties.Caption = "UB45 - Aplica-se Grupo de informações da redução da alíquota <gRed>";
            checkEdit_gRed.Size = new System.Drawing.Size(376, 20);
            checkEdit_gRed.StyleController = layoutControl1;
            checkEdit_gRed.TabIndex = 245;
            // 
            // textEdit16
            // 
            textEdit16.EditValue = "<vDevTrib>";
            textEdit16.Location = new System.Drawing.Point(716, 102);
            textEdit16.Name = "textEdit16";
            textEdit16.Properties.Appearance.Options.UseTextOptions = true;
            textEdit16.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit16.Properties.ReadOnly = true;
            textEdit16.Size = new System.Drawing.Size(81, 20);
            textEdit16.StyleController = layoutControl1;
            textEdit16.TabIndex = 244;
            textEdit16.TabStop = false;
            // 
            // checkEdit_gDevTrib
            // 
            checkEdit_gDevTrib.Location = new System.Drawing.Point(2, 102);
            checkEdit_gDevTrib.Name = "checkEdit_gDevTrib";
            checkEdit_gDevTrib.Properties.Caption = "UB43 - Aplica-se Grupo de Informações da devolução de tributos <gDevTrib>";
            checkEdit_gDevTrib.Size = new System.Drawing.Size(483, 20);
            checkEdit_gDevTrib.StyleController = layoutControl1;
            checkEdit_gDevTrib.TabIndex = 242;
            // 
            // textEdit14
            // 
            textEdit14.EditValue = "<vDif>";
            textEdit14.Location = new System.Drawing.Point(716, 77);
            textEdit14.Name = "textEdit14";
            textEdit14.Properties.Appearance.Options.UseTextOptions = true;
            textEdit14.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit14.Properties.ReadOnly = true;
            textEdit14.Size = new System.Drawing.Size(81, 20);
            textEdit14.StyleController = layoutControl1;
            textEdit14.TabIndex = 241;
            textEdit14.TabStop = false;
            // 
            // textEdit13
            // 
            textEdit13.EditValue = "<pDif>";
            textEdit13.Location = new System.Drawing.Point(716, 53);
            textEdit13.Name = "textEdit13";
            textEdit13.Properties.Appearance.Options.UseTextOptions = true;
            textEdit13.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit13.Properties.ReadOnly = true;
            textEdit13.Size = new System.Drawing.Size(81, 20);
            textEdit13.StyleController = layoutControl1;
            textEdit13.TabIndex = 240;
            textEdit13.TabStop = false;
            // 
            // textEdit10
            // 
            textEdit10.EditValue = "<vIBSMun>";
            textEdit10.Location = new System.Drawing.Point(716, 28);
            textEdit10.Name = "textEdit10";
            textEdit10.Properties.Appearance.Options.UseTextOptions = true;
            textEdit10.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit10.Properties.ReadOnly = true;
            textEdit10.Size = new System.Drawing.Size(81, 20);
            textEdit10.StyleController = layoutControl1;
            textEdit10.TabIndex = 232;
            textEdit10.TabStop = false;
            // 
            // textEdit9
            // 
            textEdit9.EditValue = "<pIBSMun>";
            textEdit9.Location = new System.Drawing.Point(305, 28);
            textEdit9.Name = "textEdit9";
            textEdit9.Properties.Appearance.Options.UseTextOptions = true;
            textEdit9.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit9.Properties.ReadOnly = true;
            textEdit9.Size = new System.Drawing.Size(73, 20);
            textEdit9.StyleController = layoutControl1;
            textEdit9.TabIndex = 231;
            textEdit9.TabStop = false;
            // 
            // textEdit_pIBSMun
            // 
            textEdit_pIBSMun.Location = new System.Drawing.Point(223, 28);
            textEdit_pIBSMun.Name = "textEdit_pIBSMun";
            textEdit_pIBSMun.Size = new System.Drawing.Size(78, 20);
            textEdit_pIBSMun.StyleController = layoutControl1;
            textEdit_pIBSMun.TabIndex = 228;
            // 
            // textEdit_vIBSMun
            // 
            textEdit_vIBSMun.Location = new System.Drawing.Point(621, 28);
            textEdit_vIBSMun.Name = "textEdit_vIBSMun";
            textEdit_vIBSMun.Size = new System.Drawing.Size(91, 20);
            textEdit_vIBSMun.StyleController = layoutControl1;
            textEdit_vIBSMun.TabIndex = 229;
            // 
            // checkEdit_gDif
            // 
            checkEdit_gDif.Location = new System.Drawing.Point(2, 53);
            checkEdit_gDif.Name = "checkEdit_gDif";
            checkEdit_gDif.Properties.Caption = "UB40 - Aplica-se Grupo de Informações do Diferimento - <gDif>";
            checkEdit_gDif.Size = new System.Drawing.Size(339, 20);
            checkEdit_gDif.StyleController = layoutControl1;
            checkEdit_gDif.TabIndex = 238;
            // 
            // textEdit_pDif
            // 
            textEdit_pDif.Location = new System.Drawing.Point(621, 53);
            textEdit_pDif.Name = "textEdit_pDif";
            textEdit_pDif.Size = new System.Drawing.Size(91, 20);
            textEdit_pDif.StyleController = layoutControl1;
            textEdit_pDif.TabIndex = 232;
            // 
            // textEdit_vDif
            // 
            textEdit_vDif.Location = new System.Drawing.Point(621, 77);
            textEdit_vDif.Name = "textEdit_vDif";
            textEdit_vDif.Size = new System.Drawing.Size(91, 20);
            textEdit_vDif.StyleController = layoutControl1;
            textEdit_vDif.TabIndex = 233;
            // 
            // textEdit_vDevTrib
            // 
            textEdit_vDevTrib.Location = new System.Drawing.Point(621, 102);
            textEdit_vDevTrib.Name = "textEdit_vDevTrib";
            textEdit_vDevTrib.Size = new System.Drawing.Size(91, 20);
            textEdit_vDevTrib.StyleController = layoutControl1;
            textEdit_vDevTrib.TabIndex = 242;
            // 
            // textEdit_pRedAliq
            // 
            textEdit_pRedAliq.Location = new System.Drawing.Point(621, 127);
            textEdit_pRedAliq.Name = "textEdit_pRedAliq";
            textEdit_pRedAliq.Size = new System.Drawing.Size(91, 20);
            textEdit_pRedAliq.StyleController = layoutControl1;
            textEdit_pRedAliq.TabIndex = 246;
            // 
            // textEdit_pAliqEfet
            // 
            textEdit_pAliqEfet.Location = new System.Drawing.Point(621, 151);
            textEdit_pAliqEfet.Name = "textEdit_pAliqEfet";
            textEdit_pAliqEfet.Size = new System.Drawing.Size(91, 20);
            textEdit_pAliqEfet.StyleController = layoutControl1;
            textEdit_pAliqEfet.TabIndex = 246;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem5, layoutControlItem12, layoutControlItem10, layoutControlItem1, emptySpaceItem4, layoutControlItem11, layoutControlItem20, emptySpaceItem1, emptySpaceItem3, layoutControlItem14, layoutControlItem15, layoutControlItem5, layoutControlItem24, layoutControlItem28, layoutControlItem30, layoutControlItem7, emptySpaceItem2, emptySpaceItem6, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem6, layoutControlItem8, layoutControlItem9, simpleSeparator1, simpleSeparator2, simpleSeparator3 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1004, 633);
            Root.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.Location = new System.Drawing.Point(0, 173);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(1004, 460);
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = labelControl3;
            layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(1004, 26);
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = textEdit_pIBSMun;
            layoutControlItem10.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem10.CustomizationFormText = "Alíquota do IBS de competência das UF:";
            layoutControlItem10.Location = new System.Drawing.Point(0, 26);
            layoutControlItem10.MaxSize = new System.Drawing.Size(303, 0);
            layoutControlItem10.MinSize = new System.Drawing.Size(303, 24);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(303, 24);
            layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem10.Text = "Alíquota do IBS de competência do Município:";
            layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem10.TextSize = new System.Drawing.Size(216, 13);
            layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEdit9;
            layoutControlItem1.Location = new System.Drawing.Point(303, 26);
            layoutControlItem1.MaxSize = new System.Drawing.Size(77, 24);
            layoutControlItem1.MinSize = new System.Drawing.Size(77, 24);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(77, 24);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.Location = new System.Drawing.Point(380, 26);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(33, 24);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = textEdit_vIBSMun;
            layoutControlItem11.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem11.CustomizationFormText = "Valor do IBS de competência da UF:";
            layoutControlItem11.Location = new System.Drawing.Point(413, 26);
            layoutControlItem11.MaxSize = new System.Drawing.Size(301, 0);
            layoutControlItem11.MinSize = new System.Drawing.Size(301, 24);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(301, 24);
            layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem11.Text = "Valor do IBS de competência do Município:";
            layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem11.TextSize = new System.Drawing.Size(201, 13);
            layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.Control = checkEdit_gDif;
            layoutControlItem20.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            layoutControlItem20.Location = new System.Drawing.Point(0, 51);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Size = new System.Drawing.Size(343, 48);
            layoutControlItem20.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(343, 51);
            emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(143, 24);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new System.Drawing.Point(343, 75);
            emptySpaceItem3.MinSize = new System.Drawing.Size(104, 24);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(170, 24);
            emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = textEdit_pDif;
            layoutControlItem14.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem14.CustomizationFormText = "Percentual do Diferimento:";
            layoutControlItem14.Location = new System.Drawing.Point(486, 51);
            layoutControlItem14.MaxSize = new System.Drawing.Size(228, 0);
            layoutControlItem14.MinSize = new System.Drawing.Size(228, 24);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(228, 24);
            layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem14.Text = "Percentual do Diferimento:";
            layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem14.TextSize = new System.Drawing.Size(128, 13);
            layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = textEdit_vDif;
            layoutControlItem15.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem15.CustomizationFormText = "Valor do Diferimento:";
            layoutControlItem15.Location = new System.Drawing.Point(513, 75);
            layoutControlItem15.MaxSize = new System.Drawing.Size(201, 0);
            layoutControlItem15.MinSize = new System.Drawing.Size(201, 24);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(201, 24);
            layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem15.Text = "Valor do Diferimento:";
            layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem15.TextSize = new System.Drawing.Size(101, 13);
            layoutControlItem15.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = checkEdit_gDevTrib;
            layoutControlItem5.Location = new System.Drawing.Point(0, 100);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(487, 24);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            layoutControlItem24.Control = textEdit_vDevTrib;
            layoutControlItem24.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem24.CustomizationFormText = "Valor do tributo devolvido:";
            layoutControlItem24.Location = new System.Drawing.Point(487, 100);
            layoutControlItem24.MaxSize = new System.Drawing.Size(227, 0);
            layoutControlItem24.MinSize = new System.Drawing.Size(227, 24);
            layoutControlItem24.Name = "layoutControlItem24";
            layoutControlItem24.Size = new System.Drawing.Size(227, 24);
            layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem24.Text = "Valor do tributo devolvido:";
            layoutControlItem24.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem24.TextSize = new System.Drawing.Size(127, 13);
            layoutControlItem24.TextToControlDistance = 5;
            // 
            // layoutControlItem28
            // 
            layoutControlItem28.Control = textEdit_pRedAliq;
            layoutControlItem28.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem28.CustomizationFormText = "Percentual da redução de alíquota do cClassTrib:";
            layoutControlItem28.Location = new System.Drawing.Point(380, 125);
            layoutControlItem28.MaxSize = new System.Drawing.Size(334, 0);
            layoutControlItem28.MinSize = new System.Drawing.Size(334, 24);
            layoutControlItem28.Name = "layoutControlItem28";
            layoutControlItem28.Size = new System.Drawing.Size(334, 24);
            layoutControlItem28.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem28.Text = "Percentual da redução de alíquota do cClassTrib:";
            layoutControlItem28.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem28.TextSize = new System.Drawing.Size(234, 13);
            layoutControlItem28.TextToControlDistance = 5;
            // 
            // layoutControlItem30
            // 
            layoutControlItem30.Control = textEdit_pAliqEfet;
            layoutControlItem30.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem30.CustomizationFormText = "Percentual da redução de alíquota do cClassTrib:";
            layoutControlItem30.Location = new System.Drawing.Point(212, 149);
            layoutControlItem30.MaxSize = new System.Drawing.Size(502, 0);
            layoutControlItem30.MinSize = new System.Drawing.Size(502, 24);
            layoutControlItem30.Name = "layoutControlItem30";
            layoutControlItem30.Size = new System.Drawing.Size(502, 24);
            layoutControlItem30.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem30.Text = "Alíquota Efetiva do IBS de competência das UF que será aplicada a Base de Cálculo:";
            layoutControlItem30.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem30.TextSize = new System.Drawing.Size(402, 13);
            layoutControlItem30.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = checkEdit_gRed;
            layoutControlItem7.Location = new System.Drawing.Point(0, 125);
            layoutControlItem7.MaxSize = new System.Drawing.Size(380, 24);
            layoutControlItem7.MinSize = new System.Drawing.Size(380, 24);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(380, 24);
            layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new System.Drawing.Point(0, 149);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(212, 24);
            // 
            // emptySpaceItem6
            // 
            emptySpaceItem6.Location = new System.Drawing.Point(799, 26);
            emptySpaceItem6.Name = "emptySpaceItem6";
            emptySpaceItem6.Size = new System.Drawing.Size(205, 147);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit10;
            layoutControlItem2.Location = new System.Drawing.Point(714, 26);
            layoutControlItem2.MaxSize = new System.Drawing.Size(85, 0);
            layoutControlItem2.MinSize = new System.Drawing.Size(85, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(85, 24);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit13;
            layoutControlItem3.Location = new System.Drawing.Point(714, 51);
            layoutControlItem3.MaxSize = new System.Drawing.Size(85, 24);
            layoutControlItem3.MinSize = new System.Drawing.Size(85, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(85, 24);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEdit14;
            layoutControlItem4.Location = new System.Drawing.Point(714, 75);
            layoutControlItem4.MaxSize = new System.Drawing.Size(85, 24);
            layoutControlItem4.MinSize = new System.Drawing.Size(85, 24);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(85, 24);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = textEdit16;
            layoutControlItem6.Location = new System.Drawing.Point(714, 100);
            layoutControlItem6.MaxSize = new System.Drawing.Size(85, 24);
            layoutControlItem6.MinSize = new System.Drawing.Size(85, 24);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(85, 24);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = textEdit17;
            layoutControlItem8.Location = new System.Drawing.Point(714, 125);
            layoutControlItem8.MaxSize = new System.Drawing.Size(85, 24);
            layoutControlItem8.MinSize = new System.Drawing.Size(85, 24);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(85, 24);
            layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = textEdit19;
            layoutControlItem9.Location = new System.Drawing.Point(714, 149);
            layoutControlItem9.MaxSize = new System.Drawing.Size(85, 0);
            layoutControlItem9.MinSize = new System.Drawing.Size(85, 24);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(85, 24);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem9.TextToControlDistance = 0;
            layoutControlItem9.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            simpleSeparator1.Location = new System.Drawing.Point(0, 50);
            simpleSeparator1.Name = "simpleSeparator1";
            simpleSeparator1.Size = new System.Drawing.Size(799, 1);
            // 
            // simpleSeparator2
            // 
            simpleSeparator2.Location = new System.Drawing.Point(0, 99);
            simpleSeparator2.Name = "simpleSeparator2";
            simpleSeparator2.Size = new System.Drawing.Size(799, 1);
            // 
            // simpleSeparator3
            // 
            simpleSeparator3.Location = new System.Drawing.Point(0, 124);
            simpleSeparator3.Name = "simpleSeparator3";
            simpleSeparator3.Size = new System.Drawing.Size(799, 1);
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSMun
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSMun";
            Size = new System.Drawing.Size(1004, 633);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit19.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit17.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_gRed.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit16.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_gDevTrib.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit14.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit13.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit10.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit9.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_pIBSMun.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_vIBSMun.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_gDif.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_pDif.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_vDif.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_vDevTrib.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_pRedAliq.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_pAliqEfet.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem24).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem28).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem30).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator2).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator3).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.TextEdit textEdit_pIBSMun;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_vIBSMun;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_gDif;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.TextEdit textEdit_pDif;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.TextEdit textEdit13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_vDif;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.TextEdit textEdit14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checkEdit_gDevTrib;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEdit_vDevTrib;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.TextEdit textEdit16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.CheckEdit checkEdit_gRed;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEdit_pRedAliq;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.TextEdit textEdit17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit textEdit_pAliqEfet;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraEditors.TextEdit textEdit19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
    }
}
