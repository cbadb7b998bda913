/*
 * Same shape as clsBoleto_Santander, but each static method wraps one call on a Boleto_Sofisa
 * built from the given Boleto_Parametro and returns its string.
 */
using CALTARIX.Bancario.CNAB.Std.SOFISA;

namespace BriveVan.Objetos.CNAB.SOFISA
{
    public class clsBoleto_Sofisa
    {
        public static string Codigo_Barra(CALTARIX.Bancario.CNAB.Std.SOFISA.Boleto_Parametro objBoletoParametro)
        {
            CALTARIX.Bancario.CNAB.Std.SOFISA.Boleto_Sofisa bs = 
                new CALTARIX.Bancario.CNAB.Std.SOFISA.Boleto_Sofisa(objBoletoParametro);
            return bs.Codigo_Barras();
        }
        /// <summary>
        /// A fresh Boleto_Sofisa is built per call, so no state carries over from Codigo_Barra to
        /// this method.
        /// </summary>
        public static string Linha_Digitavel(CALTARIX.Bancario.CNAB.Std.SOFISA.Boleto_Parametro objBoletoParametro)
        {
            CALTARIX.Bancario.CNAB.Std.SOFISA.Boleto_Sofisa bs = 
                new CALTARIX.Bancario.CNAB.Std.SOFISA.Boleto_Sofisa(objBoletoParametro);
            return bs.Linha_digitavel();
        }
    }
}
