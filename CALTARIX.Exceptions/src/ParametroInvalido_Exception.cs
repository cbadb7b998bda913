/*
 * Exception for an invalid parameter; Erros.Traduzir_Erro inserts its message into the
 * ParametroInvalido_Exception template and keeps the inner exception.
 */
using System;

namespace CALTARIX.Exceptions
{
    [Serializable]
    public class ParametroInvalido_Exception : Exception
    {
        public ParametroInvalido_Exception() : base()
        {
        }

        public ParametroInvalido_Exception(String message) : base(message)
        {
        }

        public ParametroInvalido_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
