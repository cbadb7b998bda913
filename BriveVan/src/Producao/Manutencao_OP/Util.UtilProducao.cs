/*
 * Prints production orders as PDF documents and prepares the print event arguments for the other
 * print modes. The two PDF methods handle one order key at a time. For each key they can run a
 * configured stored procedure, render the Crystal report to a temporary PDF and, for the
 * attachments variant, download the product's tagged PDF attachments. They then merge everything
 * with the DevExpress PDF processor, delete the temporary files and open the result in a viewer.
 * The three Imprimir_OP_Modo_* methods only adjust the event arguments' filter, formulas or
 * parameters, or cancel the normal print. The PDF methods return failures as an Exception value
 * and rethrow only unexpected exceptions.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.CALTARIXCustomRPT;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using DevExpress.XtraSpreadsheet.Commands;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

namespace BriveVan.Producao.Manutencao_OP
{
    /// <summary>
    /// Only static members, so nothing is shared between calls except the session and logon data
    /// read from Util.
    /// </summary>
    class UtilProducao
    {
        /// <summary>
        /// Renders each key to its own PDF, then merges them in list order into one new temporary
        /// PDF and opens it. It returns the render error or the missing-merged-file error first,
        /// otherwise the last stored procedure error, and null when all succeeded.
        /// </summary>
        public static Exception Imprimir_OP_PDF_Consolidado(List<string> listChaves)
        {
            // objErro stops the run; objErroFluxo does not, and each stored procedure failure
            // overwrites it, so only the last one survives.
            Exception objErro = null;
            Exception objErroFluxo = null;
            string sRPT = "Production_Order.rpt";

            ConexaoSqlClient objConexaoFluxo = null;
            try
            {
                var crReport = new CALTARIXCrystalReports();
                var e = new CALTARIXCustomRPT.CALTARIXImprimirEventArgs(crReport, sRPT);

                objConexaoFluxo = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // A blank parameter value means no flow procedure is configured, and both the
                // procedure call and the f_id_sessao formula are then skipped for every order.
                var sSP_FluxoProducao = clsParametro.Pegar(objConexaoFluxo, "ERP_SP_INTERCEPTACAO_FLUXO_PROR_PRINT", "").Valor.ToString();


                // The per-order PDFs and the merged file all sit directly in the system temp
                // folder, and their GUID names ("N" format, 32 hex digits) keep them from
                // colliding.
                string sCaminho = Path.GetTempPath();

                List<string> listPdf = new List<string>();

                foreach (string sPror_pkey in listChaves)
                {
                    // SETANDO OPCOES DE EXPORTAÇÃO
                    var opExportacao = new OpcoesExportacao();
                    opExportacao.Destino = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                    opExportacao.Formato = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                    // A new name is generated for each order so that one export does not overwrite
                    // the previous one.
                    opExportacao.Arquivo_Nome_Sem_Extensao = System.Guid.NewGuid().ToString("N");
                    opExportacao.Caminho = sCaminho;

                    // SETANDO FILTRO DE OP

                    if (!sSP_FluxoProducao.IsNullOrWhiteSpace())
                    {
                        try
                        {
                            Stored_Procedure spFluxoProducao = new Stored_Procedure(sSP_FluxoProducao);
                            // Only procedure names whose last three characters are "V01" receive
                            // @sessa_id and @pror_pkey; any other name is executed with no
                            // parameters.
                            if (sSP_FluxoProducao.CALTARIX_Pegar_Direita(3) == "V01")
                            {
                                spFluxoProducao.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
                                spFluxoProducao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_pkey), false);
                            }
                            // The procedure runs before this order's report is rendered, so
                            // whatever it does is in place when the report reads the data.
                            objConexaoFluxo.Executar_Stored_Procedure(spFluxoProducao);
                        }
                        catch (Exception ex)
                        {
                            // The failure is kept and the loop goes on to render the order anyway.
                            objErroFluxo = ex;
                        }
                    }
                    // The same report object is reused, so the filter must be replaced for every
                    // key before rendering.
                    crReport.CALTARIX_SelectionFormula = "{Production_Order.pror_pkey} = '" + sPror_pkey + "'";

                    if (!sSP_FluxoProducao.IsNullOrWhiteSpace())
                    {
                        // The session ID is passed as a formula only when a procedure is
                        // configured, which matches the @sessa_id that V01 procedures receive.
                        crReport.CALTARIX_Adicionar_Formula("f_id_sessao", Util.Sessao.Sessao_Atual.ID.ToString());
                    }

                    // EXPORTAÇÃO TEMPORARIA


                    objErro = crReport.CALTARIX_Renderizar_e_Exportar(e.RPT, opExportacao);
                    // The first render failure ends the loop; the PDFs already exported are not
                    // merged but are still deleted below.
                    if (objErro != null)
                    {
                        break;
                    }
                    else
                    {
                        // A path is recorded only for a successful export, and list order becomes
                        // page order in the merged file.
                        listPdf.Add(Path.Combine(opExportacao.Caminho, opExportacao.Arquivo_Nome_Com_Extensao));
                    }

                }

                // The connection is closed before the merge; finally closes it again only if it is
                // still open after an exception.
                objConexaoFluxo.Fechar();


                // The merged file gets its own GUID name in the temp folder, so it is not in
                // listPdf and survives the cleanup loop.
                string sCaminhoDocFinal = Path.Combine(sCaminho, Guid.NewGuid().ToString("N") + ".pdf");

                if (objErro == null)
                {
                    using (DevExpress.Pdf.PdfDocumentProcessor processor = new DevExpress.Pdf.PdfDocumentProcessor())
                    {
                        // The first existing file is loaded as the base and the rest are appended,
                        // skipping missing files; for [a, b (missing), c] this loads a and appends
                        // c.
                        bool primeiro = false;
                        foreach (string arq in listPdf)
                        {
                            if (System.IO.File.Exists(arq))
                            {
                                if (!primeiro)
                                {
                                    processor.LoadDocument(arq);
                                    primeiro = true;
                                }
                                else
                                {
                                    processor.AppendDocument(arq);
                                }
                            }
                        }
                        processor.SaveDocument(sCaminhoDocFinal);
                    }
                }

                //Limpando temp
                foreach (string arq in listPdf)
                {
                    // Delete errors are ignored, so a locked temporary file cannot stop the viewer
                    // from opening.
                    if (File.Exists(arq))
                    {
                        try { File.Delete(arq); }
                        catch { }
                    }
                }

                // MOSTRA NA TELA SE DER TUDO CERTO
                if (File.Exists(sCaminhoDocFinal))
                {
                    var F = new CALTARIXFormularios();
                    F.CALTARIX_Abrir_Visualizador_PDF(sCaminhoDocFinal, false);
                }
                else
                {
                    // This branch is also reached when a render error skipped the merge, and in
                    // that case this error replaces the render error as the value returned.
                    objErro = new FileNotFoundException("Arquivo pdf consolidado não encontrado: " + sCaminhoDocFinal);
                }

                // Example: if every render succeeds but the procedure failed for the second order,
                // the viewer opens and the procedure's exception is still returned.
                return objErro ?? objErroFluxo;

            }
            catch (Exception)
            {
                // Unexpected exceptions propagate unchanged after finally has run.
                throw;
            }
            finally
            {
                // The normal path has already closed the connection, so the open-state check
                // avoids closing it twice.
                if (objConexaoFluxo != null && objConexaoFluxo.Estado_Conexao == ConnectionState.Open)
                {
                    objConexaoFluxo.Fechar();
                }
            }


        }


        /// <summary>
        /// Works like Imprimir_OP_PDF_Consolidado, but after each order's PDF it queues that order
        /// product's tagged PDF attachments, and it shows progress per order. When the attachment
        /// repository is not configured or cannot be reached, it shows a warning and returns null,
        /// so the caller reports no error.
        /// </summary>
        public static Exception Imprimir_OP_PDF_Anexos(List<string> listChaves)
        {
            Exception objErro = null;
            Exception objErroFluxo = null;
            string sRPT = "Production_Order.rpt";

            ConexaoSqlClient objConexaoEmpresa = null;
            ConexaoSqlClient objConexaoRepo = null;

            string sCaminhoAnexos = Path.GetTempPath();
            // This folder is unique to the run and holds every order PDF and attachment, so a
            // single recursive delete cleans them all up.
            string sPastaRaiz = Path.Combine(sCaminhoAnexos, Guid.NewGuid().ToString("N"));


            try
            {
                objConexaoEmpresa = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // This happens before any report work, so a missing repository aborts the method
                // with no temporary files created.
                var objRepositorio = _Pegar_Repositorio_Anexos_Produto(objConexaoEmpresa);
                if (objRepositorio == null)
                {
                    objConexaoEmpresa.Fechar();

                    // The busy state ends before the warning box is shown.
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("O repositório de anexos de produtos não está configurado no ERP, portanto a impressão da OP com anexos está indisponível. Utilize outro modo de impressão.");

                    return null;
                }


                // A second connection is opened to the repository that holds the attachment files
                // and their tags.
                objConexaoRepo = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(objConexaoEmpresa, objRepositorio.ID);
                if (objConexaoRepo == null)
                {
                    objConexaoEmpresa.Fechar();

                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Não foi possível abrir a conexão com o repositório de anexos de produtos, portanto a impressão da OP com anexos está indisponível. Utilize outro modo de impressão.");

                    return null;
                }

                // The product ID and a trailing "\\" are appended later, so Unidade_Completa must
                // already end in a path separator for the result to be a valid folder path.
                string sCaminhoBaseAnexos = objRepositorio.Unidade_Completa + "ANEXOS\\PRODUTO\\";
                Directory.CreateDirectory(sPastaRaiz);

                var crReport = new CALTARIXCrystalReports();
                var e = new CALTARIXCustomRPT.CALTARIXImprimirEventArgs(crReport, sRPT);

                var sSP_FluxoProducao = clsParametro.Pegar(objConexaoEmpresa, "ERP_SP_INTERCEPTACAO_FLUXO_PROR_PRINT", "").Valor.ToString();

                List<string> listArquivosParaMesclar = new List<string>();

                int iOP = 0;

                foreach (string sPror_pkey in listChaves)
                {
                    iOP++;
                    // The counter is 1-based, so the third of five orders shows "Gerando a OP 3 de
                    // 5".
                    Util.Trabalho.Atualizar_Aviso($"Gerando a OP {iOP} de {listChaves.Count}, aguarde.", true);
                    var opExportacao = new OpcoesExportacao();
                    opExportacao.Destino = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                    opExportacao.Formato = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                    opExportacao.Arquivo_Nome_Sem_Extensao = Guid.NewGuid().ToString("N");
                    // The exports go into the run folder rather than straight into the temp
                    // folder.
                    opExportacao.Caminho = sPastaRaiz + "\\";



                    // EXECUTA SP DE FLUXO SE EXISTIR
                    if (!sSP_FluxoProducao.IsNullOrWhiteSpace())
                    {
                        try
                        {
                            Stored_Procedure spFluxoProducao = new Stored_Procedure(sSP_FluxoProducao);
                            if (sSP_FluxoProducao.CALTARIX_Pegar_Direita(3) == "V01")
                            {
                                spFluxoProducao.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
                                spFluxoProducao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_pkey), false);
                            }
                            objConexaoEmpresa.Executar_Stored_Procedure(spFluxoProducao);
                        }
                        catch (Exception ex)
                        {
                            objErroFluxo = ex;
                        }
                    }


                    // SETA FILTRO DO RELATORIO
                    crReport.CALTARIX_SelectionFormula = "{Production_Order.pror_pkey} = '" + sPror_pkey + "'";

                    if (!sSP_FluxoProducao.IsNullOrWhiteSpace())
                    {
                        crReport.CALTARIX_Adicionar_Formula("f_id_sessao", Util.Sessao.Sessao_Atual.ID.ToString());
                    }

                    objErro = crReport.CALTARIX_Renderizar_e_Exportar(e.RPT, opExportacao);

                    // On success the order's PDF is queued and then its attachments, so the merged
                    // file reads order 1, its attachments, order 2, its attachments, and so on.
                    if (objErro != null) break;

                    // ADICIONA PDF DA OP NA LISTA DE ARQUIVOS DE MESCLA
                    listArquivosParaMesclar.Add(Path.Combine(opExportacao.Caminho, opExportacao.Arquivo_Nome_Com_Extensao));


                    // ADCIONAR PDF DE ANEXOS ETIQUETADOS
                    listArquivosParaMesclar.AddRange(_Baixar_Anexos_Etiquetados(objConexaoEmpresa, objConexaoRepo, sPror_pkey, sCaminhoBaseAnexos, sPastaRaiz, iOP));

                }

                // Both connections are closed before the merge because nothing after this point
                // needs the database.
                objConexaoRepo.Fechar();
                objConexaoEmpresa.Fechar();

                // The merged file is written outside sPastaRaiz, so the recursive delete below
                // does not remove it.
                string sCaminhoDocFinal = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");

                // MESCLAGEM DOS ARQUIVOS
                if (objErro == null)
                {
                    using (DevExpress.Pdf.PdfDocumentProcessor processor = new DevExpress.Pdf.PdfDocumentProcessor())
                    {
                        bool primeiro = false;
                        foreach (string arq in listArquivosParaMesclar)
                        {
                            if (System.IO.File.Exists(arq))
                            {
                                if (!primeiro)
                                {
                                    processor.LoadDocument(arq);
                                    primeiro = true;
                                }
                                else
                                {
                                    // A file that fails to append is left out instead of aborting
                                    // the merge, but a failure on the first load is not caught.
                                    try { processor.AppendDocument(arq); }
                                    catch { }
                                }
                            }
                        }
                        processor.SaveDocument(sCaminhoDocFinal);
                    }
                }

                // LIMPANDO PASTA VEIO TEMPORARIA DE TRABALHO
                try
                {
                    if (Directory.Exists(sPastaRaiz))
                    {
                        // The recursive delete removes the per-order subfolders as well; any
                        // failure is ignored.
                        Directory.Delete(sPastaRaiz, true);
                    }
                }
                catch { }

                // MOSTRA NA TELA SE DER TUDO CERTO
                if (File.Exists(sCaminhoDocFinal))
                {
                    var F = new CALTARIXFormularios();
                    F.CALTARIX_Abrir_Visualizador_PDF(sCaminhoDocFinal, false);
                }
                else
                {
                    objErro = new FileNotFoundException("Arquivo pdf consolidado não encontrado: " + sCaminhoDocFinal);
                }

                // This uses the same error precedence as the consolidated method.
                return objErro ?? objErroFluxo;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // These closes cover exceptions raised after the connections were opened; each
                // close runs only while that connection is open.
                if (objConexaoRepo != null && objConexaoRepo.Estado_Conexao == ConnectionState.Open)
                    objConexaoRepo.Fechar();

                if (objConexaoEmpresa != null && objConexaoEmpresa.Estado_Conexao == ConnectionState.Open)
                    objConexaoEmpresa.Fechar();
            }
        }

        /// <summary>
        /// Downloads the PDF attachments carrying the fixed tag for the order's product into a
        /// subfolder named after iOP. It returns the local paths of the files that really exist, or
        /// an empty list when there is no product, no tagged file or no PDF.
        /// </summary>
        private static List<string> _Baixar_Anexos_Etiquetados(ConexaoSqlClient objConexao, ConexaoSqlClient objConexao_Repositorio, string sPror_pkey, string sCaminho_Base_Anexos, string sPasta_Trabalho, int iOP)
        {
            List<string> listArquivos = new List<string>();

            // PEGA PRODUTO DA OP
            string sProd_id = _Pegar_Produto_Da_OP(objConexao, sPror_pkey);

            // An order that is not found, or that has no product, contributes no attachments.
            if (sProd_id.IsNullOrWhiteSpace())
            {
                return listArquivos;
            }

            // Example: with the base "X:\\ANEXOS\\PRODUTO\\" and product 42, the path becomes
            // "X:\\ANEXOS\\PRODUTO\\42\\".
            string sCaminhoRepo = sCaminho_Base_Anexos + sProd_id + "\\";


            // consulta etiqueta no repositorio
            DataSet dsArquivos = CALTARIX.IO.Repositorio.Pegar_Arquivos_Por_Etiqueta(objConexao_Repositorio, sCaminhoRepo, "8F3C1A20-5D74-4C9E-B1A6-000000000001");

            // A null result, a result with no table or a table with no rows all lead to no
            // attachments and no folder.
            if (dsArquivos == null || dsArquivos.Tables.Count == 0 || dsArquivos.Tables[0].Rows.Count == 0)
                return listArquivos;


            // PASTA DA OP 
            string sPastaOP = Path.Combine(sPasta_Trabalho, iOP.ToString());


            Directory.CreateDirectory(sPastaOP);

            foreach (DataRow r in dsArquivos.Tables[0].Rows)
            {
                string sExtensao = r["arqui_extensao"].ToString().Trim();

                // The extension is trimmed and compared in upper case, so ".pdf" and ".Pdf" both
                // pass, while "pdf" without a dot does not.
                if (sExtensao.ToUpper() != ".PDF")
                    continue;

                // arqui_extensao already includes the dot, so "Desenho" plus ".pdf" gives
                // "Desenho.pdf".
                string sNomeCompleto = string.Format("{0}{1}", r["arqui_nome"], sExtensao);

                Exception exDownload = CALTARIX.IO.Repositorio.Download_Arquivo(
                    objConexao_Repositorio,
                    sCaminhoRepo,
                    sNomeCompleto,
                    sPastaOP + "\\"
                );

                // A failed download is skipped silently, and a path is returned only if the file
                // is really present afterwards.
                if (exDownload == null)
                {
                    string sFullPath = Path.Combine(sPastaOP, sNomeCompleto);
                    if (File.Exists(sFullPath))
                        listArquivos.Add(sFullPath);
                }
            }

            return listArquivos;
        }


        /// <summary>
        /// Returns the pror_prod_fkey of the order as text, or an empty string when the key is not
        /// a GUID or no row matches; a DBNull value also becomes an empty string through ToString.
        /// </summary>
        private static string _Pegar_Produto_Da_OP(ConexaoSqlClient objConexao, string sPror_pkey)
        {
            Guid gPror_pkey;
            // Parsing first means only a well-formed GUID, in its canonical form, is placed in the
            // SQL text.
            if (!Guid.TryParse(sPror_pkey, out gPror_pkey)) return string.Empty;

            string sSql = "SELECT pror_prod_fkey FROM Production_Order WHERE pror_pkey = '" + gPror_pkey.ToString() + "'";
            DataSet ds = objConexao.Carregar_DataSet(sSql);

            // Tables[0] is read without a check, so Carregar_DataSet is expected to return at
            // least one table.
            if (ds.Tables[0].Rows.Count == 0) return string.Empty;

            return ds.Tables[0].Rows[0]["pror_prod_fkey"].ToString();
        }


        /// <summary>
        /// Returns the loaded repository named by parameter ERP_REPOS_ANEXO_PRODUTO, or null when
        /// the parameter is blank or Carregar reports failure.
        /// </summary>
        private static clsRepositorio_Local _Pegar_Repositorio_Anexos_Produto(ConexaoSqlClient objConexao)
        {
            // Primeiro pega o id do repositorio
            string sRepos = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_PRODUTO", "").Valor;

            if (sRepos.IsNullOrWhiteSpace())
                return null;

            var objRepo = new clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);
            objRepo.ID = sRepos;

            if (!objRepo.Carregar())
            {
                return null;
            }

            return objRepo;
        }


        /// <summary>
        /// Chooses the print path from e.RPT. Two suffixed report names reroute the whole key list
        /// to the PDF methods and cancel the normal print. Any other name prints only the focused
        /// order and runs the flow procedure for that order.
        /// </summary>
        public static void Imprimir_OP_Modo_SingleKey(CALTARIXCustomRPT.CALTARIXImprimirEventArgs e, string sPkey_OP_Focada, List<string> listPkeys_OP)
        {
            if (e.RPT == "Production_Order.rpt.PDF_CONSOLIDADO")
            {
                // Cancelling tells the caller to skip its own print; the merged PDF is shown by
                // the viewer instead.
                e.Cancelar = true;
                Util.Trabalho.Iniciar(true);
                Exception objErro = UtilProducao.Imprimir_OP_PDF_Consolidado(listPkeys_OP);
                Util.Trabalho.Descansar();
                if (objErro != null)
                {
                    Util.Erros.Processar_Erro(objErro);
                    return;
                }
            }
            else if (e.RPT == "Production_Order.rpt.PDF_ANEXO")
            {
                e.Cancelar = true;
                Util.Trabalho.Iniciar(true);
                Exception objErro = UtilProducao.Imprimir_OP_PDF_Anexos(listPkeys_OP);
                Util.Trabalho.Descansar();
                if (objErro != null)
                {
                    Util.Erros.Processar_Erro(objErro);
                    return;
                }
            }

            else
            {
                // Only the focused order is filtered here, whatever listPkeys_OP contains.
                e.SelectionFormula = "{Production_Order.pror_pkey} = '" + sPkey_OP_Focada + "'";
                e.Cancelar = false;

                // Only for the "AZ" customization ID, the event arguments are passed by ref so
                // that helper can change them further.
                if (Util.Logon.Empresa.ID_Customizacao == "AZ")
                {
                    BriveVan._Especifico.AZ.Manutencao_OP.UtilAZ.Ajustar_Impressao_OP_AZ(ref e, sPkey_OP_Focada);
                }

                // ROTINA PARA SP DE FLUXO PRODUCAO
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                var sSP_FluxoProducao = clsParametro.Pegar(objConexao, "ERP_SP_INTERCEPTACAO_FLUXO_PROR_PRINT", "").Valor.ToString();
                if (!sSP_FluxoProducao.IsNullOrWhiteSpace())
                {
                    try
                    {
                        Stored_Procedure spFluxoProducao = new Stored_Procedure(sSP_FluxoProducao);
                        if (sSP_FluxoProducao.CALTARIX_Pegar_Direita(3) == "V01")
                        {
                            spFluxoProducao.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
                            spFluxoProducao.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPkey_OP_Focada), false);
                        }
                        // Unlike the PDF methods, a procedure failure here cancels the print and
                        // shows the error.
                        objConexao.Executar_Stored_Procedure(spFluxoProducao);
                    }
                    catch (Exception exx)
                    {
                        objConexao.Fechar();
                        e.Cancelar = true;
                        Util.Trabalho.Descansar();
                        Util.Erros.Processar_Erro(exx);
                        return;
                    }
                    // The formula is added only after the procedure succeeded.
                    e.caltarixCrystalReports.CALTARIX_Adicionar_Formula("f_id_sessao", Util.Sessao.Sessao_Atual.ID.ToString());
                }
                objConexao.Fechar();
            }
        }

        /// <summary>
        /// Writes one new GUID into pror_selected_tag of every listed numeric pror_id, then filters
        /// the report on that tag so a single run prints them all. A GUID from an earlier call
        /// therefore no longer matches. If long.Parse or an UPDATE fails, the print is cancelled,
        /// and rows tagged before the failure keep the new tag.
        /// </summary>
        public static void Imprimir_OP_Modo_MultiKey(CALTARIXCustomRPT.CALTARIXImprimirEventArgs e, List<string> listIDs_OP)
        {
            Guid gGUID = Guid.NewGuid();
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                foreach (var sID_OP in listIDs_OP)
                {
                    //MARCANDO OPs SELECIONADAS NO ERP
                    objConexao.Executar_Sql($"UPDATE Production_Order SET pror_selected_tag = '{gGUID}' WHERE pror_id = {long.Parse(sID_OP)}");
                }

                // The doubled braces produce literal ones, so the formula reads
                // {Production_Order.pror_selected_tag} = '<guid>'.
                e.SelectionFormula = $"{{Production_Order.pror_selected_tag}} = '{gGUID}'";
                e.Cancelar = false;
            }
            catch (Exception exx)
            {
                e.Cancelar = true;
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exx);
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        public static void Imprimir_OP_Modo_Procedure(CALTARIXCustomRPT.CALTARIXImprimirEventArgs e, List<string> listIDs_OP)
        {
            Guid gGUID = Guid.NewGuid();
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                foreach (var sID_OP in listIDs_OP)
                {
                    //MARCANDO OPs SELECIONADAS NO ERP
                    objConexao.Executar_Sql($"UPDATE Production_Order SET pror_selected_tag = '{gGUID}' WHERE pror_id = {long.Parse(sID_OP)}");
                }

                if (e.CALTARIX_Custom_Report_Row["ccrpt_enable_symb"].ToString().Contains(">"))
                {
                    e.caltarixCrystalReports.CALTARIX_Adicionar_Parametro("@pror_selected_tag", $"{gGUID}");
                }
                else
                {
                    e.caltarixCrystalReports.CALTARIX_Adicionar_Parametro("@pror_id", $"{listIDs_OP[0]}");
                }

                // The filter is cleared because row selection now comes from the parameter.
                e.SelectionFormula = string.Empty;
                e.Cancelar = false;
            }
            catch (Exception exx)
            {
                e.Cancelar = true;
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exx);
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
    }
}
