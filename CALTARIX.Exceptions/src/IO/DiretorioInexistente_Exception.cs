/*
 * Exception for a missing directory; its three constructors just forward to Exception, and
 * Erros.Traduzir_Erro has no branch for it.
 */
using System;

namespace CALTARIX.Exceptions.IO
{
    public class DiretorioInexistente_Exception : Exception
    {
        public DiretorioInexistente_Exception() : base()
        {
        }

        public DiretorioInexistente_Exception(String message) : base(message)
        {
        }

        public DiretorioInexistente_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
