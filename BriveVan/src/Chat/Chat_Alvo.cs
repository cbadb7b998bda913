using System;
using BriveVan.Negocios.Chat;

namespace BriveVan.Chat
{
    /// <summary>
    /// Indica ao chat qual conversa deve ser aberta.
    /// </summary>
    internal sealed class Chat_Alvo
    {
        /// <summary>
        /// A target defaults to a private conversation unless told otherwise.
        /// </summary>
        internal Chat_Tipo_Conversa Tipo { get; set; } = Chat_Tipo_Conversa.Privada;

        internal int Conversa_ID { get; set; }

        /// <summary>Nome que aparece no início da conversa.</summary>
        internal string Titulo { get; set; } = string.Empty;

        /// <summary>Quem é o outro lado numa conversa 1 para 1.</summary>
        internal string Outro_Usuario_ID { get; set; } = string.Empty;

        /// <summary>
        /// Null when the conversation should open without pointing at a particular message.
        /// </summary>
        internal Int64? Mensagem_ID { get; set; }
    }
}
