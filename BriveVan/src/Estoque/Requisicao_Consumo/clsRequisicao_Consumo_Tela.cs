/*
 * Hides grid columns whose value is the same on every data row and shows those values in a label
 * as "Caption: value" pairs separated by five spaces. A column's first visible index is kept in
 * its Tag so a column hidden earlier returns to that position once its values differ again. A
 * blank shared value hides the column without adding text.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraGantt;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    internal static class clsRequisicao_Consumo_Tela
    {
        public static void Resumir_Colunas_Unicas(GridView objGridView, LabelControl objRotulo, params GridColumn[] Colunas)
        {
            List<string> lstFixos = new List<string>();
            foreach (GridColumn objColuna in Colunas)
            {
                // The Tag is set only once, so later calls keep the original index.
                if (objColuna.Tag == null) objColuna.Tag = objColuna.VisibleIndex;
                List<string> lstValores = new List<string>();
                for (int i = 0; i < objGridView.DataRowCount; i++)
                {
                    string sValor = System.Convert.ToString(objGridView.GetRowCellValue(i, objColuna)).Trim();
                    if (!lstValores.Contains(sValor)) lstValores.Add(sValor);
                }
                // With no data rows the list is empty, so a hidden column is shown again.
                if (lstValores.Count == 1)
                {
                    objColuna.Visible = false;
                    if (!string.IsNullOrWhiteSpace(lstValores[0])) lstFixos.Add(objColuna.GetCaption() + ": " + lstValores[0]);
                }
                else if (!objColuna.Visible)
                {
                    objColuna.Visible = true;
                    objColuna.VisibleIndex = (int)objColuna.Tag;
                }
            }
            if (objRotulo != null)
            {
                objRotulo.Text = string.Join("     ", lstFixos);
                objRotulo.Visible = lstFixos.Count > 0;
            }
        }
    }
}
