/*
 * Holds a report parameter name and the value Renderizar sets on it.
 */
using System;

namespace BriveVan.Componentes.CALTARIXCrystalReports
{
	public class Parametro
	{
		public string CALTARIX_Nome_Parametro { get; set; } = string.Empty;
		public object? CALTARIX_Valor { get; set; }

		public Parametro()
		{
		}

		public Parametro(string sNome_Parametro, object? sValor)
		{
			CALTARIX_Nome_Parametro = sNome_Parametro;
			CALTARIX_Valor = sValor;
		}

		public Parametro(string sNome_Parametro, DBNull Valor)
		{
			CALTARIX_Nome_Parametro = sNome_Parametro;
			CALTARIX_Valor = Valor;
		}

		/// <summary>
		/// Dates are stored as text in yyyy-MM-dd HH:mm:ss form with a 24-hour clock, not as a
		/// DateTime object.
		/// </summary>
		public Parametro(string sNome_Parametro, DateTime Valor)
		{
			CALTARIX_Nome_Parametro = sNome_Parametro;
			CALTARIX_Valor = Valor.ToString("yyyy-MM-dd HH:mm:ss");
		}
	}
}
