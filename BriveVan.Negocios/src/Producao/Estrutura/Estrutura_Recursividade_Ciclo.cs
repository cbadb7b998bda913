namespace BriveVan.Negocios.Producao.Estrutura
{
    /// <summary>
    /// Um ciclo (recursividade) detectado na estrutura Pai/Filho.
    /// </summary>
    public class Estrutura_Recursividade_Ciclo
    {
        /// <summary>
        /// Taken from the Tamanho_Ciclo column. A row with a null size fails during loading instead
        /// of arriving as 0.
        /// </summary>
        public int Tamanho { get; set; }
        public string Prmo_Pkey { get; set; } = string.Empty;
        public string Prod_Pkey { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;

        /// <summary>
        /// Caminho legível do ciclo, retornado pelo banco de dados.
        /// </summary>
        public string Trilha { get; set; } = string.Empty;
    }
}
