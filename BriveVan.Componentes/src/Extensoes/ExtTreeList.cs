/*
 * Sums coluna over the nodes under node by running a DevExpress sum operation on node.Nodes, and
 * returns the result as a double.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System;

namespace BriveVan.Componentes.Extensoes {
    public static class ExtTreeList {

        public static double CALTARIX_Pegar_Total_Recursivo(this TreeListNode node, TreeListColumn coluna) {

            var op = new TreeListOperationCalcSummarySum(coluna, SummaryItemType.Sum, true, false);
            node.TreeList.NodesIterator.DoLocalOperation(op, node.Nodes);

            return Convert.ToDouble(op.Result);
        }
    }
}
