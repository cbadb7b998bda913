/*
 * Exception for a file that already exists; it has only the three forwarding constructors, and
 * Erros.Traduzir_Erro has no branch for it.
 */
using System;

namespace CALTARIX.Exceptions.IO
{
    [Serializable]
    public class ArquivoJaExiste_Exception : Exception
    {
        public ArquivoJaExiste_Exception() : base()
        {
        }

        public ArquivoJaExiste_Exception(String message) : base(message)
        {
        }

        public ArquivoJaExiste_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
