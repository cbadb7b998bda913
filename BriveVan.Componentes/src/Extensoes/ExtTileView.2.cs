/*
 * Extension methods that read and set the selection of a DevExpress TileView by the value of one
 * field. The readers take the rows from GetSelectedRows, keep only non-negative row handles, and
 * fall back to the focused row when nothing is selected. CALTARIX_Pegar_Chaves_SQL_IN builds on
 * CALTARIX_Pegar_Chaves to join those keys into one comma-separated string. CALTARIX_Marcar_Chaves
 * works the other way, selecting each row whose field text is in a given list.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtTileView
    {
        #region "CALTARIX_Pegar_Chaves"
        /// <summary>
        /// Returns the field's text for each selected row in selection order, with duplicates kept.
        /// With bApenasMarcadas true, an empty selection gives an empty list instead of the focused
        /// row's key.
        /// </summary>
        public static List<string> CALTARIX_Pegar_Chaves(this TileView objGridView, string sCampo_ID, bool bApenasMarcadas = false)
        {
            int[] Rows = objGridView.GetSelectedRows();
            List<string> Lista = new List<string>();
            if (Rows.Length > 0)
            {
                for (int y = 0; y < Rows.Length; y++)
                {
                    // Negative handles are skipped because they do not point to data rows, so
                    // there is no cell value to read.
                    if (Rows[y] >= 0) Lista.Add(objGridView.GetRowCellValue(Rows[y], sCampo_ID).ToString());
                }
            }
            else
            {
                if (bApenasMarcadas == false)
                {
                    if (objGridView.FocusedRowHandle >= 0) Lista.Add(objGridView.GetFocusedRowCellValue(sCampo_ID).ToString());
                }
            }
            return Lista;
        }
        #endregion
        #region "CALTARIX_Marcar_Chaves"
        /// <summary>
        /// Each row's field text must match a list entry exactly, with case-sensitive string
        /// equality. Rows whose cell is null are never selected. The loop uses 0 to RowCount - 1 as
        /// row handles.
        /// </summary>
        public static void CALTARIX_Marcar_Chaves(this TileView objGridView, string sCampo_ID, List<string> chaves)
        {
            objGridView.ClearSelection(); // limpa seleção atual

            for (int i = 0; i < objGridView.RowCount; i++)
            {
                object cell = objGridView.GetRowCellValue(i, sCampo_ID);
                if (cell != null && chaves.Contains(cell.ToString()))
                {
                    objGridView.SelectRow(i);
                }
            }
        }
        #endregion
        #region "CALTARIX_Pegar_RowHandles"
        /// <summary>
        /// Follows the same rules as CALTARIX_Pegar_Chaves but returns the row handles themselves,
        /// for callers that need other cells of the same rows.
        /// </summary>
        public static List<int> CALTARIX_Pegar_RowHandles(this TileView objGridView, bool bApenasMarcadas = false)
        {
            int[] Rows = objGridView.GetSelectedRows();
            List<int> Lista = new List<int>();
            if (Rows.Length > 0)
            {
                for (int y = 0; y < Rows.Length; y++)
                {
                    if (Rows[y] >= 0) Lista.Add(Rows[y]);
                }
            }
            else
            {
                if (bApenasMarcadas == false)
                {
                    if (objGridView.FocusedRowHandle >= 0) Lista.Add(objGridView.FocusedRowHandle);
                }
            }
            return Lista;
        }
        #endregion
        #region "CALTARIX_Pegar_Ocorrencias_Selecionadas"
        /// <summary>
        /// Returns each distinct text of sFieldName among the selected rows, in first-seen order:
        /// values A, B, A give [A, B]. There is no bApenasMarcadas switch here, so an empty
        /// selection always falls back to the focused row.
        /// </summary>
        public static List<string> CALTARIX_Pegar_Ocorrencias_Selecionadas(this TileView objGridView, string sFieldName)
        {
            int[] Rows = objGridView.GetSelectedRows();
            List<string> Lista = new List<string>();
            if (Rows.Length > 0)
            {
                for (int y = 0; y < Rows.Length; y++)
                {
                    if (Rows[y] >= 0)
                    {
                        string sOcorrencia = objGridView.GetRowCellValue(Rows[y], sFieldName).ToString();
                        if (!Lista.Contains(sOcorrencia)) Lista.Add(sOcorrencia);
                    }
                }
            }
            else
            {
                if (objGridView.FocusedRowHandle >= 0) Lista.Add(objGridView.GetFocusedRowCellValue(sFieldName).ToString());
            }
            return Lista;
        }
        #endregion
        #region "CALTARIX_Pegar_Chaves_SQL_IN"
        /// <summary>
        /// With bAdicionar_Aspa true, each key is quoted and its inner quotes are doubled: keys 1
        /// and a'b give '1','a''b'. With false the same keys give 1,a'b. An empty string comes back
        /// when there is no selection and no focused row.
        /// </summary>
        public static string CALTARIX_Pegar_Chaves_SQL_IN(this TileView objGridView, string sCampo_ID, bool bAdicionar_Aspa = true)
        {
            List<string> Lista = CALTARIX_Pegar_Chaves(objGridView, sCampo_ID);
            if (Lista.Count == 0) return string.Empty;
            else
            {
                string sLinha = string.Empty;
                string sConcatenar_Aspa = string.Empty;
                if(bAdicionar_Aspa) sConcatenar_Aspa = "'";
                for (int y = 0; y < Lista.Count; y++)
                {
                    sLinha = sLinha + sConcatenar_Aspa + (bAdicionar_Aspa ? Lista[y].Replace("'", "''") : Lista[y]) + sConcatenar_Aspa;
                    // The comma goes only between items, so a single key gives no trailing comma.
                    if (y < Lista.Count - 1) sLinha += ",";
                }
                return sLinha;
            }
        }
        #endregion
    }
}
