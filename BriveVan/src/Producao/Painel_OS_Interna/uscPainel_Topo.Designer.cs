namespace BriveVan.Producao.Painel_OS_Interna
{
    partial class uscPainel_Topo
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Info = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Consolas", 44.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(27, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(657, 130);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "MANUTENÇÃO";
            this.labelControl_Info.Appearance.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Info.Appearance.Options.UseFont = true;
            this.labelControl_Info.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Info.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelControl_Info.Location = new System.Drawing.Point(27, 130);
            this.labelControl_Info.Name = "labelControl_Info";
            this.labelControl_Info.Size = new System.Drawing.Size(657, 20);
            this.labelControl_Info.TabIndex = 1;
            this.labelControl_Info.Text = "F2 - Configurações | F12 - Sair";
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(27, 150);
            this.panelControl1.TabIndex = 2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl_Info);
            this.Controls.Add(this.panelControl1);
            this.Name = "uscPainel_Topo";
            this.Size = new System.Drawing.Size(684, 150);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_Info;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
