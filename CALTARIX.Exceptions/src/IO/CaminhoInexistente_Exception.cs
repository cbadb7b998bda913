/*
 * Exception for a path that does not exist; Erros.Traduzir_Erro rebuilds it with the
 * IO_CaminhoInexistente_Exception template, keeping the inner exception.
 */
using System;

namespace CALTARIX.Exceptions.IO
{
    public class CaminhoInexistente_Exception : Exception
    {
        public CaminhoInexistente_Exception() : base()
        {
        }

        public CaminhoInexistente_Exception(String message) : base(message)
        {
        }

        public CaminhoInexistente_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
