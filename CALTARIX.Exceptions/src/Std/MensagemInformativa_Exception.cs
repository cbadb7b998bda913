/*
 * Exception type for an informational message; Traduzir_Erro has no branch for it, so it goes to
 * that method's fallback and usually comes back unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace CALTARIX.Exceptions.Std
{
    [Serializable]
    public class MensagemInformativa_Exception : Exception
    {
        public MensagemInformativa_Exception() { }
        public MensagemInformativa_Exception(String message) : base(message) { }
        public MensagemInformativa_Exception(String message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Constructor the runtime serializer calls when it rebuilds an instance from serialized
        /// data.
        /// </summary>
        protected MensagemInformativa_Exception(SerializationInfo serializationInfo, StreamingContext streamingContext) { }
    }
}
