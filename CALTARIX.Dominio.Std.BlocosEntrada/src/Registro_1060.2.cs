/*
 * Holds one 1060 record of activity revenue and renders it as a pipe-delimited line. ToString
 * writes the fixed code and the activity code, then the five amounts in declaration order. Each
 * amount goes through FormatarDecimal with two places, so it carries no separator, and a null
 * amount leaves its field empty.
 */
using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_1060
    {
        public string Identificacao_Registro { get; private set; } = "1060";
        public int? Receitas_Atividade_Codigo { get; set; }
        public decimal? Receitas_Atividade_Receita_Bruta { get; set; }
        public decimal? Receitas_Atividade_Receita_Bruta_Total { get; set; }
        public decimal? Receitas_Atividade_Desconto { get; set; }
        public decimal? Receitas_Atividade_IPI { get; set; }
        public decimal? Receitas_Atividade_ICMS_ST { get; set; }

        /// <summary>
        /// The format runs under the invariant culture, then the dot is removed: 1234.5 with 2
        /// places gives "1234.50" and then "123450" under any culture.
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue) return "";
            var format = "0." + new string('0', casasDecimais);
            return valor.Value.ToString(format, System.Globalization.CultureInfo.InvariantCulture).Replace(".", "");
        }

        public Registro_1060() { }

        public override string ToString()
        {
            string str = "";
            str += "|";
            // The leading pipe is added separately here, which gives the same "|1060|" start as
            // the other records.
            str += ($"{Identificacao_Registro}" + "|");             
            // Interpolating a null int? yields an empty string, so a missing code gives an empty
            // field rather than "0".
            str += ($"{Receitas_Atividade_Codigo}" + "|");         
            str += FormatarDecimal(Receitas_Atividade_Receita_Bruta, 2) + "|";    
            str += FormatarDecimal(Receitas_Atividade_Receita_Bruta_Total, 2) + "|";
            str += FormatarDecimal(Receitas_Atividade_Desconto, 2) + "|";   
            str += FormatarDecimal(Receitas_Atividade_IPI, 2) + "|";
            str += FormatarDecimal(Receitas_Atividade_ICMS_ST, 2) + "|";  
            return str;
        }
    }
}
