namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    partial class uscNota_Fiscal_Propria_Inclusao_Cobranca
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
            this.panelControl_Endereco = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Rodape = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Plano = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Plano_Contas = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
            this.labelControl_Observacoes_Fatura = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Observacoes_Fatura = new DevExpress.XtraEditors.TextEdit();
            this.panelControl_Duplicatas = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Endereco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rodape)).BeginInit();
            this.panelControl_Rodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes_Fatura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Duplicatas)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Endereco
            // 
            this.panelControl_Endereco.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Endereco.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl_Endereco.Location = new System.Drawing.Point(600, 0);
            this.panelControl_Endereco.Name = "panelControl_Endereco";
            this.panelControl_Endereco.Size = new System.Drawing.Size(400, 480);
            this.panelControl_Endereco.TabIndex = 2;
            // 
            // panelControl_Rodape
            // 
            this.panelControl_Rodape.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Rodape.Controls.Add(this.labelControl_Plano);
            this.panelControl_Rodape.Controls.Add(this.caltarixFiltro_Plano_Contas);
            this.panelControl_Rodape.Controls.Add(this.labelControl_Observacoes_Fatura);
            this.panelControl_Rodape.Controls.Add(this.textEdit_Observacoes_Fatura);
            this.panelControl_Rodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Rodape.Location = new System.Drawing.Point(0, 380);
            this.panelControl_Rodape.Name = "panelControl_Rodape";
            this.panelControl_Rodape.Size = new System.Drawing.Size(600, 100);
            this.panelControl_Rodape.TabIndex = 1;
            // 
            // labelControl_Plano
            // 
            this.labelControl_Plano.Location = new System.Drawing.Point(8, 8);
            this.labelControl_Plano.Name = "labelControl_Plano";
            this.labelControl_Plano.Size = new System.Drawing.Size(200, 13);
            this.labelControl_Plano.TabIndex = 0;
            this.labelControl_Plano.Text = "Plano de Contas das Duplicatas:";
            // 
            // caltarixFiltro_Plano_Contas
            // 
            this.caltarixFiltro_Plano_Contas.Location = new System.Drawing.Point(8, 24);
            this.caltarixFiltro_Plano_Contas.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Plano_Contas.Name = "caltarixFiltro_Plano_Contas";
            this.caltarixFiltro_Plano_Contas.Size = new System.Drawing.Size(420, 20);
            this.caltarixFiltro_Plano_Contas.TabIndex = 1;
            // 
            // labelControl_Observacoes_Fatura
            // 
            this.labelControl_Observacoes_Fatura.Location = new System.Drawing.Point(8, 52);
            this.labelControl_Observacoes_Fatura.Name = "labelControl_Observacoes_Fatura";
            this.labelControl_Observacoes_Fatura.Size = new System.Drawing.Size(200, 13);
            this.labelControl_Observacoes_Fatura.TabIndex = 2;
            this.labelControl_Observacoes_Fatura.Text = "Observação da Fatura:";
            // 
            // textEdit_Observacoes_Fatura
            // 
            this.textEdit_Observacoes_Fatura.Location = new System.Drawing.Point(8, 68);
            this.textEdit_Observacoes_Fatura.Name = "textEdit_Observacoes_Fatura";
            this.textEdit_Observacoes_Fatura.Size = new System.Drawing.Size(420, 20);
            this.textEdit_Observacoes_Fatura.TabIndex = 3;
            // 
            // panelControl_Duplicatas
            // 
            this.panelControl_Duplicatas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Duplicatas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Duplicatas.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Duplicatas.Name = "panelControl_Duplicatas";
            this.panelControl_Duplicatas.Size = new System.Drawing.Size(600, 380);
            this.panelControl_Duplicatas.TabIndex = 0;
            // 
            // uscNota_Fiscal_Propria_Inclusao_Cobranca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl_Duplicatas);
            this.Controls.Add(this.panelControl_Rodape);
            this.Controls.Add(this.panelControl_Endereco);
            this.Name = "uscNota_Fiscal_Propria_Inclusao_Cobranca";
            this.Size = new System.Drawing.Size(1000, 480);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Endereco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rodape)).EndInit();
            this.panelControl_Rodape.ResumeLayout(false);
            this.panelControl_Rodape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes_Fatura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Duplicatas)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl_Endereco;
        private DevExpress.XtraEditors.PanelControl panelControl_Rodape;
        private DevExpress.XtraEditors.LabelControl labelControl_Plano;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas;
        private DevExpress.XtraEditors.LabelControl labelControl_Observacoes_Fatura;
        private DevExpress.XtraEditors.TextEdit textEdit_Observacoes_Fatura;
        private DevExpress.XtraEditors.PanelControl panelControl_Duplicatas;
    }
}
