/*
 * Defines a serializable exception type with three constructors: one with no arguments, one taking
 * a message, and one taking a message and an inner exception, each handing its arguments to
 * Exception.
 */
using System;

namespace BriveVan.Objetos
{
    [Serializable]
    public class clsPre_Despesa_TituloJaGerado_Exception : Exception
    {
        public clsPre_Despesa_TituloJaGerado_Exception()
        {
        }

        public clsPre_Despesa_TituloJaGerado_Exception(string message) : base(message)
        {
        }

        public clsPre_Despesa_TituloJaGerado_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
