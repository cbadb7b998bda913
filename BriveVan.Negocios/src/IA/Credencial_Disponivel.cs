namespace BriveVan.Negocios.IA
{
    /// <summary>
    /// Uma opção de credencial que o usuário pode usar.
    /// </summary>
    public class Credencial_Disponivel
    {
        /// <summary>Identificador da credencial na base.</summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>Nome da credencial.</summary>
        public string Nome { get; set; } = string.Empty;

        /// <summary>Provedor da credencial.</summary>
        public string Provedor { get; set; } = string.Empty;

        /// <summary>Modelo da credencial.</summary>
        public string Modelo { get; set; } = string.Empty;

        /// <summary>De onde a credencial veio para o usuário.</summary>
        public string Via { get; set; } = string.Empty;

        public bool Direto { get; set; } = false;
    }
}
