/*
 * Defines the library's general exception types and Erros.Traduzir_Erro, which turns a caught
 * exception into one that carries a user-facing message. Traduzir_Erro tests the exception's
 * runtime type against a fixed chain of known types from this namespace and the imported exception
 * namespaces. On a match it builds a new exception of the same type, whose message is a Mensagens
 * resource template formatted with the original message. SqlException is mapped by error number
 * onto the SQL_Server types. Anything unmatched comes back as is, unless its message contains a
 * marker text, which is then stripped.
 */
using CALTARIX.Exceptions.EVRANOCadastro;
using CALTARIX.Exceptions.CALTARIX_Token;
using CALTARIX.Exceptions.CrystalReports;
using CALTARIX.Exceptions.FCI;
using CALTARIX.Exceptions.Idiomas;
using CALTARIX.Exceptions.IO;
using CALTARIX.Exceptions.SQL_Server;
using Microsoft.Data.SqlClient;
using System;
using System.Runtime.Serialization;

namespace CALTARIX.Exceptions
{
    /// <summary>
    /// Traduzir_Erro recreates this type with the same message text and no resource template, and
    /// the inner exception is not passed on.
    /// </summary>
    [Serializable]
    public class CampoNaoPreenchido_Exception : Exception
    {
        public CampoNaoPreenchido_Exception()
        {
        }

        public CampoNaoPreenchido_Exception(string message) : base(message)
        {
        }

        public CampoNaoPreenchido_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected CampoNaoPreenchido_Exception(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
        }
    }

    [Serializable]
    public class ParametroInvalido_Exception : Exception
    {
        public ParametroInvalido_Exception() : base()
        {
        }

        public ParametroInvalido_Exception(string message) : base(message)
        {
        }

        public ParametroInvalido_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    [Serializable]
    public class DocumentoInvalido_Exception : Exception
    {
        public DocumentoInvalido_Exception() : base()
        {
        }

        public DocumentoInvalido_Exception(string message) : base(message)
        {
        }

        public DocumentoInvalido_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    [Serializable]
    public class SomenteLeitura_Exception : Exception
    {
        public SomenteLeitura_Exception() : base()
        {
        }

        public SomenteLeitura_Exception(string message) : base(message)
        {
        }

        public SomenteLeitura_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    [Serializable]
    public class RegistroNaoEncontrado_Exception : Exception
    {
        public RegistroNaoEncontrado_Exception() : base()
        {
        }

        public RegistroNaoEncontrado_Exception(string message) : base(message)
        {
        }

        public RegistroNaoEncontrado_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    [Serializable]
    public class CampoPresente_Exception : Exception
    {
        public CampoPresente_Exception() : base()
        {
        }

        public CampoPresente_Exception(string message) : base(message)
        {
        }

        public CampoPresente_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Traduzir_Erro has no branch for this type or for CanceladoPeloUsuario_Exception, so both
    /// reach its fallback and return as the same instance unless their message holds the marker
    /// text.
    /// </summary>
    [Serializable]
    public class MensagemInformativa_Exception : Exception
    {
        public MensagemInformativa_Exception() : base()
        {
        }

        public MensagemInformativa_Exception(string message) : base(message)
        {
        }

        public MensagemInformativa_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected MensagemInformativa_Exception(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
        }
    }

    [Serializable]
    public class CanceladoPeloUsuario_Exception : Exception
    {
        public CanceladoPeloUsuario_Exception() : base()
        {
        }

        public CanceladoPeloUsuario_Exception(string message) : base(message)
        {
        }

        public CanceladoPeloUsuario_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected CanceladoPeloUsuario_Exception(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
        }
    }

    /// <summary>
    /// Its only public constructor needs both a message and a directive, and Traduzir_Erro has no
    /// branch for this type, so Diretiva survives translation on the same instance unless the
    /// marker text applies.
    /// </summary>
    [Serializable]
    public class DiretivaRequerida_Exception : Exception
    {
        public string Diretiva { get; set; } = string.Empty;

        public DiretivaRequerida_Exception(string message, string diretiva) : base(message)
        {
            // A null argument is stored as the empty string, so a freshly built instance never has
            // a null Diretiva, though the public setter can still assign null later.
            Diretiva = diretiva ?? string.Empty;
        }

        protected DiretivaRequerida_Exception(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {

        }
    }

    public static class Erros
    {
        /// <summary>
        /// The tests run in order and the first match wins, so a subclass of a listed type is
        /// caught by that type's branch and rebuilt as the base type. The result is a new instance
        /// that has not been thrown, so it has no stack trace of its own.
        /// </summary>
        public static Exception Traduzir_Erro(Exception ex)
        {
            // Null gives null instead of throwing, so callers can pass an optional exception
            // straight through.
            if (ex == null)
                return null;
            else if (ex is CampoNaoPreenchido_Exception)
            {
                return new CampoNaoPreenchido_Exception(ex.Message);
            }
            else if (ex is ParametroInvalido_Exception)
            {
                // This is the pattern for most branches. The template gets the original message as
                // its only format argument, and the original's inner exception, not the original
                // itself, becomes the new inner. Example: a ParametroInvalido_Exception with
                // message "Codigo" and inner E becomes a new one whose message is the filled
                // template and whose inner is E.
                var mensagem = string.Format(Mensagens.ParametroInvalido_Exception, ex.Message);
                return new ParametroInvalido_Exception(mensagem, ex.InnerException);
            }
            else if (ex is DocumentoInvalido_Exception)
            {
                var mensagem = string.Format(Mensagens.DocumentoInvalido_Exception, ex.Message);
                return new DocumentoInvalido_Exception(mensagem, ex.InnerException);
            }
            else if (ex is SomenteLeitura_Exception)
            {
                var mensagem = string.Format(Mensagens.SomenteLeitura_Exception, ex.Message);
                return new SomenteLeitura_Exception(mensagem, ex.InnerException);
            }
            else if (ex is RegistroNaoEncontrado_Exception)
            {
                // This branch and the CampoPresente branch build the result without an inner
                // exception, so the original's inner chain is dropped.
                var mensagem = string.Format(Mensagens.RegistroNaoEncontrado_Exception, ex.Message);
                return new RegistroNaoEncontrado_Exception(mensagem);
            }
            else if (ex is CampoPresente_Exception)
            {
                var mensagem = string.Format(Mensagens.CampoPresente_Exception, ex.Message);
                return new CampoPresente_Exception(mensagem);
            }
            else if (ex is RelatorioNaoCarregado_Exception)
            {
                // The four report branches use the CrystalReports_ templates.
                // ParametrosImpressoraInvalidos_Exception from the same namespace has no branch
                // and falls through to the fallback.
                var mensagem = string.Format(Mensagens.CrystalReports_NaoCarregado, ex.Message);
                return new RelatorioNaoCarregado_Exception(mensagem, ex.InnerException);
            }
            else if (ex is RelatorioNaoEncontrado_Exception)
            {
                var mensagem = string.Format(Mensagens.CrystalReports_RelatorioNaoEncontrado, ex.Message);
                return new RelatorioNaoEncontrado_Exception(mensagem, ex.InnerException);
            }
            else if (ex is ConexaoInvalida_Exception)
            {
                var mensagem = string.Format(Mensagens.CrystalReports_ConexaoInvalida, ex.Message);
                return new ConexaoInvalida_Exception(mensagem, ex.InnerException);
            }
            else if (ex is FormulaInexistente_Exception)
            {
                var mensagem = string.Format(Mensagens.CrystalReports_FormulaInexistente, ex.Message);
                return new FormulaInexistente_Exception(mensagem, ex.InnerException);
            }
            else if (ex is SetarFormConflito_Exception)
            {
                var mensagem = string.Format(Mensagens.EVRANOCadastro_SetarFormConflito, ex.Message);
                return new SetarFormConflito_Exception(mensagem, ex.InnerException);
            }
            else if (ex is ArquivoRetornoDivergenteEnvio_Exception)
            {
                var mensagem = string.Format(Mensagens.FCI_ArquivoRetornoDivergenteEnvio_Exception, ex.Message);
                return new ArquivoRetornoDivergenteEnvio_Exception(mensagem, ex.InnerException);
            }
            else if (ex is SqlException)
            {
                // SQL errors are told apart by SqlException.Number, because the client library
                // raises this one exception type for all server errors.
                var exSQL = (SqlException)ex;

                if (exSQL.Number == 2601)
                {
                    var mensagem = string.Format(Mensagens.ChaveDuplicada_Exception, ex.Message);
                    return new ChaveDuplicada_Exception(mensagem, ex.InnerException);
                }
                else if (exSQL.Number == 2714)
                {
                    // Unlike the 2601 case, this template is used as it stands, so the server's
                    // own message text does not appear in the result.
                    var mensagem = Mensagens.TabelaJaExistente_Exception;
                    return new TabelaJaExistente_Exception(mensagem, ex.InnerException);
                }
                else
                    return exSQL;
            }
            else if (ex is CaminhoFormatoInvalido_Exception)
            {
                var mensagem = string.Format(Mensagens.IO_CaminhoFormatoInvalido_Exception, ex.Message);
                return new CaminhoFormatoInvalido_Exception(mensagem, ex.InnerException);
            }
            else if (ex is UnidadeInexistente_Exception)
            {
                var mensagem = string.Format(Mensagens.IO_UnidadeInexistente_Exception, ex.Message);
                return new UnidadeInexistente_Exception(mensagem, ex.InnerException);
            }
            else if (ex is CaminhoInexistente_Exception)
            {
                var mensagem = string.Format(Mensagens.IO_CaminhoInexistente_Exception, ex.Message);
                return new CaminhoInexistente_Exception(mensagem, ex.InnerException);
            }
            else if (ex is CaminhoNaoVazio_Exception)
            {
                var mensagem = string.Format(Mensagens.IO_CaminhoNaoVazio_Exception, ex.Message);
                return new CaminhoNaoVazio_Exception(mensagem, ex.InnerException);
            }
            else
            {
                // This is the fallback for unlisted types. Replace removes every occurrence of the
                // marker text, including its trailing CR LF. Example: a message made of the marker
                // followed by "Falha ao gravar" becomes "Falha ao gravar".
                string unlockPrefix = "UnlockPrefix: UNLOCK_CODE_PLACEHOLDER\r\n";

                // A match yields a plain Exception, so the original type and inner exception are
                // not carried over. Without a match, the same instance is returned.
                if (ex.Message.IndexOf(unlockPrefix) >= 0)
                    return new Exception(ex.Message.Replace(unlockPrefix, string.Empty));
                else
                    return ex;
            }
        }
    }
}
