using CALTARIX.Bancario.CNAB.Std.CAIXA;

namespace BriveVan.Objetos.CNAB.CAIXA
{
    /// <summary>
    /// Classe responsável pela geração de informações sobre o boleto CAIXA
    /// </summary>
    public class clsBoleto
    {
        /// <summary>
        /// Método responsável por gerar a linha digitável do boleto
        /// </summary>
        /// <param name="objBoletoParametro">Parâmetros relacionados ao boleto</param>
        /// <param name="Nosso_Numero_Calculado">O Nosso Número apenas é Gerado no método pelo uso do Codigo de Barras</param>
        /// <returns></returns>
        public static string Linha_Digitavel(Boleto_Parametro objBoletoParametro, ref string Nosso_Numero_Calculado)
        {
            Boleto objBoleto = new Boleto(objBoletoParametro);
            string Linha_Digitavel = objBoleto.Linha_digitavel();
            // Read only after Linha_digitavel has run. The ref value is overwritten on every call,
            // whatever the caller passed in.
            Nosso_Numero_Calculado = objBoleto.NossoNumeroCalculado;
            return Linha_Digitavel;
        }

        /// <summary>
        /// Gerar código de barras
        /// </summary>
        /// <param name="objBoletoParametro">Parametros do Boleto</param>
        /// <param name="Nosso_Numero_Calculado">Nosso número da CAIXA</param>
        /// <returns>O Código de Barras</returns>
        public static string Codigo_Barra(Boleto_Parametro objBoletoParametro, ref string Nosso_Numero_Calculado)
        {
            Boleto objBoleto = new Boleto(objBoletoParametro);
            string codigo_barra = objBoleto.Codigo_Barras();
            // Read after Codigo_Barras, and it replaces the caller's ref value each time.
            Nosso_Numero_Calculado = objBoleto.NossoNumeroCalculado;
            return codigo_barra;
        }
    }
}
