/*
 * Holds one 1200 record of Simples Nacional ICMS values and renders it as a pipe-delimited line.
 * Each amount has two places and a pt-BR comma, so a base of 1500 gives "1500,00".
 */
using System.Globalization;
namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_1200
    {
        public string Identificacao_Registro { get; private set; } = "1200";
        public decimal? Base_Calculo_ICMS_Simples_Nacional { get; set; }
        public decimal? Aliquota_ICMS_Simples_Nacional { get; set; }
        public decimal? Valor_ICMS_Simples_Nacional { get; set; }

        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            // Null skips the format through ?. and becomes an empty field via ??.
            return valor?.ToString($"F{casasDecimais}", new CultureInfo("pt-BR")) ?? "";
        }

        public Registro_1200() { }

        public override string ToString()
        {
            string str = "";
            str += ("|" + (Identificacao_Registro) + "|");
            str += FormatarDecimal(Base_Calculo_ICMS_Simples_Nacional, 2) + "|";
            str += FormatarDecimal(Aliquota_ICMS_Simples_Nacional, 2) + "|";
            str += FormatarDecimal(Valor_ICMS_Simples_Nacional, 2) + "|";
            return str;
        }
    }
}
