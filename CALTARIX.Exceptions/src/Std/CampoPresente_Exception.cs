/*
 * Exception type for an identifier already in use; Traduzir_Erro reformats its message through a
 * template and drops the inner exception.
 */
using System;

namespace CALTARIX.Exceptions.Std
{
    [Serializable]
    public class CampoPresente_Exception : Exception
    {
        public CampoPresente_Exception() { }
        public CampoPresente_Exception(String message) : base(message) { }
        public CampoPresente_Exception(String message, Exception innerException) : base(message, innerException) { }
    }
}
