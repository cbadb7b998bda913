using CALTARIX.Bancario.CNAB.Std.SOFISA;
using System;

namespace BriveVan.Objetos.CNAB.SOFISA
{
    /// <summary>
    /// Static entry points for SOFISA slips. Each call builds its own Boleto_Sofisa from the given
    /// parameters, so nothing is kept between the barcode and digit-line calls.
    /// </summary>
    public class clsBoleto
    {
        public static String Codigo_Barra(Boleto_Parametro objBoletoParametro)
        {
            Boleto_Sofisa B = new Boleto_Sofisa(objBoletoParametro);
            String Codigo = B.Codigo_Barras();
            return Codigo;
        }

        public static String Linha_Digitavel(Boleto_Parametro objBoletoParametro)
        {
            Boleto_Sofisa B = new Boleto_Sofisa(objBoletoParametro);
            String Codigo = B.Linha_digitavel();
            return Codigo;
        }
    }
}
