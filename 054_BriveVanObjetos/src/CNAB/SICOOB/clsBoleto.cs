using CALTARIX.Bancario.CNAB.SICOOB;

namespace BriveVan.Objetos.CNAB.SICOOB
{
    public class clsBoleto
    {
		/// <summary>
		/// Returns the payment line and, through the ref argument, the computed "nosso número" of
		/// the same slip.
		/// </summary>
		public static string Linha_Digitavel(Boleto_Parametro objBoletoParametro, ref string Nosso_Numero_Calculado)
		{
			Boleto BL = new Boleto(objBoletoParametro);

			string Linha_Digitavel = BL.Linha_digitavel();

			Nosso_Numero_Calculado = BL.NossoNumeroCalculado;

			return Linha_Digitavel;
		}
		/// <summary>
		/// Builds a new slip from the same parameters, so calling both methods computes the slip
		/// twice.
		/// </summary>
		public static string Codigo_Barra(Boleto_Parametro objBoletoParametro, ref string Nosso_Numero_Calculado)
		{
			Boleto BL = new Boleto(objBoletoParametro);

			string Codigo_Barra = BL.Codigo_Barras();

			Nosso_Numero_Calculado = BL.NossoNumeroCalculado;

			return Codigo_Barra;
		}
	}

}
