namespace BriveVan.Negocios.Producao.Estrutura
{
    /// <summary>
    /// Resultado da atualização de peso no cadastro de produtos.
    /// </summary>
    public class Gravar_Peso_Cadastro_Resultado
    {
        /// <summary>
        /// Quantidade de produtos efetivamente atualizados.
        /// </summary>
        public int Produtos_Alterados { get; set; } = 0;
        /// <summary>
        /// Counts the products the update left unchanged, as the counterpart of Produtos_Alterados.
        /// </summary>
        public int Produtos_Nao_Alterados { get; set; } = 0;

    }
}
