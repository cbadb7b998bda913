/*
 * Exception for a record that was not found; Erros.Traduzir_Erro rebuilds it with the
 * RegistroNaoEncontrado_Exception template, carrying only the formatted message.
 */
using System;

namespace CALTARIX.Exceptions
{
    [Serializable]
    public class RegistroNaoEncontrado_Exception : Exception
    {
        public RegistroNaoEncontrado_Exception() : base()
        {
        }

        public RegistroNaoEncontrado_Exception(String message) : base(message)
        {
        }

        public RegistroNaoEncontrado_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
