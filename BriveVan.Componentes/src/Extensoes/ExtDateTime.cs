/*
 * Date extensions: a holiday lookup that queries the calendar through a connection created for
 * each call, and two helpers that move a date to the first or last day of its month while keeping
 * its time of day.
 */
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Data;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtDateTime
    {
        /// <summary>
        /// Asks for holidays between the date and itself (times dropped), filtered by the current
        /// branch and, optionally, the city's IBGE code; a null branch or city passes null. The
        /// connection is closed only if it ends up open.
        /// </summary>
        public static bool CALTARIX_Eh_Feriado(this DateTime dData, clsCidade objCidade_Especifica = null)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                return clsCalendario.Listar_Feriados(objConexao, GlobalUtil.Logon.Filial_Atual?.ID, objCidade_Especifica?.Codigo_IBGE, dData.Date, dData.Date).Count > 0;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Keeps the time of day. For example, a February date in a leap year moves to day 29, and
        /// in other years to day 28.
        /// </summary>
        public static DateTime CALTARIX_Posicionar_No_Ultimo_Dia(this DateTime dData, clsCidade objCidade_Especifica = null)
        {
            return new DateTime(dData.Year, dData.Month, DateTime.DaysInMonth(dData.Year, dData.Month), dData.Hour, dData.Minute, dData.Second, dData.Millisecond);
        }

        public static DateTime CALTARIX_Posicionar_No_Primeiro_Dia(this DateTime dData, clsCidade objCidade_Especifica = null)
        {
            return new DateTime(dData.Year, dData.Month, 1, dData.Hour, dData.Minute, dData.Second, dData.Millisecond);
        }
    }
}
