using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace BriveVan.Componentes.CALTARIXPivotTable
{
    /// <summary>The chart tab of CALTARIXPivotTable: a chart the table binds to its pivot grid.</summary>
    public class uscConsulta_Pivot_Grafico : UserControl
    {
        public ChartControl ChartControl_Consulta { get; } = new ChartControl { Dock = DockStyle.Fill, Name = "chartControl_Consulta" };

        public uscConsulta_Pivot_Grafico()
        {
            Controls.Add(ChartControl_Consulta);
        }
    }
}
