/*
 * Holds one K210 line's start and end dates, document code, origin item code and origin quantity,
 * and writes them as a pipe-delimited line. Only the end date has a special case: passing
 * DateTime.MinValue leaves it blank.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K210
    {
        private string myREG;
		private string myDT_INI_OS;
		private string myDT_FIN_OS;
		private string myCOD_DOC_OS;
		private string myCOD_ITEM_ORI;
		private double myQTD_ORI = 0;

		public Registro_K210()
		{
			myREG = "K210";
		}

        public DateTime DT_INI_OS
		{
			set => myDT_INI_OS = value.ToString("ddMMyyyy");
		}

		public DateTime DT_FIN_OS
		{
			set
			{
				// DateTime.MinValue, which is also default(DateTime), stores an empty string, so
				// the field prints as an empty field between pipes instead of a formatted date.
				// Any other value becomes ddMMyyyy text. The start date has no such check.
				if (value != DateTime.MinValue)
					myDT_FIN_OS = value.ToString("ddMMyyyy");
				else
					myDT_FIN_OS = string.Empty;
			}
		}

		public string COD_DOC_OS
		{
			set => myCOD_DOC_OS = value;
		}

		public string COD_ITEM_ORI
		{
			set => myCOD_ITEM_ORI = value;
		}

		public double QTD_ORI
		{
			set => myQTD_ORI = value;
		}

        public override string ToString()
        {
			string saida = "|";
			saida = saida + myREG + "|";
			saida = saida + myDT_INI_OS + "|";
			saida = saida + myDT_FIN_OS + "|";
			saida = saida + myCOD_DOC_OS + "|";
			saida = saida + myCOD_ITEM_ORI + "|";
			saida = saida + CALTARIX.Funcoes.Numeros.Formatar_Numero(myQTD_ORI, 3, false, "pt-BR") + "|";
			return saida;
		}
    }
}
