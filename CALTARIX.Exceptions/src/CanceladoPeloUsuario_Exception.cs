/*
 * Exception signalling that the user cancelled an operation, with the usual message and
 * inner-exception constructors; Erros.Traduzir_Erro has no branch for it, so it passes through
 * unchanged unless its message contains the marker text.
 */
using System;
using System.Runtime.Serialization;

namespace CALTARIX.Exceptions
{
    [Serializable]
    public class CanceladoPeloUsuario_Exception : Exception
    {
        public CanceladoPeloUsuario_Exception() : base()
        {
        }

        public CanceladoPeloUsuario_Exception(String message) : base(message)
        {
        }

        public CanceladoPeloUsuario_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }

        protected CanceladoPeloUsuario_Exception(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
        }
    }
}
