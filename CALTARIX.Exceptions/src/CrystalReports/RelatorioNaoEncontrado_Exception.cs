/*
 * Exception for a report that could not be located; Erros.Traduzir_Erro inserts its message into
 * the CrystalReports_RelatorioNaoEncontrado template and keeps the inner exception.
 */
using System;

namespace CALTARIX.Exceptions.CrystalReports
{
    [Serializable]
    public class RelatorioNaoEncontrado_Exception : Exception
    {
        public RelatorioNaoEncontrado_Exception() : base()
        {
        }

        public RelatorioNaoEncontrado_Exception(String message) : base(message)
        {
        }

        public RelatorioNaoEncontrado_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
