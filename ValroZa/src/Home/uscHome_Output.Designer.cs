using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace ValroZa.Home
{
    partial class uscHome_Output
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            memoEdit_Info = new MemoEdit();
            backgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Info.Properties).BeginInit();
            SuspendLayout();
            // 
            // memoEdit_Info
            // 
            memoEdit_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            memoEdit_Info.Location = new System.Drawing.Point(0, 0);
            memoEdit_Info.Name = "memoEdit_Info";
            memoEdit_Info.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            memoEdit_Info.Properties.Appearance.Options.UseFont = true;
            memoEdit_Info.Properties.ReadOnly = true;
            memoEdit_Info.Size = new System.Drawing.Size(842, 475);
            memoEdit_Info.TabIndex = 0;
            // 
            // uscHome_Systeminfo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(memoEdit_Info);
            Name = "uscHome_Systeminfo";
            Size = new System.Drawing.Size(842, 475);
            ((System.ComponentModel.ISupportInitialize)memoEdit_Info.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private MemoEdit memoEdit_Info;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
    }
}
