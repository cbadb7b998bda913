/*
 * Holds a build message constant and the Commit or Rollback choice used to end a transaction.
 */
using Microsoft.VisualBasic;

namespace EVRANO
{
    public static class modSoldeLin
    {
        public const string gsMSGSystemMessage = "Assembly EVRANO.dll BUILD: 22/05/2013 13:00";
        // --------------------------------------------------
        // ENUMERADORES
        // --------------------------------------------------
        public enum eFinalizar_Transacao_Enum
        {
            Commit,
            Rollback
        }
    }
}
