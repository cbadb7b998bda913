/*
 * Exception type for an invalid document; Traduzir_Erro reformats its message through the
 * DocumentoInvalido template and keeps the inner exception.
 */
using System;

namespace CALTARIX.Exceptions.Std
{
    [Serializable]
    public class DocumentoInvalido_Exception : Exception
    {
        public DocumentoInvalido_Exception() { }
        public DocumentoInvalido_Exception(String message) : base(message) { }
        public DocumentoInvalido_Exception(String message, Exception innerException) : base(message, innerException) { }
    }
}
