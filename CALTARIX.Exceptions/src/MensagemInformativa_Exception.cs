/*
 * Exception that carries an informational message, with message and inner-exception constructors
 * plus the protected constructor shape used by formatter-based deserialization;
 * Erros.Traduzir_Erro has no branch for it.
 */
using System;
using System.Runtime.Serialization;

namespace CALTARIX.Exceptions
{
    [Serializable]
    public class MensagemInformativa_Exception : Exception
    {
        public MensagemInformativa_Exception() : base()
        {
        }

        public MensagemInformativa_Exception(String message) : base(message)
        {
        }

        public MensagemInformativa_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }

        protected MensagemInformativa_Exception(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
        }
    }
}
