/*
 * Event data for one log message: the text, its eUpdater_Log_Tipo and the Substituir_Ultimo flag,
 * all set in the constructor and read-only afterwards.
 */
using System;

namespace ValroZa.Updater
{
    internal class clsUpdater_Log_EventArgs : EventArgs
    {
        public clsUpdater_Log_EventArgs(string sMensagem, eUpdater_Log_Tipo eTipo, bool bSubstituir_Ultimo)
        {
            Mensagem = sMensagem;
            Tipo = eTipo;
            Substituir_Ultimo = bSubstituir_Ultimo;
        }

        public string Mensagem { get; }

        public eUpdater_Log_Tipo Tipo { get; }

        public bool Substituir_Ultimo { get; }
    }
}
