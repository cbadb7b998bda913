namespace BriveVan.Objetos
{
    #region Classe "clsNota_Fiscal_Propria_Cobranca_Gravado"
    /// <summary>
    /// Flat copy of the invoice's billing-address data as stored with the invoice (trimmed text), read by
    /// clsNota_Fiscal_Propria when it loads and edited by the invoice maintenance screen.
    /// </summary>
    public class clsNota_Fiscal_Propria_Cobranca_Gravado
    {
        public string Logradouro { get; set; } = string.Empty;

        public string Numero { get; set; } = string.Empty;

        public string Complemento { get; set; } = string.Empty;

        public string Bairro { get; set; } = string.Empty;

        public string CEP { get; set; } = string.Empty;

        public string Cidade { get; set; } = string.Empty;

        public string UF { get; set; } = string.Empty;
    }
    #endregion
}
