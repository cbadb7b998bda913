/*
 * Exception whose three constructors just forward to Exception; Erros.Traduzir_Erro rebuilds it
 * through the CampoPresente_Exception resource template, keeping only the message.
 */
using System;

namespace CALTARIX.Exceptions
{
    [Serializable]
    public class CampoPresente_Exception : Exception
    {
        public CampoPresente_Exception() : base()
        {
        }

        public CampoPresente_Exception(String message) : base(message)
        {
        }

        public CampoPresente_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
