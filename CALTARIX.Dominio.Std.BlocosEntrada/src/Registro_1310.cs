using System.Globalization;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_1310
    {

        /// <summary>
        /// Código da conta/ centro de custos do débito.
        /// </summary>
        public int? Codigo_Centro_Custos_Debito { get; set; }

        /// <summary>
        /// Código da conta/ centro de custos do crédito.
        /// </summary>
        public int? Codigo_Centro_Custos_Credito { get; set; }
        /// <summary>
        /// Valor do rateio.
        /// </summary>
        public decimal? Valor_Rateio { get; set; }

        /// <summary>
        /// Null gives an empty field, keeping the column count; "F" with pt-BR writes a decimal
        /// comma and no digit grouping.
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue) return "";
            return valor.Value.ToString($"F{casasDecimais}", new System.Globalization.CultureInfo("pt-BR"));
        }

        public string Identificacao_Registro { get; private set; } = "1310";


        public Registro_1310()
        {
        }

        /// <summary>
        /// Fields keep a fixed order, each closed by a pipe: debit 10, credit 20 and amount 1500.5
        /// give "|1310|10|20|1500,50|".
        /// </summary>
        public override string ToString()
        {
            var registro = $"|{Identificacao_Registro}|";
            registro += $"{Codigo_Centro_Custos_Debito}" + "|";
            registro += $"{Codigo_Centro_Custos_Credito}" + "|";
            registro += $"{FormatarDecimal(Valor_Rateio, 2)}" + "|";
            return registro;
        }

    }

}
