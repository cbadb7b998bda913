/*
 * Holds one K215 line's destination item code and quantity and renders them as
 * "|K215|code|quantity|". The quantity is formatted by Formatar_Numero using 3 and pt-BR, and
 * prints as the formatting of 0 if never set.
 */
namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K215
    {
        private string myREG;
		private string myCOD_ITEM_DES;
		private double myQTD_DES = 0;

		public Registro_K215()
		{
			myREG = "K215";
		}

		public string COD_ITEM_DES
		{
			set => myCOD_ITEM_DES = value;
		}

		public double QTD_DES
		{
			set => myQTD_DES = value;
		}

        public override string ToString()
        {
			string saida = "|";
			saida = saida + myREG + "|";
			saida = saida + myCOD_ITEM_DES + "|";
			saida = saida + CALTARIX.Funcoes.Numeros.Formatar_Numero(myQTD_DES, 3, false, "pt-BR") + "|";
			return saida;
		}
    }
}
