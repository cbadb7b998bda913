/*
 * Sums a column over a node's child nodes by running the tree list's sum-summary operation locally
 * on node.Nodes, and returns the total converted to a double.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtTreeList
    {
        public static double CALTARIX_Pegar_Total_Recursivo(this TreeListNode node, TreeListColumn coluna)
        {
            TreeListOperationCalcSummarySum objSum = new TreeListOperationCalcSummarySum(coluna, SummaryItemType.Sum, true, false);
            node.TreeList.NodesIterator.DoLocalOperation(objSum, node.Nodes);

            return Convert.ToDouble(objSum.Result);
        }

    }
}
