/*
 * Holds one K255 line's date, item code, quantity and substitute input code, all write-only, and
 * writes them in that order as a pipe-delimited line.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K255
    {
        private string myREG;
		private string myDT_CONS;
		private string myCOD_ITEM;
		private string myCOD_INS_SUBST;
		private double myQTD = 0;

		public Registro_K255()
		{
			myREG = "K255";
		}

        public DateTime DT_CONS
		{
			set => myDT_CONS = value.ToString("ddMMyyyy");
		}

		public string COD_ITEM
		{
			set => myCOD_ITEM = value;
		}

		public double QTD
		{
			set => myQTD = value;
		}

		public string COD_INS_SUBST
		{
			set => myCOD_INS_SUBST = value;
		}

        public override string ToString()
        {
			string saida = "|";
			saida = saida + myREG + "|";
			saida = saida + myDT_CONS + "|";
			saida = saida + myCOD_ITEM + "|";
			// The quantity is formatted with precision 3 and pt-BR. Unset string fields print
			// empty between their pipes.
			saida = saida + CALTARIX.Funcoes.Numeros.Formatar_Numero(myQTD, 3, false, "pt-BR") + "|";
			saida = saida + myCOD_INS_SUBST + "|";
			return saida;
		}
	}
}
