/*
 * Collects rendered Crystal reports in a queue and later processes them all in one mode: show each
 * in the Crystal viewer, or export each to a file, optionally merge the PDFs into one and open the
 * result. CALTARIX_Renderizar_e_Adicionar must run first for each report. CALTARIX_Processar_Fila
 * then walks myPool in insertion order, taking format, folder, names and the show and merge
 * choices from a Modo instance, and building an OpcoesExportacao per item for CALTARIX_Exportar.
 * Progress and per-item errors go out through the Progresso event, the return value carries a
 * fatal or all-failed error, and an out list names the files produced.
 */
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using DevExpress.Pdf;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace BriveVan.Componentes.CALTARIXCrystalReports
{
    public class CALTARIXCrystalPool : System.ComponentModel.Component
    {
        /// <summary>
        /// Atual is the 1-based position of the item just handled and Total is the queue size.
        /// Identificacao carries the window title for Exibindo, the suffixed file name for
        /// Exportando and Modo's name for Unificando, where Atual and Total both equal the queue
        /// size.
        /// </summary>
        public class Progresso_Fila_EventArgs : EventArgs
        {
            public eEtapa_Fila Etapa { get; set; }
            public bool Sucesso { get; set; } = true;
            public string Identificacao { get; set; } = string.Empty;
            public Exception Erro { get; set; } = null;
            public int Atual { get; set; }
            public int Total { get; set; }
        }

        /// <summary>
        /// Exibindo is raised once per item in the Crystal viewer mode and Unificando once before a
        /// merge. Exportando is raised once per exported item, but for a failed item only when the
        /// queue continues past errors.
        /// </summary>
        public enum eEtapa_Fila : int 
        { 
            Exportando, 
            Exibindo, 
            Unificando 
        }


        /// <summary>
        /// Invoked synchronously on the thread running CALTARIX_Processar_Fila, so a slow handler
        /// delays the next item.
        /// </summary>
        public event EventHandler<Progresso_Fila_EventArgs> Progresso;

        /// <summary>
        /// Sucesso is derived from whether an error was passed, so a non-null erro always reports
        /// failure.
        /// </summary>
        private void _Reportar_Progresso(eEtapa_Fila etapa, string sIdentificacao, int iAtual, int iTotal, Exception erro = null)
        {
            Progresso?.Invoke(this, new Progresso_Fila_EventArgs()
            {
                Etapa = etapa,
                Sucesso = erro == null,
                Identificacao = sIdentificacao,
                Erro = erro,
                Atual = iAtual,
                Total = iTotal
            });
        }



        /// <summary>
        /// Holds the choices for one processing run. The flags, format and extension are recomputed
        /// from Modo_Renderizacao on every read, so setting it changes them all together.
        /// </summary>
        public class Modo
        {
            /// <summary>
            /// Exibir_ modes open the output and Exportar_ modes only write files; Unificado modes
            /// merge all PDFs into one, and Unitario modes keep one file per report.
            /// </summary>
            public enum eModo { Exibir_Visualizador_Crystal, Exibir_Visualizador_PDF_Unitario, Exibir_Visualizador_PDF_Unificado, Exibir_Visualizador_DOCX_Unitario, Exportar_Modo_PDF_Unitario, Exportar_Modo_PDF_Unificado, Exportar_Modo_DOCX_Unitario };

            public string Exibicao_Titulo_Janela { get; set; } = "Visualizador de Relatórios";

            public eModo Modo_Renderizacao { get; set; } = eModo.Exibir_Visualizador_Crystal;

            public bool Deve_Exportar
            {
                get
                {
                    return (Modo_Renderizacao == eModo.Exibir_Visualizador_PDF_Unitario
                        || Modo_Renderizacao == eModo.Exibir_Visualizador_PDF_Unificado
                        || Modo_Renderizacao == eModo.Exportar_Modo_PDF_Unitario
                        || Modo_Renderizacao == eModo.Exportar_Modo_PDF_Unificado
                        || Modo_Renderizacao == eModo.Exportar_Modo_DOCX_Unitario) ? true : false;
                }
            }

            /// <summary>
            /// Read after each unit export and after a merge to decide whether to open the file, so
            /// Exportar_ modes leave files on disk without showing them.
            /// </summary>
            public bool Deve_Exibir
            {
                get
                {
                    return (Modo_Renderizacao == eModo.Exibir_Visualizador_Crystal
                        || Modo_Renderizacao == eModo.Exibir_Visualizador_PDF_Unitario
                        || Modo_Renderizacao == eModo.Exibir_Visualizador_PDF_Unificado
                        || Modo_Renderizacao == eModo.Exibir_Visualizador_DOCX_Unitario) ? true : false;
                }
            }

            /// <summary>
            /// True only for the two PDF Unificado modes, so _Merge always receives PDF files,
            /// which is the kind its PdfDocumentProcessor loads.
            /// </summary>
            public bool Deve_Efetuar_Merge
            {
                get
                {
                    return (Modo_Renderizacao == eModo.Exibir_Visualizador_PDF_Unificado
                        || Modo_Renderizacao == eModo.Exportar_Modo_PDF_Unificado
                         ) ? true : false;
                }
            }
            /// <summary>
            /// Only the PDF and DOCX modes yield a format. The Crystal viewer mode gives NoFormat
            /// and an empty extension.
            /// </summary>
            public CrystalDecisions.Shared.ExportFormatType Exportacao_Formato
            {
                get
                {
                    if (Modo_Renderizacao == eModo.Exibir_Visualizador_PDF_Unitario
                        || Modo_Renderizacao == eModo.Exibir_Visualizador_PDF_Unificado
                        || Modo_Renderizacao == eModo.Exportar_Modo_PDF_Unitario || Modo_Renderizacao == eModo.Exportar_Modo_PDF_Unificado)
                    {
                        return CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                    }
                    else if (Modo_Renderizacao == eModo.Exibir_Visualizador_DOCX_Unitario || Modo_Renderizacao == eModo.Exportar_Modo_DOCX_Unitario)
                    {
                        return CrystalDecisions.Shared.ExportFormatType.WordForWindows;
                    }

                    return CrystalDecisions.Shared.ExportFormatType.NoFormat;
                }
            }

            /// <summary>
            /// CALTARIX_Processar_Fila builds the expected output path from this value, so it must
            /// match the extension CALTARIX_Exportar writes. OpcoesExportacao.Arquivo_Extensao maps
            /// PDF and Word to the same strings.
            /// </summary>
            public string Exportacao_Extensao
            {
                get
                {
                    if (Exportacao_Formato == CrystalDecisions.Shared.ExportFormatType.PortableDocFormat)
                        return ".pdf";
                    else if (Exportacao_Formato == CrystalDecisions.Shared.ExportFormatType.WordForWindows)
                        return ".docx";

                    return string.Empty;
                }
            }

            private string myCaminhoExportacao = string.Empty;

            public string Exportacao_Caminho
            {
                get
                {
                    // An empty or whitespace path falls back to the user's temp folder.
                    if (myCaminhoExportacao.IsNullOrWhiteSpace())
                        return Path.GetTempPath();

                    return myCaminhoExportacao;
                }
                set { myCaminhoExportacao = value; }
            }

            private string myExportacao_Nome_Sem_Extensao = string.Empty;
            public string Exportacao_Nome_Sem_Extensao
            {
                get
                {
                    if (myExportacao_Nome_Sem_Extensao.IsNullOrWhiteSpace())
                    {
                        // The default name changes every second and is computed on each read.
                        // Reports exported within the same second therefore get the same name and
                        // overwrite each other.
                        string sNome = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                        return $"Relatorio_{sNome}";
                    }
                    else
                    {
                        return myExportacao_Nome_Sem_Extensao;
                    }
                }
                set { myExportacao_Nome_Sem_Extensao = value; }
            }

            public string Exportacao_Nome_Com_Extensao
            {
                get
                {
                    return Exportacao_Nome_Sem_Extensao + Exportacao_Extensao;
                }
            }
        }

        /// <summary>
        /// Its Count is the Total in progress events and decides whether a merge runs, since
        /// merging needs more than one item.
        /// </summary>
        private System.Collections.Generic.List<PoolItem> myPool = new System.Collections.Generic.List<PoolItem>();

        /// <summary>
        /// Created in InitializeComponent and released in Dispose; it holds no queue state.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pairs a rendered report with the file name and window title given when it was queued; a
        /// blank name is resolved only when the getter is read.
        /// </summary>
        private class PoolItem
        {
            public CALTARIXCrystalReports CrystalReport { get; set; }

            private string myExportacao_Nome_Sem_Extensao = string.Empty;

            public string Exportacao_Nome_Sem_Extensao
            {
                get
                {
                    if (myExportacao_Nome_Sem_Extensao.IsNullOrWhiteSpace())
                    {
                        // The default name is evaluated at export time, not when the item is added
                        // to the queue.
                        string sNome = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                        return $"Relatorio_{sNome}";
                    }
                    else
                    {
                        return myExportacao_Nome_Sem_Extensao;
                    }
                }
                set { myExportacao_Nome_Sem_Extensao = value; }
            }

            public string Exibicao_Titulo_Janela { get; set; }
        }

        public CALTARIXCrystalPool() { InitializeComponent(); }

        /// <summary>
        /// Adding to the container first lets the container dispose this component along with its
        /// other contents.
        /// </summary>
        public CALTARIXCrystalPool(IContainer container) { container.Add(this); InitializeComponent(); }


        /// <summary>
        /// Returns null on success and otherwise the error, whether CALTARIX_Renderizar returned it
        /// or an exception was thrown; no exception escapes to the caller.
        /// </summary>
        public Exception CALTARIX_Renderizar_e_Adicionar(CALTARIXCrystalReports caltarixCrystalReports, string sArquivo_RPT, string sExportacao_Nome_Sem_Extensao = "", string Exibicao_Titulo_Janela = "")
        {
            Exception erro = null;

            try
            {
                // A null caltarixCrystalReports throws here, and the catch turns that exception
                // into the return value.
                erro = caltarixCrystalReports.CALTARIX_Renderizar(sArquivo_RPT);

                if (erro == null)
                {
                    PoolItem p = new PoolItem()
                    {
                        CrystalReport = caltarixCrystalReports,
                        Exportacao_Nome_Sem_Extensao = sExportacao_Nome_Sem_Extensao,
                        Exibicao_Titulo_Janela = Exibicao_Titulo_Janela
                    };

                    // Only reports that rendered without error enter the queue. Items are never
                    // removed here, so processing again repeats them.
                    myPool.Add(p);
                }
            }
            catch (Exception ex)
            {
                erro = ex;
            }

            return erro;
        }

        /// <summary>
        /// The out list is created before anything else, so it is never null, even when an
        /// exception is returned. Items run in queue order, and each one is exported or shown
        /// before the next starts.
        /// </summary>
        public Exception CALTARIX_Processar_Fila(Modo opcoes, out System.Collections.Generic.List<string> arquivos_final_exportado, bool bContinuar_Em_Caso_De_Erro = false)
        {
            Exception erro = null;

            arquivos_final_exportado = new System.Collections.Generic.List<string>();

            try
            {
                System.Collections.Generic.List<string> arquivosTemporarios = new System.Collections.Generic.List<string>();

                // With an empty queue the loop and the merge are skipped, and null comes back with
                // an empty list.
                int iTotal = myPool.Count;
                int iAtual = 0;


                // Errors are skipped only when no merge will happen. When merging two or more
                // items, the first export error aborts the queue even if continuing was requested.
                bool bSemExibicao = bContinuar_Em_Caso_De_Erro && (opcoes.Deve_Efetuar_Merge == false || myPool.Count <= 1);

                // Counting failures lets the all-failed case be told apart after the loop; e.g.
                // with 3 items and 1 failure the result is null, and with 3 failures it is the
                // third error.
                Exception erroSemExibicao = null;
                int iTotalErro = 0;

                // Case-insensitive, so names that differ only in case still get distinct suffixes.
                System.Collections.Generic.HashSet<string> nomesUsados = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);

                foreach (var item in myPool)
                {
                    iAtual++;

                    // Crystal viewer mode shows each report directly. No file is written and the
                    // output list stays empty.
                    if (opcoes.Modo_Renderizacao == Modo.eModo.Exibir_Visualizador_Crystal)
                    {
                        _Exibir(item.CrystalReport, item.Exibicao_Titulo_Janela);

                        _Reportar_Progresso(eEtapa_Fila.Exibindo, item.Exibicao_Titulo_Janela, iAtual, iTotal);
                    }
                    else
                    {
                        string sCaminho = opcoes.Exportacao_Caminho;

                        // CreateDirectory also creates any missing parent folders; if it throws,
                        // the run ends through the outer catch.
                        if (!Directory.Exists(sCaminho))
                            Directory.CreateDirectory(sCaminho);

                        string sNomeBase = item.Exportacao_Nome_Sem_Extensao;
                        string sNomeSemExtensao = sNomeBase;
                        // HashSet.Add returns false for a name already used in this run, so
                        // repeats get _2, _3 and so on. E.g. three items named Rel become Rel,
                        // Rel_2 and Rel_3, and a fourth named Rel_2 becomes Rel_2_2. Two
                        // blank-named items exported in the same second share one timestamp base,
                        // so the second gets _2. Names are checked only within this run, not
                        // against files already in the folder.
                        for (int i = 2; !nomesUsados.Add(sNomeSemExtensao); i++)
                            sNomeSemExtensao = $"{sNomeBase}_{i}";

                        // Each item gets a new OpcoesExportacao; the name and folder its
                        // constructor sets are replaced by the assignments below.
                        var options = new OpcoesExportacao();
                        options.Arquivo_Nome_Sem_Extensao = sNomeSemExtensao;
                        options.Destino = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                        options.Caminho = sCaminho;
                        // This is PDF or Word here and never NoFormat, because the Crystal viewer
                        // mode took the other branch.
                        options.Formato = opcoes.Exportacao_Formato;

                        // This path must match the file CALTARIX_Exportar writes. It is checked
                        // afterwards, and a missing file counts as an error.
                        string sCaminhoCompleto = System.IO.Path.Combine(sCaminho, sNomeSemExtensao + opcoes.Exportacao_Extensao);

                        // Failure normally comes back as a returned exception object. An exception
                        // thrown instead ends the whole run through the outer catch, whatever
                        // bContinuar_Em_Caso_De_Erro says.
                        erro = item.CrystalReport.CALTARIX_Exportar(options);

                        if (erro == null && !File.Exists(sCaminhoCompleto))
                            erro = new System.IO.FileNotFoundException($"{sCaminhoCompleto}");

                        if (erro != null)
                        {
                            // An early return leaves earlier exports on disk, and the output list
                            // holds only those files.
                            if (bSemExibicao == false)
                                return erro;

                            // Reached only when continuing; when the run aborts, the failed item
                            // gets no Progresso event.
                            iTotalErro++;
                            erroSemExibicao = erro;

                            // The suffixed name is reported, the same one used to build the output
                            // path.
                            _Reportar_Progresso(eEtapa_Fila.Exportando, sNomeSemExtensao, iAtual, iTotal, erro);
                        }
                        else
                        {

                            arquivos_final_exportado.Add(sCaminhoCompleto);

                            // Merging happens only with more than one item. A single item is shown
                            // directly, as in unit mode.
                            if (opcoes.Deve_Efetuar_Merge && myPool.Count > 1)
                            {
                                // Parts are collected in queue order, which becomes their page
                                // order in the merged PDF.
                                arquivosTemporarios.Add(sCaminhoCompleto);
                            }
                            else
                            {
                                if (opcoes.Deve_Exibir)
                                {
                                    _Exibir(sCaminhoCompleto, opcoes.Exportacao_Formato);
                                }
                            }

                            _Reportar_Progresso(eEtapa_Fila.Exportando, sNomeSemExtensao, iAtual, iTotal);
                        }
                    }
                }

                // The last error is returned only when every item failed. Partial failures return
                // null and are visible only through Progresso.
                if (iTotalErro > 0 && iTotalErro == iTotal)
                    return erroSemExibicao;


                // Non-empty only in merge mode with two or more items and at least one successful
                // export; after partial failures the merge uses only the parts that exported.
                if (arquivosTemporarios.Count > 0)
                {
                    // Identificacao is Modo's name, or a timestamp default when none was set.
                    _Reportar_Progresso(eEtapa_Fila.Unificando, opcoes.Exportacao_Nome_Sem_Extensao,
                            iTotal, iTotal);

                    // After a merge, the output list holds only the merged file, because the
                    // temporary parts are deleted.
                    arquivos_final_exportado = new System.Collections.Generic.List<string>();

                    // The list was just replaced, so a failed merge returns with an empty out
                    // list.
                    erro = _Merge(arquivosTemporarios, opcoes, out string sArquivo_Final);
                    if (erro != null)
                        return erro;

                    arquivos_final_exportado.Add(sArquivo_Final);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// The out path is set before any work, so the caller has it even on failure. An exception
        /// from loading or saving propagates to CALTARIX_Processar_Fila's catch before any part is
        /// deleted.
        /// </summary>
        private Exception _Merge(System.Collections.Generic.List<string> filesToMerge, Modo opcoes, out string sArquivo_Final)
        {
            // The merged file takes its name and folder from Modo, not from any queue item.
            string sNomeFinal = opcoes.Exportacao_Nome_Sem_Extensao;
            sArquivo_Final = System.IO.Path.Combine(opcoes.Exportacao_Caminho, sNomeFinal + opcoes.Exportacao_Extensao);
            // If the final path equals one of the parts (compared case-insensitively), a _2, _3
            // suffix is tried so the merge does not save over a part it reads and then deletes.
            // E.g. parts Rel.pdf and Rel_2.pdf with final name Rel give Rel_3.pdf.
            for (int i = 2; filesToMerge.Contains(sArquivo_Final, StringComparer.OrdinalIgnoreCase); i++)
                sArquivo_Final = System.IO.Path.Combine(opcoes.Exportacao_Caminho, $"{sNomeFinal}_{i}{opcoes.Exportacao_Extensao}");

            using (var processor = new DevExpress.Pdf.PdfDocumentProcessor())
            {
                // The first existing file is loaded and the rest are appended in queue order.
                // Missing files are skipped.
                bool first = false;

                foreach (var file in filesToMerge)
                {
                    if (System.IO.File.Exists(file))
                    {
                        if (!first)
                        {
                            processor.LoadDocument(file);
                            first = true;
                        }
                        else
                        {
                            processor.AppendDocument(file);
                        }
                    }
                }

                processor.SaveDocument(sArquivo_Final);
            }

            // Deletion runs only after SaveDocument returns, so a save that throws leaves every
            // part on disk.
            foreach (var file in filesToMerge)
            {
                if (System.IO.File.Exists(file))
                {
                    // Delete failures are ignored, so parts may remain in the export folder.
                    try { System.IO.File.Delete(file); } catch { }
                }
            }

            // The merged file is shown only if it actually exists on disk. Otherwise the error is
            // returned.
            if (System.IO.File.Exists(sArquivo_Final))
            {
                if (opcoes.Deve_Exibir)
                {
                    _Exibir(sArquivo_Final, opcoes.Exportacao_Formato);
                }
            }
            else
            {
                return new System.IO.FileNotFoundException("Arquivo consolidado não encontrado: " + sArquivo_Final);
            }

            return null;
        }

        private void _Exibir(CALTARIXCrystalReports caltarixCrysalt, string Exibicao_Titulo_Janela)
        {
            _Exibir(caltarixCrysalt, string.Empty, CrystalDecisions.Shared.ExportFormatType.NoFormat, Exibicao_Titulo_Janela);
        }
        private void _Exibir(string sArquivo_Completo, CrystalDecisions.Shared.ExportFormatType Exportacao_Formato)
        {
            _Exibir(null, sArquivo_Completo, Exportacao_Formato, string.Empty);
        }
        /// <summary>
        /// A non-null report always opens the Crystal viewer with the title, and the file path and
        /// format are then ignored. The two overloads above pick the branch by passing null or
        /// NoFormat.
        /// </summary>
        private void _Exibir(CALTARIXCrystalReports caltarixCrysalt, string sArquivo_Completo, CrystalDecisions.Shared.ExportFormatType Exportacao_Formato, string Exibicao_Titulo_Janela)
        {
            if (caltarixCrysalt != null)
            {
                CALTARIXFormularios.CALTARIXFormularios caltarixFomularios = new CALTARIXFormularios.CALTARIXFormularios();
                caltarixFomularios.CALTARIX_Exibir_CrystalReports(Exibicao_Titulo_Janela, caltarixCrysalt);
            }
            else
            {
                CALTARIXFormularios.CALTARIXFormularios caltarixFomularios = new CALTARIXFormularios.CALTARIXFormularios();

                // For Word output nothing is opened, so DOCX viewer modes export the file without
                // displaying it.
                if (Exportacao_Formato == CrystalDecisions.Shared.ExportFormatType.PortableDocFormat)
                {
                    caltarixFomularios.CALTARIX_Abrir_Visualizador_PDF(sArquivo_Completo, false);
                }
                else if (Exportacao_Formato == CrystalDecisions.Shared.ExportFormatType.WordForWindows)
                {

                }
            }
        }

        /// <summary>
        /// Releases only the components container; reports held in myPool are not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }

    /// <summary>
    /// Describes one export for CALTARIX_Exportar: folder, file name without extension and format,
    /// with the extension derived from Formato.
    /// </summary>
    public class OpcoesExportacao
    {
        private string myCaminho = string.Empty; 
        public string Arquivo_Nome_Sem_Extensao { get; set; } = string.Empty;
        public string Caminho
        {
            get { return myCaminho; }
            set
            {
                myCaminho = value;

                // A backslash is always appended to a non-blank value, even if the value already
                // ends with one.
                if (!string.IsNullOrWhiteSpace(myCaminho))
                    myCaminho += @"\";
            }
        }
        public CrystalDecisions.Shared.ExportFormatType Formato { get; set; } = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
        public CrystalDecisions.Shared.ExportDestinationType Destino { get; set; } = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
        /// <summary>
        /// Several formats share an extension: the three Excel formats give .xlsx, both HTML
        /// formats give .html, Text and TabSeperatedText give .txt, and both RTF formats give .rtf.
        /// Any format not listed falls through to an empty string, as NoFormat does.
        /// </summary>
        public string Arquivo_Extensao
        {
            get
            {
                if (Formato == CrystalDecisions.Shared.ExportFormatType.CharacterSeparatedValues) return ".csv";
                if (Formato == CrystalDecisions.Shared.ExportFormatType.CrystalReport) return ".rpt";
                if (Formato == CrystalDecisions.Shared.ExportFormatType.EditableRTF) return ".rtf";
                if (Formato == CrystalDecisions.Shared.ExportFormatType.Excel) return ".xlsx";
                if (Formato == CrystalDecisions.Shared.ExportFormatType.ExcelRecord) return ".xlsx";
                if (Formato == CrystalDecisions.Shared.ExportFormatType.ExcelWorkbook) return ".xlsx";
                if (Formato == CrystalDecisions.Shared.ExportFormatType.HTML32) return ".html";
                if (Formato == CrystalDecisions.Shared.ExportFormatType.HTML40) return ".html";
                if (Formato == CrystalDecisions.Shared.ExportFormatType.NoFormat) return string.Empty;
                if (Formato == CrystalDecisions.Shared.ExportFormatType.PortableDocFormat) return ".pdf";
                if (Formato == CrystalDecisions.Shared.ExportFormatType.RichText) return ".rtf";
                if (Formato == CrystalDecisions.Shared.ExportFormatType.RPTR) return ".rptr";
                if (Formato == CrystalDecisions.Shared.ExportFormatType.Text) return ".txt";
                if (Formato == CrystalDecisions.Shared.ExportFormatType.TabSeperatedText) return ".txt";
                if (Formato == CrystalDecisions.Shared.ExportFormatType.WordForWindows) return ".docx";
                if (Formato == CrystalDecisions.Shared.ExportFormatType.Xml) return ".xml";

                return string.Empty;
            }
        }
        public string Arquivo_Nome_Com_Extensao
        {
            get
            {
                // With no name, the blank value is returned as is, without an extension.
                if (!string.IsNullOrWhiteSpace(Arquivo_Nome_Sem_Extensao))
                    return Arquivo_Nome_Sem_Extensao + Arquivo_Extensao;

                return Arquivo_Nome_Sem_Extensao;
            }
        }

        public OpcoesExportacao()
        {
            // The default name has millisecond precision, so separate instances rarely share a
            // file name.
            Arquivo_Nome_Sem_Extensao = "CALTARIX_Export_" + DateTime.Now.ToString("yyyy_MM_dd_HHmmss_fff");
            Caminho = Path.GetTempPath();
            Formato = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
        }
    }
}
