/*
 * Defines the exceptions that Traduzir_Erro produces from SqlException error numbers 2601 and
 * 2714. The new exception's inner is the SqlException's own inner exception, not the SqlException
 * itself, so its Number can no longer be reached from the result.
 */
using System;

namespace CALTARIX.Exceptions.SQL_Server
{
    [Serializable]
    public class ChaveDuplicada_Exception : Exception
    {
        public ChaveDuplicada_Exception() : base()
        {
        }

        public ChaveDuplicada_Exception(string message) : base(message)
        {
        }

        public ChaveDuplicada_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    [Serializable]
    public class TabelaJaExistente_Exception : Exception
    {
        public TabelaJaExistente_Exception() : base()
        {
        }

        public TabelaJaExistente_Exception(string message) : base(message)
        {
        }

        public TabelaJaExistente_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
