/*
 * Holds the options and log texts for a recursive cost update. The constructor sets only the three
 * log strings, leaving the update flags off and the three skip flags on until the caller changes
 * them through their setters.
 */
namespace BriveVan.Negocios.Producao.Estrutura
{
    public class Atualizar_Custo_Recursivo_Params
    {
        public bool Atualizar_Itens_Compostos_Finais { get; set; } = false;
        public bool Atualizar_Preco_Venda { get; set; } = false;
        public bool Ignorar_Servicos { get; set; } = true;
        public bool Ignorar_Produto_Descartavel { get; set; } = true;
        public bool Nao_Atualizar_Custo_Reposicao_Zerado { get; set; } = true;

        public string LOG_Fonte_Alteracao { get; set; } = string.Empty;
        public string LOG_Observacoes { get; set; } = string.Empty;
        public string LOG_Compilacao { get; set; } = string.Empty;

        /// <summary>
        /// The log strings are assigned as passed, so a null argument replaces the empty-string
        /// default with null.
        /// </summary>
        public Atualizar_Custo_Recursivo_Params(string sLOG_Fonte_Alteracao, string sLOG_Observacoes, string sLOG_Compilacao)
        {
            this.LOG_Fonte_Alteracao = sLOG_Fonte_Alteracao;
            this.LOG_Observacoes = sLOG_Observacoes;
            this.LOG_Compilacao = sLOG_Compilacao;
        }
    }
}
