/*
 * Exception for an invalid document; Erros.Traduzir_Erro inserts its message into the
 * DocumentoInvalido_Exception template and keeps the inner exception.
 */
using System;

namespace CALTARIX.Exceptions
{
    [Serializable]
    public class DocumentoInvalido_Exception : Exception
    {
        public DocumentoInvalido_Exception() : base()
        {
        }

        public DocumentoInvalido_Exception(String message) : base(message)
        {
        }

        public DocumentoInvalido_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
