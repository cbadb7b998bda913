/*
 * Date extensions. One checks whether a date is a holiday by querying the holiday calendar for the
 * current branch, and two move a date to the first or last day of its month.
 */
using System;
using CALTARIX;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtDateTime
    {
        public static bool CALTARIX_Eh_Feriado(this DateTime dData, BriveVan.Objetos.clsCidade objCidade_Especifica = null)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                // Start and end are both the date part, so the time of day is ignored. A null city
                // passes a null IBGE code. Any matching row counts as a holiday.
                return BriveVan.Objetos.clsCalendario.Listar_Feriados(objConexao, BriveVan.Global.GlobalUtil.Logon.Filial_Atual?.ID, objCidade_Especifica?.Codigo_IBGE, dData.Date, dData.Date).Count > 0;
            }
            finally
            {
                // The connection is closed only if it is open, including when the query throws.
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConexao.Fechar();
            }
        }

        public static DateTime CALTARIX_Posicionar_No_Ultimo_Dia(this DateTime dData, BriveVan.Objetos.clsCidade objCidade_Especifica = null)
        {
            // Keeps the time of day. A February in a leap year yields day 29.
            return new DateTime(dData.Year, dData.Month, DateTime.DaysInMonth(dData.Year, dData.Month), dData.Hour, dData.Minute, dData.Second, dData.Millisecond);            
        }

        public static DateTime CALTARIX_Posicionar_No_Primeiro_Dia(this DateTime dData, BriveVan.Objetos.clsCidade objCidade_Especifica = null)
        {
            return new DateTime(dData.Year, dData.Month, 1, dData.Hour, dData.Minute, dData.Second, dData.Millisecond);
        }
    }

}
