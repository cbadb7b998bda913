/*
 * Displays, read-only, the driver name and RG from the invoice's recorded transport, plus its
 * quality certificate number, our order and the customer's order. A caller creates the control and
 * then calls Carregar with a loaded invoice object. Values flow one way, from the object into the
 * editors, and nothing here writes them back.
 */
namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNota_Fiscal_Propria_Transporte_Complemento : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Motorista;
        private DevExpress.XtraEditors.TextEdit textEdit_Motorista_RG;
        private DevExpress.XtraEditors.TextEdit textEdit_Certificado_Qualidade;
        private DevExpress.XtraEditors.TextEdit textEdit_Nosso_Pedido;
        private DevExpress.XtraEditors.TextEdit textEdit_Pedido_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Motorista;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Motorista_RG;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Certificado_Qualidade;
        /// <summary>
        /// Fills the 280 px to the right of the certificate field so the middle row spans the full
        /// 980 px width, like the other two rows.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Certificado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nosso_Pedido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pedido_Cliente;

        private System.ComponentModel.IContainer components = null;

        public uscNota_Fiscal_Propria_Transporte_Complemento()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Needs a non-null invoice with a non-null Transporte_Gravado, since both are
        /// dereferenced; calling it again refreshes the shown values.
        /// </summary>
        public void Carregar(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            this.textEdit_Motorista.Text            = objNota_Fiscal_Propria.Transporte_Gravado.Motorista_Nome;
            this.textEdit_Motorista_RG.Text         = objNota_Fiscal_Propria.Transporte_Gravado.Motorista_RG;
            this.textEdit_Certificado_Qualidade.Text= objNota_Fiscal_Propria.Certificado_Qualidade;
            this.textEdit_Nosso_Pedido.Text         = objNota_Fiscal_Propria.Nosso_Pedido;
            this.textEdit_Pedido_Cliente.Text       = objNota_Fiscal_Propria.Pedido_Cliente;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Property changes sit between BeginInit/SuspendLayout and EndInit/ResumeLayout so the
        /// layout is computed once; every editor is ReadOnly with TabStop off, so the rows are
        /// display-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1                        = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Motorista                    = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Motorista_RG                 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Certificado_Qualidade        = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nosso_Pedido                 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pedido_Cliente               = new DevExpress.XtraEditors.TextEdit();
            this.Root                                  = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Motorista           = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Motorista_RG        = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Certificado_Qualidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Certificado            = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Nosso_Pedido        = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pedido_Cliente      = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Motorista.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Motorista_RG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Certificado_Qualidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nosso_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motorista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motorista_RG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Certificado_Qualidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Certificado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nosso_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido_Cliente)).BeginInit();
            this.SuspendLayout();
            this.layoutControl1.Controls.Add(this.textEdit_Motorista);
            this.layoutControl1.Controls.Add(this.textEdit_Motorista_RG);
            this.layoutControl1.Controls.Add(this.textEdit_Certificado_Qualidade);
            this.layoutControl1.Controls.Add(this.textEdit_Nosso_Pedido);
            this.layoutControl1.Controls.Add(this.textEdit_Pedido_Cliente);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(980, 72);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.textEdit_Motorista.Location = new System.Drawing.Point(2, 2);
            this.textEdit_Motorista.Name = "textEdit_Motorista";
            this.textEdit_Motorista.Properties.ReadOnly = true;
            this.textEdit_Motorista.Size = new System.Drawing.Size(696, 20);
            this.textEdit_Motorista.StyleController = this.layoutControl1;
            this.textEdit_Motorista.TabIndex = 4;
            this.textEdit_Motorista.TabStop = false;
            this.textEdit_Motorista_RG.Location = new System.Drawing.Point(702, 2);
            this.textEdit_Motorista_RG.Name = "textEdit_Motorista_RG";
            this.textEdit_Motorista_RG.Properties.ReadOnly = true;
            this.textEdit_Motorista_RG.Size = new System.Drawing.Size(276, 20);
            this.textEdit_Motorista_RG.StyleController = this.layoutControl1;
            this.textEdit_Motorista_RG.TabIndex = 5;
            this.textEdit_Motorista_RG.TabStop = false;
            this.textEdit_Certificado_Qualidade.Location = new System.Drawing.Point(2, 26);
            this.textEdit_Certificado_Qualidade.Name = "textEdit_Certificado_Qualidade";
            this.textEdit_Certificado_Qualidade.Properties.ReadOnly = true;
            this.textEdit_Certificado_Qualidade.Size = new System.Drawing.Size(696, 20);
            this.textEdit_Certificado_Qualidade.StyleController = this.layoutControl1;
            this.textEdit_Certificado_Qualidade.TabIndex = 6;
            this.textEdit_Certificado_Qualidade.TabStop = false;
            this.textEdit_Nosso_Pedido.Location = new System.Drawing.Point(2, 50);
            this.textEdit_Nosso_Pedido.Name = "textEdit_Nosso_Pedido";
            this.textEdit_Nosso_Pedido.Properties.ReadOnly = true;
            this.textEdit_Nosso_Pedido.Size = new System.Drawing.Size(486, 20);
            this.textEdit_Nosso_Pedido.StyleController = this.layoutControl1;
            this.textEdit_Nosso_Pedido.TabIndex = 7;
            this.textEdit_Nosso_Pedido.TabStop = false;
            this.textEdit_Pedido_Cliente.Location = new System.Drawing.Point(492, 50);
            this.textEdit_Pedido_Cliente.Name = "textEdit_Pedido_Cliente";
            this.textEdit_Pedido_Cliente.Properties.ReadOnly = true;
            this.textEdit_Pedido_Cliente.Size = new System.Drawing.Size(486, 20);
            this.textEdit_Pedido_Cliente.StyleController = this.layoutControl1;
            this.textEdit_Pedido_Cliente.TabIndex = 8;
            this.textEdit_Pedido_Cliente.TabStop = false;
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Motorista,
            this.layoutControlItem_Motorista_RG,
            this.layoutControlItem_Certificado_Qualidade,
            this.emptySpaceItem_Certificado,
            this.layoutControlItem_Nosso_Pedido,
            this.layoutControlItem_Pedido_Cliente});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(980, 72);
            this.Root.TextVisible = false;
            this.layoutControlItem_Motorista.Control = this.textEdit_Motorista;
            this.layoutControlItem_Motorista.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Motorista.Name = "layoutControlItem_Motorista";
            this.layoutControlItem_Motorista.Size = new System.Drawing.Size(700, 24);
            this.layoutControlItem_Motorista.Text = "Motorista:";
            this.layoutControlItem_Motorista_RG.Control = this.textEdit_Motorista_RG;
            this.layoutControlItem_Motorista_RG.Location = new System.Drawing.Point(700, 0);
            this.layoutControlItem_Motorista_RG.Name = "layoutControlItem_Motorista_RG";
            this.layoutControlItem_Motorista_RG.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem_Motorista_RG.Text = "RG:";
            this.layoutControlItem_Certificado_Qualidade.Control = this.textEdit_Certificado_Qualidade;
            this.layoutControlItem_Certificado_Qualidade.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Certificado_Qualidade.Name = "layoutControlItem_Certificado_Qualidade";
            this.layoutControlItem_Certificado_Qualidade.Size = new System.Drawing.Size(700, 24);
            this.layoutControlItem_Certificado_Qualidade.Text = "Nº Certificado de Qualidade:";
            this.emptySpaceItem_Certificado.Location = new System.Drawing.Point(700, 24);
            this.emptySpaceItem_Certificado.Name = "emptySpaceItem_Certificado";
            this.emptySpaceItem_Certificado.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem_Nosso_Pedido.Control = this.textEdit_Nosso_Pedido;
            this.layoutControlItem_Nosso_Pedido.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Nosso_Pedido.Name = "layoutControlItem_Nosso_Pedido";
            this.layoutControlItem_Nosso_Pedido.Size = new System.Drawing.Size(490, 24);
            this.layoutControlItem_Nosso_Pedido.Text = "Nosso Pedido:";
            this.layoutControlItem_Pedido_Cliente.Control = this.textEdit_Pedido_Cliente;
            this.layoutControlItem_Pedido_Cliente.Location = new System.Drawing.Point(490, 48);
            this.layoutControlItem_Pedido_Cliente.Name = "layoutControlItem_Pedido_Cliente";
            this.layoutControlItem_Pedido_Cliente.Size = new System.Drawing.Size(490, 24);
            this.layoutControlItem_Pedido_Cliente.Text = "Pedido do Cliente:";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Transporte_Complemento";
            this.Size = new System.Drawing.Size(980, 72);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Motorista.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Motorista_RG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Certificado_Qualidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nosso_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motorista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motorista_RG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Certificado_Qualidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Certificado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nosso_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido_Cliente)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
