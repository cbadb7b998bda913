/*
 * Holds one C140 record for a credit title of the note, and keeps its instalments in a list of
 * Registro_C141 created in the constructor. ToString writes only this record's own pipe-delimited
 * line, with accents removed; the instalments are not written by it. QTD_PARC is kept as a double
 * and becomes a whole number only when the line is written.
 */
using System.Collections.Generic;

using CALTARIX.Funcoes;
namespace CALTARIX.SPED.Std.ICMS_IPI
{
	public class Registro_C140
	{
		#region "Variáveis do Registro"
		private string myREG;
		private Util.eIND_EMIT myIND_EMIT;
		private eIND_TIT myIND_TIT;
		private string myDESC_TIT;
		private string myNUM_TIT;
		private double myQTD_PARC = 0;
		private double myVL_TIT = 0;
		#endregion

		#region "Subregistros"
		private List<Registro_C141> myRegistros_C141;
		#endregion

		public Registro_C140()
		{
			myREG = "C140";
			myRegistros_C141 = new List<Registro_C141>();
		}

		#region "Funções"
		public override string ToString()
		{
			string myTexto = "|";
			myTexto += myREG + "|";
			myTexto += ((byte) myIND_EMIT).ToString("0") + "|";
			// IND_TIT is padded to two digits: Recibo (3) gives 03, and Outros gives 99.
			myTexto += ((byte)myIND_TIT).ToString("00") + "|";
			myTexto += myDESC_TIT + "|";
			myTexto += myNUM_TIT + "|";
			// Convert.ToInt16 rounds to the nearest whole number, with ties going to the even one
			// (2.5 gives 2), and throws OverflowException outside the Int16 range.
			myTexto += System.Convert.ToInt16(myQTD_PARC).ToString("0") + "|";
			myTexto += Numeros.Formatar_Numero(myVL_TIT, 2, false, "pt-BR") + "|";

			return Texto.Remover_Acentos(myTexto);
		}
		#endregion

		public enum eIND_TIT
		{
			Duplicata = 0,
			Cheque = 1,
			Promissoria = 2,
			Recibo = 3,
			Outros = 99
		}

		#region "Propriedades"
		public double VL_TIT
		{
			get => myVL_TIT;
			set => myVL_TIT = value;
		}


		public eIND_TIT IND_TIT
		{
			get => myIND_TIT;
			set => myIND_TIT = value;
		}


		public Util.eIND_EMIT IND_EMIT
		{
			get => myIND_EMIT;
			set => myIND_EMIT = value;
		}


		public double QTD_PARC
		{
			get => myQTD_PARC;
			set => myQTD_PARC = value;
		}


		public string NUM_TIT
		{
			get => myNUM_TIT;
			set => myNUM_TIT = value;
		}


		public string DESC_TIT
		{
			set
			{
				// Special characters are removed after a trim, and the result is trimmed again
				// before storing.
				value = Texto.Remover_Caracter_Especial(value.Trim());
				myDESC_TIT = value.Trim();
			}
		}

		public List<Registro_C141> Registros_C141 => myRegistros_C141;

		#endregion
	}
}
