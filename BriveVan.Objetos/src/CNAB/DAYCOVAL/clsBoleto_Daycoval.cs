/*
 * Provides static helpers that each build a Daycoval boleto from the given parameters and return
 * its bar code or its typed line. Unlike the CAIXA wrapper, they return no computed nosso número.
 */
using CALTARIX.Bancario.CNAB.Std.DAYCOVAL;

namespace BriveVan.Objetos.CNAB.DAYCOVAL
{
    public class clsBoleto_Daycoval
    {
        public static string Codigo_Barra(Boleto_Parametro objBoletoParametro)
        {
            var retorna = new Boleto_Daycoval(objBoletoParametro);
            var func = retorna.Codigo_Barras();
            return func;
        }

        public static string Linha_Digitavel(Boleto_Parametro objBoletoParametro)
        {
            var retorna = new Boleto_Daycoval(objBoletoParametro);
            var func = retorna.Linha_Digitavel();
            return func;
        }
    }
}
