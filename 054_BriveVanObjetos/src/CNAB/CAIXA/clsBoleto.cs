/*
 * Static helpers around the library's CAIXA Boleto type. Each method builds a new Boleto from the
 * given parameters, asks it for either the typeable line or the barcode string, and copies the
 * object's NossoNumeroCalculado into the ref argument.
 */
using CALTARIX.Bancario.CNAB.CAIXA;

namespace BriveVan.Objetos.CNAB.CAIXA
{
    public class clsBoleto
    {
        public static string Linha_Digitavel(Boleto_Parametro objBoletoParametro, ref string Nosso_Numero_Calculado)
        {
            Boleto objBoleto = new Boleto(objBoletoParametro);
            string strLinha_Digital = objBoleto.Linha_digitavel();
            // Read only after the line is built. Whatever the caller passed in through the ref
            // argument is overwritten, not used.
            Nosso_Numero_Calculado = objBoleto.NossoNumeroCalculado;
            return strLinha_Digital;
        }

        public static string Codigo_Barra(Boleto_Parametro objBoletoParametro, ref string Nosso_Numero_Calculado)
        {
            Boleto objBoleto = new Boleto(objBoletoParametro);
            string strCodigoBarra = objBoleto.Codigo_Barras();
            Nosso_Numero_Calculado = objBoleto.NossoNumeroCalculado;
            return strCodigoBarra;
        }
    }
}
