/*
 * Exception for empty file content; its only constructor sets a fixed Portuguese message.
 */
using System;

namespace CALTARIX.Exceptions.CALTARIX_Token
{
    [Serializable]
    public class ArquivoVazio_Exception : Exception
    {
        public ArquivoVazio_Exception() : base("O conteúdo do arquivo está vazio.")
        {
        }
    }
}
