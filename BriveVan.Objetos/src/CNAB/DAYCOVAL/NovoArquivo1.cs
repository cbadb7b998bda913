using CALTARIX.Bancario.CNAB.Std;
using CALTARIX.Bancario.CNAB.Std.DAYCOVAL;


namespace BriveVan.Objetos.CNAB.DAYCOVAL
{
    /// <summary>
    /// Boleto Daycoval
    /// </summary>
    public class clsBoleto_Daycoval
    {
        /// <summary>
        /// Montar código de barra daycoval;
        /// </summary>
        /// <returns>código de barra gerado;</returns>
        public static string Codigo_Barra(Boleto_Parametro objBoletoParametro)
        {
            // A new Boleto_Daycoval is built on each call, so the barcode and the typeable line
            // are computed separately from the same parameters.
            Boleto_Daycoval objBoleto = new Boleto_Daycoval(objBoletoParametro);
            return objBoleto.Codigo_Barras();
        }

        /// <summary>
        /// montar linha digitável Daycoval;
        /// </summary>
        /// <returns>linha digitável;</returns>
        public static string Linha_Digitavel(Boleto_Parametro objBoletoParametro)
        {
            Boleto_Daycoval objBoleto = new Boleto_Daycoval(objBoletoParametro);
            return objBoleto.Linha_Digitavel();
        }
    }

    /// <summary>
    /// Boleto Itau
    /// </summary>
    public class clsBoleto_Itau
    {
        /// <summary>
        /// Montar código de barra itau;
        /// </summary>
        /// <returns>código de barra gerado;</returns>
        public static string Codigo_Barra(Boleto_Parametro objBoletoParametro)
        {
            Boleto_Itau objBoleto = new Boleto_Itau(objBoletoParametro);
            return objBoleto.Codigo_Barras();
        }

        /// <summary>
        /// montar linha digitável itau;
        /// </summary>
        /// <returns>linha digitável;</returns>
        public static string Linha_Digitavel(Boleto_Parametro objBoletoParametro)
        {
            // Like the Daycoval methods, this builds a new Boleto_Itau from the parameters on
            // every call.
            Boleto_Itau objBoleto = new Boleto_Itau(objBoletoParametro);
            return objBoleto.Linha_Digitavel();
        }
    }
}
