/*
 * Shows an invoice's ICMS, DIFAL and FCP totals in a DevExpress layout of thirteen read-only text
 * editors. The constructor builds the layout, then applies one numeric display format to every
 * editor; after that, Carregar can fill them from a clsNota_Fiscal_Propria through
 * UtilNota_Fiscal_Propria.Exibir_Valor. The editors are the only state, and the panel keeps no
 * reference to the invoice between calls. Bloquear and Atualizar_Objeto have empty bodies, so a
 * caller can invoke them and the panel does not change.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using DevExpress.Utils;
using DevExpress.XtraEditors;

using BriveVan.Componentes.Extensoes;

using BriveVan.Objetos;


namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// A read-only panel of invoice tax totals in three groups: ICMS, interstate difference (DIFAL)
    /// and FCP. Each field is set only through Carregar.
    /// </summary>
    public class uscNota_Fiscal_Propria_Impostos_ICMS : XtraUserControl
    {
        /// <summary>
        /// Besides building the layout, the designer code sets ReadOnly to true and TabStop to
        /// false on each editor, so the user can neither type into the fields nor tab through them.
        /// </summary>
        public uscNota_Fiscal_Propria_Impostos_ICMS()
        {
            InitializeComponent();

            // This must run after InitializeComponent, because the editor fields are null until
            // the designer code has created them.
            Inicializar_Componentes();
        }

        #region -- Métodos --

        /// <summary>
        /// The array lists all thirteen editors declared below. An editor added later needs an
        /// entry here, in Carregar and in InitializeComponent, or it will show unformatted or stay
        /// empty.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Every editor in this array gets the same numeric format. An editor added in the
            // designer but left out of this list keeps the default text display.
            TextEdit[] vetorCampos_Numericos = new TextEdit[] {
                textEdit_BC_ICMS,
                textEdit_ICMS,
                textEdit_BC_ICMS_ST,
                textEdit_ICMS_ST,
                textEdit_ICMS_Desonerado,
                textEdit_DIFAL_Total,
                textEdit_DIFAL_FCP_UF_Destino,
                textEdit_DIFAL_UF_Origem,
                textEdit_DIFAL_UF_Destino,
                textEdit_BC_FCP,
                textEdit_FCP,
                textEdit_BC_FCP_ST,
                textEdit_FCP_ST,
            };

            // Each editor is formatted on its own, so the loop order has no effect.
            foreach (TextEdit item in vetorCampos_Numericos)
            {
                // With this pattern, 1234567.5 shows as 1,234,567.50. The group and decimal
                // symbols come from the current culture.
                item.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            }
        }

        /// <summary>
        /// The panel is read-only: its totals come from the recalculation, so the tab's lock
        /// leaves it as it is.
        /// </summary>
        public void Bloquear(bool bBloquear)
        {
        }

        /// <summary>
        /// Nothing to write back: the panel only shows the totals Carregar read.
        /// </summary>
        public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
        }

        /// <summary>
        /// This overwrites all thirteen fields on each call, so calling it again refreshes the
        /// panel. The invoice object is not null-checked, so passing null throws on the first
        /// property read. Each call is independent of the others, so their order does not matter.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // The first five fields copy invoice properties as they are, with no arithmetic, and
            // fill the ICMS and ICMS-ST group.
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_BC_ICMS, objNota_Fiscal_Propria.ICMS_Valor_Base);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_ICMS, objNota_Fiscal_Propria.ICMS_Valor);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_BC_ICMS_ST, objNota_Fiscal_Propria.ICMS_ST_Valor_Base);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_ICMS_ST, objNota_Fiscal_Propria.ICMS_ST_Valor);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_ICMS_Desonerado, objNota_Fiscal_Propria.ICMS_Desonerado);
            // The total is derived here, not read from the invoice: destination-state part plus
            // origin-state part. For example, 30.00 and 10.00 show 40.00 here, while those two
            // parts go to their own fields below. This field and its two parts are filled from the
            // same properties, so they always agree.
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_DIFAL_Total, objNota_Fiscal_Propria.DIFAL_vICMSUFDest + objNota_Fiscal_Propria.DIFAL_vICMSUFRemet);
            // The FCP destination amount is shown alone and is not part of the DIFAL total above.
            // With 30.00, 10.00 and an FCP of 5.00, the total still shows 40.00.
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_DIFAL_FCP_UF_Destino, objNota_Fiscal_Propria.DIFAL_vFCPUFDest);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_DIFAL_UF_Origem, objNota_Fiscal_Propria.DIFAL_vICMSUFRemet);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_DIFAL_UF_Destino, objNota_Fiscal_Propria.DIFAL_vICMSUFDest);
            // The FCP group pairs each calculation base with its value. These four fields are
            // independent properties, so nothing here keeps a base and its value consistent.
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_BC_FCP, objNota_Fiscal_Propria.ICMS_vBCFCP);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_FCP, objNota_Fiscal_Propria.ICMS_vFCP);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_BC_FCP_ST, objNota_Fiscal_Propria.ICMS_vBCFCPST);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_FCP_ST, objNota_Fiscal_Propria.ICMS_vFCPST);
        }

        #endregion

        #region Código gerado pelo Designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container stays null when the designer adds no non-visual components,
            // so it is disposed only if it exists.
            if (disposing && (components != null))
            {
                // Child controls such as layoutControl1 and its editors are not in this container;
                // the base call below disposes them through the Controls collection.
                components.Dispose();
            }
            // This runs in every case, including when disposing is false and the managed branch
            // above is skipped.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_BC_ICMS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_BC_ICMS_ST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_ST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_Desonerado = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_DIFAL_Total = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_DIFAL_FCP_UF_Destino = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_DIFAL_UF_Origem = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_DIFAL_UF_Destino = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_BC_FCP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_FCP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_BC_FCP_ST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_FCP_ST = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_ICMS = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_BC_ICMS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ICMS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_BC_ICMS_ST = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ICMS_ST = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_ICMS_Desonerado = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_ICMS_Desonerado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_DIFAL = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_DIFAL_Total = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_DIFAL_FCP_UF_Destino = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_DIFAL_UF_Origem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_DIFAL_UF_Destino = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_FCP = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_BC_FCP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_FCP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_BC_FCP_ST = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_FCP_ST = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_ICMS_ST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_ST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Desonerado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DIFAL_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DIFAL_FCP_UF_Destino.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DIFAL_UF_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DIFAL_UF_Destino.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_FCP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FCP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_FCP_ST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FCP_ST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_ICMS_ST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_ST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_ICMS_Desonerado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Desonerado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_DIFAL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DIFAL_Total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DIFAL_FCP_UF_Destino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DIFAL_UF_Origem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DIFAL_UF_Destino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_FCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_FCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_FCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_FCP_ST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_FCP_ST)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_BC_ICMS);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS);
            this.layoutControl1.Controls.Add(this.textEdit_BC_ICMS_ST);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_ST);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_Desonerado);
            this.layoutControl1.Controls.Add(this.textEdit_DIFAL_Total);
            this.layoutControl1.Controls.Add(this.textEdit_DIFAL_FCP_UF_Destino);
            this.layoutControl1.Controls.Add(this.textEdit_DIFAL_UF_Origem);
            this.layoutControl1.Controls.Add(this.textEdit_DIFAL_UF_Destino);
            this.layoutControl1.Controls.Add(this.textEdit_BC_FCP);
            this.layoutControl1.Controls.Add(this.textEdit_FCP);
            this.layoutControl1.Controls.Add(this.textEdit_BC_FCP_ST);
            this.layoutControl1.Controls.Add(this.textEdit_FCP_ST);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(600, 252);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_BC_ICMS
            // 
            this.textEdit_BC_ICMS.Location = new System.Drawing.Point(7, 25);
            this.textEdit_BC_ICMS.Name = "textEdit_BC_ICMS";
            this.textEdit_BC_ICMS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_BC_ICMS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_BC_ICMS.Properties.ReadOnly = true;
            this.textEdit_BC_ICMS.Size = new System.Drawing.Size(291, 20);
            this.textEdit_BC_ICMS.StyleController = this.layoutControl1;
            this.textEdit_BC_ICMS.TabIndex = 4;
            this.textEdit_BC_ICMS.TabStop = false;
            // 
            // textEdit_ICMS
            // 
            this.textEdit_ICMS.Location = new System.Drawing.Point(302, 25);
            this.textEdit_ICMS.Name = "textEdit_ICMS";
            this.textEdit_ICMS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ICMS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_ICMS.Properties.ReadOnly = true;
            this.textEdit_ICMS.Size = new System.Drawing.Size(291, 20);
            this.textEdit_ICMS.StyleController = this.layoutControl1;
            this.textEdit_ICMS.TabIndex = 5;
            this.textEdit_ICMS.TabStop = false;
            // 
            // textEdit_BC_ICMS_ST
            // 
            this.textEdit_BC_ICMS_ST.Location = new System.Drawing.Point(7, 49);
            this.textEdit_BC_ICMS_ST.Name = "textEdit_BC_ICMS_ST";
            this.textEdit_BC_ICMS_ST.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_BC_ICMS_ST.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_BC_ICMS_ST.Properties.ReadOnly = true;
            this.textEdit_BC_ICMS_ST.Size = new System.Drawing.Size(291, 20);
            this.textEdit_BC_ICMS_ST.StyleController = this.layoutControl1;
            this.textEdit_BC_ICMS_ST.TabIndex = 6;
            this.textEdit_BC_ICMS_ST.TabStop = false;
            // 
            // textEdit_ICMS_ST
            // 
            this.textEdit_ICMS_ST.Location = new System.Drawing.Point(302, 49);
            this.textEdit_ICMS_ST.Name = "textEdit_ICMS_ST";
            this.textEdit_ICMS_ST.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ICMS_ST.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_ICMS_ST.Properties.ReadOnly = true;
            this.textEdit_ICMS_ST.Size = new System.Drawing.Size(291, 20);
            this.textEdit_ICMS_ST.StyleController = this.layoutControl1;
            this.textEdit_ICMS_ST.TabIndex = 7;
            this.textEdit_ICMS_ST.TabStop = false;
            // 
            // textEdit_ICMS_Desonerado
            // 
            this.textEdit_ICMS_Desonerado.Location = new System.Drawing.Point(302, 73);
            this.textEdit_ICMS_Desonerado.Name = "textEdit_ICMS_Desonerado";
            this.textEdit_ICMS_Desonerado.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ICMS_Desonerado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_ICMS_Desonerado.Properties.ReadOnly = true;
            this.textEdit_ICMS_Desonerado.Size = new System.Drawing.Size(291, 20);
            this.textEdit_ICMS_Desonerado.StyleController = this.layoutControl1;
            this.textEdit_ICMS_Desonerado.TabIndex = 8;
            this.textEdit_ICMS_Desonerado.TabStop = false;
            // 
            // textEdit_DIFAL_Total
            // 
            this.textEdit_DIFAL_Total.Location = new System.Drawing.Point(7, 125);
            this.textEdit_DIFAL_Total.Name = "textEdit_DIFAL_Total";
            this.textEdit_DIFAL_Total.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_DIFAL_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_DIFAL_Total.Properties.ReadOnly = true;
            this.textEdit_DIFAL_Total.Size = new System.Drawing.Size(291, 20);
            this.textEdit_DIFAL_Total.StyleController = this.layoutControl1;
            this.textEdit_DIFAL_Total.TabIndex = 9;
            this.textEdit_DIFAL_Total.TabStop = false;
            // 
            // textEdit_DIFAL_FCP_UF_Destino
            // 
            this.textEdit_DIFAL_FCP_UF_Destino.Location = new System.Drawing.Point(302, 125);
            this.textEdit_DIFAL_FCP_UF_Destino.Name = "textEdit_DIFAL_FCP_UF_Destino";
            this.textEdit_DIFAL_FCP_UF_Destino.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_DIFAL_FCP_UF_Destino.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_DIFAL_FCP_UF_Destino.Properties.ReadOnly = true;
            this.textEdit_DIFAL_FCP_UF_Destino.Size = new System.Drawing.Size(291, 20);
            this.textEdit_DIFAL_FCP_UF_Destino.StyleController = this.layoutControl1;
            this.textEdit_DIFAL_FCP_UF_Destino.TabIndex = 10;
            this.textEdit_DIFAL_FCP_UF_Destino.TabStop = false;
            // 
            // textEdit_DIFAL_UF_Origem
            // 
            this.textEdit_DIFAL_UF_Origem.Location = new System.Drawing.Point(7, 149);
            this.textEdit_DIFAL_UF_Origem.Name = "textEdit_DIFAL_UF_Origem";
            this.textEdit_DIFAL_UF_Origem.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_DIFAL_UF_Origem.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_DIFAL_UF_Origem.Properties.ReadOnly = true;
            this.textEdit_DIFAL_UF_Origem.Size = new System.Drawing.Size(291, 20);
            this.textEdit_DIFAL_UF_Origem.StyleController = this.layoutControl1;
            this.textEdit_DIFAL_UF_Origem.TabIndex = 11;
            this.textEdit_DIFAL_UF_Origem.TabStop = false;
            // 
            // textEdit_DIFAL_UF_Destino
            // 
            this.textEdit_DIFAL_UF_Destino.Location = new System.Drawing.Point(302, 149);
            this.textEdit_DIFAL_UF_Destino.Name = "textEdit_DIFAL_UF_Destino";
            this.textEdit_DIFAL_UF_Destino.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_DIFAL_UF_Destino.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_DIFAL_UF_Destino.Properties.ReadOnly = true;
            this.textEdit_DIFAL_UF_Destino.Size = new System.Drawing.Size(291, 20);
            this.textEdit_DIFAL_UF_Destino.StyleController = this.layoutControl1;
            this.textEdit_DIFAL_UF_Destino.TabIndex = 12;
            this.textEdit_DIFAL_UF_Destino.TabStop = false;
            // 
            // textEdit_BC_FCP
            // 
            this.textEdit_BC_FCP.Location = new System.Drawing.Point(7, 201);
            this.textEdit_BC_FCP.Name = "textEdit_BC_FCP";
            this.textEdit_BC_FCP.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_BC_FCP.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_BC_FCP.Properties.ReadOnly = true;
            this.textEdit_BC_FCP.Size = new System.Drawing.Size(291, 20);
            this.textEdit_BC_FCP.StyleController = this.layoutControl1;
            this.textEdit_BC_FCP.TabIndex = 13;
            this.textEdit_BC_FCP.TabStop = false;
            // 
            // textEdit_FCP
            // 
            this.textEdit_FCP.Location = new System.Drawing.Point(302, 201);
            this.textEdit_FCP.Name = "textEdit_FCP";
            this.textEdit_FCP.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_FCP.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_FCP.Properties.ReadOnly = true;
            this.textEdit_FCP.Size = new System.Drawing.Size(291, 20);
            this.textEdit_FCP.StyleController = this.layoutControl1;
            this.textEdit_FCP.TabIndex = 14;
            this.textEdit_FCP.TabStop = false;
            // 
            // textEdit_BC_FCP_ST
            // 
            this.textEdit_BC_FCP_ST.Location = new System.Drawing.Point(7, 225);
            this.textEdit_BC_FCP_ST.Name = "textEdit_BC_FCP_ST";
            this.textEdit_BC_FCP_ST.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_BC_FCP_ST.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_BC_FCP_ST.Properties.ReadOnly = true;
            this.textEdit_BC_FCP_ST.Size = new System.Drawing.Size(291, 20);
            this.textEdit_BC_FCP_ST.StyleController = this.layoutControl1;
            this.textEdit_BC_FCP_ST.TabIndex = 15;
            this.textEdit_BC_FCP_ST.TabStop = false;
            // 
            // textEdit_FCP_ST
            // 
            this.textEdit_FCP_ST.Location = new System.Drawing.Point(302, 225);
            this.textEdit_FCP_ST.Name = "textEdit_FCP_ST";
            this.textEdit_FCP_ST.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_FCP_ST.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_FCP_ST.Properties.ReadOnly = true;
            this.textEdit_FCP_ST.Size = new System.Drawing.Size(291, 20);
            this.textEdit_FCP_ST.StyleController = this.layoutControl1;
            this.textEdit_FCP_ST.TabIndex = 16;
            this.textEdit_FCP_ST.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_ICMS,
            this.layoutControlGroup_DIFAL,
            this.layoutControlGroup_FCP});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(600, 252);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_ICMS
            // 
            this.layoutControlGroup_ICMS.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_ICMS.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_ICMS.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_BC_ICMS,
            this.layoutControlItem_ICMS,
            this.layoutControlItem_BC_ICMS_ST,
            this.layoutControlItem_ICMS_ST,
            this.emptySpaceItem_ICMS_Desonerado,
            this.layoutControlItem_ICMS_Desonerado});
            this.layoutControlGroup_ICMS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_ICMS.Name = "layoutControlGroup_ICMS";
            this.layoutControlGroup_ICMS.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_ICMS.Size = new System.Drawing.Size(600, 100);
            this.layoutControlGroup_ICMS.Text = "ICMS e ICMS-ST";
            // 
            // layoutControlItem_BC_ICMS
            // 
            this.layoutControlItem_BC_ICMS.Control = this.textEdit_BC_ICMS;
            this.layoutControlItem_BC_ICMS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_BC_ICMS.Name = "layoutControlItem_BC_ICMS";
            this.layoutControlItem_BC_ICMS.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_BC_ICMS.Text = "Total BC ICMS:";
            // 
            // layoutControlItem_ICMS
            // 
            this.layoutControlItem_ICMS.Control = this.textEdit_ICMS;
            this.layoutControlItem_ICMS.Location = new System.Drawing.Point(295, 0);
            this.layoutControlItem_ICMS.Name = "layoutControlItem_ICMS";
            this.layoutControlItem_ICMS.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_ICMS.Text = "Total ICMS:";
            // 
            // layoutControlItem_BC_ICMS_ST
            // 
            this.layoutControlItem_BC_ICMS_ST.Control = this.textEdit_BC_ICMS_ST;
            this.layoutControlItem_BC_ICMS_ST.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_BC_ICMS_ST.Name = "layoutControlItem_BC_ICMS_ST";
            this.layoutControlItem_BC_ICMS_ST.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_BC_ICMS_ST.Text = "Total BC ICMS-ST:";
            // 
            // layoutControlItem_ICMS_ST
            // 
            this.layoutControlItem_ICMS_ST.Control = this.textEdit_ICMS_ST;
            this.layoutControlItem_ICMS_ST.Location = new System.Drawing.Point(295, 24);
            this.layoutControlItem_ICMS_ST.Name = "layoutControlItem_ICMS_ST";
            this.layoutControlItem_ICMS_ST.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_ICMS_ST.Text = "Total ICMS-ST:";
            // 
            // emptySpaceItem_ICMS_Desonerado
            // 
            this.emptySpaceItem_ICMS_Desonerado.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem_ICMS_Desonerado.Name = "emptySpaceItem_ICMS_Desonerado";
            this.emptySpaceItem_ICMS_Desonerado.Size = new System.Drawing.Size(295, 24);
            // 
            // layoutControlItem_ICMS_Desonerado
            // 
            this.layoutControlItem_ICMS_Desonerado.Control = this.textEdit_ICMS_Desonerado;
            this.layoutControlItem_ICMS_Desonerado.Location = new System.Drawing.Point(295, 48);
            this.layoutControlItem_ICMS_Desonerado.Name = "layoutControlItem_ICMS_Desonerado";
            this.layoutControlItem_ICMS_Desonerado.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_ICMS_Desonerado.Text = "ICMS Desonerado:";
            // 
            // layoutControlGroup_DIFAL
            // 
            this.layoutControlGroup_DIFAL.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_DIFAL.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_DIFAL.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_DIFAL_Total,
            this.layoutControlItem_DIFAL_FCP_UF_Destino,
            this.layoutControlItem_DIFAL_UF_Origem,
            this.layoutControlItem_DIFAL_UF_Destino});
            this.layoutControlGroup_DIFAL.Location = new System.Drawing.Point(0, 100);
            this.layoutControlGroup_DIFAL.Name = "layoutControlGroup_DIFAL";
            this.layoutControlGroup_DIFAL.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_DIFAL.Size = new System.Drawing.Size(600, 76);
            this.layoutControlGroup_DIFAL.Text = "ICMS Interestadual (DIFAL Não Contribuinte)";
            // 
            // layoutControlItem_DIFAL_Total
            // 
            this.layoutControlItem_DIFAL_Total.Control = this.textEdit_DIFAL_Total;
            this.layoutControlItem_DIFAL_Total.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_DIFAL_Total.Name = "layoutControlItem_DIFAL_Total";
            this.layoutControlItem_DIFAL_Total.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_DIFAL_Total.Text = "Total ICMS DIFAL:";
            // 
            // layoutControlItem_DIFAL_FCP_UF_Destino
            // 
            this.layoutControlItem_DIFAL_FCP_UF_Destino.Control = this.textEdit_DIFAL_FCP_UF_Destino;
            this.layoutControlItem_DIFAL_FCP_UF_Destino.Location = new System.Drawing.Point(295, 0);
            this.layoutControlItem_DIFAL_FCP_UF_Destino.Name = "layoutControlItem_DIFAL_FCP_UF_Destino";
            this.layoutControlItem_DIFAL_FCP_UF_Destino.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_DIFAL_FCP_UF_Destino.Text = "FCP UF Destino:";
            // 
            // layoutControlItem_DIFAL_UF_Origem
            // 
            this.layoutControlItem_DIFAL_UF_Origem.Control = this.textEdit_DIFAL_UF_Origem;
            this.layoutControlItem_DIFAL_UF_Origem.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_DIFAL_UF_Origem.Name = "layoutControlItem_DIFAL_UF_Origem";
            this.layoutControlItem_DIFAL_UF_Origem.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_DIFAL_UF_Origem.Text = "DIFAL UF Origem:";
            // 
            // layoutControlItem_DIFAL_UF_Destino
            // 
            this.layoutControlItem_DIFAL_UF_Destino.Control = this.textEdit_DIFAL_UF_Destino;
            this.layoutControlItem_DIFAL_UF_Destino.Location = new System.Drawing.Point(295, 24);
            this.layoutControlItem_DIFAL_UF_Destino.Name = "layoutControlItem_DIFAL_UF_Destino";
            this.layoutControlItem_DIFAL_UF_Destino.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_DIFAL_UF_Destino.Text = "DIFAL UF Destino:";
            // 
            // layoutControlGroup_FCP
            // 
            this.layoutControlGroup_FCP.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_FCP.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_FCP.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_BC_FCP,
            this.layoutControlItem_FCP,
            this.layoutControlItem_BC_FCP_ST,
            this.layoutControlItem_FCP_ST});
            this.layoutControlGroup_FCP.Location = new System.Drawing.Point(0, 176);
            this.layoutControlGroup_FCP.Name = "layoutControlGroup_FCP";
            this.layoutControlGroup_FCP.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_FCP.Size = new System.Drawing.Size(600, 76);
            this.layoutControlGroup_FCP.Text = "FCP e FCP-ST";
            // 
            // layoutControlItem_BC_FCP
            // 
            this.layoutControlItem_BC_FCP.Control = this.textEdit_BC_FCP;
            this.layoutControlItem_BC_FCP.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_BC_FCP.Name = "layoutControlItem_BC_FCP";
            this.layoutControlItem_BC_FCP.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_BC_FCP.Text = "Total BC FCP:";
            // 
            // layoutControlItem_FCP
            // 
            this.layoutControlItem_FCP.Control = this.textEdit_FCP;
            this.layoutControlItem_FCP.Location = new System.Drawing.Point(295, 0);
            this.layoutControlItem_FCP.Name = "layoutControlItem_FCP";
            this.layoutControlItem_FCP.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_FCP.Text = "Total FCP:";
            // 
            // layoutControlItem_BC_FCP_ST
            // 
            this.layoutControlItem_BC_FCP_ST.Control = this.textEdit_BC_FCP_ST;
            this.layoutControlItem_BC_FCP_ST.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_BC_FCP_ST.Name = "layoutControlItem_BC_FCP_ST";
            this.layoutControlItem_BC_FCP_ST.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_BC_FCP_ST.Text = "Total BC FCP-ST:";
            // 
            // layoutControlItem_FCP_ST
            // 
            this.layoutControlItem_FCP_ST.Control = this.textEdit_FCP_ST;
            this.layoutControlItem_FCP_ST.Location = new System.Drawing.Point(295, 24);
            this.layoutControlItem_FCP_ST.Name = "layoutControlItem_FCP_ST";
            this.layoutControlItem_FCP_ST.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_FCP_ST.Text = "Total FCP-ST:";
            // 
            // uscNota_Fiscal_Propria_Impostos_ICMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Impostos_ICMS";
            this.Size = new System.Drawing.Size(600, 252);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_ICMS_ST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_ST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Desonerado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DIFAL_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DIFAL_FCP_UF_Destino.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DIFAL_UF_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DIFAL_UF_Destino.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_FCP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FCP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_FCP_ST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FCP_ST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_ICMS_ST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_ST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_ICMS_Desonerado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Desonerado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_DIFAL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DIFAL_Total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DIFAL_FCP_UF_Destino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DIFAL_UF_Origem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DIFAL_UF_Destino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_FCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_FCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_FCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_FCP_ST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_FCP_ST)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// This is the host of all thirteen editors and their StyleController, so a new editor must
        /// be added to its Controls and given a layout item in one of the groups.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// Root has no border or caption and stacks the three groups at y = 0, 100 and 176. Their
        /// heights, 100 + 76 + 76 = 252, match the control's height of 252, so changing a group's
        /// height means moving the groups below it.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_BC_ICMS;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS;
        private DevExpress.XtraEditors.TextEdit textEdit_BC_ICMS_ST;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_ST;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_Desonerado;
        private DevExpress.XtraEditors.TextEdit textEdit_DIFAL_Total;
        private DevExpress.XtraEditors.TextEdit textEdit_DIFAL_FCP_UF_Destino;
        private DevExpress.XtraEditors.TextEdit textEdit_DIFAL_UF_Origem;
        private DevExpress.XtraEditors.TextEdit textEdit_DIFAL_UF_Destino;
        private DevExpress.XtraEditors.TextEdit textEdit_BC_FCP;
        private DevExpress.XtraEditors.TextEdit textEdit_FCP;
        private DevExpress.XtraEditors.TextEdit textEdit_BC_FCP_ST;
        private DevExpress.XtraEditors.TextEdit textEdit_FCP_ST;
        /// <summary>
        /// The ICMS group has three rows of 24 where the others have two, which is why it is 100
        /// high against 76.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_ICMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_BC_ICMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_BC_ICMS_ST;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_ST;
        /// <summary>
        /// This empty cell fills the left column, which keeps the Desonerado field in the right
        /// column under Total ICMS-ST.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_ICMS_Desonerado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_Desonerado;
        /// <summary>
        /// The Total item sits at the top left. Its two parts sit in the second row, origin on the
        /// left and destination on the right.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_DIFAL;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_DIFAL_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_DIFAL_FCP_UF_Destino;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_DIFAL_UF_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_DIFAL_UF_Destino;
        /// <summary>
        /// This is the last group, placed at y = 176. Its bottom edge is the bottom of the control.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_FCP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_BC_FCP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_FCP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_BC_FCP_ST;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_FCP_ST;
        #region -- FORM DESIGN --

        /// <summary>
        /// Container de componentes necessário para o Form Design.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
