namespace BriveVan.Vendas.Fechamento
{
    partial class uscFechamento_Venda_Totais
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
            this.textEdit_Total = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_A_Vista = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_A_Prazo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Informado = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pendente = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Sinal = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Troca = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Retencao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Rebate = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total_Rebatido = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Total = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_A_Vista = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_A_Prazo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Informado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pendente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Sinal = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Troca = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Retencao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Rebate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total_Rebatido = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_A_Vista.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_A_Prazo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Informado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pendente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Sinal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Troca.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retencao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Rebate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Rebatido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_A_Vista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_A_Prazo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Informado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pendente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sinal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Troca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Rebate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Rebatido)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Total);
            this.layoutControl1.Controls.Add(this.textEdit_A_Vista);
            this.layoutControl1.Controls.Add(this.textEdit_A_Prazo);
            this.layoutControl1.Controls.Add(this.textEdit_Informado);
            this.layoutControl1.Controls.Add(this.textEdit_Pendente);
            this.layoutControl1.Controls.Add(this.textEdit_Sinal);
            this.layoutControl1.Controls.Add(this.textEdit_Troca);
            this.layoutControl1.Controls.Add(this.textEdit_Retencao);
            this.layoutControl1.Controls.Add(this.textEdit_Rebate);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Rebatido);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(760, 100);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Total
            // 
            this.textEdit_Total.Location = new System.Drawing.Point(4, 20);
            this.textEdit_Total.Name = "textEdit_Total";
            this.textEdit_Total.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Total.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Total.Size = new System.Drawing.Size(147, 20);
            this.textEdit_Total.StyleController = this.layoutControl1;
            this.textEdit_Total.TabIndex = 0;
            // 
            // textEdit_A_Vista
            // 
            this.textEdit_A_Vista.Location = new System.Drawing.Point(155, 20);
            this.textEdit_A_Vista.Name = "textEdit_A_Vista";
            this.textEdit_A_Vista.Size = new System.Drawing.Size(147, 20);
            this.textEdit_A_Vista.StyleController = this.layoutControl1;
            this.textEdit_A_Vista.TabIndex = 1;
            // 
            // textEdit_A_Prazo
            // 
            this.textEdit_A_Prazo.Location = new System.Drawing.Point(306, 20);
            this.textEdit_A_Prazo.Name = "textEdit_A_Prazo";
            this.textEdit_A_Prazo.Size = new System.Drawing.Size(147, 20);
            this.textEdit_A_Prazo.StyleController = this.layoutControl1;
            this.textEdit_A_Prazo.TabIndex = 2;
            // 
            // textEdit_Informado
            // 
            this.textEdit_Informado.Location = new System.Drawing.Point(457, 20);
            this.textEdit_Informado.Name = "textEdit_Informado";
            this.textEdit_Informado.Size = new System.Drawing.Size(147, 20);
            this.textEdit_Informado.StyleController = this.layoutControl1;
            this.textEdit_Informado.TabIndex = 3;
            // 
            // textEdit_Pendente
            // 
            this.textEdit_Pendente.Location = new System.Drawing.Point(608, 20);
            this.textEdit_Pendente.Name = "textEdit_Pendente";
            this.textEdit_Pendente.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Pendente.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Pendente.Size = new System.Drawing.Size(148, 20);
            this.textEdit_Pendente.StyleController = this.layoutControl1;
            this.textEdit_Pendente.TabIndex = 4;
            // 
            // textEdit_Sinal
            // 
            this.textEdit_Sinal.Location = new System.Drawing.Point(4, 60);
            this.textEdit_Sinal.Name = "textEdit_Sinal";
            this.textEdit_Sinal.Size = new System.Drawing.Size(147, 20);
            this.textEdit_Sinal.StyleController = this.layoutControl1;
            this.textEdit_Sinal.TabIndex = 5;
            // 
            // textEdit_Troca
            // 
            this.textEdit_Troca.Location = new System.Drawing.Point(155, 60);
            this.textEdit_Troca.Name = "textEdit_Troca";
            this.textEdit_Troca.Size = new System.Drawing.Size(147, 20);
            this.textEdit_Troca.StyleController = this.layoutControl1;
            this.textEdit_Troca.TabIndex = 6;
            // 
            // textEdit_Retencao
            // 
            this.textEdit_Retencao.Location = new System.Drawing.Point(306, 60);
            this.textEdit_Retencao.Name = "textEdit_Retencao";
            this.textEdit_Retencao.Size = new System.Drawing.Size(147, 20);
            this.textEdit_Retencao.StyleController = this.layoutControl1;
            this.textEdit_Retencao.TabIndex = 7;
            // 
            // textEdit_Rebate
            // 
            this.textEdit_Rebate.Location = new System.Drawing.Point(457, 60);
            this.textEdit_Rebate.Name = "textEdit_Rebate";
            this.textEdit_Rebate.Size = new System.Drawing.Size(147, 20);
            this.textEdit_Rebate.StyleController = this.layoutControl1;
            this.textEdit_Rebate.TabIndex = 8;
            // 
            // textEdit_Total_Rebatido
            // 
            this.textEdit_Total_Rebatido.Location = new System.Drawing.Point(608, 60);
            this.textEdit_Total_Rebatido.Name = "textEdit_Total_Rebatido";
            this.textEdit_Total_Rebatido.Size = new System.Drawing.Size(148, 20);
            this.textEdit_Total_Rebatido.StyleController = this.layoutControl1;
            this.textEdit_Total_Rebatido.TabIndex = 9;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Total,
            this.layoutControlItem_A_Vista,
            this.layoutControlItem_A_Prazo,
            this.layoutControlItem_Informado,
            this.layoutControlItem_Pendente,
            this.layoutControlItem_Sinal,
            this.layoutControlItem_Troca,
            this.layoutControlItem_Retencao,
            this.layoutControlItem_Rebate,
            this.layoutControlItem_Total_Rebatido});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 0);
            this.Root.Size = new System.Drawing.Size(760, 100);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Total
            // 
            this.layoutControlItem_Total.Control = this.textEdit_Total;
            this.layoutControlItem_Total.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Total.Name = "layoutControlItem_Total";
            this.layoutControlItem_Total.Size = new System.Drawing.Size(151, 40);
            this.layoutControlItem_Total.Text = "Total";
            this.layoutControlItem_Total.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Total.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_A_Vista
            // 
            this.layoutControlItem_A_Vista.Control = this.textEdit_A_Vista;
            this.layoutControlItem_A_Vista.Location = new System.Drawing.Point(151, 0);
            this.layoutControlItem_A_Vista.Name = "layoutControlItem_A_Vista";
            this.layoutControlItem_A_Vista.Size = new System.Drawing.Size(151, 40);
            this.layoutControlItem_A_Vista.Text = "À Vista";
            this.layoutControlItem_A_Vista.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_A_Vista.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_A_Prazo
            // 
            this.layoutControlItem_A_Prazo.Control = this.textEdit_A_Prazo;
            this.layoutControlItem_A_Prazo.Location = new System.Drawing.Point(302, 0);
            this.layoutControlItem_A_Prazo.Name = "layoutControlItem_A_Prazo";
            this.layoutControlItem_A_Prazo.Size = new System.Drawing.Size(151, 40);
            this.layoutControlItem_A_Prazo.Text = "A Prazo";
            this.layoutControlItem_A_Prazo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_A_Prazo.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Informado
            // 
            this.layoutControlItem_Informado.Control = this.textEdit_Informado;
            this.layoutControlItem_Informado.Location = new System.Drawing.Point(453, 0);
            this.layoutControlItem_Informado.Name = "layoutControlItem_Informado";
            this.layoutControlItem_Informado.Size = new System.Drawing.Size(151, 40);
            this.layoutControlItem_Informado.Text = "Recebimento Informado";
            this.layoutControlItem_Informado.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Informado.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Pendente
            // 
            this.layoutControlItem_Pendente.Control = this.textEdit_Pendente;
            this.layoutControlItem_Pendente.Location = new System.Drawing.Point(604, 0);
            this.layoutControlItem_Pendente.Name = "layoutControlItem_Pendente";
            this.layoutControlItem_Pendente.Size = new System.Drawing.Size(152, 40);
            this.layoutControlItem_Pendente.Text = "Pendente";
            this.layoutControlItem_Pendente.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Pendente.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Sinal
            // 
            this.layoutControlItem_Sinal.Control = this.textEdit_Sinal;
            this.layoutControlItem_Sinal.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem_Sinal.Name = "layoutControlItem_Sinal";
            this.layoutControlItem_Sinal.Size = new System.Drawing.Size(151, 58);
            this.layoutControlItem_Sinal.Text = "Crédito de Sinal";
            this.layoutControlItem_Sinal.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Sinal.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Troca
            // 
            this.layoutControlItem_Troca.Control = this.textEdit_Troca;
            this.layoutControlItem_Troca.Location = new System.Drawing.Point(151, 40);
            this.layoutControlItem_Troca.Name = "layoutControlItem_Troca";
            this.layoutControlItem_Troca.Size = new System.Drawing.Size(151, 58);
            this.layoutControlItem_Troca.Text = "Crédito de Troca";
            this.layoutControlItem_Troca.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Troca.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Retencao
            // 
            this.layoutControlItem_Retencao.Control = this.textEdit_Retencao;
            this.layoutControlItem_Retencao.Location = new System.Drawing.Point(302, 40);
            this.layoutControlItem_Retencao.Name = "layoutControlItem_Retencao";
            this.layoutControlItem_Retencao.Size = new System.Drawing.Size(151, 58);
            this.layoutControlItem_Retencao.Text = "Retenção na Fonte";
            this.layoutControlItem_Retencao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Retencao.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Rebate
            // 
            this.layoutControlItem_Rebate.Control = this.textEdit_Rebate;
            this.layoutControlItem_Rebate.Location = new System.Drawing.Point(453, 40);
            this.layoutControlItem_Rebate.Name = "layoutControlItem_Rebate";
            this.layoutControlItem_Rebate.Size = new System.Drawing.Size(151, 58);
            this.layoutControlItem_Rebate.Text = "Rebate";
            this.layoutControlItem_Rebate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Rebate.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Total_Rebatido
            // 
            this.layoutControlItem_Total_Rebatido.Control = this.textEdit_Total_Rebatido;
            this.layoutControlItem_Total_Rebatido.Location = new System.Drawing.Point(604, 40);
            this.layoutControlItem_Total_Rebatido.Name = "layoutControlItem_Total_Rebatido";
            this.layoutControlItem_Total_Rebatido.Size = new System.Drawing.Size(152, 58);
            this.layoutControlItem_Total_Rebatido.Text = "Total Rebatido";
            this.layoutControlItem_Total_Rebatido.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Total_Rebatido.TextSize = new System.Drawing.Size(115, 13);
            // 
            // uscFechamento_Venda_Totais
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscFechamento_Venda_Totais";
            this.Size = new System.Drawing.Size(760, 100);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_A_Vista.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_A_Prazo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Informado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pendente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Sinal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Troca.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retencao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Rebate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Rebatido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_A_Vista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_A_Prazo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Informado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pendente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Troca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Rebate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Rebatido)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total;
        private DevExpress.XtraEditors.TextEdit textEdit_A_Vista;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_A_Vista;
        private DevExpress.XtraEditors.TextEdit textEdit_A_Prazo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_A_Prazo;
        private DevExpress.XtraEditors.TextEdit textEdit_Informado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Informado;
        private DevExpress.XtraEditors.TextEdit textEdit_Pendente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pendente;
        private DevExpress.XtraEditors.TextEdit textEdit_Sinal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Sinal;
        private DevExpress.XtraEditors.TextEdit textEdit_Troca;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Troca;
        private DevExpress.XtraEditors.TextEdit textEdit_Retencao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Retencao;
        private DevExpress.XtraEditors.TextEdit textEdit_Rebate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Rebate;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Rebatido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Rebatido;
    }
}
