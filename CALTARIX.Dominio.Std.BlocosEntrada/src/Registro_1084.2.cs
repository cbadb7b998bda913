/*
 * Holds one 1084 record for a tax collection document and renders it as a pipe-delimited line. The
 * type enum prints as its number, and both dates print as dd/MM/yyyy under the invariant culture.
 * The two amounts go through FormatarDecimal with two places, and a null property leaves its field
 * empty.
 */
using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_1084
    {
        public string Identificacao_Registro { get; private set; } = "1084";
        public TipoDocumentoArrecadacao? Tipo { get; set; }
        public string UF_Favorecida { get; set; }
        public int? Numero { get; set; }
        public string Autenticacao { get; set; }
        public DateTime? Vencimento { get; set; }
        public DateTime? Pagamento { get; set; }
        public decimal? Valor { get; set; }
        public int? Numero_Autorizacao_Compensacao { get; set; }
        public decimal? Valor_Credito_Utilizado { get; set; }

        /// <summary>
        /// Formatted with the invariant culture and the dot removed. For example, 250 with 2
        /// places gives "25000" under any current culture.
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue) return "";
            var format = "0." + new string('0', casasDecimais);
            return valor.Value.ToString(format, System.Globalization.CultureInfo.InvariantCulture).Replace(".", "");
        }

        public Registro_1084() { }

        public override string ToString()
        {
            string str = "";
            str += ("|" + (Identificacao_Registro) + "|");
            // DebitoCompensadoSaldoCretor prints "4". The codes 2 and 3 have no member, though a
            // value cast to them would still print its number.
            str += ((int?)Tipo + "|");
            str += ((UF_Favorecida) + "|");
            str += ((Numero?.ToString()) + "|");
            str += ((Autenticacao) + "|");
            // The due date and the payment date are formatted independently, so either may be
            // empty while the other is set.
            str += ((Vencimento?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)) + "|");
            str += ((Pagamento?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)) + "|");
            str += FormatarDecimal(Valor, 2) + "|";
            // The authorization number prints without padding, and null leaves the field empty.
            str += (Numero_Autorizacao_Compensacao?.ToString() + "|");
            str += FormatarDecimal(Valor_Credito_Utilizado, 2) + "|";
            return str;
        }

        public enum TipoDocumentoArrecadacao
        {
            DocumentoEstadualArrecadacao = 0, 
            GNRE = 1, 
            DebitoCompensadoSaldoCretor = 4
        }
    }
}
