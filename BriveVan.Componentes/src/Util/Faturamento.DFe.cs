/*
 * Builds the attachments, e-mail text and DANFE output for outgoing fiscal documents, working from
 * fiou_id values. For a DSF_v203 NFS-e, DFe_Preparar_Anexos stores the XML and the downloaded PDF
 * in the repository folder of the note. It then renders the note's boleto installments into a
 * single PDF. DFe_Resolver_Formulas_Email fills @column placeholders from a data row.
 * Possui_Suporte_Envio_Email checks each ID's series model and NFS-e standard. The DANFE path
 * starts by rejecting any non-55 document. For each note it then sets the report formulas, stores
 * the barcode image and renders the note into a Crystal pool, processes the pool's queue, and
 * finally flags the authorised notes that did not fail. Public entry points open their own
 * connection from GlobalUtil.Logon and close it in finally, while the private helpers work on the
 * connection they are given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;

namespace BriveVan.Componentes.Util
{
    public static partial class Faturamento
    {
        #region Anexos

        /// <summary>
        /// Gera o PDF do boleto em um arquivo temporário e anexa os arquivos DFe de uma NFSe ao anexo da NFSe própria
        /// </summary>
        /// <param name="fiou_id">ID da NFe própria</param>
        public static Exception DFe_Preparar_Anexos(int fiou_id, out List<string> arquivos_boleto_exportados)
        {
            // Returns the boleto PDF paths through the out list, which is empty when there are no
            // installments. A failure while attaching the DF-e files skips boleto generation
            // entirely.
            Exception ex = null;
            // The list is created before anything can fail, so every early return and the catch
            // still leave the caller a non-null list.
            arquivos_boleto_exportados = new List<string>();

            // The connection is declared outside the try so that the finally block can close it
            // whichever path returns.
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                #region Pegar Repositório de Armazenagem da Tabela Fiscal_Document_Out (Fiscal_Repository)

                // The parameter holds a repository ID, not a path. A non-empty ID is replaced
                // below by that repository's Unidade_Completa, or by an empty string when it
                // cannot be loaded, which then triggers the error return.
                string sFiscalRepository = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_NFP_CABEC").Valor;

                if (!sFiscalRepository.IsNullOrWhiteSpace())
                {
                    clsRepositorio_Local objRepositorio_Local
                        = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                    objRepositorio_Local.ID = sFiscalRepository;

                    if (objRepositorio_Local.Carregar()) sFiscalRepository = objRepositorio_Local.Unidade_Completa;
                    else sFiscalRepository = string.Empty;
                }

                // A configured repository is required here. This differs from the XML export,
                // which can fall back to the inline XML.
                if (sFiscalRepository.IsNullOrWhiteSpace())
                    return new Exception(
                         "A entidade Nota Fiscal Própria não possui estrutura de anexos configurada. Verifique o parâmetro ERP_REPOS_ANEXO_NFP_CABEC");

                #endregion

                // Carregar NFSe própria
                clsNota_Fiscal_Propria nota = new clsNota_Fiscal_Propria(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // The loaded note's Serie_Fiscal supplies Modelo_ID and Padrao_NFSE, which decide
                // below whether any DF-e files are attached before the boleto step.
                nota.ID = fiou_id;
                if (!nota.Carregar()) return new Exception("Não foi possível carregar a Nota Fiscal Própria de ID " + fiou_id.ToString());

                // --- ANEXAR DFe ---

                if (nota.Serie_Fiscal.Modelo_ID == "55" || nota.Serie_Fiscal.Modelo_ID == "65") { }
                else if (nota.Serie_Fiscal.Modelo_ID == "NFSE")
                {
                    // Only the DSF_v203 standard attaches files here. For the other models and
                    // standards ex stays null, and control goes straight to the boleto step.
                    if (nota.Serie_Fiscal.Padrao_NFSE == "DSF_v203")
                    {
                        // A non-null result from the helper leaves ex set, so the boleto block
                        // below is skipped and this exception is returned.
                        ex = _DFe_Preparar_Anexos_DSF_v203(objConexao, sFiscalRepository, nota);
                    }
                    else if (nota.Serie_Fiscal.Padrao_NFSE == "NACIONAL")
                    {
                    }
                }

                // --- ANEXAR BOLETO ---

                if (ex == null)
                {
                    #region Gerar e anexar boleto(s) à Nota Fiscal Própria

                    // The note's Pkey is embedded as a quoted literal after _Escapar_Aspas_Sql
                    // doubles any single quotes in it.
                    StringBuilder sb_tore = new StringBuilder();
                    sb_tore.AppendLine("SELECT");
                    sb_tore.AppendLine("    tore_id");
                    sb_tore.AppendLine("FROM Account_ToReceive");
                    sb_tore.AppendLine("WHERE");
                    sb_tore.AppendLine("    tore_fiou_fkey = '" + _Escapar_Aspas_Sql(nota.Pkey) + "'");
                    // Only installments with a bank account and an encoded barcode get a boleto,
                    // ordered by due date. PDF_Unificado merges them into a single file named
                    // after the invoice number and ID.
                    sb_tore.AppendLine("    AND NOT tore_boleto_bacc_fkey IS NULL");
                    sb_tore.AppendLine("    AND ISNULL(tore_boleto_barras_codificado, '') <> ''");
                    sb_tore.AppendLine("ORDER BY tore_due__date");

                    // Each tore_id is collected as a string in due-date order. That order is the
                    // order in which Imprimir_Boleto receives them.
                    DataSet ds_parcelas = objConexao.Carregar_DataSet(sb_tore.ToString());
                    List<string> list_tore_id = new List<string>();

                    foreach (DataRow dr in ds_parcelas.Tables[0].Rows)
                    {
                        list_tore_id.Add(dr["tore_id"].ToString());
                    }

                    // A unified PDF is requested. For example, note number 1234 with ID 45
                    // produces the base name BOLETOS_NF_1234_45.
                    var opcoes_exportacao_boleto = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo();
                    opcoes_exportacao_boleto.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.Exportar_Modo_PDF_Unificado;
                    opcoes_exportacao_boleto.Exportacao_Nome_Sem_Extensao = String.Format("BOLETOS_NF_{0}_{1}", nota.Numero, nota.ID);

                    // Imprimir_Boleto assigns the method's out list through its own out parameter,
                    // and its exception, or null, becomes the method result.
                    ex = Financeiro.Imprimir_Boleto(list_tore_id, opcoes_exportacao_boleto, out arquivos_boleto_exportados);

                    #endregion
                }

                return ex;
            }
            catch (Exception exGeral)
            {
                // Unexpected errors are returned rather than thrown, so callers must check the
                // returned value instead of catching.
                return exGeral;
            }
            finally
            {
                // The connection is closed only when it is still open. A constructor that failed
                // leaves objConexao null, which is skipped.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Subir para o repositório os arquivos XML e PDF citados na resposta a API da DSF e atribuir ao anexo da NFSe
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="sUnidade_Repositorio">Unidade do repositório onde o documento será armazenado</param>
        /// <param name="nota">Dados da NFSe própria que recebera os anexos</param>
        private static Exception _DFe_Preparar_Anexos_DSF_v203(ConexaoSqlClient objConexao, string sUnidade_Repositorio, clsNota_Fiscal_Propria nota)
        {
            #region Carregar URL do PDF da NFSe e o XML em base64

            // The URL comes from the extension table, and the XML text and file name come from the
            // main table. ISNULL turns NULL into '', so the checks below see empty strings and not
            // DBNull.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("SELECT");
            sb.AppendLine("    ISNULL(fiex_nfse_url, '') AS fiex_nfse_url,");
            sb.AppendLine("    ISNULL(fiou_nfe_xml_filename, '') AS fiou_nfe_xml_filename,");
            sb.AppendLine("    ISNULL(fiou_nfe_xml, '') AS fiou_nfe_xml");
            sb.AppendLine("FROM Fiscal_Document_Out_Ex");
            sb.AppendLine("INNER JOIN Fiscal_Document_Out ON fiex_fiou_fkey = fiou_pkey");
            sb.AppendLine("WHERE fiex_fiou_fkey = '" + _Escapar_Aspas_Sql(nota.Pkey) + "'");

            DataSet ds = objConexao.Carregar_DataSet(sb.ToString());

            // A note without a Fiscal_Document_Out_Ex row is dropped by the INNER JOIN and ends up
            // here.
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                return new Exception(
                    string.Format("Não foi possível localizar a Nota Fiscal Própria. Registro não encontrado para fiou_id = {0}", nota.ID));

            // Only the first returned row is used.
            DataRow dr = ds.Tables[0].Rows[0];

            if (dr["fiex_nfse_url"].ToString().IsNullOrWhiteSpace())
                return new Exception("Não foi possível localizar a URL do PDF da NFS-e. Verifique o campo fiex_nfse_url");

            if (dr["fiou_nfe_xml"].ToString().IsNullOrWhiteSpace() || dr["fiou_nfe_xml_filename"].ToString().IsNullOrWhiteSpace())
                return new Exception("Não foi possível localizar o XML da NFS-e. Verifique os campos fiou_nfe_xml e fiou_nfe_xml_filename");

            #endregion

            #region Subir o XML para o repositório se necessário

            // Files are stored under <repository>ANEXOS\NOTA FISCAL PROPRIA\<note ID>\. With
            // Unidade_Completa "R:\" and ID 45 this gives R:\ANEXOS\NOTA FISCAL PROPRIA\45\,
            // because Unidade_Completa is concatenated directly and must end with a separator.
            string pasta_nota_fiscal = sUnidade_Repositorio + @"ANEXOS\NOTA FISCAL PROPRIA\";
            string pasta_nota_fiscal_especifica = String.Format(@"{0}{1}\", pasta_nota_fiscal, nota.ID);

            string sNomeArquivoXML = dr["fiou_nfe_xml_filename"].ToString();
            // The PDF takes the XML's base name, so "abc.xml" gives "abc.pdf". Both attachment
            // rows store "abc" as Arquivo and differ only by extension, which is how the
            // distribution e-mail later finds them both with a single name.
            string sNomeArquivoPDF = System.IO.Path.GetFileNameWithoutExtension(sNomeArquivoXML) + ".pdf";
            string sNomeArquivoXMLSemExtensao = System.IO.Path.GetFileNameWithoutExtension(sNomeArquivoXML);
            string sNomeArquivoPDFSemExtensao = sNomeArquivoXMLSemExtensao;

            // This count makes the step repeatable: when the .xml attachment row already exists,
            // no temporary file is written and nothing is uploaded.
            sb = new StringBuilder();
            sb.AppendLine("SELECT COUNT(0)");
            sb.AppendLine("FROM Fiscal_Document_Out_Anexos");
            sb.AppendLine("WHERE");
            sb.AppendLine(String.Format("    fioux_fiou_id = {0}", nota.ID));
            sb.AppendLine("    AND fioux_arquivo = '" + _Escapar_Aspas_Sql(sNomeArquivoXMLSemExtensao) + "'");
            sb.AppendLine("    AND fioux_extensao = '.xml'");

            // Pegar_Campo returns the COUNT as an object. A value that cannot be parsed falls back
            // to 0 and therefore triggers the upload.
            int iQTDE = objConexao.Pegar_Campo(sb.ToString(), null).ToString().CALTARIX_ToInt32(0);

            // Only the row count decides this. A file already present in the folder without an
            // attachment row is written and uploaded again.
            if (iQTDE == 0)
            {
                // Escrever em arquivo
                string caminho_xml_tempfile;
                // The XML column and the file name are handed to Gravar_Xml_Temporario. The path
                // it returns is what gets uploaded next.
                Exception ex_escreve = Gravar_Xml_Temporario(dr, "fiou_nfe_xml", sNomeArquivoXML, out caminho_xml_tempfile);

                if (ex_escreve != null)
                    return new Exception("Não foi possível salvar o XML da NFS-e em um caminho temporário. Detalhes: "
                        + ex_escreve.Message);

                // Subir arquivo
                ex_escreve = CALTARIX.IO.Repositorio.Upload_Arquivo(caminho_xml_tempfile, pasta_nota_fiscal_especifica);

                // Any failure returns at once. No attachment row is inserted and the PDF step does
                // not run.
                if (ex_escreve != null)
                    return new Exception("Não foi possível subir o XML da NFS-e para o repositório. Detalhes: "
                        + ex_escreve.Message);

                // Salvar anexo na NFSe
                clsNota_Fiscal_Propria_Anexo objAnexo = new clsNota_Fiscal_Propria_Anexo(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // The row records the folder and the base name. Because any exception from Inserir
                // is swallowed, a failed insert still lets the PDF step run.
                objAnexo.Nota_Fiscal_Propria = nota;
                objAnexo.Arquivo = sNomeArquivoXMLSemExtensao;
                objAnexo.Extensao = ".xml";
                objAnexo.Caminho = pasta_nota_fiscal_especifica;
                try { objAnexo.Inserir(); } catch { /* Já existente. Apenas ignorar */ }
            }

            #endregion

            #region Subir o PDF para o repositório se necessário

            // This is the same existence check as for the XML, keyed on the shared base name with
            // the .pdf extension.
            sb = new StringBuilder();
            sb.AppendLine("SELECT COUNT(0)");
            sb.AppendLine("FROM Fiscal_Document_Out_Anexos");
            sb.AppendLine("WHERE");
            sb.AppendLine(String.Format("    fioux_fiou_id = {0}", nota.ID));
            sb.AppendLine("    AND fioux_arquivo = '" + _Escapar_Aspas_Sql(sNomeArquivoPDFSemExtensao) + "'");
            sb.AppendLine("    AND fioux_extensao = '.pdf'");

            iQTDE = objConexao.Pegar_Campo(sb.ToString(), null).ToString().CALTARIX_ToInt32(0);

            // The PDF is downloaded from the stored URL only when no .pdf attachment row exists
            // yet.
            if (iQTDE == 0)
            {
                // Baixar o PDF através da URL e colocar no temp
                string caminho_pdf_tempfile;
                // When this call fails, the returned message still says "XML" even though the file
                // is the PDF.
                Exception ex_url = Gravar_URL_Temporario(dr, "fiex_nfse_url", sNomeArquivoPDF, out caminho_pdf_tempfile);

                if (ex_url != null)
                    return new Exception("Não foi possível salvar o XML da NFS-e em um caminho temporário. Detalhes: "
                        + ex_url.Message);

                // Subir arquivo
                ex_url = CALTARIX.IO.Repositorio.Upload_Arquivo(caminho_pdf_tempfile, pasta_nota_fiscal_especifica);

                // An upload failure returns before the attachment row is written, so a later run
                // will try the download again.
                if (ex_url != null)
                    return new Exception("Não foi possível subir o PDF da NFS-e para o repositório. Detalhes: "
                        + ex_url.Message);

                // Salvar anexo na NFSe
                clsNota_Fiscal_Propria_Anexo objAnexo = new clsNota_Fiscal_Propria_Anexo(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // This mirrors the XML attachment row, with the same folder and base name and the
                // .pdf extension.
                objAnexo.Nota_Fiscal_Propria = nota;
                objAnexo.Arquivo = sNomeArquivoPDFSemExtensao;
                objAnexo.Extensao = ".pdf";
                objAnexo.Caminho = pasta_nota_fiscal_especifica;
                try { objAnexo.Inserir(); } catch { /* Já existente. Apenas ignorar */ }
            }

            #endregion

            // Null means both attachment rows were already present or were created in this call.
            return null;
        }

        #endregion

        #region Baixar XML do DFe

        /// <summary>
        /// Joins the integer ids directly into an IN list. An empty list produces "IN ()", which
        /// the server rejects.
        /// </summary>
        private static Dictionary<int, string> _Pegar_Pares_FiouID_FiouPkey(ConexaoSqlClient objConexao, List<int> fiou_id)
        {
            // The result maps each fiou_id to its fiou_pkey. IDs with no matching document are
            // simply absent.
            Dictionary<int, string> resultado = new Dictionary<int, string>();

            string sql = "SELECT fiou_id, fiou_pkey FROM Fiscal_Document_Out WHERE fiou_id IN (" + string.Join(",", fiou_id) + ")";

            DataSet ds = objConexao.Carregar_DataSet(sql);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Dictionary.Add throws if the same fiou_id comes back twice.
                resultado.Add(Convert.ToInt32(dr["fiou_id"]), dr["fiou_pkey"].ToString());
            }

            return resultado;
        }

        /// <summary>
        /// Doubles single quotes so a value can be embedded inside a quoted SQL literal. For
        /// example O'Brien becomes O''Brien, and null becomes an empty string.
        /// </summary>
        private static string _Escapar_Aspas_Sql(string valor)
        {
            return (valor ?? string.Empty).Replace("'", "''");
        }

        #endregion

        #region Email

        public static string DFe_Resolver_Formulas_Email(DataRow dr, string texto, string cultura = "pt-BR")
        {
            // Only these six columns are recognised. Any other @name in the text is left as typed.
            List<string> formulas = new List<string>
            {
                "fiou_nfe_protocolo",
                "fiou_docu_numb",
                "fiou_cust_desc",
                "fiou_date",
                "fiou_nfe_chave_acesso",
                "fiex_nfse_url",
            };

            // An unknown culture name makes the CultureInfo constructor throw
            // CultureNotFoundException before any replacement happens.
            var cultureInfo = new CultureInfo(cultura);
            // Any culture starting with "pt", for example pt-PT, gets Sim/Não for booleans. Every
            // other culture gets Yes/No.
            bool ptBr = cultura.StartsWith("pt", StringComparison.OrdinalIgnoreCase);

            foreach (var campo in formulas)
            {
                string marcador = "@" + campo;

                // The search ignores case, and so does the replacement below, so @FIOU_DATE is
                // replaced as well.
                if (texto.IndexOf(marcador, StringComparison.OrdinalIgnoreCase) < 0) continue;
                // When the row lacks the column, the placeholder stays in the text unchanged.
                if (!dr.Table.Columns.Contains(campo)) continue;

                var coluna = dr.Table.Columns[campo];
                object valor = dr[campo];

                // Formatting follows the column's declared DataType, not the runtime type of the
                // value.
                string resultado = _Converter(valor, coluna.DataType);

                // Regex.Escape protects the pattern, but the replacement string is still parsed. A
                // value containing "$" could be read as a substitution token.
                texto = Regex.Replace(texto, Regex.Escape(marcador), resultado, RegexOptions.IgnoreCase);
            }

            return texto;

            // This local function captures cultureInfo and ptBr from the enclosing method.
            string _Converter(object valor, Type tipo)
            {
                // A null or DBNull value returns an empty string, so the placeholder is erased and
                // not left in the text.
                if (valor == null || valor == DBNull.Value)
                    return string.Empty;

                if (tipo == typeof(DateTime) || tipo == typeof(DateTime?))
                {
                    // Dates use the culture's short date pattern. Under pt-BR, for example, 5
                    // March 2024 prints as 05/03/2024.
                    return Convert.ToDateTime(valor)
                                  .ToString(cultureInfo.DateTimeFormat.ShortDatePattern, cultureInfo);
                }
                else if (tipo == typeof(bool) || tipo == typeof(bool?))
                {
                    // Convert.ToBoolean is applied because the column type says bool, even though
                    // the value arrives as object.
                    bool flag = Convert.ToBoolean(valor);
                    if (ptBr) return flag ? "Sim" : "Não";
                    else return flag ? "Yes" : "No";
                }

                // Other types use the culture. A decimal 1234.5 prints as "1234,5" under pt-BR and
                // as "1234.5" under en-US.
                return Convert.ToString(valor, cultureInfo) ?? string.Empty;
            }
        }
        #endregion

        #region Imprimir DANFE

        /// <summary>
        /// Opens its own connection and delegates to the overload below, which does the per-ID
        /// checks.
        /// </summary>
        public static bool Possui_Suporte_Envio_Email(List<int> listFiou_ID, out List<ResultadoSuporteEnvioEmail> resultados)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                return Possui_Suporte_Envio_Email(objConexao, listFiou_ID, out resultados);
            }
            catch
            {
                // The rethrow keeps the original stack, and the finally block still closes the
                // connection.
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

        }

        /// <summary>
        /// Returns true only when every ID is either model 55 or an NFS-e using the NACIONAL
        /// standard. IDs with no matching document or series count as unsupported. Motivo is never
        /// filled.
        /// </summary>
        public static bool Possui_Suporte_Envio_Email(ConexaoSqlClient objConexao, List<int> listFiou_ID, out List<ResultadoSuporteEnvioEmail> resultados)
        {
            resultados = new List<ResultadoSuporteEnvioEmail>();

            bool bSucesso = true;

            // One query runs per ID. The ID is an int, so it is inlined into the WHERE clause
            // directly.
            foreach (var ID in listFiou_ID)
            {
                var result = new ResultadoSuporteEnvioEmail();
                result.Fiou_ID = ID;

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT");
                sb.AppendLine("    seri_modelo,");
                sb.AppendLine("    seri_padrao_nfse");
                sb.AppendLine("FROM Fiscal_Document_Out");
                sb.AppendLine("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey");
                sb.AppendLine(string.Format("WHERE fiou_id = {0}", ID));

                DataSet ds = objConexao.Carregar_DataSet(sb.ToString());

                // No row means either the ID does not exist or its series has no Fiscal_Series
                // match through the INNER JOIN.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Unsupported is the default. Only the two cases below set the result to true.
                    result.Sucesso = false;
                    DataRow dr = ds.Tables[0].Rows[0];

                    // Model 55 is supported here. Model 65 is not, although DFe_Preparar_Anexos
                    // accepts it without attaching anything.
                    if (dr["seri_modelo"].ToString() == "55")
                    {
                        result.Sucesso = true;
                    }
                    else if (dr["seri_modelo"].ToString() == "NFSE")
                    {
                        if (dr["seri_padrao_nfse"].ToString() == "NACIONAL")
                        {
                            result.Sucesso = true;
                        }
                    }
                }
                else
                {
                    result.Sucesso = false;
                }

                // Every input ID gets exactly one result, in input order, including the failures.
                resultados.Add(result);

                // The loop does not stop at the first failure, so every result is filled. An empty
                // input list returns true with no results.
                if (result.Sucesso == false) bSucesso = false;
            }

            return bSucesso;
        }

        /// <summary>
        /// Holds one checked ID and its outcome, as filled by Possui_Suporte_Envio_Email.
        /// </summary>
        public class ResultadoSuporteEnvioEmail
        {
            public int Fiou_ID { get; set; }
            public bool Sucesso { get; set; }
            public string Motivo { get; set; }
        }

        /// <summary>
        /// Progress callback for the DANFE. During rendering the counts are the position within the
        /// selected notes. During export the counts come from the pool's queue.
        /// </summary>
        public delegate void Progresso_DANFE(eEtapa_DANFE etapa, bool bSucesso, string sDocumento
                                        , string sMensagem, int iAtual, int iTotal);

        /// <summary>
        /// Renderizando is raised by the render loop. The other three values are mapped from the
        /// pool's queue stages in ManipularProgresso.
        /// </summary>
        public enum eEtapa_DANFE
        {
            Renderizando,
            Exportando,
            Exibindo,
            Unificando
        }

        public static Exception DFe_NFe_Imprimir_DANFE(List<int> chaves_fiou_id
                                                     , BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo opcoes
                                                     , out List<string> arquivos_final_exportado
                                                     , Progresso_DANFE progresso = null
                                                     , bool bContinuar_Em_Caso_De_Erro = false)
        {
            // Builds a comma-separated IN list. For example, IDs 10 and 20 give "fiou_id IN
            // (10,20)".
            string where_fiou = "fiou_id IN (";

            for (int i = 0; i < chaves_fiou_id.Count; i++)
            {
                where_fiou += chaves_fiou_id[i].ToString();
                if (i < chaves_fiou_id.Count - 1) where_fiou += ",";
            }

            where_fiou += ")";

            // An empty list produces "fiou_id IN ()", which fails when the query runs.
            return DFe_NFe_Imprimir_DANFE(where_fiou, opcoes, out arquivos_final_exportado, progresso, bContinuar_Em_Caso_De_Erro);
        }

        /// <summary>
        /// A single ID becomes the condition "fiou_id = 7", and the string overload does the rest.
        /// </summary>
        public static Exception DFe_NFe_Imprimir_DANFE(int fiou_id
                                                     , BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo opcoes
                                                     , out List<string> arquivos_final_exportado
                                                     , Progresso_DANFE progresso = null
                                                     , bool bContinuar_Em_Caso_De_Erro = false)
        {
            string where_fiou = "fiou_id = " + fiou_id.ToString();
            return DFe_NFe_Imprimir_DANFE(where_fiou, opcoes, out arquivos_final_exportado, progresso, bContinuar_Em_Caso_De_Erro);
        }

        /// <summary>
        /// where_fiou is inserted into the SQL as written, so it must be a complete condition on
        /// the fiou columns.
        /// </summary>
        public static Exception DFe_NFe_Imprimir_DANFE(string where_fiou
                                                     , BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo opcoes
                                                     , out List<string> arquivos_final_exportado
                                                     , Progresso_DANFE progresso = null
                                                     , bool bContinuar_Em_Caso_De_Erro = false)
        {
            // A new pool is created for each call. Rendered reports accumulate in it, and its
            // queue is processed once after the loop.
            BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool objCALTARIXCrystalPool
                = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool();

            // This empty list is what the caller receives if any return happens before the pool's
            // queue is processed.
            arquivos_final_exportado = new List<string>();

            Exception ex_Geral;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // The same where_fiou condition is reused, plus a model test. ISNULL makes a
                // series with no model count as non-55.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT COUNT(0)");
                sb.AppendLine("FROM Fiscal_Document_Out");
                sb.AppendLine("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey");
                sb.AppendLine("WHERE");
                sb.AppendLine("    " + where_fiou);
                sb.AppendLine("    AND ISNULL(seri_modelo, '') <> '55'");

                // Any selected document that is not model 55 rejects the whole batch before
                // anything is rendered.
                if (objConexao.Pegar_Campo(sb.ToString(), null).ToString() != "0")
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(
                         "Existem notas fiscais selecionadas que não são modelo 55 (NF-e).");
                }

                // Barcode images are keyed by session through Util_Imagem, and the report's
                // selection formula filters on the session ID. The helper table is therefore reset
                // before new images are written.
                CodigoBarras.Resetar_Helper_Imagem_CodBar(objConexao);

                // The INNER JOINs to Fiscal_Document_Out_Ex and Seller leave out notes missing
                // either row. Such notes are neither rendered nor counted in iTotal_Notas.
                sb = new StringBuilder();
                sb.AppendLine("SELECT");
                sb.AppendLine("    fiou_id,");
                sb.AppendLine("    fiou_pkey,");
                sb.AppendLine("    fiou_docu_numb,");
                sb.AppendLine("    fiou_nfe_xml_filename,");
                sb.AppendLine("    fiou_nfe_protocolo,");
                sb.AppendLine("    fiou_stat,");
                sb.AppendLine("    fiou_nfe_chave_acesso,");
                sb.AppendLine("    fiou_site,");
                sb.AppendLine("    RTRIM(LTRIM(sell_alia)) AS sell_alia,");
                sb.AppendLine("    fiou_cust_fkey,");
                // The subquery yields at most one contact description. It gives NULL when the
                // customer has no contact row, and cont_desc then reads as an empty string.
                sb.AppendLine("    (");
                sb.AppendLine("        SELECT TOP 1 ISNULL(RTRIM(LTRIM(cont_desc)),'')");
                sb.AppendLine("        FROM Contact");
                sb.AppendLine("        WHERE");
                sb.AppendLine("            cont_tabl = 'Customer'");
                sb.AppendLine("            AND cont_fkey = fiou_cust_fkey");
                sb.AppendLine("    ) AS cont_desc,");
                sb.AppendLine("    fiou_tall_memo,");
                sb.AppendLine("    fiou_bill_adrr,");
                sb.AppendLine("    fiou_bill_numb,");
                sb.AppendLine("    fiou_bill_comp,");
                sb.AppendLine("    fiou_bill_neib,");
                sb.AppendLine("    fiou_bill_zip,");
                sb.AppendLine("    fiou_bill_city,");
                sb.AppendLine("    fiou_bill_stat");
                sb.AppendLine("FROM Fiscal_Document_Out");
                sb.AppendLine("INNER JOIN Fiscal_Document_Out_Ex ON fiou_pkey = fiex_fiou_fkey");
                sb.AppendLine("INNER JOIN Seller ON fiou_sell_fkey = sell_pkey");
                sb.AppendLine("WHERE " + where_fiou);

                DataSet ds = objConexao.Carregar_DataSet(sb.ToString());
                int iTotal_Notas;

                // Both maps are keyed by the identification string given to the pool, and are
                // filled only after a successful render. ManipularProgresso uses them to translate
                // queue events back to a document number and a fiou_id.
                Dictionary<string, string> dictIdentificacao_Documento;
                Dictionary<string, string> dictIdentificacao_Fiou_Id;

                dictIdentificacao_Documento = new Dictionary<string, string>();
                dictIdentificacao_Fiou_Id = new Dictionary<string, string>();

                iTotal_Notas = ds.Tables[0].Rows.Count;

                // The position is counted from 1 and is reported against iTotal_Notas in the
                // render progress events.
                int iAtualPosicaoNota = 0;
                // These failed IDs are shared by the render loop, the queue handler and the final
                // flag update. A note listed here is never flagged as printed.
                var hashFiou_Id_Com_Falha = new HashSet<string>();
                Exception ex_Ultima_Falha = null;

                // Continuing past errors is turned off when a merge of several notes is requested,
                // so one failure aborts the whole merged output.
                bool bContinuar = bContinuar_Em_Caso_De_Erro && !(opcoes.Deve_Efetuar_Merge && iTotal_Notas > 1);

                // Returns true when the caller should abort. Otherwise it marks the note as failed
                // and reports it so the loop can move on.
                bool FalhaOuContinuar(Exception ex_Falha, string sFiou_Id_Falha
                                                        , string sDocumento_Falha, int iPosicao)
                {
                    // When continuing is off, the caller returns the translated error at once, and
                    // no later note is rendered.
                    if (!bContinuar) return true;

                    hashFiou_Id_Com_Falha.Add(sFiou_Id_Falha);
                    ex_Ultima_Falha = ex_Falha;

                    // Render failures are reported with the note's position, so a progress bar
                    // still advances past the failed note.
                    progresso?.Invoke(eEtapa_DANFE.Renderizando, false, sDocumento_Falha
                             , "Falha ao renderizar a DANFE " + sDocumento_Falha + ". Detalhes: " + ex_Falha.Message
                             , iPosicao, iTotal_Notas);

                    return false;
                }

                // Subscribed only after the render loop, so this handler sees queue events only,
                // never render events.
                void ManipularProgresso(object objRemetente
                                      , BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Progresso_Fila_EventArgs argsProgresso)
                {
                    // Queue events are mapped back to the document number through the
                    // identification string used at render time. Unknown identifications show an
                    // empty document number.
                    dictIdentificacao_Documento.TryGetValue(argsProgresso.Identificacao, out string sDocumento);
                    if (sDocumento == null) sDocumento = string.Empty;

                    eEtapa_DANFE etapa;
                    string sMsg;

                    // Export failures are also added to the failed set, so the flag update below
                    // skips those notes.
                    if (!argsProgresso.Sucesso)
                    {
                        if (dictIdentificacao_Fiou_Id.TryGetValue(argsProgresso.Identificacao, out string sFiou))
                            hashFiou_Id_Com_Falha.Add(sFiou);

                        ex_Ultima_Falha = argsProgresso.Erro;
                    }

                    // Each queue stage maps to a DANFE stage. Any stage other than Unificando or
                    // Exibindo is reported as Exportando.
                    if (argsProgresso.Etapa == BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.eEtapa_Fila.Unificando)
                    {
                        etapa = eEtapa_DANFE.Unificando;
                        sMsg = "Unificando os PDFs gerados...";
                    }
                    else if (argsProgresso.Etapa == BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.eEtapa_Fila.Exibindo)
                    {
                        etapa = eEtapa_DANFE.Exibindo;
                        sMsg = "DANFE " + sDocumento + " exibida.";
                    }
                    else
                    {
                        etapa = eEtapa_DANFE.Exportando;
                        sMsg = argsProgresso.Sucesso
                            ? "DANFE " + sDocumento + " exportada."
                            : "Falha ao exportar a DANFE " + sDocumento + ". Detalhes: " + argsProgresso.Erro.Message;
                    }

                    // Here the counts are the pool's Atual and Total, not the note position used
                    // during rendering.
                    progresso?.Invoke(etapa, argsProgresso.Sucesso, sDocumento, sMsg,
                                      argsProgresso.Atual, argsProgresso.Total);
                }

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    iAtualPosicaoNota++;
                    string sDocumento = row["fiou_docu_numb"].ToString();
                    // The doubled braces become literal braces. With fiou_id 45 and session 9 the
                    // result is {Fiscal_Document_Out.fiou_id}=45 AND
                    // {Util_Imagem.utimg_sessa_id}=9.
                    string formula_selecao = String.Format(
                        "{{Fiscal_Document_Out.fiou_id}}={0} AND {{Util_Imagem.utimg_sessa_id}}={1}"
                        , row["fiou_id"]
                        , GlobalUtil.Sessao.Sessao_Atual.ID);

                    // Every note is rendered with the same report file.
                    var nome_crystal_report = "DANFE_R11.RPT";
                    var objCrystalReport = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                    objCrystalReport.CALTARIX_SelectionFormula = formula_selecao;

                    // Formulas and the barcode image must be ready before rendering, because the
                    // report reads the image from Util_Imagem for this session and note.
                    _DFe_NFe_Imprimir_DANFE_Preencher_Formulas(objConexao, row, objCrystalReport);
                    // The barcode image is stored by fiou_id for this session, and it matches the
                    // Util_Imagem part of the selection formula above.
                    _Imprimir_DANFE_NFe_Gerar_CodBar(objConexao, row);

                    // Viewer mode passes the label as the fourth argument with an empty export
                    // name. Export mode does the reverse.
                    if (opcoes.Modo_Renderizacao
                        == BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.Exibir_Visualizador_Crystal)
                    {
                        // The label is "DANFE " plus the document number, for example "DANFE
                        // 1234".
                        string sIdentificacao = string.Format("DANFE {0}", row["fiou_docu_numb"]);

                        ex_Geral = objCALTARIXCrystalPool.CALTARIX_Renderizar_e_Adicionar(objCrystalReport, nome_crystal_report, string.Empty, sIdentificacao);

                        if (ex_Geral != null)
                        {
                            if (FalhaOuContinuar(ex_Geral, row["fiou_id"].ToString()
                                               , sDocumento, iAtualPosicaoNota))
                                return CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_Geral);
                            else continue;
                        }

                        // The map entries are added only after a successful render, so failed
                        // notes can never be matched to queue events.
                        dictIdentificacao_Documento[sIdentificacao] = sDocumento;
                        dictIdentificacao_Fiou_Id[sIdentificacao] = row["fiou_id"].ToString();
                    }
                    else
                    {
                        // The export directory is created when missing, once for each note.
                        string exportar_diretorio = opcoes.Exportacao_Caminho;
                        if (!System.IO.Directory.Exists(exportar_diretorio))
                            System.IO.Directory.CreateDirectory(exportar_diretorio);

                        // In export mode the identification is "<access key>-procNFe", which the
                        // pool uses as the export file name. In viewer mode it is only a label.
                        string identificacao = String.Format("{0}-procNFe", row["fiou_nfe_chave_acesso"]);
                        // The access key makes the export name unique for each note. For example,
                        // key K gives "K-procNFe".
                        ex_Geral = objCALTARIXCrystalPool.CALTARIX_Renderizar_e_Adicionar(objCrystalReport, nome_crystal_report, identificacao, "");

                        if (ex_Geral != null)
                        {
                            if (FalhaOuContinuar(ex_Geral, row["fiou_id"].ToString()
                                               , sDocumento, iAtualPosicaoNota))
                                return CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_Geral);
                            else continue;
                        }

                        dictIdentificacao_Documento[identificacao] = sDocumento;
                        dictIdentificacao_Fiou_Id[identificacao] = row["fiou_id"].ToString();
                    }

                    // This progress call is reached only when the note rendered successfully.
                    progresso?.Invoke(eEtapa_DANFE.Renderizando, true, sDocumento
                             , "DANFE " + sDocumento + " renderizada."
                             , iAtualPosicaoNota, iTotal_Notas);
                }

                // Stop before processing the queue when every note failed to render, because there
                // would be nothing to export.
                if (hashFiou_Id_Com_Falha.Count > 0 && hashFiou_Id_Com_Falha.Count == iTotal_Notas)
                    return CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_Ultima_Falha);

                // The subscription comes only after every note has been added, right before the
                // queue runs.
                objCALTARIXCrystalPool.Progresso += ManipularProgresso;
                // The caller's original flag is passed here, not bContinuar. The merge restriction
                // therefore applies only to the render loop.
                ex_Geral = objCALTARIXCrystalPool.CALTARIX_Processar_Fila(opcoes, out arquivos_final_exportado, bContinuar_Em_Caso_De_Erro);

                // Notes are flagged only when the queue as a whole returned no error.
                if (ex_Geral == null)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (hashFiou_Id_Com_Falha.Contains(dr["fiou_id"].ToString())) continue;
                        // fiou_nfe_danfe is set only for notes that are authorised (status 4 with
                        // a protocol) and did not fail anywhere.
                        if (!dr["fiou_nfe_protocolo"].ToString().IsNullOrWhiteSpace()
                                && dr["fiou_stat"].ToString().Trim() == "4")
                        {
                            // SQLEdit builds an UPDATE that sets the fiou_nfe_danfe bit to true
                            // for this fiou_id, and the statement runs on the same connection.
                            var objSQL = new SQLEdit();
                            objSQL.Edit("Fiscal_Document_Out", string.Format("WHERE fiou_id = {0}", dr["fiou_id"])
                                       , SQLEdit.eType.Update);
                            objSQL.Fd("fiou_nfe_danfe", true, SQLEdit.eSQLEdit_DataType.Bit);
                            objSQL.CreateSQL();
                            objConexao.Executar_Sql(objSQL.SQL);
                        }
                    }
                }

                // The queue result, after translation, is the method result for both success and
                // failure.
                return CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_Geral);
            }
            catch (Exception ex)
            {
                // Exceptions are returned after translation, never thrown, like the other entry
                // points in this file.
                return CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// f_sem_validade is '1' unless the note has a protocol and status 4, which matches the
        /// barcode rule below.
        /// </summary>
        private static void _DFe_NFe_Imprimir_DANFE_Preencher_Formulas(ConexaoSqlClient objConexao, DataRow dr, BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports crystal)
        {
            // Verificar se NF está sem Validade (adicionar marca d'agua)
            if (dr["fiou_nfe_protocolo"].ToString().IsNullOrWhiteSpace() || dr["fiou_stat"].ToString().Trim() != "4")
                crystal.CALTARIX_Adicionar_Formula("f_sem_validade", "'1'");
            else
                crystal.CALTARIX_Adicionar_Formula("f_sem_validade", "'0'");

            // Only the ID of the note's site is set. It scopes the four parameter lookups below,
            // so each site can set its own display options.
            clsFilial objFIL = new clsFilial();
            objFIL.ID = dr["fiou_site"].ToString();

            // Recuperar nosso numero faturado
            if (clsParametro.Pegar(objConexao, "NFE_NOSSO_PEDIDO_CORPO", objFIL).Valor == "1")
            {
                crystal.CALTARIX_Adicionar_Formula("f_sett_NFE_NOSSO_PEDIDO_CORPO", "'1'");
            }

            // Se quiser mostrar pedido do cliente
            if (clsParametro.Pegar(objConexao, "NFE_PEDIDO_CLIENTE_CORPO", objFIL).Valor == "1")
            {
                crystal.CALTARIX_Adicionar_Formula("f_sett_NFE_PEDIDO_CLIENTE_CORPO", "'1'");
            }

            // Se quiser mostrar vendedor
            if (clsParametro.Pegar(objConexao, "NFE_VENDEDOR_CORPO", objFIL).Valor == "1")
            {
                // The seller alias is wrapped in single quotes as a Crystal string literal after
                // it passes through Duplicar_Aspa.
                crystal.CALTARIX_Adicionar_Formula("f_vendedor", "'" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(dr["sell_alia"].ToString()) + "'");
            }

            // Se quiser mostrar contato cliente
            if (clsParametro.Pegar(objConexao, "NFE_CONTATO_CLIENTE_CORPO", objFIL).Valor == "1")
            {
                // The contact is left out for this specific customer key.
                if (dr["fiou_cust_fkey"].ToString() != "01000000")
                {
                    // When the parameter is on but the customer key is excluded, f_contato is not
                    // set at all.
                    crystal.CALTARIX_Adicionar_Formula("f_contato", "'" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(dr["cont_desc"].ToString()) + "'");
                }
            }

            // Recuperar TORE para cobrança
            StringBuilder sb_tore = new StringBuilder();
            // At most 12 installments are read, matching the formulas f_dup_vencto_1 through 12.
            // Installments created by renegotiation are excluded.
            sb_tore.AppendLine("SELECT TOP 12");
            sb_tore.AppendLine("    tore_pkey,");
            sb_tore.AppendLine("    tore_orig_due__date,");
            sb_tore.AppendLine("    tore_valu,");
            sb_tore.AppendLine("    tore_acpa_fkey,");
            sb_tore.AppendLine("    acpa_cobr_bancaria,");
            sb_tore.AppendLine("    tore_disc_valu");
            sb_tore.AppendLine("FROM Account_ToReceive");
            sb_tore.AppendLine("LEFT JOIN Account_Payment_Type ON tore_acpa_fkey = acpa_pkey");
            sb_tore.AppendLine("WHERE");
            // The note's pkey is escaped with _Escapar_Aspas_Sql, because it is embedded as a
            // quoted literal.
            sb_tore.AppendLine(String.Format("   tore_fiou_fkey = '{0}'", _Escapar_Aspas_Sql(dr["fiou_pkey"].ToString())));
            sb_tore.AppendLine("    AND tore_pkey NOT IN (SELECT rere_new__tore_fkey FROM Account_ToReceive_Renegotiation)");
            // Sorting by original due date fixes the numbering, so the earliest installment
            // becomes f_dup_vencto_1.
            sb_tore.AppendLine("ORDER BY tore_orig_due__date");

            DataSet ds_tore = objConexao.Carregar_DataSet(sb_tore.ToString());

            // A note without installments gets no f_dup_memo and no f_dup_* formulas.
            if (ds_tore.Tables[0].Rows.Count > 0)
            {
                string endereco_cobranca_completo = string.Empty;

                // Endereco de cobrança completo
                if (!dr["fiou_tall_memo"].ToString().IsNullOrWhiteSpace())
                {
                    // Duplicar_Aspa is applied to the memo text, and to the composed address below.
                    endereco_cobranca_completo = CALTARIX.Funcoes.Texto.Duplicar_Aspa(dr["fiou_tall_memo"].ToString());
                }
                else
                {
                    string sLogradouro = dr["fiou_bill_adrr"].ToString().Trim();
                    string sNumero = dr["fiou_bill_numb"].ToString().Trim();
                    string sComp = dr["fiou_bill_comp"].ToString().Trim();
                    string sBairro = dr["fiou_bill_neib"].ToString().Trim();
                    string sCEP = dr["fiou_bill_zip"].ToString().Trim();
                    string sCidade = dr["fiou_bill_city"].ToString().Trim();
                    string sUF = dr["fiou_bill_stat"].ToString().Trim();

                    // With street "Rua A", number "10", no complement, district "Centro" and CEP
                    // "12345-000", this builds "Rua A, 10 - Centro - CEP: 12345-000". The city and
                    // UF are appended below.
                    endereco_cobranca_completo = sLogradouro + ", " + sNumero;

                    // Blank complement, district and CEP parts are skipped. The city and UF are
                    // always appended, so when both are empty the text ends with " - /".
                    if (!sComp.IsNullOrWhiteSpace()) endereco_cobranca_completo += " - " + sComp;
                    if (!sBairro.IsNullOrWhiteSpace()) endereco_cobranca_completo += " - " + sBairro;
                    if (!sCEP.IsNullOrWhiteSpace()) endereco_cobranca_completo += " - CEP: " + sCEP;

                    endereco_cobranca_completo = CALTARIX.Funcoes.Texto.Duplicar_Aspa(
                        "Endereco Cobranca: " + endereco_cobranca_completo + " - " + sCidade + "/" + sUF);
                }

                // Verificar se endereco de cobrança e não esta vazio
                if (!endereco_cobranca_completo.IsNullOrWhiteSpace())
                {
                    // The address is passed as a quoted argument to the report function
                    // Get_NFe_Texto_Acertado inside the formula text.
                    crystal.CALTARIX_Adicionar_Formula("f_dup_memo",
                        "Get_NFe_Texto_Acertado ('" + endereco_cobranca_completo + "')");
                }

                // Duplicatas = Parcelas :)
                int i = 1;

                foreach (DataRow dr_tore in ds_tore.Tables[0].Rows)
                {
                    // Each value is the installment amount minus its discount, formatted with the
                    // current culture's N2 format.
                    decimal saldo_orig_tore = Convert.ToDecimal(dr_tore["tore_valu"])
                                            - Convert.ToDecimal(dr_tore["tore_disc_valu"]);

                    // The due date uses the fixed format dd/MM/yyyy, whatever the current culture.
                    string data_tore_formatada = Convert.ToDateTime(dr_tore["tore_orig_due__date"]).ToString("dd/MM/yyyy");

                    // The formula name carries the running counter, so the third installment sets
                    // f_dup_vencto_3 and f_dup_valor_3.
                    crystal.CALTARIX_Adicionar_Formula("f_dup_vencto_" + i, "'" + data_tore_formatada + "'");
                    // For example, tore_valu 100.00 with tore_disc_valu 10.50 gives 89.50, which
                    // is written as '89,50' under a pt-BR current culture.
                    crystal.CALTARIX_Adicionar_Formula("f_dup_valor_" + i,
                        "'" + string.Format("{0:N2}", saldo_orig_tore) + "'");

                    i += 1;
                }
            }
        }

        /// <summary>
        /// Produces the barcode image for a note, or no image at all, and always stores the result
        /// under the note's fiou_id in the same call.
        /// </summary>
        private static void _Imprimir_DANFE_NFe_Gerar_CodBar(ConexaoSqlClient objConexao, DataRow dr)
        {
            // Gerar código de barras apenas para NF autorizada
            bool sem_validade = !dr["fiou_nfe_protocolo"].ToString().IsNullOrWhiteSpace()
                                && dr["fiou_stat"].ToString().Trim() == "4";

            // The image stays null when the note is not authorised, and that null is what gets
            // stored for this fiou_id.
            System.Drawing.Image objImagem_CODBAR = null;

            if (sem_validade)
            {
                var codigo_barras = new DevExpress.XtraEditors.BarCodeControl();

                // Code128 charset C packs two digits per symbol, which suits the numeric access
                // key.
                codigo_barras.Symbology = new DevExpress.XtraPrinting.BarCode.Code128Generator
                {
                    CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetC
                };

                codigo_barras.Text = dr["fiou_nfe_chave_acesso"].ToString();
                // The module is fixed, and AutoModule is off below, so the width is derived from
                // it: 297 × 2 + 20 = 614.
                codigo_barras.Module = 2;

                // Defina a largura total esperada
                codigo_barras.Width = Convert.ToInt32(297 * codigo_barras.Module + 20);
                codigo_barras.Height = 100;

                codigo_barras.ShowText = false;
                codigo_barras.AutoModule = false;

                // The image is taken from the configured control, then passed to
                // CortarBordasBrancas with 250 before it is stored.
                objImagem_CODBAR = codigo_barras.ExportToImage();

                objImagem_CODBAR = CodigoBarras.CortarBordasBrancas(objImagem_CODBAR, 250);
            }

            // Colocar CODBAR na tabela util_imagem OU APAGAR SE NULL
            CodigoBarras.Gravar_Imagem_CodBar(objConexao, Convert.ToInt32(dr["fiou_id"]), objImagem_CODBAR);
        }

        #endregion
    }
}
