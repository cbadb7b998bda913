/*
 * Exception for a formula missing from a report; Erros.Traduzir_Erro places its message into the
 * CrystalReports_FormulaInexistente template and keeps the inner exception.
 */
using System;

namespace CALTARIX.Exceptions.CrystalReports
{
    [Serializable]
    public class FormulaInexistente_Exception : Exception
    {
        public FormulaInexistente_Exception() : base()
        {
        }

        public FormulaInexistente_Exception(String message) : base(message)
        {
        }

        public FormulaInexistente_Exception(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
