namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    partial class frmCaixa_Recebimento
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
            this.uscCaixa_Recebimento_Formas1 = new uscCaixa_Recebimento_Formas();
            this.uscCaixa_Recebimento_Totais1 = new uscCaixa_Recebimento_Totais();
            this.uscCaixa_Recebimento_Cartao1 = new uscCaixa_Recebimento_Cartao();
            this.uscCaixa_Recebimento_Vale1 = new uscCaixa_Recebimento_Vale();
            this.SuspendLayout();
            // 
            // uscCaixa_Recebimento_Formas1
            // 
            this.uscCaixa_Recebimento_Formas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscCaixa_Recebimento_Formas1.Location = new System.Drawing.Point(0, 70);
            this.uscCaixa_Recebimento_Formas1.Name = "uscCaixa_Recebimento_Formas1";
            this.uscCaixa_Recebimento_Formas1.Size = new System.Drawing.Size(760, 350);
            this.uscCaixa_Recebimento_Formas1.TabIndex = 0;
            // 
            // uscCaixa_Recebimento_Totais1
            // 
            this.uscCaixa_Recebimento_Totais1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uscCaixa_Recebimento_Totais1.Location = new System.Drawing.Point(0, 0);
            this.uscCaixa_Recebimento_Totais1.Name = "uscCaixa_Recebimento_Totais1";
            this.uscCaixa_Recebimento_Totais1.Size = new System.Drawing.Size(760, 70);
            this.uscCaixa_Recebimento_Totais1.TabIndex = 1;
            this.uscCaixa_Recebimento_Totais1.TabStop = false;
            // 
            // uscCaixa_Recebimento_Cartao1
            // 
            this.uscCaixa_Recebimento_Cartao1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uscCaixa_Recebimento_Cartao1.Location = new System.Drawing.Point(0, 420);
            this.uscCaixa_Recebimento_Cartao1.Name = "uscCaixa_Recebimento_Cartao1";
            this.uscCaixa_Recebimento_Cartao1.Size = new System.Drawing.Size(760, 150);
            this.uscCaixa_Recebimento_Cartao1.TabIndex = 2;
            // 
            // uscCaixa_Recebimento_Vale1
            // 
            this.uscCaixa_Recebimento_Vale1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uscCaixa_Recebimento_Vale1.Location = new System.Drawing.Point(0, 365);
            this.uscCaixa_Recebimento_Vale1.Name = "uscCaixa_Recebimento_Vale1";
            this.uscCaixa_Recebimento_Vale1.Size = new System.Drawing.Size(760, 55);
            this.uscCaixa_Recebimento_Vale1.TabIndex = 3;
            this.uscCaixa_Recebimento_Vale1.Visible = false;
            // 
            // frmCaixa_Recebimento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 570);
            this.Controls.Add(this.uscCaixa_Recebimento_Formas1);
            this.Controls.Add(this.uscCaixa_Recebimento_Vale1);
            this.Controls.Add(this.uscCaixa_Recebimento_Cartao1);
            this.Controls.Add(this.uscCaixa_Recebimento_Totais1);
            this.Name = "frmCaixa_Recebimento";
            this.Text = "Recebimento no Caixa";
            this.ResumeLayout(false);
        }

        private uscCaixa_Recebimento_Formas uscCaixa_Recebimento_Formas1;
        private uscCaixa_Recebimento_Totais uscCaixa_Recebimento_Totais1;
        private uscCaixa_Recebimento_Cartao uscCaixa_Recebimento_Cartao1;
        private uscCaixa_Recebimento_Vale uscCaixa_Recebimento_Vale1;
    }
}
