using BriveVan.Objetos;


using CALTARIX.Extensions;



using CALTARIX.Bancario.CNAB.Std.INTER;

namespace BriveVan.Objetos.CNAB.INTER
{
    /// <summary>
    /// Classe responsavel por criar o boleto atraves da biblioteca de negocio
    /// </summary>
    public class clsBoleto
    {
        #region METODOS PUBLICOS

        /// <summary>
        /// Função responsavel por montar o codigo de barras
        /// </summary>
        /// <param name="objBoletoParametro">Objeto de parametros do boleto</param>
        /// <returns>Retorna o codigo de barras</returns>
        public static string Codigo_Barra(Boleto_Parametro objBoletoParametro)
        {
            // Each call builds a new Boleto from the parameters. Barcode and typeable line
            // therefore match only when given the same parameters.
            return new Boleto(objBoletoParametro).Codigo_Barras();
        }

        /// <summary>
        /// Função responsavel por  retornar a linha digitavel
        /// </summary>
        /// <param name="objBoletoParametro">Objeto de parametros do boleto</param>
        /// <returns>Retorna construção da linha digitavel</returns>
        public static string Linha_Digitavel(Boleto_Parametro objBoletoParametro)
        {
            // Built independently of Codigo_Barra, with no state shared between the two calls.
            return new Boleto(objBoletoParametro).Linha_Digitavel();
        }

        #endregion FUNCOES E METODOS PUBLICOS
    }
}
