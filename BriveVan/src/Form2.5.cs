/*
 * Turns DANFSe HTML into PDF bytes in two independent ways. The first loads the HTML into a
 * DevExpress RichEdit document server, sets every section to A4 portrait with 8 mm margins,
 * stretches the complementary-information table to the foot of the page and exports the result.
 * The second writes the HTML to a temporary folder, runs headless Microsoft Edge to print it, and
 * waits for the file to be complete. The file also holds a class for complementary data and the
 * HTML builder's entry point with its inline style fragments and CSS. Gerar sets a thread-static
 * layout flag only while Gerar_Html runs and clears it afterwards.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq;

using Microsoft.Win32;

using CrystalDecisions.CrystalReports.Engine;

using CALTARIX;
using CALTARIX.Excessoes;
using CALTARIX.Fiscal.NFe;

using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;

namespace BriveVan
{
	public partial class Form2 : Form
	{
		// ---------------------------------------------------------------
		// DevExpress RichEdit PDF - Teste
		// ---------------------------------------------------------------
		private static class DANFSe_Pdf_DevExpress_Teste
		{
			/// <summary>
			/// Used for all four page margins in Gerar_Pdf, and again in Esticar_Ate_O_Pe to turn
			/// the page-area top offset into a layout-units-per-millimetre scale.
			/// </summary>
			private const float MARGEM_MM = 8F; // 0,8 cm nas 4 margens
			// Texto da caixa "INFORMAÇÕES COMPLEMENTARES" que recebe o enchimento vertical.
			private const string TEXTO_INFORMACOES = "INFORMAÇÕES COMPLEMENTARES";

			// Estica a caixa "Informações complementares" até o rodapé da página.
			// Se o ajuste fizer o documento passar de uma página, a altura da linha
			// deixa de ser fixa.
			private static void Esticar_Ate_O_Pe(DevExpress.XtraRichEdit.API.Native.Document objDocumento, DevExpress.XtraRichEdit.API.Layout.DocumentLayout objLayout)
			{
				// Shrinks the document's last paragraph to a 1 pt font with exact 0.5 spacing and
				// no spacing before or after. This keeps the trailing paragraph after the tables
				// from taking height that would push the layout onto a second page.
				DevExpress.XtraRichEdit.API.Native.Paragraph objParagrafoFinal = objDocumento.Paragraphs[objDocumento.Paragraphs.Count - 1];
				DevExpress.XtraRichEdit.API.Native.CharacterProperties objFonte_Final = objDocumento.BeginUpdateCharacters(objParagrafoFinal.Range);
				objFonte_Final.FontSize = 1;
				objDocumento.EndUpdateCharacters(objFonte_Final);

				DevExpress.XtraRichEdit.API.Native.ParagraphProperties objParagrafo_Final = objDocumento.BeginUpdateParagraphs(objParagrafoFinal.Range);
				objParagrafo_Final.SpacingBefore = 0;
				objParagrafo_Final.SpacingAfter = 0;
				objParagrafo_Final.LineSpacingType = DevExpress.XtraRichEdit.API.Native.ParagraphLineSpacing.Exactly;
				objParagrafo_Final.LineSpacing = 0.5F;
				objDocumento.EndUpdateParagraphs(objParagrafo_Final);

				// A tabela de topo é a primeira tabela sem aninhamento; a tabela das
				// informações é a primeira tabela aninhada cujo texto contém o título da seção.
				DevExpress.XtraRichEdit.API.Native.Table objTabela_Topo = null;
				// Both references stay null unless a matching table is found; any missing one ends
				// the method with the document untouched.
				DevExpress.XtraRichEdit.API.Native.Table objTabela_Puts = null;
				foreach (DevExpress.XtraRichEdit.API.Native.Table objTabela in objDocumento.Tables)
				{
					// Only the first top-level table is taken; later top-level tables fall through
					// to the nested-table test.
					if (objTabela.NestingLevel == 0 && objTabela_Topo == null)
					{
						objTabela_Topo = objTabela;
						continue;
					}
					if (objTabela.NestingLevel > 0 && objTabela_Puts == null && objDocumento.GetText(objTabela.Range).Contains(TEXTO_INFORMACOES))
					{
						objTabela_Puts = objTabela;
					}
				}
				// Stretching is only attempted when the layout currently fits on exactly one page.
				if (objTabela_Topo == null || objTabela_Puts == null || objLayout.GetPageCount() != 1)
				{
					return;
				}

				// The layout table is found by the document position where the top table starts;
				// its first row and first cell are required because the nested table is searched
				// only there.
				DevExpress.XtraRichEdit.API.Layout.LayoutTable objTabela_Topo_Layout = objLayout.GetElement<DevExpress.XtraRichEdit.API.Layout.LayoutTable>(objTabela_Topo.Range.Start);
				if (objTabela_Topo_Layout == null || objTabela_Topo_Layout.TableRows.Count == 0 || objTabela_Topo_Layout.TableRows[0].TableCells.Count == 0)
				{
					return;
				}
				DevExpress.XtraRichEdit.API.Layout.LayoutTable objTabela_Puts_Layout = null;
				// Layout and document tables are matched by start position, since the layout
				// objects are separate from the document API objects.
				foreach (DevExpress.XtraRichEdit.API.Layout.LayoutTable objTabela_Aninhada in objTabela_Topo_Layout.TableRows[0].TableCells[0].NestedTables)
				{
					if (objTabela_Aninhada.Range.Start == objTabela_Puts.Range.Start.ToInt())
					{
						objTabela_Puts_Layout = objTabela_Aninhada;
						break;
					}
				}
				if (objTabela_Puts_Layout == null)
				{
					return;
				}

				System.Drawing.Rectangle objBounds_Pagina = objLayout.GetPage(0).PageAreas[0].Bounds;
				// iSobra is the free space, in layout units, between the bottom of the top table
				// and the bottom of the page's text area.
				int iSobra = objBounds_Pagina.Bottom - objTabela_Topo_Layout.Bounds.Bottom;
				if (iSobra <= 0)
				{
					return; // o Topo já ultrapassa a área de texto.
				}

				// The page area's top edge sits at the top margin, which Gerar_Pdf set to
				// MARGEM_MM, so dividing by 8 gives layout units per millimetre; the fixed value
				// is used when the top is zero.
				float fPoi = objBounds_Pagina.Top > 0 ? objBounds_Pagina.Top / MARGEM_MM : 56.692913F;
				// The row's new height in millimetres is the table's current height plus the free
				// space, converted by fPoi, minus 1.5. With fPoi = 10, a height of 200 and iSobra
				// = 300, that gives 500 / 10 - 1.5 = 48.5 mm.
				float fAltura_Adicional = (objTabela_Puts_Layout.Bounds.Height + iSobra) / fPoi - 1.5F;
				DevExpress.XtraRichEdit.API.Native.TableRow objLinha_Puts = objTabela_Puts.FirstRow;
				// An exact height forces the row to fill the space even when its text is shorter.
				objLinha_Puts.HeightType = DevExpress.XtraRichEdit.API.Native.HeightType.Exact;
				objLinha_Puts.Height = fAltura_Adicional;
				if (objLayout.GetPageCount() > 1)
				{
					objLinha_Puts.HeightType = DevExpress.XtraRichEdit.API.Native.HeightType.AtLeast;
				}
			}

			/// <summary>
			/// Throws when the HTML is null, empty or whitespace; otherwise returns the whole PDF
			/// as a byte array.
			/// </summary>
			public static byte[] Gerar_Pdf(string sHtml)
			{
				if (string.IsNullOrWhiteSpace(sHtml)) { throw new Exception("HTML do DANFSe não informado."); }

				// Removes the toolbar div up to its closing button and div so that it does not
				// appear in the PDF. The match is non-greedy, and Singleline lets it span line
				// breaks.
				string sHtml_Limpo = Regex.Replace(sHtml, @"<div class=""toolbar"">.*?</button></div>", string.Empty, RegexOptions.Singleline);

				using (DevExpress.XtraRichEdit.RichEditDocumentServer objRich = new DevExpress.XtraRichEdit.RichEditDocumentServer())
				{
					using (MemoryStream objStream_Html = new MemoryStream(Encoding.UTF8.GetBytes(sHtml_Limpo)))
					{
						objRich.LoadDocument(objStream_Html, DevExpress.XtraRichEdit.DocumentFormat.Html);
					}

					// Switching to millimetres before setting margins and calling Esticar_Ate_O_Pe
					// makes the 8 margin values and the row height mean millimetres.
					objRich.Document.Unit = DevExpress.Office.DocumentUnit.Millimeter;

					// Each section gets the same A4 portrait page and margins, so multi-section
					// HTML is laid out the same way throughout.
					foreach (DevExpress.XtraRichEdit.API.Native.Section objSecao in objRich.Document.Sections)
					{
						objSecao.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
						objSecao.Page.Landscape = false;
						objSecao.Margins.Left = MARGEM_MM;  // 0,8 cm em cada margem
						objSecao.Margins.Right = MARGEM_MM;
						objSecao.Margins.Top = MARGEM_MM;
						objSecao.Margins.Bottom = MARGEM_MM;
					}

					// Falha não prevista de medição/edição no DevExpress: devolve o PDF
					// sem o ajuste vertical em vez de derrubar a nota sem nenhum PDF.
					try { Esticar_Ate_O_Pe(objRich.Document, objRich.DocumentLayout); }
					catch { }

					// The PDF is exported only after the layout adjustment, so it reflects the
					// stretched row whenever that step succeeded.
					using (MemoryStream objStream_Saida = new MemoryStream())
					{
						objRich.ExportToPdf(objStream_Saida);

						return objStream_Saida.ToArray();
					}
				}
			}
		}

		// ---------------------------------------------------------------
		// Microsoft Edge Headless - Teste
		// ---------------------------------------------------------------
		// Renderiza o DANFSe com o Microsoft Edge em modo headless.
		private static class DANFSe_Pdf_Teste
		{
			/// <summary>
			/// A single 60-second budget covers both the wait for Edge to exit and the later
			/// polling for a finished file, because the stopwatch starts before the process.
			/// </summary>
			private const int TEMPO_LIMITE_MS = 60000;

			// Espera o PDF ficar completo (no máximo o TEMPO_LIMITE_MS): o Edge pode
			// encerrar após terminar de gravar, e o arquivo parcial não serve.
			public static byte[] Gerar_Pdf(string sHtml)
			{
				if (string.IsNullOrWhiteSpace(sHtml)) { throw new Exception("HTML do DANFSe não informado."); }

				string sEdge = Caminho_Edge();
				if (sEdge == string.Empty) { throw new Exception("Microsoft Edge não encontrado nesta máquina: necessário para gerar o PDF do DANFSe."); }

				// A new GUID-named folder per call keeps concurrent calls from sharing the HTML,
				// the PDF or the browser profile.
				string sDiretorio = Path.Combine(Path.GetTempPath(), "DANFSe_" + Guid.NewGuid().ToString("N"));
				string sArquivo_Html = Path.Combine(sDiretorio, "danfse.html");
				string sArquivo_Pdf = Path.Combine(sDiretorio, "danfse.pdf");
				string sPerfil = Path.Combine(sDiretorio, "perfil"); // perfil isolado: não conversa com o Edge aberto pelo usuário

				try
				{
					Directory.CreateDirectory(sDiretorio);
					// Writes UTF-8 with a byte-order mark so Edge reads accented characters
					// correctly from the local file.
					File.WriteAllText(sArquivo_Html, sHtml, new UTF8Encoding(true));

					ProcessStartInfo objStart = new ProcessStartInfo();
					objStart.FileName = sEdge;
					// Paths are quoted so spaces in the temp path survive. The HTML is passed as a
					// file URI from Uri.AbsoluteUri, and --print-to-pdf names the output file.
					objStart.Arguments = "--headless --disable-gpu --no-first-run --no-default-browser-check"
						+ " --disable-extensions --do-not-de-elevate --no-pdf-header-footer --print-to-pdf-no-header"
						+ " --user-data-dir=\"" + sPerfil + "\" --print-to-pdf=\"" + sArquivo_Pdf + "\""
						+ " \"" + new Uri(sArquivo_Html).AbsoluteUri + "\"";
					objStart.UseShellExecute = false;
					objStart.CreateNoWindow = true;
					objStart.WindowStyle = ProcessWindowStyle.Hidden;
					objStart.RedirectStandardError = true;

					Stopwatch objRelogio = Stopwatch.StartNew();
					int iExitCode;
					string sSaida_Erro;
					// Standard error is read asynchronously before waiting; this keeps Edge from
					// blocking on a full pipe while this thread sits in WaitForExit.
					using (Process objProcesso = Process.Start(objStart))
					{
						Task<string> objTask_Erro = objProcesso.StandardError.ReadToEndAsync();
						// On timeout the process is killed if possible and an exception is thrown;
						// the finally block still deletes the temporary folder.
						if (!objProcesso.WaitForExit(TEMPO_LIMITE_MS))
						{
							try { objProcesso.Kill(); }
							catch { }
							throw new Exception("O Edge não terminou de gerar o PDF do DANFSe em " + (TEMPO_LIMITE_MS / 1000) + " segundos.");
						}
						iExitCode = objProcesso.ExitCode;
						// Waits at most five seconds for the error text; if it is not ready, the
						// message later omits it.
						sSaida_Erro = objTask_Erro.Wait(5000) ? objTask_Erro.Result.Trim() : string.Empty;
					}

					// O Edge pode encerrar após terminar de gravar: aguarda o arquivo ficar completo.
					while (!Pdf_Pronto(sArquivo_Pdf) && objRelogio.ElapsedMilliseconds < TEMPO_LIMITE_MS)
					{
						Thread.Sleep(200);
					}

					if (!Pdf_Pronto(sArquivo_Pdf))
					{
						// The message carries Edge's exit code, plus its trimmed standard error on
						// a new line when there is any.
						throw new Exception("O Edge não gerou o PDF do DANFSe (código de saída " + iExitCode + ")." + (sSaida_Erro != string.Empty ? Environment.NewLine + sSaida_Erro : string.Empty));
					}

					return File.ReadAllBytes(sArquivo_Pdf);
				}
				finally
				{
					// Deletes the folder, including the profile and both files, on success and on
					// failure; errors during deletion are ignored.
					try { Directory.Delete(sDiretorio, true); } catch { }
				}
			}

			// Pronto = existe, tem conteúdo e pode ser aberto sem compartilhamento de escrita
			// (o arquivo fica bloqueado pelo Edge enquanto ainda grava).
			private static bool Pdf_Pronto(string sArquivo)
			{
				// A missing or zero-length file counts as not ready without trying to open it.
				if (!File.Exists(sArquivo) || new FileInfo(sArquivo).Length == 0) { return false; }
				try
				{
					// Opening with FileShare.None throws IOException while any other handle is
					// open on the file, which is taken as "still being written".
					using (File.Open(sArquivo, FileMode.Open, FileAccess.Read, FileShare.None)) { }
					return true;
				}
				catch (IOException)
				{
					return false;
				}
			}

			private static string Caminho_Edge()
			{
				// Checks the App Paths registration for msedge.exe under HKLM first, then HKCU. A
				// missing key, an empty value, a path that no longer exists or any registry error
				// moves on to the next root.
				RegistryKey[] arrRaiz = new RegistryKey[] { Registry.LocalMachine, Registry.CurrentUser };
				foreach (RegistryKey objRaiz in arrRaiz)
				{
					try
					{
						using (RegistryKey objChave = objRaiz.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\msedge.exe"))
						{
							string sCaminho = (objChave == null) ? null : objChave.GetValue(string.Empty) as string;
							if (!string.IsNullOrWhiteSpace(sCaminho) && File.Exists(sCaminho)) { return sCaminho; }
						}
					}
					catch { }
				}

				// Fallback install folders, tried in this order; any folder the system cannot
				// resolve is skipped.
				string[] arrCandidatos = new string[]
				{
					Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
					Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
					Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
				};
				foreach (string sBase in arrCandidatos)
				{
					if (string.IsNullOrWhiteSpace(sBase)) { continue; }
					string sCaminho = Path.Combine(sBase, @"Microsoft\Edge\Application\msedge.exe");
					if (File.Exists(sCaminho)) { return sCaminho; }
				}

				// An empty string means Edge was not found; Gerar_Pdf checks for it and throws.
				return string.Empty;
			}
		}

		// ---------------------------------------------------------------
		// Dados complementares que NÃO vêm do XML da NFS-e.
		// ---------------------------------------------------------------
		private class DANFSe_Complemento
		{
			/// <summary>
			/// String fields start empty rather than null and decimals start at zero, so unset
			/// values need no null checks.
			/// </summary>
			public string Telefone_Prestador = string.Empty;
			public decimal PIS_Apuracao;
			public decimal COFINS_Apuracao;
			public string Telefone_Tomador = string.Empty;
			public string IM_Tomador = string.Empty;
			public string Municipio_Tomador = string.Empty;
			public string Historico_Nota = string.Empty;
		}

		// ---------------------------------------------------------------
		// NFS-e Nacional (layout oficial) → HTML A4 retrato.
		// ---------------------------------------------------------------
		private static partial class DANFSe_Html_Teste
		{
			// [ThreadStatic] volta a false em qualquer thread que não definiu o valor
			[ThreadStatic]
			private static bool bTabela;

			private const string URL_CONSULTA = "https://www.nfse.gov.br/ConsultaPublica/?tpc=1&chave=";

			// Estilos reutilizáveis: legenda tiny (6pt) em bold + valor em 7pt.
			private const string T_ROTULO = "font-family:Arial;font-size:6pt;font-weight:bold";
			/// <summary>
			/// The value style is paired with the label style above: 6 pt bold labels over 7 pt
			/// values.
			/// </summary>
			private const string T_VALOR = "font-family:Arial;font-size:7pt";
			private const string T_CELULA = "padding:1px 5px";
			/// <summary>
			/// Opens a full-width, one-row table with collapsed borders and a black bottom border;
			/// T_LINHA_FIM closes it.
			/// </summary>
			private const string T_LINHA_INICIO = "<table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\" style=\"border-collapse:collapse;border-bottom:1px solid #000\"><tr>";
			/// <summary>
			/// The same one-row table without the bottom border, for rows that must not draw a
			/// separator.
			/// </summary>
			private const string T_LINHA_INICIO_SEM_BORDA = "<table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\" style=\"border-collapse:collapse\"><tr>";
			/// <summary>
			/// Closes the row and table opened by either of the two start fragments.
			/// </summary>
			private const string T_LINHA_FIM = "</tr></table>";

			// A4 retrato: 210mm x 297mm. Estilos compactados para caber em 1 página.
			private const string CSS = @"*{box-sizing:border-box}
    body.danfse-page{margin:0;background:#e9eef1;color:#000;font-family:Arial,Helvetica,sans-serif}
    .toolbar{position:sticky;top:0;z-index:5;display:flex;align-items:center;justify-content:space-between;gap:16px;padding:10px 5%;background:#112b39;color:#fff;font-size:13px}
    .toolbar button{background:#19856a;color:#fff;border:0;border-radius:6px;padding:8px 16px;font:600 13px Arial,sans-serif;cursor:pointer}
    .sheet-wrap{overflow-x:auto;padding:20px 12px}
    .danfse{position:relative;width:194mm;min-height:279mm;margin:0 auto;background:#fff;border:1px solid #000;display:flex;flex-direction:column;font-size:7.3pt;line-height:1.2;overflow:hidden;box-shadow:0 2px 14px rgba(0,0,0,.15)}
    .danfse b{display:block;font-size:6.3pt;font-weight:700}
    .danfse b.inline{display:inline}
    .danfse span{display:block;overflow-wrap:anywhere}
    .danfse .pre{white-space:pre-wrap}
    .top{display:grid;grid-template-columns:1fr 1.2fr 1fr;align-items:center;padding:1.5mm 2.2mm;border-bottom:1px solid #000;min-height:12mm}
    .brand{display:flex;align-items:center;gap:2mm}
    .brand strong{font-size:17pt;font-weight:800;letter-spacing:-.5px;color:#1e5aa0}
    .brand small{font-size:6.5pt;color:#555;line-height:1.15}
    .brand img.logo{display:block;max-height:16mm;max-width:55mm;object-fit:contain}
    .danfse strong.hist{font-weight:700}
    .title{text-align:center}.title strong{display:block;font-size:10pt}.title span{font-size:9pt;font-weight:700}
    .muni span{font-size:9pt}.muni small{display:block;font-size:6.5pt}
    .row{display:grid;grid-template-columns:repeat(4,minmax(0,1fr));border-bottom:1px solid #000}
    .row.key{display:block;padding:.6mm 2.2mm;border-bottom:0}.row.key span{font-size:7.8pt}
    .f{padding:.5mm 2.2mm;min-height:6mm}
    .span2{grid-column:span 2}.span3{grid-column:span 3}
    .head{background:#e3e3e3}.head b{font-size:7.5pt}
    .shade{background:#ececec}
    .row.center{display:block;text-align:center;font-size:7pt;padding:.4mm 0}
    .row.text{display:block;padding:1mm 2.5mm}
    .row.info{display:block;padding:1mm 2.5mm;border-bottom:0}.row.info b{font-size:7.5pt}
    .ident{display:grid;grid-template-columns:3fr 1fr;border-bottom:1px solid #000}
    .ident-fields .row{grid-template-columns:repeat(3,minmax(0,1fr));border-bottom:0}
    .qr{display:flex;flex-direction:column;align-items:center;justify-content:flex-start;padding:1mm 2mm 1mm 1mm}
    .qr img.qrimg{display:block;width:24mm;height:24mm;image-rendering:pixelated}
    .qr p{font-size:5.8pt;margin:.6mm 0 0;line-height:1.15}
    .grow{flex:1}
    .stub{display:grid;grid-template-columns:1fr 1fr 1.6fr;border:1px solid #000;margin:2mm;min-height:9mm}
    .stub>div{padding:1mm 2mm;border-right:1px solid #000}.stub>div:last-child{border-right:0}
    @page{size:A4;margin:8mm}
    @media print{
      body.danfse-page{background:#fff}
      .toolbar{display:none}
      .sheet-wrap{padding:0;overflow:visible}
      .danfse{box-shadow:none;margin:0;min-height:0;height:280mm}
      .head,.shade{-webkit-print-color-adjust:exact;print-color-adjust:exact}
    }";

			/// <summary>
			/// Stores bLayout_Tabela in the thread-static bTabela only while Gerar_Html runs. The
			/// finally block resets it to false even when generation throws, so a later call on the
			/// same thread never inherits a stale true.
			/// </summary>
			public static string Gerar(string sXml_NFSe, byte[] arrLogo = null, Form2.DANFSe_Complemento objComplemento = null, bool bLayout_Tabela = false)
			{
				bTabela = bLayout_Tabela;
				try
				{
					return Gerar_Html(sXml_NFSe, arrLogo, objComplemento);
				}
				finally
				{
					bTabela = false;
				}
			}
		}
	}
}
