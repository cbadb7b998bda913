/*
 * Shows a modal confirmation for a critical operation: a message in an alert-styled panel above a
 * captcha. The Ok button and the captcha's Enter event both go through Confirmar, which closes
 * with DialogResult.OK only when the captcha check passes. Cancel closes with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos;

public class frmGenerico_Confirmacao_Critica : XtraForm
{
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
    private CALTARIXCaptcha.CALTARIXCaptcha caltarixCaptcha;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Captcha;

    /// <summary>
    /// Texto exibido no painel de resumo da operação crítica.
    /// </summary>
    public string CALTARIX_Mensagem
    {
        // Trims surrounding whitespace; a null value cannot be trimmed.
        set => caltarixPainelMensagem.CALTARIX_Mensagem = value.Trim();
    }

    private System.ComponentModel.IContainer components = null;

    public frmGenerico_Confirmacao_Critica()
    {
        InitializeComponent();
        // Pressing Enter in the captcha goes through the same captcha check as the Ok button.
        caltarixCaptcha.CALTARIX_Enter += (s, e) => Confirmar();
        Shown += (s, e) =>
        {
            // Focus is set once the form is shown, so the user can type the captcha at once.
            caltarixCaptcha.CALTARIX_Focar();
        };
        // Runs after InitializeComponent because it adjusts caltarixPainelMensagem, which is
        // created there.
        Inicializar_Componentes();
    }

    private void Inicializar_Componentes()
    {
        ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Des.Cancelar, Cancelar, ExtXtraForm.eTP_Conf.Ok, Confirmar, false);
        caltarixPainelMensagem.CALTARIX_Ajustar_Icone(CALTARIXPainelMensagem.CALTARIXPainelMensagem.eTipo_Icone.Alerta);
    }

    private void Cancelar()
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private void Confirmar()
    {
        // On a failed check the form stays open and DialogResult is left unchanged.
        if (!caltarixCaptcha.CALTARIX_Conferir())
            return;

        DialogResult = DialogResult.OK;
        Close();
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
    /// The item heights add up to the client height: 104 for the message plus 128 for the captcha
    /// plus 2 + 2 of Root padding gives 236. A MaxSize width of 0 leaves the width free to grow.
    /// </summary>
    private void InitializeComponent()
    {
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        caltarixPainelMensagem = new CALTARIXPainelMensagem.CALTARIXPainelMensagem();
        caltarixCaptcha = new CALTARIXCaptcha.CALTARIXCaptcha();
        Root = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem_Mensagem = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem_Captcha = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Mensagem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Captcha)).BeginInit();
        SuspendLayout();
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(caltarixPainelMensagem);
        layoutControl1.Controls.Add(caltarixCaptcha);
        layoutControl1.Dock = DockStyle.Fill;
        layoutControl1.Location = new Point(0, 0);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = Root;
        layoutControl1.Size = new Size(520, 236);
        layoutControl1.TabIndex = 0;
        layoutControl1.Text = "layoutControl1";
        // 
        // caltarixPainelMensagem
        // 
        caltarixPainelMensagem.BackColor = SystemColors.Info;
        caltarixPainelMensagem.CALTARIX_Mensagem = "Resumo da operação";
        caltarixPainelMensagem.Location = new Point(4, 4);
        caltarixPainelMensagem.Margin = new Padding(2);
        caltarixPainelMensagem.Name = "caltarixPainelMensagem";
        caltarixPainelMensagem.Size = new Size(512, 100);
        caltarixPainelMensagem.TabIndex = 0;
        caltarixPainelMensagem.TabStop = false;
        // 
        // caltarixCaptcha
        // 
        caltarixCaptcha.Location = new Point(4, 108);
        caltarixCaptcha.Name = "caltarixCaptcha";
        caltarixCaptcha.Size = new Size(512, 124);
        caltarixCaptcha.TabIndex = 1;
        // 
        // Root
        // 
        Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Mensagem, layoutControlItem_Captcha });
        Root.Name = "Root";
        Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
        Root.Size = new Size(520, 236);
        // 
        // layoutControlItem_Mensagem
        // 
        layoutControlItem_Mensagem.Control = caltarixPainelMensagem;
        layoutControlItem_Mensagem.Location = new Point(0, 0);
        layoutControlItem_Mensagem.MaxSize = new Size(0, 104);
        layoutControlItem_Mensagem.MinSize = new Size(104, 104);
        layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
        layoutControlItem_Mensagem.Size = new Size(516, 104);
        layoutControlItem_Mensagem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem_Mensagem.TextSize = new Size(0, 0);
        layoutControlItem_Mensagem.TextVisible = false;
        // 
        // layoutControlItem_Captcha
        // 
        layoutControlItem_Captcha.Control = caltarixCaptcha;
        layoutControlItem_Captcha.Location = new Point(0, 104);
        layoutControlItem_Captcha.MaxSize = new Size(0, 128);
        layoutControlItem_Captcha.MinSize = new Size(104, 128);
        layoutControlItem_Captcha.Name = "layoutControlItem_Captcha";
        layoutControlItem_Captcha.Size = new Size(516, 128);
        layoutControlItem_Captcha.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem_Captcha.TextSize = new Size(0, 0);
        layoutControlItem_Captcha.TextVisible = false;
        // 
        // frmGenerico_Confirmacao_Critica
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(520, 236);
        Controls.Add(layoutControl1);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = "frmGenerico_Confirmacao_Critica";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Confirmação de operação crítica";
        ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Mensagem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Captcha)).EndInit();
        ResumeLayout(false);
    }
}
