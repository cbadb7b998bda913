/*
 * Defines exception types for file-system path, drive and directory errors, each a plain subclass
 * of Exception whose constructors only forward message and inner exception to the base, so the
 * message is all they carry. Traduzir_Erro recognises the first four types and rebuilds each with
 * a localized resource template filled with the original message, keeping the inner exception. The
 * last three reach its default branch instead and normally come back unchanged.
 */
using System;

namespace CALTARIX.Exceptions.IO
{
    /// <summary>
    /// Only this type in the file carries Serializable; the others here do not.
    /// </summary>
    [Serializable]
    public class CaminhoFormatoInvalido_Exception : Exception
    {
        public CaminhoFormatoInvalido_Exception() : base()
        {
        }

        /// <summary>
        /// A message given here becomes the value placed into the resource template's placeholder
        /// when Traduzir_Erro translates the exception.
        /// </summary>
        public CaminhoFormatoInvalido_Exception(string message) : base(message)
        {
        }

        /// <summary>
        /// Traduzir_Erro uses this form when rebuilding the four recognised types, passing the
        /// formatted message and the original inner exception.
        /// </summary>
        public CaminhoFormatoInvalido_Exception(string message, Exception innerException) : base(message, innerException)
        {

        }
    }

    /// <summary>
    /// Traduzir_Erro tests these four types by exact "is" checks; none derives from another, so
    /// their order there changes no result.
    /// </summary>
    public class UnidadeInexistente_Exception : Exception
    {
        public UnidadeInexistente_Exception() : base()
        {
        }

        public UnidadeInexistente_Exception(string message) : base(message)
        {
        }

        public UnidadeInexistente_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class CaminhoInexistente_Exception : Exception
    {
        public CaminhoInexistente_Exception() : base()
        {
        }

        public CaminhoInexistente_Exception(string message) : base(message)
        {
        }

        public CaminhoInexistente_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class CaminhoNaoVazio_Exception : Exception
    {
        public CaminhoNaoVazio_Exception() : base()
        {
        }

        public CaminhoNaoVazio_Exception(string message) : base(message)
        {
        }

        public CaminhoNaoVazio_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Not handled by Traduzir_Erro, as with the two "already exists" types below.
    /// </summary>
    public class DiretorioInexistente_Exception : Exception
    {
        public DiretorioInexistente_Exception() : base()
        {
        }

        public DiretorioInexistente_Exception(string message) : base(message)
        {
        }

        public DiretorioInexistente_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Unlike ArquivoJaExiste below, this type has no Serializable attribute.
    /// </summary>
    public class DiretorioJaExiste_Exception : Exception
    {
        public DiretorioJaExiste_Exception() : base()
        {
        }

        public DiretorioJaExiste_Exception(string message) : base(message)
        {
        }

        public DiretorioJaExiste_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Not handled by Traduzir_Erro, so its message reaches the user as thrown.
    /// </summary>
    [Serializable]
    public class ArquivoJaExiste_Exception : Exception
    {
        public ArquivoJaExiste_Exception() : base()
        {
        }

        public ArquivoJaExiste_Exception(string message) : base(message)
        {
        }

        public ArquivoJaExiste_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
