/*
 * Holds one C112 record for a collection document tied to the note, and writes it as a
 * pipe-delimited line with accents removed. Unlike most records here, the fields have plain
 * getters and setters with no trimming or length checks. The two dates are the exception: they are
 * write-only and stored as ddMMyyyy text.
 */
using CALTARIX.Funcoes;
namespace CALTARIX.SPED.Std.ICMS_IPI
{
	public class Registro_C112
	{
		/// <summary>
		/// ToString writes the numeric value, so GNRE gives 1.
		/// </summary>
		public enum eCOD_DA
		{
			Documento_Estadual_Arrecadacao = 0,
			GNRE = 1,
		}

		#region "Variáveis de Instância"
		private string myREG;
		private eCOD_DA myCOD_DA;
		private string myUF;
		private string myNUM_DA;
		private string myCOD_AUT;
		private double myVL_DA;
		private string myDT_VCTO;
		private string myDT_PGTO;
		#endregion

		public Registro_C112()
		{
			myREG = "C112";
		}

		#region "Funções"
		public override string ToString()
		{
			string myTexto = "|";
			myTexto += myREG + "|";
			// Cast to byte and written as one digit without padding.
			myTexto += ((byte)myCOD_DA).ToString("0") + "|";
			myTexto += myUF + "|";
			myTexto += myNUM_DA + "|";
			myTexto += myCOD_AUT + "|";
			myTexto += Numeros.Formatar_Numero(myVL_DA, 2, false, "pt-BR") + "|";
			myTexto += myDT_VCTO + "|";
			myTexto += myDT_PGTO + "|";

			return Texto.Remover_Acentos(myTexto);
		}
		#endregion

		#region "Propriedades"
		public double VL_DA
		{
			get => myVL_DA;
			set => myVL_DA = value;
		}


		public string COD_AUT
		{
			get => myCOD_AUT;
			set => myCOD_AUT = value;
		}


		public string NUM_DA
		{
			get => myNUM_DA;
			set => myNUM_DA = value;
		}


		public string UF
		{
			get => myUF;
			set => myUF = value;
		}


		public eCOD_DA COD_DA
		{
			get => myCOD_DA;
			set => myCOD_DA = value;
		}


		/// <summary>
		/// Write-only; a date never set stays null and is written as an empty field, while
		/// DateTime.MinValue is written as 01010001.
		/// </summary>
		public System.DateTime DT_VCTO
		{
			set => myDT_VCTO = value.ToString("ddMMyyyy");
		}


		public System.DateTime DT_PGTO
		{
			set => myDT_PGTO = value.ToString("ddMMyyyy");
		}
		#endregion
	}
}
