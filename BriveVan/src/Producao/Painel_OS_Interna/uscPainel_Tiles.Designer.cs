namespace BriveVan.Producao.Painel_OS_Interna
{
    partial class uscPainel_Tiles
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
            this.progressPanel_Aguarde = new DevExpress.XtraWaitForm.ProgressPanel();
            this.SuspendLayout();
            this.progressPanel_Aguarde.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel_Aguarde.Appearance.Options.UseBackColor = true;
            this.progressPanel_Aguarde.BarAnimationElementThickness = 2;
            this.progressPanel_Aguarde.Caption = "Por Favor, aguarde...";
            this.progressPanel_Aguarde.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanel_Aguarde.Description = "Carregando...";
            this.progressPanel_Aguarde.Location = new System.Drawing.Point(323, 451);
            this.progressPanel_Aguarde.Name = "progressPanel_Aguarde";
            this.progressPanel_Aguarde.Size = new System.Drawing.Size(246, 66);
            this.progressPanel_Aguarde.TabIndex = 7;
            this.progressPanel_Aguarde.Text = "progressPanel1";
            this.progressPanel_Aguarde.Visible = false;
            this.progressPanel_Aguarde.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Ring;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressPanel_Aguarde);
            this.Name = "uscPainel_Tiles";
            this.Size = new System.Drawing.Size(893, 969);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraWaitForm.ProgressPanel progressPanel_Aguarde;
    }
}
