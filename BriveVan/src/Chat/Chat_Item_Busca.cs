namespace BriveVan.Chat
{
    /// <summary>
    /// One found message in the search tab of uscChat_Lista; Alvo opens its conversation at the message.
    /// </summary>
    internal sealed class Chat_Item_Busca
    {
        public long ID { get; set; }
        public string Conversa { get; set; } = string.Empty;
        public string Iniciais { get; set; } = string.Empty;
        public string Texto { get; set; } = string.Empty;
        public string Hora { get; set; } = string.Empty;
        public Chat_Alvo Alvo { get; set; }
    }
}
