/*
 * Draws a pie chart of the children of the focused TreeList node, or of its parent when the
 * focused node is a leaf, under a title and a date-range subtitle. Column indexes select each
 * slice's label and value.
 */
using System;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraCharts;

namespace BriveVan.Financeiro
{
    static class clsApuracao_Financeira_Chart
    {

        #region Procedimentos

        public static void Atualizar_Grafico(TreeList objTreeList_Control, ChartControl objChartControl, string sTitulo_Chart, int iIndex_Nome_Valor, int iIndex_Valor, DateTime dData_Inicial, DateTime dData_Final)
        {
            
            ChartTitle objTitle = new ChartTitle();
            ChartTitle objTitle_2 = new ChartTitle();

            // Series and titles are cleared before the early returns, so having no focus or
            // focusing a root leaf leaves the chart empty.
            objChartControl.Series.Clear();
            objChartControl.Titles.Clear();

            if (objTreeList_Control.FocusedNode == null) return;
                        
            TreeListNode objNode = objTreeList_Control.FocusedNode;
            if (objNode.Nodes.Count == 0) objNode = objNode.ParentNode;

            if (objNode == null) return;

            objTitle.Text = sTitulo_Chart;
            objTitle.Font = new System.Drawing.Font(objTitle.Font.FontFamily, 12);
            objChartControl.Titles.Add(objTitle);

            objTitle_2.Text = string.Format("De {0} a {1}", dData_Inicial.ToString("dd/MM/yyyy"), dData_Final.ToString("dd/MM/yyyy"));
            objTitle_2.Font = new System.Drawing.Font(objTitle_2.Font.FontFamily, 10);
            objChartControl.Titles.Add(objTitle_2);

            objChartControl.Series.Add("Análise", ViewType.Pie);

            Series objSeries = objChartControl.GetSeriesByName("Análise");
            // {A} is the slice label and {V:c2} its value as currency.
            objSeries.LegendTextPattern = "{A} | {V:c2}";

            foreach (TreeListNode obj in objNode.Nodes)
            {
                // One slice per child: the label comes from column iIndex_Nome_Valor and the value
                // is passed as the text of column iIndex_Valor.
                SeriesPoint objSeriesPoint = new SeriesPoint(obj[iIndex_Nome_Valor].ToString(), new object[] { obj[iIndex_Valor].ToString() });
                objSeries.Points.Add(objSeriesPoint);
            }
        }

        #endregion

    }
}
