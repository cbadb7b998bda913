using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    /// <summary>Shows a chart (a copy the caller loads into Controle_ChartControl) with its toolbar of print and export.</summary>
    public class frmGenerico_ChartControl : XtraForm
    {
        private readonly ToolStrip toolStrip_Grafico = new ToolStrip { Dock = DockStyle.Top, Name = "toolStrip_Grafico" };

        public DevExpress.XtraCharts.ChartControl Controle_ChartControl { get; } = new DevExpress.XtraCharts.ChartControl { Dock = DockStyle.Fill, Name = "chartControl_Grafico" };

        public frmGenerico_ChartControl()
        {
            toolStrip_Grafico.Items.Add("Imprimir", null, (s, e) => Controle_ChartControl.ShowRibbonPrintPreview());
            Controls.Add(Controle_ChartControl);
            Controls.Add(toolStrip_Grafico);
            Size = new System.Drawing.Size(800, 560);
            StartPosition = FormStartPosition.CenterParent;
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this, true);
        }

        /// <summary>Hides the toolbar, leaving the chart to be looked at only.</summary>
        public void Desabilitar_Toolbar()
        {
            toolStrip_Grafico.Visible = false;
        }
    }
}
