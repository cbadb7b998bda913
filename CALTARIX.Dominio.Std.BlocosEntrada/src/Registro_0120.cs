/*
 * Turns a commercial unit, its conversion factor and its barcode into a pipe-delimited line that
 * starts with "0120".
 */
using System.Globalization;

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
			// The pt-BR culture keeps a visible comma as the decimal separator, unlike
			// Registro_0115's implied point: 1.5 with 3 places becomes "1,500".
			return valor.Value.ToString($"F{casasDecimais}", new CultureInfo("pt-BR"));
		}

		public override string ToString()
		{
			string registro = "|" + Identificacao_Registro + "|";
			registro += Sigla_Unidade_Comercializada + "|";
			registro += FormatarDecimal(Fator_Conversao, 3) + "|";
			registro += Codigo_Barras + "|";
			return registro;
		}
	}
}
