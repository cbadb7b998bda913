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
		/// Formats with the invariant culture, then strips the dot, so 1234.5 becomes "1234.50"
		/// and then "123450" on every machine. The pattern adds no grouping, so only the decimal
		/// separator can be removed.
		/// </summary>
		private string FormatarDecimal(decimal? valor, int casasDecimais)
		{
			if (valor == null)
				return "";
			string formato = "0." + new string('0', casasDecimais);
			return valor.Value.ToString(formato, System.Globalization.CultureInfo.InvariantCulture).Replace(".", "");
		}

		public override string ToString()
		{
			return $"|{Identificacao_Registro}|" +
				$"{Receitas_Atividade_Codigo}|" +
				$"{FormatarDecimal(Receitas_Atividade_Receita_Bruta, 2)}|" +
				$"{FormatarDecimal(Receitas_Atividade_Receita_Bruta_Total, 2)}|" +
				$"{FormatarDecimal(Receitas_Atividade_Desconto, 2)}|" +
				$"{FormatarDecimal(Receitas_Atividade_IPI, 2)}|" +
				$"{FormatarDecimal(Receitas_Atividade_ICMS_ST, 2)}|";
		}
	}
}
