/*
 * Builds a Boleto from the given parameters and returns either its barcode or its typed line. Each
 * call constructs a new Boleto, so the two methods share no state.
 */
using EVRANO;
using CALTARIX.Bancario.CNAB.SICREDI;

namespace BriveVan.Objetos.CNAB.SICREDI
{
    public class clsBoleto
    {
       
        public static string Codigo_Barra(Boleto_Parametro objBoletoParametro)
        {
           

            Boleto objBoleto = new Boleto(objBoletoParametro);
            
            var codigoBarras = objBoleto.Codigo_Barras();


            return codigoBarras;
        }
        public static string Linha_Digitavel(Boleto_Parametro objBoletoParametro)
        {

            Boleto objBoleto = new Boleto(objBoletoParametro);


            var linhaDigitavel = objBoleto.Linha_digitavel();

            return linhaDigitavel;
        }
    }
}
