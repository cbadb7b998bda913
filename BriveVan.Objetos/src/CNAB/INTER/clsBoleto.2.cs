namespace BriveVan.Objetos.CNAB.INTER
{
    public class clsBoleto
    {
        /// <summary>
        /// Delegates to the CALTARIX boleto builder. Each call builds a new Boleto from the given
        /// parameters.
        /// </summary>
        public static string Codigo_Barra(CALTARIX.Bancario.CNAB.Std.INTER.Boleto_Parametro objBoletoParametro)
        {
            CALTARIX.Bancario.CNAB.Std.INTER.Boleto objBoleto = new CALTARIX.Bancario.CNAB.Std.INTER.Boleto(objBoletoParametro);
            string sRetorno = objBoleto.Codigo_Barras();
            return sRetorno;
        }

        /// <summary>
        /// Builds a separate Boleto from the same parameters to produce the typeable line.
        /// </summary>
        public static string Linha_Digitavel(CALTARIX.Bancario.CNAB.Std.INTER.Boleto_Parametro objBoletoParametro)
        {
            CALTARIX.Bancario.CNAB.Std.INTER.Boleto objBoleto = new CALTARIX.Bancario.CNAB.Std.INTER.Boleto(objBoletoParametro);
            string sRetorno = objBoleto.Linha_Digitavel();
            return sRetorno;
        }
    }
}
