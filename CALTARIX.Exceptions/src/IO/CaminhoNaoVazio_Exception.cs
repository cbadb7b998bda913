/*
 * Exception for a path that is not empty; Erros.Traduzir_Erro rebuilds it with the
 * IO_CaminhoNaoVazio_Exception template and the inner exception.
 */
using System;

namespace CALTARIX.Exceptions.IO
{
    public class CaminhoNaoVazio_Exception : Exception
    {
        public CaminhoNaoVazio_Exception() : base()
        {
        }

        public CaminhoNaoVazio_Exception(String message) : base(message)
        {
        }

        public CaminhoNaoVazio_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
