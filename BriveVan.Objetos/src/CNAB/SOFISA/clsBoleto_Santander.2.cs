using CALTARIX.Bancario.CNAB.Std.SOFISA;
using CALTARIX;
using Chilkat;

namespace BriveVan.Objetos.CNAB.SOFISA
{
    /// <summary>
    /// Thin static facade over the Santander slip calculator. Each call builds a new calculator
    /// from the same parameters, so the barcode and the typeable line are always derived from the
    /// same input.
    /// </summary>
    public class clsBoleto_Santander
    {
        #region Cálculos de Boleto
        /// <summary>
        /// Retorna o código de barras do boleto.
        /// </summary>
        /// <param name="objBoletoParametro">Parâmetros com informções de vencimento, valor, conta corrente, código externo</param>
        /// <returns>string em formato numérico com 44 caracteres</returns>
        public static string Codigo_Barra(Boleto_Parametro objBoletoParametro)
        {
            // Any validation of due date, amount or account happens inside Boleto_Santander.
            Boleto_Santander objBoleto = new Boleto_Santander(objBoletoParametro);
            string sBoleto = objBoleto.Codigo_Barras();
            return sBoleto;
        }

        /// <summary>
        /// Retorna a linha digitável do boleto.
        /// </summary>
        /// <param name="objBoletoParametro">Parâmetros com informções de vencimento, valor, conta corrente, código externo</param>
        /// <returns>string com a linha digitável</returns>
        public static string Linha_Digitavel(Boleto_Parametro objBoletoParametro)
        {
            Boleto_Santander objBoleto = new Boleto_Santander(objBoletoParametro);
            string sBoleto = objBoleto.Linha_digitavel();
            return sBoleto;
        }
        #endregion Cálculos de Boleto        
    }
}
