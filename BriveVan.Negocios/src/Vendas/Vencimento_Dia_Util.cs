using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// Vencimento em dia útil: uma data de vencimento em sábado, domingo ou feriado da filial é
    /// prorrogada para o próximo dia útil, e o motivo vai ao itinerário da simulação do faturamento.
    /// </summary>
    public class Vencimento_Dia_Util
    {
        /// <summary>
        /// Keys are midnight dates only, so a lookup must strip the time first, as every method
        /// here does.
        /// </summary>
        private readonly Dictionary<DateTime, string> myFeriados;

        public DateTime Inicio { get; private set; }
        public DateTime Fim { get; private set; }

        /// <summary>
        /// This is the dictionary's live key view, not a copy.
        /// </summary>
        public ICollection<DateTime> Datas => myFeriados.Keys;

        private Vencimento_Dia_Util(DateTime dInicio, DateTime dFim, Dictionary<DateTime, string> feriados)
        {
            // Time of day is dropped. Holidays were loaded only for this range, so dates outside
            // it are never seen as holidays.
            Inicio = dInicio.Date;
            Fim = dFim.Date;
            myFeriados = feriados;
        }

        /// <summary>
        /// Consulta os feriados uma vez e vale para toda a simulação: o cálculo itera data a data sem ler o banco.
        /// </summary>
        public static Vencimento_Dia_Util Carregar(ConexaoSqlClient objConexao, string sFilial_ID, DateTime dInicio, DateTime dFim)
        {
            // Dates are truncated before becoming keys. Two holidays on the same date make
            // ToDictionary throw.
            Dictionary<DateTime, string> feriados = clsCalendario.Listar_Feriados(objConexao, (sFilial_ID ?? string.Empty).Trim(), dInicio, dFim)
                .ToDictionary(x => x.Data.Date, x => (x.Nome ?? string.Empty).Trim());
            return new Vencimento_Dia_Util(dInicio, dFim, feriados);
        }

        /// <summary>O que há no dia, para o itinerário dizer por que uma data foi prorrogada.</summary>
        public string Descrever_Dia(DateTime dData)
        {
            DateTime dRef = dData.Date;
            // Checked before the weekday, so a holiday falling on a Saturday is described as a
            // holiday. A blank name gives just "feriado".
            if (myFeriados.TryGetValue(dRef, out string? sNome))
                return (sNome ?? string.Empty) == string.Empty ? "feriado" : "feriado (" + sNome + ")";
            if (dRef.DayOfWeek == DayOfWeek.Saturday) return "sábado";
            if (dRef.DayOfWeek == DayOfWeek.Sunday) return "domingo";
            return string.Empty;
        }

        /// <summary>
        /// Sábado, domingo ou feriado é não útil, e qualquer outro dia é útil.
        /// </summary>
        public bool Eh_Dia_Util(DateTime dData) => clsCalendario.Eh_Dia_Util(dData.Date, myFeriados.Keys);

        /// <summary>
        /// Primeiro dia útil a partir da data: sábado, domingo e feriado são pulados.
        /// </summary>
        public DateTime Proximo_Dia_Util(DateTime dData)
        {
            DateTime dVencimento = dData.Date;
            while (!Eh_Dia_Util(dVencimento)) dVencimento = dVencimento.AddDays(1);
            return dVencimento;
        }

        /// <summary>
        /// Explica um vencimento fixado que cai em sábado, domingo ou feriado; vazio nos demais dias.
        /// </summary>
        public string Explicar_Fixado(DateTime dData)
        {
            string sDia = Descrever_Dia(dData);
            if (sDia != string.Empty)
                return "Vencimento fixado: o título vence em " + Formatar(dData) + ", que é " + sDia + ".";
            return string.Empty;
        }

        /// <summary>
        /// Explica por que o vencimento efetivo difere do escolhido; vazio quando são iguais.
        /// </summary>
        public string Explicar(DateTime dEscolhido, DateTime dEfetivo)
        {
            if (dEfetivo.Date == dEscolhido.Date) return string.Empty;
            string sMotivo = Descrever_Dia(dEscolhido);
            // The weekend or holiday is blamed only when the effective date is exactly the next
            // business day after the chosen one. Any other shift is put down to the payment-term
            // rule.
            if (sMotivo != string.Empty && dEfetivo.Date == Proximo_Dia_Util(dEscolhido))
                return "Faturando hoje, o título vence em " + Formatar(dEfetivo) + ": " + Formatar(dEscolhido) + " é " + sMotivo + " e o vencimento vai para o próximo dia útil.";
            return "Faturando hoje, o título vence em " + Formatar(dEfetivo) +
                   ", e não em " + Formatar(dEscolhido) +
                   ", pela regra de vencimento da condição de pagamento do pedido (dias úteis ou prazo contado a " +
                   "partir do fim da semana, da dezena, da quinzena ou do mês).";
        }

        /// <summary>
        /// With pt-BR the "/" in the pattern stays a slash, because it is the culture's date
        /// separator.
        /// </summary>
        public static string Formatar(DateTime dData) => dData.ToString("dd/MM/yyyy", myPtBR);
        private static readonly CultureInfo myPtBR = CultureInfo.GetCultureInfo("pt-BR");
    }
}
