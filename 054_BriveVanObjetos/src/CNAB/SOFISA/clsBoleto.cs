/*
 * Static wrappers that build a new external Boleto from the caller's parameters on every call and
 * return one of its derived strings, keeping no state between calls.
 */
namespace BriveVan.Objetos.CNAB.SOFISA
{
    public class clsBoleto
    {
        public static string Codigo_Barra(CALTARIX.Bancario.CNAB.SOFISA.Boleto_Parametro objBoletoParametro)
        {
            var oBoleto = new CALTARIX.Bancario.CNAB.SOFISA.Boleto(objBoletoParametro);

            var oReturn = oBoleto.Codigo_Barras();

            return oReturn;
        }
        public static string Linha_Digitavel(CALTARIX.Bancario.CNAB.SOFISA.Boleto_Parametro objBoletoParametro)
        {
            // The same construction as Codigo_Barra; only the method called on the Boleto differs.
            var oBoleto = new CALTARIX.Bancario.CNAB.SOFISA.Boleto(objBoletoParametro);

            var oReturn = oBoleto.Linha_digitavel();

            return oReturn;
        }
    }
}
