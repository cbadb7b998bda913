using System;

namespace BriveVan.Chat
{
    /// <summary>Pedido de abertura de conversa vindo de outra tela do sistema.</summary>
    public sealed class Chat_Abrir_EventArgs : EventArgs
    {
        /// <summary>
        /// The constructor is internal, so only this assembly can raise the event; other code only
        /// receives it.
        /// </summary>
        internal Chat_Abrir_EventArgs(Chat_Alvo objAlvo, bool bJanela)
        {
            Alvo = objAlvo;
            Janela = bJanela;
        }

        internal Chat_Alvo Alvo { get; private set; }
        internal bool Janela { get; private set; }
    }
}
