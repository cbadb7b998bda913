namespace BriveVan.Compras.Cotacao_Online
{
    /// <summary>
    /// Written from its callers (uscCotacao_Online_Participante.cs, frmCotacao_Online.cs): one supplier invited to an online
    /// quotation as the participants' grid shows it (columns ID, Codigo, Razao_Social, Fantasia, UF, Email), filled from
    /// clsFornecedor; the quotation saves each as a clsCotacao_Online_Participantes by its ID.
    /// </summary>
    public class clsParticipante
    {
        public string ID { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Razao_Social { get; set; } = string.Empty;
        public string Fantasia { get; set; } = string.Empty;
        public string UF { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
    }
}
