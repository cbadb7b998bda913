/*
 * Computes delivery dates from a base date, either a fixed date or a term in days, and moves dates
 * that fall on non-business days according to a configured mode. The connection constructor reads
 * the business-day switch and both modes from parameters, then loads holidays lazily into a cached
 * range. The other constructor takes everything from the caller and treats the given holidays as
 * valid for all dates. Calcular gives the delivery date, and Calcular_Fabrica applies the factory
 * mode to a date already computed.
 */
using CALTARIX;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Vendas
{
    public class Venda_Prazo_Entrega
    {
        public const string cntERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL = "ERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL";

        private readonly ConexaoSqlClient myConexao;
        private readonly string mySite;
        /// <summary>
        /// The cache starts empty with an inverted range, so the first range check fails and
        /// triggers a load.
        /// </summary>
        private HashSet<DateTime> myFeriados;
        private DateTime myFeriados_Inicio = DateTime.MaxValue;
        private DateTime myFeriados_Fim = DateTime.MinValue;

        public bool Dias_Uteis { get; private set; }
        public eDia_Nao_Util Dia_Nao_Util { get; private set; }
        public eDia_Nao_Util Dia_Nao_Util_Fabrica { get; private set; }

        public Venda_Prazo_Entrega(ConexaoSqlClient objConexao, string sFilial_ID)
        {
            myConexao = objConexao;
            mySite = (sFilial_ID ?? string.Empty).Trim();
            // Business-day counting is on only for a trimmed "1". An empty mode parameter reads as
            // Manter.
            Dias_Uteis = clsParametro.Pegar(objConexao, "ERP_VENDAS_ORC_WORKDAY_PV", "0").Valor.ToString().Trim() == "1";
            Dia_Nao_Util = Ler_Dia_Nao_Util(clsParametro.Pegar(objConexao, "ERP_VENDAS_ENTREGA_DIA_NAO_UTIL", string.Empty).Valor.ToString());
            Dia_Nao_Util_Fabrica = Ler_Dia_Nao_Util(clsParametro.Pegar(objConexao, cntERP_VENDAS_ENTREGA_FABRICA_DIA_NAO_UTIL, string.Empty).Valor.ToString());
        }

        public Venda_Prazo_Entrega(bool bDias_Uteis,
                                   eDia_Nao_Util dia_Nao_Util,
                                   ICollection<DateTime> feriados,
                                   eDia_Nao_Util dia_Nao_Util_Fabrica = eDia_Nao_Util.Manter)
        {
            Dias_Uteis = bDias_Uteis;
            Dia_Nao_Util = dia_Nao_Util;
            Dia_Nao_Util_Fabrica = dia_Nao_Util_Fabrica;
            // The cached range covers every date and there is no connection, so _Feriados always
            // returns this set and never queries.
            myFeriados = new HashSet<DateTime>(feriados ?? new DateTime[0]);
            myFeriados_Inicio = DateTime.MinValue;
            myFeriados_Fim = DateTime.MaxValue;
        }

        /// <summary>
        /// P and A, in any case, select the two shift modes; anything else, including null, keeps
        /// the date.
        /// </summary>
        public static eDia_Nao_Util Ler_Dia_Nao_Util(string sValor)
        {
            switch ((sValor ?? string.Empty).Trim().ToUpper())
            {
                case "P":
                    return eDia_Nao_Util.Proximo_Dia_Util;
                case "A":
                    return eDia_Nao_Util.Dia_Util_Anterior;
                default:
                    return eDia_Nao_Util.Manter;
            }
        }

        /// <summary>
        /// A fixed date after 1900 takes precedence. It is returned if it is not before the base;
        /// otherwise bData_Vencida is set and the base date itself is adjusted. Without one,
        /// negative terms count as 0. Business-day mode starts from the first business day and adds
        /// business days, without applying Dia_Nao_Util. Calendar mode adds days, then applies
        /// Dia_Nao_Util.
        /// </summary>
        public DateTime Calcular(DateTime dData_Base, DateTime dData_Fixa, int iDias, out bool bData_Vencida)
        {
            DateTime dataBase = dData_Base.Date;
            bData_Vencida = false;

            if (dData_Fixa.Year > 1900)
            {
                if (dData_Fixa.Date >= dataBase)
                {
                    return dData_Fixa.Date;
                }

                bData_Vencida = true;
                return _Ajustar(dataBase, dataBase);
            }

            int dias = Math.Max(iDias, 0);

            if (Dias_Uteis)
            {
                // Holiday window of twice the term plus 30 days, so business-day counting stays
                // inside the loaded range.
                HashSet<DateTime> feriados = _Feriados(dataBase, dataBase.AddDays(dias * 2 + 30));
                DateTime inicio = dataBase;

                while (!clsCalendario.Eh_Dia_Util(inicio, feriados))
                {
                    inicio = inicio.AddDays(1);
                }

                return clsCalendario.Somar_Dias_Uteis(inicio, dias, feriados);
            }

            return _Ajustar(dataBase.AddDays(dias), dataBase);
        }

        public DateTime Calcular_Fabrica(DateTime dEntrega, DateTime dData_Base)
        {
            return _Ajustar(dEntrega.Date, dData_Base.Date, Dia_Nao_Util_Fabrica);
        }

        private DateTime _Ajustar(DateTime dEntrega, DateTime dBase)
        {
            return _Ajustar(dEntrega, dBase, Dia_Nao_Util);
        }

        /// <summary>
        /// The backward search never goes past dBase. If no business day is found down to and
        /// including the base, it falls through and moves forward from the original date instead.
        /// Example: a delivery on Sunday with base Saturday stops at Saturday; if that is not a
        /// business day, the result is the next business day after Sunday.
        /// </summary>
        private DateTime _Ajustar(DateTime dEntrega, DateTime dBase, eDia_Nao_Util modo)
        {
            if (modo == eDia_Nao_Util.Manter)
            {
                return dEntrega;
            }

            // Loads 15 days of margin on both sides to cover short shifts in either direction.
            HashSet<DateTime> feriados = _Feriados(dBase.AddDays(-15), dEntrega.AddDays(15));

            if (clsCalendario.Eh_Dia_Util(dEntrega, feriados))
            {
                return dEntrega;
            }

            if (modo == eDia_Nao_Util.Dia_Util_Anterior)
            {
                DateTime anterior = dEntrega;

                while (anterior > dBase && !clsCalendario.Eh_Dia_Util(anterior, feriados))
                {
                    anterior = anterior.AddDays(-1);
                }

                if (clsCalendario.Eh_Dia_Util(anterior, feriados))
                {
                    return anterior;
                }
            }

            DateTime ajustado = dEntrega;

            while (!clsCalendario.Eh_Dia_Util(ajustado, feriados))
            {
                ajustado = ajustado.AddDays(1);
            }

            return ajustado;
        }

        /// <summary>
        /// Reuses the cache when the requested range fits inside it. Otherwise it reloads the union
        /// of both ranges, padding the end by a year when the end grows, to reduce later reloads.
        /// Without a connection it returns the current set, or an empty one, even if it does not
        /// cover the range.
        /// </summary>
        private HashSet<DateTime> _Feriados(DateTime dInicio, DateTime dFim)
        {
            if (myFeriados != null && dInicio >= myFeriados_Inicio && dFim <= myFeriados_Fim)
            {
                return myFeriados;
            }

            if (myConexao == null)
            {
                return myFeriados ?? new HashSet<DateTime>();
            }

            DateTime inicio = dInicio < myFeriados_Inicio ? dInicio : myFeriados_Inicio;
            DateTime fim = dFim > myFeriados_Fim ? dFim.AddYears(1) : myFeriados_Fim;
            myFeriados = clsCalendario.Listar_Datas_Feriados(myConexao, mySite, inicio, fim);
            myFeriados_Inicio = inicio;
            myFeriados_Fim = fim;

            return myFeriados;
        }

        public enum eDia_Nao_Util
        {
            Manter = 0,
            Proximo_Dia_Util = 1,
            Dia_Util_Anterior = 2
        }
    }
}
