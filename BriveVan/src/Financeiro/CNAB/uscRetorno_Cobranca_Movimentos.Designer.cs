namespace BriveVan.Financeiro.CNAB;

partial class uscRetorno_Cobranca_Movimentos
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
        this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
        this.comboBoxEdit_Liquidacao = new DevExpress.XtraEditors.ComboBoxEdit();
        this.comboBoxEdit_Juros = new DevExpress.XtraEditors.ComboBoxEdit();
        this.comboBoxEdit_Multa = new DevExpress.XtraEditors.ComboBoxEdit();
        this.comboBoxEdit_Desconto = new DevExpress.XtraEditors.ComboBoxEdit();
        this.comboBoxEdit_Abatimento = new DevExpress.XtraEditors.ComboBoxEdit();
        this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlItem_Liquidacao = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem_Juros = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem_Multa = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem_Desconto = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem_Abatimento = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
        this.layoutControl_Main.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Liquidacao.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Juros.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Multa.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Desconto.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Abatimento.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Liquidacao)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Juros)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Multa)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Abatimento)).BeginInit();
        this.SuspendLayout();
        // 
        // layoutControl_Main
        // 
        this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Liquidacao);
        this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Juros);
        this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Multa);
        this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Desconto);
        this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Abatimento);
        this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
        this.layoutControl_Main.Name = "layoutControl_Main";
        this.layoutControl_Main.Root = this.Root;
        this.layoutControl_Main.Size = new System.Drawing.Size(1060, 68);
        this.layoutControl_Main.TabIndex = 0;
        this.layoutControl_Main.Text = "layoutControl_Main";
        // 
        // comboBoxEdit_Liquidacao
        // 
        this.comboBoxEdit_Liquidacao.Location = new System.Drawing.Point(70, 4);
        this.comboBoxEdit_Liquidacao.Name = "comboBoxEdit_Liquidacao";
        this.comboBoxEdit_Liquidacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEdit_Liquidacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxEdit_Liquidacao.Size = new System.Drawing.Size(282, 20);
        this.comboBoxEdit_Liquidacao.StyleController = this.layoutControl_Main;
        this.comboBoxEdit_Liquidacao.TabIndex = 0;
        // 
        // comboBoxEdit_Juros
        // 
        this.comboBoxEdit_Juros.Location = new System.Drawing.Point(391, 4);
        this.comboBoxEdit_Juros.Name = "comboBoxEdit_Juros";
        this.comboBoxEdit_Juros.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEdit_Juros.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxEdit_Juros.Size = new System.Drawing.Size(313, 20);
        this.comboBoxEdit_Juros.StyleController = this.layoutControl_Main;
        this.comboBoxEdit_Juros.TabIndex = 1;
        // 
        // comboBoxEdit_Multa
        // 
        this.comboBoxEdit_Multa.Location = new System.Drawing.Point(743, 4);
        this.comboBoxEdit_Multa.Name = "comboBoxEdit_Multa";
        this.comboBoxEdit_Multa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEdit_Multa.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxEdit_Multa.Size = new System.Drawing.Size(313, 20);
        this.comboBoxEdit_Multa.StyleController = this.layoutControl_Main;
        this.comboBoxEdit_Multa.TabIndex = 2;
        // 
        // comboBoxEdit_Desconto
        // 
        this.comboBoxEdit_Desconto.Location = new System.Drawing.Point(70, 28);
        this.comboBoxEdit_Desconto.Name = "comboBoxEdit_Desconto";
        this.comboBoxEdit_Desconto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEdit_Desconto.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxEdit_Desconto.Size = new System.Drawing.Size(458, 20);
        this.comboBoxEdit_Desconto.StyleController = this.layoutControl_Main;
        this.comboBoxEdit_Desconto.TabIndex = 3;
        // 
        // comboBoxEdit_Abatimento
        // 
        this.comboBoxEdit_Abatimento.Location = new System.Drawing.Point(596, 28);
        this.comboBoxEdit_Abatimento.Name = "comboBoxEdit_Abatimento";
        this.comboBoxEdit_Abatimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEdit_Abatimento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxEdit_Abatimento.Size = new System.Drawing.Size(460, 20);
        this.comboBoxEdit_Abatimento.StyleController = this.layoutControl_Main;
        this.comboBoxEdit_Abatimento.TabIndex = 4;
        // 
        // Root
        // 
        this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        this.Root.GroupBordersVisible = false;
        this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlItem_Liquidacao,
        this.layoutControlItem_Juros,
        this.layoutControlItem_Multa,
        this.layoutControlItem_Desconto,
        this.layoutControlItem_Abatimento});
        this.Root.Name = "Root";
        this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
        this.Root.Size = new System.Drawing.Size(1060, 68);
        this.Root.TextVisible = false;
        // 
        // layoutControlItem_Liquidacao
        // 
        this.layoutControlItem_Liquidacao.Control = this.comboBoxEdit_Liquidacao;
        this.layoutControlItem_Liquidacao.Location = new System.Drawing.Point(0, 0);
        this.layoutControlItem_Liquidacao.Name = "layoutControlItem_Liquidacao";
        this.layoutControlItem_Liquidacao.Size = new System.Drawing.Size(352, 24);
        this.layoutControlItem_Liquidacao.Text = "Liquidação:";
        this.layoutControlItem_Liquidacao.TextSize = new System.Drawing.Size(54, 13);
        // 
        // layoutControlItem_Juros
        // 
        this.layoutControlItem_Juros.Control = this.comboBoxEdit_Juros;
        this.layoutControlItem_Juros.Location = new System.Drawing.Point(352, 0);
        this.layoutControlItem_Juros.Name = "layoutControlItem_Juros";
        this.layoutControlItem_Juros.Size = new System.Drawing.Size(352, 24);
        this.layoutControlItem_Juros.Text = "Juros:";
        this.layoutControlItem_Juros.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        this.layoutControlItem_Juros.TextSize = new System.Drawing.Size(30, 13);
        this.layoutControlItem_Juros.TextToControlDistance = 5;
        // 
        // layoutControlItem_Multa
        // 
        this.layoutControlItem_Multa.Control = this.comboBoxEdit_Multa;
        this.layoutControlItem_Multa.Location = new System.Drawing.Point(704, 0);
        this.layoutControlItem_Multa.Name = "layoutControlItem_Multa";
        this.layoutControlItem_Multa.Size = new System.Drawing.Size(352, 24);
        this.layoutControlItem_Multa.Text = "Multa:";
        this.layoutControlItem_Multa.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        this.layoutControlItem_Multa.TextSize = new System.Drawing.Size(30, 13);
        this.layoutControlItem_Multa.TextToControlDistance = 5;
        // 
        // layoutControlItem_Desconto
        // 
        this.layoutControlItem_Desconto.Control = this.comboBoxEdit_Desconto;
        this.layoutControlItem_Desconto.Location = new System.Drawing.Point(0, 24);
        this.layoutControlItem_Desconto.Name = "layoutControlItem_Desconto";
        this.layoutControlItem_Desconto.Size = new System.Drawing.Size(528, 40);
        this.layoutControlItem_Desconto.Text = "Desconto:";
        this.layoutControlItem_Desconto.TextSize = new System.Drawing.Size(54, 13);
        // 
        // layoutControlItem_Abatimento
        // 
        this.layoutControlItem_Abatimento.Control = this.comboBoxEdit_Abatimento;
        this.layoutControlItem_Abatimento.Location = new System.Drawing.Point(528, 24);
        this.layoutControlItem_Abatimento.Name = "layoutControlItem_Abatimento";
        this.layoutControlItem_Abatimento.Size = new System.Drawing.Size(528, 40);
        this.layoutControlItem_Abatimento.Text = "Abatimento:";
        this.layoutControlItem_Abatimento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        this.layoutControlItem_Abatimento.TextSize = new System.Drawing.Size(59, 13);
        this.layoutControlItem_Abatimento.TextToControlDistance = 5;
        // 
        // uscRetorno_Cobranca_Movimentos
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.layoutControl_Main);
        this.Name = "uscRetorno_Cobranca_Movimentos";
        this.Size = new System.Drawing.Size(1060, 68);
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
        this.layoutControl_Main.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Liquidacao.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Juros.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Multa.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Desconto.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Abatimento.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Liquidacao)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Juros)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Multa)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Abatimento)).EndInit();
        this.ResumeLayout(false);
    }

    private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Liquidacao;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Juros;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Multa;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Desconto;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Abatimento;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Liquidacao;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Juros;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Multa;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desconto;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Abatimento;
}
