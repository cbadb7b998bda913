/*
 * Exception for a drive that does not exist; Erros.Traduzir_Erro inserts its message into the
 * IO_UnidadeInexistente_Exception template and keeps the inner exception.
 */
using System;

namespace CALTARIX.Exceptions.IO
{
    public class UnidadeInexistente_Exception : Exception
    {
        public UnidadeInexistente_Exception() : base()
        {
        }

        public UnidadeInexistente_Exception(String message) : base(message)
        {
        }

        public UnidadeInexistente_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
