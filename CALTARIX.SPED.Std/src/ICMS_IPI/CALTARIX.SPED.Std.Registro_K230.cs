/*
 * Holds one K230 line's start and end dates, document and item codes and a quantity, and writes
 * them as a pipe-delimited line. It also holds a list of Registro_K235 children, which ToString
 * does not render.
 */
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K230
    {
        private string myREG;
		private string myDT_INI_OP;
		private string myDT_FIN_OP;
		private string myCOD_DOC_OP;
		private string myCOD_ITEM;
		private List<Registro_K235> myRegistros_K235;
		private double myQTD_ENC = 0;

		public Registro_K230()
		{
			myREG = "K230";
			myRegistros_K235 = new List<Registro_K235>();
		}

        public System.DateTime DT_INI_OP
		{
			set => myDT_INI_OP = value.ToString("ddMMyyyy");
		}

		public System.DateTime DT_FIN_OP
		{
			set
			{
				// Passing DateTime.MinValue, including an unset default(DateTime) variable, stores
				// an empty end date. Any other value becomes ddMMyyyy text.
				if (value != System.DateTime.MinValue)
					myDT_FIN_OP = value.ToString("ddMMyyyy");
				else
					myDT_FIN_OP = string.Empty;
			}
		}

		public string COD_DOC_OP
		{
			set => myCOD_DOC_OP = value;
		}

		public string COD_ITEM
		{
			set => myCOD_ITEM = value;
		}

		public double QTD_ENC
		{
			set => myQTD_ENC = value;
		}

		/// <summary>
		/// The list is get-only and created in the constructor, so it is never null. Its children
		/// are written by whatever code walks it.
		/// </summary>
		public List<Registro_K235> Registros_K235
		{
			get => myRegistros_K235;
		}

        public override string ToString()
        {
			string saida = "|";
			saida = saida + myREG + "|";
			saida = saida + myDT_INI_OP + "|";
			saida = saida + myDT_FIN_OP + "|";
			saida = saida + myCOD_DOC_OP + "|";
			saida = saida + myCOD_ITEM + "|";
			saida = saida + CALTARIX.Funcoes.Numeros.Formatar_Numero(myQTD_ENC, 3, false, "pt-BR") + "|";
			return saida;
		}
	}
}
