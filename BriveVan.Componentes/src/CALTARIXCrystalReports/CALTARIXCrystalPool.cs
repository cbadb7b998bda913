/*
 * Collects rendered Crystal reports in a queue and then either shows each one in the Crystal
 * viewer or exports each one to a file. Exports can be merged into one PDF and opened in the PDF
 * viewer. CALTARIX_Renderizar_e_Adicionar must be called first to fill myPool, and
 * CALTARIX_Processar_Fila then walks it in insertion order. A Modo object decides viewer or
 * export, format, folder and final name, and whether to merge. The Progresso event reports each
 * item and the merge step to the caller. CALTARIX_Unificar_PDFs joins an existing list of PDF
 * paths through the same _Merge routine.
 */
using CALTARIX.Extensions;
using CrystalDecisions.Shared;
using DevExpress.Pdf;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXCrystalReports
{
	public class CALTARIXCrystalPool : System.ComponentModel.Component
	{
        /// <summary>
        /// Evento disparado a cada progresso no processamento da fila.
        /// Em ordem CRESCENTE: Exportando1, Exportando2, Exportando3 | Unificando.
        /// </summary>
        public event EventHandler<Progresso_Fila_EventArgs> Progresso;

        /// <summary>
        /// Reporta um progresso para quem interessar.
        /// </summary>
        private void _Reportar_Progresso(eEtapa_Fila etapa, string sIdentificacao,
                                          int iAtual, int iTotal, Exception erro = null)
        {
            // Sucesso is derived only from erro, so a call without an exception always reports
            // success.
            Progresso?.Invoke(this, new Progresso_Fila_EventArgs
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
		/// Queue order is export order and therefore page order in a merged PDF. Processing the
		/// queue does not remove items, so a second CALTARIX_Processar_Fila call handles the same
		/// items again.
		/// </summary>
		private List<PoolItem> myPool = new List<PoolItem>();

        private System.ComponentModel.IContainer components;

		public CALTARIXCrystalPool()
		{
			InitializeComponent();
		}

		/// <summary>
		/// With a container, the component is registered there so that the container disposes it.
		/// </summary>
		public CALTARIXCrystalPool(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}		

		/// <summary>
		/// Only a report whose CALTARIX_Renderizar returns null is queued, so a failed render never
		/// reaches CALTARIX_Processar_Fila. The result is that render error, or any exception
		/// thrown here, and null on success.
		/// </summary>
		public Exception CALTARIX_Renderizar_e_Adicionar(CALTARIXCrystalReports caltarixCrystalReports, string sArquivo_RPT, string sExportacao_Nome_Sem_Extensao = "", string Exibicao_Titulo_Janela = "")
		{
			Exception eErro = null;
			try
			{ 
				eErro = caltarixCrystalReports.CALTARIX_Renderizar(sArquivo_RPT);
				if (eErro == null)
				{
					PoolItem poolItem = new PoolItem();
					poolItem.CrystalReport = caltarixCrystalReports;
					poolItem.Exportacao_Nome_Sem_Extensao = sExportacao_Nome_Sem_Extensao;
					poolItem.Exibicao_Titulo_Janela = Exibicao_Titulo_Janela;
					myPool.Add(poolItem);
				}
			}
			catch (Exception ex)
			{
				eErro = ex;
			}

			return eErro;
		}

		/// <summary>
		/// Returns null on success or the error that stopped processing, and never throws because
		/// any exception is caught and returned. arquivos_final_exportado holds the exported paths,
		/// or only the merged file when a merge ran.
		/// </summary>
		public Exception CALTARIX_Processar_Fila(Modo opcoes, out List<string> arquivos_final_exportado, bool bContinuar_Em_Caso_De_Erro = false)
		{
			Exception eErro = null;
			arquivos_final_exportado = new List<string>();
			try
			{ 
				List<string> arquivos_temp_gerados = new List<string>();
                int iTotalProcessar = myPool.Count;
                int iProcessados = 0;
                // Continuing past errors is switched off whenever more than one item is to be
                // merged. For example, with the flag true, a merge mode and 3 items, the first
                // failed export returns at once.
                bool bContinuarEmErro = bContinuar_Em_Caso_De_Erro && !(opcoes.Deve_Efetuar_Merge && myPool.Count > 1);
                Exception eUltimoErro = null;
                int qtdErros = 0;
                HashSet<string> nomesUsados = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                foreach (PoolItem item in myPool)
				{
                    iProcessados++;
					// In Crystal viewer mode, no file, folder or name is touched; each report is
					// shown in turn and reported as Exibindo.
					if (opcoes.Modo_Renderizacao == CALTARIXCrystalPool.Modo.eModo.Exibir_Visualizador_Crystal)
					{
						_Exibir(item.CrystalReport, item.Exibicao_Titulo_Janela);
                        _Reportar_Progresso(eEtapa_Fila.Exibindo, item.Exibicao_Titulo_Janela,
                                            iProcessados, iTotalProcessar);
                    }
					else
					{
                        string sCaminho = opcoes.Exportacao_Caminho;
						if (!System.IO.Directory.Exists(sCaminho))
						{
							System.IO.Directory.CreateDirectory(sCaminho);
						}

                        // Read once because an unnamed item gets a new timestamp name on every
                        // read. The export and the existence check below must use the same name.
                        // A name already used in this queue gets a _2, _3, ... suffix, so no export
                        // overwrites an earlier one.
                        string sNomeBase = item.Exportacao_Nome_Sem_Extensao;
                        string sNomeSemExtensao = sNomeBase;
                        // Worked example with items named "Nota", "Nota", "nota": the first keeps
                        // Nota and the second becomes Nota_2. The third tries "nota", which
                        // clashes with Nota when case is ignored, then "nota_2", which clashes
                        // with Nota_2, and ends as nota_3.
                        for (int i = 2; !nomesUsados.Add(sNomeSemExtensao); i++)
                            sNomeSemExtensao = $"{sNomeBase}_{i}";
                        OpcoesExportacao oExportacao = new OpcoesExportacao();
                        oExportacao.Arquivo_Nome_Sem_Extensao = sNomeSemExtensao;
                        oExportacao.Destino = ExportDestinationType.DiskFile;
                        oExportacao.Caminho = sCaminho;
                        oExportacao.Formato = opcoes.Exportacao_Formato;

                        // The expected path must be built from the same folder, the same name and
                        // an extension matching the format, because the existence check below
                        // relies on it.
                        string sNomeArquivoParcial = Path.Combine(sCaminho, sNomeSemExtensao + opcoes.Exportacao_Extensao);

						eErro = item.CrystalReport.CALTARIX_Exportar(oExportacao);
						// An export that reports no error but leaves no file at the expected path
						// is treated as a failure.
						if (eErro == null && !File.Exists(sNomeArquivoParcial))
						  eErro = new FileNotFoundException(sNomeArquivoParcial);

						if (eErro != null)
						{
                            // Without continue-on-error, the first failure returns immediately.
                            // Files already exported stay on disk and remain listed in
                            // arquivos_final_exportado.
                            if (!bContinuarEmErro)
                                return eErro;

                            qtdErros++;
                            eUltimoErro = eErro;
                            _Reportar_Progresso(eEtapa_Fila.Exportando, sNomeSemExtensao,
                                                iProcessados, iTotalProcessar, eErro);
                        }
						else
						{ 
							arquivos_final_exportado.Add(sNomeArquivoParcial);

							// Parts are kept for merging only when there is more than one item. A
							// single item in a unified mode is handled like a single export and
							// opened directly if the mode displays.
							if (opcoes.Deve_Efetuar_Merge && myPool.Count > 1)
							{ 
								arquivos_temp_gerados.Add(sNomeArquivoParcial);
							}
							else if (opcoes.Deve_Exibir)
							{
								_Exibir(sNomeArquivoParcial, opcoes.Exportacao_Formato);
							}

                            _Reportar_Progresso(eEtapa_Fila.Exportando, sNomeSemExtensao,
                                                iProcessados, iTotalProcessar);
                        }
					}
				}

                // The last error is returned only when every item failed. Worked example: 3 items
                // with 1 failure return null with 2 paths, and the failure is visible only through
                // Progresso.
                if (qtdErros > 0 && qtdErros == iTotalProcessar)
                    return eUltimoErro;

                if (arquivos_temp_gerados.Count > 0)
				{
                    // Unificando is raised before the merge starts, with Atual equal to Total.
                    _Reportar_Progresso(eEtapa_Fila.Unificando, opcoes.Exportacao_Nome_Sem_Extensao, iTotalProcessar, iTotalProcessar);

                    // The list is reset so it ends with only the consolidated file, because _Merge
                    // deletes the parts. If the merge fails, the caller gets an empty list.
                    arquivos_final_exportado = new List<string>();

                    string sArquivoConsolidado;
                    eErro = _Merge(arquivos_temp_gerados, opcoes, out sArquivoConsolidado);
                    if (eErro != null)
                        return eErro;

                    arquivos_final_exportado.Add(sArquivoConsolidado);
                }

                // Crystal viewer mode also ends here, with an empty file list.
                return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>
		/// Joins existing PDF paths into one file named by opcoes. A single valid file is moved to
		/// the final name instead of merged. Returns null or the error, and never throws.
		/// </summary>
		public Exception CALTARIX_Unificar_PDFs(List<string> arquivos, Modo opcoes, out string sArquivo_Final)
		{
			sArquivo_Final = string.Empty;
			try
			{
				// A null list counts as empty, and paths that do not exist are dropped without an
				// error.
				List<string> arquivosValidos = (arquivos ?? new List<string>()).Where(x => File.Exists(x)).ToList();

				if (arquivosValidos.Count == 0)
				{
					return new FileNotFoundException("Nenhum arquivo foi gerado para juntar.");
				}

				if (!System.IO.Directory.Exists(opcoes.Exportacao_Caminho))
				{
					System.IO.Directory.CreateDirectory(opcoes.Exportacao_Caminho);
				}

				if (arquivosValidos.Count == 1)
				{
					sArquivo_Final = Path.Combine(opcoes.Exportacao_Caminho, opcoes.Exportacao_Nome_Com_Extensao);
					// Full paths are compared ignoring case, so a file already at the final path
					// is neither copied onto itself nor deleted.
					if (!string.Equals(Path.GetFullPath(arquivosValidos[0]), Path.GetFullPath(sArquivo_Final), StringComparison.OrdinalIgnoreCase))
					{
						File.Copy(arquivosValidos[0], sArquivo_Final, true);

						try
						{
							File.Delete(arquivosValidos[0]);
						}
						catch
						{
							// arquivo temporário pode ficar; não quebra fluxo
						}
					}

					if (opcoes.Deve_Exibir)
					{
						_Exibir(sArquivo_Final, ExportFormatType.PortableDocFormat);
					}

					return null;
				}
				else
				{
					return _Merge(arquivosValidos, opcoes, out sArquivo_Final);
				}
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>
		/// Merges the PDFs in list order into the folder and name from opcoes, deletes the inputs
		/// and opens the result if the mode displays. Returns null or a FileNotFoundException.
		/// </summary>
		private Exception _Merge(List<string> filesToMerge, Modo opcoes, out string sArquivo_Final)
		{
			// A final name equal to one of the inputs gets a _2, _3, ... suffix, so the save never
			// overwrites a file being merged.
			string sNomeFinal = opcoes.Exportacao_Nome_Sem_Extensao;
			sArquivo_Final = Path.Combine(opcoes.Exportacao_Caminho, sNomeFinal + opcoes.Exportacao_Extensao);
			// Worked example: inputs C:\t\Rel.pdf and C:\t\Rel_2.pdf with final name Rel give
			// Rel_3.pdf. The comparison is on the path strings as built, ignoring case.
			for (int i = 2; filesToMerge.Contains(sArquivo_Final, StringComparer.OrdinalIgnoreCase); i++)
				sArquivo_Final = Path.Combine(opcoes.Exportacao_Caminho, $"{sNomeFinal}_{i}{opcoes.Exportacao_Extensao}");

			using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
			{
				bool loaded = false;
				foreach (string file in filesToMerge)
				{
					if (File.Exists(file))
					{
						if (!loaded)
						{
							// The first existing file becomes the base document and later ones are
							// appended, so pages follow list order; missing paths are skipped.
							processor.LoadDocument(file);
							loaded = true;
						}
						else
						{
							processor.AppendDocument(file);
						}
					}
				}
				processor.SaveDocument(sArquivo_Final);
			}

            // The input files are deleted after the save, including those passed to
            // CALTARIX_Unificar_PDFs. A file that cannot be deleted is left behind without failing
            // the merge.
            foreach (string sEspera in filesToMerge)
            {
                if (System.IO.File.Exists(sEspera))
                {
                    try
                    {
                        System.IO.File.Delete(sEspera);
                    }
                    catch
                    { 
                        // arquivo temporário pode ficar; não quebra fluxo
                    }
                }
            } 

            // The inputs are already deleted when this check runs, so a missing result still
            // leaves them removed.
            if (File.Exists(sArquivo_Final))
			{
				if (opcoes.Deve_Exibir)
				{
					_Exibir(sArquivo_Final, opcoes.Exportacao_Formato);
				}
			}
			else
			{
				return new FileNotFoundException("Arquivo consolidado não encontrado: " + sArquivo_Final);
			}

			return null;
		}

		private void _Exibir(CALTARIXCrystalReports CrystalReport, string Exibicao_Titulo_Janela)
		{
			_Exibir(CrystalReport, string.Empty, ExportFormatType.NoFormat, Exibicao_Titulo_Janela);
		}

		private void _Exibir(string sArquivo_Completo, ExportFormatType Exportacao_Formato)
		{
			_Exibir(null, sArquivo_Completo, Exportacao_Formato, string.Empty);
		}

		/// <summary>
		/// A given report opens in the Crystal viewer. Otherwise a file is opened only when its
		/// format is PDF, and any other format, such as DOCX, shows nothing.
		/// </summary>
		private void _Exibir(CALTARIXCrystalReports CrystalReport, string sArquivo_Completo, ExportFormatType Exportacao_Formato, string Exibicao_Titulo_Janela)
		{
			if (CrystalReport != null)
			{
				CALTARIXFormularios.CALTARIXFormularios caltarixFormularios = new CALTARIXFormularios.CALTARIXFormularios();
				caltarixFormularios.CALTARIX_Exibir_CrystalReports(Exibicao_Titulo_Janela, CrystalReport);
			}
			else
			{
				CALTARIXFormularios.CALTARIXFormularios caltarixFormularios = new CALTARIXFormularios.CALTARIXFormularios();
				if (Exportacao_Formato == ExportFormatType.PortableDocFormat)
				{
					caltarixFormularios.CALTARIX_Abrir_Visualizador_PDF(sArquivo_Completo, false);
				}
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// One queued report, together with the file name used on export and the viewer window
		/// title.
		/// </summary>
		private class PoolItem
		{
			private string myExportacao_Nome_Sem_Extensao = string.Empty;

			public CALTARIXCrystalReports CrystalReport { get; set; }

			public string Exportacao_Nome_Sem_Extensao 
			{ 
				get
				{
					// A blank name falls back to "Relatorio_" plus yyyyMMdd_HHmmss. Two unnamed
					// items read in the same second get the same name; CALTARIX_Processar_Fila adds
					// the suffix that tells their files apart.
					if (myExportacao_Nome_Sem_Extensao.IsNullOrWhiteSpace())
					{
						string sTimeStamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");
						return "Relatorio_" + sTimeStamp;
					}
					else
					{
						return myExportacao_Nome_Sem_Extensao;
					}
				}
				set
				{
					myExportacao_Nome_Sem_Extensao = value;
				}
			}

			public string Exibicao_Titulo_Janela { get; set; }
		}

		/// <summary>
		/// Dados de cada progresso do processamento da fila.
		/// Sempre em ordem crescente (Exportando1, Exportando2, Exportando3, Unificando).
		/// </summary>
		public class Progresso_Fila_EventArgs : System.EventArgs
		{
			public eEtapa_Fila Etapa { get; set; } = eEtapa_Fila.Exportando;

            /// <summary>
            /// True caso não tenha ocorrido erro ao processar essa etapa / documento.
            /// </summary>
            public bool Sucesso { get; set; } = true;

            /// <summary>
            /// Identificação do documento (tipicamente o Exportacao_Nome_Sem_Extensao do PoolItem).
            /// </summary>
            public string Identificacao { get; set; } = string.Empty;

            /// <summary>
            /// Exceção ocorrida na etapa, quando houver.
            /// </summary>
            public Exception Erro { get; set; } = null;

            /// <summary>
            /// Índice (1..Total) do documento atualmente em processamento / processado.
            /// </summary>
            public int Atual { get; set; } = 0;

            /// <summary>
            /// Quantidade total de documentos na fila.
            /// </summary>
            public int Total { get; set; } = 0;
        }

		/// <summary>
		/// Etapas executadas pelo CALTARIXCrystalPool.CALTARIX_Processar_Fila, em ordem crescente de progresso.
		/// </summary>
		public enum eEtapa_Fila
		{
			Exportando = 0,
			Exibindo   = 1,
			Unificando = 2
		}
        
		/// <summary>
		/// Turns one eModo value plus an optional folder and name into the flags, format, extension
		/// and paths that CALTARIX_Processar_Fila and _Merge read.
		/// </summary>
		public class Modo
		{
            public eModo Modo_Renderizacao { get; set; }
			public string Exibicao_Titulo_Janela { get; set; } = "Visualizador de Relatórios";

			public enum eModo
			{
				Exibir_Visualizador_Crystal = 0,
				Exibir_Visualizador_PDF_Unitario = 1,
				Exibir_Visualizador_PDF_Unificado = 2,
				Exibir_Visualizador_DOCX_Unitario = 3,

				Exportar_Modo_PDF_Unitario = 4,
				Exportar_Modo_PDF_Unificado = 5,
				Exportar_Modo_DOCX_Unitario = 6,
			}

            /// <summary>
            /// True for every mode except Exibir_Visualizador_Crystal and
            /// Exibir_Visualizador_DOCX_Unitario.
            /// </summary>
            public bool Deve_Exportar 
			{ 
				get
				{
					return (Modo_Renderizacao == eModo.Exibir_Visualizador_PDF_Unitario ||
						    Modo_Renderizacao == eModo.Exibir_Visualizador_PDF_Unificado ||
						    Modo_Renderizacao == eModo.Exportar_Modo_PDF_Unitario ||
						    Modo_Renderizacao == eModo.Exportar_Modo_PDF_Unificado ||
						    Modo_Renderizacao == eModo.Exportar_Modo_DOCX_Unitario);
				}
			}

            /// <summary>
            /// True for the four Exibir_ modes, values 0 to 3.
            /// </summary>
            public bool Deve_Exibir 
			{ 
				get
				{
					return (Modo_Renderizacao == eModo.Exibir_Visualizador_Crystal ||
						    Modo_Renderizacao == eModo.Exibir_Visualizador_PDF_Unitario ||
						    Modo_Renderizacao == eModo.Exibir_Visualizador_PDF_Unificado ||
						    Modo_Renderizacao == eModo.Exibir_Visualizador_DOCX_Unitario);
				}
			}

			public bool Deve_Efetuar_Merge 
			{ 
				get
				{
					return (Modo_Renderizacao == eModo.Exibir_Visualizador_PDF_Unificado ||
						    Modo_Renderizacao == eModo.Exportar_Modo_PDF_Unificado);
				}
			}

			/// <summary>
			/// PDF modes map to PortableDocFormat and DOCX modes to WordForWindows. Crystal viewer
			/// mode gets NoFormat, which gives an empty extension below.
			/// </summary>
			public ExportFormatType Exportacao_Formato
			{ 
				get
				{
					if (Modo_Renderizacao == eModo.Exibir_Visualizador_PDF_Unitario ||
						Modo_Renderizacao == eModo.Exibir_Visualizador_PDF_Unificado ||
						Modo_Renderizacao == eModo.Exportar_Modo_PDF_Unitario ||
						Modo_Renderizacao == eModo.Exportar_Modo_PDF_Unificado)
					{
						return CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
					}
					else if (Modo_Renderizacao == eModo.Exibir_Visualizador_DOCX_Unitario ||
						Modo_Renderizacao == eModo.Exportar_Modo_DOCX_Unitario)
					{
						return CrystalDecisions.Shared.ExportFormatType.WordForWindows;
					}
					else
					{
						return CrystalDecisions.Shared.ExportFormatType.NoFormat;
					}
				}
			}

			public string Exportacao_Extensao
			{ 
				get
				{
					if (Exportacao_Formato == CrystalDecisions.Shared.ExportFormatType.PortableDocFormat)
					{
						return ".pdf";
					}
					else if (Exportacao_Formato == CrystalDecisions.Shared.ExportFormatType.WordForWindows)
					{
						return ".docx";
					}
					else
					{
						return string.Empty;
					}
				}
			}

			private string myCaminhoExportacao = string.Empty;

			/// <summary>
			/// A blank folder falls back to the system temp path.
			/// </summary>
			public string Exportacao_Caminho
            {
				get
				{
					if (myCaminhoExportacao.IsNullOrWhiteSpace())
					{
						return System.IO.Path.GetTempPath();
					}
					else
					{
						return myCaminhoExportacao;
					}
				}
				set
				{
					myCaminhoExportacao = value;
				}
			}

			private string myExportacao_Nome_Sem_Extensao = string.Empty;
			/// <summary>
			/// A blank name yields "Relatorio_" plus yyyyMMdd_HHmmss, computed again on every read.
			/// </summary>
			public string Exportacao_Nome_Sem_Extensao
			{
				get
				{
					if (myExportacao_Nome_Sem_Extensao.IsNullOrWhiteSpace())
					{
						string sTimeStamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");
						return "Relatorio_" + sTimeStamp;
					}
					else
					{
						return myExportacao_Nome_Sem_Extensao;
					}
				}
				set
				{
					myExportacao_Nome_Sem_Extensao = value;
				}
			}

			/// <summary>
			/// Used as the final file name when CALTARIX_Unificar_PDFs moves a single file.
			/// </summary>
			public string Exportacao_Nome_Com_Extensao
            {
				get
				{
					return Exportacao_Nome_Sem_Extensao + Exportacao_Extensao;
				}
			}
		}
	}
}
