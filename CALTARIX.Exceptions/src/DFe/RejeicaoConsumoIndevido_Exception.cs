/*
 * Exception for a DFe rejection for improper use; its three constructors just forward to
 * Exception, and Erros.Traduzir_Erro has no branch for it.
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

        public RejeicaoConsumoIndevido_Exception(String message) : base(message)
        {
        }

        public RejeicaoConsumoIndevido_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
