/*
 * Stores a third-party DF-e XML in the configured repository and registers it by key. The XML is
 * accepted either as a file path or as text, which is saved to a temporary file first. Both routes
 * go through _Identificar and then _Enviar. _Enviar builds the destination from the base path plus
 * the date or key folder, uploads, marks the file and records it through a stored procedure. The
 * base path can be supplied by the caller to avoid a parameter lookup per document.
 */
using CALTARIX.Extensions;
using System;
using System.Data;
using System.IO;
using System.Xml;

namespace BriveVan.Negocios.DFe
{
    public static partial class Repositorio_DFe_Terceiros
    {
        #region Métodos

        /// <summary>
        /// This message is shared by every entry point that finds no base path.
        /// </summary>
        private static Exception _Erro_Repositorio_Nao_Configurado()
        {
            return new CALTARIX.Exceptions.MensagemInformativa_Exception("O repositório de XML de DF-e de terceiros não está configurado. " +
                                                                    "Para resolver, escolha o repositório de \"XML DF-e Terceiros\" nos Mapeamentos do repositório (parâmetro ERP_REPOS_ANEXO_XML_DFE_TERCEIROS).");
        }

        /// <summary>
        /// Public upload from a file. Events of NFS-e are accepted here, unlike in attaching. On
        /// success, objIdentificacao and sArquivo_Repositorio are filled. Passing null for
        /// sCaminho_Base makes _Enviar look it up.
        /// </summary>
        public static Exception Enviar_DFe(CALTARIX.ConexaoSqlClient objConexao, string sArquivo_XML, out Identificacao objIdentificacao, out string sArquivo_Repositorio, string sCaminho_Base = null)
        {
            objIdentificacao = null;
            sArquivo_Repositorio = string.Empty;

            try
            {
                #region Lendo o XML

                XmlDocument docXML = new XmlDocument();
                // Setting the resolver to null stops any DTD or external entity from being fetched
                // while parsing.
                docXML.XmlResolver = null;
                using (FileStream mmrXML = new FileStream(sArquivo_XML, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    docXML.Load(mmrXML);
                }

                #endregion

                #region Identificando o documento

                Exception excErro = _Identificar(docXML, out objIdentificacao);
                if (excErro != null)
                    return excErro;

                #endregion

                return _Enviar(objConexao, sCaminho_Base, sArquivo_XML, objIdentificacao, out sArquivo_Repositorio);
            }
            catch (XmlException eErroXML)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O arquivo \"" + Path.GetFileName(sArquivo_XML) + "\" não é um XML válido (" + eErroXML.Message + ").");
            }
            catch (Exception eErro)
            {
                return eErro;
            }
        }

        /// <summary>
        /// Public upload from XML text. The text is parsed, identified and saved as a temporary
        /// file named after the identification, then uploaded the same way as a file. The temporary
        /// folder is removed afterwards whatever the outcome.
        /// </summary>
        public static Exception Enviar_DFe_Conteudo(CALTARIX.ConexaoSqlClient objConexao, string sConteudo_XML, out Identificacao objIdentificacao, out string sArquivo_Repositorio, string sCaminho_Base = null)
        {
            objIdentificacao = null;
            sArquivo_Repositorio = string.Empty;

            // Each call gets its own GUID folder, so two documents with the same identified name
            // never overwrite each other's temporary file.
            string sCaminho_Temporario = Path.Combine(Path.GetTempPath(), "BriveVan_DFe", Guid.NewGuid().ToString("N"));

            try
            {
                #region Cortando o BOM

                // O XmlDocument.LoadXml não aceita o caractere \uFEFF (BOM) no início do texto.
                if (sConteudo_XML != null)
                    sConteudo_XML = sConteudo_XML.TrimStart('\uFEFF');

                #endregion

                #region Lendo o XML

                XmlDocument docXML = new XmlDocument();
                docXML.XmlResolver = null;
                docXML.LoadXml(sConteudo_XML);

                #endregion

                #region Identificando o documento

                Exception excErro = _Identificar(docXML, out objIdentificacao);
                if (excErro != null)
                    return excErro;

                #endregion

                #region Gravando o temporário

                Directory.CreateDirectory(sCaminho_Temporario);
                // The temporary file takes the identified name, for example "<chave>-nfse.xml".
                // The text written is the BOM-trimmed text, encoded as UTF-8 without a BOM.
                string sArquivo_Fisico = Path.Combine(sCaminho_Temporario, objIdentificacao.Nome_Arquivo);
                File.WriteAllText(sArquivo_Fisico, sConteudo_XML, new System.Text.UTF8Encoding(false));

                #endregion

                return _Enviar(objConexao, sCaminho_Base, sArquivo_Fisico, objIdentificacao, out sArquivo_Repositorio);
            }
            catch (XmlException eErroXML)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O conteúdo recebido não é um XML válido (" + eErroXML.Message + ").");
            }
            catch (Exception eErro)
            {
                return eErro;
            }
            finally
            {
                #region Limpando o temporário

                try
                {
                    if (Directory.Exists(sCaminho_Temporario))
                        Directory.Delete(sCaminho_Temporario, true);
                }
                catch
                {
                }

                #endregion
            }
        }

        /// <summary>
        /// Shared upload step. It resolves the destination folder, opens the repository connection
        /// for it, uploads and marks the file, and then registers the key through a stored
        /// procedure. sArquivo_Repositorio is set only after the registration succeeds. The
        /// repository connection is closed in finally.
        /// </summary>
        private static Exception _Enviar(CALTARIX.ConexaoSqlClient objConexao, string sCaminho_Base, string sArquivo_Fisico, Identificacao objIdentificacao, out string sArquivo_Repositorio)
        {
            sArquivo_Repositorio = string.Empty;

            #region Recuperando o repositório

            // O chamador pode informar o caminho base para não consultar o parâmetro a cada documento.
            if (sCaminho_Base == null)
                sCaminho_Base = Pegar_Caminho_Base(objConexao);

            // A null base path triggers a lookup, but an empty one is treated as not configured
            // without querying.
            if (sCaminho_Base.IsNullOrWhiteSpace())
                return _Erro_Repositorio_Nao_Configurado();

            // Example: a base of "<unidade>ANEXOS\DFe TERCEIROS\" with the folder "2024\03\" gives
            // "<unidade>ANEXOS\DFe TERCEIROS\2024\03\".
            string sDestino = sCaminho_Base + objIdentificacao.Pasta;

            #endregion

            CALTARIX.ConexaoSqlClient objConexao_Repositorio = null;

            try
            {
                #region Guardando o XML no repositório

                objConexao_Repositorio = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(objConexao, sDestino);
                if (objConexao_Repositorio == null)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O repositório de \"" + sDestino + "\" não foi localizado. " +
                                                                            "Para resolver, revise o repositório de \"XML DF-e Terceiros\" nos Mapeamentos do repositório.");

                // The upload reads from sArquivo_Fisico but stores under Nome_Arquivo, so the
                // local file name does not matter.
                Exception excErro = CALTARIX.IO.Repositorio.Upload_Arquivo(objConexao_Repositorio, sArquivo_Fisico, sDestino, objIdentificacao.Nome_Arquivo);
                if (excErro != null)
                    return excErro;

                // Marking runs only after a successful upload. If the marking fails, nothing is
                // registered and sArquivo_Repositorio stays empty.
                excErro = CALTARIX.IO.Repositorio.Marcar_Arquivo(objConexao_Repositorio, sDestino, objIdentificacao.Nome_Arquivo, "8F3C1A20-5D74-4C9E-B1A6-000000000003", (short)0);
                if (excErro != null)
                    return excErro;

                string sCaminho_XML = sDestino + objIdentificacao.Nome_Arquivo;

                #endregion

                #region Ligando o XML à chave na Stored Procedure

                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Repositorio_DFe_Terceiros_Registrar_XML");
                objSP.Adicionar_Parametro("@dftx_chave", SqlDbType.VarChar, objIdentificacao.Chave);
                objSP.Adicionar_Parametro("@dftx_tipo", SqlDbType.VarChar, objIdentificacao.Tipo);
                // The event type and sequence are sent only for events. Documents send DBNull for
                // both.
                if (objIdentificacao.Eh_Evento)
                {
                    objSP.Adicionar_Parametro("@dftx_evento_tipo", SqlDbType.VarChar, objIdentificacao.Evento_Tipo);
                    objSP.Adicionar_Parametro("@dftx_evento_sequencia", SqlDbType.SmallInt, objIdentificacao.Evento_Sequencia);
                }
                else
                {
                    objSP.Adicionar_Parametro("@dftx_evento_tipo", SqlDbType.VarChar, DBNull.Value);
                    objSP.Adicionar_Parametro("@dftx_evento_sequencia", SqlDbType.SmallInt, DBNull.Value);
                }
                objSP.Adicionar_Parametro("@dftx_emissao", SqlDbType.DateTime, objIdentificacao.Emissao);

                // A blank emitter, which events always have because _Identificar sets none for
                // them, is stored as DBNull rather than as an empty string.
                if (objIdentificacao.Emitente_Documento.IsNullOrWhiteSpace())
                    objSP.Adicionar_Parametro("@dftx_emitente_documento", SqlDbType.VarChar, DBNull.Value);
                else
                    objSP.Adicionar_Parametro("@dftx_emitente_documento", SqlDbType.VarChar, objIdentificacao.Emitente_Documento);

                objSP.Adicionar_Parametro("@dftx_caminho", SqlDbType.VarChar, sCaminho_XML);
                objConexao.Executar_Stored_Procedure(objSP);

                sArquivo_Repositorio = sCaminho_XML;

                return null;

                #endregion
            }
            catch (Exception eErro)
            {
                return eErro;
            }
            finally
            {
                // Closing in finally covers returns and exceptions alike. The main connection,
                // objConexao, is left open for the caller.
                if (objConexao_Repositorio != null && objConexao_Repositorio.Estado_Conexao == ConnectionState.Open)
                    objConexao_Repositorio.Fechar();
            }
        }

        #endregion
    }
}
