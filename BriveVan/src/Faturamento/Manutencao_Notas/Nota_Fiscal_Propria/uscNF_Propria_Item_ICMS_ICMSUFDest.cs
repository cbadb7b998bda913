/*
 * Shows the interstate destination-state tax group of one invoice item in eight numeric editors
 * set in two columns, each next to a box holding its tag name. The constructor builds the controls
 * and then gives the eight editors a two-decimal numeric format. Carregar(objItem) copies the
 * item's eight DIFAL values into the editors, Bloquear switches whether they can be edited and
 * reached with Tab, and Atualizar_Dados reads five of them back into the save data. The editors
 * are the only state these methods share, so Atualizar_Dados returns what Carregar loaded plus any
 * edits the user made in between.
 */
namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria {
    /// <summary>
    /// A read-only panel for the NA group of one invoice item. Each value editor sits beside a
    /// read-only box that shows the tag name of its field.
    /// </summary>
    public class uscNF_Propria_Item_ICMS_ICMSUFDest : DevExpress.XtraEditors.XtraUserControl {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public uscNF_Propria_Item_ICMS_ICMSUFDest() {
            InitializeComponent();
            // This must run after InitializeComponent, because the editors it formats are only
            // created there.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Called once, from the constructor. It formats only the eight value editors, so the
        /// tag-name boxes keep their literal text such as &lt;vBCUFDest&gt;.
        /// </summary>
        private void Inicializar_Componentes() {
            // Every editor, rates included, gets the same money pattern with two decimals and
            // thousands grouping, so a value of 4.5 shows as 4.50.
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_vBCUFDest, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_pFCPUFDest, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_pICMSUFDest, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_pICMSInter, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_pICMSInterPart, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_vICMSUFRemet, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_vFCPUFDest, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_vICMSUFDest, true, "#,###,###,##0.00");
        }

        public void Carregar(BriveVan.Negocios.Fiscal.Impostos.ResultadoCalculo resultado) {
        }

        /// <summary>
        /// Each editor's EditValue is set to the item property with the matching suffix, and the
        /// format from Inicializar_Componentes governs how it is shown. A null objItem throws
        /// NullReferenceException on the first assignment, before any editor has changed.
        /// </summary>
        public void Carregar(BriveVan.Objetos.clsNota_Fiscal_Propria_Item objItem) {
            textEdit_vBCUFDest.EditValue = objItem.ICMS_DIFAL_vBCUFDest;
            textEdit_pFCPUFDest.EditValue = objItem.ICMS_DIFAL_pFCPUFDest;
            textEdit_pICMSUFDest.EditValue = objItem.ICMS_DIFAL_pICMSUFDest;
            textEdit_pICMSInter.EditValue = objItem.ICMS_DIFAL_pICMSInter;
            textEdit_pICMSInterPart.EditValue = objItem.ICMS_DIFAL_pICMSInterPart;
            textEdit_vICMSUFRemet.EditValue = objItem.ICMS_DIFAL_vICMSUFRemet;
            textEdit_vFCPUFDest.EditValue = objItem.ICMS_DIFAL_vFCPUFDest;
            textEdit_vICMSUFDest.EditValue = objItem.ICMS_DIFAL_vICMSUFDest;
        }

        /// <summary>
        /// Passing true makes all eight value editors read-only and takes them out of the Tab
        /// order, and false undoes both. The tag-name boxes are left alone: the designer already
        /// made them read-only with TabStop off. After Bloquear(true), Tab passes over every text
        /// box in the panel.
        /// </summary>
        public void Bloquear(bool bBloquear) {
            foreach (DevExpress.XtraEditors.TextEdit objCampo in new[] { textEdit_vBCUFDest, textEdit_pFCPUFDest, textEdit_pICMSUFDest, textEdit_pICMSInter, textEdit_pICMSInterPart, textEdit_vICMSUFRemet, textEdit_vFCPUFDest, textEdit_vICMSUFDest }) {
                objCampo.Properties.ReadOnly = bBloquear;
                objCampo.TabStop = !bBloquear;
            }
        }

        /// <summary>
        /// Passes the group's values that the item's save takes (the rates are not saved from here).
        /// </summary>
        public void Atualizar_Dados(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao.Dados objDados) {
            // The ?? fallback turns an editor with no value into 0, so an empty field is saved as
            // 0 and not as null. Text that Convert.ToDecimal cannot parse throws FormatException
            // and stops the method partway, leaving the earlier fields already set. Each line
            // reads its own editor, so their order doesn't matter.
            objDados.DIFAL_vBCUFDest = System.Convert.ToDecimal(textEdit_vBCUFDest.EditValue ?? 0);
            objDados.DIFAL_pFCPUFDest = System.Convert.ToDecimal(textEdit_pFCPUFDest.EditValue ?? 0);
            objDados.DIFAL_vFCPUFDest = System.Convert.ToDecimal(textEdit_vFCPUFDest.EditValue ?? 0);
            objDados.DIFAL_vICMSUFDest = System.Convert.ToDecimal(textEdit_vICMSUFDest.EditValue ?? 0);
            objDados.DIFAL_vICMSUFRemet = System.Convert.ToDecimal(textEdit_vICMSUFRemet.EditValue ?? 0);
        }

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing) {
            // components holds only designer-created non-visual components and stays null when
            // there are none.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The base call disposes the child controls, layoutControl1 included, so it runs
            // whether or not disposing is true.
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNF_Propria_Item_ICMS_ICMSUFDest));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            textEdit3 = new DevExpress.XtraEditors.TextEdit();
            textEdit31 = new DevExpress.XtraEditors.TextEdit();
            textEdit32 = new DevExpress.XtraEditors.TextEdit();
            textEdit33 = new DevExpress.XtraEditors.TextEdit();
            textEdit34 = new DevExpress.XtraEditors.TextEdit();
            textEdit35 = new DevExpress.XtraEditors.TextEdit();
            textEdit36 = new DevExpress.XtraEditors.TextEdit();
            textEdit37 = new DevExpress.XtraEditors.TextEdit();
            textEdit_vBCUFDest = new DevExpress.XtraEditors.TextEdit();
            textEdit_pFCPUFDest = new DevExpress.XtraEditors.TextEdit();
            textEdit_pICMSUFDest = new DevExpress.XtraEditors.TextEdit();
            textEdit_pICMSInter = new DevExpress.XtraEditors.TextEdit();
            textEdit_pICMSInterPart = new DevExpress.XtraEditors.TextEdit();
            textEdit_vICMSUFRemet = new DevExpress.XtraEditors.TextEdit();
            textEdit_vFCPUFDest = new DevExpress.XtraEditors.TextEdit();
            textEdit_vICMSUFDest = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit31.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit32.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit33.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit34.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit35.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit36.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit37.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_vBCUFDest.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_pFCPUFDest.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_pICMSUFDest.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_pICMSInter.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_pICMSInterPart.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_vICMSUFRemet.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_vFCPUFDest.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_vICMSUFDest.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem25).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(labelControl1);
            layoutControl1.Controls.Add(textEdit3);
            layoutControl1.Controls.Add(textEdit31);
            layoutControl1.Controls.Add(textEdit32);
            layoutControl1.Controls.Add(textEdit33);
            layoutControl1.Controls.Add(textEdit34);
            layoutControl1.Controls.Add(textEdit35);
            layoutControl1.Controls.Add(textEdit36);
            layoutControl1.Controls.Add(textEdit37);
            layoutControl1.Controls.Add(textEdit_vBCUFDest);
            layoutControl1.Controls.Add(textEdit_pFCPUFDest);
            layoutControl1.Controls.Add(textEdit_pICMSUFDest);
            layoutControl1.Controls.Add(textEdit_pICMSInter);
            layoutControl1.Controls.Add(textEdit_pICMSInterPart);
            layoutControl1.Controls.Add(textEdit_vICMSUFRemet);
            layoutControl1.Controls.Add(textEdit_vFCPUFDest);
            layoutControl1.Controls.Add(textEdit_vICMSUFDest);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(428, 1435, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(734, 414);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.BackColor = System.Drawing.SystemColors.Info;
            labelControl1.Appearance.Options.UseBackColor = true;
            labelControl1.Appearance.Options.UseTextOptions = true;
            labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            labelControl1.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            labelControl1.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("labelControl1.ImageOptions.SvgImage");
            labelControl1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            labelControl1.Location = new System.Drawing.Point(10, 31);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(714, 22);
            labelControl1.StyleController = layoutControl1;
            labelControl1.TabIndex = 250;
            labelControl1.Text = "Grupo NA - ICMS para a UF de destino - Grupo a ser informado nas vendas interestaduais para consumidor final, não contribuinte do ICMS.";
            // 
            // textEdit3
            // 
            textEdit3.EditValue = "<vBCUFDest>";
            textEdit3.Location = new System.Drawing.Point(220, 57);
            textEdit3.Name = "textEdit3";
            textEdit3.Properties.Appearance.Options.UseTextOptions = true;
            textEdit3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit3.Properties.ReadOnly = true;
            textEdit3.Size = new System.Drawing.Size(91, 20);
            textEdit3.StyleController = layoutControl1;
            textEdit3.TabIndex = 224;
            textEdit3.TabStop = false;
            // 
            // textEdit31
            // 
            textEdit31.EditValue = "<pFCPUFDest>";
            textEdit31.Location = new System.Drawing.Point(220, 81);
            textEdit31.Name = "textEdit31";
            textEdit31.Properties.Appearance.Options.UseTextOptions = true;
            textEdit31.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit31.Properties.ReadOnly = true;
            textEdit31.Size = new System.Drawing.Size(91, 20);
            textEdit31.StyleController = layoutControl1;
            textEdit31.TabIndex = 224;
            textEdit31.TabStop = false;
            // 
            // textEdit32
            // 
            textEdit32.EditValue = "<pICMSUFDest>";
            textEdit32.Location = new System.Drawing.Point(220, 105);
            textEdit32.Name = "textEdit32";
            textEdit32.Properties.Appearance.Options.UseTextOptions = true;
            textEdit32.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit32.Properties.ReadOnly = true;
            textEdit32.Size = new System.Drawing.Size(91, 20);
            textEdit32.StyleController = layoutControl1;
            textEdit32.TabIndex = 224;
            textEdit32.TabStop = false;
            // 
            // textEdit33
            // 
            textEdit33.EditValue = "<pICMSInter>";
            textEdit33.Location = new System.Drawing.Point(220, 129);
            textEdit33.Name = "textEdit33";
            textEdit33.Properties.Appearance.Options.UseTextOptions = true;
            textEdit33.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit33.Properties.ReadOnly = true;
            textEdit33.Size = new System.Drawing.Size(91, 20);
            textEdit33.StyleController = layoutControl1;
            textEdit33.TabIndex = 224;
            textEdit33.TabStop = false;
            // 
            // textEdit34
            // 
            textEdit34.EditValue = "<pICMSInterPart>";
            textEdit34.Location = new System.Drawing.Point(525, 57);
            textEdit34.Name = "textEdit34";
            textEdit34.Properties.Appearance.Options.UseTextOptions = true;
            textEdit34.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit34.Properties.ReadOnly = true;
            textEdit34.Size = new System.Drawing.Size(106, 20);
            textEdit34.StyleController = layoutControl1;
            textEdit34.TabIndex = 224;
            textEdit34.TabStop = false;
            // 
            // textEdit35
            // 
            textEdit35.EditValue = "<vICMSUFRemet>";
            textEdit35.Location = new System.Drawing.Point(525, 81);
            textEdit35.Name = "textEdit35";
            textEdit35.Properties.Appearance.Options.UseTextOptions = true;
            textEdit35.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit35.Properties.ReadOnly = true;
            textEdit35.Size = new System.Drawing.Size(106, 20);
            textEdit35.StyleController = layoutControl1;
            textEdit35.TabIndex = 224;
            textEdit35.TabStop = false;
            // 
            // textEdit36
            // 
            textEdit36.EditValue = "<vFCPUFDest>";
            textEdit36.Location = new System.Drawing.Point(525, 105);
            textEdit36.Name = "textEdit36";
            textEdit36.Properties.Appearance.Options.UseTextOptions = true;
            textEdit36.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit36.Properties.ReadOnly = true;
            textEdit36.Size = new System.Drawing.Size(106, 20);
            textEdit36.StyleController = layoutControl1;
            textEdit36.TabIndex = 224;
            textEdit36.TabStop = false;
            // 
            // textEdit37
            // 
            textEdit37.EditValue = "<vICMSUFDest>";
            textEdit37.Location = new System.Drawing.Point(525, 129);
            textEdit37.Name = "textEdit37";
            textEdit37.Properties.Appearance.Options.UseTextOptions = true;
            textEdit37.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit37.Properties.ReadOnly = true;
            textEdit37.Size = new System.Drawing.Size(106, 20);
            textEdit37.StyleController = layoutControl1;
            textEdit37.TabIndex = 224;
            textEdit37.TabStop = false;
            // 
            // textEdit_vBCUFDest
            // 
            textEdit_vBCUFDest.Location = new System.Drawing.Point(127, 57);
            textEdit_vBCUFDest.Name = "textEdit_vBCUFDest";
            textEdit_vBCUFDest.Size = new System.Drawing.Size(89, 20);
            textEdit_vBCUFDest.StyleController = layoutControl1;
            textEdit_vBCUFDest.TabIndex = 225;
            // 
            // textEdit_pFCPUFDest
            // 
            textEdit_pFCPUFDest.Location = new System.Drawing.Point(127, 81);
            textEdit_pFCPUFDest.Name = "textEdit_pFCPUFDest";
            textEdit_pFCPUFDest.Size = new System.Drawing.Size(89, 20);
            textEdit_pFCPUFDest.StyleController = layoutControl1;
            textEdit_pFCPUFDest.TabIndex = 225;
            // 
            // textEdit_pICMSUFDest
            // 
            textEdit_pICMSUFDest.Location = new System.Drawing.Point(127, 105);
            textEdit_pICMSUFDest.Name = "textEdit_pICMSUFDest";
            textEdit_pICMSUFDest.Size = new System.Drawing.Size(89, 20);
            textEdit_pICMSUFDest.StyleController = layoutControl1;
            textEdit_pICMSUFDest.TabIndex = 225;
            // 
            // textEdit_pICMSInter
            // 
            textEdit_pICMSInter.Location = new System.Drawing.Point(127, 129);
            textEdit_pICMSInter.Name = "textEdit_pICMSInter";
            textEdit_pICMSInter.Size = new System.Drawing.Size(89, 20);
            textEdit_pICMSInter.StyleController = layoutControl1;
            textEdit_pICMSInter.TabIndex = 225;
            // 
            // textEdit_pICMSInterPart
            // 
            textEdit_pICMSInterPart.Location = new System.Drawing.Point(432, 57);
            textEdit_pICMSInterPart.Name = "textEdit_pICMSInterPart";
            textEdit_pICMSInterPart.Size = new System.Drawing.Size(89, 20);
            textEdit_pICMSInterPart.StyleController = layoutControl1;
            textEdit_pICMSInterPart.TabIndex = 225;
            // 
            // textEdit_vICMSUFRemet
            // 
            textEdit_vICMSUFRemet.Location = new System.Drawing.Point(432, 81);
            textEdit_vICMSUFRemet.Name = "textEdit_vICMSUFRemet";
            textEdit_vICMSUFRemet.Size = new System.Drawing.Size(89, 20);
            textEdit_vICMSUFRemet.StyleController = layoutControl1;
            textEdit_vICMSUFRemet.TabIndex = 225;
            // 
            // textEdit_vFCPUFDest
            // 
            textEdit_vFCPUFDest.Location = new System.Drawing.Point(432, 105);
            textEdit_vFCPUFDest.Name = "textEdit_vFCPUFDest";
            textEdit_vFCPUFDest.Size = new System.Drawing.Size(89, 20);
            textEdit_vFCPUFDest.StyleController = layoutControl1;
            textEdit_vFCPUFDest.TabIndex = 225;
            // 
            // textEdit_vICMSUFDest
            // 
            textEdit_vICMSUFDest.Location = new System.Drawing.Point(432, 129);
            textEdit_vICMSUFDest.Name = "textEdit_vICMSUFDest";
            textEdit_vICMSUFDest.Size = new System.Drawing.Size(89, 20);
            textEdit_vICMSUFDest.StyleController = layoutControl1;
            textEdit_vICMSUFDest.TabIndex = 225;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(734, 414);
            Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, emptySpaceItem2, emptySpaceItem1, layoutControlItem25, layoutControlItem2, layoutControlItem10, layoutControlItem3, layoutControlItem11, layoutControlItem4, layoutControlItem12, layoutControlItem5, emptySpaceItem3, layoutControlItem13, layoutControlItem6, layoutControlItem14, layoutControlItem7, layoutControlItem15, layoutControlItem8, layoutControlItem16, layoutControlItem9 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlGroup1.Size = new System.Drawing.Size(734, 414);
            layoutControlGroup1.Text = "NA. ICMS UF Dest";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = labelControl1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(718, 26);
            layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new System.Drawing.Point(0, 122);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(305, 255);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(305, 122);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(320, 255);
            // 
            // layoutControlItem25
            // 
            layoutControlItem25.Control = textEdit_vBCUFDest;
            layoutControlItem25.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem25.CustomizationFormText = "BC ICMS UF Dest:";
            layoutControlItem25.Location = new System.Drawing.Point(0, 26);
            layoutControlItem25.MaxSize = new System.Drawing.Size(210, 0);
            layoutControlItem25.MinSize = new System.Drawing.Size(210, 24);
            layoutControlItem25.Name = "layoutControlItem25";
            layoutControlItem25.Size = new System.Drawing.Size(210, 24);
            layoutControlItem25.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem25.Text = "BC ICMS UF Dest:";
            layoutControlItem25.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem25.TextSize = new System.Drawing.Size(105, 13);
            layoutControlItem25.TextToControlDistance = 12;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit3;
            layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem2.CustomizationFormText = "layoutControlItem1";
            layoutControlItem2.Location = new System.Drawing.Point(210, 26);
            layoutControlItem2.MaxSize = new System.Drawing.Size(95, 24);
            layoutControlItem2.MinSize = new System.Drawing.Size(95, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(95, 24);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "layoutControlItem1";
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = textEdit_pFCPUFDest;
            layoutControlItem10.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem10.CustomizationFormText = "FCP UF Destino:";
            layoutControlItem10.Location = new System.Drawing.Point(0, 50);
            layoutControlItem10.MaxSize = new System.Drawing.Size(210, 0);
            layoutControlItem10.MinSize = new System.Drawing.Size(210, 24);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(210, 24);
            layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem10.Text = "FCP UF Destino:";
            layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem10.TextSize = new System.Drawing.Size(105, 13);
            layoutControlItem10.TextToControlDistance = 12;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit31;
            layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem3.CustomizationFormText = "layoutControlItem1";
            layoutControlItem3.Location = new System.Drawing.Point(210, 50);
            layoutControlItem3.MaxSize = new System.Drawing.Size(95, 24);
            layoutControlItem3.MinSize = new System.Drawing.Size(95, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(95, 24);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "layoutControlItem1";
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = textEdit_pICMSUFDest;
            layoutControlItem11.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem11.CustomizationFormText = "Aliq UF Destino:";
            layoutControlItem11.Location = new System.Drawing.Point(0, 74);
            layoutControlItem11.MaxSize = new System.Drawing.Size(210, 0);
            layoutControlItem11.MinSize = new System.Drawing.Size(210, 24);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(210, 24);
            layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem11.Text = "Aliq UF Destino:";
            layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem11.TextSize = new System.Drawing.Size(105, 13);
            layoutControlItem11.TextToControlDistance = 12;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEdit32;
            layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem4.CustomizationFormText = "layoutControlItem1";
            layoutControlItem4.Location = new System.Drawing.Point(210, 74);
            layoutControlItem4.MaxSize = new System.Drawing.Size(95, 24);
            layoutControlItem4.MinSize = new System.Drawing.Size(95, 24);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(95, 24);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.Text = "layoutControlItem1";
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = textEdit_pICMSInter;
            layoutControlItem12.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem12.CustomizationFormText = "Aliq Interestadual:";
            layoutControlItem12.Location = new System.Drawing.Point(0, 98);
            layoutControlItem12.MaxSize = new System.Drawing.Size(210, 0);
            layoutControlItem12.MinSize = new System.Drawing.Size(210, 24);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(210, 24);
            layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem12.Text = "Aliq Interestadual:";
            layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem12.TextSize = new System.Drawing.Size(105, 13);
            layoutControlItem12.TextToControlDistance = 12;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = textEdit33;
            layoutControlItem5.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem5.CustomizationFormText = "layoutControlItem1";
            layoutControlItem5.Location = new System.Drawing.Point(210, 98);
            layoutControlItem5.MaxSize = new System.Drawing.Size(95, 24);
            layoutControlItem5.MinSize = new System.Drawing.Size(95, 24);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(95, 24);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.Text = "layoutControlItem1";
            layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new System.Drawing.Point(625, 26);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(93, 351);
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = textEdit_pICMSInterPart;
            layoutControlItem13.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem13.CustomizationFormText = "Partilha UF Destino:";
            layoutControlItem13.Location = new System.Drawing.Point(305, 26);
            layoutControlItem13.MaxSize = new System.Drawing.Size(210, 0);
            layoutControlItem13.MinSize = new System.Drawing.Size(210, 24);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(210, 24);
            layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem13.Text = "Partilha UF Destino:";
            layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem13.TextSize = new System.Drawing.Size(105, 13);
            layoutControlItem13.TextToControlDistance = 12;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = textEdit34;
            layoutControlItem6.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem6.CustomizationFormText = "layoutControlItem1";
            layoutControlItem6.Location = new System.Drawing.Point(515, 26);
            layoutControlItem6.MaxSize = new System.Drawing.Size(110, 24);
            layoutControlItem6.MinSize = new System.Drawing.Size(110, 24);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(110, 24);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.Text = "layoutControlItem1";
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = textEdit_vICMSUFRemet;
            layoutControlItem14.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem14.CustomizationFormText = "Valor DIFAL UF Origem:";
            layoutControlItem14.Location = new System.Drawing.Point(305, 50);
            layoutControlItem14.MaxSize = new System.Drawing.Size(210, 0);
            layoutControlItem14.MinSize = new System.Drawing.Size(210, 24);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(210, 24);
            layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem14.Text = "Valor DIFAL UF Origem:";
            layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem14.TextSize = new System.Drawing.Size(105, 13);
            layoutControlItem14.TextToControlDistance = 12;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = textEdit35;
            layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem7.CustomizationFormText = "layoutControlItem1";
            layoutControlItem7.Location = new System.Drawing.Point(515, 50);
            layoutControlItem7.MaxSize = new System.Drawing.Size(110, 24);
            layoutControlItem7.MinSize = new System.Drawing.Size(110, 24);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(110, 24);
            layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem7.Text = "layoutControlItem1";
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = textEdit_vFCPUFDest;
            layoutControlItem15.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem15.CustomizationFormText = "Valor FCP:";
            layoutControlItem15.Location = new System.Drawing.Point(305, 74);
            layoutControlItem15.MaxSize = new System.Drawing.Size(210, 0);
            layoutControlItem15.MinSize = new System.Drawing.Size(210, 24);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(210, 24);
            layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem15.Text = "Valor FCP:";
            layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem15.TextSize = new System.Drawing.Size(105, 13);
            layoutControlItem15.TextToControlDistance = 12;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = textEdit36;
            layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem8.CustomizationFormText = "layoutControlItem1";
            layoutControlItem8.Location = new System.Drawing.Point(515, 74);
            layoutControlItem8.MaxSize = new System.Drawing.Size(110, 24);
            layoutControlItem8.MinSize = new System.Drawing.Size(110, 24);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(110, 24);
            layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem8.Text = "layoutControlItem1";
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = textEdit_vICMSUFDest;
            layoutControlItem16.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem16.CustomizationFormText = "Valor DIFAL UF Dest:";
            layoutControlItem16.Location = new System.Drawing.Point(305, 98);
            layoutControlItem16.MaxSize = new System.Drawing.Size(210, 0);
            layoutControlItem16.MinSize = new System.Drawing.Size(210, 24);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(210, 24);
            layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem16.Text = "Valor DIFAL UF Dest:";
            layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem16.TextSize = new System.Drawing.Size(105, 13);
            layoutControlItem16.TextToControlDistance = 12;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = textEdit37;
            layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem9.CustomizationFormText = "layoutControlItem1";
            layoutControlItem9.Location = new System.Drawing.Point(515, 98);
            layoutControlItem9.MaxSize = new System.Drawing.Size(110, 24);
            layoutControlItem9.MinSize = new System.Drawing.Size(110, 24);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(110, 24);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.Text = "layoutControlItem1";
            layoutControlItem9.TextVisible = false;
            // 
            // uscNF_Propria_Item_ICMS_ICMSUFDest
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNF_Propria_Item_ICMS_ICMSUFDest";
            Size = new System.Drawing.Size(734, 414);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit31.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit32.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit33.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit34.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit35.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit36.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit37.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_vBCUFDest.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_pFCPUFDest.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_pICMSUFDest.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_pICMSInter.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_pICMSInterPart.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_vICMSUFRemet.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_vFCPUFDest.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_vICMSUFDest.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem25).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Hosts the description label and all sixteen text boxes. Its Root group holds
        /// layoutControlGroup1, whose caption is "NA. ICMS UF Dest".
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Banner across the top that shows the group description beside an SVG icon loaded from
        /// the resources. Wrapping is off and the height sizes itself.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// These boxes show only tag names such as &lt;vBCUFDest&gt;. They have TabStop off, so
        /// tabbing moves through the value editors alone.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit31;
        private DevExpress.XtraEditors.TextEdit textEdit32;
        private DevExpress.XtraEditors.TextEdit textEdit33;
        private DevExpress.XtraEditors.TextEdit textEdit34;
        private DevExpress.XtraEditors.TextEdit textEdit35;
        private DevExpress.XtraEditors.TextEdit textEdit36;
        private DevExpress.XtraEditors.TextEdit textEdit37;
        /// <summary>
        /// layoutControlItem2 to 9 place the tag-name boxes right of their value editors, fixed at
        /// 95 pixels wide in the left column and 110 in the right, with captions hidden.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        /// <summary>
        /// The eight value editors are formatted by name in Inicializar_Componentes. Renaming or
        /// adding one here needs the same change there.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_vBCUFDest;
        private DevExpress.XtraEditors.TextEdit textEdit_pFCPUFDest;
        private DevExpress.XtraEditors.TextEdit textEdit_pICMSUFDest;
        private DevExpress.XtraEditors.TextEdit textEdit_pICMSInter;
        /// <summary>
        /// emptySpaceItem1 and 2 fill the space below the four rows of each column, starting at y
        /// 122. emptySpaceItem3 fills the strip right of the second column, starting at x 625.
        /// Together they take up any extra size, so the field rows keep their fixed positions.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// layoutControlItem25 and 10 to 16 hold the value editors with their visible captions.
        /// Each is fixed at 210 pixels wide with a 105-pixel caption and a 12-pixel gap, so the
        /// editor gets 210 − 105 − 12 = 93 pixels, the 89-pixel editor plus padding.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.TextEdit textEdit_pICMSInterPart;
        private DevExpress.XtraEditors.TextEdit textEdit_vICMSUFRemet;
        private DevExpress.XtraEditors.TextEdit textEdit_vFCPUFDest;
        /// <summary>
        /// The last of the eight value editors. It is loaded, locked and read back together with
        /// the other seven in Carregar, Bloquear and Atualizar_Dados.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_vICMSUFDest;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
    }
}
