/*
 * Exception type for a record not found; Traduzir_Erro reformats its message through a template
 * and drops the inner exception.
 */
using System;

namespace CALTARIX.Exceptions.Std
{
    [Serializable]
    public class RegistroNaoEncontrado_Exception : Exception
    {
        public RegistroNaoEncontrado_Exception() { }
        public RegistroNaoEncontrado_Exception(String message) : base(message) { }
        public RegistroNaoEncontrado_Exception(String message, Exception innerException) : base(message, innerException) { }
    }
}
