/*
 * Exception for a malformed path; Erros.Traduzir_Erro inserts its message into the
 * IO_CaminhoFormatoInvalido_Exception template and keeps the inner exception.
 */
using System;

namespace CALTARIX.Exceptions.IO
{
    [Serializable]
    public class CaminhoFormatoInvalido_Exception : Exception
    {
        public CaminhoFormatoInvalido_Exception() : base()
        {
        }

        public CaminhoFormatoInvalido_Exception(String message) : base(message)
        {
        }

        public CaminhoFormatoInvalido_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
