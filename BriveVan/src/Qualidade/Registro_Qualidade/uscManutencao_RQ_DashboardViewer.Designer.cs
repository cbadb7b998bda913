namespace BriveVan.Qualidade.Registro_Qualidade {
    partial class uscManutencao_RQ_DashboardViewer {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.dashboardViewer = new DevExpress.DashboardWin.DashboardViewer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dashboardViewer)).BeginInit();
            this.SuspendLayout();
            // 
            // dashboardViewer
            // 
            ((DevExpress.XtraEditors.XtraUserControl)(this.dashboardViewer)).Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            ((DevExpress.XtraEditors.XtraUserControl)(this.dashboardViewer)).Appearance.Options.UseBackColor = true;
            this.dashboardViewer.AsyncMode = true;
            ((System.Windows.Forms.Control)(this.dashboardViewer)).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)(this.dashboardViewer)).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)(this.dashboardViewer)).Name = "dashboardViewer";
            ((System.Windows.Forms.Control)(this.dashboardViewer)).Size = new System.Drawing.Size(552, 300);
            ((System.Windows.Forms.Control)(this.dashboardViewer)).TabIndex = 0;
            // 
            // uscProjeto_Budget_DashboardViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dashboardViewer);
            this.Name = "uscProjeto_Budget_DashboardViewer";
            this.Size = new System.Drawing.Size(552, 300);
            ((System.ComponentModel.ISupportInitialize)(this.dashboardViewer)).EndInit();
            this.ResumeLayout(false);

        }
        private DevExpress.DashboardWin.DashboardViewer dashboardViewer;
        #endregion
    }
}
