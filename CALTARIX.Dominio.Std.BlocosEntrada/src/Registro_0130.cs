/*
 * Represents one "0130" record of a pipe-delimited layout: a product code, quantity, unit, loss
 * percentage, validity dates and an identifier, written out by ToString. Decimals pass through
 * FormatarDecimal, and dates are written as dd/MM/yyyy.
 */
using System;
namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_0130
    {

        public string Codigo_Produto { get; set; }
        public decimal? Quantidade { get; set; }
        public string Sigla_Unidade_Medida { get; set; }
        public decimal? Percentual_Perda { get; set; }
        public DateTime? Inicio_Vigencia { get; set; }
        public DateTime? Fim_Vigencia { get; set; }
        private string _identificador;
        public string Identificador
        {
            get { return _identificador; }
            set
            {
                // Keeps at most 60 characters, so a longer value is cut rather than rejected; null
                // stays null and prints as an empty field.
                _identificador = value?.Length > 60
                    ? value.Substring(0, 60)
                    : value;
            }
        }

        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue)
                return ""; // Retornar vazio se o valor for nulo
            var format = "0." + new string('0', casasDecimais); // Define o formato com base no número de casas decimais
            // Gives a fixed number of implied decimals. For example, 12.5 with 3 places formats as
            // "12.500", which becomes "12500". Extra digits are rounded away by the format.
            return valor.Value.ToString(format, System.Globalization.CultureInfo.InvariantCulture).Replace(".", ""); // Remove o separador decimal
        }
        public string Identificacao_Registro { get; private set; } = "0130";

        // Converte o objeto em uma string de acordo com o padrão do layout
        public override string ToString()
        {
            // The field order here is the record layout. Null fields still leave their delimiters,
            // as in "||".
            return
         "|" + Identificacao_Registro + "|" +
         Codigo_Produto + "|" +
         FormatarDecimal(Quantidade, 3) + "|" +
         Sigla_Unidade_Medida + "|" +
         FormatarDecimal(Percentual_Perda, 2) + "|" +
         Inicio_Vigencia?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|" +
         Fim_Vigencia?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|" +
         Identificador + "|";
        }
    }
}
