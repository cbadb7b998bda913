/*
 * Redraws a pie chart from a TreeList, with one slice for each child of the focused node, or of
 * its parent when the focused node has no children. Two titles are set, the caller's text and the
 * period in dd/MM/yyyy form, and each child's label and value are read from the column indices the
 * caller passes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace BriveVan.Financeiro
{
    internal static class clsApuracao_Financeira_Chart
    {
        public static void Atualizar_Grafico(
            DevExpress.XtraTreeList.TreeList objTreeList_Control,
            DevExpress.XtraCharts.ChartControl objChartControl,
            string sTitulo_Chart,
            int iIndex_Nome_Valor,
            int iIndex_Valor,
            DateTime dData_Inicial, 
            DateTime dData_Final)
        {
            DevExpress.XtraCharts.ChartTitle objTitulo_Chart = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.ChartTitle objTitulo_Chart_Periodo = new DevExpress.XtraCharts.ChartTitle();
            TreeListNode objNode_Pai;

            // Series and titles are cleared before the checks, so an early return leaves an empty
            // chart.
            objChartControl.Series.Clear();
            objChartControl.Titles.Clear();

            if (objTreeList_Control.FocusedNode == null)
            {
                return;
            }

            objNode_Pai = objTreeList_Control.FocusedNode;
            // A leaf focus charts its siblings. A root with no children has no parent, and the
            // next check returns for it.
            if (objNode_Pai.Nodes.Count == 0)
            {
                objNode_Pai = objNode_Pai.ParentNode;
            }

            if (objNode_Pai == null)
            {
                return;
            }

            objTitulo_Chart.Text = sTitulo_Chart;
            objTitulo_Chart.Font = new Font(objTitulo_Chart.Font.FontFamily, 12);
            objChartControl.Titles.Add(objTitulo_Chart);            

            objTitulo_Chart_Periodo.Text = string.Format("De {0} a {1}", dData_Inicial.ToString("dd/MM/yyyy"), dData_Final.ToString("dd/MM/yyyy"));
            objTitulo_Chart_Periodo.Font = new Font(objTitulo_Chart_Periodo.Font.FontFamily, 10);
            objChartControl.Titles.Add(objTitulo_Chart_Periodo);
            
            objChartControl.Series.Add("Análise", ViewType.Pie);
            DevExpress.XtraCharts.Series objSerie = objChartControl.GetSeriesByName("Análise");                     
            // The legend shows each slice's argument and its value in "c2" currency.
            objSerie.LegendTextPattern = "{A} | {V:c2}";

            foreach (TreeListNode objFilho in objNode_Pai.Nodes)
            {                
                // The argument and the value are both passed as the cells' ToString text.
                DevExpress.XtraCharts.SeriesPoint objPonto = new DevExpress.XtraCharts.SeriesPoint(objFilho[iIndex_Nome_Valor].ToString(), objFilho[iIndex_Valor].ToString());
                objSerie.Points.Add(objPonto);
            }
        }
    }
}
