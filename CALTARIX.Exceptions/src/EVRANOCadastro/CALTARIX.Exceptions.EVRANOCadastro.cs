using System;

namespace CALTARIX.Exceptions.EVRANOCadastro
{
    /// <summary>
    /// Traduzir_Erro rewraps it with the EVRANOCadastro resource template, keeping the inner
    /// exception.
    /// </summary>
    [Serializable]
    public class SetarFormConflito_Exception : Exception
    {
        public SetarFormConflito_Exception() : base()
        {
        }

        public SetarFormConflito_Exception(string message) : base(message)
        {
        }

        public SetarFormConflito_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
