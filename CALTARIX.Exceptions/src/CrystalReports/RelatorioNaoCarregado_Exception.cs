/*
 * Exception for a report engine that could not be loaded; Erros.Traduzir_Erro rebuilds it with the
 * CrystalReports_NaoCarregado template around the original message.
 */
using System;

namespace CALTARIX.Exceptions.CrystalReports
{
    [Serializable]
    public class RelatorioNaoCarregado_Exception : Exception
    {
        public RelatorioNaoCarregado_Exception() : base()
        {
        }

        public RelatorioNaoCarregado_Exception(String message) : base(message)
        {
        }

        public RelatorioNaoCarregado_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
