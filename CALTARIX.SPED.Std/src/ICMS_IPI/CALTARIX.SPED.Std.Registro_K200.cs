/*
 * Holds one K200 line's date, item code, quantity, IND_EST and participant code, all write-only,
 * and writes them as a pipe-delimited line. The finished text is passed through
 * Texto.Remover_Acentos as a whole.
 */
using System;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K200
    {
        private string myREG;
		private string myDT_EST;
		private string myCOD_ITEM;
		private double myQTD = 0;
		/// <summary>
		/// IND_EST starts as Proprio_Em_Seu_Poder rather than the enum's zero value, so a line
		/// where it is never set still prints that member's number.
		/// </summary>
		private Util.eIND_EST myIND_EST = Util.eIND_EST.Proprio_Em_Seu_Poder;
		private string myCOD_PART;

		public Registro_K200()
		{
			myREG = "K200";
		}

        public DateTime DT_EST
		{
			set => myDT_EST = value.ToString("ddMMyyyy");
		}

		public string COD_ITEM
		{
			set => myCOD_ITEM = value;
		}

		public double QTD
		{
			set => myQTD = value;
		}

		public Util.eIND_EST IND_EST
		{
			set => myIND_EST = value;
		}

		public string COD_PART
		{
			set => myCOD_PART = value;
		}

        public override string ToString()
        {
			string saida = "|";
			saida = saida + myREG + "|";
			saida = saida + myDT_EST + "|";
			saida = saida + myCOD_ITEM + "|";
			// The quantity uses 3 as the precision argument with pt-BR. An unset quantity prints
			// as the formatting of 0.
			saida = saida + CALTARIX.Funcoes.Numeros.Formatar_Numero(myQTD, 3, false, "pt-BR") + "|";
			saida = saida + Convert.ToInt16(myIND_EST).ToString("0") + "|";
			saida = saida + myCOD_PART + "|";
			return CALTARIX.Funcoes.Texto.Remover_Acentos(saida);
		}
    }
}
