/*
 * Exception for a malformed token; its only constructor sets a fixed Portuguese message asking the
 * user to discard the file and request a new one.
 */
using System;

namespace CALTARIX.Exceptions.CALTARIX_Token
{
    [Serializable]
    public class TokenInvalido_Exception : Exception
    {
        public TokenInvalido_Exception() : base("A estrutura do Token é inválida. Descarte esse arquivo e solicite um novo Token ao administrador.")
        {
        }
    }
}
