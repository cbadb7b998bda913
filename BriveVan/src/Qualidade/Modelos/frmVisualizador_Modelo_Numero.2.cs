/*
 * A fixed-size dialog asks for a model number in one large centered text box. Enter accepts
 * non-blank text with OK, Escape cancels, and the caller then reads the trimmed value through
 * CALTARIX_Modelo.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX.Resources.Icones_48;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace BriveVan.Qualidade.Modelos
{
  public class frmVisualizador_Modelo_Numero : XtraForm
  {
    private IContainer components = (IContainer) null;
    private TextEdit textEdit_Modelo;

    /// <summary>
    /// Text is trimmed, so " 12 " yields "12".
    /// </summary>
    public string CALTARIX_Modelo => this.textEdit_Modelo.Text.Trim();

    public frmVisualizador_Modelo_Numero() => this.InitializeComponent();

    private void frmVisualizador_Modelo_Numero_Load(object sender, EventArgs e)
    {
      this.Icon = System.Drawing.Icon.FromHandle(Atmos_1.GetHicon());
      // The key handler is attached on Load rather than in InitializeComponent.
      this.textEdit_Modelo.KeyDown += new KeyEventHandler(this.TextEdit_Modelo_KeyDown);
    }

    private void TextEdit_Modelo_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        // Blank or whitespace-only input keeps the dialog open.
        if (string.IsNullOrWhiteSpace(this.textEdit_Modelo.Text))
          return;
        // When the form is shown modally, setting DialogResult closes it.
        this.DialogResult = DialogResult.OK;
      }
      else
      {
        if (e.KeyCode != Keys.Escape)
          return;
        this.DialogResult = DialogResult.Cancel;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.textEdit_Modelo = new TextEdit();
      ((ISupportInitialize) this.textEdit_Modelo.Properties).BeginInit();
      this.SuspendLayout();
      this.textEdit_Modelo.Dock = DockStyle.Fill;
      this.textEdit_Modelo.EditValue = (object) "";
      this.textEdit_Modelo.Location = new System.Drawing.Point(0, 0);
      this.textEdit_Modelo.Name = "textEdit_Modelo";
      this.textEdit_Modelo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 27.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.textEdit_Modelo.Properties.Appearance.Options.UseFont = true;
      this.textEdit_Modelo.Properties.Appearance.Options.UseTextOptions = true;
      this.textEdit_Modelo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.textEdit_Modelo.Properties.AutoHeight = false;
      this.textEdit_Modelo.Size = new System.Drawing.Size(411, 73);
      this.textEdit_Modelo.TabIndex = 0;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(411, 73);
      this.Controls.Add((Control) this.textEdit_Modelo);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.KeyPreview = true;
      this.Name = "frmVisualizador_Modelo_Numero";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Informe o Número do Modelo";
      this.Load += new EventHandler(this.frmVisualizador_Modelo_Numero_Load);
      ((ISupportInitialize) this.textEdit_Modelo.Properties).EndInit();
      this.ResumeLayout(false);
    }
  }
}
