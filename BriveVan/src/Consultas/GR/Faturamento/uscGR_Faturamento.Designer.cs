using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Consultas.GR.Faturamento
{
    public partial class uscGR_Faturamento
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(912, 680);
            this.caltarixMenu_Navegacao.TabIndex = 0;
            // 
            // uscGR_Faturamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Name = "uscGR_Faturamento";
            this.Size = new System.Drawing.Size(912, 680);
            this.ResumeLayout(false);

        }

        #endregion
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private uscGR_Faturamento_Metas_Evolucao_Mensal myGR_Faturamento_Metas_Evolucao_Mensal;
        private uscGR_Curva_ABC_Visitas_Painel myGR_Curva_ABC_Visitas_Painel;
        private uscGR_Orcamentos_Painel myGR_Orcamentos_Painel;
        private Financeiro.uscGR_Financeiro_Competencia_Evolucao_Mensal myGR_Financeiro_Competencia_Evolucao_Mensal;

        #region Propriedades.

        public uscGR_Faturamento_Metas_Evolucao_Mensal GR_Faturamento_Metas_Evolucao_Mensal
        {
            get
            {
                return this.myGR_Faturamento_Metas_Evolucao_Mensal;
            }
        }
        public uscGR_Curva_ABC_Visitas_Painel GR_Curva_ABC_Visitas_Painel
        {
            get
            {
                return this.myGR_Curva_ABC_Visitas_Painel;
            }
        }
        public uscGR_Orcamentos_Painel GR_Orcamentos_Painel
        {
            get
            {
                return this.myGR_Orcamentos_Painel;
            }
        }
        public Financeiro.uscGR_Financeiro_Competencia_Evolucao_Mensal GR_Financeiro_Competencia_Evolucao_Mensal
        {
            get
            {
                return this.myGR_Financeiro_Competencia_Evolucao_Mensal;
            }
        }


        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        public Objetos.clsVendedor Vendedor { get; set; } = null;
        public Objetos.clsGR_Meta GR_Meta { get; set; } = null;
        public DevExpress.XtraBars.Ribbon.RibbonPage RibbonPage { get; set; } = null;

        #endregion

    }
}
