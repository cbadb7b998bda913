using System.Windows.Forms;
using DevExpress.XtraTab;
namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos.Detalhe
{
    public partial class frmCALTARIX_Contrato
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            xtraTabControl_Contrato = new XtraTabControl();
            xtraTabPage_Geral = new XtraTabPage();
            xtraTabPage_Faturamento = new XtraTabPage();
            uscFaturamento = new uscCALTARIX_Contrato_Faturamento();
            uscGeral = new uscCALTARIX_Contrato_Geral();
            xtraTabPage_Eventos = new XtraTabPage();
            uscEventos = new uscCALTARIX_Contrato_Eventos();
            xtraTabPage_Locais = new XtraTabPage();
            uscLocais = new uscCALTARIX_Contrato_Locais();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Contrato).BeginInit();
            xtraTabControl_Contrato.SuspendLayout();
            xtraTabPage_Geral.SuspendLayout();
            xtraTabPage_Faturamento.SuspendLayout();
            xtraTabPage_Eventos.SuspendLayout();
            xtraTabPage_Locais.SuspendLayout();
            SuspendLayout();
            // 
            // xtraTabControl_Contrato
            // 
            xtraTabControl_Contrato.Dock = DockStyle.Fill;
            xtraTabControl_Contrato.Location = new System.Drawing.Point(0, 0);
            xtraTabControl_Contrato.Name = "xtraTabControl_Contrato";
            xtraTabControl_Contrato.SelectedTabPage = xtraTabPage_Geral;
            xtraTabControl_Contrato.Size = new System.Drawing.Size(900, 460);
            xtraTabControl_Contrato.TabIndex = 0;
            // 
            // xtraTabPage_Faturamento
            // 
            xtraTabPage_Faturamento.Controls.Add(uscFaturamento);
            xtraTabPage_Faturamento.Name = "xtraTabPage_Faturamento";
            xtraTabPage_Faturamento.Size = new System.Drawing.Size(894, 432);
            xtraTabPage_Faturamento.Text = "Faturamento";
            // 
            // uscFaturamento
            // 
            uscFaturamento.Dock = DockStyle.Fill;
            uscFaturamento.Location = new System.Drawing.Point(0, 0);
            uscFaturamento.Name = "uscFaturamento";
            uscFaturamento.Size = new System.Drawing.Size(894, 432);
            uscFaturamento.TabIndex = 0;
            // 
            // xtraTabControl_Contrato.TabPages
            // 
            xtraTabControl_Contrato.TabPages.AddRange(new XtraTabPage[] { xtraTabPage_Geral, xtraTabPage_Faturamento, xtraTabPage_Eventos, xtraTabPage_Locais });
            // 
            // xtraTabPage_Geral
            // 
            xtraTabPage_Geral.Controls.Add(uscGeral);
            xtraTabPage_Geral.Name = "xtraTabPage_Geral";
            xtraTabPage_Geral.Size = new System.Drawing.Size(894, 432);
            xtraTabPage_Geral.Text = "Dados Gerais";
            // 
            // uscGeral
            // 
            uscGeral.Dock = DockStyle.Fill;
            uscGeral.Location = new System.Drawing.Point(0, 0);
            uscGeral.Name = "uscGeral";
            uscGeral.Size = new System.Drawing.Size(894, 432);
            uscGeral.TabIndex = 0;
            // 
            // xtraTabPage_Eventos
            // 
            xtraTabPage_Eventos.Controls.Add(uscEventos);
            xtraTabPage_Eventos.Name = "xtraTabPage_Eventos";
            xtraTabPage_Eventos.Size = new System.Drawing.Size(894, 432);
            xtraTabPage_Eventos.Text = "Eventos";
            // 
            // uscEventos
            // 
            uscEventos.Dock = DockStyle.Fill;
            uscEventos.Location = new System.Drawing.Point(0, 0);
            uscEventos.Name = "uscEventos";
            uscEventos.Size = new System.Drawing.Size(894, 432);
            uscEventos.TabIndex = 0;
            // 
            // xtraTabPage_Locais
            // 
            xtraTabPage_Locais.Controls.Add(uscLocais);
            xtraTabPage_Locais.Name = "xtraTabPage_Locais";
            xtraTabPage_Locais.Size = new System.Drawing.Size(894, 432);
            xtraTabPage_Locais.Text = "Locais de Atendimento";
            // 
            // uscLocais
            // 
            uscLocais.Dock = DockStyle.Fill;
            uscLocais.Location = new System.Drawing.Point(0, 0);
            uscLocais.Name = "uscLocais";
            uscLocais.Size = new System.Drawing.Size(894, 432);
            uscLocais.TabIndex = 0;
            // 
            // frmCALTARIX_Contrato
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(900, 460);
            Controls.Add(xtraTabControl_Contrato);
            Name = "frmCALTARIX_Contrato";
            Text = "Contrato";
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Contrato).EndInit();
            xtraTabControl_Contrato.ResumeLayout(false);
            xtraTabPage_Geral.ResumeLayout(false);
            xtraTabPage_Faturamento.ResumeLayout(false);
            xtraTabPage_Eventos.ResumeLayout(false);
            xtraTabPage_Locais.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private XtraTabControl xtraTabControl_Contrato;
        private XtraTabPage xtraTabPage_Geral;
        private XtraTabPage xtraTabPage_Faturamento;
        private uscCALTARIX_Contrato_Faturamento uscFaturamento;
        private uscCALTARIX_Contrato_Geral uscGeral;
        private XtraTabPage xtraTabPage_Eventos;
        private uscCALTARIX_Contrato_Eventos uscEventos;
        private XtraTabPage xtraTabPage_Locais;
        private uscCALTARIX_Contrato_Locais uscLocais;
    }
}
