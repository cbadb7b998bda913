/*
 * Extension methods that read and set the selection of a DevExpress TileView, by row handle and by
 * the value of a key column. Reading follows one rule: if any rows are selected, only the
 * non-negative selected handles are used; otherwise the focused row may stand in. Key values are
 * turned into strings, so CALTARIX_Marcar_Chaves accepts what CALTARIX_Pegar_Chaves returns, and
 * CALTARIX_Pegar_Chaves_SQL_IN joins those strings into a comma list for an SQL IN clause.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Tile;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtTileView
    {
        /// <summary>
        /// Returns the sCampo_ID value of each selected row as a string, in GetSelectedRows order,
        /// with duplicates kept. With nothing selected, the focused row's value is returned unless
        /// bApenasMarcadas is true, in which case the list is empty.
        /// </summary>
        public static List<string> CALTARIX_Pegar_Chaves(this TileView objGridView, string sCampo_ID, bool bApenasMarcadas = false)
        {
            int[] aLinhasSelecionadas = objGridView.GetSelectedRows();

            List<string> oListaRetorno = new List<string>();

            if (aLinhasSelecionadas.Length > 0)
            {
                for (int iLinhaSelecionada = 0; iLinhaSelecionada < aLinhasSelecionadas.Length; iLinhaSelecionada++)
                {
                    // Negative handles are not data rows, so they are skipped.
                    if (aLinhasSelecionadas[iLinhaSelecionada] >= 0)
                    {
                        oListaRetorno.Add(objGridView.GetRowCellValue(aLinhasSelecionadas[iLinhaSelecionada], sCampo_ID).ToString());
                    }
                }
            }
            else
            {
                if (!bApenasMarcadas && objGridView.FocusedRowHandle >= 0)
                {
                    oListaRetorno.Add(objGridView.GetFocusedRowCellValue(sCampo_ID).ToString());
                }
            }

            return oListaRetorno;
        }

        public static void CALTARIX_Marcar_Chaves(this TileView objGridView, string sCampo_ID, List<string> chaves)
        {

            // Clearing first makes the result exactly the rows whose keys are listed, not those
            // added to the earlier selection.
            objGridView.ClearSelection();

            // Handles 0 to RowCount-1 are the data rows the view currently holds. Matching is
            // exact string equality, so a key 7 matches "7" but not "07".
            for (int iLinha = 0; iLinha < objGridView.RowCount; iLinha++)
            {
                var chave = objGridView.GetRowCellValue(iLinha, sCampo_ID);
                if (chave != null && chaves.Contains(chave.ToString()))
                {
                    objGridView.SelectRow(iLinha);
                }
            }
        }

        /// <summary>
        /// Follows the same rule as CALTARIX_Pegar_Chaves, but returns row handles instead of key
        /// values.
        /// </summary>
        public static List<int> CALTARIX_Pegar_RowHandles(this TileView objGridView, bool bApenasMarcadas = false)
        {
            int[] aLinhasSelecionadas = objGridView.GetSelectedRows();

            List<int> oListaRetorno = new List<int>();

            if (aLinhasSelecionadas.Length > 0)
            {
                for (int iLinhaSelecionada = 0; iLinhaSelecionada < aLinhasSelecionadas.Length; iLinhaSelecionada++)
                {
                    if (aLinhasSelecionadas[iLinhaSelecionada] >= 0)
                    {
                        oListaRetorno.Add(aLinhasSelecionadas[iLinhaSelecionada]);
                    }
                }
            }
            else
            {
                if (!bApenasMarcadas && objGridView.FocusedRowHandle >= 0)
                {
                    oListaRetorno.Add(objGridView.FocusedRowHandle);
                }
            }

            return oListaRetorno;
        }

        /// <summary>
        /// Like CALTARIX_Pegar_Chaves, but for any field and without repeats: selected rows with
        /// values A, B, A give [A, B]. With nothing selected it always falls back to the focused
        /// row.
        /// </summary>
        public static List<string> CALTARIX_Pegar_Ocorrencias_Selecionadas(this TileView objGridView, string sFieldName)
        {
            int[] aLinhasSelecionadas = objGridView.GetSelectedRows();
            List<string> oListaRetorno = new List<string>();

            if (aLinhasSelecionadas.Length > 0)
            {
                for (int iLinhaSelecionada = 0; iLinhaSelecionada < aLinhasSelecionadas.Length; iLinhaSelecionada++)
                {
                    if (aLinhasSelecionadas[iLinhaSelecionada] >= 0)
                    {
                        string sValor = objGridView.GetRowCellValue(aLinhasSelecionadas[iLinhaSelecionada], sFieldName).ToString();

                        if (!oListaRetorno.Contains(sValor))
                        {
                            oListaRetorno.Add(sValor);
                        }
                    }
                }
            }
            else
            {
                if (objGridView.FocusedRowHandle >= 0)
                {
                    oListaRetorno.Add(objGridView.GetFocusedRowCellValue(sFieldName).ToString());
                }
            }

            return oListaRetorno;
        }

        /// <summary>
        /// Builds the body of an SQL IN list from CALTARIX_Pegar_Chaves, so with nothing selected
        /// the focused row is used. Keys 12 and O'Neil give '12','O''Neil' when quoted and
        /// 12,O'Neil when not; no keys give an empty string, which the caller must handle before
        /// building the clause.
        /// </summary>
        public static string CALTARIX_Pegar_Chaves_SQL_IN(this TileView objGridView, string sCampo_ID, bool bAdicionar_Aspa = true)
        {
            List<string> oListaChaves = CALTARIX_Pegar_Chaves(objGridView, sCampo_ID);

            if (oListaChaves.Count == 0)
            {
                return string.Empty;
            }
            else
            {
                string sRetorno = string.Empty;
                string sAspa = string.Empty;
                if (bAdicionar_Aspa)
                {
                    sAspa = "'";
                }

                for (int i = 0; i < oListaChaves.Count; i++)
                {
                    // Doubling single quotes keeps a quote inside a key from ending the SQL
                    // literal; this is done only when literals are being quoted.
                    string sChave = bAdicionar_Aspa ? oListaChaves[i].Replace("'", "''") : oListaChaves[i];
                    sRetorno += sAspa + sChave + sAspa;

                    if (i < oListaChaves.Count - 1)
                    {
                        sRetorno += ",";
                    }
                }

                return sRetorno;
            }
        }
    }
}
