/*
 * Exception type for a required field left empty; Traduzir_Erro rebuilds it with the same message
 * text and no inner exception.
 */
using System;

namespace CALTARIX.Exceptions.Std
{
    [Serializable]
    public class CampoNaoPreenchido_Exception : Exception
    {
        public CampoNaoPreenchido_Exception() {}
        public CampoNaoPreenchido_Exception(String message) : base(message){}
        public CampoNaoPreenchido_Exception(String message, Exception innerException): base(message, innerException){}
    }
}
