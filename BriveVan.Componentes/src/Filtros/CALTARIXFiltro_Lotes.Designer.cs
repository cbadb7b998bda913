namespace BriveVan.Componentes.Filtros;

partial class CALTARIXFiltro_Lotes
{
  /// <summary> 
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  /// <summary> 
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #region Component Designer generated code

  /// <summary> 
  /// Required method for Designer support - do not modify 
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXFiltro_Lotes));
    this.textEdit_Lote = new DevExpress.XtraEditors.TextEdit();
    this.simpleButton_Selecionar = new DevExpress.XtraEditors.SimpleButton();
    ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote.Properties)).BeginInit();
    this.SuspendLayout();
    // 
    // textEdit_Lote
    // 
    this.textEdit_Lote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
      | System.Windows.Forms.AnchorStyles.Right)));
    this.textEdit_Lote.Location = new System.Drawing.Point(0, 0);
    this.textEdit_Lote.Name = "textEdit_Lote";
    this.textEdit_Lote.Properties.Appearance.Options.UseTextOptions = true;
    this.textEdit_Lote.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.textEdit_Lote.Properties.ReadOnly = true;
    this.textEdit_Lote.Size = new System.Drawing.Size(441, 20);
    this.textEdit_Lote.TabIndex = 5;
    this.textEdit_Lote.TabStop = false;
    // 
    // simpleButton_Selecionar
    // 
    this.simpleButton_Selecionar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    this.simpleButton_Selecionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
    this.simpleButton_Selecionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Selecionar.ImageOptions.SvgImage")));
    this.simpleButton_Selecionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
    this.simpleButton_Selecionar.Location = new System.Drawing.Point(443, 0);
    this.simpleButton_Selecionar.Name = "simpleButton_Selecionar";
    this.simpleButton_Selecionar.Size = new System.Drawing.Size(77, 20);
    this.simpleButton_Selecionar.TabIndex = 6;
    this.simpleButton_Selecionar.Text = "Selecionar";
    // 
    // CALTARIXFiltro_Lotes
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.simpleButton_Selecionar);
    this.Controls.Add(this.textEdit_Lote);
    this.Name = "CALTARIXFiltro_Lotes";
    this.Size = new System.Drawing.Size(520, 240);
    ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote.Properties)).EndInit();
    this.ResumeLayout(false);
  }

  #endregion

  private DevExpress.XtraEditors.TextEdit textEdit_Lote;
  private DevExpress.XtraEditors.SimpleButton simpleButton_Selecionar;
}
