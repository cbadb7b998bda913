namespace BriveVan.Chat
{
    /// <summary>
    /// One contact's card in the contacts tab of uscChat_Lista; Conversa_ID is the private conversation with the
    /// contact, when there is one.
    /// </summary>
    internal sealed class Chat_Item_Contato
    {
        public string Usuario_ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Iniciais { get; set; } = string.Empty;
        public string Frase { get; set; } = string.Empty;
        public string Presenca_Texto { get; set; } = string.Empty;
        public string Presenca_Classe { get; set; } = string.Empty;
        public int? Conversa_ID { get; set; }
    }
}
