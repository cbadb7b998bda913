namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
  partial class uscNota_Fiscal_Propria_Itens_Mascara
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
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.textEdit_Origem = new DevExpress.XtraEditors.TextEdit();
      this.checkEdit_Usar = new DevExpress.XtraEditors.CheckEdit();
      this.comboBoxEdit_Destino = new DevExpress.XtraEditors.ComboBoxEdit();
      this.textEdit_Qtde_Origem = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_Qtde_Destino = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_uTrib = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_qTrib = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_vUnTrib = new DevExpress.XtraEditors.TextEdit();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem_Origem = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Usar = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Destino = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Qtde_Origem = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Qtde_Destino = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup_Previa = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem_uTrib = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_qTrib = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_vUnTrib = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Origem.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Usar.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Destino.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Origem.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Destino.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_uTrib.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_qTrib.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_vUnTrib.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Destino)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Origem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Destino)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Previa)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_uTrib)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_qTrib)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_vUnTrib)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.textEdit_Origem);
      this.layoutControl1.Controls.Add(this.checkEdit_Usar);
      this.layoutControl1.Controls.Add(this.comboBoxEdit_Destino);
      this.layoutControl1.Controls.Add(this.textEdit_Qtde_Origem);
      this.layoutControl1.Controls.Add(this.textEdit_Qtde_Destino);
      this.layoutControl1.Controls.Add(this.textEdit_uTrib);
      this.layoutControl1.Controls.Add(this.textEdit_qTrib);
      this.layoutControl1.Controls.Add(this.textEdit_vUnTrib);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.Root = this.Root;
      this.layoutControl1.Size = new System.Drawing.Size(540, 148);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // textEdit_Origem
      // 
      this.textEdit_Origem.Location = new System.Drawing.Point(2, 2);
      this.textEdit_Origem.Name = "textEdit_Origem";
      this.textEdit_Origem.Properties.ReadOnly = true;
      this.textEdit_Origem.Size = new System.Drawing.Size(536, 20);
      this.textEdit_Origem.StyleController = this.layoutControl1;
      this.textEdit_Origem.TabIndex = 4;
      this.textEdit_Origem.TabStop = false;
      // 
      // checkEdit_Usar
      // 
      this.checkEdit_Usar.Location = new System.Drawing.Point(2, 26);
      this.checkEdit_Usar.Name = "checkEdit_Usar";
      this.checkEdit_Usar.Properties.Caption = "Usar máscara de unidade";
      this.checkEdit_Usar.Size = new System.Drawing.Size(536, 20);
      this.checkEdit_Usar.StyleController = this.layoutControl1;
      this.checkEdit_Usar.TabIndex = 5;
      // 
      // comboBoxEdit_Destino
      // 
      this.comboBoxEdit_Destino.Location = new System.Drawing.Point(2, 50);
      this.comboBoxEdit_Destino.Name = "comboBoxEdit_Destino";
      this.comboBoxEdit_Destino.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Destino.Size = new System.Drawing.Size(536, 20);
      this.comboBoxEdit_Destino.StyleController = this.layoutControl1;
      this.comboBoxEdit_Destino.TabIndex = 6;
      // 
      // textEdit_Qtde_Origem
      // 
      this.textEdit_Qtde_Origem.Location = new System.Drawing.Point(2, 74);
      this.textEdit_Qtde_Origem.Name = "textEdit_Qtde_Origem";
      this.textEdit_Qtde_Origem.Properties.Appearance.Options.UseTextOptions = true;
      this.textEdit_Qtde_Origem.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.textEdit_Qtde_Origem.Size = new System.Drawing.Size(266, 20);
      this.textEdit_Qtde_Origem.StyleController = this.layoutControl1;
      this.textEdit_Qtde_Origem.TabIndex = 7;
      // 
      // textEdit_Qtde_Destino
      // 
      this.textEdit_Qtde_Destino.Location = new System.Drawing.Point(272, 74);
      this.textEdit_Qtde_Destino.Name = "textEdit_Qtde_Destino";
      this.textEdit_Qtde_Destino.Properties.Appearance.Options.UseTextOptions = true;
      this.textEdit_Qtde_Destino.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.textEdit_Qtde_Destino.Size = new System.Drawing.Size(266, 20);
      this.textEdit_Qtde_Destino.StyleController = this.layoutControl1;
      this.textEdit_Qtde_Destino.TabIndex = 8;
      // 
      // textEdit_uTrib
      // 
      this.textEdit_uTrib.Location = new System.Drawing.Point(7, 121);
      this.textEdit_uTrib.Name = "textEdit_uTrib";
      this.textEdit_uTrib.Properties.ReadOnly = true;
      this.textEdit_uTrib.Size = new System.Drawing.Size(146, 20);
      this.textEdit_uTrib.StyleController = this.layoutControl1;
      this.textEdit_uTrib.TabIndex = 9;
      this.textEdit_uTrib.TabStop = false;
      // 
      // textEdit_qTrib
      // 
      this.textEdit_qTrib.Location = new System.Drawing.Point(157, 121);
      this.textEdit_qTrib.Name = "textEdit_qTrib";
      this.textEdit_qTrib.Properties.Appearance.Options.UseTextOptions = true;
      this.textEdit_qTrib.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.textEdit_qTrib.Properties.ReadOnly = true;
      this.textEdit_qTrib.Size = new System.Drawing.Size(176, 20);
      this.textEdit_qTrib.StyleController = this.layoutControl1;
      this.textEdit_qTrib.TabIndex = 10;
      this.textEdit_qTrib.TabStop = false;
      // 
      // textEdit_vUnTrib
      // 
      this.textEdit_vUnTrib.Location = new System.Drawing.Point(337, 121);
      this.textEdit_vUnTrib.Name = "textEdit_vUnTrib";
      this.textEdit_vUnTrib.Properties.Appearance.Options.UseTextOptions = true;
      this.textEdit_vUnTrib.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.textEdit_vUnTrib.Properties.ReadOnly = true;
      this.textEdit_vUnTrib.Size = new System.Drawing.Size(196, 20);
      this.textEdit_vUnTrib.StyleController = this.layoutControl1;
      this.textEdit_vUnTrib.TabIndex = 11;
      this.textEdit_vUnTrib.TabStop = false;
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Origem,
            this.layoutControlItem_Usar,
            this.layoutControlItem_Destino,
            this.layoutControlItem_Qtde_Origem,
            this.layoutControlItem_Qtde_Destino,
            this.layoutControlGroup_Previa});
      this.Root.Name = "Root";
      this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.Root.Size = new System.Drawing.Size(540, 148);
      this.Root.TextVisible = false;
      // 
      // layoutControlItem_Origem
      // 
      this.layoutControlItem_Origem.Control = this.textEdit_Origem;
      this.layoutControlItem_Origem.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem_Origem.Name = "layoutControlItem_Origem";
      this.layoutControlItem_Origem.Size = new System.Drawing.Size(540, 24);
      this.layoutControlItem_Origem.Text = "Unidade do item:";
      this.layoutControlItem_Origem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_Usar
      // 
      this.layoutControlItem_Usar.Control = this.checkEdit_Usar;
      this.layoutControlItem_Usar.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem_Usar.Name = "layoutControlItem_Usar";
      this.layoutControlItem_Usar.Size = new System.Drawing.Size(540, 24);
      this.layoutControlItem_Usar.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Usar.TextVisible = false;
      // 
      // layoutControlItem_Destino
      // 
      this.layoutControlItem_Destino.Control = this.comboBoxEdit_Destino;
      this.layoutControlItem_Destino.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItem_Destino.Name = "layoutControlItem_Destino";
      this.layoutControlItem_Destino.Size = new System.Drawing.Size(540, 24);
      this.layoutControlItem_Destino.Text = "Unidade de destino:";
      this.layoutControlItem_Destino.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_Qtde_Origem
      // 
      this.layoutControlItem_Qtde_Origem.Control = this.textEdit_Qtde_Origem;
      this.layoutControlItem_Qtde_Origem.Location = new System.Drawing.Point(0, 72);
      this.layoutControlItem_Qtde_Origem.Name = "layoutControlItem_Qtde_Origem";
      this.layoutControlItem_Qtde_Origem.Size = new System.Drawing.Size(270, 24);
      this.layoutControlItem_Qtde_Origem.Text = "Quantidade na unidade do item:";
      this.layoutControlItem_Qtde_Origem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_Qtde_Destino
      // 
      this.layoutControlItem_Qtde_Destino.Control = this.textEdit_Qtde_Destino;
      this.layoutControlItem_Qtde_Destino.Location = new System.Drawing.Point(270, 72);
      this.layoutControlItem_Qtde_Destino.Name = "layoutControlItem_Qtde_Destino";
      this.layoutControlItem_Qtde_Destino.Size = new System.Drawing.Size(270, 24);
      this.layoutControlItem_Qtde_Destino.Text = "Equivale, no destino, a:";
      this.layoutControlItem_Qtde_Destino.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlGroup_Previa
      // 
      this.layoutControlGroup_Previa.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.layoutControlGroup_Previa.AppearanceGroup.Options.UseFont = true;
      this.layoutControlGroup_Previa.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_uTrib,
            this.layoutControlItem_qTrib,
            this.layoutControlItem_vUnTrib});
      this.layoutControlGroup_Previa.Location = new System.Drawing.Point(0, 96);
      this.layoutControlGroup_Previa.Name = "layoutControlGroup_Previa";
      this.layoutControlGroup_Previa.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.layoutControlGroup_Previa.Size = new System.Drawing.Size(540, 52);
      this.layoutControlGroup_Previa.Text = "Como sai no XML da NF-e (unidade tributável)";
      // 
      // layoutControlItem_uTrib
      // 
      this.layoutControlItem_uTrib.Control = this.textEdit_uTrib;
      this.layoutControlItem_uTrib.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem_uTrib.Name = "layoutControlItem_uTrib";
      this.layoutControlItem_uTrib.Size = new System.Drawing.Size(150, 24);
      this.layoutControlItem_uTrib.Text = "uTrib:";
      this.layoutControlItem_uTrib.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_qTrib
      // 
      this.layoutControlItem_qTrib.Control = this.textEdit_qTrib;
      this.layoutControlItem_qTrib.Location = new System.Drawing.Point(150, 0);
      this.layoutControlItem_qTrib.Name = "layoutControlItem_qTrib";
      this.layoutControlItem_qTrib.Size = new System.Drawing.Size(180, 24);
      this.layoutControlItem_qTrib.Text = "qTrib:";
      this.layoutControlItem_qTrib.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // layoutControlItem_vUnTrib
      // 
      this.layoutControlItem_vUnTrib.Control = this.textEdit_vUnTrib;
      this.layoutControlItem_vUnTrib.Location = new System.Drawing.Point(330, 0);
      this.layoutControlItem_vUnTrib.Name = "layoutControlItem_vUnTrib";
      this.layoutControlItem_vUnTrib.Size = new System.Drawing.Size(200, 24);
      this.layoutControlItem_vUnTrib.Text = "vUnTrib:";
      this.layoutControlItem_vUnTrib.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      // 
      // uscNota_Fiscal_Propria_Itens_Mascara
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Name = "uscNota_Fiscal_Propria_Itens_Mascara";
      this.Size = new System.Drawing.Size(540, 148);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Origem.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Usar.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Destino.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Origem.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Destino.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_uTrib.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_qTrib.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_vUnTrib.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Destino)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Origem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Destino)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Previa)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_uTrib)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_qTrib)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_vUnTrib)).EndInit();
      this.ResumeLayout(false);
    }

    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraEditors.TextEdit textEdit_Origem;
    private DevExpress.XtraEditors.CheckEdit checkEdit_Usar;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Destino;
    private DevExpress.XtraEditors.TextEdit textEdit_Qtde_Origem;
    private DevExpress.XtraEditors.TextEdit textEdit_Qtde_Destino;
    private DevExpress.XtraEditors.TextEdit textEdit_uTrib;
    private DevExpress.XtraEditors.TextEdit textEdit_qTrib;
    private DevExpress.XtraEditors.TextEdit textEdit_vUnTrib;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Origem;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Usar;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Destino;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Qtde_Origem;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Qtde_Destino;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Previa;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_uTrib;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_qTrib;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_vUnTrib;
  }
}
