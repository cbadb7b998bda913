namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    partial class uscCaixa_Recebimento_Totais
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Total;
        private DevExpress.XtraEditors.TextEdit textEdit_Lancado;
        private DevExpress.XtraEditors.TextEdit textEdit_Saldo;
        private DevExpress.XtraEditors.TextEdit textEdit_Troco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lancado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saldo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Troco;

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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Total = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Lancado = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Saldo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Troco = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Total = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Lancado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saldo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Troco = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lancado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Troco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lancado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Troco)).BeginInit();
            this.SuspendLayout();

            // layoutControl1
            this.layoutControl1.Controls.Add(this.textEdit_Total);
            this.layoutControl1.Controls.Add(this.textEdit_Lancado);
            this.layoutControl1.Controls.Add(this.textEdit_Saldo);
            this.layoutControl1.Controls.Add(this.textEdit_Troco);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(760, 70);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";

            // textEdit_Total
            this.textEdit_Total.Location = new System.Drawing.Point(12, 31);
            this.textEdit_Total.Name = "textEdit_Total";
            this.textEdit_Total.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Total.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Total.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total.Size = new System.Drawing.Size(180, 30);
            this.textEdit_Total.StyleController = this.layoutControl1;
            this.textEdit_Total.TabIndex = 4;

            // textEdit_Lancado
            this.textEdit_Lancado.Location = new System.Drawing.Point(196, 31);
            this.textEdit_Lancado.Name = "textEdit_Lancado";
            this.textEdit_Lancado.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Lancado.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Lancado.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Lancado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Lancado.Size = new System.Drawing.Size(180, 30);
            this.textEdit_Lancado.StyleController = this.layoutControl1;
            this.textEdit_Lancado.TabIndex = 5;

            // textEdit_Saldo
            this.textEdit_Saldo.Location = new System.Drawing.Point(380, 31);
            this.textEdit_Saldo.Name = "textEdit_Saldo";
            this.textEdit_Saldo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Saldo.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Saldo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Saldo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Saldo.Size = new System.Drawing.Size(180, 30);
            this.textEdit_Saldo.StyleController = this.layoutControl1;
            this.textEdit_Saldo.TabIndex = 6;

            // textEdit_Troco
            this.textEdit_Troco.Location = new System.Drawing.Point(564, 31);
            this.textEdit_Troco.Name = "textEdit_Troco";
            this.textEdit_Troco.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Troco.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Troco.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Troco.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Troco.Size = new System.Drawing.Size(184, 30);
            this.textEdit_Troco.StyleController = this.layoutControl1;
            this.textEdit_Troco.TabIndex = 7;

            // Root
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Total, this.layoutControlItem_Lancado, this.layoutControlItem_Saldo, this.layoutControlItem_Troco });
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(760, 70);
            this.Root.TextVisible = false;

            // layoutControlItem_Total
            this.layoutControlItem_Total.Control = this.textEdit_Total;
            this.layoutControlItem_Total.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Total.Name = "layoutControlItem_Total";
            this.layoutControlItem_Total.Size = new System.Drawing.Size(184, 53);
            this.layoutControlItem_Total.Text = "Total a Receber";
            this.layoutControlItem_Total.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Total.TextSize = new System.Drawing.Size(78, 13);

            // layoutControlItem_Lancado
            this.layoutControlItem_Lancado.Control = this.textEdit_Lancado;
            this.layoutControlItem_Lancado.Location = new System.Drawing.Point(184, 0);
            this.layoutControlItem_Lancado.Name = "layoutControlItem_Lancado";
            this.layoutControlItem_Lancado.Size = new System.Drawing.Size(184, 53);
            this.layoutControlItem_Lancado.Text = "Lançado";
            this.layoutControlItem_Lancado.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Lancado.TextSize = new System.Drawing.Size(78, 13);

            // layoutControlItem_Saldo
            this.layoutControlItem_Saldo.Control = this.textEdit_Saldo;
            this.layoutControlItem_Saldo.Location = new System.Drawing.Point(368, 0);
            this.layoutControlItem_Saldo.Name = "layoutControlItem_Saldo";
            this.layoutControlItem_Saldo.Size = new System.Drawing.Size(184, 53);
            this.layoutControlItem_Saldo.Text = "Saldo";
            this.layoutControlItem_Saldo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Saldo.TextSize = new System.Drawing.Size(78, 13);

            // layoutControlItem_Troco
            this.layoutControlItem_Troco.Control = this.textEdit_Troco;
            this.layoutControlItem_Troco.Location = new System.Drawing.Point(552, 0);
            this.layoutControlItem_Troco.Name = "layoutControlItem_Troco";
            this.layoutControlItem_Troco.Size = new System.Drawing.Size(188, 53);
            this.layoutControlItem_Troco.Text = "Troco";
            this.layoutControlItem_Troco.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Troco.TextSize = new System.Drawing.Size(78, 13);

            // uscCaixa_Recebimento_Totais
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscCaixa_Recebimento_Totais";
            this.Size = new System.Drawing.Size(760, 70);

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lancado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Troco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lancado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Troco)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
