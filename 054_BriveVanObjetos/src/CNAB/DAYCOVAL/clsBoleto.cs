/*
 * Static helpers that build a Boleto from the given parameters and return either its bar code or
 * its typeable line. Each call constructs its own Boleto instance.
 */
using CALTARIX.Bancario.CNAB.DAYCOVAL;

namespace BriveVan.Objetos.CNAB.DAYCOVAL
{
    public class clsBoleto
    {
        public static string Codigo_Barra(Boleto_Parametro objBoletoParametro)
        {
            Boleto objBoleto = new Boleto(objBoletoParametro);
            string retorno = objBoleto.Codigo_Barras();
            return retorno;
        }

        public static string Linha_Digitavel(Boleto_Parametro objBoletoParametro)
        {
            Boleto objBoleto = new Boleto(objBoletoParametro);
            string retorno = objBoleto.Linha_Digitavel();
            return retorno;
        }
    }
}
