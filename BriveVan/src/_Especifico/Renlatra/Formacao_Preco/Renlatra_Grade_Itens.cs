/*
 * Adds a grand-total footer to the NET cost column, Campo_Livre_01, that sums quantity times NET
 * cost per row instead of the column's plain values, only when Especifico_Renlatra is on.
 * Ligar_Subtotal_Custo_NET adds the custom summary item and hooks Calcular. The grid then calls
 * Calcular at Start, once per row with Calculate, and at Finalize.
 */
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Linq;

namespace BriveVan._Especifico.Renlatra.Formacao_Preco
{
    public static class Renlatra_Grade_Itens
    {
        private const string cntCAMPO_CUSTO_NET = "Campo_Livre_01";
        private const string cntCAMPO_QUANTIDADE = "Quantidade";

        public static void Ligar_Subtotal_Custo_NET(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            if (view == null || !BriveVan.Negocios.Vendas.Venda_Documento<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>.Especifico_Renlatra)
            {
                return;
            }

            var col = view.Columns[cntCAMPO_CUSTO_NET];

            if (col == null)
            {
                return;
            }

            // Checks for an existing Custom summary so repeated calls do not stack duplicate
            // footers.
            if (!col.Summary.Cast<GridSummaryItem>().Any(s => s.SummaryType == DevExpress.Data.SummaryItemType.Custom))
            {
                col.Summary.Add(new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, cntCAMPO_CUSTO_NET, "{0:N2}"));
            }

            // Removing the handler before adding it keeps a single subscription when this runs
            // again on the same view.
            view.CustomSummaryCalculate -= Calcular;
            view.CustomSummaryCalculate += Calcular;
        }

        /// <summary>
        /// Static running total, shared by every view hooked to Calcular and reset at each Start.
        /// </summary>
        private static decimal mySoma;

        private static void Calcular(object sender, CustomSummaryEventArgs e)
        {
            var item = e.Item as GridSummaryItem;

            // Ignores group summaries and any other summary item, so only this column's custom
            // total is computed here.
            if (!e.IsTotalSummary || item == null || item.SummaryType != DevExpress.Data.SummaryItemType.Custom || item.FieldName != cntCAMPO_CUSTO_NET)
            {
                return;
            }

            switch (e.SummaryProcess)
            {
                case CustomSummaryProcess.Start:

                    mySoma = 0m;

                    break;

                case CustomSummaryProcess.Calculate:

                    var qtdeObj = (sender as GridView)?.GetRowCellValue(e.RowHandle, cntCAMPO_QUANTIDADE);

                    // Null or DBNull values count as zero. For example, rows with quantity 2 and
                    // cost 10.50 plus quantity null and cost 5 total 21.00.
                    decimal qtde = qtdeObj == null || qtdeObj is DBNull ? 0m : Convert.ToDecimal(qtdeObj);

                    decimal custoNet = e.FieldValue == null || e.FieldValue is DBNull ? 0m : Convert.ToDecimal(e.FieldValue);

                    mySoma += qtde * custoNet;

                    break;

                case CustomSummaryProcess.Finalize:

                    e.TotalValue = mySoma;

                    break;
            }
        }
    }
}
