/*
 * Exception for a DFe rejection reporting that no document was found; it adds nothing beyond its
 * type, so callers can catch it separately, and Erros.Traduzir_Erro has no branch for it.
 */
using System;

namespace CALTARIX.Exceptions.DFe
{
    [Serializable]
    public class RejeicaoNenhumDocumentoLocalizado_Exception : Exception
    {
        public RejeicaoNenhumDocumentoLocalizado_Exception() : base()
        {
        }

        public RejeicaoNenhumDocumentoLocalizado_Exception(String message) : base(message)
        {
        }

        public RejeicaoNenhumDocumentoLocalizado_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
