namespace CALTARIX.Bancario.BB.Std.API
{
    /// <summary>
    /// Ambiente das APIs do BB, para uso em homologação (testes) ou em produção (operação real)
    /// </summary>
    public enum eAmbiente
    {
        /// <summary>
        /// Ambiente de homologação
        /// </summary>
        Homologacao = 0,
        /// <summary>
        /// Ambiente de produção
        /// </summary>
        Producao = 1,
    }
}
