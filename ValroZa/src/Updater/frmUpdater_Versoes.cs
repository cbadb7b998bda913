/*
 * Hosts the client-versions user control in a fixed dialog, docked to fill it, and has the control
 * load its data only after the form first appears.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValroZa.Updater;

/// <summary>
/// Janela avulsa da tela de versões dos clientes.
/// </summary>
public class frmUpdater_Versoes : XtraForm
{
    private IContainer components;
    private uscUpdater_Versoes uscUpdater_Versoes1;

    public frmUpdater_Versoes()
    {
        InitializeComponent();

        // Carregar runs on Shown, not in the constructor, so the window is visible before loading
        // begins.
        Shown += (s, e) => uscUpdater_Versoes1.Carregar();
    }

    protected override void Dispose(bool disposing)
    {
        // Frees only designer-owned components.
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        uscUpdater_Versoes1 = new uscUpdater_Versoes();
        SuspendLayout();
        //
        // uscUpdater_Versoes1
        //
        uscUpdater_Versoes1.Dock = DockStyle.Fill;
        uscUpdater_Versoes1.Location = new Point(0, 0);
        uscUpdater_Versoes1.Name = "uscUpdater_Versoes1";
        uscUpdater_Versoes1.Size = new Size(1200, 650);
        uscUpdater_Versoes1.TabIndex = 0;
        //
        // frmUpdater_Versoes
        //
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(1200, 650);
        Controls.Add(uscUpdater_Versoes1);
        MinimizeBox = false;
        Name = "frmUpdater_Versoes";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "RalviVo - Versões dos Clientes";
        ResumeLayout(false);
    }
}
