namespace BriveVan.Negocios.Producao.Estrutura
{
    /// <summary>
    /// Contagem de linhas da estrutura afetadas por uma remoção.
    /// </summary>
    public class Estrutura_Recursividade_Impacto
    {
        public int Linhas_Componente { get; set; }

        public int Itens_Montagem { get; set; }

        public int Linhas_Process_Flow { get; set; }


        /// <summary>
        /// True quando há linhas de componente e elas não são menos que os itens de montagem.
        /// </summary>
        public bool Remove_Ficha_Tecnica_Inteira
        {
            // For example, 3 component lines with 3 assembly items give true, 2 with 3 give false,
            // and 0 with 0 give false.
            get { return Linhas_Componente > 0 && Linhas_Componente >= Itens_Montagem; }
        }
    }
}
