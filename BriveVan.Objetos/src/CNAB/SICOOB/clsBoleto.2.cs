/*
 * Wraps the library Boleto for callers. Each static method builds a Boleto from the given
 * parameters and returns its digitable line or its barcode. Through the ref argument, each method
 * also returns the nosso número that the Boleto computed.
 */
using CALTARIX.Bancario.CNAB.Std.SICOOB;

namespace BriveVan.Objetos.CNAB.SICOOB
{
    public class clsBoleto
    {
        #region Metodos

        public static string Linha_Digitavel(Boleto_Parametro objBoletoParametro, ref string Nosso_Numero_Calculado)
        {
            Boleto objBoleto = new(objBoletoParametro);

            string sResult = objBoleto.Linha_digitavel();
            Nosso_Numero_Calculado = objBoleto.NossoNumeroCalculado;

            return sResult;
        }

        public static string Codigo_Barra(Boleto_Parametro objBoletoParametro, ref string Nosso_Numero_Calculado)
        {
            Boleto objBoleto = new Boleto(objBoletoParametro);

            string sResult = objBoleto.Codigo_Barras();
            Nosso_Numero_Calculado = objBoleto.NossoNumeroCalculado;

            return sResult;
        }

        #endregion
    }
}
