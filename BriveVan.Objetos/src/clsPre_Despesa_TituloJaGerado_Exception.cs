/*
 * Exception type marked Serializable, offering an empty constructor, a message constructor and a
 * message-plus-inner-exception constructor, each passing straight to System.Exception.
 */
using System;

namespace BriveVan.Objetos
{
    [Serializable]
    public class clsPre_Despesa_TituloJaGerado_Exception : Exception
    {
        #region Contrutores

        public clsPre_Despesa_TituloJaGerado_Exception()
        {
        }

        public clsPre_Despesa_TituloJaGerado_Exception(string message)
            : base(message)
        {
        }

        public clsPre_Despesa_TituloJaGerado_Exception(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        #endregion
    }
}
