/*
 * Exception for a return file that differs from the one sent; Erros.Traduzir_Erro rebuilds it
 * through the FCI_ArquivoRetornoDivergenteEnvio_Exception template, keeping the inner exception.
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
