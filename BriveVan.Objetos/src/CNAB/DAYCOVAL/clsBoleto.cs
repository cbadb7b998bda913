using System;
using CALTARIX.Bancario.CNAB.Std.DAYCOVAL;

namespace BriveVan.Objetos.CNAB.DAYCOVAL
{
    /// <summary>
    /// Static entry points for DAYCOVAL slips. Each call builds its own Boleto_Daycoval from the given
    /// parameters, so nothing is kept between the barcode and digit-line calls.
    /// </summary>
    public class clsBoleto
    {
        public static String Codigo_Barra(Boleto_Parametro objBoletoParametro)
        {
            Boleto_Daycoval B = new Boleto_Daycoval(objBoletoParametro);
            String Codigo = B.Codigo_Barras();
            return Codigo;
        }

        public static String Linha_Digitavel(Boleto_Parametro objBoletoParametro)
        {
            Boleto_Daycoval B = new Boleto_Daycoval(objBoletoParametro);
            String Codigo = B.Linha_Digitavel();
            return Codigo;
        }
    }
}
