/*
 * Represents a 1310 line, a child of a 1300 record, holding debit and credit cost-center codes and
 * an apportioned value. ToString renders it as "|1310|debit|credit|value|", where null fields stay
 * empty and the value has two decimals with a comma, so 10 gives "10,00".
 */
using System.Globalization;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_1310
    {
        public string Identificacao_Registro { get; private set; } = "1310";
        public int? Codigo_Centro_Custos_Debito { get; set; }
        public int? Codigo_Centro_Custos_Credito { get; set; }
        public decimal? Valor_Rateio { get; set; }

        private string FormatarDecimal(decimal? valor, int casasDecimais)
            => valor.HasValue ? valor.Value.ToString("F" + casasDecimais, new CultureInfo("pt-BR")) : "";

        public override string ToString()
        {
            string linha = "|";
            linha += $"{this.Identificacao_Registro}|";
            linha += $"{this.Codigo_Centro_Custos_Debito}|";
            linha += $"{this.Codigo_Centro_Custos_Credito}|";
            linha += $"{FormatarDecimal(this.Valor_Rateio, 2)}|";

            return linha;
        }
    }
}
