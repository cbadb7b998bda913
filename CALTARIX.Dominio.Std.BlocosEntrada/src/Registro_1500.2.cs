/*
 * Represents a 1500 line (due date, amount, a CRF rate, several withheld-tax amounts and a title
 * number) and renders it in ToString as one pipe-delimited line. Fields are written in a fixed
 * order, each followed by a pipe, so every instance yields the same number of slots whether its
 * values are set or null.
 */
using System;
using System.Globalization;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_1500
    {
        public string Identificacao_Registro { get; private set; } = "1500";
        public DateTime? Vencimento { get; set; }
        public decimal? Valor { get; set; }
        public decimal? Aliquota_CRF { get; set; }
        public decimal? Valor_CRF { get; set; }
        public decimal? Valor_IRRF { get; set; }
        public decimal? Valor_ISS_Retido { get; set; }
        public decimal? Valor_INSS_Retido { get; set; }
        public decimal? Valor_FUNRURAL { get; set; }
        public decimal? Valor_PIS_Retido { get; set; }
        public decimal? Valor_COFINS_Retido { get; set; }
        public decimal? Valor_CSOC_Retido { get; set; }
        public decimal? Valor_IRRF_Pessoa_Fisica { get; set; }
        public string Numero_Titulo { get; set; }

        /// <summary>
        /// A null value gives an empty field. Otherwise the value gets fixed decimals with a comma
        /// and no grouping, so 0.65 with 2 places gives "0,65".
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
            => valor.HasValue ? valor.Value.ToString("F" + casasDecimais, new CultureInfo("pt-BR")) : "";

        public override string ToString()
        {
            string linha = "|";
            linha += $"{this.Identificacao_Registro}|";
            // The invariant culture keeps a two-digit day and month and a four-digit year,
            // slash-separated, whatever the machine culture is. A null date leaves the slot empty.
            linha += $"{this.Vencimento?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)}|";
            linha += $"{FormatarDecimal(this.Valor, 2)}|";
            // The rate uses the same two-decimal comma formatting as the monetary amounts.
            linha += $"{FormatarDecimal(this.Aliquota_CRF, 2)}|";
            linha += $"{FormatarDecimal(this.Valor_CRF, 2)}|";
            linha += $"{FormatarDecimal(this.Valor_IRRF, 2)}|";
            linha += $"{FormatarDecimal(this.Valor_ISS_Retido, 2)}|";
            linha += $"{FormatarDecimal(this.Valor_INSS_Retido, 2)}|";
            linha += $"{FormatarDecimal(this.Valor_FUNRURAL, 2)}|";
            linha += $"{FormatarDecimal(this.Valor_PIS_Retido, 2)}|";
            linha += $"{FormatarDecimal(this.Valor_COFINS_Retido, 2)}|";
            linha += $"{FormatarDecimal(this.Valor_CSOC_Retido, 2)}|";
            linha += $"{FormatarDecimal(this.Valor_IRRF_Pessoa_Fisica, 2)}|";
            linha += $"{this.Numero_Titulo}|";

            return linha;
        }
    }
}
