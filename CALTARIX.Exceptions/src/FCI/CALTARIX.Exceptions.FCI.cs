/*
 * Defines a single exception type with the standard constructors. Traduzir_Erro rebuilds it with
 * the FCI_ArquivoRetornoDivergenteEnvio_Exception template and keeps its inner exception.
 */
using System;

namespace CALTARIX.Exceptions.FCI
{
    [Serializable]
    public class ArquivoRetornoDivergenteEnvio_Exception : Exception
    {
        public ArquivoRetornoDivergenteEnvio_Exception() : base()
        {
        }

        public ArquivoRetornoDivergenteEnvio_Exception(string message) : base(message)
        {
        }

        public ArquivoRetornoDivergenteEnvio_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
