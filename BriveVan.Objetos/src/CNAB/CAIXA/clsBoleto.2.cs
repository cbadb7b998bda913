/*
 * Wraps the CAIXA Boleto type from the CNAB library. Each static method builds its own Boleto from
 * the given parameters, asks it for one output, and hands back the computed nosso número through
 * the ref argument.
 */
using CALTARIX.Bancario.CNAB.Std.CAIXA;


namespace BriveVan.Objetos.CNAB.CAIXA
{
    public class clsBoleto
    {
        public static string Linha_Digitavel(Boleto_Parametro objBoletoParametro, ref string Nosso_Numero_Calculado)
        {
            var retorna = new Boleto(objBoletoParametro);
            var func = retorna.Linha_digitavel();
            Nosso_Numero_Calculado = retorna.NossoNumeroCalculado;
            return func;
        }

        /// <summary>
        /// Follows the same pattern as Linha_Digitavel but returns the bar code, using a separate
        /// Boleto instance.
        /// </summary>
        public static string Codigo_Barra(Boleto_Parametro objBoletoParametro, ref string Nosso_Numero_Calculado)
        {
            var retorna = new Boleto(objBoletoParametro);
            var func = retorna.Codigo_Barras();
            Nosso_Numero_Calculado = retorna.NossoNumeroCalculado;
            return func;
        }
    }
}
