/*
 * Holds one 1070 record and renders it as a pipe-delimited line of code, process number,
 * suspension code and an amount with two places. The two strings are truncated in their setters,
 * so ToString writes them unchanged.
 */
using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_1070
    {
        public string Identificacao_Registro { get; private set; } = "1070";

        private string _numero_processo;
        private string _codigo_suspensao;
        public string Numero_Processo
        {
            get => _numero_processo;
            // A longer value keeps only its first 21 characters, so a 25-character number loses
            // its last 4. Null passes through and prints as an empty field.
            set => _numero_processo = (value?.Length > 21 ? value.Substring(0, 21) : value);
        }

        public string Codigo_Suspensao
        {
            get => _codigo_suspensao;
            // Cut to 14 characters the same way. Shorter values and null are stored unchanged.
            set => _codigo_suspensao = (value?.Length > 14 ? value.Substring(0, 14) : value);
        }
        public decimal? Valor_Nao_Retido { get; set; }

        /// <summary>
        /// Removing the dot after invariant-culture formatting makes 10.5 print as "1050" under
        /// any culture.
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue) return "";
            var format = "0." + new string('0', casasDecimais);
            return valor.Value.ToString(format, System.Globalization.CultureInfo.InvariantCulture).Replace(".", "");
        }

        public Registro_1070() { }

        public override string ToString()
        {
            string str = "";
            str += ("|" + (Identificacao_Registro) + "|");
            str += ((Numero_Processo) + "|");
            str += ((Codigo_Suspensao) + "|");
            str += FormatarDecimal(Valor_Nao_Retido, 2) + "|";
            return str;
        }
    }
}
