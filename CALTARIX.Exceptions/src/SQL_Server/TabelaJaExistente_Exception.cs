/*
 * Exception that Erros.Traduzir_Erro produces from a SqlException numbered 2714, using the
 * TabelaJaExistente_Exception resource text alone as its message.
 */
using System;

namespace CALTARIX.Exceptions.SQL_Server
{
    [Serializable]
    public class TabelaJaExistente_Exception : Exception
    {
        public TabelaJaExistente_Exception() : base()
        {
        }

        public TabelaJaExistente_Exception(String message) : base(message)
        {
        }

        public TabelaJaExistente_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
