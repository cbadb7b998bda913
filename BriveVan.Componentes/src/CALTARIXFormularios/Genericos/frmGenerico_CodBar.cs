/*
 * Shows one text field in a large barcode-style font and hands back its trimmed text. The confirm
 * button and the Enter key both run Salvar, which refuses blank input and otherwise closes with
 * OK. The close button runs Fechar, which closes with Cancel. Both handlers are handed to the
 * shared ExtXtraForm helper as callbacks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Global;
using static BriveVan.Global.GlobalUtil;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos;

public class frmGenerico_CodBar : XtraForm
{
    private TextEdit textEdit_Texto;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

    /// <summary>
    /// Both accessors trim, and assigning null throws.
    /// </summary>
    public string CALTARIX_CodBar
    {
        get => textEdit_Texto.Text.Trim();
        set => textEdit_Texto.Text = value.Trim();
    }

    private System.ComponentModel.IContainer components = null;

    public frmGenerico_CodBar()
    {
        InitializeComponent();
        Inicializar_Componentes();
        // Enter runs the same Salvar as the Ok button, so the empty check applies to both.
        textEdit_Texto.KeyDown += (s, e) =>
        {
            if (e.KeyCode == Keys.Return)
            {
                Salvar();
            }
        };
        // Focus is set on Shown because a control can only take focus once the form is visible.
        Shown += (s, e) =>
        {
            textEdit_Texto.Focus();
        };
    }

    private void Inicializar_Componentes()
    {
        // Fechar and Salvar are passed as the handlers for the close and Ok buttons, and each of
        // them ends in Close. So the outcome of the dialog is carried only by DialogResult.
        ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Des.Fechar, Fechar, ExtXtraForm.eTP_Conf.Ok, Salvar, false);
    }

    private void Fechar()
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private void Salvar()
    {
        // Whitespace-only input counts as empty: the warning shows and the dialog stays open with
        // no result.
        if (string.IsNullOrWhiteSpace(textEdit_Texto.Text))
        {
            GlobalUtil.Mensagem.Exibir_Aviso(Idioma.CALTARIXFiltro_Preenchimento_Obrigatorio);
            return;
        }

        // DialogResult is set before Close so the modal call returns OK.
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
    /// The editor uses a centered 48-point font named "Code 128". Its EditValue placeholder shows
    /// until CALTARIX_CodBar is assigned.
    /// </summary>
    private void InitializeComponent()
    {
        textEdit_Texto = new TextEdit();
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        Root = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)(textEdit_Texto.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
        SuspendLayout();
        // 
        // textEdit_Texto
        // 
        textEdit_Texto.EditValue = "asjdfklasjklfjlkdsajfkl";
        textEdit_Texto.Location = new Point(12, 12);
        textEdit_Texto.Name = "textEdit_Texto";
        textEdit_Texto.Properties.Appearance.Font = new Font("Code 128", 48F, FontStyle.Regular, GraphicsUnit.Point, 2);
        textEdit_Texto.Properties.Appearance.Options.UseFont = true;
        textEdit_Texto.Properties.Appearance.Options.UseTextOptions = true;
        textEdit_Texto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        textEdit_Texto.Size = new Size(720, 70);
        textEdit_Texto.StyleController = layoutControl1;
        textEdit_Texto.TabIndex = 0;
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(textEdit_Texto);
        layoutControl1.Dock = DockStyle.Fill;
        layoutControl1.Location = new Point(0, 0);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(278, 293, 650, 400);
        layoutControl1.Root = Root;
        layoutControl1.Size = new Size(744, 100);
        layoutControl1.TabIndex = 3;
        layoutControl1.Text = "layoutControl1";
        // 
        // Root
        // 
        Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2 });
        Root.Name = "Root";
        Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
        Root.Size = new Size(744, 100);
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = textEdit_Texto;
        layoutControlItem2.Location = new Point(0, 0);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
        layoutControlItem2.Size = new Size(740, 96);
        layoutControlItem2.TextSize = new Size(0, 0);
        layoutControlItem2.TextVisible = false;
        // 
        // frmGenerico_CodBar
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(744, 100);
        Controls.Add(layoutControl1);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = "frmGenerico_CodBar";
        StartPosition = FormStartPosition.CenterScreen;
        ((System.ComponentModel.ISupportInitialize)(textEdit_Texto.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
        ResumeLayout(false);
    }
}
