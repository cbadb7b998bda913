/*
 * Holds the display values for one conversation card. Apart from the integer ID and the Alvo it
 * carries, every value is a ready-made string for the template.
 */
namespace BriveVan.Chat
{
    /// <summary>
    /// One conversation's card in the conversations tab of uscChat_Lista; Alvo opens it.
    /// </summary>
    internal sealed class Chat_Item_Conversa
    {
        public int ID { get; set; }
        /// <summary>
        /// Every string property starts as empty rather than null, so an item built without setting
        /// a value still reads as empty text.
        /// </summary>
        public string Nome { get; set; } = string.Empty;
        public string Iniciais { get; set; } = string.Empty;
        public string Previa { get; set; } = string.Empty;
        public string Hora { get; set; } = string.Empty;
        public string Nao_Lidas { get; set; } = string.Empty;
        public string Badge_Classe { get; set; } = string.Empty;
        public string Fixada_Classe { get; set; } = string.Empty;
        public string Silenciada_Classe { get; set; } = string.Empty;
        public string Leitura_Classe { get; set; } = string.Empty;
        public string Presenca_Classe { get; set; } = string.Empty;
        public string Mencao_Classe { get; set; } = string.Empty;
        public Chat_Alvo Alvo { get; set; }
    }
}
