/*
 * Exception that Erros.Traduzir_Erro produces from a SqlException numbered 2601, placing the SQL
 * message into the ChaveDuplicada_Exception template.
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

        public ChaveDuplicada_Exception(String message) : base(message)
        {
        }

        public ChaveDuplicada_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
