/*
 * Shows an invoice's export shipping state abbreviation and shipping place inside a bold group
 * captioned for export use only. Carregar copies both values from the invoice object into
 * read-only editors that the Tab key skips, and no other code here sets them.
 */
namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNota_Fiscal_Propria_Transporte_Exportacao : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UF_Embarque;
        private DevExpress.XtraEditors.TextEdit textEdit_Local_Embarque;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Exportacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_UF_Embarque;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Local_Embarque;

        private System.ComponentModel.IContainer components = null;

        public uscNota_Fiscal_Propria_Transporte_Exportacao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assigns the combo's Text rather than selecting an item, so the stored UF abbreviation is
        /// shown as given; a null invoice throws.
        /// </summary>
        public void Carregar(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            this.comboBoxEdit_UF_Embarque.Text  = objNota_Fiscal_Propria.Exportacao_Embarque_UF_Sigla;
            this.textEdit_Local_Embarque.Text   = objNota_Fiscal_Propria.Exportacao_Local_Embarque;
        }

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
            this.layoutControl1                       = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_UF_Embarque             = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Local_Embarque              = new DevExpress.XtraEditors.TextEdit();
            this.Root                                 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Exportacao        = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_UF_Embarque        = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Local_Embarque     = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF_Embarque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Local_Embarque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Exportacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF_Embarque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Local_Embarque)).BeginInit();
            this.SuspendLayout();
            this.layoutControl1.Controls.Add(this.comboBoxEdit_UF_Embarque);
            this.layoutControl1.Controls.Add(this.textEdit_Local_Embarque);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(980, 52);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.comboBoxEdit_UF_Embarque.Location = new System.Drawing.Point(7, 25);
            this.comboBoxEdit_UF_Embarque.Name = "comboBoxEdit_UF_Embarque";
            this.comboBoxEdit_UF_Embarque.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_UF_Embarque.Properties.ReadOnly = true;
            this.comboBoxEdit_UF_Embarque.Size = new System.Drawing.Size(246, 20);
            this.comboBoxEdit_UF_Embarque.StyleController = this.layoutControl1;
            this.comboBoxEdit_UF_Embarque.TabIndex = 4;
            this.comboBoxEdit_UF_Embarque.TabStop = false;
            this.textEdit_Local_Embarque.Location = new System.Drawing.Point(257, 25);
            this.textEdit_Local_Embarque.Name = "textEdit_Local_Embarque";
            this.textEdit_Local_Embarque.Properties.ReadOnly = true;
            this.textEdit_Local_Embarque.Size = new System.Drawing.Size(716, 20);
            this.textEdit_Local_Embarque.StyleController = this.layoutControl1;
            this.textEdit_Local_Embarque.TabIndex = 5;
            this.textEdit_Local_Embarque.TabStop = false;
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Exportacao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(980, 52);
            this.Root.TextVisible = false;
            this.layoutControlGroup_Exportacao.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Exportacao.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Exportacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_UF_Embarque,
            this.layoutControlItem_Local_Embarque});
            this.layoutControlGroup_Exportacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Exportacao.Name = "layoutControlGroup_Exportacao";
            this.layoutControlGroup_Exportacao.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Exportacao.Size = new System.Drawing.Size(980, 52);
            this.layoutControlGroup_Exportacao.Text = "Comércio Exterior (usar apenas na exportação)";
            this.layoutControlItem_UF_Embarque.Control = this.comboBoxEdit_UF_Embarque;
            this.layoutControlItem_UF_Embarque.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_UF_Embarque.Name = "layoutControlItem_UF_Embarque";
            this.layoutControlItem_UF_Embarque.Size = new System.Drawing.Size(250, 24);
            this.layoutControlItem_UF_Embarque.Text = "UF de Embarque:";
            this.layoutControlItem_Local_Embarque.Control = this.textEdit_Local_Embarque;
            this.layoutControlItem_Local_Embarque.Location = new System.Drawing.Point(250, 0);
            this.layoutControlItem_Local_Embarque.Name = "layoutControlItem_Local_Embarque";
            this.layoutControlItem_Local_Embarque.Size = new System.Drawing.Size(720, 24);
            this.layoutControlItem_Local_Embarque.Text = "Local de Embarque:";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Transporte_Exportacao";
            this.Size = new System.Drawing.Size(980, 52);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF_Embarque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Local_Embarque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Exportacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF_Embarque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Local_Embarque)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
