/*
 * Exception for an invalid report database connection; Erros.Traduzir_Erro reformats its message
 * with the CrystalReports_ConexaoInvalida template and keeps the inner exception.
 */
using System;

namespace CALTARIX.Exceptions.CrystalReports
{
    [Serializable]
    public class ConexaoInvalida_Exception : Exception
    {
        public ConexaoInvalida_Exception() : base()
        {
        }

        public ConexaoInvalida_Exception(String message) : base(message)
        {
        }

        public ConexaoInvalida_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
