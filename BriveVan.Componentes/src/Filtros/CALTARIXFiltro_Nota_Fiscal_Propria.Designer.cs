namespace BriveVan.Componentes.Filtros;

partial class CALTARIXFiltro_Nota_Fiscal_Propria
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
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXFiltro_Nota_Fiscal_Propria));
    this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
    this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
    this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
    this.textEdit_Emissao = new DevExpress.XtraEditors.TextEdit();
    this.textEdit_Destinatario = new DevExpress.XtraEditors.TextEdit();
    this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
    this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
    this.simpleButton_Buscar = new DevExpress.XtraEditors.SimpleButton();
    this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
    ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.textEdit_Destinatario.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
    this.SuspendLayout();
    // 
    // labelControl1
    // 
    this.labelControl1.Location = new System.Drawing.Point(0, 0);
    this.labelControl1.Name = "labelControl1";
    this.labelControl1.Size = new System.Drawing.Size(28, 13);
    this.labelControl1.TabIndex = 0;
    this.labelControl1.Text = "Série:";
    // 
    // textEdit_Numero
    // 
    this.textEdit_Numero.EditValue = "0000000000";
    this.textEdit_Numero.Location = new System.Drawing.Point(137, 15);
    this.textEdit_Numero.Name = "textEdit_Numero";
    this.textEdit_Numero.Properties.Appearance.Options.UseTextOptions = true;
    this.textEdit_Numero.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.textEdit_Numero.Size = new System.Drawing.Size(86, 20);
    this.textEdit_Numero.TabIndex = 2;
    // 
    // labelControl2
    // 
    this.labelControl2.Location = new System.Drawing.Point(138, 0);
    this.labelControl2.Name = "labelControl2";
    this.labelControl2.Size = new System.Drawing.Size(41, 13);
    this.labelControl2.TabIndex = 3;
    this.labelControl2.Text = "Número:";
    // 
    // textEdit_Emissao
    // 
    this.textEdit_Emissao.EditValue = "dd/MM/yyyy";
    this.textEdit_Emissao.Location = new System.Drawing.Point(226, 15);
    this.textEdit_Emissao.Name = "textEdit_Emissao";
    this.textEdit_Emissao.Properties.Appearance.Options.UseTextOptions = true;
    this.textEdit_Emissao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.textEdit_Emissao.Size = new System.Drawing.Size(86, 20);
    this.textEdit_Emissao.TabIndex = 4;
    // 
    // textEdit_Destinatario
    // 
    this.textEdit_Destinatario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
      | System.Windows.Forms.AnchorStyles.Right)));
    this.textEdit_Destinatario.Location = new System.Drawing.Point(315, 15);
    this.textEdit_Destinatario.Name = "textEdit_Destinatario";
    this.textEdit_Destinatario.Size = new System.Drawing.Size(262, 20);
    this.textEdit_Destinatario.TabIndex = 5;
    // 
    // labelControl3
    // 
    this.labelControl3.Location = new System.Drawing.Point(228, 0);
    this.labelControl3.Name = "labelControl3";
    this.labelControl3.Size = new System.Drawing.Size(42, 13);
    this.labelControl3.TabIndex = 6;
    this.labelControl3.Text = "Emissão:";
    // 
    // labelControl4
    // 
    this.labelControl4.Location = new System.Drawing.Point(316, 0);
    this.labelControl4.Name = "labelControl4";
    this.labelControl4.Size = new System.Drawing.Size(62, 13);
    this.labelControl4.TabIndex = 7;
    this.labelControl4.Text = "Destinatário:";
    // 
    // simpleButton_Buscar
    // 
    this.simpleButton_Buscar.Dock = System.Windows.Forms.DockStyle.Right;
    this.simpleButton_Buscar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
    this.simpleButton_Buscar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Buscar.ImageOptions.SvgImage")));
    this.simpleButton_Buscar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
    this.simpleButton_Buscar.Location = new System.Drawing.Point(580, 0);
    this.simpleButton_Buscar.Name = "simpleButton_Buscar";
    this.simpleButton_Buscar.Size = new System.Drawing.Size(87, 36);
    this.simpleButton_Buscar.TabIndex = 8;
    this.simpleButton_Buscar.Text = "Buscar";
    // 
    // comboBoxEdit_Serie
    // 
    this.comboBoxEdit_Serie.Location = new System.Drawing.Point(0, 15);
    this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
    this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.comboBoxEdit_Serie.Size = new System.Drawing.Size(134, 20);
    this.comboBoxEdit_Serie.TabIndex = 9;
    // 
    // CALTARIXFiltro_Nota_Fiscal_Propria
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.comboBoxEdit_Serie);
    this.Controls.Add(this.simpleButton_Buscar);
    this.Controls.Add(this.labelControl4);
    this.Controls.Add(this.labelControl3);
    this.Controls.Add(this.textEdit_Destinatario);
    this.Controls.Add(this.textEdit_Emissao);
    this.Controls.Add(this.labelControl2);
    this.Controls.Add(this.textEdit_Numero);
    this.Controls.Add(this.labelControl1);
    this.Name = "CALTARIXFiltro_Nota_Fiscal_Propria";
    this.Size = new System.Drawing.Size(667, 36);
    ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.textEdit_Destinatario.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();
  }

  #endregion

  private DevExpress.XtraEditors.LabelControl labelControl1;
  private DevExpress.XtraEditors.TextEdit textEdit_Numero;
  private DevExpress.XtraEditors.LabelControl labelControl2;
  private DevExpress.XtraEditors.TextEdit textEdit_Emissao;
  private DevExpress.XtraEditors.TextEdit textEdit_Destinatario;
  private DevExpress.XtraEditors.LabelControl labelControl3;
  private DevExpress.XtraEditors.LabelControl labelControl4;
  private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar;
  private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
}
