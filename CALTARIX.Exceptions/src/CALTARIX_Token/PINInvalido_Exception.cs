/*
 * Exception for a rejected PIN; its only constructor sets a fixed Portuguese message.
 */
using System;

namespace CALTARIX.Exceptions.CALTARIX_Token
{
    [Serializable]
    public class PINInvalido_Exception : Exception
    {
        public PINInvalido_Exception() : base("O PIN informado é inválido.")
        {
        }
    }
}
