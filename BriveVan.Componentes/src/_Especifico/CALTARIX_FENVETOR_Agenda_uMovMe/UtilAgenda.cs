/*
 * Builds the agenda's backing table. It has one column per resource, named by the resource ID,
 * captioned with its Nome and typed clsApontamento, plus iLinhas rows with every cell DBNull.
 */
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe {
    internal static class UtilAgenda {

        /// <summary>
        /// dtDados is replaced rather than cleared, so the caller's reference ends up on the new
        /// table. Example: two resources and iLinhas 3 give a table of 3 rows by 2 columns.
        /// </summary>
        internal static void Criar_Dataset(ref DataTable dtDados, int iLinhas, Dictionary<string, clsRecurso> listMotoristas) {


            dtDados = new DataTable();

            foreach (var item in listMotoristas) {

                var cRecurso = item.Value;

                var dtColuna = new DataColumn();
                dtColuna.Caption = cRecurso.Nome;
                dtColuna.ColumnName = cRecurso.ID;
                dtColuna.DataType = typeof(CALTARIX_FENVETOR_Agenda_uMovMe.clsApontamento);
                dtDados.Columns.Add(dtColuna);
            }

            for (int iLinha = 0; iLinha < iLinhas; iLinha++) {

                var dtRow = dtDados.NewRow();
                dtDados.Rows.Add(dtRow);
            }

        }

    }
}
