/*
 * Holds one K250 line's date, item code and quantity, along with a list of Registro_K255 children,
 * and renders only its own fields. The children list is created in the constructor and is
 * get-only.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K250
    {
        private string myREG;
		private string myDT_PROD;
		private string myCOD_ITEM;
		private List<Registro_K255> myRegistros_K255;
		private double myQTD = 0;

		public Registro_K250()
		{
			myREG = "K250";
			myRegistros_K255 = new List<Registro_K255>();
		}

        /// <summary>
        /// The DT_SAIDA setter stores into myDT_PROD, which ToString writes as the first field
        /// after the tag, so assigning DT_SAIDA fills that field.
        /// </summary>
        public DateTime DT_SAIDA
		{
			set => myDT_PROD = value.ToString("ddMMyyyy");
		}

		public string COD_ITEM
		{
			set => myCOD_ITEM = value;
		}

		public double QTD
		{
			set => myQTD = value;
		}

		public List<Registro_K255> Registros_K255
		{
			get
			{
				return myRegistros_K255;
			}
		}

        public override string ToString()
        {
			string saida = "|";
			saida = saida + myREG + "|";
			saida = saida + myDT_PROD + "|";
			saida = saida + myCOD_ITEM + "|";
			saida = saida + CALTARIX.Funcoes.Numeros.Formatar_Numero(myQTD, 3, false, "pt-BR") + "|";
			return saida;
		}
	}
}
