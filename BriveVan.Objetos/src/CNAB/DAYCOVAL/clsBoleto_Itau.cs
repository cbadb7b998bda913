/*
 * Provides the same pair of helpers, built on the library's Itaú boleto type from its Daycoval
 * namespace. Each call creates its own Boleto_Itau and returns its bar code or typed line.
 */
using CALTARIX.Bancario.CNAB.Std.DAYCOVAL;

namespace BriveVan.Objetos.CNAB.DAYCOVAL
{
    public class clsBoleto_Itau
    {
        public static string Codigo_Barra(Boleto_Parametro objBoletoParametro)
        {
            var retorna = new Boleto_Itau(objBoletoParametro);
            var func = retorna.Codigo_Barras();
            return func;
        }

        public static string Linha_Digitavel(Boleto_Parametro objBoletoParametro)
        {
            var retorna = new Boleto_Itau(objBoletoParametro);
            var func = retorna.Linha_Digitavel();
            return func;
        }
    }
}
