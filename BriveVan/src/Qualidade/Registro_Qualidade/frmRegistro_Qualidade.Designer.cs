using System.ComponentModel;
using System.Drawing;

namespace BriveVan.Qualidade.Registro_Qualidade;

partial class frmRegistro_Qualidade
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

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
        this.xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
        this.SuspendLayout();
        // xtraUserControl_Main
        this.xtraUserControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
        this.xtraUserControl_Main.Location = new System.Drawing.Point(0, 0);
        this.xtraUserControl_Main.Name = "xtraUserControl_Main";
        this.xtraUserControl_Main.Size = new System.Drawing.Size(911, 574);
        this.xtraUserControl_Main.TabIndex = 0;
        // frmRegistro_Qualidade
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(911, 574);
        this.Controls.Add(this.xtraUserControl_Main);
        this.Name = "frmRegistro_Qualidade";
        this.Text = "Registro da Qualidade - Ocorrência";
        this.ResumeLayout(false);
    }
    #endregion

    private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
}
