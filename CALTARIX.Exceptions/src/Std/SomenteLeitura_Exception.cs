/*
 * Exception type for a read-only violation; Traduzir_Erro reformats its message through a template
 * and keeps the inner exception.
 */
using System;

namespace CALTARIX.Exceptions.Std
{
    [Serializable]
    public class SomenteLeitura_Exception : Exception
    {
        public SomenteLeitura_Exception() { }
        public SomenteLeitura_Exception(String message) : base(message) { }
        public SomenteLeitura_Exception(String message, Exception innerException) : base(message, innerException) { }
    }
}
