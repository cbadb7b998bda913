/*
 * Exception for invalid report printer parameters; Erros.Traduzir_Erro has no branch for it, so it
 * comes back as the same instance unless its message contains the marker text.
 */
using System;

namespace CALTARIX.Exceptions.CrystalReports
{
    [Serializable]
    public class ParametrosImpressoraInvalidos_Exception : Exception
    {
        public ParametrosImpressoraInvalidos_Exception() : base()
        {
        }

        public ParametrosImpressoraInvalidos_Exception(String message) : base(message)
        {
        }

        public ParametrosImpressoraInvalidos_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
