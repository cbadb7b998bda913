/*
 * Holds one C141 instalment record and writes it as a pipe-delimited line: the instalment number,
 * the due date as ddMMyyyy text and the amount, with accents removed.
 */
using CALTARIX.Funcoes;
namespace CALTARIX.SPED.Std.ICMS_IPI
{
	public class Registro_C141
	{
		#region "Instâncias"
		private string myREG;
		private double myNUM_PARC;
		private string myDT_VCTO;
		private double myVL_PARC;
		#endregion

		public Registro_C141()
		{
			myREG = "C141";
		}

		#region "Funções"
		public override string ToString()
		{
			string myTexto = "|";
			myTexto += myREG + "|";
			// The double number goes through Convert.ToInt16, which rounds ties to even and throws
			// OverflowException outside the Int16 range; 3.0 gives 3.
			myTexto += System.Convert.ToInt16(myNUM_PARC).ToString("0") + "|";
			myTexto += myDT_VCTO + "|";
			myTexto += Numeros.Formatar_Numero(myVL_PARC, 2, false, "pt-BR") + "|";

			return Texto.Remover_Acentos(myTexto);

		}
		#endregion

		#region "Propriedades"
		public double VL_PARC
		{
			get => myVL_PARC;
			set => myVL_PARC = value;
		}


		public System.DateTime DT_VCTO
		{
			set => myDT_VCTO = value.ToString("ddMMyyyy");
		}


		public double NUM_PARC
		{
			get => myNUM_PARC;
			set => myNUM_PARC = value;
		}
		#endregion
	}
}
