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
        Operacao_Nao_Realizada = 4,
        Nenhuma_Operacao = 5,
    }
}
