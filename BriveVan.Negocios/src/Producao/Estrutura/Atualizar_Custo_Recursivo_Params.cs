/*
 * Carries the options and log texts for a recursive cost update; by default only the two ignore
 * flags and the zero-replacement-cost guard are on, and the three log strings start empty.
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



        public string LOG_Fonte_Alteracao { get; set; } = string.Empty;//Não pode ser nulo
        public string LOG_Observacoes { get; set; } = string.Empty;//Não pode ser nulo
        public string LOG_Compilacao { get; set; } = string.Empty;//Não pode ser nulo



        /// <summary>
        /// Assigns the three log texts exactly as passed, replacing the empty defaults, so callers
        /// must supply non-null values.
        /// </summary>
        public Atualizar_Custo_Recursivo_Params(string sLOG_Fonte_Alteracao, string sLOG_Observacoes, string sLOG_Compilacao)
        {
            this.LOG_Fonte_Alteracao = sLOG_Fonte_Alteracao;
            this.LOG_Observacoes = sLOG_Observacoes;
            this.LOG_Compilacao = sLOG_Compilacao;
        }
    }
}
