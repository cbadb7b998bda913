/*
 * Renders the Production_Order Crystal report to a PDF for each production-order key, merges the
 * PDFs with DevExpress PdfDocumentProcessor and opens the result in a PDF viewer. Both public
 * methods share the same per-key steps: an optional validation stored procedure named by a
 * parameter, a selection formula filtering on pror_pkey, an export to a GUID-named temp file, then
 * a merge and a viewer call. The attachments variant also finds the order's product, downloads
 * that product's PDF attachments from a configured repository and places them right after the
 * order's own pages. Render and validation errors are kept as an Exception value, while other
 * exceptions propagate to the caller after connections are closed in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.IO;


namespace BriveVan.Producao.Manutencao_OP
{
    internal class UtilProducao
    {
        /// <summary>
        /// Consolida OPs passadas em uma lista e imprime(envia para visualização).
        /// </summary>
        /// <param name="listChaves">Chaves das OPs.</param>
        /// <returns>Caso ocorra um erro, será retornado para o caller.</returns>
        public static Exception Imprimir_OP_PDF_Consolidado(List<String> listChaves)
        {
            // Holds the first error met; it stays null on success and decides whether the merge
            // runs.
            Exception myException = null;
            string sReport_File_Name = "Production_Order.rpt";
            ConexaoSqlClient objConexao = null;
            try
            {
                Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports myCrystalReports = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();

                // Wraps the report component with the report file name; its RPT property is what
                // each export below renders.
                Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs myCALTARIXImprimirEventArgs = new Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs(myCrystalReports, sReport_File_Name);

                // One connection serves the parameter lookup and every validation call; it is
                // closed right after the loop and again in finally only if still open.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // A blank parameter value turns off both the validation call and the session
                // formula below, so the report is filtered by key alone.
                string sStored_Procedure_Validacao = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_SP_INTERCEPTACAO_FLUXO_PROR_PRINT", "").Valor.ToString();

                // Exports go straight into the user's temp folder, so each file gets a GUID name
                // in "N" format (32 hex digits, no hyphens) to avoid clashes between keys and
                // between runs.
                string sTemp_Folder = Path.GetTempPath();
                List<string> listFilePath = new List<string>();

                // Keys are processed in list order, which becomes page order in the merged PDF;
                // the first failure stops the loop and later keys are not rendered.
                foreach (string sCodigo_OP in listChaves)
                {
                    Componentes.CALTARIXCrystalReports.OpcoesExportacao options = new Componentes.CALTARIXCrystalReports.OpcoesExportacao();
                    options.Destino = CrystalDecisions.Shared.ExportDestinationType.DiskFile; //O destino será em disco no diretório temporário do windows.
                    options.Formato = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                    options.Arquivo_Nome_Sem_Extensao = Guid.NewGuid().ToString("N");
                    options.Caminho = sTemp_Folder;

                    //Executa a interceptação pela SP informada, para fazer a validação do que o cliente desejar.
                    if (!sStored_Procedure_Validacao.IsNullOrWhiteSpace())
                    {
                        try
                        {
                            Stored_Procedure myStored_Procedure = new Stored_Procedure(sStored_Procedure_Validacao);

                            // Session and order parameters are only added when the procedure name
                            // passes the "V01" check; any other name runs with no parameters.
                            if ((sStored_Procedure_Validacao.CALTARIX_Pegar_Direita(3) == "V01"))
                            {
                                myStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID);
                                // Guid.Parse throws FormatException for a key that is not a GUID,
                                // which the catch below stores before ending the loop.
                                myStored_Procedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sCodigo_OP));
                            }

                            // Any exception from executing the procedure stops the whole print
                            // before this key is rendered.
                            objConexao.Executar_Stored_Procedure(myStored_Procedure);
                        }
                        catch (Exception e)
                        {
                            myException = e;
                            break;
                        }
                    }

                    // The key is concatenated inside quotes, so key "abc" yields
                    // {Production_Order.pror_pkey} = 'abc'; the same report object is reused, so
                    // this formula is assigned again for every key.
                    myCrystalReports.CALTARIX_SelectionFormula = "{Production_Order.pror_pkey} = '" + sCodigo_OP + "'"; //Filtra o relatório.

                    //Adiciona a sessão na fórmula para caso haja uma SP personalizada, o ID da sessão será filtrado no comando Select.
                    if (!sStored_Procedure_Validacao.IsNullOrWhiteSpace())
                    {
                        myCrystalReports.CALTARIX_Adicionar_Formula("f_id_sessao", Util.Sessao.Sessao_Atual.ID.ToString()); //Parâmetro para recuperar a sessão do usuário.
                    }

                    // A failed validation procedure has already stopped the loop above, so this
                    // assignment only records the render result.
                    myException = myCrystalReports.CALTARIX_Renderizar_e_Exportar(myCALTARIXImprimirEventArgs.RPT, options);

                    if (myException == null)
                    {
                        // Only successfully rendered files are listed, so the merge and the
                        // cleanup below touch only paths from exports that returned no error.
                        listFilePath.Add(Path.Combine(options.Caminho, options.Arquivo_Nome_Com_Extensao));
                    }
                    else
                    {
                        break;
                    }
                }

                // Closing here releases the database before the slower PDF merge; finally still
                // checks the state, so a second close is skipped.
                objConexao.Fechar();

                //Finalmente as OPs mescladas...
                string sTemp_File_Merge = System.IO.Path.Combine(sTemp_Folder, Guid.NewGuid().ToString("N") + ".pdf");

                // Any error skips the merge entirely, so no partial PDF is built from the keys
                // rendered before the failure.
                if (myException == null)
                {
                    using (DevExpress.Pdf.PdfDocumentProcessor pdfProcessor = new DevExpress.Pdf.PdfDocumentProcessor())
                    {

                        // Tracks whether a base document exists: the first existing file is loaded
                        // and each later one is appended to it.
                        bool bfirstDocument = false;
                        foreach (string sTemp_File in listFilePath)
                        {
                            // A listed file that is no longer on disk is skipped rather than
                            // failing the merge.
                            if (!System.IO.File.Exists(sTemp_File))
                            {
                                continue;
                            }

                            if (!bfirstDocument)
                            {
                                pdfProcessor.LoadDocument(sTemp_File);
                                bfirstDocument = true;
                            }
                            else
                            {
                                // Append additional documents
                                pdfProcessor.AppendDocument(sTemp_File);
                            }
                        }

                        // Save the final document with multiple pages
                        pdfProcessor.SaveDocument(sTemp_File_Merge);
                    }
                }

                // Per-key exports are deleted whether or not the merge ran; a failed delete is
                // ignored so cleanup does not replace the method's result.
                foreach (string Temp_File in listFilePath)
                {
                    if (System.IO.File.Exists(Temp_File))
                    {
                        try
                        {
                            System.IO.File.Delete(Temp_File);                            
                        }
                        catch
                        {

                        }
                    }
                }

                // The merged file's existence is the final success check; when it is missing, a
                // FileNotFoundException naming the expected path becomes the result.
                if (System.IO.File.Exists(sTemp_File_Merge))
                {
                    Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixForm = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
                    caltarixForm.CALTARIX_Abrir_Visualizador_PDF(sTemp_File_Merge, false);
                }
                else
                {
                    myException = new FileNotFoundException("Arquivo pdf consolidado não encontrado: " + sTemp_File_Merge);
                }

                return myException;
            }
            catch (Exception){throw;}
            finally
            {
                // Covers exceptions that escape before the normal close; the state check avoids
                // closing a connection twice.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Prints each order followed by its product's PDF attachments as one merged document. When
        /// the attachment repository is not configured, cannot be loaded, or its connection cannot
        /// be obtained, a warning is shown and null is returned, so the caller sees no error and
        /// nothing is printed.
        /// </summary>
        public static Exception Imprimir_OP_PDF_Anexos(List<String> listChaves)
        {
            Exception myException = null;
            string sReport_File_Name = "Production_Order.rpt";
            ConexaoSqlClient objConexao = null;
            ConexaoSqlClient objConexao_Repositorio = null;
            // Unlike the consolidated print, exports and attachments go into a private GUID-named
            // subfolder of the temp folder, so one recursive delete removes everything afterwards.
            string sPasta_Trabalho = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Objetos.Repositorio.clsRepositorio_Local myRepositorio_Anexos = _Pegar_Repositorio_Anexos_Produto(objConexao);

                if (myRepositorio_Anexos == null)
                {
                    objConexao.Fechar();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("O repositório de anexos de produtos não está configurado no ERP, portanto a impressão da OP com anexos está indisponível. Utilize outro modo de impressão.");
                    return null;
                }

                // A second connection, looked up by the repository ID, is used for listing and
                // downloading attachment files, while the main connection keeps serving SQL
                // queries and validation.
                objConexao_Repositorio = Repositorio.Pegar_Conexao_Por_ID(objConexao, myRepositorio_Anexos.ID);

                if (objConexao_Repositorio == null)
                {
                    objConexao.Fechar();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Não foi possível abrir a conexão com o repositório de anexos de produtos, portanto a impressão da OP com anexos está indisponível. Utilize outro modo de impressão.");
                    return null;
                }

                // Example: if Unidade_Completa is "R:\" the base becomes "R:\ANEXOS\PRODUTO\"; the
                // concatenation expects Unidade_Completa to end with a separator.
                string sCaminho_Base_Anexos = myRepositorio_Anexos.Unidade_Completa + @"ANEXOS\PRODUTO\";

                // Created before the loop because every export writes into it; per-order
                // attachment subfolders are created inside it only when needed.
                System.IO.Directory.CreateDirectory(sPasta_Trabalho);

                Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports myCrystalReports = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();

                Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs myCALTARIXImprimirEventArgs = new Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs(myCrystalReports, sReport_File_Name);

                string sStored_Procedure_Validacao = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_SP_INTERCEPTACAO_FLUXO_PROR_PRINT", "").Valor.ToString();

                List<string> listOrdem_Impressao = new List<string>();

                int iOp = 0;

                foreach (string sCodigo_OP in listChaves)
                {
                    iOp++;
                    // The counter starts at 1, so the second of five keys shows "Gerando a OP 2 de
                    // 5, aguarde.".
                    Util.Trabalho.Atualizar_Aviso("Gerando a OP " + iOp + " de " + listChaves.Count + ", aguarde.", true);

                    Componentes.CALTARIXCrystalReports.OpcoesExportacao options = new Componentes.CALTARIXCrystalReports.OpcoesExportacao();
                    options.Destino = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                    options.Formato = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                    options.Arquivo_Nome_Sem_Extensao = Guid.NewGuid().ToString("N");
                    options.Caminho = sPasta_Trabalho + @"\";

                    if (!sStored_Procedure_Validacao.IsNullOrWhiteSpace())
                    {
                        try
                        {
                            Stored_Procedure myStored_Procedure = new Stored_Procedure(sStored_Procedure_Validacao);

                            if ((sStored_Procedure_Validacao.CALTARIX_Pegar_Direita(3) == "V01"))
                            {
                                myStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID);
                                myStored_Procedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sCodigo_OP));
                            }

                            objConexao.Executar_Stored_Procedure(myStored_Procedure);
                        }
                        catch (Exception e)
                        {
                            // As in the consolidated print, a failed validation stops the loop
                            // before rendering.
                            myException = e;
                            break;
                        }
                    }

                    myCrystalReports.CALTARIX_SelectionFormula = "{Production_Order.pror_pkey} = '" + sCodigo_OP + "'";

                    if (!sStored_Procedure_Validacao.IsNullOrWhiteSpace())
                    {
                        myCrystalReports.CALTARIX_Adicionar_Formula("f_id_sessao", Util.Sessao.Sessao_Atual.ID.ToString());
                    }

                    myException = myCrystalReports.CALTARIX_Renderizar_e_Exportar(myCALTARIXImprimirEventArgs.RPT, options);

                    if (myException != null)
                    {
                        break;
                    }

                    // The order's own PDF is listed before its attachments, so each order's pages
                    // are followed at once by its attachment pages in the merge.
                    listOrdem_Impressao.Add(Path.Combine(options.Caminho, options.Arquivo_Nome_Com_Extensao));

                    // iOp names the order's attachment subfolder, so attachments with the same
                    // file name from different orders do not overwrite each other.
                    listOrdem_Impressao.AddRange(_Baixar_Anexos_Etiquetados(objConexao, objConexao_Repositorio, sCodigo_OP, sCaminho_Base_Anexos, sPasta_Trabalho, iOp));
                }

                // Both connections are closed before merging; finally re-checks their state and
                // skips any already closed.
                objConexao_Repositorio.Fechar();
                objConexao.Fechar();

                string sTemp_File_Montagem = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");

                if (myException == null)
                {
                    using (DevExpress.Pdf.PdfDocumentProcessor pdfProcessor = new DevExpress.Pdf.PdfDocumentProcessor())
                    {
                        bool bfirstDocument = false;

                        foreach (string sTemp_File in listOrdem_Impressao)
                        {
                            if (!File.Exists(sTemp_File))
                            {
                                continue;
                            }

                            // The first existing file becomes the base; unlike the appends, a
                            // failure loading it is not caught here and leaves the method.
                            if (!bfirstDocument)
                            {
                                // Primeiro arquivo: intacto, sem nenhum tratamento.
                                pdfProcessor.LoadDocument(sTemp_File);
                                bfirstDocument = true;
                            }
                            else
                            {
                                // Arquivos seguintes: append protegido para ignorar
                                // PDFs com encryption/estrutura incompatível com PdfDocumentProcessor.
                                try
                                {
                                    pdfProcessor.AppendDocument(sTemp_File);
                                }
                                catch
                                {
                                    // Anexo incompatível com PdfDocumentProcessor — ignora e segue.
                                }
                            }
                        }

                        pdfProcessor.SaveDocument(sTemp_File_Montagem);
                    }
                }

                // One recursive delete removes all exports and attachment subfolders; errors are
                // swallowed so a locked file does not turn a finished print into a failure.
                try { if (Directory.Exists(sPasta_Trabalho)) Directory.Delete(sPasta_Trabalho, true); } catch { }

                if (File.Exists(sTemp_File_Montagem))
                {
                    Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixForm = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
                    caltarixForm.CALTARIX_Abrir_Visualizador_PDF(sTemp_File_Montagem, false);
                }
                else
                {
                    myException = new FileNotFoundException("Arquivo pdf consolidado não encontrado: " + sTemp_File_Montagem);
                }

                return myException;
            }
            catch (Exception) { throw; }
            finally
            {
                if (objConexao_Repositorio != null && objConexao_Repositorio.Estado_Conexao == ConnectionState.Open) objConexao_Repositorio.Fechar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Returns local paths of the order's product attachments whose extension is .pdf, in
        /// dataset row order. The list is empty when the product cannot be found, when the query
        /// returns no rows, or when every download fails; a single failed download is skipped
        /// without stopping the print.
        /// </summary>
        private static List<string> _Baixar_Anexos_Etiquetados(ConexaoSqlClient objConexao, ConexaoSqlClient objConexao_Repositorio, string sPror_pkey, string sCaminho_Base_Anexos, string sPasta_Trabalho, int iOP)
        {
            List<string> listResultado = new List<string>();

            string sCodigo_Produto = _Pegar_Produto_Da_OP(objConexao, sPror_pkey);

            if (sCodigo_Produto.IsNullOrWhiteSpace()) return listResultado;

            // Example: base "R:\ANEXOS\PRODUTO\" and product "P100" give
            // "R:\ANEXOS\PRODUTO\P100\".
            string sFolder = sCaminho_Base_Anexos + sCodigo_Produto + @"\";

            // The fixed identifier passed as the third argument selects which files of the folder
            // come back.
            DataSet myDataSet = Repositorio.Pegar_Arquivos_Por_Etiqueta(objConexao_Repositorio, sFolder,"8F3C1A20-5D74-4C9E-B1A6-000000000001");

            // Checked before the subfolder is created, so orders with no matching files leave no
            // empty folder behind.
            if (myDataSet == null || myDataSet.Tables.Count == 0 || myDataSet.Tables[0].Rows.Count == 0) return listResultado;

            // With iOP 3 the files land in the work folder's "3" subfolder.
            string sFolder_OP = Path.Combine(sPasta_Trabalho, iOP.ToString());
            System.IO.Directory.CreateDirectory(sFolder_OP);

            foreach (DataRow row in myDataSet.Tables[0].Rows)
            {
                string sExtensao = row["arqui_extensao"].ToString().Trim();

                // ToUpper makes the test case-insensitive, so ".pdf", ".PDF" and ".Pdf" all pass;
                // any other extension is skipped.
                if (!sExtensao.ToUpper().Equals(".PDF")) continue;

                // Reconstrói o nome físico: arqui_nome + arqui_extensao.
                // Mantém letra maiúscula/minúscula original da extensão.
                string sFileName = string.Format("{0}{1}", row["arqui_nome"], sExtensao);

                Exception myEx = Repositorio.Download_Arquivo(objConexao_Repositorio, sFolder, sFileName, sFolder_OP + @"\");

                if (myEx != null)
                {
                    // Não interrompe a impressão.
                    continue;
                }

                string sCaminho_Arquivo = Path.Combine(sFolder_OP, sFileName);
                // Existence is rechecked after the download, so only files present on disk are
                // returned for merging.
                if (File.Exists(sCaminho_Arquivo)) listResultado.Add(sCaminho_Arquivo);
            }

            return listResultado;
        }



        /// <summary>
        /// Returns the order's product key as text, or an empty string when the key is not a GUID
        /// or no order matches. TryParse rejects non-GUID text before it reaches the SQL text, and
        /// the parsed value is written back in the standard 36-character hyphenated form.
        /// </summary>
        private static string _Pegar_Produto_Da_OP(ConexaoSqlClient objConexao, string sPror_pkey)
        {
            Guid gPror_pkey;
            if (!Guid.TryParse(sPror_pkey, out gPror_pkey)) return string.Empty;

            DataSet myDataSet = objConexao.Carregar_DataSet("SELECT pror_prod_fkey FROM Production_Order WHERE pror_pkey = '" + gPror_pkey.ToString() + "'");

            // A missing order yields an empty string, which makes the caller return no
            // attachments.
            if (myDataSet.Tables[0].Rows.Count == 0) return string.Empty;

            return myDataSet.Tables[0].Rows[0]["pror_prod_fkey"].ToString();
        }

        /// <summary>
        /// Builds the attachment repository from the ERP_REPOS_ANEXO_PRODUTO parameter; it returns
        /// null when the parameter is blank or Carregar returns false, which the caller turns into
        /// a warning and an early return.
        /// </summary>
        private static Objetos.Repositorio.clsRepositorio_Local _Pegar_Repositorio_Anexos_Produto(ConexaoSqlClient objConexao)
        {
            string sRepos_Ancora = Objetos.clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_PRODUTO", "").Valor;

            if (sRepos_Ancora.IsNullOrWhiteSpace()) return null;

            Objetos.Repositorio.clsRepositorio_Local myRepositorio = new Objetos.Repositorio.clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);

            // The parameter value is used directly as the repository ID before Carregar is called.
            myRepositorio.ID = sRepos_Ancora;

            if (!myRepositorio.Carregar()) return null;

            return myRepositorio;
        }
    }
}
