/*
 * Turns a product's commercial unit, conversion factor and barcode into one pipe-delimited line
 * starting with "0120". FormatarDecimal uses the pt-BR culture with three places and keeps the
 * separator visible, so 1.5 gives "1,500".
 */
namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_0120
    {
        public string Identificacao_Registro { get; private set; } = "0120";

        public string Sigla_Unidade_Comercializada { get; set; }

        public decimal? Fator_Conversao { get; set; }

        public string Codigo_Barras { get; set; }

        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue) return "";
            return valor.Value.ToString($"F{casasDecimais}", new System.Globalization.CultureInfo("pt-BR"));
        }

        public override string ToString()
        {
            string linha = "|";

            linha += $"{Identificacao_Registro}|";
            linha += $"{Sigla_Unidade_Comercializada}|";
            linha += $"{FormatarDecimal(Fator_Conversao, 3)}|";
            linha += $"{Codigo_Barras}|";

            return linha;
        }
    }
}
