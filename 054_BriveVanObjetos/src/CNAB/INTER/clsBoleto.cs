using CALTARIX.Bancario.CNAB.INTER;

namespace BriveVan.Objetos.CNAB.INTER
{
    /// <summary>
    /// This wraps the INTER library Boleto so callers get a barcode or typeable line in one call.
    /// </summary>
    public class clsBoleto
    {
        public static string Codigo_Barra(Boleto_Parametro objBoletoParametro)
        {
            Boleto objBoleto = new Boleto(objBoletoParametro);
            string retorno = objBoleto.Codigo_Barras();
            return retorno;
        }

        /// <summary>
        /// A new Boleto is built on every call, so both values come from the same parameters but
        /// are computed separately.
        /// </summary>
        public static string Linha_Digitavel(Boleto_Parametro objBoletoParametro)
        {
            Boleto objBoleto = new Boleto(objBoletoParametro);
            string retorno = objBoleto.Linha_Digitavel();
            return retorno;
        }
    }
}
