/*
 * Holds one K260 line's operation code, item code, exit date and quantity, and return date and
 * quantity, and writes them as a pipe-delimited line. It also holds a list of Registro_K265
 * children, which ToString does not render. Every scalar property is write-only.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K260
    {
        private string myREG;
		private string myCOD_OP_OS;
		private string myCOD_ITEM;
		private string myDT_SAIDA;
		private string myDT_RET;
		private List<Registro_K265> myRegistros_K265;
		private double myQTD_SAIDA = 0;
		private double myQTD_RET = 0;

		public Registro_K260()
		{
			myREG = "K260";
			myRegistros_K265 = new List<Registro_K265>();
		}

		public string COD_OP_OS
		{
			set => myCOD_OP_OS = value;
		}

		public string COD_ITEM
		{
			set => myCOD_ITEM = value;
		}

		public DateTime DT_SAIDA
		{
			set => myDT_SAIDA = value.ToString("ddMMyyyy");
		}

		public double QTD_SAIDA
		{
			set => myQTD_SAIDA = value;
		}

		public DateTime DT_RET
		{
			// Unlike the end dates in K210 and K230, DT_RET has no DateTime.MinValue check.
			// Assigning default(DateTime) therefore prints a formatted date, while leaving the
			// property unassigned prints an empty field.
			set => myDT_RET = value.ToString("ddMMyyyy");
		}

		public double QTD_RET
		{
			set => myQTD_RET = value;
		}

		public List<Registro_K265> Registros_K265
		{
			get
			{
				return myRegistros_K265;
			}
		}

        public override string ToString()
        {
			string saida = "|";
			saida = saida + myREG + "|";
			saida = saida + myCOD_OP_OS + "|";
			saida = saida + myCOD_ITEM + "|";
			saida = saida + myDT_SAIDA + "|";
			// The exit and return quantities each use precision 3 and pt-BR, and each sits
			// directly after its own date in the output.
			saida = saida + CALTARIX.Funcoes.Numeros.Formatar_Numero(myQTD_SAIDA, 3, false, "pt-BR") + "|";
			saida = saida + myDT_RET + "|";
			saida = saida + CALTARIX.Funcoes.Numeros.Formatar_Numero(myQTD_RET, 3, false, "pt-BR") + "|";
			return saida;
		}
	}
}
