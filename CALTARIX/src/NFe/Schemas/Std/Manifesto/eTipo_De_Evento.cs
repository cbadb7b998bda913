/*
 * Declares an int enum with five distinct values, 0, 1, 2, 4 and 5, each reachable under several
 * alias names, so the spellings different callers use parse to the same value and compare equal.
 */
namespace CALTARIX.NFe.Schemas.Std.Manifesto
{
    /// <summary>
    /// Value 3 is unused, and Nenhuma_Operacao has no event code.
    /// </summary>
    public enum eTipo_De_Evento
    {
        Confirmacao_Operacao = 0,
        Ciencia_Da_Operacao = 1,
        Desconhecimento_Da_Operacao = 2,
        /// <summary>
        /// Casting 3 to this type gives a value that no member defines, so Enum.IsDefined returns
        /// false for it.
        /// </summary>
        Operacao_Nao_Realizada = 4,
        Nenhuma_Operacao = 5,
        // Names the callers give these values.
        tde_Confirmacao_Operacao = Confirmacao_Operacao, Confirmacao_da_Operacao = Confirmacao_Operacao, Confirmacao_Da_Operacao = Confirmacao_Operacao, ConfirmacaoDaOperacao = Confirmacao_Operacao, Confirmacao = Confirmacao_Operacao, CONFIRMACAO_OPERACAO = Confirmacao_Operacao,
        /// <summary>
        /// Each alias shares its target's number, so ToString on such a value may print any one of
        /// the names that map to it.
        /// </summary>
        tde_Ciencia_Operacao = Ciencia_Da_Operacao, Ciencia_da_Operacao = Ciencia_Da_Operacao, CienciaDaOperacao = Ciencia_Da_Operacao, Ciencia = Ciencia_Da_Operacao, CIENCIA_OPERACAO = Ciencia_Da_Operacao,
        tde_Desconhecimento_Operacao = Desconhecimento_Da_Operacao, Desconhecimento_da_Operacao = Desconhecimento_Da_Operacao, DesconhecimentoDaOperacao = Desconhecimento_Da_Operacao, Desconhecimento = Desconhecimento_Da_Operacao, DESCONHECIMENTO_OPERACAO = Desconhecimento_Da_Operacao,
        tde_Nao_Realizada = Operacao_Nao_Realizada, Operacao_nao_Realizada = Operacao_Nao_Realizada, OperacaoNaoRealizada = Operacao_Nao_Realizada, OPERACOA_NAO_REALIZADA = Operacao_Nao_Realizada,
        /// <summary>
        /// Six names map to 5, so parsing Outros or Nao_Informado gives Nenhuma_Operacao.
        /// </summary>
        tde_Nenhum = Nenhuma_Operacao, Nenhum = Nenhuma_Operacao, NENHUM = Nenhuma_Operacao, Nao_Informado = Nenhuma_Operacao, Nao_Especificado = Nenhuma_Operacao, Outros = Nenhuma_Operacao,
    }
}
