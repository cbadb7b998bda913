/*
 * Exception for a directory that already exists; it only forwards to Exception, and
 * Erros.Traduzir_Erro has no branch for it.
 */
using System;

namespace CALTARIX.Exceptions.IO
{
    public class DiretorioJaExiste_Exception : Exception
    {
        public DiretorioJaExiste_Exception() : base()
        {
        }

        public DiretorioJaExiste_Exception(String message) : base(message)
        {
        }

        public DiretorioJaExiste_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
