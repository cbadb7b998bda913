/*
 * Maps a caught exception to the one shown to the user. Known CALTARIX exception types are rebuilt
 * as new instances of the same type, with the original message placed into a localized Mensagens
 * template. Two SQL Server error numbers become specific exception types. Every other exception is
 * returned as is, unless its message holds a fixed marker, which is stripped. Branches are tested
 * top to bottom with is, and the first type that matches wins.
 */
using System;
using CALTARIX.Exceptions.Std.Idiomas;
using System.Data.SqlClient;

using CALTARIX.Exceptions.SQL_Server;
using CALTARIX.Exceptions.FCI;
using CALTARIX.Exceptions.CrystalReports;
using CALTARIX.Exceptions.IO;

namespace CALTARIX.Exceptions.Std
{
    public static class Erros
    {


        /// <summary>
        /// Returns the translated exception without throwing it. Each rebuilt exception is a new
        /// object, so the original stack trace is lost. Call it once per exception: passing a
        /// result back in applies the template a second time, e.g. "Documento Inválido. Detalhes:
        /// Documento Inválido. Detalhes: X".
        /// </summary>
        public static Exception Traduzir_Erro(Exception ex)
        {
            #region Erros de CALTARIX Studio

            if (ex is CampoNaoPreenchido_Exception)
            {
                // The message is copied without a template, and the inner exception is not passed
                // on.
                return new CampoNaoPreenchido_Exception(ex.Message);

            }else if (ex is ParametroInvalido_Exception)
            {
                // Example: with the template "Parâmetro fornecido é invalido. Detalhes: {0}" and
                // the message "CNPJ", the result reads "Parâmetro fornecido é invalido. Detalhes:
                // CNPJ". The text follows Mensagens.Culture or the current UI culture.
                var msg = (String) String.Format(Mensagens.ParametroInvalido_Exception, ex.Message);
                return new ParametroInvalido_Exception(msg, ex.InnerException);

            }else if (ex is DocumentoInvalido_Exception)
            {
                var msg = (String)String.Format(Mensagens.DocumentoInvalido_Exception, ex.Message);
                return new DocumentoInvalido_Exception(msg, ex.InnerException);

            }else if (ex is SomenteLeitura_Exception)
            {
                var msg = (String)String.Format(Mensagens.SomenteLeitura_Exception, ex.Message);
                return new SomenteLeitura_Exception(msg, ex.InnerException);

            }else if (ex is RegistroNaoEncontrado_Exception)
            {
                var msg = (String)String.Format(Mensagens.RegistroNaoEncontrado_Exception, ex.Message);
                // Only the message is passed, so the original's inner exception is dropped here
                // and in the CampoPresente branch.
                return new RegistroNaoEncontrado_Exception(msg);

            }else if (ex is CampoPresente_Exception)
            {
                var msg = (String)String.Format(Mensagens.CampoPresente_Exception, ex.Message);
                return new CampoPresente_Exception(msg);

            }
            #endregion

            #region Erros de CrystalReports

            else if (ex is RelatorioNaoCarregado_Exception)
            {
                var msg = (String)String.Format(Mensagens.CrystalReports_NaoCarregado, ex.Message);
                return new RelatorioNaoCarregado_Exception(msg, ex.InnerException);

            }else if (ex is RelatorioNaoEncontrado_Exception)
            {
                var msg = (String)String.Format(Mensagens.CrystalReports_RelatorioNaoEncontrado, ex.Message);
                return new RelatorioNaoEncontrado_Exception(msg, ex.InnerException);

            }else if (ex is ConexaoInvalida_Exception)
            {
                var msg = (String)String.Format(Mensagens.CrystalReports_ConexaoInvalida, ex.Message);
                return new ConexaoInvalida_Exception(msg, ex.InnerException);

            }else if (ex is FormulaInexistente_Exception)
            {
                var msg = (String)String.Format(Mensagens.CrystalReports_FormulaInexistente, ex.Message);
                return new FormulaInexistente_Exception(msg, ex.InnerException);
            }
            #endregion

            #region Erros Diversos
            else if(ex is EVRANOCadastro.SetarFormConflito_Exception)
            {
                var msg = (String)String.Format(Mensagens.EVRANOCadastro_SetarFormConflito, ex.Message);
                return new EVRANOCadastro.SetarFormConflito_Exception(msg, ex.InnerException);

            }else if(ex is FCI.ArquivoRetornoDivergenteEnvio_Exception)
            {
                var msg = (String)String.Format(Mensagens.FCI_ArquivoRetornoDivergenteEnvio_Exception, ex.Message);
                return new FCI.ArquivoRetornoDivergenteEnvio_Exception(msg, ex.InnerException);
            }
            #endregion

            #region Erros de SQL_Server

            else if (ex is SqlException)
            {
                // In SQL Server, error 2601 is a duplicate key in a unique index and 2714 is an
                // object name that already exists. Only these two numbers are mapped.
                var sqlEx = (SqlException)ex;

                // Chave duplicada
                if (sqlEx.Number == 2601)
                {
                    var msg = (String)String.Format(Mensagens.ChaveDuplicada_Exception, ex.Message);
                    return new ChaveDuplicada_Exception(msg, ex.InnerException);
                }else if(sqlEx.Number == 2714)
                {
                    // The resource text is used without a template, so the server's own message is
                    // not included.
                    var msg = (String)Mensagens.TabelaJaExistente_Exception;
                    return new TabelaJaExistente_Exception(msg, ex.InnerException);
                }else
                {
                    // Any other error number returns the same SqlException instance unchanged.
                    return sqlEx;
                }
            }
            #endregion

            #region Erros de Entrada e Saída

            else if (ex is CaminhoFormatoInvalido_Exception)
            {
                var msg = (String)String.Format(Mensagens.IO_CaminhoFormatoInvalido_Exception, ex.Message);
                return new CaminhoFormatoInvalido_Exception(msg, ex.InnerException);
            }else if (ex is UnidadeInexistente_Exception)
            {
                var msg = (String)String.Format(Mensagens.IO_UnidadeInexistente_Exception, ex.Message);
                return new UnidadeInexistente_Exception(msg, ex.InnerException);
            }else if (ex is CaminhoInexistente_Exception)
            {
                var msg = (String)String.Format(Mensagens.IO_CaminhoInexistente_Exception, ex.Message);
                return new CaminhoInexistente_Exception(msg, ex.InnerException);
            }else if (ex is CaminhoNaoVazio_Exception)
            {
                var msg = (String)String.Format(Mensagens.IO_CaminhoNaoVazio_Exception, ex.Message);
                return new CaminhoNaoVazio_Exception(msg, ex.InnerException);
            }
            #endregion

            #region Erros de Componentes Externos (UnlockPrefix)

            else
            {
                // This is the fallback for every exception not matched above, including a null ex,
                // which fails at ex.Message. The search looks for the marker together with its
                // trailing CRLF.
                var msg = @"UnlockPrefix: UNLOCK_KEY_PLACEHOLDER" + "\r\n";

                // When the marker is found, every occurrence is removed and a plain Exception is
                // returned, which loses the original type, inner exception and stack trace.
                // Otherwise ex comes back untouched.
                if( ex.Message.IndexOf(msg)>=0)
                    return new Exception(ex.Message.Replace(msg, String.Empty));
                else
                    return ex;
            }
            #endregion
        }

    }
}
