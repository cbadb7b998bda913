/*
 * Shows, read-only, the taxes withheld on an invoice: ISSQN, CSLL, PIS and COFINS, plus the IRRF
 * and social security bases next to their amounts. The designer code builds eight read-only text
 * edits in a two-column grid, and the constructor then gives all of them the same numeric mask.
 * The owner calls Carregar with an invoice, which is the only method that writes values into the
 * edits, each through UtilNota_Fiscal_Propria.Exibir_Valor. Bloquear and Atualizar_Objeto have
 * empty bodies, so calling them changes neither the panel nor the invoice.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// Read-only panel of the taxes withheld on the company's own invoice, with the IRRF and social
    /// security bases beside their amounts.
    /// </summary>
    public class uscNota_Fiscal_Propria_Impostos_Retencoes : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Hosts all eight edits and is also their StyleController. Its Root is a borderless group
        /// with no padding, which holds only the titled "Retenção de Tributos" group.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Retencao_ISSQN;
        private DevExpress.XtraEditors.TextEdit textEdit_Retencao_CSLL;
        private DevExpress.XtraEditors.TextEdit textEdit_Retencao_PIS;
        private DevExpress.XtraEditors.TextEdit textEdit_Retencao_COFINS;
        /// <summary>
        /// Each base edit sits in the left column of a row (x 7), and its amount sits in the right
        /// column of the same row (x 202).
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_BC_IRRF;
        private DevExpress.XtraEditors.TextEdit textEdit_Retencao_IRRF;
        private DevExpress.XtraEditors.TextEdit textEdit_BC_Previdencia;
        private DevExpress.XtraEditors.TextEdit textEdit_Retencao_Previdencia;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Retencoes;
        /// <summary>
        /// The layout items place the edits in a grid of two columns and four rows, 195 by 24 each.
        /// The rows start at y 0, 24, 48 and 72 inside the titled group.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Retencao_ISSQN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Retencao_CSLL;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Retencao_PIS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Retencao_COFINS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_BC_IRRF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Retencao_IRRF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_BC_Previdencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Retencao_Previdencia;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public uscNota_Fiscal_Propria_Impostos_Retencoes()
        {
            // Besides building the layout, this sets every edit to ReadOnly and TabStop false, so
            // the user can neither type into the fields nor tab to them.
            InitializeComponent();
            // Runs after InitializeComponent because it reconfigures the text edits that method
            // creates; calling it earlier would hit null fields.
            Inicializar_Componentes();
        }

        /// <summary>
        /// The mask groups thousands and keeps two decimals. For example, 1234.5 reads as 1,234.50
        /// in a culture whose group separator is a comma.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Every value field gets the same numeric setup and mask, so a field added to the
            // layout must also be added to this list or it keeps the plain text format.
            foreach (TextEdit campo in new[]
            {
                textEdit_Retencao_ISSQN,
                textEdit_Retencao_CSLL,
                textEdit_Retencao_PIS,
                textEdit_Retencao_COFINS,
                textEdit_BC_IRRF,
                textEdit_Retencao_IRRF,
                textEdit_BC_Previdencia,
                textEdit_Retencao_Previdencia
            })
                campo.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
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
        /// Fills the panel from the given invoice; the argument must not be null, since every line
        /// reads a member of it. Each field shows its value as stored, except ISSQN.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // The ISSQN field shows the invoice's ISSQN value only when the client withholds it;
            // otherwise it shows zero, so a non-withheld tax never appears as a retention here.
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Retencao_ISSQN, objNota_Fiscal_Propria.Cliente_Retem_ISSQN ? objNota_Fiscal_Propria.ISSQN_Valor : 0);
            // Unlike ISSQN, these values are copied with no condition, so each field shows
            // whatever the invoice property holds, zero included.
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Retencao_CSLL, objNota_Fiscal_Propria.Retencao_CSLL);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Retencao_PIS, objNota_Fiscal_Propria.Retencao_PIS);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Retencao_COFINS, objNota_Fiscal_Propria.Retencao_COFINS);
            // The base and its amount come from separate properties and are not compared, so a
            // base can show a value while its retention reads zero.
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_BC_IRRF, objNota_Fiscal_Propria.Retencao_IRRF_Base);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Retencao_IRRF, objNota_Fiscal_Propria.Retencao_IRRF);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_BC_Previdencia, objNota_Fiscal_Propria.Retencao_Previdencia_Base);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Retencao_Previdencia, objNota_Fiscal_Propria.Retencao_Previdencia);
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from the finalizer,
        /// then lets the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths, from Dispose() and from the finalizer, so the base control
            // always gets to release its own handles.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Retencao_ISSQN = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retencao_CSLL = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retencao_PIS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retencao_COFINS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_BC_IRRF = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retencao_IRRF = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_BC_Previdencia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retencao_Previdencia = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Retencoes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Retencao_ISSQN = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Retencao_CSLL = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Retencao_PIS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Retencao_COFINS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_BC_IRRF = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Retencao_IRRF = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_BC_Previdencia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Retencao_Previdencia = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retencao_ISSQN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retencao_CSLL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retencao_PIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retencao_COFINS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_IRRF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retencao_IRRF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_Previdencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retencao_Previdencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Retencoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencao_ISSQN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencao_CSLL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencao_PIS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencao_COFINS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_IRRF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencao_IRRF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_Previdencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencao_Previdencia)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Retencao_ISSQN);
            this.layoutControl1.Controls.Add(this.textEdit_Retencao_CSLL);
            this.layoutControl1.Controls.Add(this.textEdit_Retencao_PIS);
            this.layoutControl1.Controls.Add(this.textEdit_Retencao_COFINS);
            this.layoutControl1.Controls.Add(this.textEdit_BC_IRRF);
            this.layoutControl1.Controls.Add(this.textEdit_Retencao_IRRF);
            this.layoutControl1.Controls.Add(this.textEdit_BC_Previdencia);
            this.layoutControl1.Controls.Add(this.textEdit_Retencao_Previdencia);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(400, 124);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Retencao_ISSQN
            // 
            this.textEdit_Retencao_ISSQN.Location = new System.Drawing.Point(7, 25);
            this.textEdit_Retencao_ISSQN.Name = "textEdit_Retencao_ISSQN";
            this.textEdit_Retencao_ISSQN.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Retencao_ISSQN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Retencao_ISSQN.Properties.ReadOnly = true;
            this.textEdit_Retencao_ISSQN.Size = new System.Drawing.Size(191, 20);
            this.textEdit_Retencao_ISSQN.StyleController = this.layoutControl1;
            this.textEdit_Retencao_ISSQN.TabIndex = 4;
            this.textEdit_Retencao_ISSQN.TabStop = false;
            // 
            // textEdit_Retencao_CSLL
            // 
            this.textEdit_Retencao_CSLL.Location = new System.Drawing.Point(202, 25);
            this.textEdit_Retencao_CSLL.Name = "textEdit_Retencao_CSLL";
            this.textEdit_Retencao_CSLL.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Retencao_CSLL.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Retencao_CSLL.Properties.ReadOnly = true;
            this.textEdit_Retencao_CSLL.Size = new System.Drawing.Size(191, 20);
            this.textEdit_Retencao_CSLL.StyleController = this.layoutControl1;
            this.textEdit_Retencao_CSLL.TabIndex = 5;
            this.textEdit_Retencao_CSLL.TabStop = false;
            // 
            // textEdit_Retencao_PIS
            // 
            this.textEdit_Retencao_PIS.Location = new System.Drawing.Point(7, 49);
            this.textEdit_Retencao_PIS.Name = "textEdit_Retencao_PIS";
            this.textEdit_Retencao_PIS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Retencao_PIS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Retencao_PIS.Properties.ReadOnly = true;
            this.textEdit_Retencao_PIS.Size = new System.Drawing.Size(191, 20);
            this.textEdit_Retencao_PIS.StyleController = this.layoutControl1;
            this.textEdit_Retencao_PIS.TabIndex = 6;
            this.textEdit_Retencao_PIS.TabStop = false;
            // 
            // textEdit_Retencao_COFINS
            // 
            this.textEdit_Retencao_COFINS.Location = new System.Drawing.Point(202, 49);
            this.textEdit_Retencao_COFINS.Name = "textEdit_Retencao_COFINS";
            this.textEdit_Retencao_COFINS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Retencao_COFINS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Retencao_COFINS.Properties.ReadOnly = true;
            this.textEdit_Retencao_COFINS.Size = new System.Drawing.Size(191, 20);
            this.textEdit_Retencao_COFINS.StyleController = this.layoutControl1;
            this.textEdit_Retencao_COFINS.TabIndex = 7;
            this.textEdit_Retencao_COFINS.TabStop = false;
            // 
            // textEdit_BC_IRRF
            // 
            this.textEdit_BC_IRRF.Location = new System.Drawing.Point(7, 73);
            this.textEdit_BC_IRRF.Name = "textEdit_BC_IRRF";
            this.textEdit_BC_IRRF.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_BC_IRRF.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_BC_IRRF.Properties.ReadOnly = true;
            this.textEdit_BC_IRRF.Size = new System.Drawing.Size(191, 20);
            this.textEdit_BC_IRRF.StyleController = this.layoutControl1;
            this.textEdit_BC_IRRF.TabIndex = 8;
            this.textEdit_BC_IRRF.TabStop = false;
            // 
            // textEdit_Retencao_IRRF
            // 
            this.textEdit_Retencao_IRRF.Location = new System.Drawing.Point(202, 73);
            this.textEdit_Retencao_IRRF.Name = "textEdit_Retencao_IRRF";
            this.textEdit_Retencao_IRRF.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Retencao_IRRF.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Retencao_IRRF.Properties.ReadOnly = true;
            this.textEdit_Retencao_IRRF.Size = new System.Drawing.Size(191, 20);
            this.textEdit_Retencao_IRRF.StyleController = this.layoutControl1;
            this.textEdit_Retencao_IRRF.TabIndex = 9;
            this.textEdit_Retencao_IRRF.TabStop = false;
            // 
            // textEdit_BC_Previdencia
            // 
            this.textEdit_BC_Previdencia.Location = new System.Drawing.Point(7, 97);
            this.textEdit_BC_Previdencia.Name = "textEdit_BC_Previdencia";
            this.textEdit_BC_Previdencia.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_BC_Previdencia.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_BC_Previdencia.Properties.ReadOnly = true;
            this.textEdit_BC_Previdencia.Size = new System.Drawing.Size(191, 20);
            this.textEdit_BC_Previdencia.StyleController = this.layoutControl1;
            this.textEdit_BC_Previdencia.TabIndex = 10;
            this.textEdit_BC_Previdencia.TabStop = false;
            // 
            // textEdit_Retencao_Previdencia
            // 
            this.textEdit_Retencao_Previdencia.Location = new System.Drawing.Point(202, 97);
            this.textEdit_Retencao_Previdencia.Name = "textEdit_Retencao_Previdencia";
            this.textEdit_Retencao_Previdencia.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Retencao_Previdencia.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Retencao_Previdencia.Properties.ReadOnly = true;
            this.textEdit_Retencao_Previdencia.Size = new System.Drawing.Size(191, 20);
            this.textEdit_Retencao_Previdencia.StyleController = this.layoutControl1;
            this.textEdit_Retencao_Previdencia.TabIndex = 11;
            this.textEdit_Retencao_Previdencia.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Retencoes});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(400, 124);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Retencoes
            // 
            this.layoutControlGroup_Retencoes.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Retencoes.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Retencoes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Retencao_ISSQN,
            this.layoutControlItem_Retencao_CSLL,
            this.layoutControlItem_Retencao_PIS,
            this.layoutControlItem_Retencao_COFINS,
            this.layoutControlItem_BC_IRRF,
            this.layoutControlItem_Retencao_IRRF,
            this.layoutControlItem_BC_Previdencia,
            this.layoutControlItem_Retencao_Previdencia});
            this.layoutControlGroup_Retencoes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Retencoes.Name = "layoutControlGroup_Retencoes";
            this.layoutControlGroup_Retencoes.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Retencoes.Size = new System.Drawing.Size(400, 124);
            this.layoutControlGroup_Retencoes.Text = "Retenção de Tributos";
            // 
            // layoutControlItem_Retencao_ISSQN
            // 
            this.layoutControlItem_Retencao_ISSQN.Control = this.textEdit_Retencao_ISSQN;
            this.layoutControlItem_Retencao_ISSQN.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Retencao_ISSQN.Name = "layoutControlItem_Retencao_ISSQN";
            this.layoutControlItem_Retencao_ISSQN.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_Retencao_ISSQN.Text = "ISSQN:";
            // 
            // layoutControlItem_Retencao_CSLL
            // 
            this.layoutControlItem_Retencao_CSLL.Control = this.textEdit_Retencao_CSLL;
            this.layoutControlItem_Retencao_CSLL.Location = new System.Drawing.Point(195, 0);
            this.layoutControlItem_Retencao_CSLL.Name = "layoutControlItem_Retencao_CSLL";
            this.layoutControlItem_Retencao_CSLL.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_Retencao_CSLL.Text = "CSLL:";
            // 
            // layoutControlItem_Retencao_PIS
            // 
            this.layoutControlItem_Retencao_PIS.Control = this.textEdit_Retencao_PIS;
            this.layoutControlItem_Retencao_PIS.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Retencao_PIS.Name = "layoutControlItem_Retencao_PIS";
            this.layoutControlItem_Retencao_PIS.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_Retencao_PIS.Text = "PIS:";
            // 
            // layoutControlItem_Retencao_COFINS
            // 
            this.layoutControlItem_Retencao_COFINS.Control = this.textEdit_Retencao_COFINS;
            this.layoutControlItem_Retencao_COFINS.Location = new System.Drawing.Point(195, 24);
            this.layoutControlItem_Retencao_COFINS.Name = "layoutControlItem_Retencao_COFINS";
            this.layoutControlItem_Retencao_COFINS.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_Retencao_COFINS.Text = "COFINS:";
            // 
            // layoutControlItem_BC_IRRF
            // 
            this.layoutControlItem_BC_IRRF.Control = this.textEdit_BC_IRRF;
            this.layoutControlItem_BC_IRRF.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_BC_IRRF.Name = "layoutControlItem_BC_IRRF";
            this.layoutControlItem_BC_IRRF.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_BC_IRRF.Text = "BC do IRRF:";
            // 
            // layoutControlItem_Retencao_IRRF
            // 
            this.layoutControlItem_Retencao_IRRF.Control = this.textEdit_Retencao_IRRF;
            this.layoutControlItem_Retencao_IRRF.Location = new System.Drawing.Point(195, 48);
            this.layoutControlItem_Retencao_IRRF.Name = "layoutControlItem_Retencao_IRRF";
            this.layoutControlItem_Retencao_IRRF.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_Retencao_IRRF.Text = "IRRF:";
            // 
            // layoutControlItem_BC_Previdencia
            // 
            this.layoutControlItem_BC_Previdencia.Control = this.textEdit_BC_Previdencia;
            this.layoutControlItem_BC_Previdencia.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_BC_Previdencia.Name = "layoutControlItem_BC_Previdencia";
            this.layoutControlItem_BC_Previdencia.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_BC_Previdencia.Text = "BC Prev. Social:";
            // 
            // layoutControlItem_Retencao_Previdencia
            // 
            this.layoutControlItem_Retencao_Previdencia.Control = this.textEdit_Retencao_Previdencia;
            this.layoutControlItem_Retencao_Previdencia.Location = new System.Drawing.Point(195, 72);
            this.layoutControlItem_Retencao_Previdencia.Name = "layoutControlItem_Retencao_Previdencia";
            this.layoutControlItem_Retencao_Previdencia.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_Retencao_Previdencia.Text = "Prev. Social:";

            // 
            // uscNota_Fiscal_Propria_Impostos_Retencoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Impostos_Retencoes";
            this.Size = new System.Drawing.Size(400, 124);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retencao_ISSQN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retencao_CSLL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retencao_PIS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retencao_COFINS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_IRRF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retencao_IRRF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_Previdencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retencao_Previdencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Retencoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencao_ISSQN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencao_CSLL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencao_PIS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencao_COFINS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_IRRF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencao_IRRF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_Previdencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencao_Previdencia)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
