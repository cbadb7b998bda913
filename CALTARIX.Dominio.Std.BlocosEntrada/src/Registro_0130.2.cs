using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Produces one pipe-delimited 0130 line for a bill-of-materials component.
    /// </summary>
    public class Registro_0130
    {
        private string _identificador;

        public string Identificacao_Registro { get; private set; } = "0130";

        public string Codigo_Produto { get; set; }

        public decimal? Quantidade { get; set; }

        public string Sigla_Unidade_Medida { get; set; }

        public decimal? Percentual_Perda { get; set; }

        public DateTime? Inicio_Vigencia { get; set; }

        public DateTime? Fim_Vigencia { get; set; }

        public string Identificador
        {
            get => _identificador;
            // Keeps at most the first 60 characters. Null stays null and is written as an empty
            // field.
            set => _identificador = value?.Length > 60 ? value.Substring(0, 60) : value;
        }

        /// <summary>
        /// Formats with the invariant culture, then removes the dot: 1.25 with 3 places becomes
        /// "1.250" and then "1250" under any culture.
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue) return "";
            string f = "0." + new string('0', casasDecimais);
            return valor.Value.ToString(f, System.Globalization.CultureInfo.InvariantCulture).Replace(".", "");
        }

        /// <summary>
        /// The column order is fixed. Quantity uses 3 decimal places and loss 2. The dates keep the "/"
        /// whatever the current culture.
        /// </summary>
        public override string ToString()
        {
            string r = "|";

            r += $"{Identificacao_Registro}|";
            r += $"{Codigo_Produto}|";
            r += $"{FormatarDecimal(Quantidade, 3)}|";
            r += $"{Sigla_Unidade_Medida}|";
            r += $"{FormatarDecimal(Percentual_Perda, 2)}|";
            r += $"{Inicio_Vigencia?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)}|";
            r += $"{Fim_Vigencia?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)}|";
            r += $"{Identificador}|";

            return r;
        }
    }
}
