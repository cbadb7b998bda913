/*
 * Exports the stored NF-e XML of one or more outgoing fiscal documents to disk. All the overloads
 * feed into the five-argument Serializar_XML_DFe. That method resolves an optional attachments
 * repository from a parameter and maps each fiou_id to its key. For each document it either
 * downloads the XML already filed in the repository, files the database XML there first, or, with
 * no repository, writes the database XML straight to the temp folder. The resulting temp file is
 * copied to the requested folder, and each document's outcome is stored in the result dictionary
 * and reported through the progress callback. Gravar_Xml_Temporario writes an XML column to temp;
 * Gravar_URL_Temporario downloads a URL into temp the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;

namespace BriveVan.Componentes.Util
{
    public static partial class Faturamento
    {
        /// <summary>
        /// Called once per handled document with its fiou_id, whether it succeeded, the outcome
        /// message, and a running count against the total; iAtual starts at 1, so the last call of
        /// an uninterrupted run has iAtual equal to iTotal.
        /// </summary>
        public delegate void Progresso_XML_DFe(int fiou_id, bool bSucesso, string sMensagem, int iAtual, int iTotal);

        // Variação com conexão opcional — usa nova conexão se null
        public static Exception Serializar_XML_DFe(int fiou_id, string sPasta_Destino
                                                 , out Dictionary<int, string> resultado
                                                 , Progresso_XML_DFe progresso = null)
        {
            // Wraps the single id in a list and passes a null connection, so the main overload
            // opens, and later closes, its own connection.
            List<int> listFiou = new List<int> { fiou_id };
            return Serializar_XML_DFe((ConexaoSqlClient)null, listFiou, sPasta_Destino, out resultado, progresso);
        }

        /// <summary>
        /// Reuses the caller's connection; because it is non-null, the main method leaves it open
        /// when done.
        /// </summary>
        public static Exception Serializar_XML_DFe(ConexaoSqlClient objConexao, int fiou_id
                                                 , string sPasta_Destino
                                                 , out Dictionary<int, string> resultado
                                                 , Progresso_XML_DFe progresso = null)
        {
            List<int> listFiou = new List<int> { fiou_id };
            return Serializar_XML_DFe(objConexao, listFiou, sPasta_Destino, out resultado, progresso);
        }

        /// <summary>
        /// List overload without a connection; one new connection is opened for the whole batch.
        /// </summary>
        public static Exception Serializar_XML_DFe(List<int> fiou_id
                                                 , string sPasta_Destino
                                                 , out Dictionary<int, string> resultado
                                                 , Progresso_XML_DFe progresso = null)
        {
            return Serializar_XML_DFe((ConexaoSqlClient)null, fiou_id, sPasta_Destino, out resultado, progresso);
        }

        // Variações SEM out resultado (aceitam Progresso posicional)
        public static Exception Serializar_XML_DFe(int fiou_id, string sPasta_Destino
                                                 , Progresso_XML_DFe progresso)
        {
            // The out dictionary is discarded, so callers of these overloads see outcomes only
            // through the progress callback and the returned exception.
            Dictionary<int, string> dummy;
            return Serializar_XML_DFe((ConexaoSqlClient)null, fiou_id, sPasta_Destino, out dummy, progresso);
        }

        public static Exception Serializar_XML_DFe(ConexaoSqlClient objConexao, int fiou_id
                                                 , string sPasta_Destino
                                                 , Progresso_XML_DFe progresso)
        {
            Dictionary<int, string> dummy;
            return Serializar_XML_DFe(objConexao, fiou_id, sPasta_Destino, out dummy, progresso);
        }

        public static Exception Serializar_XML_DFe(List<int> fiou_id
                                                 , string sPasta_Destino
                                                 , Progresso_XML_DFe progresso)
        {
            Dictionary<int, string> dummy;
            return Serializar_XML_DFe((ConexaoSqlClient)null, fiou_id, sPasta_Destino, out dummy, progresso);
        }

        public static Exception Serializar_XML_DFe(ConexaoSqlClient objConexao, List<int> fiou_id
                                                 , string sPasta_Destino
                                                 , Progresso_XML_DFe progresso)
        {
            Dictionary<int, string> dummy;
            return Serializar_XML_DFe(objConexao, fiou_id, sPasta_Destino, out dummy, progresso);
        }

        // Método principal — todos os outros delegam para este
        public static Exception Serializar_XML_DFe(ConexaoSqlClient objConexao
                                                 , List<int> fiou_id
                                                 , string sPasta_Destino
                                                 , out Dictionary<int, string> resultado
                                                 , Progresso_XML_DFe progresso = null)
        {
            // The dictionary is handed to the out parameter before anything can throw, so a caller
            // still gets the outcomes recorded so far when an exception ends the loop and is
            // returned.
            Dictionary<int, string> dictResultado = new Dictionary<int, string>();
            resultado = dictResultado;
            int iAtual = 0;
            // Marks that the connection was created here, which is the only case the finally block
            // closes it.
            bool bConexaoLocal = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoLocal = true;
                }

                // The parameter value is treated as a repository ID; a blank value means every
                // document is handled without a repository.
                string sFiscalRepository = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_NFP_CABEC").Valor;

                if (!sFiscalRepository.IsNullOrWhiteSpace())
                {
                    clsRepositorio_Local objRepo = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objRepo.ID = sFiscalRepository;
                    // When the repository loads, its ID is replaced by its Unidade_Completa root
                    // path; when it doesn't, the value is blanked so processing falls back to the
                    // no-repository path.
                    if (objRepo.Carregar()) sFiscalRepository = objRepo.Unidade_Completa;
                    else sFiscalRepository = string.Empty;
                }

                bool bPossuiRepositorio = !sFiscalRepository.IsNullOrWhiteSpace();

                // Pairs each fiou_id with its fiou_pkey; iTotal and the loop follow this
                // dictionary rather than the input list.
                Dictionary<int, string> dictMapeamento = _Pegar_Pares_FiouID_FiouPkey(objConexao, fiou_id);
                int iTotal = dictMapeamento.Count;

                // Local function — evita duplicação de chamada ao progresso
                void Registrar(int iFiou_id, bool bSucesso, string sMensagem)
                {
                    // Every path through the loop body calls this exactly once per entry, and the
                    // keys come from a dictionary, so Add never meets a duplicate here.
                    dictResultado.Add(iFiou_id, sMensagem);
                    iAtual++;
                    progresso?.Invoke(iFiou_id, bSucesso, sMensagem, iAtual, iTotal);
                }

                foreach (KeyValuePair<int, string> entry in dictMapeamento)
                {
                    #region Carregar Dados DFE

                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT");
                    sb.AppendLine("    fiou_docu_numb,");
                    sb.AppendLine("    ISNULL(fiou_nfe_xml_filename, '') AS fiou_nfe_xml_filename,");
                    sb.AppendLine("    ISNULL(fiou_nfe_xml, '') AS fiou_nfe_xml");
                    sb.AppendLine("FROM Fiscal_Document_Out_Ex");
                    sb.AppendLine("INNER JOIN Fiscal_Document_Out ON fiex_fiou_fkey = fiou_pkey");
                    // The document is looked up by fiou_pkey, the mapping value, with quotes
                    // escaped by _Escapar_Aspas_Sql. ISNULL turns a missing filename or XML into
                    // an empty string, so the later ToString calls need no null checks.
                    sb.AppendLine("WHERE fiex_fiou_fkey = '" + _Escapar_Aspas_Sql(entry.Value) + "'");

                    DataSet ds = objConexao.Carregar_DataSet(sb.ToString());

                    if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                    {
                        Registrar(entry.Key, false,
                            string.Format("Não foi possível localizar a Nota Fiscal Própria. Registro não encontrado para fiou_id = {0}", entry.Key));
                        continue;
                    }

                    DataRow row = ds.Tables[0].Rows[0];
                    bool bPossuiXML = true;

                    // An empty XML column is fatal only when there is no repository, since the
                    // repository may still hold a copy.
                    if (row["fiou_nfe_xml"].ToString().IsNullOrWhiteSpace()) bPossuiXML = false;

                    if (!bPossuiXML && !bPossuiRepositorio)
                    {
                        Registrar(entry.Key, false,
                            string.Format("O DF-e {0} não possui XML anexado.", row["fiou_docu_numb"]));
                        continue;
                    }

                    #endregion

                    string sNomeArquivoXML = row["fiou_nfe_xml_filename"].ToString();
                    // Attachment rows keep the name without extension, so this stripped name
                    // drives the lookup and the insert below; for example, 'nota123.xml' becomes
                    // 'nota123'.
                    string sNomeArquivoXMLSemExtensao = Path.GetFileNameWithoutExtension(sNomeArquivoXML);
                    string caminhoXMLFinal = string.Empty;

                    if (bPossuiRepositorio)
                    {
                        #region Download do XML do Repositório

                        // Uploaded files go under <root>ANEXOS\NOTA FISCAL PROPRIA\<fiou_id>\;
                        // fiou_id 42 gives ...\NOTA FISCAL PROPRIA\42\. The root is concatenated
                        // directly, so it needs a trailing separator for the path to be well
                        // formed.
                        string pasta_nota_fiscal = sFiscalRepository + @"ANEXOS\NOTA FISCAL PROPRIA\";
                        string pasta_nota_fiscal_especifica = string.Format(@"{0}{1}\", pasta_nota_fiscal, entry.Key);

                        StringBuilder sbRepo = new StringBuilder();
                        sbRepo.AppendLine("SELECT fioux_caminho, fioux_arquivo");
                        sbRepo.AppendLine("FROM Fiscal_Document_Out_Anexos");
                        sbRepo.AppendLine("WHERE");
                        sbRepo.AppendLine(string.Format("    fioux_fiou_id = {0}", entry.Key));
                        sbRepo.AppendLine("    AND fioux_arquivo = '" + _Escapar_Aspas_Sql(sNomeArquivoXMLSemExtensao) + "'");
                        // Matches the attachment by document id, stripped name and .xml extension;
                        // only the first matching row is used below.
                        sbRepo.AppendLine("    AND fioux_extensao = '.xml'");

                        DataSet dsRepo = objConexao.Carregar_DataSet(sbRepo.ToString());

                        // No repository copy, but XML in the database: write it to temp, upload
                        // it, then record the attachment row, so a later export finds it in the
                        // repository.
                        if (dsRepo.Tables[0].Rows.Count == 0 && bPossuiXML)
                        {
                            Exception exSalvarXml = Gravar_Xml_Temporario(
                                row, "fiou_nfe_xml", sNomeArquivoXML, out caminhoXMLFinal);

                            if (exSalvarXml != null)
                            {
                                Registrar(entry.Key, false,
                                    "Não foi possível salvar o XML da NF-e em " + caminhoXMLFinal
                                    + ". Detalhes: " + exSalvarXml.Message);
                                continue;
                            }

                            Exception exUploadXml = CALTARIX.IO.Repositorio.Upload_Arquivo(
                                caminhoXMLFinal, pasta_nota_fiscal_especifica);

                            if (exUploadXml != null)
                            {
                                Registrar(entry.Key, false,
                                    "Não foi possível fazer upload do XML da NF-e para o repositório. Detalhes: "
                                    + exUploadXml.Message);
                                continue;
                            }

                            clsNota_Fiscal_Propria_Anexo objAnexo = new clsNota_Fiscal_Propria_Anexo(
                                GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            objAnexo.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria() { ID = entry.Key, Pkey = entry.Value };
                            objAnexo.Arquivo = sNomeArquivoXMLSemExtensao;
                            objAnexo.Extensao = ".xml";
                            objAnexo.Caminho = pasta_nota_fiscal_especifica;
                            // A failed insert is ignored so the export still succeeds;
                            // caminhoXMLFinal still points at the temp file written above, and
                            // that file is what gets copied.
                            try { objAnexo.Inserir(); } catch { /* Já existente. Apenas ignorar */ }
                        }
                        else
                        {
                            // Reaching here with no rows means the database XML was also empty.
                            if (dsRepo.Tables[0].Rows.Count == 0)
                            {
                                Registrar(entry.Key, false,
                                    string.Format("O DF-e {0} não possui XML anexado.", row["fiou_docu_numb"]));
                                continue;
                            }

                            // XML já está no repositório — baixar para temp

                            DataRow drAnexo = dsRepo.Tables[0].Rows[0];
                            // The downloaded copy is named from the stored attachment name plus
                            // .xml, not from the filename column.
                            string sNomeArquivoTemporario = string.Format("{0}.xml", drAnexo["fioux_arquivo"]);
                            string pastaTemp = Path.GetTempPath();

                            caminhoXMLFinal = Path.Combine(pastaTemp, sNomeArquivoTemporario);

                            // Any older temp file with the same name is removed first, so the file
                            // copied later is the one just downloaded.
                            if (File.Exists(caminhoXMLFinal))
                                File.Delete(caminhoXMLFinal);

                            Exception exDownload = CALTARIX.IO.Repositorio.Download_Arquivo(
                                drAnexo["fioux_caminho"].ToString(),
                                sNomeArquivoTemporario,
                                pastaTemp);

                            if (exDownload != null)
                            {
                                Registrar(entry.Key, false,
                                    "Não foi possível baixar do repositório o XML da NF-e e salvá-lo em " + caminhoXMLFinal
                                    + ". Detalhes: " + exDownload.Message);
                                continue;
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        #region XML sem Repositório — Gravar diretamente no Temp

                        // Without a repository, getting this far implies bPossuiXML, so the
                        // database column is written directly.
                        Exception exSalvarXml = Gravar_Xml_Temporario(
                            row, "fiou_nfe_xml", sNomeArquivoXML, out caminhoXMLFinal);

                        if (exSalvarXml != null)
                        {
                            Registrar(entry.Key, false,
                                "Não foi possível salvar o XML da NF-e em " + caminhoXMLFinal
                                + ". Detalhes: " + exSalvarXml.Message);
                            continue;
                        }

                        #endregion
                    }

                    #region Copiar arquivo para a pasta destino informada

                    // A blank destination leaves the file in the temp folder and reports that temp
                    // path as the outcome.
                    if (!sPasta_Destino.IsNullOrWhiteSpace())
                    {
                        string fileName = Path.GetFileName(caminhoXMLFinal);
                        string caminhoDestino = Path.Combine(sPasta_Destino, fileName);

                        try
                        {
                            // Full paths are compared case-insensitively, so a destination that is
                            // the temp folder itself skips File.Copy, which would otherwise be
                            // asked to copy a file onto itself.
                            bool bArquivoOriginalIgualAoFinal = string.Equals(
                                Path.GetFullPath(caminhoXMLFinal),
                                Path.GetFullPath(caminhoDestino),
                                StringComparison.OrdinalIgnoreCase);

                            if (bArquivoOriginalIgualAoFinal == false)
                                File.Copy(caminhoXMLFinal, caminhoDestino, overwrite: true);

                            Registrar(entry.Key, true, "OK! Salvo em " + caminhoDestino + ".");
                        }
                        catch (Exception exCopia)
                        {
                            Registrar(entry.Key, false,
                                "Não foi copiar o arquivo " + caminhoXMLFinal + " para " + caminhoDestino + ". Detalhes: " + exCopia.Message);
                            continue;
                        }
                    }
                    else Registrar(entry.Key, true, "OK! Salvo em " + caminhoXMLFinal + ".");

                    #endregion
                }

                // Per-document failures go through Registrar; only an exception outside those
                // paths, such as a failed query or file delete, ends the batch, and it is returned
                // rather than thrown.
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // A connection supplied by the caller stays open; only the one created here is
                // closed.
                if (bConexaoLocal && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Writes the text of the given column to the temp folder and returns the path through
        /// caminhoCompleto. A null row, a blank name or DBNull content come back as a returned
        /// exception, while whitespace-only content and I/O errors are thrown, so a caller has to
        /// handle both forms.
        /// </summary>
        public static Exception Gravar_Xml_Temporario(DataRow row, string fieldname_xml, string sNome_Arquivo_XML, out string caminhoCompleto)
        {
            // Set to empty first, so messages built from it, as in Serializar_XML_DFe, show an
            // empty path when validation fails.
            caminhoCompleto = string.Empty;

            try
            {
                if (row == null)
                    return new System.ArgumentNullException("row");

                if (string.IsNullOrWhiteSpace(sNome_Arquivo_XML))
                    return new Exception("Nome do arquivo não informado.");

                if (row[fieldname_xml] == DBNull.Value)
                    return new Exception("Conteúdo do XML não informado.");

                string xmlContent = Convert.ToString(row[fieldname_xml]);

                if (string.IsNullOrWhiteSpace(xmlContent))
                    throw new Exception("Conteúdo do XML vazio.");

                // Sanitiza o nome do arquivo
                string fileName = Path.GetFileName(sNome_Arquivo_XML);

                // Path.GetFileName drops any directory part, and each invalid file-name character
                // becomes an underscore, so the file is written directly inside the temp folder.
                foreach (char c in Path.GetInvalidFileNameChars())
                    fileName = fileName.Replace(c, '_');

                // Garante a extensão .xml
                if (string.IsNullOrWhiteSpace(Path.GetExtension(fileName)))
                    fileName += ".xml";

                // Diretório TEMP do usuário
                string tempPath = Path.GetTempPath();
                // An existing file at this path is deleted and replaced by the column text
                // preceded by a UTF-8 XML declaration, written without a byte-order mark so the
                // bytes agree with the declared encoding.
                caminhoCompleto = Path.Combine(tempPath, fileName);

                // Se existir, apaga antes
                if (File.Exists(caminhoCompleto))
                    File.Delete(caminhoCompleto);

                // Montar XML com a declaração adequada
                string fullXml = @"<?xml version=""1.0"" encoding=""utf-8""?>" + xmlContent;

                // Salvar UTF-8 sem BOM
                File.WriteAllText(
                    caminhoCompleto,
                    fullXml,
                    new System.Text.UTF8Encoding(false)
                );

                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same validation and temp-folder naming as Gravar_Xml_Temporario, but the column holds a
        /// URL whose response is downloaded and saved byte for byte, with .pdf appended when the
        /// name has no extension.
        /// </summary>
        public static Exception Gravar_URL_Temporario(DataRow row, string fieldname_url, string sNome_Arquivo_PDF, out string caminhoCompleto)
        {
            caminhoCompleto = string.Empty;

            try
            {
                if (row == null)
                    return new System.ArgumentNullException("row");

                if (string.IsNullOrWhiteSpace(sNome_Arquivo_PDF))
                    return new Exception("Nome do arquivo não informado.");

                // ToString on DBNull yields an empty string, so a null URL is caught here as well.
                if (row[fieldname_url].ToString().IsNullOrWhiteSpace())
                    return new Exception("URL não informada.");

                string url = Convert.ToString(row[fieldname_url]);

                // Sanitizar nome do arquivo
                string fileName = Path.GetFileName(sNome_Arquivo_PDF);

                foreach (char c in Path.GetInvalidFileNameChars())
                    fileName = fileName.Replace(c, '_');

                // Garantir extensão .pdf
                if (string.IsNullOrWhiteSpace(Path.GetExtension(fileName)))
                    fileName += ".pdf";

                // Pasta TEMP do usuário
                string tempPath = Path.GetTempPath();
                caminhoCompleto = Path.Combine(tempPath, fileName);

                // Remover temporário se já existir
                if (File.Exists(caminhoCompleto))
                    File.Delete(caminhoCompleto);

                // --- Garantir uso de TLS moderno ---
                System.Net.ServicePointManager.SecurityProtocol =
                    System.Net.SecurityProtocolType.Tls |
                    System.Net.SecurityProtocolType.Tls11 |
                    System.Net.SecurityProtocolType.Tls12;

                // --- Baixar o PDF da URL para o caminho temporário ---
                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    // Runs after the process-wide SecurityProtocol has been set to TLS 1.0 through
                    // 1.2, a setting that stays in effect for other requests in the process. An
                    // empty response becomes an exception instead of an empty file.
                    byte[] fileBytes = client.DownloadData(url);

                    // Valida se veio algo
                    if (fileBytes == null || fileBytes.Length == 0)
                        throw new Exception("O download do PDF retornou vazio.");

                    // Salvar no caminho temporário
                    File.WriteAllBytes(caminhoCompleto, fileBytes);
                }

                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
