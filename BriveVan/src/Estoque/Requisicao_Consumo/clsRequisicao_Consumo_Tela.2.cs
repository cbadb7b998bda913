/*
 * Hides DevExpress grid columns whose rows all share one value and lists those values in a label
 * instead. It restores such columns once their rows differ again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    // ===================================================================
    //  Helpers estáticos para Requisição de Consumo
    // ===================================================================
    static class clsRequisicao_Consumo_Tela
    {
        /// <summary>Oculta colunas com valor único no grid e exibe o valor no rótulo.</summary>
        public static void Resumir_Colunas_Unicas(GridView objGridView, DevExpress.XtraEditors.LabelControl objRotulo, params GridColumn[] Colunas)
        {
            List<String> objSomenteUm = new List<String>();

            foreach (GridColumn objColuna in Colunas)
            {
                // Records the column's original position only the first time, so a later restore
                // puts it back where it was.
                if (objColuna.Tag == null)
                    objColuna.Tag = objColuna.VisibleIndex;

                List<String> objValores = new List<String>();

                for (int i = 0; i < objGridView.DataRowCount; i++)
                {
                    // Null cells become an empty string, and values are compared after trimming,
                    // so " A" and "A" count as one value.
                    String strValor = Convert.ToString(objGridView.GetRowCellValue(i, objColuna)).Trim();
                    if (!objValores.Contains(strValor)) objValores.Add(strValor);
                }

                // If every row of column Loja holds "01", the column is hidden and "Loja: 01" goes
                // into the label. A grid with no rows matches neither branch, so columns keep
                // their state.
                if (objValores.Count == 1) // Só tiver um valor
                {
                    objColuna.Visible = false;
                    // A single blank value still hides the column but adds nothing to the label.
                    if (!string.IsNullOrWhiteSpace(objValores[0]))
                        objSomenteUm.Add(objColuna.GetCaption() + ": " + objValores[0]);
                }
                else if (!objColuna.Visible) // Volta se houver vários
                {
                    objColuna.Visible = true;
                    objColuna.VisibleIndex = (int)objColuna.Tag;
                }
            }

            if (objRotulo != null)
            {
                // Entries are joined with five spaces, and the label is hidden when no column was
                // summarized.
                objRotulo.Text = String.Join("     ", objSomenteUm);
                objRotulo.Visible = (objSomenteUm.Count > 0);
            }
        }
    }
}
