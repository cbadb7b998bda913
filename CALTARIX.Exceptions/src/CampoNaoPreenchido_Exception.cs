/*
 * Exception for a required field left empty; Erros.Traduzir_Erro rebuilds it with the same
 * message, unchanged and without any resource template.
 */
using System;

namespace CALTARIX.Exceptions
{
    [Serializable]
    public class CampoNaoPreenchido_Exception : Exception
    {
        public CampoNaoPreenchido_Exception() : base()
        {
        }

        public CampoNaoPreenchido_Exception(String message) : base(message)
        {
        }

        public CampoNaoPreenchido_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
