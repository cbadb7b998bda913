/*
 * Holds up to twenty extension values of each of four kinds (text, decimal, date and boolean) in
 * four separate lists, addressed by a 1-based index. The constructor pre-fills every slot, so
 * reading a slot before any write returns empty string, 0, DateTime.MinValue or false. Getters and
 * setters translate the index to a list position by subtracting one: index 1 is slot 0 and index
 * 20 is slot 19.
 */
using System;
using CALTARIX;
using System.Collections.Generic;

namespace BriveVan.Objetos
{
	public class clsExtensao_Cadastral
	{
		#region "Construtor"
		/// <summary>
		/// Fixed slot count per kind; the lists never grow after construction because the setters
		/// only overwrite existing positions.
		/// </summary>
		private const int cntMaxExtensao = 20;

		private List<string> myExtensao_Varchar;
		private List<decimal> myExtensao_Numeric;
		private List<DateTime> myExtensao_DateTime;
		private List<bool> myExtensao_Booleano;

		/// <summary>
		/// Every list gets exactly cntMaxExtensao entries here, which is what lets the setters
		/// assign by position instead of adding.
		/// </summary>
		public clsExtensao_Cadastral()
		{
			myExtensao_Varchar = new List<string>();
			for (var c = 0; c < cntMaxExtensao; c++)
			{ myExtensao_Varchar.Add(string.Empty); }

			myExtensao_Numeric = new List<decimal>();
			for (var c = 0; c < cntMaxExtensao; c++)
			{ myExtensao_Numeric.Add(0); }

			myExtensao_DateTime = new List<DateTime>();
			for (var c = 0; c < cntMaxExtensao; c++)
			{ myExtensao_DateTime.Add(DateTime.MinValue); }

			myExtensao_Booleano = new List<bool>();
			for (var c = 0; c < cntMaxExtensao; c++)
			{ myExtensao_Booleano.Add(false); }		
		}
		#endregion
		#region "Pegar Campos"
		/// <summary>
		/// Index is 1-based; 0 or anything above 20 makes List throw ArgumentOutOfRangeException.
		/// </summary>
		public string CALTARIX_Pegar_Valor_Texto(int Index)
		{ return myExtensao_Varchar[Index - 1]; }

		public decimal CALTARIX_Pegar_Valor_Numerico(int Index)
		{ return myExtensao_Numeric[Index - 1]; }

		public DateTime CALTARIX_Pegar_Valor_DateTime(int Index)
		{ return myExtensao_DateTime[Index - 1]; }

		public bool CALTARIX_Pegar_Valor_Booleano(int Index)
		{ return myExtensao_Booleano[Index - 1]; }
		#endregion
		#region "Campos"
		/// <summary>
		/// Overwrites an existing slot, so the same 1..20 range applies; Valor is stored as given,
		/// including null.
		/// </summary>
		public void CALTARIX_Setar_Valor_Texto(int Index, string Valor)
		{ myExtensao_Varchar[Index - 1] = Valor; }

		public void CALTARIX_Setar_Valor_Numerico(int Index, decimal Valor)
		{ myExtensao_Numeric[Index - 1] = Valor; }

		public void CALTARIX_Setar_Valor_DateTime(int Index, DateTime Valor)
		{ myExtensao_DateTime[Index - 1] = Valor; }

		public void CALTARIX_Setar_Valor_Booleano(int Index, bool Valor)
		{ myExtensao_Booleano[Index - 1] = Valor; }
		#endregion
	}
}
