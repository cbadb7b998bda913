/*
 * Carries one message row of a conversation as display-ready values. Most are strings, and each is
 * paired with a *_Classe string that decides whether and how that part of the balloon shows. Next
 * to them sit the raw Data, a nullable reply reference and an Image thumbnail.
 */
using System;
using System.Drawing;

namespace BriveVan.Chat
{
    /// <summary>
    /// One balloon of uscChat_Conversa: Lado is "enviada", "recebida", "aviso" or "anteriores" (the "load earlier"
    /// row, ID 0); the *_Classe values are the template's CSS classes ("oculto" hides a part).
    /// </summary>
    internal sealed class Chat_Item_Mensagem
    {
        public long ID { get; set; }
        public string Lado { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Nome_Classe { get; set; } = string.Empty;
        public string Texto { get; set; } = string.Empty;
        public string Texto_Classe { get; set; } = string.Empty;
        public string Hora { get; set; } = string.Empty;
        public string Dia { get; set; } = string.Empty;
        public string Dia_Classe { get; set; } = string.Empty;
        /// <summary>
        /// Data keeps the message's time as a real DateTime next to the already formatted Hora and
        /// Dia strings, so ordering or comparisons need not parse display text.
        /// </summary>
        public DateTime Data { get; set; }
        public string Remetente_ID { get; set; } = string.Empty;
        /// <summary>
        /// Resposta_ID is nullable, so "no referenced message" stays distinct from an ID of 0,
        /// which the load-earlier row uses.
        /// </summary>
        public long? Resposta_ID { get; set; }
        public string Citacao { get; set; } = string.Empty;
        public string Citacao_Classe { get; set; } = string.Empty;
        public string Destaque_Classe { get; set; } = string.Empty;
        public string Mencao_Classe { get; set; } = string.Empty;
        public string Editada { get; set; } = string.Empty;
        public string Editada_Classe { get; set; } = string.Empty;
        public string Reacoes { get; set; } = string.Empty;
        public string Reacoes_Classe { get; set; } = string.Empty;
        public string Visto { get; set; } = string.Empty;
        public string Visto_Classe { get; set; } = string.Empty;
        /// <summary>
        /// Miniatura is the only non-text display value and is null unless a caller sets it.
        /// </summary>
        public Image Miniatura { get; set; }
        public string Imagem_Classe { get; set; } = string.Empty;
        public string Arquivo_Classe { get; set; } = string.Empty;
        public string Arquivo_Extensao { get; set; } = string.Empty;
        public string Arquivo_Nome { get; set; } = string.Empty;
        public string Arquivo_Tamanho { get; set; } = string.Empty;
    }
}
