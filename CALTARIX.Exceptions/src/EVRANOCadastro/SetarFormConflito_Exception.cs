/*
 * Exception for a conflict when setting a form; Erros.Traduzir_Erro inserts its message into the
 * EVRANOCadastro_SetarFormConflito template and keeps the inner exception.
 */
using System;

namespace CALTARIX.Exceptions.EVRANOCadastro
{
    [Serializable]
    public class SetarFormConflito_Exception : Exception
    {
        public SetarFormConflito_Exception() : base()
        {
        }

        public SetarFormConflito_Exception(String message) : base(message)
        {
        }

        public SetarFormConflito_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
