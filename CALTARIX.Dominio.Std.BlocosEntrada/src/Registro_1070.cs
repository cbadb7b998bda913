namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
	public class Registro_1070
	{
		public string Identificacao_Registro { get; private set; } = "1070";
		private string _numero_processo;
		public string Numero_Processo
		{
			get => _numero_processo;
			// Cut to the first 21 characters. Null stays null and is written as an empty field.
			set => _numero_processo = value?.Length > 21 ? value.Substring(0, 21) : value;
		}

		private string _codigo_suspensao;
		public string Codigo_Suspensao
		{
			get => _codigo_suspensao;
			// Cut to the first 14 characters, with the same null handling as Numero_Processo.
			set => _codigo_suspensao = value?.Length > 14 ? value.Substring(0, 14) : value;
		}

		public decimal? Valor_Nao_Retido { get; set; }

		/// <summary>
		/// As in Registro_1060, the value is written in the invariant culture and the dot is
		/// dropped, so 150 becomes "15000" whatever the current culture.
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
				$"{Numero_Processo}|" +
				$"{Codigo_Suspensao}|" +
				$"{FormatarDecimal(Valor_Nao_Retido, 2)}|";
		}
	}
}
