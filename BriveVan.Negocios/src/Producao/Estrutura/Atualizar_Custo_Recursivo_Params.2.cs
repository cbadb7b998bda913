/*
 * Holds the option flags and the three log texts for a recursive cost update, with the log texts
 * supplied only through the constructor.
 */
namespace BriveVan.Negocios.Producao.Estrutura
{
    public class Atualizar_Custo_Recursivo_Params
    {
        public bool Atualizar_Itens_Compostos_Finais { get; set; } = false;
        public bool Atualizar_Preco_Venda { get; set; } = false;

        /// <summary>
        /// Three of the five flags start as true and two as false, so a caller that only passes log
        /// texts gets that fixed mix and must set the others itself.
        /// </summary>
        public bool Ignorar_Servicos { get; set; } = true;
        public bool Ignorar_Produto_Descartavel { get; set; } = true;
        public bool Nao_Atualizar_Custo_Reposicao_Zerado { get; set; } = true;

        public string LOG_Fonte_Alteracao { get; set; } = string.Empty;
        public string LOG_Observacoes { get; set; } = string.Empty;
        public string LOG_Compilacao { get; set; } = string.Empty;

        public Atualizar_Custo_Recursivo_Params(string sLOG_Fonte_Alteracao, string sLOG_Observacoes, string sLOG_Compilacao)
        {
            this.LOG_Fonte_Alteracao = sLOG_Fonte_Alteracao;
            this.LOG_Observacoes = sLOG_Observacoes;
            this.LOG_Compilacao = sLOG_Compilacao;
        }
    } //CLASSE: Atualizar_Custo_Recursivo_Params
}
