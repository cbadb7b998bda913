/*
 * Exception for a record in read-only mode; Erros.Traduzir_Erro inserts its message into the
 * SomenteLeitura_Exception template and keeps the inner exception.
 */
using System;

namespace CALTARIX.Exceptions
{
    [Serializable]
    public class SomenteLeitura_Exception : Exception
    {
        public SomenteLeitura_Exception() : base()
        {
        }

        public SomenteLeitura_Exception(String message) : base(message)
        {
        }

        public SomenteLeitura_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
