/*
 * Exception type for an invalid parameter; Traduzir_Erro reformats its message through a template
 * and keeps the inner exception.
 */
using System;

namespace CALTARIX.Exceptions.Std
{
    [Serializable]
    public class ParametroInvalido_Exception : Exception
    {
        public ParametroInvalido_Exception() { }
        public ParametroInvalido_Exception(String message) : base(message) { }
        public ParametroInvalido_Exception(String message, Exception innerException) : base(message, innerException) { }
    }
}
