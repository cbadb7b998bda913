/*
 * Holds one K220 line's movement date, origin and destination item codes, and origin and
 * destination quantities, and writes them in that order as a pipe-delimited line. Every property
 * is write-only.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K220
    {
        private string myREG;
		private string myDT_MOV;
		private string myCOD_ITEM_ORI;
		private string myCOD_ITEM_DEST;
		private double myQTD_ORI = 0;
		private double myQTD_DEST = 0;

		public Registro_K220()
		{
			myREG = "K220";
		}

        public DateTime DT_MOV
		{
			set => myDT_MOV = value.ToString("ddMMyyyy");
		}

		public string COD_ITEM_ORI
		{
			set => myCOD_ITEM_ORI = value;
		}

		public string COD_ITEM_DEST
		{
			set => myCOD_ITEM_DEST = value;
		}

		public double QTD_ORI
		{
			set => myQTD_ORI = value;
		}

		public double QTD_DEST
		{
			set => myQTD_DEST = value;
		}

        public override string ToString()
        {
			string saida = "|";
			saida = saida + myREG + "|";
			saida = saida + myDT_MOV + "|";
			saida = saida + myCOD_ITEM_ORI + "|";
			saida = saida + myCOD_ITEM_DEST + "|";
			// Both quantities use precision 3 and pt-BR and default to 0. A line with only one
			// quantity set still prints the other as a formatted zero.
			saida = saida + CALTARIX.Funcoes.Numeros.Formatar_Numero(myQTD_ORI, 3, false, "pt-BR") + "|";
			saida = saida + CALTARIX.Funcoes.Numeros.Formatar_Numero(myQTD_DEST, 3, false, "pt-BR") + "|";
			return saida;
		}
    }
}
