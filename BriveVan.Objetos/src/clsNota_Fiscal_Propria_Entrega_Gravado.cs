namespace BriveVan.Objetos
{
    #region Classe "clsNota_Fiscal_Propria_Entrega_Gravado"
    /// <summary>
    /// Flat copy of the invoice's delivery-place data as stored with the invoice (trimmed text), read by
    /// clsNota_Fiscal_Propria when it loads and edited by the invoice maintenance screen.
    /// </summary>
    public class clsNota_Fiscal_Propria_Entrega_Gravado
    {
        /// <summary>
        /// True when the invoice has a delivery row; otherwise every field stays empty.
        /// </summary>
        public bool Existe { get; set; }

        public string Identificacao { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        public string Documento { get; set; } = string.Empty;

        public string IE { get; set; } = string.Empty;

        public string Telefone { get; set; } = string.Empty;

        public string Email { get; set; } = string.Empty;

        public string Logradouro { get; set; } = string.Empty;

        public string Numero { get; set; } = string.Empty;

        public string Complemento { get; set; } = string.Empty;

        public string Bairro { get; set; } = string.Empty;

        public string CEP { get; set; } = string.Empty;

        public string Cidade { get; set; } = string.Empty;

        public string UF { get; set; } = string.Empty;

        public string Pais { get; set; } = string.Empty;
    }
    #endregion
}
