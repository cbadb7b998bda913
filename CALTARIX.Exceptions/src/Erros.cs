/*
 * Maps exceptions raised elsewhere in the program to new ones whose message is built from a
 * localized resource template in Idiomas.Mensagens, chosen by the exception's type. Traduzir_Erro
 * tests types in a fixed sequence and returns a fresh instance of the same type at the first
 * match. SqlException is mapped by its Number instead. Anything left over either has a fixed
 * marker text stripped from its message or is returned unchanged. The class holds no state, so
 * calls are independent of one another.
 */
using Microsoft.Data.SqlClient;
using System;
using CALTARIX.Exceptions.CALTARIX_Token;

namespace CALTARIX.Exceptions
{
    public static class Erros
    {
        /// <summary>
        /// Returns null for null input. A rebuilt exception is a new object, so the original's
        /// stack trace is not carried; most branches pass on ex.InnerException. Example: a
        /// ParametroInvalido_Exception with message "Quantidade", under the neutral template
        /// "Parâmetro inválido: {0}.", becomes "Parâmetro inválido: Quantidade."
        /// </summary>
        public static System.Exception Traduzir_Erro(System.Exception ex)
        {
            if (ex == null) return null;

            // Because `is` also matches subclasses, an exception deriving from one of these types
            // is rebuilt as the first matching base type in this sequence.
            if (ex is CampoNaoPreenchido_Exception)
            {
                // The message is copied as is, with no template and no inner exception.
                return new CampoNaoPreenchido_Exception(ex.Message);
            }

            if (ex is ParametroInvalido_Exception)
            {
                return new ParametroInvalido_Exception(string.Format(Idiomas.Mensagens.ParametroInvalido_Exception, ex.Message), ex.InnerException);
            }

            if (ex is DocumentoInvalido_Exception)
            {
                return new DocumentoInvalido_Exception(string.Format(Idiomas.Mensagens.DocumentoInvalido_Exception, ex.Message), ex.InnerException);
            }

            if (ex is SomenteLeitura_Exception)
            {
                return new SomenteLeitura_Exception(string.Format(Idiomas.Mensagens.SomenteLeitura_Exception, ex.Message), ex.InnerException);
            }

            if (ex is RegistroNaoEncontrado_Exception)
            {
                // Here and in the next branch, only the formatted message is carried; the inner
                // exception is not passed on.
                return new RegistroNaoEncontrado_Exception(string.Format(Idiomas.Mensagens.RegistroNaoEncontrado_Exception, ex.Message));
            }

            if (ex is CampoPresente_Exception)
            {
                return new CampoPresente_Exception(string.Format(Idiomas.Mensagens.CampoPresente_Exception, ex.Message));
            }

            if (ex is CrystalReports.RelatorioNaoCarregado_Exception)
            {
                return new CrystalReports.RelatorioNaoCarregado_Exception(string.Format(Idiomas.Mensagens.CrystalReports_NaoCarregado, ex.Message), ex.InnerException);
            }

            if (ex is CrystalReports.RelatorioNaoEncontrado_Exception)
            {
                return new CrystalReports.RelatorioNaoEncontrado_Exception(string.Format(Idiomas.Mensagens.CrystalReports_RelatorioNaoEncontrado, ex.Message), ex.InnerException);
            }

            if (ex is CrystalReports.ConexaoInvalida_Exception)
            {
                return new CrystalReports.ConexaoInvalida_Exception(string.Format(Idiomas.Mensagens.CrystalReports_ConexaoInvalida, ex.Message), ex.InnerException);
            }

            if (ex is CrystalReports.FormulaInexistente_Exception)
            {
                return new CrystalReports.FormulaInexistente_Exception(string.Format(Idiomas.Mensagens.CrystalReports_FormulaInexistente, ex.Message), ex.InnerException);
            }

            if (ex is EVRANOCadastro.SetarFormConflito_Exception)
            {
                return new EVRANOCadastro.SetarFormConflito_Exception(string.Format(Idiomas.Mensagens.EVRANOCadastro_SetarFormConflito, ex.Message), ex.InnerException);
            }

            if (ex is FCI.ArquivoRetornoDivergenteEnvio_Exception)
            {
                return new FCI.ArquivoRetornoDivergenteEnvio_Exception(string.Format(Idiomas.Mensagens.FCI_ArquivoRetornoDivergenteEnvio_Exception, ex.Message), ex.InnerException);
            }

            // Only these two error numbers are mapped; any other SqlException is returned as the
            // same instance.
            if (ex is SqlException sqlException)
            {
                if (sqlException.Number == 2601)
                    return new SQL_Server.ChaveDuplicada_Exception(string.Format(Idiomas.Mensagens.ChaveDuplicada_Exception, ex.Message), ex.InnerException);

                // The resource text alone becomes the message; the SQL Server message is not
                // included.
                if (sqlException.Number == 2714)
                    return new SQL_Server.TabelaJaExistente_Exception(Idiomas.Mensagens.TabelaJaExistente_Exception, ex.InnerException);

                return sqlException;
            }

            if (ex is IO.CaminhoFormatoInvalido_Exception)
            {
                string msg = string.Format(Idiomas.Mensagens.IO_CaminhoFormatoInvalido_Exception, ex.Message);
                return new IO.CaminhoFormatoInvalido_Exception(msg, ex.InnerException);
            }

            if (ex is IO.UnidadeInexistente_Exception)
            {
                string msg = string.Format(Idiomas.Mensagens.IO_UnidadeInexistente_Exception, ex.Message);
                return new IO.UnidadeInexistente_Exception(msg, ex.InnerException);
            }

            if (ex is IO.CaminhoInexistente_Exception)
            {
                string msg = string.Format(Idiomas.Mensagens.IO_CaminhoInexistente_Exception, ex.Message);
                return new IO.CaminhoInexistente_Exception(msg, ex.InnerException);
            }

            if (ex is IO.CaminhoNaoVazio_Exception)
            {
                string msg = string.Format(Idiomas.Mensagens.IO_CaminhoNaoVazio_Exception, ex.Message);
                return new IO.CaminhoNaoVazio_Exception(msg, ex.InnerException);
            }

            //TENTA TRATAR TODOS OS ERROS DO COMPONENTE (SDK) DA CALTARIX.
            string errDev = "UnlockPrefix: UNLOCK_CODE_PLACEHOLDER\r\n";
            // If the marker text appears anywhere in the message, every occurrence is removed and
            // a plain System.Exception is returned, which drops the original type and inner
            // exception.
            if (ex.Message.IndexOf(errDev) >= 0)
            {
                return new System.Exception(ex.Message.Replace(errDev, string.Empty));
            }

            // Unmatched exceptions are returned as the same instance, untouched.
            return ex;
        }
    }
}
