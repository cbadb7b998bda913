using System.Collections.Generic;
using System.Data;

using static BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe.CALTARIX_FENVETOR_Agenda_uMovMe;




namespace BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe
{
    /// <summary>
    /// Classe auxiliar estática para criar uma tabela memória com os recursos e todos os horários do dia
    /// </summary>
    internal static class UtilAgenda
    {
        /// <summary>
        /// Cria Dataset com os Motoristas/Veiculos e todas as entregas realizadas no Dia;
        /// </summary>
        /// <param name="dtDados">Dataset memória com todos os Horários x Todos os Motoristas</param>
        internal static void Criar_Dataset(ref DataTable dtDados, int iLinhas, Dictionary<string, clsRecurso> listMotoristas)
        {
            // Replaces the caller's table through ref, so previous entries are dropped.
            dtDados = new DataTable();

            foreach (var item in listMotoristas)
            {
                clsRecurso objRecurso = item.Value;

                DataColumn dc = new DataColumn();
                dc.Caption = objRecurso.Nome;
                // The resource ID is the column name that cells are indexed by.
                // DataColumnCollection rejects duplicate names, ignoring case.
                dc.ColumnName = objRecurso.ID;
                dc.DataType = typeof(clsApontamento);

                dtDados.Columns.Add(dc);
            }

            // Criar cada uma das linhas do grid de agenda
            for (int i = 0; i < iLinhas; i++)
            {
                // New rows hold DBNull in every column, which marks every slot as free.
                DataRow dr = dtDados.NewRow();

                dtDados.Rows.Add(dr);
            }
        }
    }
}
