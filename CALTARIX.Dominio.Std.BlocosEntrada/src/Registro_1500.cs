using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{

    public class Registro_1500
    {


        /// <summary>
        /// Vencimento.
        /// </summary>
        public DateTime? Vencimento { get; set; }

        /// <summary>
        /// Valor.
        /// </summary>
        public decimal? Valor { get; set; }
        /// <summary>
        /// Alíquota do CRF.
        /// </summary>
        public decimal? Aliquota_CRF { get; set; }
        /// <summary>
        /// Valor do CRF.
        /// </summary>
        public decimal? Valor_CRF { get; set; }

        /// <summary>
        /// Valor do IRRF.
        /// </summary>
        public decimal? Valor_IRRF { get; set; }

        /// <summary>
        /// Valor do ISS Retido.
        /// </summary>
        public decimal? Valor_ISS_Retido { get; set; }

        /// <summary>
        /// Valor do INSS Retido.
        /// </summary>
        public decimal? Valor_INSS_Retido { get; set; }

        /// <summary>
        /// Valor do FUNRURAL.
        /// </summary>
        public decimal? Valor_FUNRURAL { get; set; }
        /// <summary>
        /// Valor do PIS Retido.
        /// </summary>
        public decimal? Valor_PIS_Retido { get; set; }

        /// <summary>
        /// Valor do COFINS Retido.
        /// </summary>
        public decimal? Valor_COFINS_Retido { get; set; }

        /// <summary>
        /// Valor do CSOC Retido.
        /// </summary>
        public decimal? Valor_CSOC_Retido { get; set; }

        /// <summary>
        /// Valor do IRRF Pessoa Física.
        /// </summary>
        public decimal? Valor_IRRF_Pessoa_Fisica { get; set; }

        /// <summary>
        /// Número do Título.
        /// </summary>
        public string Numero_Titulo { get; set; }
        /// <summary>
        /// Null gives an empty field. Otherwise the value is rounded to the given places with a
        /// comma and no grouping: 1234.567 with two places gives "1234,57".
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue) return "";
            return valor.Value.ToString($"F{casasDecimais}", new System.Globalization.CultureInfo("pt-BR"));
        }

        public string Identificacao_Registro { get; private set; } = "1500";


        public Registro_1500()
        {
        }

        /// <summary>
        /// Thirteen fields follow the record code in fixed order, each closed by a pipe. A null
        /// leaves its slot empty, so later fields keep their positions.
        /// </summary>
        public override string ToString()
        {
            var registro = $"|{Identificacao_Registro}|";
            // Day/month/four-digit year, with the "/" kept by the invariant culture.
            registro += $"{Vencimento?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)}|";
            registro += $"{FormatarDecimal(Valor, 2)}" + "|";
            // The rate is written with two places, the same as the amounts.
            registro += $"{FormatarDecimal(Aliquota_CRF, 2)}" + "|";
            registro += $"{FormatarDecimal(Valor_CRF, 2)}" + "|";
            registro += $"{FormatarDecimal(Valor_IRRF, 2)}" + "|";
            registro += $"{FormatarDecimal(Valor_ISS_Retido, 2)}" + "|";
            registro += $"{FormatarDecimal(Valor_INSS_Retido, 2)}" + "|";
            registro += $"{FormatarDecimal(Valor_FUNRURAL, 2)}" + "|";
            registro += $"{FormatarDecimal(Valor_PIS_Retido, 2)}" + "|";
            registro += $"{FormatarDecimal(Valor_COFINS_Retido, 2)}" + "|";
            registro += $"{FormatarDecimal(Valor_CSOC_Retido, 2)}" + "|";
            registro += $"{FormatarDecimal(Valor_IRRF_Pessoa_Fisica, 2)}" + "|";
            // Written as is, so a pipe inside the title number would add a field boundary.
            registro += $"{Numero_Titulo}" + "|";
            return registro;
        }
    }
}
