/*
 * Defines two exceptions with the three standard constructors and no extra state. Traduzir_Erro
 * has no branch for either, so they keep their type and message through it. If the message
 * contains the marker text, they become a plain Exception instead.
 */
using System;

namespace CALTARIX.Exceptions.DFe
{
    [Serializable]
    public class RejeicaoConsumoIndevido_Exception : Exception
    {
        public RejeicaoConsumoIndevido_Exception() : base()
        {
        }

        public RejeicaoConsumoIndevido_Exception(string message) : base(message)
        {
        }

        public RejeicaoConsumoIndevido_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    [Serializable]
    public class RejeicaoNenhumDocumentoLocalizado_Exception : Exception
    {
        public RejeicaoNenhumDocumentoLocalizado_Exception() : base()
        {
        }

        public RejeicaoNenhumDocumentoLocalizado_Exception(string message) : base(message)
        {
        }

        public RejeicaoNenhumDocumentoLocalizado_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
