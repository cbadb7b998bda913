/*
 * Static wrappers that each build a new Boleto from the given Boleto_Parametro and return one
 * string it computes, keeping no state between calls.
 */
using CALTARIX.Bancario.CNAB.Std.SICREDI;

namespace BriveVan.Objetos.CNAB.SICREDI
{
    public class clsBoleto
    {
        public static string Codigo_Barra(Boleto_Parametro objBoletoParametro)
        {
            Boleto objBoleto = new Boleto(objBoletoParametro);
            string csCodigoBarra = objBoleto.Codigo_Barras();
            return csCodigoBarra;

        }

        public static string Linha_Digitavel(Boleto_Parametro objBoletoParametro)
        {
            // Getting both strings constructs two Boleto objects from the same parameters.
            Boleto objBoleto = new Boleto(objBoletoParametro);
            string csLinhaDigitavel = objBoleto.Linha_digitavel();
            return csLinhaDigitavel;

        }

    }
}
