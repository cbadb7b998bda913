namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Geral_Identificacao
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
            this.textEdit_Filial = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Alterar_Numero = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Status = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Emissao = new DevExpress.XtraEditors.DateEdit();
            this.timeEdit_Emissao = new DevExpress.XtraEditors.TimeEdit();
            this.dateEdit_Saida = new DevExpress.XtraEditors.DateEdit();
            this.timeEdit_Saida = new DevExpress.XtraEditors.TimeEdit();
            this.textEdit_Impressao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CFOPs = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Alterar_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Alterar_Numero = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Status = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Emissao_Hora = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saida = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saida_Hora = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Impressao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CFOPs = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Filial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Saida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Saida.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Saida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Impressao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CFOPs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Alterar_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Alterar_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao_Hora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saida_Hora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Impressao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CFOPs)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Filial);
            this.layoutControl1.Controls.Add(this.textEdit_Numero);
            this.layoutControl1.Controls.Add(this.simpleButton_Alterar_Numero);
            this.layoutControl1.Controls.Add(this.textEdit_Status);
            this.layoutControl1.Controls.Add(this.dateEdit_Emissao);
            this.layoutControl1.Controls.Add(this.timeEdit_Emissao);
            this.layoutControl1.Controls.Add(this.dateEdit_Saida);
            this.layoutControl1.Controls.Add(this.timeEdit_Saida);
            this.layoutControl1.Controls.Add(this.textEdit_Impressao);
            this.layoutControl1.Controls.Add(this.textEdit_CFOPs);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 64);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Filial
            // 
            this.textEdit_Filial.Location = new System.Drawing.Point(31, 2);
            this.textEdit_Filial.Name = "textEdit_Filial";
            this.textEdit_Filial.Properties.ReadOnly = true;
            this.textEdit_Filial.Size = new System.Drawing.Size(967, 20);
            this.textEdit_Filial.StyleController = this.layoutControl1;
            this.textEdit_Filial.TabIndex = 4;
            this.textEdit_Filial.TabStop = false;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(2, 42);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.textEdit_Numero.Properties.AppearanceReadOnly.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.textEdit_Numero.Properties.ReadOnly = true;
            this.textEdit_Numero.Size = new System.Drawing.Size(96, 20);
            this.textEdit_Numero.StyleController = this.layoutControl1;
            this.textEdit_Numero.TabIndex = 5;
            this.textEdit_Numero.TabStop = false;
            // 
            // simpleButton_Alterar_Numero
            // 
            this.simpleButton_Alterar_Numero.Enabled = false;
            this.simpleButton_Alterar_Numero.Location = new System.Drawing.Point(102, 42);
            this.simpleButton_Alterar_Numero.Name = "simpleButton_Alterar_Numero";
            this.simpleButton_Alterar_Numero.Size = new System.Drawing.Size(56, 20);
            this.simpleButton_Alterar_Numero.StyleController = this.layoutControl1;
            this.simpleButton_Alterar_Numero.TabIndex = 13;
            this.simpleButton_Alterar_Numero.Text = "Alterar";
            // 
            // textEdit_Status
            // 
            this.textEdit_Status.Location = new System.Drawing.Point(162, 42);
            this.textEdit_Status.Name = "textEdit_Status";
            this.textEdit_Status.Properties.ReadOnly = true;
            this.textEdit_Status.Size = new System.Drawing.Size(196, 20);
            this.textEdit_Status.StyleController = this.layoutControl1;
            this.textEdit_Status.TabIndex = 6;
            this.textEdit_Status.TabStop = false;
            // 
            // dateEdit_Emissao
            // 
            this.dateEdit_Emissao.EditValue = null;
            this.dateEdit_Emissao.Location = new System.Drawing.Point(362, 42);
            this.dateEdit_Emissao.Name = "dateEdit_Emissao";
            this.dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Properties.ReadOnly = true;
            this.dateEdit_Emissao.Size = new System.Drawing.Size(102, 20);
            this.dateEdit_Emissao.StyleController = this.layoutControl1;
            this.dateEdit_Emissao.TabIndex = 7;
            this.dateEdit_Emissao.TabStop = false;
            // 
            // timeEdit_Emissao
            // 
            this.timeEdit_Emissao.EditValue = null;
            this.timeEdit_Emissao.Location = new System.Drawing.Point(468, 42);
            this.timeEdit_Emissao.Name = "timeEdit_Emissao";
            this.timeEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeEdit_Emissao.Properties.ReadOnly = true;
            this.timeEdit_Emissao.Size = new System.Drawing.Size(102, 20);
            this.timeEdit_Emissao.StyleController = this.layoutControl1;
            this.timeEdit_Emissao.TabIndex = 8;
            this.timeEdit_Emissao.TabStop = false;
            // 
            // dateEdit_Saida
            // 
            this.dateEdit_Saida.EditValue = null;
            this.dateEdit_Saida.Location = new System.Drawing.Point(574, 42);
            this.dateEdit_Saida.Name = "dateEdit_Saida";
            this.dateEdit_Saida.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Saida.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Saida.Properties.ReadOnly = true;
            this.dateEdit_Saida.Size = new System.Drawing.Size(102, 20);
            this.dateEdit_Saida.StyleController = this.layoutControl1;
            this.dateEdit_Saida.TabIndex = 9;
            this.dateEdit_Saida.TabStop = false;
            // 
            // timeEdit_Saida
            // 
            this.timeEdit_Saida.EditValue = null;
            this.timeEdit_Saida.Location = new System.Drawing.Point(680, 42);
            this.timeEdit_Saida.Name = "timeEdit_Saida";
            this.timeEdit_Saida.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeEdit_Saida.Properties.ReadOnly = true;
            this.timeEdit_Saida.Size = new System.Drawing.Size(102, 20);
            this.timeEdit_Saida.StyleController = this.layoutControl1;
            this.timeEdit_Saida.TabIndex = 10;
            this.timeEdit_Saida.TabStop = false;
            // 
            // textEdit_Impressao
            // 
            this.textEdit_Impressao.Location = new System.Drawing.Point(786, 42);
            this.textEdit_Impressao.Name = "textEdit_Impressao";
            this.textEdit_Impressao.Properties.ReadOnly = true;
            this.textEdit_Impressao.Size = new System.Drawing.Size(102, 20);
            this.textEdit_Impressao.StyleController = this.layoutControl1;
            this.textEdit_Impressao.TabIndex = 11;
            this.textEdit_Impressao.TabStop = false;
            // 
            // textEdit_CFOPs
            // 
            this.textEdit_CFOPs.Location = new System.Drawing.Point(892, 42);
            this.textEdit_CFOPs.Name = "textEdit_CFOPs";
            this.textEdit_CFOPs.Properties.ReadOnly = true;
            this.textEdit_CFOPs.Size = new System.Drawing.Size(106, 20);
            this.textEdit_CFOPs.StyleController = this.layoutControl1;
            this.textEdit_CFOPs.TabIndex = 12;
            this.textEdit_CFOPs.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Filial,
            this.layoutControlItem_Numero,
            this.layoutControlItem_Alterar_Numero,
            this.emptySpaceItem_Alterar_Numero,
            this.layoutControlItem_Status,
            this.layoutControlItem_Emissao,
            this.layoutControlItem_Emissao_Hora,
            this.layoutControlItem_Saida,
            this.layoutControlItem_Saida_Hora,
            this.layoutControlItem_Impressao,
            this.layoutControlItem_CFOPs});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 64);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Filial
            // 
            this.layoutControlItem_Filial.Control = this.textEdit_Filial;
            this.layoutControlItem_Filial.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            this.layoutControlItem_Filial.Size = new System.Drawing.Size(1000, 24);
            this.layoutControlItem_Filial.Text = "Filial:";
            this.layoutControlItem_Filial.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Filial.TextSize = new System.Drawing.Size(24, 13);
            this.layoutControlItem_Filial.TextToControlDistance = 5;
            // 
            // layoutControlItem_Numero
            // 
            this.layoutControlItem_Numero.Control = this.textEdit_Numero;
            this.layoutControlItem_Numero.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            this.layoutControlItem_Numero.Size = new System.Drawing.Size(100, 40);
            this.layoutControlItem_Numero.Text = "Nº do Documento:";
            this.layoutControlItem_Numero.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Numero.TextSize = new System.Drawing.Size(102, 13);
            // 
            // emptySpaceItem_Alterar_Numero
            // 
            this.emptySpaceItem_Alterar_Numero.Location = new System.Drawing.Point(100, 24);
            this.emptySpaceItem_Alterar_Numero.Name = "emptySpaceItem_Alterar_Numero";
            this.emptySpaceItem_Alterar_Numero.Size = new System.Drawing.Size(60, 16);
            // 
            // layoutControlItem_Alterar_Numero
            // 
            this.layoutControlItem_Alterar_Numero.Control = this.simpleButton_Alterar_Numero;
            this.layoutControlItem_Alterar_Numero.Location = new System.Drawing.Point(100, 40);
            this.layoutControlItem_Alterar_Numero.Name = "layoutControlItem_Alterar_Numero";
            this.layoutControlItem_Alterar_Numero.Size = new System.Drawing.Size(60, 24);
            this.layoutControlItem_Alterar_Numero.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Alterar_Numero.TextVisible = false;
            // 
            // layoutControlItem_Status
            // 
            this.layoutControlItem_Status.Control = this.textEdit_Status;
            this.layoutControlItem_Status.Location = new System.Drawing.Point(160, 24);
            this.layoutControlItem_Status.Name = "layoutControlItem_Status";
            this.layoutControlItem_Status.Size = new System.Drawing.Size(200, 40);
            this.layoutControlItem_Status.Text = "Status:";
            this.layoutControlItem_Status.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Status.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layoutControlItem_Emissao
            // 
            this.layoutControlItem_Emissao.Control = this.dateEdit_Emissao;
            this.layoutControlItem_Emissao.Location = new System.Drawing.Point(360, 24);
            this.layoutControlItem_Emissao.Name = "layoutControlItem_Emissao";
            this.layoutControlItem_Emissao.Size = new System.Drawing.Size(106, 40);
            this.layoutControlItem_Emissao.Text = "Emissão:";
            this.layoutControlItem_Emissao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Emissao.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layoutControlItem_Emissao_Hora
            // 
            this.layoutControlItem_Emissao_Hora.Control = this.timeEdit_Emissao;
            this.layoutControlItem_Emissao_Hora.Location = new System.Drawing.Point(466, 24);
            this.layoutControlItem_Emissao_Hora.Name = "layoutControlItem_Emissao_Hora";
            this.layoutControlItem_Emissao_Hora.Size = new System.Drawing.Size(106, 40);
            this.layoutControlItem_Emissao_Hora.Text = "Hora:";
            this.layoutControlItem_Emissao_Hora.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Emissao_Hora.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layoutControlItem_Saida
            // 
            this.layoutControlItem_Saida.Control = this.dateEdit_Saida;
            this.layoutControlItem_Saida.Location = new System.Drawing.Point(572, 24);
            this.layoutControlItem_Saida.Name = "layoutControlItem_Saida";
            this.layoutControlItem_Saida.Size = new System.Drawing.Size(106, 40);
            this.layoutControlItem_Saida.Text = "Saída:";
            this.layoutControlItem_Saida.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Saida.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layoutControlItem_Saida_Hora
            // 
            this.layoutControlItem_Saida_Hora.Control = this.timeEdit_Saida;
            this.layoutControlItem_Saida_Hora.Location = new System.Drawing.Point(678, 24);
            this.layoutControlItem_Saida_Hora.Name = "layoutControlItem_Saida_Hora";
            this.layoutControlItem_Saida_Hora.Size = new System.Drawing.Size(106, 40);
            this.layoutControlItem_Saida_Hora.Text = "Hora:";
            this.layoutControlItem_Saida_Hora.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Saida_Hora.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layoutControlItem_Impressao
            // 
            this.layoutControlItem_Impressao.Control = this.textEdit_Impressao;
            this.layoutControlItem_Impressao.Location = new System.Drawing.Point(784, 24);
            this.layoutControlItem_Impressao.Name = "layoutControlItem_Impressao";
            this.layoutControlItem_Impressao.Size = new System.Drawing.Size(106, 40);
            this.layoutControlItem_Impressao.Text = "Impressão:";
            this.layoutControlItem_Impressao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Impressao.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layoutControlItem_CFOPs
            // 
            this.layoutControlItem_CFOPs.Control = this.textEdit_CFOPs;
            this.layoutControlItem_CFOPs.Location = new System.Drawing.Point(890, 24);
            this.layoutControlItem_CFOPs.Name = "layoutControlItem_CFOPs";
            this.layoutControlItem_CFOPs.Size = new System.Drawing.Size(110, 40);
            this.layoutControlItem_CFOPs.Text = "CFOPs Consolidados:";
            this.layoutControlItem_CFOPs.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_CFOPs.TextSize = new System.Drawing.Size(102, 13);
            // 
            // uscNota_Fiscal_Propria_Geral_Identificacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Geral_Identificacao";
            this.Size = new System.Drawing.Size(1000, 64);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Filial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Saida.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Saida.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Saida.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Impressao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CFOPs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Alterar_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Alterar_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao_Hora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saida_Hora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Impressao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CFOPs)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Filial;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Alterar_Numero;
        private DevExpress.XtraEditors.TextEdit textEdit_Status;
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        private DevExpress.XtraEditors.TimeEdit timeEdit_Emissao;
        private DevExpress.XtraEditors.DateEdit dateEdit_Saida;
        private DevExpress.XtraEditors.TimeEdit timeEdit_Saida;
        private DevExpress.XtraEditors.TextEdit textEdit_Impressao;
        private DevExpress.XtraEditors.TextEdit textEdit_CFOPs;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Alterar_Numero;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Alterar_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Status;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emissao_Hora;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saida;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saida_Hora;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Impressao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CFOPs;
    }
}
