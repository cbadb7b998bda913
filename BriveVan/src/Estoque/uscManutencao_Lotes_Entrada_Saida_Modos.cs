namespace BriveVan.Estoque
{
    /// <summary>
    /// Written from its caller (frmManutencao_Lotes, menu "Entrada/Saída com movimentação"): the lots' entry and exit
    /// panel (uscManutencao_Lotes_Entrada_Saida) in its mode that moves the stock.
    /// </summary>
    public class uscManutencao_Lotes_Entrada_Saida_Com_Mov : uscManutencao_Lotes_Entrada_Saida
    {
        public uscManutencao_Lotes_Entrada_Saida_Com_Mov()
        {
            Modo_Operacao = eLotes_Modo_Operacao.Com_Movimento_Estoque;
        }
    }

    /// <summary>
    /// Written from its caller (frmManutencao_Lotes, menu "Entrada/Saída sem movimentação"): the lots' entry and exit
    /// panel (uscManutencao_Lotes_Entrada_Saida) in its mode that changes the lots without moving the stock.
    /// </summary>
    public class uscManutencao_Lotes_Entrada_Saida_Sem_Mov : uscManutencao_Lotes_Entrada_Saida
    {
        public uscManutencao_Lotes_Entrada_Saida_Sem_Mov()
        {
            Modo_Operacao = eLotes_Modo_Operacao.Sem_Movimento_Estoque;
        }
    }
}
