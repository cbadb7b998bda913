/*
 * Defines exceptions whose messages are fixed Portuguese texts, built only through parameterless
 * constructors. Traduzir_Erro has no branch for them, so they pass through it unchanged unless the
 * marker text applies.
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

    [Serializable]
    public class PINInvalido_Exception : Exception
    {
        public PINInvalido_Exception() : base("O PIN informado é inválido.")
        {

        }
    }

    [Serializable]
    public class TokenInvalido_Exception : Exception
    {
        public TokenInvalido_Exception() : base("A estrutura do Token é inválida. Descarte esse arquivo e solicite um novo Token ao administrador.")
        {

        }
    }
}
