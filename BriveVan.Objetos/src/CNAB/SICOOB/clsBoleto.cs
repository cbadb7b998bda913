using CALTARIX.Bancario.CNAB.Std.SICOOB;

namespace BriveVan.Objetos.CNAB.SICOOB
{
    /// <summary>
    /// Each call builds its own Boleto from the parameters, so the typed line and the barcode come
    /// from separate computations. In both, the ref argument is overwritten with the checked our
    /// number.
    /// </summary>
    public class clsBoleto
    {
        /// <summary>
        /// Gerar uma linha digitável dos dados pré-informados.
        /// </summary>
        /// <param name="Nosso_Numero_Calculado">Nosso número calculado com dígito verificador.</param>
        /// <returns>Linha digitável calculada.</returns>
        public static string Linha_Digitavel(Boleto_Parametro objBoletoParametro, ref string Nosso_Numero_Calculado)
        {
            Boleto Boleto = new Boleto(objBoletoParametro);
            string Linha_Digitavel = Boleto.Linha_digitavel();
            // Read only after the typed line is produced; keep this order when changing the call.
            Nosso_Numero_Calculado = Boleto.NossoNumeroCalculado;
            return Linha_Digitavel;
        }

        /// <summary>
        /// Gerar um código de barras dos dados pré-informados.
        /// </summary>
        /// <param name="Nosso_Numero_Calculado">Nosso número calculado com dígito verificador.</param>
        /// <returns>Código de barras calculado.</returns>
        public static string Codigo_Barra(Boleto_Parametro objBoletoParametro, ref string Nosso_Numero_Calculado)
        {
            Boleto Boleto = new Boleto(objBoletoParametro);
            string Codigo_Barra = Boleto.Codigo_Barras();
            Nosso_Numero_Calculado = Boleto.NossoNumeroCalculado;
            return Codigo_Barra;
        }
    }
}
