namespace CALTARIX.Extensions
{
    /// <summary>
    /// The int overloads convert to decimal, which is always exact, and reuse the decimal
    /// formatting in Texto.
    /// </summary>
    public static class ExtInt
    {
        #region Texto

        /// <summary>
        /// Método que retorna um número por dinâmica
        /// </summary>
        /// <param name="iNumero">Número a ser formatado</param>
        /// <param name="iDecimais">Quantidade de decimais</param>
        /// <param name="iTamanho">Tamanho do número que deseja retornar</param>
        /// <returns>string</returns>		
        public static string CALTARIX_Pegar_Numero_Largura_Fixa(this int iNumero, int iDecimais, int iTamanho)
        {
            return CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa((decimal)iNumero, iDecimais, iTamanho);
        }

        /// <summary>
        /// Método que retorna um número por dinâmica
        /// </summary>
        /// <param name="iNumero">Número a ser formatado</param>
        /// <param name="iDecimais">Quantidade de decimais</param>
        /// <param name="iTamanho">Tamanho do número que deseja retornar</param>
        /// <param name="cPreenchimento">Caractere de preenchimento</param>
        /// <returns>string</returns>		
        public static string CALTARIX_Pegar_Numero_Largura_Fixa(this int iNumero, int iDecimais, int iTamanho, char cPreenchimento)
        {
            return CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa((decimal)iNumero, iDecimais, iTamanho, cPreenchimento);
        }
        #endregion

    }
}
