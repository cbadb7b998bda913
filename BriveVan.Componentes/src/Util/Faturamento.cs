/*
 * Files, renders and distributes the outputs of outgoing fiscal notes in Fiscal_Document_Out.
 * DFe_Preparar_Anexos stores a note's XML and PDF in the configured repository as
 * Fiscal_Document_Out_Anexos rows, then exports bank slips by series option, and the e-mail batch
 * links those rows and slip files to saved e-mails. Printing methods queue one Crystal report per
 * note in a CALTARIXCrystalPool, process the queue, and merge file lists through _Unificar. Entry
 * points mostly own a ConexaoSqlClient that they close in finally, and they return an Exception,
 * with null meaning success. Intermediate files go under Path.GetTempPath, often in per-call GUID
 * folders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.Util.DANFSe;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using DevExpress.XtraPrinting.BarCode;

namespace BriveVan.Componentes.Util
{
	/// <summary>
	/// The class keeps no fields. Methods share work only through the ConexaoSqlClient they pass
	/// along, the database rows they write and the files they leave in the temp folder.
	/// </summary>
	public static class Faturamento
	{
      /// <summary>
      /// Same as the three-argument overload, but the flag telling whether the document PDF was
      /// merged into the exported slip file is discarded.
      /// </summary>
      public static Exception DFe_Preparar_Anexos(int fiou_id, out List<string> arquivos_boleto_exportados)
      {  //
         return DFe_Preparar_Anexos(fiou_id, out arquivos_boleto_exportados, out _);
      }  //

      /// <summary>
      /// Returns null on success, otherwise the first failure met. arquivos_boleto_exportados then
      /// lists the slip PDFs to attach. bDocumento_Incluido is true only when the Tudo_Junto option
      /// merged the note's own PDF into that file, which
      /// Montar_Email_DFE_SENDMAIL_Email_Distribuicao_XML uses to leave the repository PDF out of
      /// the e-mail. The steps run in a fixed order: resolve the repository, load the note, file
      /// attachments by model, then export slips. A failing step stops every later one.
      /// </summary>
      public static Exception DFe_Preparar_Anexos(int fiou_id, out List<string> arquivos_boleto_exportados, out bool bDocumento_Incluido)
      {  //
         // retorno carries the first failure from the attachment and slip steps; if it stays null
         // through all of them, the method has succeeded.
         Exception retorno = null;
         // The outputs get an empty list and false up front, so every return path leaves them
         // assigned, including the early returns and the catch.
         arquivos_boleto_exportados = new List<string>();
         bDocumento_Incluido = false;
         ConexaoSqlClient objConexao = null;
         try
         {  //
            // This connection is opened once and passed to every helper below, so they all share
            // it. The finally block closes it whether the method returns normally, returns early
            // or leaves through the catch.
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            //
            string sUnidade_Repositorio = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_NFP_CABEC", "").Valor;
            // The parameter holds a repository ID, not a path. When it is set, it is swapped for
            // the loaded repository's Unidade_Completa, and an ID that fails to load turns it
            // empty. A missing parameter and a bad ID therefore both end in the configuration
            // error returned next.
            if (!sUnidade_Repositorio.IsNullOrWhiteSpace())
            {  //
               clsRepositorio_Local repositorio = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, objConexao);
               repositorio.ID = sUnidade_Repositorio;
               if (repositorio.Carregar()) sUnidade_Repositorio = repositorio.Unidade_Completa; else sUnidade_Repositorio = string.Empty;
            }  //
            //
            if (sUnidade_Repositorio.IsNullOrWhiteSpace()) return new Exception($"A entidade Nota Fiscal Própria não possui estrutura de anexos configurada. Verifique o parâmetro ERP_REPOS_ANEXO_NFP_CABEC");
            //
            clsNota_Fiscal_Propria nota = new clsNota_Fiscal_Propria(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            nota.ID = fiou_id;
            // After loading, the series model picks the attachment routine. Models 55 and 65 share
            // the XML routine, which adds a DANFE PDF only for 55, and NFSE notes get attachments
            // only under the DSF_v203 standard. Any other model or NFSE standard leaves retorno
            // null, so no attachment rows are created here and processing goes straight to the
            // slips.
            if (!nota.Carregar()) return new Exception($"Não foi possível carregar a Nota Fiscal Própria de ID {fiou_id}");
            //
            if (nota.Serie_Fiscal.Modelo_ID == "55" || nota.Serie_Fiscal.Modelo_ID == "65")
               retorno = _DFe_Preparar_Anexos_MOD_55_65(objConexao, sUnidade_Repositorio, nota);
            else if (nota.Serie_Fiscal.Modelo_ID == "NFSE")
            {  //
               // Padrao_NFSE is compared exactly here, so a value with other casing or padding
               // does not take this branch, whereas _Exportar_Documento_PDF trims and upper-cases
               // its standard before comparing.
               if (nota.Serie_Fiscal.Padrao_NFSE == "DSF_v203") 
                  retorno = _DFe_Preparar_Anexos_DSF_v203(objConexao, sUnidade_Repositorio, nota);
            }  //
            //
            if (retorno == null)
            {  //
               // The print option is read alongside the e-mail option, but only the e-mail option
               // steers what happens below.
               eBoletos_Impressao iBoletos_Impressao;
               eBoletos_Email iBoletos_Email;
               // Pegar_Opcoes_Boletos returns null even when the series has no option columns or
               // the note has no series row; in those cases both outputs stay Nao_Definido.
               retorno = Pegar_Opcoes_Boletos(objConexao, fiou_id, out iBoletos_Impressao, out iBoletos_Email);
               if (retorno == null)
               {  //
                  // An unset e-mail option falls back to Boletos_A_Parte, so a note whose series
                  // says nothing still gets its slips merged into one separate PDF. Only an
                  // explicit Sem_Boletos skips them.
                  if (iBoletos_Email == eBoletos_Email.Nao_Definido) iBoletos_Email = eBoletos_Email.Boletos_A_Parte;
                  string sArquivo_Documento = string.Empty;
                  // The note's own PDF is rendered only for Tudo_Junto, so that it can be placed
                  // in front of the slips. For every other option sArquivo_Documento stays empty,
                  // and DFe_Exportar_Boletos_Email merges the slips alone.
                  if (iBoletos_Email == eBoletos_Email.Tudo_Junto)
                     retorno = _Exportar_Documento_PDF(fiou_id, nota.Serie_Fiscal.Modelo_ID, nota.Serie_Fiscal.Padrao_NFSE, out sArquivo_Documento);
                  // If rendering the document fails, the slip export is skipped and that failure
                  // is returned as it is.
                  if (retorno == null)
                     retorno = DFe_Exportar_Boletos_Email(objConexao, fiou_id, iBoletos_Email, sArquivo_Documento, out arquivos_boleto_exportados, out bDocumento_Incluido);
               }  //
            }  //
         }  //
         catch (Exception ex)
         {  //
            // Failures from any step come back as the return value instead of propagating. This
            // includes exceptions thrown further down by Gravar_Xml_Temporario and
            // Gravar_URL_Temporario.
            return ex;
         }  //
         finally
         {  //
            // Closing only when the connection exists and is Open lets this run after an early
            // return, and also after the constructor failed and left objConexao null.
            if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
         }  //
         //
         return retorno;
      }  //

      /// <summary>
      /// Files the XML of a model 55 or 65 note, plus a rendered DANFE for model 55, in the folder
      /// &lt;unit&gt;ANEXOS\NOTA FISCAL PROPRIA\&lt;fiou_id&gt;\, and records each file as an
      /// attachment row. Rows are keyed by note id, the XML file name without extension, and the
      /// extension: a stored name of NF100.xml gives the keys NF100/.xml and NF100/.pdf.
      /// Montar_Email_DFE_SENDMAIL_Email_Distribuicao_XML later filters on the same base name. An
      /// existing key skips that file, so repeated calls do not upload it twice.
      /// </summary>
      static Exception _DFe_Preparar_Anexos_MOD_55_65(ConexaoSqlClient objConexao, string sUnidade_Repositorio, clsNota_Fiscal_Propria nota)
      {  //
         //
         DataSet dstRetorno = objConexao.Carregar_DataSet("SELECT ISNULL(fiou_nfe_xml_filename, '') AS fiou_nfe_xml_filename, ISNULL(fiou_nfe_xml, '') AS fiou_nfe_xml " +
                                                         $"FROM Fiscal_Document_Out WHERE fiou_id = {nota.ID}");
         // Both columns are wrapped in ISNULL, so emptiness is tested on the next check as blank
         // text rather than as DBNull.
         if (dstRetorno.Tables.Count == 0 || dstRetorno.Tables[0].Rows.Count == 0) return new Exception($"Não foi possível localizar a Nota Fiscal Própria. Registro não encontrado para fiou_id = {nota.ID}");
         //
         DataRow drNota = dstRetorno.Tables[0].Rows[0];
         //
         if (drNota["fiou_nfe_xml"].ToString().IsNullOrWhiteSpace() || drNota["fiou_nfe_xml_filename"].ToString().IsNullOrWhiteSpace()) return new Exception("Não foi possível localizar o XML da nota. Verifique os campos fiou_nfe_xml e fiou_nfe_xml_filename");
         //
         string sRepositorio_Caminho_Completo = $"{sUnidade_Repositorio}{"ANEXOS\\NOTA FISCAL PROPRIA\\"}{nota.ID}\\";
         //
         string sNome_Arquivo_Xml = drNota["fiou_nfe_xml_filename"].ToString();
         // Path.GetFileNameWithoutExtension drops only the last extension, so NF100-procNFe.xml
         // gives NF100-procNFe as the attachment key.
         string sNome_Arquivo_Sem_Extensao = Path.GetFileNameWithoutExtension(sNome_Arquivo_Xml);
         //
         #region XML
         //
         if (!_Anexo_Existe(objConexao, nota.ID, sNome_Arquivo_Sem_Extensao, ".xml"))
         {  //
            // This XML block runs only when no .xml row exists for this key. The stored text is
            // written to a temp file named after fiou_nfe_xml_filename and then uploaded through
            // _Anexar_Arquivo.
            string sArquivo_Temporario_XML;
            // Gravar_Xml_Temporario returns some failures and throws others, such as blank
            // content. A throw here skips this wrapping message and reaches the catch in
            // DFe_Preparar_Anexos.
            Exception ex = Gravar_Xml_Temporario(drNota, "fiou_nfe_xml", sNome_Arquivo_Xml, out sArquivo_Temporario_XML);
            if (ex != null) return new Exception($"Não foi possível salvar o XML da nota em um caminho temporário. Detalhes: {ex.Message}");
            //
            ex = _Anexar_Arquivo(objConexao, nota, sArquivo_Temporario_XML, sRepositorio_Caminho_Completo, sNome_Arquivo_Sem_Extensao, ".xml");
            if (ex is not null) return ex;
         }  //
         //
         #endregion XML
         //
         #region DANFE
         if (nota.Serie_Fiscal.Modelo_ID == "55")
         {  //
            if (!_Anexo_Existe(objConexao, nota.ID, sNome_Arquivo_Sem_Extensao, ".pdf"))
            {  //
               // The DANFE block runs for model 55 only, and only when no .pdf row exists. The
               // report is exported into a fresh GUID-named temp folder, so its output can be
               // found and renamed without clashing with other runs.
               string sCaminho_Temporario   = Path.Combine(Path.GetTempPath(), $"Anexo_DANFE_{Guid.NewGuid():N}");
               Directory.CreateDirectory(sCaminho_Temporario);
               //
               CALTARIXCrystalPool.Modo objModo = new CALTARIXCrystalPool.Modo();
               // Unitary PDF export with Exportacao_Caminho set makes DFe_NFe_Imprimir_DANFE write
               // files to that folder instead of displaying them; their paths are read back from
               // arquivos_pdfs_gerados.
               objModo.Modo_Renderizacao = CALTARIXCrystalPool.Modo.eModo.Exportar_Modo_PDF_Unitario;
               objModo.Exportacao_Caminho = sCaminho_Temporario;
               //
               Exception ex = DFe_NFe_Imprimir_DANFE(nota.ID, objModo, out List<string> arquivos_pdfs_gerados, null, false);
               if (ex != null) return new Exception($"Não foi possível gerar o DANFE da NF-e. Detalhes: {ex.Message}");
               //
               string sPDF_Gerado   = (arquivos_pdfs_gerados ?? new List<string>()).FirstOrDefault(x => File.Exists(x));
               // The first listed path that exists on disk is taken. A null or empty list, or a
               // list whose files do not exist, counts as no DANFE produced.
               if (sPDF_Gerado is null) return new Exception("O DANFE da NF-e não foi gerado.");
               //
               string sPDF_Renomeado   = Path.Combine(sCaminho_Temporario, $"{sNome_Arquivo_Sem_Extensao}.pdf");
               // Whatever name the export produced, the file is renamed to the XML's base name, so
               // the .pdf row shares the XML's key. The full-path comparison keeps File.Move from
               // being called with the file onto itself when the names already match.
               if (!string.Equals(Path.GetFullPath(sPDF_Gerado), Path.GetFullPath(sPDF_Renomeado), StringComparison.OrdinalIgnoreCase)) File.Move(sPDF_Gerado, sPDF_Renomeado);
               //
               ex = _Anexar_Arquivo(objConexao, nota, sPDF_Renomeado, sRepositorio_Caminho_Completo, sNome_Arquivo_Sem_Extensao, ".pdf");
               if (ex is not null) return ex;
            }  //
         }  //
         #endregion DANFE
         //
         return null;
      }  //

      /// <summary>
      /// Returns true when at least one attachment row matches the note id, base name and
      /// extension. Single quotes in the name are doubled so the name fits inside the SQL literal;
      /// the extension comes from callers as fixed text.
      /// </summary>
      static bool _Anexo_Existe(ConexaoSqlClient objConexao, int fiou_id, string sArquivo_Sem_Extensao, string sExtensao)
      {  //
         string sSQL =  "SELECT COUNT(0) FROM Fiscal_Document_Out_Anexos " +
                       $"WHERE fioux_fiou_id = {fiou_id} AND fioux_arquivo = '{sArquivo_Sem_Extensao.Replace("'", "''")}' AND fioux_extensao = '{sExtensao}'";
         // The COUNT that Pegar_Campo returns is turned into text and parsed with CALTARIX_ToInt32
         // before the comparison.
         return objConexao.Pegar_Campo(sSQL, null).ToString().CALTARIX_ToInt32() > 0;
      }  //

      /// <summary>
      /// Uploads one local file to the repository folder, then records it as an attachment row with
      /// the given base name, extension and folder. A failed upload is the only failure returned,
      /// wrapped with the file name; after a successful upload the method returns null.
      /// </summary>
      static Exception _Anexar_Arquivo(ConexaoSqlClient objConexao, clsNota_Fiscal_Propria nota, string sArquivo_Completo, string sRepositorio_Caminho_Completo, string sArquivo_Sem_Extensao, string sExtensao)
      {  //
         Exception ex = CALTARIX.IO.Repositorio.Upload_Arquivo(sArquivo_Completo, sRepositorio_Caminho_Completo);
         if (ex != null) return new Exception($"Não foi possível subir o arquivo {Path.GetFileName(sArquivo_Completo)} para o repositório. Detalhes: {ex.Message}");
         //
         clsNota_Fiscal_Propria_Anexo anexo = new clsNota_Fiscal_Propria_Anexo(GlobalUtil.Sessao.Sessao_Atual, objConexao);
         // Caminho stores the repository folder, not the full file path. Readers rebuild the file
         // from Caminho, Arquivo and Extensao, as Serializar_XML_DFe does when it downloads an
         // XML.
         anexo.Nota_Fiscal_Propria = nota;
         anexo.Arquivo             = sArquivo_Sem_Extensao;
         anexo.Extensao            = sExtensao;
         anexo.Caminho             = sRepositorio_Caminho_Completo;
         try   {  anexo.Inserir();   }
         catch {}
         return null;
      }  //

      /// <summary>
      /// Files a DSF_v203 NFS-e: the XML kept in Fiscal_Document_Out, and a PDF downloaded from
      /// fiex_nfse_url. Both go into &lt;unit&gt;ANEXOS\NOTA FISCAL PROPRIA\&lt;fiou_id&gt;\ under
      /// the XML's base name, with .xml and .pdf. Both sources must be present before either file
      /// is handled, so a note missing its URL gets no XML attachment either. Each file is skipped
      /// when its attachment row already exists.
      /// </summary>
      static Exception _DFe_Preparar_Anexos_DSF_v203(ConexaoSqlClient objConexao, string sUnidade_Repositorio, clsNota_Fiscal_Propria nota)
      {  //
         //
         StringBuilder sbSQL = new();
         sbSQL.AppendLine("SELECT");
         sbSQL.AppendLine("    ISNULL(fiex_nfse_url, '') AS fiex_nfse_url,");
         sbSQL.AppendLine("    ISNULL(fiou_nfe_xml_filename, '') AS fiou_nfe_xml_filename,");
         sbSQL.AppendLine("    ISNULL(fiou_nfe_xml, '') AS fiou_nfe_xml");
         sbSQL.AppendLine("FROM Fiscal_Document_Out_Ex");
         sbSQL.AppendLine("INNER JOIN Fiscal_Document_Out ON fiex_fiou_fkey = fiou_pkey");
         // The filter is on the note's pkey through Fiscal_Document_Out_Ex, so a note with no
         // extension row returns no rows and gets the not-found error below.
         sbSQL.AppendLine("WHERE fiex_fiou_fkey = '" + nota.Pkey + "'");

         DataSet dstRetorno = objConexao.Carregar_DataSet(sbSQL.ToString());
         if (dstRetorno.Tables.Count == 0 || dstRetorno.Tables[0].Rows.Count == 0) return new Exception($"Não foi possível localizar a Nota Fiscal Própria. Registro não encontrado para fiou_id = {nota.ID}");
         //
         DataRow drNota = dstRetorno.Tables[0].Rows[0];
         //
         if (drNota["fiex_nfse_url"].ToString().IsNullOrWhiteSpace()) return new Exception("Não foi possível localizar a URL do PDF da NFS-e. Verifique o campo fiex_nfse_url");
         // Both the XML text and its file name are required, because the name supplies both the
         // attachment key and the temp file name.
         if (drNota["fiou_nfe_xml"].ToString().IsNullOrWhiteSpace() || drNota["fiou_nfe_xml_filename"].ToString().IsNullOrWhiteSpace()) return new Exception("Não foi possível localizar o XML da NFS-e. Verifique os campos fiou_nfe_xml e fiou_nfe_xml_filename");
         //
         string sRepositorio_Caminho = sUnidade_Repositorio + "ANEXOS\\NOTA FISCAL PROPRIA\\";
         string sRepositorio_Caminho_Completo = $"{sRepositorio_Caminho}{nota.ID}\\";
         //
         string sNome_Arquivo_Xml = drNota["fiou_nfe_xml_filename"].ToString();
         string sNome_Arquivo_Sem_Extensao = Path.GetFileNameWithoutExtension(sNome_Arquivo_Xml);
         //
         string sNome_Arquivo_Pdf = sNome_Arquivo_Sem_Extensao + ".pdf";
         // The PDF key reuses the XML base name, which is what the e-mail builder filters on when
         // it looks up .xml and .pdf attachments.
         string sNome_Arquivo_Arquivo = sNome_Arquivo_Sem_Extensao;
         //
         #region XML
         //
         sbSQL = new();
         // This is the same existence test as _Anexo_Existe for the .xml key, written out inline.
         sbSQL.AppendLine("SELECT COUNT(0)");
         sbSQL.AppendLine("FROM Fiscal_Document_Out_Anexos");
         sbSQL.AppendLine("WHERE");
         sbSQL.AppendLine($"    fioux_fiou_id = {nota.ID}");
         sbSQL.AppendLine("    AND fioux_arquivo = '" + sNome_Arquivo_Sem_Extensao.Replace("'", "''") + "'");
         sbSQL.AppendLine("    AND fioux_extensao = '.xml'");
         //
         if (objConexao.Pegar_Campo(sbSQL.ToString(), null).ToString().CALTARIX_ToInt32() == 0)
         {  //
            // The XML is missing from the attachment table, so it is written to temp, uploaded to
            // the note's folder, and then recorded as a row.
            string sArquivo_Temporario_XML;
            Exception ex = Gravar_Xml_Temporario(drNota, "fiou_nfe_xml", sNome_Arquivo_Xml, out sArquivo_Temporario_XML);
            if (ex != null) return new Exception($"Não foi possível salvar o XML da NFS-e em um caminho temporário. Detalhes: {ex.Message}");
            //
            ex = CALTARIX.IO.Repositorio.Upload_Arquivo(sArquivo_Temporario_XML, sRepositorio_Caminho_Completo);
            if (ex != null) return new Exception($"Não foi possível subir o XML da NFS-e para o repositório. Detalhes: {ex.Message}");
            //
            clsNota_Fiscal_Propria_Anexo anexoXML = new clsNota_Fiscal_Propria_Anexo(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            anexoXML.Nota_Fiscal_Propria = nota;
            anexoXML.Arquivo             = sNome_Arquivo_Sem_Extensao;
            anexoXML.Extensao            = ".xml";
            anexoXML.Caminho             = sRepositorio_Caminho_Completo;
            try   {  anexoXML.Inserir();   }
            catch {}
         }  //
         //
         #endregion XML
         //
         #region PDF
         //
         sbSQL = new();
         sbSQL.AppendLine("SELECT COUNT(0)");
         sbSQL.AppendLine("FROM Fiscal_Document_Out_Anexos");
         sbSQL.AppendLine("WHERE");
         sbSQL.AppendLine($"    fioux_fiou_id = {nota.ID}");
         sbSQL.AppendLine("    AND fioux_arquivo = '" + sNome_Arquivo_Arquivo.Replace("'", "''") + "'");
         sbSQL.AppendLine("    AND fioux_extensao = '.pdf'");
         //
         if (objConexao.Pegar_Campo(sbSQL.ToString(), null).ToString().CALTARIX_ToInt32() == 0)
         {  //
            // The PDF is missing, so it is fetched over HTTP from fiex_nfse_url into the temp
            // folder as <base>.pdf, then uploaded and recorded. Download errors thrown by
            // Gravar_URL_Temporario reach the caller's catch unwrapped.
            string sArquivo_Temporario_PDF;
            Exception ex = Gravar_URL_Temporario(drNota, "fiex_nfse_url", sNome_Arquivo_Pdf, out sArquivo_Temporario_PDF);
            if (ex != null) return new Exception($"Não foi possível salvar o XML da NFS-e em um caminho temporário. Detalhes: {ex.Message}");
            //
            ex = CALTARIX.IO.Repositorio.Upload_Arquivo(sArquivo_Temporario_PDF, sRepositorio_Caminho_Completo);
            if (ex != null) return new Exception($"Não foi possível subir o PDF da NFS-e para o repositório. Detalhes: {ex.Message}");
            //
            clsNota_Fiscal_Propria_Anexo anexoPDF = new clsNota_Fiscal_Propria_Anexo(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            anexoPDF.Nota_Fiscal_Propria = nota;
            anexoPDF.Arquivo             = sNome_Arquivo_Arquivo;
            anexoPDF.Extensao            = ".pdf";
            anexoPDF.Caminho             = sRepositorio_Caminho_Completo;
            try   {  anexoPDF.Inserir();   }
            catch {}
         }  //
         //
         #endregion PDF
         //
         return null;
      }  //

      /// <summary>
      /// Maps each requested fiou_id to its fiou_pkey. Ids with no Fiscal_Document_Out row are
      /// simply absent, so callers iterate only notes that exist. An id repeated in the input list
      /// still matches its row once.
      /// </summary>
      static Dictionary<int, string> _Pegar_Pares_FiouID_FiouPkey(ConexaoSqlClient objConexao, List<int> fiou_id)
      {  //
         Dictionary<int, string> dict = new();
         //
         string sPkeys = $"SELECT fiou_id, fiou_pkey FROM Fiscal_Document_Out WHERE fiou_id IN ({string.Join(",", fiou_id)})";
         foreach (DataRow dr in objConexao.Carregar_DataSet(sPkeys).Tables[0].Rows) dict.Add(Convert.ToInt32(dr["fiou_id"]), dr["fiou_pkey"].ToString());
         //
         return dict;
      }  //

      /// <summary>
      /// These are convenience overloads. Each one wraps a single id in a list or passes a null
      /// connection, which makes the full overload open and close its own; the forms without
      /// resultado discard the per-note messages.
      /// </summary>
      public static Exception Serializar_XML_DFe(int fiou_id, string sPasta_Destino, out Dictionary<int, string> resultado, Faturamento.Progresso_XML_DFe progresso = null) { return Serializar_XML_DFe(null, new List<int> { fiou_id }, sPasta_Destino, out resultado, progresso); }
      public static Exception Serializar_XML_DFe(ConexaoSqlClient objConexao, int fiou_id, string sPasta_Destino, out Dictionary<int, string> resultado, Faturamento.Progresso_XML_DFe progresso = null) { return Serializar_XML_DFe(objConexao, new List<int> { fiou_id }, sPasta_Destino, out resultado, progresso); }
      //
      public static Exception Serializar_XML_DFe(List<int> fiou_id, string sPasta_Destino, out Dictionary<int, string> resultado, Faturamento.Progresso_XML_DFe progresso = null) { return Serializar_XML_DFe(null, fiou_id, sPasta_Destino, out resultado, progresso); }
      //
      public static Exception Serializar_XML_DFe(int fiou_id, string sPasta_Destino, Faturamento.Progresso_XML_DFe progresso) { return Serializar_XML_DFe(null, fiou_id, sPasta_Destino, out _, progresso); }
      public static Exception Serializar_XML_DFe(ConexaoSqlClient objConexao, int fiou_id, string sPasta_Destino, Faturamento.Progresso_XML_DFe progresso) { return Serializar_XML_DFe(objConexao, fiou_id, sPasta_Destino, out _, progresso); }
      //
      public static Exception Serializar_XML_DFe(List<int> fiou_id, string sPasta_Destino, Faturamento.Progresso_XML_DFe progresso) { return Serializar_XML_DFe(null, fiou_id, sPasta_Destino, out _, progresso); }
      public static Exception Serializar_XML_DFe(ConexaoSqlClient objConexao, List<int> fiou_id, string sPasta_Destino, Faturamento.Progresso_XML_DFe progresso) { return Serializar_XML_DFe(objConexao, fiou_id, sPasta_Destino, out _, progresso); }
      //
      public static Exception Serializar_XML_DFe(ConexaoSqlClient objConexao, List<int> fiou_id, string sPasta_Destino, out Dictionary<int, string> resultado, Faturamento.Progresso_XML_DFe progresso = null)
      {  //
         // Writes the XML of each requested note to disk and reports a per-note message in
         // resultado and through progresso. With a repository configured, the stored attachment is
         // downloaded when present. When it is absent, the XML kept in the table is written to
         // temp and also uploaded and registered, so the next call finds it. Without a repository,
         // the table XML is written directly. The file is then copied to sPasta_Destino when one
         // is given. Checked per-note failures are reported and the loop moves on; a thrown
         // exception ends the run and is returned.
         resultado = new();
         //
         bool bConexao_Criada_Aqui = false;
         try
         {  //
            // A caller's connection is reused and left open. A connection created here is flagged,
            // so that finally closes only that one.
            if (objConexao is null)
            {  //
               objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
               bConexao_Criada_Aqui = true;
            }  //
            //
            string sUnidade_Repositorio = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_NFP_CABEC", "").Valor;
            // Unlike DFe_Preparar_Anexos, a missing or unloadable repository is not an error here;
            // it just switches every note to the table-only path.
            if (!sUnidade_Repositorio.IsNullOrWhiteSpace())
            {  //
               clsRepositorio_Local repositorio = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, objConexao);
               repositorio.ID = sUnidade_Repositorio;
               if (repositorio.Carregar()) sUnidade_Repositorio = repositorio.Unidade_Completa; else sUnidade_Repositorio = string.Empty;
            }  //
            //
            bool bPossui_Unidade_Repositorio = !sUnidade_Repositorio.IsNullOrWhiteSpace();
            //
            Dictionary<int, string> dctPares = _Pegar_Pares_FiouID_FiouPkey(objConexao, fiou_id);
            //
            Dictionary<int, string> dctResultado = resultado;
            // iTotal counts only the notes found in Fiscal_Document_Out, so the progress total can
            // be lower than the number of ids requested.
            int iTotal = dctPares.Count;
            int iAtual = 0;
            // Every checked outcome of a note calls this once. It advances iAtual, stores the
            // message in resultado, and raises progresso with the success flag and position; the
            // third of five notes reports iAtual 3 and iTotal 5. A second call for the same id
            // would make dctResultado.Add throw.
            void Reportar(int iFiou_id, bool bSucesso, string sMensagem)
            {  //
               iAtual++;
               dctResultado.Add(iFiou_id, sMensagem);
               // progresso is optional. When it is null, no notification is raised, but resultado
               // is still filled.
               progresso?.Invoke(iFiou_id, bSucesso, sMensagem, iAtual, iTotal);
            } //
            //
            StringBuilder sbSQL;
            foreach (var par in dctPares)
            {  //
               sbSQL = new();
               sbSQL.AppendLine("SELECT");
               sbSQL.AppendLine("    fiou_docu_numb,");
               sbSQL.AppendLine("    ISNULL(fiou_nfe_xml_filename, '') AS fiou_nfe_xml_filename,");
               sbSQL.AppendLine("    ISNULL(fiou_nfe_xml, '') AS fiou_nfe_xml");
               sbSQL.AppendLine("FROM Fiscal_Document_Out_Ex");
               sbSQL.AppendLine("INNER JOIN Fiscal_Document_Out ON fiex_fiou_fkey = fiou_pkey");
               // The lookup goes through Fiscal_Document_Out_Ex, so a note without that row is
               // reported as not found even though it appeared in dctPares.
               sbSQL.AppendLine("WHERE fiex_fiou_fkey = '" + par.Value + "'");
               //
               DataSet dstRetorno = objConexao.Carregar_DataSet(sbSQL.ToString());
               if (dstRetorno.Tables.Count == 0 || dstRetorno.Tables[0].Rows.Count == 0) { Reportar(par.Key, false, $"Não foi possível localizar a Nota Fiscal Própria. Registro não encontrado para fiou_id = {par.Key}"); continue; }
               //
               DataRow drNota = dstRetorno.Tables[0].Rows[0];
               //
               bool bPossui_Xml = true;
               // A blank stored XML is not fatal on its own when a repository exists, because the
               // XML may still be held there as an attachment.
               if (drNota["fiou_nfe_xml"].ToString().IsNullOrWhiteSpace()) { bPossui_Xml = false; }
               //
               if (!bPossui_Xml && !bPossui_Unidade_Repositorio) { Reportar(par.Key, false, $"O DF-e {drNota["fiou_docu_numb"]} não possui XML anexado."); continue; }
               //
               string sNome_Arquivo_Xml      = drNota["fiou_nfe_xml_filename"].ToString();
               // The base name is the key for the attachment lookup below and matches the key
               // DFe_Preparar_Anexos writes.
               string sNome_Arquivo_Sem_Extensao = Path.GetFileNameWithoutExtension(sNome_Arquivo_Xml);
               // Holds the path of the XML produced by whichever branch runs below; the
               // destination block copies this path or reports it.
               string sArquivo_Temporario_XML = string.Empty;
               //
               #region Tenta baixar o XML do repositório
               //
               if (bPossui_Unidade_Repositorio)
               {  //
                  string sRepositorio_Caminho = sUnidade_Repositorio + "ANEXOS\\NOTA FISCAL PROPRIA\\";
                  // This is the same folder layout as DFe_Preparar_Anexos, so files uploaded here
                  // are also found by the e-mail routine.
                  string sRepositorio_Caminho_Completo = $"{sRepositorio_Caminho}{par.Key}\\";
                  //
                  sbSQL = new();
                  sbSQL.AppendLine("SELECT fioux_caminho, fioux_arquivo");
                  sbSQL.AppendLine("FROM Fiscal_Document_Out_Anexos");
                  sbSQL.AppendLine("WHERE");
                  sbSQL.AppendLine($"    fioux_fiou_id = {par.Key}");
                  sbSQL.AppendLine("    AND fioux_arquivo = '" + sNome_Arquivo_Sem_Extensao.Replace("'", "''") + "'");
                  sbSQL.AppendLine("    AND fioux_extensao = '.xml'");
                  //
                  DataSet dstAnexo = objConexao.Carregar_DataSet(sbSQL.ToString());
                  if (dstAnexo.Tables[0].Rows.Count == 0)
                  {  // Não foi localizado o XML no repositório
                     if (bPossui_Xml)
                     {  // Tratar como antes, subindo para o repositório posteriormente
                        Exception ex = Gravar_Xml_Temporario(drNota, "fiou_nfe_xml", sNome_Arquivo_Xml, out sArquivo_Temporario_XML);
                        // caminhoCompleto starts empty in Gravar_Xml_Temporario, so the message
                        // can show a blank path when that method returned before building one.
                        if (ex != null) { Reportar(par.Key, false, $"Não foi possível salvar o XML da NF-e em {sArquivo_Temporario_XML}. Detalhes: {ex.Message}"); continue; }
                        //
                        ex = CALTARIX.IO.Repositorio.Upload_Arquivo(sArquivo_Temporario_XML, sRepositorio_Caminho_Completo);
                        if (ex != null) { Reportar(par.Key, false, $"Não foi possível fazer upload do XML da NF-e para o repositório. Detalhes: {ex.Message}"); continue; }
                        //
                        clsNota_Fiscal_Propria_Anexo anexo = new clsNota_Fiscal_Propria_Anexo(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        // A bare note object carrying only ID and Pkey is enough for the
                        // attachment row; the full note is never loaded in this method.
                        anexo.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria() { ID = par.Key, Pkey = par.Value };
                        anexo.Arquivo             = sNome_Arquivo_Sem_Extensao;
                        anexo.Extensao            = ".xml";
                        anexo.Caminho             = sRepositorio_Caminho_Completo;
                        try   {  anexo.Inserir();   }
                        catch {}
                     }  //
                     else { Reportar(par.Key, false, $"O DF-e {drNota["fiou_docu_numb"]} não possui XML anexado."); continue; }
                  }  //
                  else
                  {  // Tratar o download do repositório
                     // Only the first matching attachment row is used, even when several rows
                     // share the key.
                     DataRow drAnexo = dstAnexo.Tables[0].Rows[0];
                     //
                     string sArquivo_XML_Repositorio = $"{drAnexo["fioux_arquivo"]}.xml";
                     // The download goes straight into the temp root as <fioux_arquivo>.xml. An
                     // older file with that name is deleted first, so a leftover from an earlier
                     // run is not reused.
                     string sPasta_Temporaria = Path.GetTempPath();
                     sArquivo_Temporario_XML = Path.Combine(sPasta_Temporaria, sArquivo_XML_Repositorio);
                     if (File.Exists(sArquivo_Temporario_XML)) File.Delete(sArquivo_Temporario_XML);
                     //
                     Exception ex = CALTARIX.IO.Repositorio.Download_Arquivo(drAnexo["fioux_caminho"].ToString(), sArquivo_XML_Repositorio, sPasta_Temporaria);
                     // The download uses the folder stored on the attachment row, not the path
                     // built from the current repository parameter. A file filed under a different
                     // repository setting is therefore still found.
                     if (ex is not null) { Reportar(par.Key, false, $"Não foi possível baixar do repositório o XML da NF-e e salvá-lo em {sArquivo_Temporario_XML}. Detalhes: {ex.Message}"); continue; }
                  }  //
               }  //
               //
               #endregion Tenta baixar o XML do repositório
               else
               {  // Tratar como antes, salvando como arquivo temporário
                  // In the table-only path, Gravar_Xml_Temporario writes the file into the temp
                  // root under the stored file name, replacing any earlier file with that name.
                  Exception ex = Gravar_Xml_Temporario(drNota, "fiou_nfe_xml", sNome_Arquivo_Xml, out sArquivo_Temporario_XML);
                  if (ex != null) { Reportar(par.Key, false, $"Não foi possível salvar o XML da NF-e em {sArquivo_Temporario_XML}. Detalhes: {ex.Message}"); continue; }
               }  //
               //
               #region Se pasta de destino recebido, grava e avisa, caso contrário avisa apenas
               //
               if (!sPasta_Destino.IsNullOrWhiteSpace())
               {  //
                  // Only the file name is kept, so the copy lands directly in sPasta_Destino, and
                  // an existing file there is overwritten.
                  string sArquivo_Final_Nome    = Path.GetFileName(sArquivo_Temporario_XML);
                  string sArquivo_Final_Completo = Path.Combine(sPasta_Destino, sArquivo_Final_Nome);

                  try
                  {
                     // The copy is skipped when source and destination resolve to the same file,
                     // for example when sPasta_Destino is the temp folder itself, where copying a
                     // file onto itself would fail.
                     if (!string.Equals(
                            Path.GetFullPath(sArquivo_Temporario_XML),
                            Path.GetFullPath(sArquivo_Final_Completo),
                            StringComparison.OrdinalIgnoreCase))
                     {
                        File.Copy(sArquivo_Temporario_XML, sArquivo_Final_Completo, true);
                     }

                     Reportar(par.Key, true, $"OK! Salvo em {sArquivo_Final_Completo}.");
                  }
                  catch (Exception ex) { Reportar(par.Key, false, $"Não foi copiar o arquivo {sArquivo_Temporario_XML} para {sArquivo_Final_Completo}. Detalhes: {ex.Message}"); continue; }
               }
               else
               {  //
                  // Without a destination, the temp path itself is reported as the saved location.
                  Reportar(par.Key, true, $"OK! Salvo em {sArquivo_Temporario_XML}.");
               }  //
               //
               #endregion Se pasta de destino recebido, grava e avisa, caso contrário avisa apenas
            }  //
            // Returns null even when some or all notes failed; callers read resultado or progresso
            // for the per-note outcomes.
            return null;
         }  //
         catch (Exception ex) { return ex; }  //
         finally
         {  //
            // Only a connection opened here is closed. A caller's connection is left in whatever
            // state it is in.
            if (bConexao_Criada_Aqui && objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
         } //
      }  //

      /// <summary>
      ///    Gera o DANFSe em PDF
      /// </summary>
      /// <param name="fiou_id">ID da Nota Fiscal Própria</param>
      /// <param name="arrPdf">Conteúdo do PDF gerado</param>
      /// <returns>Exception que ocorreu ao gerar o PDF</returns>
      public static Exception DFe_NFSe_Gerar_DANFSe(int fiou_id, out byte[] arrPdf)
      {  //
         // Builds the DANFSe PDF in memory. It loads clsDANFSe_Complemento for the note and takes
         // its Xml_NFSe, or, when that is blank, reads the XML from storage through
         // _Ler_XML_Repositorio. It then renders HTML with Logo_Filial and converts the HTML to
         // bytes. arrPdf stays null on any failure.
         arrPdf = null;
         ConexaoSqlClient objConexao = null;
         try
         {  //
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            // A null complement is treated as an unknown note id.
            clsDANFSe_Complemento objComplement = clsDANFSe_Complemento.Carregar(objConexao, fiou_id);
            if (objComplement is null) return new Exception($"Não foi possível localizar a Nota Fiscal Própria. Registro não encontrado para fiou_id = {fiou_id}");
            //
            string sXml = objComplement.Xml_NFSe;
            if (sXml.IsNullOrWhiteSpace())
            {  //
               // The same connection goes into _Ler_XML_Repositorio, so Serializar_XML_DFe neither
               // opens a second connection nor closes this one.
               Exception ex = _Ler_XML_Repositorio(objConexao, fiou_id, out sXml);
               if (ex is not null) return ex;
            }  //
            //
            string sHtml = DANFSe_Html.Gerar(sXml, objComplement.Logo_Filial, objComplement, true);
            arrPdf = DANFSe_Pdf.Gerar_Pdf(sHtml);
            return null;
         }  //
         catch (Exception ex)
         {  //
            return ex;
         }  //
         finally
         {  //
            if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
         }  //
      }  //

      /// <summary>
      ///    Imprime o DANFSe
      /// </summary>
      /// <param name="fiou_id">ID da Nota Fiscal Própria</param>
      /// <param name="opcoes">Opções de renderização | Se modo for Exportar_Modo_PDF_Unitario, o documento principal e os boletos gerarão será enviados para a pasta Exportacao_Caminho</param>
      /// <param name="sArquivo_Final">Caminho do arquivo final</param>
      /// <param name="bSeparar_Boletos">Determina se o PDF final será separado em dois arquivos</param>
      /// <returns>Exception que ocorreu gerar o PDF ou imprimir o PDF</returns>
      public static Exception DFe_NFSe_Imprimir_DANFSe_Com_Boletos(int fiou_id, CALTARIXCrystalPool.Modo opcoes, out string sArquivo_Final, bool bSeparar_Boletos = false, Exportar_Documentos_Nota exportar_origem = null, bool bAplicar_Vias = false, bool bSem_Boletos = false)
      {  //
         // Builds one or two merged PDFs for an NFS-e. The parts are the DANFSe (repeated per
         // configured print copy when bAplicar_Vias is set), then files from exportar_origem, then
         // open bank slips unless bSem_Boletos is set. All parts are written into one GUID temp
         // folder in unitary mode, and _Unificar merges them using the caller's opcoes, so the
         // caller decides between viewing and exporting. With bSeparar_Boletos the slips go into a
         // second file, and only the document file's path is returned.
         sArquivo_Final = string.Empty;
         ConexaoSqlClient objConexao = null;
         try
         {  //
            // The DANFSe is built first, on its own connection, before this method opens its own
            // connection for the lookups below.
            Exception ex = DFe_NFSe_Gerar_DANFSe(fiou_id, out byte[] arrPdf);
            if (ex != null) return ex;
            //
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            DataSet dstRetorno = objConexao.Carregar_DataSet($"SELECT fiou_pkey, ISNULL(fiou_docu_numb, '') AS fiou_docu_numb FROM Fiscal_Document_Out WHERE fiou_id = {fiou_id}");
            if (dstRetorno.Tables[0].Rows.Count == 0) return new Exception($"Não foi possível localizar a Nota Fiscal Própria. Registro não encontrado para fiou_id = {fiou_id}");
            //
            DataRow drNF = dstRetorno.Tables[0].Rows[0];
            //
            //
            CALTARIXCrystalPool.Modo objModo = new CALTARIXCrystalPool.Modo();
            // The parts use an internal mode: unitary PDF export into a fresh folder. The caller's
            // opcoes apply only when the parts are merged.
            objModo.Modo_Renderizacao = CALTARIXCrystalPool.Modo.eModo.Exportar_Modo_PDF_Unitario;
            objModo.Exportacao_Caminho = Path.Combine
            (
               Path.GetTempPath(),
               $"DANFSe_Boletos_{Guid.NewGuid():N}"
            );
            // The folder is created here because the DANFSe bytes are written into it directly,
            // rather than by a report export.
            Directory.CreateDirectory(objModo.Exportacao_Caminho);
            //
            // Gravar o arquivo temporario do DANFSe
            string sArquivo_DANFSe = Path.Combine(objModo.Exportacao_Caminho, $"DANFSe_{fiou_id}.pdf");
            // The DANFSe bytes are written to DANFSe_<fiou_id>.pdf so they can join the file list
            // like any rendered report.
            File.WriteAllBytes(sArquivo_DANFSe, arrPdf);
            //
            // Renderizar o DANFSe como item da fila
            List<string> listArquivos = new List<string> { sArquivo_DANFSe };
            //
            if (bAplicar_Vias)
            {  //
               // With 3 copies configured and fiou_id 10, the list becomes DANFSe_10.pdf,
               // DANFSe_10_via2.pdf and DANFSe_10_via3.pdf.
               listArquivos = _Repetir_Vias(listArquivos, Pegar_Vias_Impressao(objConexao, fiou_id));
            }  //
            //
            // Renderizar arquivos extras como item da fila
            List<string> listArquivos_Ex = new List<string>();
            if (exportar_origem is not null)
            {  //
               // exportar_origem receives the note pkey, the unitary mode and a list to fill; if
               // it fails, the whole method stops with that failure.
               ex = exportar_origem(objConexao, drNF["fiou_pkey"].ToString(), objModo, listArquivos_Ex);
               if (ex != null) return ex;
            }  //
            //
            // Renderizar os boletos como item da fila
            List<string> listBoletos = new List<string>();
            if (!bSem_Boletos)
            {  //
               ex = _Exportar_Boletos_Em_Aberto(objConexao, drNF["fiou_pkey"].ToString(), objModo, listBoletos);
               if (ex != null) return ex;
            }  //
            //
            string sDocu = drNF["fiou_docu_numb"].ToString().Trim();
            // The merge order is document copies, then extras, then slips. The output name uses
            // the trimmed document number, such as DANFSe_Boletos_123 when everything is unified.
            if (!bSeparar_Boletos)
            {  //
               List<string> listArquivos_Docu   = new List<string>(listArquivos);
               listArquivos_Docu.AddRange(listArquivos_Ex);
               listArquivos_Docu.AddRange(listBoletos);
               ex = _Unificar(listArquivos_Docu, opcoes, $"DANFSe_Boletos_{sDocu}", out sArquivo_Final);
            }  //
            else
            {  //
               // Renderizar duas resultantes: Uma com o DANFSe, e uma com os boletos
               List<string> listArquivos_DANFSe = new List<string>(listArquivos);
               listArquivos_DANFSe.AddRange(listArquivos_Ex);
               ex = _Unificar(listArquivos_DANFSe, opcoes, $"DANFSe_{sDocu}", out sArquivo_Final);
               // The slips file is produced only when the document merge worked and at least one
               // slip exists. Its path is discarded, so callers learn only sArquivo_Final.
               if (ex is null && listBoletos.Count > 0) ex = _Unificar(listBoletos, opcoes, $"Boletos_NFSe_{sDocu}", out _);
            }  //
            //
            try
            {  //
               // The parts folder is removed only when it is empty. A folder still holding parts
               // is left behind, and any error during this cleanup is ignored.
               if (Directory.Exists(objModo.Exportacao_Caminho) && !Directory.EnumerateFileSystemEntries(objModo.Exportacao_Caminho).Any()) Directory.Delete(objModo.Exportacao_Caminho);
            }  //
            catch {}  //
            return ex;
         }  //
         catch (Exception ex)
         {  //
            // Thrown exceptions pass through Erros.Traduzir_Erro, while the early returns above
            // hand helper exceptions back unchanged.
            return Erros.Traduzir_Erro(ex);
         }  //
         finally
         {  //
            if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
         }  //
      }  //


      /// <summary>
      ///    Ler o conteúdo de um XML guardado na base ou em um anexo da Nota Fiscal Própria, e guarda o conteúdo no parâmetro out caso encontre, caso contrário guarde o Exception
      /// </summary>
      /// <param name="objConexao">Conexão com o banco de dados</param>
      /// <param name="fiou_id">ID da Nota Fiscal Própria</param>
      /// <param name="sXml">Conteúdo do Xml, caso o retorno Exception devolvido pela função seja null</param>
      /// <returns>Exception que tenha ocorrido, caso não, retorna null</returns>
      static Exception _Ler_XML_Repositorio(ConexaoSqlClient objConexao, int fiou_id, out string sXml)
      {  //
         // Reads a note's XML text by having Serializar_XML_DFe write it into a private GUID temp
         // folder, then reading the first .xml file found there. When no file appears, the
         // per-note message from Serializar_XML_DFe becomes the error. The private folder is
         // deleted in finally, but the copy Serializar_XML_DFe wrote in the temp root stays.
         sXml = string.Empty;
         string sPasta_Temporaria = Path.Combine(Path.GetTempPath(), "DANFSe_" + Guid.NewGuid().ToString("N"));

         try
         {  //
            Directory.CreateDirectory(sPasta_Temporaria);

            // Serializar_XML_DFe returns null even when this note failed, so success is judged by
            // whether an .xml file exists in the folder, not by ex.
            Exception ex = Serializar_XML_DFe(objConexao, new List<int> { fiou_id }, sPasta_Temporaria, out Dictionary<int, string> dctRetorno); if (ex is not null) return ex;

            string sArquivo_Xml = Directory.GetFiles(sPasta_Temporaria, "*.xml").FirstOrDefault();
            // The per-note message explains the failure when there is one. There is none when the
            // id has no Fiscal_Document_Out row, because the note was never iterated.
            if (sArquivo_Xml is null) return new Exception(dctRetorno.ContainsKey(fiou_id) ? dctRetorno[fiou_id] : $"O DF-e (fiou_id = {fiou_id}) não possui XML anexado.");

            sXml = File.ReadAllText(sArquivo_Xml);
            return null;
         }  //
         catch (Exception ex)
         {  //
            return ex;
         }  //
         finally
         {  //
            try
            {  //
               // The folder is deleted recursively with errors ignored, so a cleanup problem does
               // not replace the main result.
               Directory.Delete(sPasta_Temporaria, true);
            }  //
            catch {}  //
         }  //
      }  //


      /// <summary>
      /// Writes the XML text from row[fieldname_xml] to &lt;temp&gt;\&lt;cleaned name&gt;, prefixed
      /// with an XML declaration and saved as UTF-8, and returns that path in caminhoCompleto. A
      /// null row, a blank name or DBNull content come back as returned exceptions. Blank text and
      /// file-system errors are thrown, because the catch only rethrows, so callers must handle
      /// both styles.
      /// </summary>
      public static Exception Gravar_Xml_Temporario(DataRow row, string fieldname_xml, string sNome_Arquivo_XML, out string caminhoCompleto)
      {  //
         caminhoCompleto = string.Empty;
         try
         {
            if (row is null) return new ArgumentNullException(nameof(row));
            if (string.IsNullOrWhiteSpace(sNome_Arquivo_XML)) return new Exception("Nome do arquivo não informado.");
            // DBNull is checked before Convert.ToString, which would otherwise turn it into an
            // empty string and reach the thrown branch below.
            if (row[fieldname_xml] == DBNull.Value) return new Exception("Conteúdo do XML não informado.");
            //
            string xml = Convert.ToString(row[fieldname_xml]);
            if (string.IsNullOrWhiteSpace(xml)) throw new Exception("Conteúdo do XML vazio.");
            //
            string sNomeArquivo = Path.GetFileName(sNome_Arquivo_XML);

            // GetFileName has already dropped any folder part. Characters invalid in file names
            // become underscores, and a name without an extension gets .xml, so NF100 becomes
            // NF100.xml.
            foreach (char c in Path.GetInvalidFileNameChars())
            {
               sNomeArquivo = sNomeArquivo.Replace(c, '_');
            }  //

            if (string.IsNullOrWhiteSpace(Path.GetExtension(sNomeArquivo)))
            {
               sNomeArquivo += ".xml";
            }  //

            // The path depends only on the cleaned file name, so two notes with the same stored
            // file name share one temp file and overwrite each other's.
            caminhoCompleto = Path.Combine
            (
               Path.GetTempPath(),
               sNomeArquivo
            );

            if (File.Exists(caminhoCompleto))
            {
               File.Delete(caminhoCompleto);
            }  //

            const string cabecalho = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";

            string conteudoFinal = cabecalho + xml;

            // UTF8Encoding(false) writes no byte-order mark, so the file begins with the
            // declaration itself, which matches the utf-8 it names.
            File.WriteAllText(
                caminhoCompleto,
                conteudoFinal,
                new UTF8Encoding(false));

            return null;
         }  //
         catch(Exception)
         {  //
            throw;
         }  //
      }  //

      /// <summary>
      /// Downloads the file at the URL in row[fieldname_url] to &lt;temp&gt;\&lt;cleaned name&gt;,
      /// adding .pdf when the name has no extension, and returns that path. Input checks come back
      /// as returned exceptions. Download failures, an empty response and file errors are thrown.
      /// </summary>
      public static Exception Gravar_URL_Temporario(
      DataRow row,
      string fieldname_url,
      string sNome_Arquivo_PDF, out string caminhoCompleto)
      {  //
          caminhoCompleto = string.Empty;

         try
         {
            if (row is null)
               return new ArgumentNullException(nameof(row));

            if (string.IsNullOrWhiteSpace(sNome_Arquivo_PDF))
               return new Exception("Nome do arquivo não informado.");

             if (row[fieldname_url].ToString().IsNullOrWhiteSpace()) return new Exception("URL não informada.");
             var url = Convert.ToString(row[fieldname_url]);

             var nomeArquivo = Path.GetFileName(sNome_Arquivo_PDF);

             foreach (var c in Path.GetInvalidFileNameChars())
                 nomeArquivo = nomeArquivo.Replace(c, '_');

             if (string.IsNullOrWhiteSpace(Path.GetExtension(nomeArquivo)))
                 nomeArquivo += ".pdf";

             caminhoCompleto = Path.Combine(
                 Path.GetTempPath(),
                 nomeArquivo);

             if (File.Exists(caminhoCompleto))
                 File.Delete(caminhoCompleto);

          // Setting ServicePointManager.SecurityProtocol changes the allowed TLS versions for the
          // whole process, not only for this download.
          ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                    SecurityProtocolType.Tls11 |
                                                    SecurityProtocolType.Tls12;

          using (var wc = new WebClient())
          {
              // DownloadData reads the whole response into memory before anything is written, so a
              // failed download leaves no partial file at caminhoCompleto.
              var bytes = wc.DownloadData(url);

              // An empty body is treated as a failure and thrown, so no empty PDF gets uploaded or
              // registered.
              if (bytes == null || bytes.Length == 0)
                 throw new Exception("O download do PDF retornou vazio.");

              File.WriteAllBytes(caminhoCompleto, bytes);
          }

          return null;
         }
         catch (Exception)
         {
            throw;
         }
      }

      /// <returns>Exception em caso de erro | Null em caso de sucesso (mesmo sem emails enviados!)</returns>
      public static Exception Processar_DFE_SENDMAIL_Email_Distribuicao_XML(int Qtde_Dias, out int Qtde_Emails_Criados, out int Qtde_Emails_Falha, out List<string> Falhas)
      {  //
         // Runs the distribution batch. One stored procedure lists the series to process, each
         // with its template and account. For each series, a second procedure, given Qtde_Dias,
         // lists the documents. Every document has its attachments and slips prepared and an
         // e-mail built. Per-document failures are counted, described in Falhas, and do not stop
         // the batch. A series with a blank template or account id ends the whole run with an
         // error, keeping the counts reached so far.
         Qtde_Emails_Criados  = 0;
         Qtde_Emails_Falha    = 0;
         Falhas               = new List<string>();
         ConexaoSqlClient objConexao = null;
         try
         {  //
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            //
            Stored_Procedure sp = new Stored_Procedure("sp_clsDFE_SENDMAIL_Processar_Email_Distribuicao_XML_Pegar_Series");
            // Series come from the first table of the procedure's result, and each row must carry
            // seri_pkey, seri_emtpl_id and seri_emcon_id.
            objConexao.Carregar_Stored_Procedure(sp);
            foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
            {  //
               clsEmail_Template emailTemplate = new clsEmail_Template(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = dr["seri_emtpl_id"].ToString() };
               // The check is on the id read from the row, before Carregar. The result of Carregar
               // itself is not tested.
               if (string.IsNullOrWhiteSpace(emailTemplate.ID)) return new Exception($@"Template de Email inválido | Série Seri_Pkey: {dr["seri_pkey"]}");
               emailTemplate.Carregar();
               //
               clsEmail_Conta emailConta = new clsEmail_Conta(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = dr["seri_emcon_id"].ToString() };
               if (string.IsNullOrWhiteSpace(emailConta.ID)) return new Exception($@"Conta de Email inválida | Série Seri_Pkey: {dr["seri_pkey"]}");
               emailConta.Carregar();
               //
               string sEmail_CC = dr.Table.Columns.Contains("seri_email_cc") ? dr["seri_email_cc"].ToString().CALTARIX_Sanitizar_Emails() : string.Empty;
               // The CC and CCO columns are optional in the procedure result; when a column is
               // absent, that copy list is empty.
               string sEmail_CCO = dr.Table.Columns.Contains("seri_email_cco") ? dr["seri_email_cco"].ToString().CALTARIX_Sanitizar_Emails() : string.Empty;
               //
               Stored_Procedure spDoc = new Stored_Procedure("sp_clsDFE_SENDMAIL_Processar_Email_Distribuicao_XML_Pegar_Documentos");
               // Documents are requested per series with @fiou_seri and @Qtde_Dias. The rows must
               // include fiou_id, fiou_docu_numb, fiou_nfe_xml_filename, Email_Faturamento and
               // Email_Cobranca for the steps below.
               spDoc.Adicionar_Parametro("@fiou_seri", SqlDbType.VarChar, dr["seri_pkey"].ToString());
               spDoc.Adicionar_Parametro("@Qtde_Dias", SqlDbType.Int, Qtde_Dias);
               objConexao.Carregar_Stored_Procedure(spDoc);
               //
               foreach (DataRow drNota in spDoc.Retorno_DataSet.Tables[0].Rows)
               {  // cada NF-e
                  //
                  Exception retorno;
                  List<string> boletos_anexos;
                  bool bDocumento_Incluido;
                  // DFe_Preparar_Anexos opens and closes its own connection, separate from the
                  // objConexao used for the e-mail rows.
                  retorno = DFe_Preparar_Anexos(Convert.ToInt32(drNota["fiou_id"]), out boletos_anexos, out bDocumento_Incluido);
                  if (retorno == null)
                  {  //
                     retorno = Montar_Email_DFE_SENDMAIL_Email_Distribuicao_XML(objConexao, drNota, emailTemplate, emailConta, boletos_anexos, bDocumento_Incluido, sEmail_CC, sEmail_CCO);
                     // Each document adds to exactly one counter. On success it counts as created;
                     // otherwise it counts as a failure and its number and id go into Falhas.
                     if (retorno is null) Qtde_Emails_Criados++; else { Qtde_Emails_Falha++; Falhas.Add($"Nota fiscal {drNota["fiou_docu_numb"]} (fiou_id {drNota["fiou_id"]}): {retorno.Message}"); }
                  }  //
                  else { Qtde_Emails_Falha++; Falhas.Add($"Nota fiscal {drNota["fiou_docu_numb"]} (fiou_id {drNota["fiou_id"]}): {retorno.Message}"); }
               }  //
            }  //
            //
            return null;
         }  //
         catch (Exception ex)
         {  //
            return ex;
         }  //
         finally
         {  //
            if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
         }  //
      }  //

      static Exception Montar_Email_DFE_SENDMAIL_Email_Distribuicao_XML(ConexaoSqlClient objConexao, DataRow drNota, clsEmail_Template objEmail_Template, clsEmail_Conta objEmail_Conta, List<string> boletos_anexos, bool bDocumento_Incluido, string sEmail_CC, string sEmail_CCO)
      {  //
         try
         {  //
            string sNome_Arquivo_Sem_Extensao = Path.GetFileNameWithoutExtension(drNota["fiou_nfe_xml_filename"].ToString());
            // Subject and body are always resolved with pt-BR formatting, whatever the template or
            // the recipient.
            string assunto = DFe_Resolver_Formulas_Email(drNota, objEmail_Template.Assunto, "pt-BR");
            string mensagem_html = DFe_Resolver_Formulas_Email(drNota, objEmail_Template.Corpo_HTML, "pt-BR");
            string sEmail_Destino;
            if (boletos_anexos.Count == 0) sEmail_Destino = drNota["Email_Faturamento"].ToString();
            else sEmail_Destino = drNota["Email_Faturamento"].ToString().CALTARIX_Merge_Emails(drNota["Email_Cobranca"].ToString());
            sEmail_Destino = sEmail_Destino.CALTARIX_Sanitizar_Emails();
            // Validity is decided by CALTARIX_Eh_Email_Valido(true) after sanitising. When it
            // fails, nothing is saved, and the error quotes Email_Faturamento as registered.
            if (!sEmail_Destino.CALTARIX_Eh_Email_Valido(true)) return new Exception($"nenhum e-mail válido para envio da NF-e no cadastro do destinatário [{drNota["Email_Faturamento"]}].");
            //
            clsEmail email = new clsEmail(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            email.Assunto = assunto;
            email.Caixa = objEmail_Conta.Pegar_Caixa_Saida();
            email.Corpo = mensagem_html;
            email.Data = objConexao.Pegar_Data_Servidor();
            email.Destino = sEmail_Destino;
            email.Destino_CC = sEmail_CC;
            email.Destino_CCO = sEmail_CCO;
            email.Origem = objEmail_Conta.From;
            email.Template_Email = objEmail_Template;
            // The transaction starts just before the first write, so failures while resolving
            // formulas or addresses need no rollback.
            objConexao.Transacao_Begin();
            // email.ID is read below for the slip folder path, so the slip uploads must come after
            // Salvar.
            email.Salvar();
            //
            StringBuilder sbSQL_Anexos = new();
            sbSQL_Anexos.AppendLine("SELECT");
            sbSQL_Anexos.AppendLine("    fioux_caminho,");
            sbSQL_Anexos.AppendLine("    fioux_arquivo,");
            sbSQL_Anexos.AppendLine("    fioux_extensao");
            sbSQL_Anexos.AppendLine("FROM Fiscal_Document_Out_Anexos");
            sbSQL_Anexos.AppendLine("WHERE");
            sbSQL_Anexos.AppendLine($"    fioux_fiou_id = '{drNota["fiou_id"]}'");
            sbSQL_Anexos.AppendLine("    AND fioux_arquivo = '" + sNome_Arquivo_Sem_Extensao.Replace("'", "''") + "'");
            // When bDocumento_Incluido is set, the merged slip file already contains the note's
            // PDF, so only the XML row is linked, to avoid sending the document twice.
            if (bDocumento_Incluido)
               sbSQL_Anexos.AppendLine("    AND fioux_extensao IN ('.xml')");
            else
               sbSQL_Anexos.AppendLine("    AND fioux_extensao IN ('.xml', '.pdf')");
            // Rows found here are linked with Shortcut set and take fioux_caminho, fioux_arquivo
            // and fioux_extensao from the attachment row. Because of the base-name filter, they
            // must share the XML's base name.
            foreach (DataRow dr in objConexao.Carregar_DataSet(sbSQL_Anexos.ToString()).Tables[0].Rows)
               new clsEmail_Anexo(GlobalUtil.Sessao.Sessao_Atual, objConexao)
               {  //
                  Email             = email,
                  Arquivo_Nome      = dr["fioux_arquivo"].ToString(),
                  Arquivo_Extensao  = dr["fioux_extensao"].ToString(),
                  Arquivo_Caminho   = dr["fioux_caminho"].ToString(),
                  Shortcut          = true
               }.Inserir();  //
            //
            clsNota_Fiscal_Propria_Email docEmail = new clsNota_Fiscal_Propria_Email(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            docEmail.Tipo                       = clsNota_Fiscal_Propria_Email.eTipo_Email.Distribuicao_XML;
            docEmail.Email                      = email;
            docEmail.Nota_Fiscal_Propria        = new clsNota_Fiscal_Propria() { ID = Convert.ToInt32(drNota["fiou_id"]) };
            docEmail.Inserir();
            //
            if (boletos_anexos.Count() > 0)
            {
               // Conexao do repositorio usado na conta de email
               ConexaoSqlClient conexao_anexos_repositorio = null;
               // Slip files go through a connection obtained for the account's attachment
               // repository, which has its own transaction alongside the one on objConexao.
               try { conexao_anexos_repositorio = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(objConexao, objEmail_Conta.Repositorio_Anexos.ID); } catch (Exception) { throw; }
               //
               conexao_anexos_repositorio.Transacao_Begin();
               objConexao.Transacao_Begin();
               Exception ex_anexos = null;
               foreach (string sAnexo in boletos_anexos)
               {
                  // The folder is built inside the loop but is the same for every slip: <account
                  // repository unit>ANEXOS\EMAIL\<account id>\<email id>\.
                  string sCaminho = objEmail_Conta.Repositorio_Anexos.Unidade_Completa + @"ANEXOS\EMAIL\" + objEmail_Conta.ID + "\\" + email.ID + "\\";
                  ex_anexos = CALTARIX.IO.Repositorio.Upload_Arquivo(conexao_anexos_repositorio, sAnexo, sCaminho);
                  if (ex_anexos is null) new clsEmail_Anexo(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                  {  //
                     Email = email,
                     Arquivo_Nome = Path.GetFileNameWithoutExtension(sAnexo),
                     Arquivo_Extensao = Path.GetExtension(sAnexo),
                     Arquivo_Caminho = sCaminho
                  }.Inserir();
                  else
                  {  //
                     // On the first failed upload both transactions are rolled back, and the error
                     // is thrown to the catch below, which returns it.
                     conexao_anexos_repositorio.Transacao_Rollback();
                     objConexao.Transacao_Rollback();
                     throw ex_anexos;
                  }
               }  //
               conexao_anexos_repositorio.Transacao_Commit(false);
               objConexao.Transacao_Commit(false);
            }  //
            //
            objConexao.Transacao_Commit(false);
            return null;
         }  //
         catch (Exception ex)
         {
            // Any failure after Transacao_Begin that reaches here undoes the e-mail, attachment
            // and link rows through this rollback, provided the connection still reports an open
            // transaction.
            if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open && objConexao.Em_Transacao) objConexao.Transacao_Rollback();
            return ex;
         }
      } //

      public static string DFe_Resolver_Formulas_Email(DataRow dr, string texto, string cultura = "pt-BR")
      {  //
         List<string> lstCampos = new List<string>
         {
            "fiou_nfe_protocolo",
            "fiou_docu_numb",
            "fiou_cust_desc",
            "fiou_date",
            "fiou_nfe_chave_acesso",
            "fiex_nfse_url"
         };
         //
         var cultureInfo = new System.Globalization.CultureInfo(cultura);
         // Any culture name starting with pt, such as pt-PT, gets the Portuguese Sim/Não words;
         // every other culture gets Yes/No.
         bool ptBr = cultura.StartsWith("pt", StringComparison.OrdinalIgnoreCase);

         string FormatarValor(object valor, Type tipo)
         {  //
            if (valor == null || valor == DBNull.Value) return "";
            if (tipo == typeof(DateTime) || tipo == typeof(DateTime?)) return Convert.ToDateTime(valor).ToString(cultureInfo.DateTimeFormat.ShortDatePattern, cultureInfo);
            if (tipo == typeof(bool) || tipo == typeof(bool?))
            {  //
               bool bool_val = Convert.ToBoolean(valor);
               if (ptBr) return bool_val ? "Sim" : "Não";
               return bool_val ? "Yes" : "No";
            }  //
            return Convert.ToString(valor, cultureInfo) ?? "";
         }  //
         //
         foreach (string campo in lstCampos)
         {  //
            // Regex.Escape makes the placeholder match literally, and IgnoreCase lets
            // @FIOU_DOCU_NUMB match as well. The IndexOf test skips the regex when the placeholder
            // is absent.
            string placeholder = "@" + campo;
            if (texto.IndexOf(placeholder, StringComparison.OrdinalIgnoreCase) >= 0 && dr.Table.Columns.Contains(campo))
            {  //
               var column = dr.Table.Columns[campo];
               string value = FormatarValor(dr[campo], column.DataType);
               //
               texto = System.Text.RegularExpressions.Regex.Replace
               (
                  texto,
                  System.Text.RegularExpressions.Regex.Escape(placeholder),
                  value,
                  System.Text.RegularExpressions.RegexOptions.IgnoreCase
               );
            }  //
         }  //
         return texto;
      }  //

      /// <summary>
      /// Holds the per-note answer from Possui_Suporte_Envio_Email: the id checked and whether its
      /// series allows e-mail sending. Motivo is not filled by that method.
      /// </summary>
      public class ResultadoSuporteEnvioEmail
      {  //
         public int Fiou_ID { get; set; }
         public bool Sucesso { get; set; }
         public string Motivo { get; set; }
      }  //

      /// <summary>
      /// Opens its own connection, delegates to the overload below, and closes the connection in
      /// finally. Exceptions propagate to the caller.
      /// </summary>
      public static bool Possui_Suporte_Envio_Email(List<int> listFiou_ID, out List<ResultadoSuporteEnvioEmail> resultados)
      {  //
         ConexaoSqlClient objConexao = null;
         try
         {
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            return Possui_Suporte_Envio_Email(objConexao, listFiou_ID, out resultados);
         }  //
         catch
         {  //
            throw;
         }  //
         finally
         {  //
            if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
         }  //
      }  //

      /// <summary>
      /// Checks note by note whether the series allows sending: model 55, or NFSE with standard
      /// NACIONAL, succeeds, while any other model or a note that is not found fails. The method
      /// returns true only when every note succeeded, so an empty list returns true. resultados
      /// gets one entry per input id, in input order, duplicates included.
      /// </summary>
      public static bool Possui_Suporte_Envio_Email(ConexaoSqlClient objConexao, List<int> listFiou_ID, out List<ResultadoSuporteEnvioEmail> resultados)
      {  //
         resultados = new List<ResultadoSuporteEnvioEmail>();
         //
         bool suporteGeral = true;
         foreach (int fiou_ID in listFiou_ID)
         {  //
            ResultadoSuporteEnvioEmail retorno = new ResultadoSuporteEnvioEmail();
            retorno.Fiou_ID = fiou_ID;
            //
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.AppendLine("SELECT");
            sbSQL.AppendLine("    seri_modelo,");
            sbSQL.AppendLine("    seri_padrao_nfse");
            sbSQL.AppendLine("FROM Fiscal_Document_Out");
            sbSQL.AppendLine("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey");
            sbSQL.AppendLine($"WHERE fiou_id = {fiou_ID}");
            //
            DataSet dstRetorno = objConexao.Carregar_DataSet(sbSQL.ToString());
            if (dstRetorno.Tables[0].Rows.Count > 0)
            {  //
               retorno.Sucesso    = false;
               var drNota = dstRetorno.Tables[0].Rows[0];
               if (drNota["seri_modelo"].ToString() == "55")
               {  //
                  retorno.Sucesso = true; //  NFe
               }  //
               else if 
               (
                  drNota["seri_modelo"].ToString() == "NFSE" && drNota["seri_padrao_nfse"].ToString() == "NACIONAL"
               )
               {  //
                  retorno.Sucesso = true; // NFS-e Nacional
               }  //
            }  //
            else retorno.Sucesso = false;
            //
            if (!retorno.Sucesso) suporteGeral = false;
            resultados.Add(retorno);
         }  //
         //
         return suporteGeral;
      }  //

      /// <summary>
      ///    Imprime o DANFE da NF-e
      /// </summary>
      /// <param name="chaves_fiou_id">Chaves das notas</param>
      /// <param name="opcoes">Opções de renderização</param>
      /// <param name="arquivos_final_exportado">Lista com os arquivos finais gerados (pego da função pai)</param>
      /// <returns>Exception em caso de erro, caso contrário null</returns>
      public static Exception DFe_NFe_Imprimir_DANFE(List<int> chaves_fiou_id, CALTARIXCrystalPool.Modo opcoes, out List<string> arquivos_final_exportado, Faturamento.Progresso_DANFE progresso = null, bool bContinuar_Em_Caso_De_Erro = false)
      {  //
         // Turns the id list into the fragment fiou_id IN (...), so [5, 8] becomes fiou_id IN
         // (5,8), and passes it to the string overload.
         string sWhere_DocuNumb_In = "fiou_id IN (";

         for (int iRow = 0; iRow < chaves_fiou_id.Count; iRow ++)
         {  //
            sWhere_DocuNumb_In += chaves_fiou_id[iRow].ToString();
            // A comma goes only between items, so the last id closes the list without a trailing
            // comma.
            if (iRow < chaves_fiou_id.Count - 1) sWhere_DocuNumb_In += ",";
         }  //

         sWhere_DocuNumb_In += ")";

         return DFe_NFe_Imprimir_DANFE(sWhere_DocuNumb_In, opcoes, out arquivos_final_exportado, progresso, bContinuar_Em_Caso_De_Erro);
      }  //

      /// <summary>
      ///    Imprime o DANFE da NF-e
      /// </summary>
      /// <param name="fiou_id">Chave da nota</param>
      /// <param name="opcoes">Opções de renderização</param>
      /// <param name="arquivos_final_exportado">Lista com os arquivos finais gerados (pego da função pai)</param>
      /// <returns>Exception em caso de erro, caso contrário null</returns>
      public static Exception DFe_NFe_Imprimir_DANFE(int fiou_id, CALTARIXCrystalPool.Modo opcoes, out List<string> arquivos_final_exportado, Faturamento.Progresso_DANFE progresso = null, bool bContinuar_Em_Caso_De_Erro = false)
      {  //
         // The single-id form builds fiou_id = <id> for the string overload.
         return DFe_NFe_Imprimir_DANFE($"fiou_id = {fiou_id}", opcoes, out arquivos_final_exportado, progresso, bContinuar_Em_Caso_De_Erro);
      }  //

      /// <summary>
      ///    Imprime o DANFE da NF-e
      /// </summary>
      /// <param name="where_fiou">Trecho após WHERE para encotrnar as notas na DB</param>
      /// <param name="opcoes">Opções de renderização</param>
      /// <param name="arquivos_final_exportado">Lista com os arquivos finais gerados (pego da função pai)</param>
      /// <returns>Exception em caso de erro, caso contrário null</returns>
      public static Exception DFe_NFe_Imprimir_DANFE(string where_fiou, CALTARIXCrystalPool.Modo opcoes, out List<string> arquivos_final_exportado, Faturamento.Progresso_DANFE progresso = null, bool bContinuar_Em_Caso_De_Erro = false)
      {  //
         // Renders DANFEs for every note matching where_fiou, which is inserted as it is into two
         // SQL texts. The batch is refused first if any matching note is not model 55. Otherwise
         // one report per note is queued, the queue is processed with the caller's opcoes, and
         // exported notes get fiou_nfe_danfe set. Per-note failures may be tolerated under
         // bContinuar_Em_Caso_De_Erro. The two local functions share hashFiou_Id_Com_Falha and
         // ex_Ultima_Falha with the loop to track those failures.
         CALTARIXCrystalPool objCALTARIXCrystalPool = new CALTARIXCrystalPool();
         bool bContinuar;

         // Queue identification strings map back to the document number and fiou_id here, because
         // queue progress events carry only the identification.
         Dictionary<string, string> dictIdentificacao_Documento = new Dictionary<string, string>();
         Dictionary<string, string> dictIdentificacao_Fiou_Id = new Dictionary<string, string>();
         HashSet<string> hashFiou_Id_Com_Falha = new HashSet<string>();
         Exception ex_Ultima_Falha = null;
         int iTotal_Notas = 0;

         arquivos_final_exportado         = new List<string>();
         Exception retorno;
         ConexaoSqlClient objConexao      = null;
         try
         {  //
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            //
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.AppendLine("SELECT COUNT(0)");
            sbSQL.AppendLine("FROM Fiscal_Document_Out");
            sbSQL.AppendLine("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey");
            sbSQL.AppendLine("WHERE");
            sbSQL.AppendLine($"    " + where_fiou);
            sbSQL.AppendLine("    AND ISNULL(seri_modelo, '') <> '55'");
            // The COUNT is compared as text: any value other than "0" means at least one selected
            // note has another model, and then nothing is rendered.
            if (objConexao.Pegar_Campo(sbSQL.ToString(), null).ToString() != "0") return new MensagemInformativa_Exception("Existem notas fiscais selecionadas que não são modelo 55 (NF-e).");
            //
            CodigoBarras.Resetar_Helper_Imagem_CodBar(objConexao);
            //
            sbSQL = new StringBuilder();
            // The note query inner-joins Fiscal_Document_Out_Ex and Seller, so a note missing
            // either row is left out and not counted in iTotal_Notas. cont_desc takes one customer
            // contact row chosen by TOP 1.
            sbSQL.AppendLine("SELECT");
            sbSQL.AppendLine("    fiou_id,");
            sbSQL.AppendLine("    fiou_pkey,");
            sbSQL.AppendLine("    fiou_docu_numb,");
            sbSQL.AppendLine("    fiou_nfe_xml_filename,");
            sbSQL.AppendLine("    fiou_nfe_protocolo,");
            sbSQL.AppendLine("    fiou_stat,");
            sbSQL.AppendLine("    fiou_nfe_chave_acesso,");
            sbSQL.AppendLine("    fiou_site,");
            sbSQL.AppendLine("    RTRIM(LTRIM(sell_alia)) AS sell_alia,");
            sbSQL.AppendLine("    fiou_cust_fkey,");
            sbSQL.AppendLine("    (");
            sbSQL.AppendLine("        SELECT TOP 1 ISNULL(RTRIM(LTRIM(cont_desc)),'')");
            sbSQL.AppendLine("        FROM Contact");
            sbSQL.AppendLine("        WHERE");
            sbSQL.AppendLine("            cont_tabl = 'Customer'");
            sbSQL.AppendLine("            AND cont_fkey = fiou_cust_fkey");
            sbSQL.AppendLine("    ) AS cont_desc,");
            sbSQL.AppendLine("    fiou_tall_memo,");
            sbSQL.AppendLine("    fiou_bill_adrr,");
            sbSQL.AppendLine("    fiou_bill_numb,");
            sbSQL.AppendLine("    fiou_bill_comp,");
            sbSQL.AppendLine("    fiou_bill_neib,");
            sbSQL.AppendLine("    fiou_bill_zip,");
            sbSQL.AppendLine("    fiou_bill_city,");
            sbSQL.AppendLine("    fiou_bill_stat");
            sbSQL.AppendLine("FROM Fiscal_Document_Out");
            sbSQL.AppendLine("INNER JOIN Fiscal_Document_Out_Ex ON fiou_pkey = fiex_fiou_fkey");
            sbSQL.AppendLine("INNER JOIN Seller ON fiou_sell_fkey = sell_pkey");
            sbSQL.AppendLine($"WHERE " + where_fiou);
            //
            DataSet dstRetorno = objConexao.Carregar_DataSet(sbSQL.ToString());
            iTotal_Notas = dstRetorno.Tables[0].Rows.Count;
            // Worked cases for bContinuar below. Tolerance requested with merge off, or with merge
            // on and a single note, carries on past failures. Tolerance requested with merge on
            // and three notes stops at the first failure.
            int iAtual = 0;
            //
            // Context aware: permite continuar em caso de erro apenas em casos onde a renderização não for o DANFE unificado
            bContinuar = bContinuar_Em_Caso_De_Erro && (!opcoes.Deve_Efetuar_Merge || !(iTotal_Notas > 1));
            //
            // 1. Renderizar os itens da fila
            //
            foreach (DataRow dr in dstRetorno.Tables[0].Rows)
            {  // Cada NFe
               // iAtual counts every note row, failed ones included, so progress positions stay
               // aligned with iTotal_Notas.
               iAtual++;
               //
               string sNumeroDocu = dr["fiou_docu_numb"].ToString();
               // The selection formula limits the report to this note and to Util_Imagem rows of
               // the current session. The barcode image for the note is regenerated just below,
               // before the report is queued.
               string sSelectionFormula = $"{{Fiscal_Document_Out.fiou_id}}={dr["fiou_id"]} AND {{Util_Imagem.utimg_sessa_id}}={GlobalUtil.Sessao.Sessao_Atual.ID}";
               string sNomeRPT = "ATMOS_DANFE_R12.RPT";
               CALTARIXCrystalReports.CALTARIXCrystalReports objCrystalReport = new CALTARIXCrystalReports.CALTARIXCrystalReports();
               objCrystalReport.CALTARIX_SelectionFormula     = sSelectionFormula;
               //
               _DFe_NFe_Imprimir_DANFE_Preencher_Formulas(objConexao, dr, objCrystalReport);
               //
               _Imprimir_DANFE_NFe_Gerar_CodBar(objConexao, dr);
               //
               if (opcoes.Modo_Renderizacao == CALTARIXCrystalPool.Modo.eModo.Exportar_Modo_PDF_Unitario)
               {  // Nova funcionalidade com resultado unificado
                  // In unitary mode the identification is a display label, DANFE <number>, and no
                  // file name is passed. The other branch passes <access key>-procNFe as the
                  // export name and first makes sure Exportacao_Caminho exists.
                  string sIdentificacao = $"DANFE {dr["fiou_docu_numb"]}";
                  retorno = objCALTARIXCrystalPool.CALTARIX_Renderizar_e_Adicionar(objCrystalReport, sNomeRPT, string.Empty, sIdentificacao);
                  // On failure, Tratar_Falha_Renderizacao decides what happens: false records the
                  // failure and skips to the next note, while true returns the translated error at
                  // once.
                  if (retorno is not null) { if (!Tratar_Falha_Renderizacao(retorno, dr["fiou_id"].ToString(), sNumeroDocu, iAtual)) continue; else return Erros.Traduzir_Erro(retorno); }
                  //
                  dictIdentificacao_Documento[sIdentificacao] = sNumeroDocu;
                  dictIdentificacao_Fiou_Id[sIdentificacao]   = dr["fiou_id"].ToString();
               }  //
               else
               {  // Funcionalidade original
                  string sPasta = opcoes.Exportacao_Caminho;
                  if (!Directory.Exists(sPasta)) Directory.CreateDirectory(sPasta);
                  string sIdentificacao = $"{dr["fiou_nfe_chave_acesso"]}-procNFe";
                  retorno = objCALTARIXCrystalPool.CALTARIX_Renderizar_e_Adicionar(objCrystalReport, sNomeRPT, sIdentificacao, "");
                  if (retorno is not null) { if (!Tratar_Falha_Renderizacao(retorno, dr["fiou_id"].ToString(), sNumeroDocu, iAtual)) continue; else return Erros.Traduzir_Erro(retorno); }
                  //
                  dictIdentificacao_Documento[sIdentificacao] = sNumeroDocu;
                  dictIdentificacao_Fiou_Id[sIdentificacao] = dr["fiou_id"].ToString();
               }  //
               //
               progresso?.Invoke(eEtapa_DANFE.Renderizando, true, sNumeroDocu, $"DANFE {sNumeroDocu} renderizada.", iAtual, iTotal_Notas);
            }  //
            //
            // Se o número de notas com falha for igual ao número total de notas, retorna Exception porque não teve sucesso em nenhum
            if (hashFiou_Id_Com_Falha.Count > 0 && hashFiou_Id_Com_Falha.Count == iTotal_Notas) return Erros.Traduzir_Erro(ex_Ultima_Falha);
            //
            // 2. Processar a fila, que retorna o final
            //
            // Função privada para passar aos parâmetros do evento
            objCALTARIXCrystalPool.Progresso += Tratar_Progresso_Fila;
            //
            retorno = objCALTARIXCrystalPool.CALTARIX_Processar_Fila(opcoes, out arquivos_final_exportado, bContinuar_Em_Caso_De_Erro);
            //
            // Quando sucesso da exportação, efetua update
            if (retorno == null)
            {  //
               // After a successful queue run, notes that did not fail, have a protocol and have
               // status 4 get fiou_nfe_danfe set. This is the same test that sets f_sem_validade
               // to '0'.
               foreach (DataRow dr in dstRetorno.Tables[0].Rows)
               {  // Listar aquelas que tiveram sucesso na exportação
                  if (!hashFiou_Id_Com_Falha.Contains(dr["fiou_id"].ToString()) && !dr["fiou_nfe_protocolo"].ToString().IsNullOrWhiteSpace() && dr["fiou_stat"].ToString().Trim() == "4")
                  {  // Chamar o update do DANFE
                     CALTARIX.SQLEdit objSQLEdit = new CALTARIX.SQLEdit();
                     objSQLEdit.Edit("Fiscal_Document_Out", $"WHERE fiou_id = {dr["fiou_id"]}", CALTARIX.SQLEdit.eType.Update);
                     objSQLEdit.Fd("fiou_nfe_danfe", true, CALTARIX.SQLEdit.eSQLEdit_DataType.Logical, 0, false);
                     objSQLEdit.CreateSQL();
                     objConexao.Executar_Sql(objSQLEdit.SQL);
                  }  //
               }  //
            }  //
            return Erros.Traduzir_Erro(retorno);
         }  //
         catch (Exception ex)
         {  //
            return Erros.Traduzir_Erro(ex);
         }  //
         finally
         {  //
            if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
         }

         //
         // Funções privadas
         //

         bool Tratar_Falha_Renderizacao(Exception ex_Falha, string sFiou_Id_Falha, string sDocumento_Falha, int iPosicao)
         {  // Função privada para tratar falhas ao renderizar a DANFE | Retorna true ao Context Aware determinar que não pode continuar para qualquer documento
            // Returning true means stop: with tolerance off, the caller returns the error
            // immediately. Otherwise the note is recorded as failed, reported at the Renderizando
            // stage, and false lets the loop continue.
            if (!bContinuar) return true;
            //
            hashFiou_Id_Com_Falha.Add(sFiou_Id_Falha);
            ex_Ultima_Falha = ex_Falha;
            progresso?.Invoke(eEtapa_DANFE.Renderizando, false, sDocumento_Falha, $"Falha ao renderizar a DANFE {sDocumento_Falha}. Detalhes: {ex_Falha.Message}", iPosicao, iTotal_Notas);
            return false;
         }  //

         // Translates queue events into DANFE stages. Unificando and Exibindo map directly, and
         // any other stage is reported as Exportando with a success or failure text. An
         // identification not found in the map reports an empty document number.
         void Tratar_Progresso_Fila(object objRemetente, CALTARIXCrystalPool.Progresso_Fila_EventArgs argsProgresso)
         {  //
            if (!dictIdentificacao_Documento.TryGetValue(argsProgresso.Identificacao, out string sDocumento)) sDocumento = string.Empty;

            eEtapa_DANFE iEtapa;
            string       sMsg;
            //
            // Se erro e continuar já foi desligado, finaliza uma vez aqui e mantém na lista de falhas
            if (!argsProgresso.Sucesso)
            {
              // Failures during queue processing also mark the note, even with tolerance off, so
              // the later fiou_nfe_danfe update skips that note.
              if (dictIdentificacao_Fiou_Id.TryGetValue(argsProgresso.Identificacao, out string sFiou_Id_Falha)) hashFiou_Id_Com_Falha.Add(sFiou_Id_Falha);
              ex_Ultima_Falha = argsProgresso.Erro;
            }

            if (argsProgresso.Etapa == CALTARIXCrystalPool.eEtapa_Fila.Unificando)
            {  //
               iEtapa = eEtapa_DANFE.Unificando;
               sMsg   = "Unificando os PDFs gerados...";
            }  //
            else if (argsProgresso.Etapa == CALTARIXCrystalPool.eEtapa_Fila.Exibindo)
            {  //
               iEtapa = eEtapa_DANFE.Exibindo;
               sMsg   = $"DANFE {sDocumento} exibida.";
            }  //
            else
            {  //
               iEtapa = eEtapa_DANFE.Exportando;
               if (argsProgresso.Sucesso) sMsg = $"DANFE {sDocumento} exportada.";
               else sMsg = $"Falha ao exportar a DANFE {sDocumento}. Detalhes: {argsProgresso.Erro.Message}";
            }  //
            //
            progresso?.Invoke(iEtapa, argsProgresso.Sucesso, sDocumento, sMsg, argsProgresso.Atual, argsProgresso.Total);
         }  //
      }  //


      /// <summary>
      ///   Imprime a última CC-e da Nota Fiscal Própria, caso não for fornecido a chave, busca a última da lista, caso contrário busca a específica
      /// </summary>
      /// <param name="iFiou_ID">Nota que será impressa a CC-e</param>
      /// <param name="gFdov_Pkey">Carta de correção específica</param>
      /// <param name="opcoes">Opções de renderização</param>
      public static Exception DFe_NFe_Imprimir_CCe(int iFiou_ID, Guid? gFdov_Pkey, CALTARIXCrystalPool.Modo opcoes)
      {  //
         // Prints one correction letter for the note: among the filtered events, the row with the
         // highest fdov_nSeqEvento, or the specific row when gFdov_Pkey is given. The barcode
         // steps of the DANFE are repeated, and the event date, protocol, correction text and site
         // name are passed as quoted formulas. The single report is then processed with the
         // caller's opcoes, and the list of exported paths is discarded.
         ConexaoSqlClient objConexao = null;
         try
         {  //
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            //
            StringBuilder sbSQL = new StringBuilder();
            //
            sbSQL.AppendLine("SELECT TOP 1");
            sbSQL.AppendLine("    fiou_id, fiou_docu_numb, fiou_nfe_protocolo, fiou_stat, fiou_nfe_chave_acesso,");
            sbSQL.AppendLine("    fdov_dhRegEvento, fdov_nProt, fdov_xCorrecao, RTRIM(ISNULL(site_desc, '')) AS site_desc");
            sbSQL.AppendLine("FROM Fiscal_Document_Out_Events");
            sbSQL.AppendLine("INNER JOIN Fiscal_Document_Out ON fdov_fiou_fkey = fiou_pkey");
            sbSQL.AppendLine("LEFT JOIN Site ON fiou_site = site_site");
            sbSQL.AppendLine($"WHERE fiou_id = {iFiou_ID}");
            sbSQL.AppendLine("    AND fdov_tpEvento = '110110'"); // Carta de correção
            sbSQL.AppendLine("    AND fdov_cStat IN ('135', '136')"); // Evento aceito e vinculado
            if (gFdov_Pkey is not null) sbSQL.AppendLine($"    AND fdov_pkey = '{gFdov_Pkey.Value}'");
            sbSQL.AppendLine("ORDER BY fdov_nSeqEvento DESC");
            //
            DataSet dstRetorno = objConexao.Carregar_DataSet(sbSQL.ToString());
            // When no event matches, including a gFdov_Pkey that belongs to another note or event
            // type, the result is an informative message rather than an error.
            if (dstRetorno.Tables[0].Rows.Count is 0) return new MensagemInformativa_Exception("A nota não tem carta de correção registrada na SEFAZ para imprimir.");
            //
            DataRow drRow = dstRetorno.Tables[0].Rows[0];
            // These repeat the DANFE barcode steps for this single note before its report is
            // queued.
            CodigoBarras.Resetar_Helper_Imagem_CodBar(objConexao);
            _Imprimir_DANFE_NFe_Gerar_CodBar(objConexao, drRow);
            //
            CALTARIXCrystalReports.CALTARIXCrystalReports objCrystalReport = new CALTARIXCrystalReports.CALTARIXCrystalReports();
            objCrystalReport.CALTARIX_SelectionFormula = $"{{Fiscal_Document_Out.fiou_id}}={drRow["fiou_id"]} AND {{Util_Imagem.utimg_sessa_id}}={GlobalUtil.Sessao.Sessao_Atual.ID}";
            // A DBNull event date becomes an empty quoted formula; any other date is formatted as
            // dd/MM/yyyy HH:mm.
            objCrystalReport.CALTARIX_Adicionar_Formula("f_evento_data",     "'" + (drRow["fdov_dhRegEvento"] == DBNull.Value ? string.Empty : Convert.ToDateTime(drRow["fdov_dhRegEvento"]).ToString("dd/MM/yyyy HH:mm")) + "'");
            objCrystalReport.CALTARIX_Adicionar_Formula("f_protocolo",       "'" + _Texto_Formula(drRow["fdov_nProt"].ToString()) + "'");
            objCrystalReport.CALTARIX_Adicionar_Formula("f_correcao",        "'" + _Texto_Formula(drRow["fdov_xCorrecao"].ToString()) + "'");
            objCrystalReport.CALTARIX_Adicionar_Formula("f_RazaoSocial",     "'" + _Texto_Formula(drRow["site_desc"].ToString()) + "'");
            //
            CALTARIXCrystalPool objCALTARIXCrystalPool = new CALTARIXCrystalPool();
            // The export name is <access key>-cce, and the display label is CC-e followed by the
            // trimmed document number.
            Exception retorno1 = objCALTARIXCrystalPool.CALTARIX_Renderizar_e_Adicionar(objCrystalReport, "atmos_cce.rpt", $"{drRow["fiou_nfe_chave_acesso"]}-cce", "CC-e " + drRow["fiou_docu_numb"].ToString().Trim());
            if (retorno1 is not null) return Erros.Traduzir_Erro(retorno1);
            //
            Exception retorno = objCALTARIXCrystalPool.CALTARIX_Processar_Fila(opcoes, out List<string> listExportados);
            return Erros.Traduzir_Erro(retorno);
         }  //
         catch (Exception ex)
         {  //
            return Erros.Traduzir_Erro(ex);
         }  //
         finally
         {  //
            if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
         }  //
      }  //


      /// <summary>
      /// Makes text usable inside a single-quoted report formula. Null becomes empty, quotes are
      /// doubled, and each line break becomes one space, with \r\n handled before \n and \r so it
      /// does not turn into two spaces; the ends are then trimmed. For example, A'B\r\nC becomes
      /// A''B C.
      /// </summary>
      static string _Texto_Formula(string sTexto)
      {  //
         return (sTexto ?? string.Empty).Replace("'", "''").Replace("\r\n", " ").Replace("\n", " ").Replace("\r", " ").Trim();
      }  //
      //
      // Fim DFE_NFe_Imprimir_CCe


      /// <summary>
      ///    Vias de impressão configuradas na série da nota fiscal
      /// </summary>
      public static int Pegar_Vias_Impressao(ConexaoSqlClient objConexao, int fiou_id)
      {  //
         // Returns the number of print copies (vias). A database without the seri_print_vias
         // column gets 1. Otherwise the value is clamped to 1..5: a null or non-numeric result
         // gives 1, 0 gives 1, 7 gives 5, and 3 stays 3.
         if (objConexao.Pegar_Campo("SELECT CASE WHEN COL_LENGTH('dbo.Fiscal_Series', 'seri_print_vias') IS NULL THEN 0 ELSE 1 END", null).ToString() != "1") return 1;
         //
         object oVias = objConexao.Pegar_Campo($"SELECT ISNULL(seri_print_vias, 1) FROM Fiscal_Document_Out LEFT JOIN Fiscal_Series ON fiou_seri = seri_pkey WHERE fiou_id = {fiou_id}", null);
         return oVias == null || !int.TryParse(oVias.ToString(), out int iVias) ? 1 : Math.Min(Math.Max(iVias, 1), 5);
      }  //

      /// <summary>
      ///    Repete a sequência de documentos até totalizar as vias de impressão
      /// </summary>
      static List<string> _Repetir_Vias(List<string> listArquivos, int iVias)
      {  //
         // Repeats the whole list once per copy rather than repeating each file in place: [a.pdf,
         // b.pdf] with 3 copies gives a, b, a_via2, b_via2, a_via3, b_via3. The copies are real
         // files next to the originals and overwrite any earlier copy with the same name. A value
         // of 1 or less returns the input list itself.
         if (iVias <= 1) return listArquivos;
         //
         List<string> listFinal = new List<string>();
         for (int iVia = 1; iVia <= iVias; iVia++)
         {  //
            foreach (string sArquivo in listArquivos)
            {  //
               if (iVia == 1) listFinal.Add(sArquivo);
               else
               {  //
                  string sCopia = Path.Combine(Path.GetDirectoryName(sArquivo), $"{Path.GetFileNameWithoutExtension(sArquivo)}_via{iVia}{Path.GetExtension(sArquivo)}");
                  File.Copy(sArquivo, sCopia, true);
                  listFinal.Add(sCopia);
               }  //
            }  //
         }  //
         return listFinal;
      }  //

      /// <summary>
      ///    Executar o DANFE com os dados adicionais (Nosso Pedido, Seu Pedido, Contato, etc...)
      /// </summary>
      /// <param name="chaves_fiou_id">IDs das notas fiscais que serão executadas</param>
      /// <param name="opcoes">Opções de renderização</param>
      /// <param name="sArquivo_Final">Caminho para o arquivo final que foi exportado | Deve ser usado em conjunto com o modo único opcao.Deve_Efetuar_Merge</param>
      /// <param name="bSeparar_Boletos">Determina se o PDF final será separado em dois arquivos</param>
      /// <returns>Retorna a última Exception que tenha ocorrido, caso contrário retorna null e fornecerá o arquivo final (se escolhido unificado)</returns>
      public static Exception DFe_NFe_Imprimir_DANFE_Com_Boletos(List<int> chaves_fiou_id, CALTARIXCrystalPool.Modo opcoes, out string sArquivo_Final, bool bSeparar_Boletos = false, Exportar_Documentos_Nota exportar_origem = null, bool bAplicar_Vias = false, bool bSem_Boletos = false)
      {  //
         // Renders DANFEs with slips for several notes, ordered by site and document number. For
         // each note it collects the DANFE (repeated per copy when asked), the extras from
         // exportar_origem, and the open slips. It then merges everything into one file or, with
         // bSeparar_Boletos, into a documents file and a slips file. The first error stops
         // everything. A null or empty id list returns null with no file.
         sArquivo_Final = string.Empty;
         //
         if (chaves_fiou_id == null || chaves_fiou_id.Count == 0) return null;
         //
         ConexaoSqlClient objConexao = null;
         try
         {  //
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            //
            CALTARIXCrystalPool.Modo objModo    = new CALTARIXCrystalPool.Modo();
            objModo.Modo_Renderizacao      = CALTARIXCrystalPool.Modo.eModo.Exportar_Modo_PDF_Unitario;
            objModo.Exportacao_Caminho     = Path.Combine
            (
               Path.GetTempPath(),
               $"DANFE_Boletos_{Guid.NewGuid():N}"
            );
            //
            string sIds = string.Join(",", chaves_fiou_id);
            //
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.AppendLine("SELECT fiou_id, fiou_pkey, fiou_docu_numb");
            sbSQL.AppendLine("FROM Fiscal_Document_Out");
            sbSQL.AppendLine($"WHERE fiou_id IN ({sIds})");
            sbSQL.AppendLine("ORDER BY fiou_site, fiou_docu_numb");
            //
            DataSet dstRetorno = objConexao.Carregar_DataSet(sbSQL.ToString());
            //
            // Documentos, documentos extras e boletos ficam em listas separadas para a opção de separação
            List<string> listArquivos      = new List<string>();
            List<string> listArquivos_Docu = new List<string>();
            List<string> listArquivos_Bol  = new List<string>();
            Exception ex;
            foreach (DataRow dr in dstRetorno.Tables[0].Rows)
            {  // Cada registro
               // Each DANFE goes through the int overload, which opens its own connection and
               // processes its own queue, so several notes are rendered one at a time.
               ex = DFe_NFe_Imprimir_DANFE(Convert.ToInt32(dr["fiou_id"]), objModo, out List<string> listDanfe);
               if (ex != null) return ex;
               // Copies are applied to each note's DANFE files before its extras and slips are
               // added, so a note's copies stay together in the merge order.
               if (bAplicar_Vias) listDanfe = _Repetir_Vias(listDanfe, Pegar_Vias_Impressao(objConexao, Convert.ToInt32(dr["fiou_id"])));
               listArquivos.AddRange(listDanfe);
               listArquivos_Docu.AddRange(listDanfe);
               //
               if (exportar_origem is not null)
               {  // Exportar documentos passados no parâmetro
                  List<string> listArqs = new List<string>();
                  //
                  ex = exportar_origem(objConexao, dr["fiou_pkey"].ToString(), objModo, listArqs);
                  if (ex is not null) return ex;
                  //
                  listArquivos.AddRange(listArqs);
                  listArquivos_Docu.AddRange(listArqs);
               }  //
               //
               // Exportar boletos em aberto
               List<string> listBol = new List<string>();
               if (!bSem_Boletos)
               {  //
                  ex = _Exportar_Boletos_Em_Aberto(objConexao, dr["fiou_pkey"].ToString(), objModo, listBol);
                  if (ex != null) return ex;
               }  //
               //
               listArquivos.AddRange(listBol);
               // Slips are also kept in listArquivos_Bol, so the separated mode can merge them
               // apart from the documents.
               listArquivos_Bol.AddRange(listBol);
            }  //
            //
            // ---- Unificar o(s) arquivo(s) ----
            //
            string sIdentificacao = dstRetorno.Tables[0].Rows.Count == 1 ? dstRetorno.Tables[0].Rows[0]["fiou_docu_numb"].ToString().Trim() : $"{dstRetorno.Tables[0].Rows.Count}_{DateTime.Now:yyyy_MM_dd_HHmmss}";
            // For file names, a single note uses its document number, as in DANFE_Boletos_123.
            // Several notes use the count followed by the current local time in yyyy_MM_dd_HHmmss
            // form, as in DANFES_Boletos_3_ plus that stamp.
            if (!bSeparar_Boletos)
            {  // Resultado único docu + extras + boletos
               ex = _Unificar(listArquivos, opcoes, $"{(dstRetorno.Tables[0].Rows.Count == 1 ? "DANFE_Boletos_" : "DANFES_Boletos_")}{sIdentificacao}", out sArquivo_Final);
            }  //
            else
            {  // Duas resultantes: uma com os documentos (docu + extras) e outra com os boletos
               ex = _Unificar(listArquivos_Docu, opcoes, $"{(dstRetorno.Tables[0].Rows.Count == 1 ? "DANFE_" : "DANFES_")}{sIdentificacao}", out sArquivo_Final);
               // The slips file Boletos_NFe_<identification> is produced only when the document
               // merge succeeded and slips exist. Its path is not returned.
               if (ex is null && listArquivos_Bol.Count > 0) ex = _Unificar(listArquivos_Bol, opcoes, $"Boletos_NFe_{sIdentificacao}", out _);
            }  //
            //
            try
            {  //
               // The parts folder is removed only when it is empty; any error during this cleanup
               // is ignored.
               if (Directory.Exists(objModo.Exportacao_Caminho) && !Directory.EnumerateFileSystemEntries(objModo.Exportacao_Caminho).Any()) Directory.Delete(objModo.Exportacao_Caminho);
            }  //
            catch {}  //
            return ex;
         }  //
         catch (Exception ex)
         {  //
            return Erros.Traduzir_Erro(ex);
         }  //
         finally
         {  //
            if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
         }  //
      }  //


      /// <summary>
      ///    Executa a fila no CALTARIXCrystalPool | Null quando sucesso, caso contrário retorna o erro
      /// </summary>
      static Exception _Unificar(List<string> listArquivos, CALTARIXCrystalPool.Modo opcoes, string sNome_Sem_Extensao, out string sArquivo_Final)
      {  //
         // Merges listArquivos, in order, into one PDF named sNome_Sem_Extensao using a fresh
         // pool. If opcoes has Deve_Exibir false, the result is exported to
         // opcoes.Exportacao_Caminho. If Deve_Exibir is true or opcoes is null, the unified viewer
         // is used instead, and in the null case no export folder is set.
         CALTARIXCrystalPool.Modo modoUnificado = new CALTARIXCrystalPool.Modo();
         modoUnificado.Modo_Renderizacao  = (opcoes is not null && !opcoes.Deve_Exibir) ? CALTARIXCrystalPool.Modo.eModo.Exportar_Modo_PDF_Unificado : CALTARIXCrystalPool.Modo.eModo.Exibir_Visualizador_PDF_Unificado;
         if (opcoes is not null) modoUnificado.Exportacao_Caminho = opcoes.Exportacao_Caminho;
         modoUnificado.Exportacao_Nome_Sem_Extensao = sNome_Sem_Extensao;
         //
         CALTARIXCrystalPool crystal = new CALTARIXCrystalPool();
         return crystal.CALTARIX_Unificar_PDFs(listArquivos, modoUnificado, out sArquivo_Final);
      }  //


      /// <summary>
      ///    Vias de impressão dos boletos, e se serão enviados por email (caso sim, em caso de múltiplos boletos, eles serão salvos de formas diferentes)
      /// </summary>
      /// <param name="objConexao">Conexão com a base de dados</param>
      /// <param name="fiou_id">ID da Nota</param>
      /// <param name="impressao">Opção de impressão</param>
      /// <param name="email">O que será anexado no email</param>
      /// <returns>Exception em caso de falha, caso contrário null</returns>
      public static Exception Pegar_Opcoes_Boletos(ConexaoSqlClient objConexao, int fiou_id, out eBoletos_Impressao impressao, out eBoletos_Email email)
      {  //
         // Both outputs start as Nao_Definido. They stay that way when the series lacks the option
         // column, the note is not found, a column is NULL (read as -1), or it holds a number
         // outside the enum. For example, seri_send_boleto 3 gives Cada_Boleto, and 9 gives
         // Nao_Definido.
         impressao = eBoletos_Impressao.Nao_Definido;
         email     = eBoletos_Email.Nao_Definido;
         //
         try
         {  //
            // Checking COL_LENGTH first lets the option query run only on databases that have the
            // seri_print_boleto column; without it, the method returns null.
            if (objConexao.Pegar_Campo("SELECT CASE WHEN COL_LENGTH('dbo.Fiscal_Series', 'seri_print_boleto') IS NULL THEN 0 ELSE 1 END", null).ToString() != "1") return null;
            //
            DataSet dstRetorno = objConexao.Carregar_DataSet("SELECT ISNULL(CONVERT(INT, seri_print_boleto), -1) AS Impressao, ISNULL(CONVERT(INT, seri_send_boleto), -1) AS Email " +
                                                            $"FROM Fiscal_Document_Out INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey WHERE fiou_id = {fiou_id}");
            //
            if (dstRetorno.Tables[0].Rows.Count == 0) return null;
            //
            int iImpressao = Convert.ToInt32(dstRetorno.Tables[0].Rows[0]["Impressao"]);
            int iEmail     = Convert.ToInt32(dstRetorno.Tables[0].Rows[0]["Email"]);
            //
            if (Enum.IsDefined(typeof(eBoletos_Impressao), iImpressao)) impressao = (eBoletos_Impressao)iImpressao;
            if (Enum.IsDefined(typeof(eBoletos_Email), iEmail)) email = (eBoletos_Email)iEmail;
            //
            return null;
         }  //
         catch (Exception ex)
         {  //
            return ex;
         }  //
      }  //


      /// <summary>
      ///    Grava os boletos da nota fiscal em arquivos temporários
      /// </summary>
      /// <param name="objConexao">Conexão com a Base de Dados</param>
      /// <param name="fiou_id">ID da nota fiscal</param>
      /// <param name="formato"><see cref="eBoletos_Email.Sem_Boletos"/> e <see cref="eBoletos_Email.Nao_Definido"/> não retornam arquivos</param>
      public static Exception DFe_Exportar_Boletos_Email(ConexaoSqlClient objConexao, int fiou_id, eBoletos_Email formato, string sArquivo_Documento, out List<string> arquivos, out bool bDocumento_Incluido)
      {  //
         // Renders the note's open slips into a fresh temp folder and shapes them according to
         // formato. Cada_Boleto renames each slip to BOLETO_NF_<doc>_NN.pdf. Tudo_Junto with an
         // existing sArquivo_Documento merges the document first and then the slips under the
         // document's name, and sets bDocumento_Incluido. Every other case, Boletos_A_Parte or a
         // missing document included, merges the slips into BOLETOS_NF_<doc>_<fiou_id>.pdf. When
         // there are no slips, the result is an empty list and null.
         arquivos            = new List<string>();
         bDocumento_Incluido = false;
         //
         try
         {  //
            // These two formats return an empty list at once, before any query or rendering.
            if (formato == eBoletos_Email.Sem_Boletos || formato == eBoletos_Email.Nao_Definido) return null;
            //
            DataSet dstRetorno = objConexao.Carregar_DataSet($"SELECT fiou_pkey, ISNULL(fiou_docu_numb, '') AS fiou_docu_numb FROM Fiscal_Document_Out WHERE fiou_id = {fiou_id}");
            if (dstRetorno.Tables[0].Rows.Count == 0) return new Exception($"Não foi possível localizar a Nota Fiscal Própria. Registro não encontrado para fiou_id = {fiou_id}");
            string sDocu = dstRetorno.Tables[0].Rows[0]["fiou_docu_numb"].ToString().Trim();
            //
            CALTARIXCrystalPool.Modo objModo = new CALTARIXCrystalPool.Modo();
            objModo.Modo_Renderizacao = CALTARIXCrystalPool.Modo.eModo.Exportar_Modo_PDF_Unitario;
            objModo.Exportacao_Caminho = Path.Combine
            (
               Path.GetTempPath(),
               $"Email_Boletos_{Guid.NewGuid():N}"
            );
            Directory.CreateDirectory(objModo.Exportacao_Caminho);
            //
            List<string> boletos_exportados = new List<string>();
            Exception ex = _Exportar_Boletos_Em_Aberto(objConexao, dstRetorno.Tables[0].Rows[0]["fiou_pkey"].ToString(), objModo, boletos_exportados);
            if (ex != null) return ex;
            //
            boletos_exportados = boletos_exportados.Where(x => File.Exists(x)).ToList();
            // Only files that exist on disk are kept, so listed but unwritten slips are dropped
            // before numbering and merging.
            if (boletos_exportados.Count == 0) return null;
            //
            CALTARIXCrystalPool.Modo objModo_Merge = new CALTARIXCrystalPool.Modo();
            objModo_Merge.Modo_Renderizacao = CALTARIXCrystalPool.Modo.eModo.Exportar_Modo_PDF_Unificado;
            // The merged output goes into the same temp folder as the slip parts.
            objModo_Merge.Exportacao_Caminho = objModo.Exportacao_Caminho;
            //
            CALTARIXCrystalPool objCALTARIXCrystalPool = new CALTARIXCrystalPool();
            if (formato == eBoletos_Email.Cada_Boleto)
            {  //
               // Nunca gera documento junto
               for (int iNdx = 0; iNdx < boletos_exportados.Count; iNdx ++)
               {  //
                  // Numbering starts at 01 with two digits: document 123 with two slips gives
                  // BOLETO_NF_123_01.pdf and BOLETO_NF_123_02.pdf. From the hundredth slip the
                  // number widens to three digits. File.Move fails if the target exists, but the
                  // folder is new for each call.
                  string sArquivo_Anexo = Path.Combine(objModo.Exportacao_Caminho, $"BOLETO_NF_{sDocu}_{(iNdx + 1):00}.pdf");
                  File.Move(boletos_exportados[iNdx], sArquivo_Anexo);
                  arquivos.Add(sArquivo_Anexo);
               }  //
               //
               return null;
            }
            // Boleto junto, se houver
            else if (formato == eBoletos_Email.Tudo_Junto && !sArquivo_Documento.IsNullOrWhiteSpace() && File.Exists(sArquivo_Documento))
            {  //
               // The document comes first, followed by the slips in due-date order.
               List<string> arquivosFinais = new List<string>() { sArquivo_Documento };
               arquivosFinais.AddRange(boletos_exportados);
               //
               string sArquivoFinal;
               // The merged output takes the document's base name, so the e-mail attachment keeps
               // the name of the document.
               objModo_Merge.Exportacao_Nome_Sem_Extensao = Path.GetFileNameWithoutExtension(sArquivo_Documento);
               ex = objCALTARIXCrystalPool.CALTARIX_Unificar_PDFs(arquivosFinais, objModo_Merge, out sArquivoFinal);
               if (ex is not null) return ex;
               arquivos.Add(sArquivoFinal);
               bDocumento_Incluido = true;
               return null;
            } //
            // Sem documento, apenas os boletos, ou documento não gerado
            else
            {  //
               string sArquivoFinal;
               // For document 123 and fiou_id 10 the slips-only file is BOLETOS_NF_123_10.pdf.
               objModo_Merge.Exportacao_Nome_Sem_Extensao = $"BOLETOS_NF_{sDocu}_{fiou_id}";
               ex = objCALTARIXCrystalPool.CALTARIX_Unificar_PDFs(boletos_exportados, objModo_Merge, out sArquivoFinal);
               if (ex is not null) return ex;
               arquivos.Add(sArquivoFinal);
               return null;
            }  //
         }  //
         catch (Exception ex)
         {  //
            return Erros.Traduzir_Erro(ex);
         }  //
      }  //

      /// <summary>
      /// Renders the note's own PDF into a fresh temp folder for Tudo_Junto e-mails: a DANFE for
      /// model 55, or a DANFSe for NFSE with standard NACIONAL. Other models and NFSE standards
      /// return null with sArquivo empty, which DFe_Exportar_Boletos_Email treats as no document.
      /// </summary>
      static Exception _Exportar_Documento_PDF(int fiou_id, string sModelo, string sPadrao_NFSe, out string sArquivo)
      {  //
         sArquivo = string.Empty;
         string sTmp = Path.Combine(Path.GetTempPath(), $"Email_Documento_{Guid.NewGuid():N}");
         Directory.CreateDirectory(sTmp);
         //
         CALTARIXCrystalPool.Modo objModo = new CALTARIXCrystalPool.Modo();
         objModo.Modo_Renderizacao = CALTARIXCrystalPool.Modo.eModo.Exportar_Modo_PDF_Unitario;
         objModo.Exportacao_Caminho = sTmp;
         //
         if (sModelo == "55")
         {  //
            Exception ex = DFe_NFe_Imprimir_DANFE(fiou_id, objModo, out List<string> arquivos_exportados);
            if (ex is not null) return ex;
            // A DANFE run that exported no existing file leaves sArquivo empty instead of failing.
            sArquivo = (arquivos_exportados ?? new List<string>()).FirstOrDefault(x => File.Exists(x)) ?? string.Empty;
            return null;
         }  //
         else if (sModelo == "NFSE")
         {  //
            // The standard test here trims the value and ignores case, so " nacional" matches.
            if ((sPadrao_NFSe ?? string.Empty).Trim().ToUpper() == "NACIONAL")
            {  //
               Exception ex = DFe_NFSe_Gerar_DANFSe(fiou_id, out byte[] arrPdf);
               if (ex is not null) return ex;
               sArquivo = Path.Combine(sTmp, $"DANFSe_{fiou_id}.pdf");
               File.WriteAllBytes(sArquivo, arrPdf);
               return null;
            }  //
         }  //
         //
         return null;
      }  //

      /// <summary>
      /// Exports each qualifying receivable of the note as a slip PDF through
      /// Financeiro.Imprimir_Boleto in the given unitary mode, and appends the paths to
      /// listArquivos in due-date order. A receivable qualifies when its payment type has bank
      /// collection, its net value is positive, its encoded barcode is not blank, and it does not
      /// appear as rere_new__tore_fkey in Account_ToReceive_Renegotiation. The first failing slip
      /// stops the loop, and the paths added before it stay in the list.
      /// </summary>
      static Exception _Exportar_Boletos_Em_Aberto(ConexaoSqlClient objConexao, string sFiou_Pkey, CALTARIXCrystalPool.Modo objModo_Unitario, List<string> listArquivos)
      {  //
         StringBuilder sbSQL = new StringBuilder();
         sbSQL.AppendLine("SELECT T.tore_id");
         sbSQL.AppendLine("FROM Account_ToReceive T");
         sbSQL.AppendLine("INNER JOIN Account_Payment_Type A ON A.acpa_pkey = T.tore_acpa_fkey");
         sbSQL.AppendLine("WHERE T.tore_fiou_fkey = '" + sFiou_Pkey + "'");
         sbSQL.AppendLine("    AND A.acpa_cobr_bancaria = 1");
         sbSQL.AppendLine("    AND ISNULL(T.tore_valu_liqu, 0) > 0");
         sbSQL.AppendLine("    AND RTRIM(LTRIM(ISNULL(T.tore_boleto_barras_codificado, ''))) <> ''");
         sbSQL.AppendLine("    AND T.tore_pkey NOT IN (SELECT rere_new__tore_fkey FROM Account_ToReceive_Renegotiation)");
         sbSQL.AppendLine("ORDER BY T.tore_orig_due__date, T.tore_pkey");
         //
         DataTable dttBoletos = objConexao.Carregar_DataSet(sbSQL.ToString()).Tables[0];
         foreach (DataRow drBoleto in dttBoletos.Rows) 
         {  //
            Exception ex = Financeiro.Imprimir_Boleto(Convert.ToInt32(drBoleto["tore_id"]), objModo_Unitario, out List<string> listBoleto);
            if (ex != null) return ex;
            listArquivos.AddRange(listBoleto);
         }  //
         return null;
      }  //
      //
      // Fim DFE_NFe_Imprimir_DANFE_Com_Boletos


      //
      static void _DFe_NFe_Imprimir_DANFE_Preencher_Formulas(ConexaoSqlClient objConexao, DataRow dr, CALTARIXCrystalReports.CALTARIXCrystalReports crystal)

      {  //
         // Adds the DANFE formulas: f_sem_validade, display settings from parameters, a memo text,
         // and up to 12 installment dates and values. f_sem_validade is '1' when the protocol is
         // blank or the status is not 4, which is the same test _Imprimir_DANFE_NFe_Gerar_CodBar
         // uses to decide whether to draw a barcode.
         if (dr["fiou_nfe_protocolo"].ToString().IsNullOrWhiteSpace() || dr["fiou_stat"].ToString().Trim() != "4") crystal.CALTARIX_Adicionar_Formula("f_sem_validade", "'1'");
         else crystal.CALTARIX_Adicionar_Formula("f_sem_validade", "'0'");
         //
         #region Settings
         //
         clsFilial objFilial = new clsFilial() { ID = dr["fiou_site"].ToString() };
         // Parameters are read for the clsFilial built from fiou_site. Only the exact value 1
         // turns a setting on, and a setting that is off adds no formula at all.
         if (clsParametro.Pegar(objConexao, "NFE_NOSSO_PEDIDO_CORPO", objFilial, "").Valor == "1")  crystal.CALTARIX_Adicionar_Formula("f_sett_NFE_NOSSO_PEDIDO_CORPO", "'1'");
         if (clsParametro.Pegar(objConexao, "NFE_PEDIDO_CLIENTE_CORPO", objFilial, "").Valor == "1") crystal.CALTARIX_Adicionar_Formula("f_sett_NFE_PEDIDO_CLIENTE_CORPO", "'1'");
         if (clsParametro.Pegar(objConexao, "NFE_VENDEDOR_CORPO", objFilial, "").Valor == "1")
            crystal.CALTARIX_Adicionar_Formula("f_vendedor", "'" + _Texto_Formula(dr["sell_alia"].ToString()) + "'");
         // The contact formula is skipped for customer key 01000000, as well as whenever the
         // setting is off.
         if (clsParametro.Pegar(objConexao, "NFE_CONTATO_CLIENTE_CORPO", objFilial, "").Valor == "1" && dr["fiou_cust_fkey"].ToString() != "01000000")
            crystal.CALTARIX_Adicionar_Formula("f_contato", "'" + _Texto_Formula(dr["cont_desc"].ToString()) + "'");
         //
         #endregion Settings
         //
         #region Faturas
         StringBuilder sbSQL = new StringBuilder();
         // TOP 12 with ascending due dates means a note with more installments shows only its
         // first 12, as f_dup_vencto_1..12 and f_dup_valor_1..12. Receivables listed as
         // rere_new__tore_fkey are excluded, as in the slip query.
         sbSQL.AppendLine("SELECT TOP 12");
         sbSQL.AppendLine("    tore_pkey,");
         sbSQL.AppendLine("    tore_orig_due__date,");
         sbSQL.AppendLine("    tore_valu,");
         sbSQL.AppendLine("    tore_acpa_fkey,");
         sbSQL.AppendLine("    acpa_cobr_bancaria,");
         sbSQL.AppendLine("    tore_disc_valu");
         sbSQL.AppendLine("FROM Account_ToReceive");
         sbSQL.AppendLine("LEFT JOIN Account_Payment_Type ON tore_acpa_fkey = acpa_pkey");
         sbSQL.AppendLine("WHERE");
         sbSQL.AppendLine($"   tore_fiou_fkey = '{dr["fiou_pkey"]}'");
         sbSQL.AppendLine("    AND tore_pkey NOT IN (SELECT rere_new__tore_fkey FROM Account_ToReceive_Renegotiation)");
         sbSQL.AppendLine("ORDER BY tore_orig_due__date");
         //
         DataSet dstRetorno = objConexao.Carregar_DataSet(sbSQL.ToString());

         // The memo formula is added only when at least one installment row exists.
         if (dstRetorno.Tables[0].Rows.Count > 0)
         {  //
            string sParcelas;
            // fiou_tall_memo is used when it is not blank. Otherwise the text is built as Endereco
            // Cobranca: <street>, <number>, followed by - <complement>, - <neighbourhood> and -
            // CEP: <zip> when those are not blank, and ending with - <city>/<state>.
            if (!dr["fiou_tall_memo"].ToString().IsNullOrWhiteSpace())
            {
               sParcelas = dr["fiou_tall_memo"].ToString();
            }  //
            else
            {  //
               string sEndereco = dr["fiou_bill_adrr"].ToString().Trim();
               string sNumero = dr["fiou_bill_numb"].ToString().Trim();
               string sComplemento = dr["fiou_bill_comp"].ToString().Trim();
               string sBairro = dr["fiou_bill_neib"].ToString().Trim();
               string sCEP = dr["fiou_bill_zip"].ToString().Trim();
               string sCidade = dr["fiou_bill_city"].ToString().Trim();
               string sUF = dr["fiou_bill_stat"].ToString().Trim();
               //
               sParcelas = sEndereco + ", " + sNumero;
               if (!sComplemento.IsNullOrWhiteSpace()) sParcelas += " - " + sComplemento;
               if (!sBairro.IsNullOrWhiteSpace()) sParcelas += " - " + sBairro;
               if (!sCEP.IsNullOrWhiteSpace()) sParcelas += " - CEP: " + sCEP;
               sParcelas = "Endereco Cobranca: " + sParcelas + " - " + sCidade + "/" + sUF;
            }  //
            //
            if (!sParcelas.IsNullOrWhiteSpace())
            {  //
               // The text goes through _Texto_Formula and is wrapped in the report function
               // Get_NFe_Texto_Acertado.
               crystal.CALTARIX_Adicionar_Formula("f_dup_memo", $"Get_NFe_Texto_Acertado ('{_Texto_Formula(sParcelas)}')");
            }  //
            //
            decimal dParcela_Valor;
            int iParcela = 1;
            string sParcela_Data;
            foreach (DataRow drParcela in dstRetorno.Tables[0].Rows)
            {
               // The value is tore_valu minus tore_disc_valu, formatted N2 with the current
               // culture, so 150 and 10 give 140.00 or 140,00 depending on the culture's
               // separators.
               dParcela_Valor          = Convert.ToDecimal(drParcela["tore_valu"]) - Convert.ToDecimal(drParcela["tore_disc_valu"]);
               sParcela_Data           = Convert.ToDateTime(drParcela["tore_orig_due__date"]).ToString("dd/MM/yyyy");
               crystal.CALTARIX_Adicionar_Formula($"f_dup_vencto_{iParcela}", $"'{sParcela_Data}'");
               crystal.CALTARIX_Adicionar_Formula($"f_dup_valor_{iParcela}", $"'{dParcela_Valor:N2}'");
               //
               iParcela++;
            }  //
         }  //
         //
         #endregion Faturas
      }  //

      /// <summary>
      /// Stores the access-key barcode image for the note through
      /// CodigoBarras.Gravar_Imagem_CodBar. For notes without a protocol, or with a status other
      /// than 4, a null image is passed instead.
      /// </summary>
      private static void _Imprimir_DANFE_NFe_Gerar_CodBar(ConexaoSqlClient objConexao, DataRow dr)

      {  //
         // isNFe is true only when the protocol is not blank and the trimmed status is 4.
         bool isNFe = !dr["fiou_nfe_protocolo"].ToString().IsNullOrWhiteSpace() && dr["fiou_stat"].ToString().Trim() == "4";
         //
         System.Drawing.Image imgCodBar = null;
         if (isNFe)
         {  //
            DevExpress.XtraEditors.BarCodeControl objBarCodeControl = new DevExpress.XtraEditors.BarCodeControl();
            objBarCodeControl.Symbology                     = new DevExpress.XtraPrinting.BarCode.Code128Generator()
            { // Context aware de Code 128 para optimizar o tamanho do código de barras
               CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetC
            };
            // The barcode content is the access key text. CharsetC encodes digits in pairs, which
            // is why it suits a numeric key.
            objBarCodeControl.Text                          = dr["fiou_nfe_chave_acesso"].ToString();
            objBarCodeControl.Module                        = 2; // Modulo 2 = Largura de 2 pixels. Comando IcmBaWidth=2 na impressão do Crystal
            // With Module 2 the width is 11 × 27 × 2 + 20 = 614 pixels, and a different Module
            // changes the width in proportion.
            objBarCodeControl.Width                         = Convert.ToInt32((11 * 27 * ((float)objBarCodeControl.Module) + 20)); // 11 caracteres x 27 pixels x modulo + 20 pixels de margem (10 de cada lado)
            objBarCodeControl.Height                        = 100;
            objBarCodeControl.ShowText                      = false;
            objBarCodeControl.AutoModule                    = false;
            // The exported image is trimmed by CodigoBarras.CortarBordasBrancas before it is
            // stored.
            imgCodBar = CodigoBarras.CortarBordasBrancas(objBarCodeControl.ExportToImage(), 250);
         }  //
         // This is called whether or not a barcode was drawn; for notes that fail the isNFe test
         // the image is null.
         CodigoBarras.Gravar_Imagem_CodBar(objConexao, Convert.ToInt32(dr["fiou_id"]), imgCodBar);
      }  //

      /// <summary>
      /// Progress callback for DANFE runs: stage, success flag, document number, message, and
      /// position iAtual of iTotal.
      /// </summary>
      public delegate void Progresso_DANFE(eEtapa_DANFE etapa, bool bSucesso, string sDocumento, string sMensagem, int iAtual, int iTotal);
      /// <summary>
      /// Progress callback of Serializar_XML_DFe, raised once for each reported note together with
      /// its message.
      /// </summary>
      public delegate void Progresso_XML_DFe(int fiou_id, bool bSucesso, string sMensagem, int iAtual, int iTotal);
      /// <summary>
      /// Hook the Com_Boletos methods use to add extra PDFs for a note. It receives the open
      /// connection, the note pkey, the unitary export mode and the list to append to, and a
      /// non-null return aborts the caller.
      /// </summary>
      public delegate Exception Exportar_Documentos_Nota(ConexaoSqlClient objConexao, string sFiou_Pkey, CALTARIXCrystalPool.Modo objModo_Unitario, List<string> listArquivos);

      /// <summary>
      /// Stages reported through Progresso_DANFE. Renderizando comes from the loop that fills the
      /// queue, and the other stages come from queue events.
      /// </summary>
      public enum eEtapa_DANFE
      {  //
         Renderizando = 0,
         Exportando = 1,
         Exibindo = 2,
         Unificando = 3
      }  //
      //
      public enum eBoletos_Impressao
      {  //
         /// <summary>
         /// Print option read from seri_print_boleto by Pegar_Opcoes_Boletos. Nao_Definido (-1)
         /// covers NULL as well as values outside the enum.
         /// </summary>
         Nao_Definido = (-1),
         Somente_Documento = 0,
         Tudo_Junto = 1,
         Separados = 2
      }  //

      /// <summary>
      /// E-mail option read from seri_send_boleto. Sem_Boletos sends no slips, Cada_Boleto sends
      /// one file per slip, and Tudo_Junto sends the document and the slips in one file.
      /// Boletos_A_Parte, which is also what DFe_Preparar_Anexos uses in place of Nao_Definido,
      /// sends one merged slips file.
      /// </summary>
      public enum eBoletos_Email
      {  //
         Nao_Definido = (-1),
         Sem_Boletos = 0,
         Boletos_A_Parte = 1,
         Tudo_Junto = 2,
         Cada_Boleto = 3
      }  //
	}
}
