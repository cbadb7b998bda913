using System;

namespace ValroZa.Updater
{
    /// <summary>Recusa de uma operação sobre o pacote, com a mensagem para o operador.</summary>
    internal class clsUpdater_Pacote_Recusa : Exception
    {
        /// <summary>
        /// The message is shown to the operator as it is, so it needs to say what to do.
        /// </summary>
        internal clsUpdater_Pacote_Recusa(string sMensagem) : base(sMensagem)
        {
        }
    }
}
