/*
 * Stores authorized third-party fiscal XML (NF-e, NFC-e, CT-e, national NFS-e and NFS-e events) in
 * a file repository under a year\month folder, registers each logical path in the database, and
 * links or retrieves that XML for a third-party note. Every entry point parses the XML and passes
 * it to _Identificar, which derives type, key, emission date, folder and file name; _Enviar then
 * uploads the file once, marks it and calls the registration procedure. Attaching to a note first
 * checks the XML against the note row a procedure returns, and NF-e also goes through the
 * Pre-Entrada import. Downloads prefer the repository copy and fall back to the XML text stored on
 * the note. Errors are returned as Exception values rather than thrown, and temporary folders are
 * removed in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.IO;

using BriveVan.Global;
using BriveVan.Negocios.DFe.Pre_DFe;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
using BriveVan.Objetos.Repositorio;

using CALTARIX.NFe.Schemas.Std.PL_010f_v1_04;

using Repositorio_IO = CALTARIX.IO.Repositorio;

namespace BriveVan.Negocios.DFe
{
    /// <summary>
    /// Repositório oficial dos XML de DF-e de terceiros: NF-e, NFC-e, CT-e e NFS-e, por chave e por mês de emissão.
    /// O arquivo fica no repositório configurado em ERP_REPOS_ANEXO_XML_DFE_TERCEIROS e o caminho lógico é registrado no banco.
    /// </summary>
    public static class Repositorio_DFe_Terceiros
    {
        public const string cntTipo_NFe = "NFE";
        public const string cntTipo_NFCe = "NFCE";
        public const string cntTipo_CTe = "CTE";
        public const string cntTipo_NFSe = "NFSE";

        /// <summary>
        /// Result of _Identificar: what the XML is and where it goes. Only _Identificar fills it,
        /// which is why the setters are internal.
        /// </summary>
        public class Identificacao
        {
            public string Tipo { get; internal set; } = string.Empty;
            public string Chave { get; internal set; } = string.Empty;

            public string Evento_Tipo { get; internal set; } = string.Empty;
            public int Evento_Sequencia { get; internal set; } = 0;

            /// <summary>
            /// Documents and events are told apart only by Evento_Tipo, so a filled Evento_Tipo
            /// switches both the folder/name rule and the event parameters sent to the registration
            /// procedure.
            /// </summary>
            public bool Eh_Evento
            {
                get { return !Evento_Tipo.IsNullOrWhiteSpace(); }
            }
            /// <summary>
            /// Time read by _Converter_Data with any time-zone suffix dropped; it stays
            /// DateTime.MinValue only on an object _Identificar never returns.
            /// </summary>
            public DateTime Emissao { get; internal set; } = DateTime.MinValue;
            public string Emitente_Documento { get; internal set; } = string.Empty;

            /// <summary>
            /// Relative "yyyy\MM\" folder, always ending in a backslash so that base + Pasta +
            /// Nome_Arquivo forms a full path by plain concatenation.
            /// </summary>
            internal string Pasta { get; set; } = string.Empty;
            internal string Nome_Arquivo { get; set; } = string.Empty;
        }

        /// <summary>
        /// Retorna o caminho lógico da pasta que guarda os XML de DF-e de terceiros, a partir do repositório gravado em ERP_REPOS_ANEXO_XML_DFE_TERCEIROS.
        /// </summary>
        public static string Pegar_Caminho_Base(ConexaoSqlClient objConexao)
        {
            // An empty parameter value means no repository is mapped; callers turn the empty
            // result into _Erro_Repositorio_Nao_Configurado.
            string sChave_Repositorio = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_XML_DFE_TERCEIROS", string.Empty).Valor;

            if (sChave_Repositorio.IsNullOrWhiteSpace()) { return string.Empty; }

            // The repository row is looked up by the key stored in the parameter; if it can't be
            // loaded, the result is also empty, so callers can't tell a bad key from a missing
            // parameter.
            clsRepositorio_Local objRepositorio = new(GlobalUtil.Sessao.Sessao_Atual, objConexao)
            {
                ID = sChave_Repositorio
            };

            if (!objRepositorio.Carregar()) { return string.Empty; }

            // The fixed subfolder is appended to the repository's full drive path, which is
            // expected to end in a backslash; every stored path begins with this base.
            return objRepositorio.Unidade_Completa + "ANEXOS\\DFe TERCEIROS\\";
        }

        private static Exception _Erro_Repositorio_Nao_Configurado()
        {
            // Shared by _Enviar and Anexar_XML_Nota_Terceiros so that an empty base path always
            // gives the same user-facing message.
            return new MensagemInformativa_Exception("O repositório de XML de DF-e de terceiros não está configurado. Para resolver, escolha o repositório de \"XML DF-e Terceiros\" nos Mapeamentos do repositório (parâmetro ERP_REPOS_ANEXO_XML_DFE_TERCEIROS).");
        }
        /// <summary>
        /// Guarda um XML de DF-e de terceiros (nfeProc, cteProc ou NFSe) no repositório oficial e marca o arquivo no controle do Atmos.
        /// Guarda os XML de documento (NF-e, NFC-e, CT-e, NFS-e) e os XML de evento, cada um na pasta do seu mês.
        /// </summary>
        public static Exception Enviar_DFe(
            ConexaoSqlClient objConexao,
            string sArquivo_XML,
            out Identificacao objIdentificacao,
            out string sArquivo_Repositorio,
            string sCaminho_Base = null)
        {
            // Out values are set first so that every early return leaves them defined: null
            // identification and an empty repository path mean nothing was stored.
            objIdentificacao = null;
            sArquivo_Repositorio = string.Empty;

            try
            {
                // With XmlResolver null, external DTDs and entities are not fetched while loading.
                // FileShare.Read lets other readers keep the file open, and the stream is closed
                // before any upload.
                XmlDocument docXML = new() { XmlResolver = null };
                using (FileStream fsXML = new(sArquivo_XML, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    docXML.Load(fsXML);
                }

                // Identification must succeed before anything touches the repository; a rejected
                // root, key or date returns here with objIdentificacao still null.
                Exception erro = _Identificar(docXML, out objIdentificacao);
                if (erro != null) { return erro; }

                // sCaminho_Base is passed through as given: null makes _Enviar read the parameter,
                // while a caller that already has the base avoids reading it again.
                return _Enviar(objConexao, sCaminho_Base, sArquivo_XML, objIdentificacao, out sArquivo_Repositorio);
            }
            catch (XmlException ex)
            {
                // Malformed XML becomes an informational message with the file name only, so the
                // full local path is not shown to the user.
                return new MensagemInformativa_Exception($"O arquivo \"{Path.GetFileName(sArquivo_XML)}\" não é um XML válido ({ex.Message}).");
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Igual ao Enviar_DFe, mas recebe o próprio XML de DF-e como texto em vez do arquivo.
        /// </summary>
        public static Exception Enviar_DFe_Conteudo(
            ConexaoSqlClient objConexao,
            string sConteudo_XML,
            out Identificacao objIdentificacao,
            out string sArquivo_Repositorio,
            string sCaminho_Base = null)
        {
            objIdentificacao = null;
            sArquivo_Repositorio = string.Empty;

            // A GUID folder under the temp path keeps concurrent calls apart; the folder is
            // removed in finally even when identification fails before it is created.
            string sPasta_Temporaria = Path.Combine(Path.GetTempPath(), "BriveVan_DFe", Guid.NewGuid().ToString("N"));

            try
            {
                // A leading U+FEFF left in the text would make LoadXml reject the document, so it
                // is stripped. A null content reaches LoadXml, and whatever it throws is returned
                // by the general catch.
                if (sConteudo_XML != null) { sConteudo_XML = sConteudo_XML.TrimStart('\uFEFF'); }

                XmlDocument docXML = new() { XmlResolver = null };
                docXML.LoadXml(sConteudo_XML);

                Exception erro = _Identificar(docXML, out objIdentificacao);
                if (erro != null) { return erro; }

                // The folder is created only after the XML is known to be valid. The file is named
                // after Nome_Arquivo and written as UTF-8 without a BOM, so the stored bytes match
                // the text that was received.
                Directory.CreateDirectory(sPasta_Temporaria);

                string sArquivo_Temporario = Path.Combine(sPasta_Temporaria, objIdentificacao.Nome_Arquivo);
                File.WriteAllText(sArquivo_Temporario, sConteudo_XML, new System.Text.UTF8Encoding(false));

                // The return value of _Enviar is produced before finally runs, so the temporary
                // file is deleted only after the upload has read it.
                return _Enviar(objConexao, sCaminho_Base, sArquivo_Temporario, objIdentificacao, out sArquivo_Repositorio);
            }
            catch (XmlException ex)
            {
                return new MensagemInformativa_Exception($"O conteúdo recebido não é um XML válido ({ex.Message}).");
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Cleanup failures are swallowed so that they can't replace the real result of the
                // upload.
                try
                {
                    if (Directory.Exists(sPasta_Temporaria)) { Directory.Delete(sPasta_Temporaria, true); }
                }
                catch { /*Limpeza, não atrapalha o retorno*/ }
            }
        }

        private static Exception _Enviar(ConexaoSqlClient objConexao, string sCaminho_Base, string sArquivo_Fisico, Identificacao objIdentificacao, out string sArquivo_Repositorio)
        {
            sArquivo_Repositorio = string.Empty;

            // Null and empty mean different things here: null asks for the configured base, while
            // an empty string from a caller is treated as not configured.
            if (sCaminho_Base == null) { sCaminho_Base = Pegar_Caminho_Base(objConexao); }
            if (sCaminho_Base.IsNullOrWhiteSpace()) { return _Erro_Repositorio_Nao_Configurado(); }

            // Full folder = base + "yyyy\MM\"; for example the base followed by the emission year
            // and month of a document, or the year and month encoded in the key for an event.
            string sCaminho_Arquivo = sCaminho_Base + objIdentificacao.Pasta;

            ConexaoSqlClient objConexao_Repositorio = null;
            try
            {
                Exception erro;

                // The repository layer picks its own connection from the full path; a null result
                // means no registered repository covers that drive path.
                objConexao_Repositorio = Repositorio_IO.Pegar_Conexao_Por_Caminho_Completo(objConexao, sCaminho_Arquivo);
                if (objConexao_Repositorio == null)
                {
                    return new MensagemInformativa_Exception($"O repositório de \"{sCaminho_Arquivo}\" não foi localizado. Para resolver, revise o repositório de \"XML DF-e Terceiros\" nos Mapeamentos do repositório.");
                }

                //Reenvio do mesmo documento não sobe o arquivo de novo, só marca.
                string sCaminho_Logico = Diretorio.Pegar_Caminho(sCaminho_Arquivo);

                // When the logical folder can't be resolved, the file is treated as new and
                // uploaded. When a file with the same logical path already exists, the upload is
                // skipped, so resending the same key, or the same event type and sequence, reuses
                // the stored file instead of replacing it.
                bool bJa_Existe = !sCaminho_Logico.IsNullOrWhiteSpace() && new clsArquivo(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio).Carregar_Por_Caminho_Logico(sCaminho_Logico + objIdentificacao.Nome_Arquivo);
                if (!bJa_Existe)
                {
                    erro = Repositorio_IO.Upload_Arquivo(objConexao_Repositorio, sArquivo_Fisico, sCaminho_Arquivo, objIdentificacao.Nome_Arquivo);
                    if (erro != null) { return erro; }
                }

                // Marking runs on every call, including resends, so an existing file is still
                // marked. The GUID and the numeric and boolean arguments are passed to the
                // repository layer unchanged.
                erro = Repositorio_IO.Marcar_Arquivo(objConexao_Repositorio, sCaminho_Arquivo, objIdentificacao.Nome_Arquivo, "8F3C1A20-5D74-4C9E-B1A6-000000000003", 0, false);
                if (erro != null) { return erro; }

                // This full logical path is what gets stored on the registration row and on the
                // note, and it is later split again by Baixar_Do_Repositorio.
                string sCaminho_Logico_Arquivo = sCaminho_Arquivo + objIdentificacao.Nome_Arquivo;

                // Registration runs on the main connection, not the repository one. If it throws,
                // the catch returns the exception, and the file already uploaded and marked stays
                // in the repository.
                Stored_Procedure objSP_Registrar = new("sp_Negocios_Repositorio_DFe_Terceiros_Registrar_XML");
                objSP_Registrar.Adicionar_Parametro("@dftx_chave", SqlDbType.VarChar, objIdentificacao.Chave, false);
                objSP_Registrar.Adicionar_Parametro("@dftx_tipo", SqlDbType.VarChar, objIdentificacao.Tipo, false);

                // Documents send NULL for both event columns, so documents and events of the same
                // key are told apart by these two columns.
                if (objIdentificacao.Eh_Evento)
                {
                    objSP_Registrar.Adicionar_Parametro("@dftx_evento_tipo", SqlDbType.VarChar, objIdentificacao.Evento_Tipo, false);
                    // The sequence is sent as SmallInt; _Identificar guarantees only that it is a
                    // positive int.
                    objSP_Registrar.Adicionar_Parametro("@dftx_evento_sequencia", SqlDbType.SmallInt, objIdentificacao.Evento_Sequencia, false);
                }
                else
                {
                    objSP_Registrar.Adicionar_Parametro("@dftx_evento_tipo", SqlDbType.VarChar, DBNull.Value, false);
                    objSP_Registrar.Adicionar_Parametro("@dftx_evento_sequencia", SqlDbType.SmallInt, DBNull.Value, false);
                }

                objSP_Registrar.Adicionar_Parametro("@dftx_emissao", SqlDbType.DateTime, objIdentificacao.Emissao, false);

                if (objIdentificacao.Emitente_Documento.IsNullOrWhiteSpace())
                {
                    objSP_Registrar.Adicionar_Parametro("@dftx_emitente_documento", SqlDbType.VarChar, DBNull.Value, false);
                }
                else
                {
                    objSP_Registrar.Adicionar_Parametro("@dftx_emitente_documento", SqlDbType.VarChar, objIdentificacao.Emitente_Documento, false);
                }

                objSP_Registrar.Adicionar_Parametro("@dftx_caminho", SqlDbType.VarChar, sCaminho_Logico_Arquivo, false);
                objConexao.Executar_Stored_Procedure(objSP_Registrar);

                // The out path is set only after registration succeeds, so callers that see an
                // error get an empty path.
                sArquivo_Repositorio = sCaminho_Logico_Arquivo;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Only the repository connection opened here is closed; the caller's objConexao is
                // left as it is.
                if (objConexao_Repositorio != null && objConexao_Repositorio.Estado_Conexao == ConnectionState.Open) { objConexao_Repositorio.Fechar(); }
            }
        }

        private static Exception _Identificar(XmlDocument docXML, out Identificacao objIdentificacao)
        {
            objIdentificacao = null;

            // An empty document has no root element; the switch below relies on the root's local
            // name, so namespace prefixes don't matter.
            XmlElement objRaiz = docXML.DocumentElement;
            if (objRaiz == null) { return new MensagemInformativa_Exception("O XML está vazio."); }

            Identificacao objIdentificacao_Arquivo = new();
            string sData_Emissao;

            // Each branch must set sData_Emissao and Tipo, and must return when the key doesn't
            // match the expected kind; the code after the switch is shared.
            switch (objRaiz.LocalName)
            {
                case "nfeProc":
                    // The key comes from the authorization protocol, not from the infNFe Id, so an
                    // nfeProc without protNFe leaves the key empty and fails the type check below.
                    objIdentificacao_Arquivo.Chave = _Texto(docXML, _Caminho("protNFe", "infProt", "chNFe"));
                    sData_Emissao = _Texto(docXML, _Caminho("infNFe", "ide", "dhEmi"));
                    objIdentificacao_Arquivo.Emitente_Documento = _Documento(docXML, "infNFe", "emit");
                    objIdentificacao_Arquivo.Tipo = _Tipo_Por_Chave(objIdentificacao_Arquivo.Chave);
                    // The type is taken from model digits in the key, so an nfeProc whose key
                    // names a CT-e model is rejected even though the root says NF-e.
                    if (objIdentificacao_Arquivo.Tipo != cntTipo_NFe && objIdentificacao_Arquivo.Tipo != cntTipo_NFCe) { return _Erro_Chave(objIdentificacao_Arquivo.Chave, "NF-e ou NFC-e"); }
                    break;
                case "cteProc":
                    objIdentificacao_Arquivo.Chave = _Texto(docXML, _Caminho("protCTe", "infProt", "chCTe"));
                    sData_Emissao = _Texto(docXML, _Caminho("infCte", "ide", "dhEmi"));
                    objIdentificacao_Arquivo.Emitente_Documento = _Documento(docXML, "infCte", "emit");
                    objIdentificacao_Arquivo.Tipo = _Tipo_Por_Chave(objIdentificacao_Arquivo.Chave);
                    if (objIdentificacao_Arquivo.Tipo != cntTipo_CTe) { return _Erro_Chave(objIdentificacao_Arquivo.Chave, "CT-e"); }
                    break;
                // A 50-character key is required for NFSE, so an Id without the "NFS" prefix gives
                // an empty key, and the branch ends with _Erro_Chave.
                case "NFSe":
                    //NFSe é o XML da NFS-e do padrão nacional: a chave vem do Id do infNFSe e a emissão do dhEmi do infDPS ou, sem ele, do dhProc do infNFSe.
                    string sId_NFSe = _Texto(docXML, "//*[local-name()='infNFSe']/@Id");
                    objIdentificacao_Arquivo.Chave = sId_NFSe.StartsWith("NFS") ? sId_NFSe.Substring(3) : string.Empty;
                    sData_Emissao = _Texto(docXML, _Caminho("infDPS", "dhEmi"));
                    if (sData_Emissao.IsNullOrWhiteSpace()) { sData_Emissao = _Texto(docXML, _Caminho("infNFSe", "dhProc")); }
                    // The emitter is searched under infNFSe/emit first as CNPJ, then as CPF; an
                    // empty result is allowed and goes to the database as NULL.
                    objIdentificacao_Arquivo.Emitente_Documento = _Documento(docXML, "infNFSe", "emit");
                    objIdentificacao_Arquivo.Tipo = _Tipo_Por_Chave(objIdentificacao_Arquivo.Chave);
                    if (objIdentificacao_Arquivo.Tipo != cntTipo_NFSe) { return _Erro_Chave(objIdentificacao_Arquivo.Chave, "NFS-e"); }
                    break;
                case "evento":
                    //Evento de NFS-e nacional: Id 'EVT' + chave da NFS-e + tipo do evento (6 caracteres), e a chave da NFS-e vem em infPedReg/chNFSe.
                    //Só entra evento cujo namespace é de NFS-e.
                    if (objRaiz.NamespaceURI.IndexOf("nfse", StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        return new MensagemInformativa_Exception($"Evento de \"{objRaiz.NamespaceURI}\" ainda não é aceito no repositório de DF-e de terceiros. Hoje só entram eventos de NFS-e.");
                    }

                    // The key is validated through _Tipo_Por_Chave before the Id is checked, so a
                    // short or lowercase key fails here with the evento de NFS-e message.
                    objIdentificacao_Arquivo.Chave = _Texto(docXML, _Caminho("infPedReg", "chNFSe"));
                    objIdentificacao_Arquivo.Tipo = _Tipo_Por_Chave(objIdentificacao_Arquivo.Chave);
                    if (objIdentificacao_Arquivo.Tipo != cntTipo_NFSe) { return _Erro_Chave(objIdentificacao_Arquivo.Chave, "evento de NFS-e"); }

                    string sId_Evento = _Texto(docXML, "//*[local-name()='infEvento']/@Id");
                    string sPrefixo_Id_Evento = "EVT" + objIdentificacao_Arquivo.Chave;
                    // Example: a 50-character key gives a 53-character prefix "EVT"+key, so the Id
                    // needs at least 59 characters; characters 53 to 58 become Evento_Tipo, and
                    // anything after them is ignored.
                    if (!sId_Evento.StartsWith(sPrefixo_Id_Evento) || sId_Evento.Length < sPrefixo_Id_Evento.Length + 6)
                    {
                        return new MensagemInformativa_Exception($"O evento tem Id \"{sId_Evento}\", que não corresponde à chave {objIdentificacao_Arquivo.Chave} informada nele.");
                    }
                    objIdentificacao_Arquivo.Evento_Tipo = sId_Evento.Substring(sPrefixo_Id_Evento.Length, 6);

                    // A missing, non-numeric, zero or negative nSeqEvento is rejected; the value
                    // is later formatted with three digits in the file name, so 1 becomes "001".
                    if (!int.TryParse(_Texto(docXML, _Caminho("infEvento", "nSeqEvento")), out int iSequencia) || iSequencia <= 0)
                    {
                        return new MensagemInformativa_Exception($"O evento {objIdentificacao_Arquivo.Evento_Tipo} da chave {objIdentificacao_Arquivo.Chave} está sem sequência (nSeqEvento).");
                    }
                    objIdentificacao_Arquivo.Evento_Sequencia = iSequencia;

                    // For events the registration date comes from dhEvento, or from dhProc when it
                    // is empty; it fills Emissao but does not choose the folder.
                    sData_Emissao = _Texto(docXML, _Caminho("infPedReg", "dhEvento"));
                    if (sData_Emissao.IsNullOrWhiteSpace()) { sData_Emissao = _Texto(docXML, _Caminho("infEvento", "dhProc")); }
                    break;
                default:
                    // Summaries, unknown roots and unsigned documents all end here; no partial
                    // identification is returned.
                    return new MensagemInformativa_Exception($"O XML tem raiz \"{objRaiz.LocalName}\", que não é um DF-e aceito no repositório de terceiros. Entram só documentos autorizados (nfeProc, cteProc, NFSe) e eventos de NFS-e. Resumos (resNFe, resCTe) não entram.");
            }

            // A failed date parse rejects the whole XML even when the key is valid, since
            // documents need the date for their folder.
            if (!_Converter_Data(sData_Emissao, out DateTime dtEmissao)) { return new MensagemInformativa_Exception($"Não foi possível ler a data de emissão \"{sData_Emissao}\" do XML da chave {objIdentificacao_Arquivo.Chave}."); }

            objIdentificacao_Arquivo.Emissao = dtEmissao;

            //Documento = um arquivo por chave (reenviar o mesmo não duplica); o evento cria um arquivo só dele ao lado do documento.
            string sTipo_Nome = objIdentificacao_Arquivo.Tipo.ToLowerInvariant();

            if (!objIdentificacao_Arquivo.Eh_Evento)
            {
                // Documents are filed by the emission date read from the XML.
                objIdentificacao_Arquivo.Pasta = string.Format("{0:yyyy}\\{1:MM}\\", dtEmissao, dtEmissao);
                objIdentificacao_Arquivo.Nome_Arquivo = objIdentificacao_Arquivo.Chave + "-" + sTipo_Nome + ".xml";
            }
            else
            {
                // Events are filed by the year and month inside the key, so they land in the
                // folder computed from that key even when the event itself is from a later month.
                objIdentificacao_Arquivo.Pasta = _Pasta_Por_Chave(objIdentificacao_Arquivo.Chave);
                // Example: event type T, sequence 2 and an NFS-e key K give
                // "K-evt-T-002-nfse.xml", one file per event type and sequence.
                objIdentificacao_Arquivo.Nome_Arquivo = string.Format("{0}-evt-{1}-{2:000}-{3}.xml", objIdentificacao_Arquivo.Chave, objIdentificacao_Arquivo.Evento_Tipo, objIdentificacao_Arquivo.Evento_Sequencia, sTipo_Nome);
            }

            objIdentificacao = objIdentificacao_Arquivo;
            return null;
        }

        /// <summary>
        /// Distingue os tipos pela própria chave: 44 dígitos com o modelo (55, 65 ou 57) ou 50 dígitos no padrão nacional de NFS-e.
        /// </summary>
        private static string _Tipo_Por_Chave(string sChave)
        {
            // Only digits and uppercase A-Z pass, so a key with lowercase letters, spaces or
            // punctuation is rejected before its length is looked at.
            if (sChave.IsNullOrWhiteSpace() || !sChave.All(c => (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z'))) { return string.Empty; }

            // Any valid 50-character key counts as NFS-e, with no further check; other lengths
            // except 44 give an empty type.
            if (sChave.Length == 50) { return cntTipo_NFSe; }
            if (sChave.Length != 44) { return string.Empty; }

            // In a 44-character key, characters 20 and 21 hold the model; for example "55" there
            // gives NFE, and any model other than 55, 65 or 57 gives an empty type.
            string sModelo = sChave.Substring(20, 2);
            if (sModelo == "55") { return cntTipo_NFe; }
            if (sModelo == "65") { return cntTipo_NFCe; }
            if (sModelo == "57") { return cntTipo_CTe; }

            return string.Empty;
        }

        /// <summary>
        /// A pasta 'Ano\Mês\' sai do mês da emissão na chave: aa + mm são as posições 2 a 5 numa chave de 44 e 36 a 39 numa chave de 50.
        /// </summary>
        private static string _Pasta_Por_Chave(string sChave)
        {
            // The caller must pass a key already checked by _Tipo_Por_Chave: a key shorter than 6
            // characters, or a 50-character key read at 36, would otherwise make Substring throw.
            string sEmissao = sChave.Length == 50 ? sChave.Substring(36, 4) : sChave.Substring(2, 4);
            // The two year digits get the "20" prefix; for example "AAMM" in the key gives the
            // folder "20AA\MM\".
            return "20" + sEmissao.Substring(0, 2) + "\\" + sEmissao.Substring(2, 2) + "\\";
        }

        /// <summary>
        /// Nome pela chave e pelo tipo que ela diz.
        /// </summary>
        private static string _Montar_Nome_Documento(string sChave)
        {
            // Used when a note has stored XML but no file name; an invalid or empty key gives an
            // empty name, and the caller then falls back to "<id>.xml".
            string sTipo = _Tipo_Por_Chave(sChave);
            if (sTipo.IsNullOrWhiteSpace()) { return string.Empty; }

            return sChave + "-" + sTipo.ToLowerInvariant() + ".xml";
        }

        private static Exception _Erro_Chave(string sChave, string sEsperado)
        {
            // The message shows the key exactly as read, including an empty one when the tag was
            // missing.
            return new MensagemInformativa_Exception($"A chave \"{sChave}\" lida do XML não é de {sEsperado}. O XML só entra no repositório com a chave válida do próprio documento.");
        }

        private static bool _Converter_Data(string sData, out DateTime dtData)
        {
            dtData = DateTime.MinValue;
            if (sData.IsNullOrWhiteSpace()) { return false; }

            // Only the first 19 characters are parsed, so a time-zone offset after the seconds is
            // dropped and the clock time is kept as written.
            if (sData.Length >= 19 && DateTime.TryParseExact(sData.Substring(0, 19), "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtData)) { return true; }
            // Date-only values such as "yyyy-MM-dd" are accepted as a second try and give
            // midnight; anything shorter than 10 characters fails.
            if (sData.Length >= 10 && DateTime.TryParseExact(sData.Substring(0, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtData)) { return true; }

            return false;
        }

        private static string _Caminho(params string[] sElementos)
        {
            return "//" + string.Join("/", sElementos.Select(s => $"*[local-name()='{s}']"));
        }

        private static string _Texto(XmlDocument docXML, string sXPath)
        {
            // SelectSingleNode returns the first match in document order, so a repeated tag yields
            // its first occurrence only.
            XmlNode objNo = docXML.SelectSingleNode(sXPath);
            if (objNo == null) { return string.Empty; }

            // Attributes such as @Id are read through Value and elements through InnerText; the
            // result is trimmed, and a missing node gives an empty string, never null.
            string sTexto = objNo is XmlAttribute ? objNo.Value : objNo.InnerText;
            return sTexto?.Trim() ?? string.Empty;
        }

        private static string _Documento(XmlDocument docXML, string sGrupo, string sParte)
        {
            // CNPJ takes precedence; CPF is read only when no CNPJ text is found under the same
            // group and party.
            string sDocumento = _Texto(docXML, _Caminho(sGrupo, sParte, "CNPJ"));
            if (!sDocumento.IsNullOrWhiteSpace()) { return sDocumento; }

            return _Texto(docXML, _Caminho(sGrupo, sParte, "CPF"));
        }

        /// <summary>
        /// Anexa na nota de terceiros o XML oficial do DF-e autorizado (nfeProc, cteProc ou NFSe).
        /// NF-e e NFC-e passam pela Pré-Entrada; CT-e e NFS-e são conferidos com a nota, guardados no repositório de DF-e e ligados à nota.
        /// </summary>
        public static Exception Anexar_XML_Nota_Terceiros(ConexaoSqlClient objConexao, int iFiin_ID, string sArquivo_XML, out string sArquivo_Repositorio)
        {
            sArquivo_Repositorio = string.Empty;

            try
            {
                // The XML is loaded here only to check the root and identify it; the NF-e path
                // later reads the file again from disk through the deserializer and through
                // Enviar_DFe.
                XmlDocument docXML = new() { XmlResolver = null };
                using (FileStream fsXML = new(sArquivo_XML, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    docXML.Load(fsXML);
                }

                string sRaiz = docXML.DocumentElement == null ? string.Empty : docXML.DocumentElement.LocalName;
                // The root is checked before _Identificar so that events, which _Identificar would
                // accept, are refused for attachment with a specific message.
                if (sRaiz != "nfeProc" && sRaiz != "cteProc" && sRaiz != "NFSe")
                {
                    return new MensagemInformativa_Exception($"O arquivo não é um documento autorizado que possa ser anexado (raiz \"{sRaiz}\"). Entram NF-e e NFC-e com o protocolo da SEFAZ (nfeProc), CT-e com o protocolo (cteProc) e NFS-e do padrão nacional (NFSe). Evento, XML sem o protocolo de autorização e NFS-e de padrão municipal não entram. Para resolver, use o XML que o emitente envia depois da autorização.");
                }

                Exception erro = _Identificar(docXML, out Identificacao objIdentificacao);
                if (erro != null) { return erro; }

                bool bEh_NFe = objIdentificacao.Tipo == cntTipo_NFe || objIdentificacao.Tipo == cntTipo_NFCe;

                // The base is read once here and passed down, so a missing repository is reported
                // before any note data is loaded or any import runs.
                string sCaminho_Base = Pegar_Caminho_Base(objConexao);
                if (sCaminho_Base.IsNullOrWhiteSpace()) { return _Erro_Repositorio_Nao_Configurado(); }

                //NF-e e NFC-e passam pela Pré-Entrada.
                if (bEh_NFe) { return _Anexar_NFe(objConexao, iFiin_ID, sArquivo_XML, sCaminho_Base, out sArquivo_Repositorio); }

                return _Anexar_CTe_NFSe(objConexao, iFiin_ID, sArquivo_XML, sCaminho_Base, docXML, objIdentificacao, out sArquivo_Repositorio);
            }
            catch (XmlException ex)
            {
                return new MensagemInformativa_Exception($"O arquivo \"{Path.GetFileName(sArquivo_XML)}\" não é um XML válido ({ex.Message}).");
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private static Exception _Anexar_NFe(ConexaoSqlClient objConexao, int iFiin_ID, string sArquivo_XML, string sCaminho_Base, out string sArquivo_Repositorio)
        {
            sArquivo_Repositorio = string.Empty;

            try
            {
                // Deserializing to TNfeProc is needed because the Pre-Entrada importer and the
                // checks below use the typed object; a file without protocol or infNFe is rejected
                // together with a deserializer error.
                Exception erro = Desserializador.Desserializar(sArquivo_XML, out TNfeProc objNFeProc);
                if (erro != null || objNFeProc?.protNFe?.infProt == null || objNFeProc.NFe?.infNFe == null)
                {
                    return new MensagemInformativa_Exception("O arquivo não é o XML de uma NF-e autorizada, com o protocolo da SEFAZ (nfeProc). Para resolver, use o XML que o emitente envia depois da autorização.");
                }

                string sChave = objNFeProc.protNFe.infProt.chNFe;
                string sTipo = _Tipo_Por_Chave(sChave);
                if (sTipo != cntTipo_NFe && sTipo != cntTipo_NFCe) { return _Erro_Chave(sChave, "NF-e ou NFC-e"); }

                // The procedure returns three tables used below in this order: [0] the note row,
                // [1] other notes that already carry this key, [2] an existing Pre-Entrada for the
                // key.
                Stored_Procedure objSP_Dados = new Stored_Procedure("sp_Negocios_Repositorio_DFe_Terceiros_Anexar_Pegar_Dados");
                objSP_Dados.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID, false);
                objSP_Dados.Adicionar_Parametro("@chave", SqlDbType.VarChar, sChave, false);
                objConexao.Carregar_Stored_Procedure(objSP_Dados);

                // No note row means the ID doesn't exist, reported as an invalid iFiin_ID
                // parameter.
                if (objSP_Dados.Retorno_DataSet.Tables[0].Rows.Count == 0) { return new ParametroInvalido_Exception("iFiin_ID"); }

                DataRow drNota = objSP_Dados.Retorno_DataSet.Tables[0].Rows[0];

                erro = _Conferir_XML_NFe(drNota, objNFeProc, sChave);
                if (erro != null) { return erro; }

                // The model and key checks run first, so a wrong model is reported before a key
                // conflict with another note.
                erro = _Conferir_Chave_Em_Outra_Nota(objSP_Dados.Retorno_DataSet.Tables[1], sChave);
                if (erro != null) { return erro; }

                string sPdnfe_ID;

                //XML que já passou pela Pré-Entrada: usa a Pré-Entrada existente, desde que não esteja ligada a outra nota.
                if (objSP_Dados.Retorno_DataSet.Tables[2].Rows.Count > 0)
                {
                    DataRow drPre_Entrada = objSP_Dados.Retorno_DataSet.Tables[2].Rows[0];
                    string sPdnfe_Fiin_ID = drPre_Entrada["pdnfe_fiin_id"].ToString();
                    // A Pre-Entrada with no note, or with this same note, is reused; one linked to
                    // a different note stops the attachment, which keeps each XML on one note.
                    if (!sPdnfe_Fiin_ID.IsNullOrWhiteSpace() && sPdnfe_Fiin_ID != iFiin_ID.ToString())
                    {
                        return new MensagemInformativa_Exception($"Este XML já está ligado à nota de ID {sPdnfe_Fiin_ID} pela Pré-Entrada. Para resolver, confira qual das duas notas é a certa.");
                    }
                    sPdnfe_ID = drPre_Entrada["pdnfe_id"].ToString();
                }
                else
                {
                    // A new import needs the note's branch; the importer gives a null Pre-Entrada
                    // when the XML is not addressed to that branch, handled below.
                    clsFilial objFilial = new(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                    {
                        ID = drNota["fiin_site"].ToString()
                    };
                    if (!objFilial.Carregar()) { return new ParametroInvalido_Exception("fiin_site"); }

                    Pre_DFe_NFe_Importador objImportador = new(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    erro = objImportador.Importar_NFe(objNFeProc, objFilial, out clsPre_DFe_NFe objPre_NFe);
                    if (erro != null) { return erro; }

                    if (objPre_NFe == null)
                    {
                        return new MensagemInformativa_Exception($"O XML não é destinado à filial {objFilial.ID} da nota. Para resolver, confira se escolheu a nota e o arquivo certos.");
                    }
                    sPdnfe_ID = objPre_NFe.ID;
                }

                // The file is stored only after the Pre-Entrada exists; passing sCaminho_Base
                // avoids reading the parameter again, and the returned path is what the link
                // procedure records.
                erro = Enviar_DFe(objConexao, sArquivo_XML, out Identificacao _, out sArquivo_Repositorio, sCaminho_Base);
                if (erro != null) { return erro; }

                Stored_Procedure objSP_Vincular = new Stored_Procedure("sp_Negocios_Repositorio_DFe_Terceiros_Vincular_Nota");
                // The link procedure ties the Pre-Entrada, the note, the stored path, the key and
                // the SEFAZ protocol number in one call.
                objSP_Vincular.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, sPdnfe_ID, false);
                objSP_Vincular.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID, false);
                objSP_Vincular.Adicionar_Parametro("@pdnfe_caminho_xml", SqlDbType.VarChar, sArquivo_Repositorio, false);
                objSP_Vincular.Adicionar_Parametro("@fiin_nfe_chave", SqlDbType.VarChar, sChave, false);
                objSP_Vincular.Adicionar_Parametro("@fiin_nfe_protocolo", SqlDbType.VarChar, objNFeProc.protNFe.infProt.nProt, false);
                objConexao.Executar_Stored_Procedure(objSP_Vincular);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        private static Exception _Anexar_CTe_NFSe(ConexaoSqlClient objConexao, int iFiin_ID, string sArquivo_XML, string sCaminho_Base, XmlDocument docXML, Identificacao objIdentificacao, out string sArquivo_Repositorio)
        {
            sArquivo_Repositorio = string.Empty;

            // Checking comes before storing, so an XML that doesn't match the note is never
            // uploaded by this path.
            Exception erro = _Conferir_Nota_CTe_NFSe(objConexao, iFiin_ID, docXML, objIdentificacao);
            if (erro != null) { return erro; }

            erro = _Enviar(objConexao, sCaminho_Base, sArquivo_XML, objIdentificacao, out sArquivo_Repositorio);
            if (erro != null) { return erro; }

            // Linking happens only after a successful upload; any exception from the link
            // procedure propagates to the catch of Anexar_XML_Nota_Terceiros.
            _Vincular_Nota_CTe_NFSe(objConexao, iFiin_ID, docXML, objIdentificacao);
            return null;
        }

        /// <summary>
        /// Liga à nota um CT-e ou uma NFS-e que já está no repositório de DF-e de terceiros.
        /// </summary>
        public static Exception Vincular_XML_Repositorio_Nota_Terceiros(ConexaoSqlClient objConexao, int iFiin_ID, string sCaminho_Repositorio)
        {
            // The file is downloaded, not uploaded: this path only links a note to XML already in
            // the repository, so nothing new is stored or registered.
            string sPasta_Temporaria = Path.Combine(Path.GetTempPath(), "BriveVan_DFe", Guid.NewGuid().ToString("N"));

            try
            {
                Directory.CreateDirectory(sPasta_Temporaria);

                Exception erro = Baixar_Do_Repositorio(objConexao, sCaminho_Repositorio, sPasta_Temporaria, out string sArquivo_Local);
                if (erro != null) { return erro; }

                XmlDocument docXML = new() { XmlResolver = null };
                using (FileStream fsXML = new(sArquivo_Local, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    docXML.Load(fsXML);
                }

                erro = _Identificar(docXML, out Identificacao objIdentificacao);
                if (erro != null) { return erro; }

                // Events and NF-e/NFC-e are refused here; NF-e linking needs the Pre-Entrada row
                // that only _Anexar_NFe creates.
                if (objIdentificacao.Eh_Evento || (objIdentificacao.Tipo != cntTipo_CTe && objIdentificacao.Tipo != cntTipo_NFSe))
                {
                    return new MensagemInformativa_Exception($"O arquivo {sCaminho_Repositorio} não é um CT-e nem uma NFS-e autorizados. Por aqui só se ligam CT-e e NFS-e. NF-e entra pela Pré-Entrada ou pelo \"Anexar XML da DF-e\".");
                }

                // Linking an existing repository file also accepts, for NFS-e, the service value
                // minus federal withholdings as the note total.
                erro = _Conferir_Nota_CTe_NFSe(objConexao, iFiin_ID, docXML, objIdentificacao, bAceitar_Liquido_Retencoes: true);
                if (erro != null) { return erro; }

                _Vincular_Nota_CTe_NFSe(objConexao, iFiin_ID, docXML, objIdentificacao);
                return null;
            }
            catch (XmlException ex)
            {
                return new MensagemInformativa_Exception($"O arquivo {sCaminho_Repositorio} não é um XML válido ({ex.Message}).");
            }
            catch (Exception ex)
            {
                // Exceptions from Baixar_Do_Repositorio, which has no catch of its own, are
                // returned here.
                return ex;
            }
            finally
            {
                try
                {
                    if (Directory.Exists(sPasta_Temporaria)) { Directory.Delete(sPasta_Temporaria, true); }
                }
                catch { /*Limpeza, não atrapalha o retorno*/ }
            }
        }

        private static Exception _Conferir_Nota_CTe_NFSe(ConexaoSqlClient objConexao, int iFiin_ID, XmlDocument docXML, Identificacao objIdentificacao, bool bAceitar_Liquido_Retencoes = false)
        {
            // The same procedure as the NF-e path is used, but only tables [0] and [1] are read;
            // the Pre-Entrada table is ignored for CT-e and NFS-e.
            Stored_Procedure objSP_Dados = new("sp_Negocios_Repositorio_DFe_Terceiros_Anexar_Pegar_Dados");
            objSP_Dados.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID, false);
            objSP_Dados.Adicionar_Parametro("@chave", SqlDbType.VarChar, objIdentificacao.Chave, false);
            objConexao.Carregar_Stored_Procedure(objSP_Dados);

            // A missing note row is reported as an invalid iFiin_ID, as in the NF-e path.
            if (objSP_Dados.Retorno_DataSet.Tables[0].Rows.Count == 0) { return new ParametroInvalido_Exception("iFiin_ID"); }

            Exception erro = _Conferir_XML_CTe_NFSe(objSP_Dados.Retorno_DataSet.Tables[0].Rows[0], docXML, objIdentificacao, bAceitar_Liquido_Retencoes);
            if (erro != null) { return erro; }

            // The note check runs before the other-note check, so a mismatching note is reported
            // first.
            return _Conferir_Chave_Em_Outra_Nota(objSP_Dados.Retorno_DataSet.Tables[1], objIdentificacao.Chave);
        }
        private static void _Vincular_Nota_CTe_NFSe(ConexaoSqlClient objConexao, int iFiin_ID, XmlDocument docXML, Identificacao objIdentificacao)
        {
            // Only CT-e has a protocol number read from the XML; NFS-e always sends NULL, and so
            // does a CT-e without nProt.
            string sProtocolo = objIdentificacao.Tipo == cntTipo_CTe ? _Texto(docXML, _Caminho("protCTe", "infProt", "nProt")) : string.Empty;

            Stored_Procedure objSP_Vincular = new("sp_Negocios_Repositorio_DFe_Terceiros_Vincular_Nota");
            // Without a Pre-Entrada, the ID and stored path go as NULL, so the note link records
            // only the key and protocol.
            objSP_Vincular.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, DBNull.Value, false);
            objSP_Vincular.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID, false);
            objSP_Vincular.Adicionar_Parametro("@pdnfe_caminho_xml", SqlDbType.VarChar, DBNull.Value, false);
            objSP_Vincular.Adicionar_Parametro("@fiin_nfe_chave", SqlDbType.VarChar, objIdentificacao.Chave, false);
            if (sProtocolo.IsNullOrWhiteSpace())
            {
                objSP_Vincular.Adicionar_Parametro("@fiin_nfe_protocolo", SqlDbType.VarChar, DBNull.Value, false);
            }
            else
            {
                objSP_Vincular.Adicionar_Parametro("@fiin_nfe_protocolo", SqlDbType.VarChar, sProtocolo, false);
            }
            objConexao.Executar_Stored_Procedure(objSP_Vincular);
        }
        private static Exception _Conferir_Chave_Em_Outra_Nota(DataTable dtOutras_Notas, string sChave)
        {
            // Any row in table [1] is a conflict; only the first one is named in the message.
            if (dtOutras_Notas.Rows.Count == 0) { return null; }

            DataRow drOutra_Nota = dtOutras_Notas.Rows[0];
            return new MensagemInformativa_Exception($"A chave {sChave} já está na nota {drOutra_Nota["fiin_code"].ToString().Trim()} (ID {drOutra_Nota["fiin_id"]}). Um XML só pode estar ligado a uma nota. Para resolver, confira qual das duas notas é a certa.");
        }
        /// <summary>
        /// Com chave na nota, a chave tem que ser a mesma do XML, nunca se troca o XML de uma nota autorizada.
        /// Sem chave na nota, emitente, número e valor total do XML têm que bater com a nota gravada.
        /// </summary>
        private static Exception _Conferir_XML_NFe(DataRow drNota, TNfeProc objNFeProc, string sChave)
        {
            //Modelo 55 é NF-e e 65 é NFC-e: nunca se anexa um no outro.
            string sModelo_Nota = drNota["fiin_fimo_fkey"].ToString().Trim();
            // Characters 20 and 21 of the key must equal the note's model code; the caller has
            // already checked the key has 44 valid characters.
            string sModelo_XML = sChave.Substring(20, 2);
            if (sModelo_Nota != sModelo_XML) { return new MensagemInformativa_Exception($"A nota é do modelo {sModelo_Nota} e o XML é do modelo {sModelo_XML}. Para resolver, confira se escolheu a nota e o arquivo certos."); }

            string sChave_Nota = drNota["fiin_nfe_chave_acesso"].ToString().Trim();
            // With a key on the note, only key equality matters: emitter, number and value are not
            // compared.
            if (!sChave_Nota.IsNullOrWhiteSpace())
            {
                if (sChave_Nota != sChave) { return new MensagemInformativa_Exception($"A chave do XML ({sChave}) é diferente da chave gravada na nota ({sChave_Nota}). Para resolver, confira se escolheu a nota e o arquivo certos."); }
                return null;
            }

            List<string> listDivergencias = new();

            // Both documents pass through Limpar_Documento, so punctuation in either one doesn't
            // cause a mismatch.
            string sEmitente_Nota = Limpar_Documento(drNota["Docu_01"].ToString());
            string sEmitente_XML = Limpar_Documento(objNFeProc.NFe.infNFe.emit.Item);
            if (sEmitente_Nota != sEmitente_XML) { listDivergencias.Add($"Emitente: nota {sEmitente_Nota}, XML {sEmitente_XML}"); }

            string sNumero_Nota = drNota["fiin_code"].ToString().Trim();
            // nNF is padded to width 10 by Texto.Preencher_Zeros to match the note's number
            // column, which is compared trimmed.
            string sNumero_XML = Texto.Preencher_Zeros(objNFeProc.NFe.infNFe.ide.nNF, 10);
            if (sNumero_Nota != sNumero_XML) { listDivergencias.Add($"Número: nota {sNumero_Nota}, XML {sNumero_XML}"); }

            decimal decValor_Nota = Convert.ToDecimal(drNota["fiin_valu"]);
            // vNF uses a period as decimal separator, so the "en" culture is used; decimal
            // equality ignores trailing zeros, so 100.00 matches 100.
            decimal decValor_XML = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vNF, new CultureInfo("en"));
            if (decValor_Nota != decValor_XML) { listDivergencias.Add($"Valor total: nota {decValor_Nota:N2}, XML {decValor_XML:N2}"); }

            // All mismatches are collected first so that the user sees every difference in one
            // message, one per line.
            if (listDivergencias.Count > 0)
            {
                return new MensagemInformativa_Exception($"O XML não confere com a nota, que está sem chave de acesso:{Environment.NewLine}{Environment.NewLine}{string.Join(Environment.NewLine, listDivergencias)}{Environment.NewLine}{Environment.NewLine}Para resolver, confira se escolheu a nota e o arquivo certos ou corrija a nota.");
            }

            return null;
        }
        /// <summary>
        /// CT-e: valor vTPrest. NFS-e: valor do serviço (vServ), o valor líquido vLiq e, com bAceitar_Liquido_Retencoes,
        /// o valor do serviço menos as retenções federais.
        /// </summary>
        private static Exception _Conferir_XML_CTe_NFSe(DataRow drNota, XmlDocument docXML, Identificacao objIdentificacao, bool bAceitar_Liquido_Retencoes = false)
        {
            bool bEh_CTe = objIdentificacao.Tipo == cntTipo_CTe;
            string sDescricao = bEh_CTe ? "CT-e" : "NFS-e";
            // "SV" is the model code the note must carry for an NFS-e, as with "57" for CT-e.
            string sModelo_Esperado = bEh_CTe ? "57" : "SV";
            string sChave_XML = objIdentificacao.Chave;

            //CT-e é 57, NFS-e do padrão nacional é SV: cada XML tem o seu modelo e o outro é erro.
            string sModelo_Nota = drNota["fiin_fimo_fkey"].ToString().Trim();
            if (sModelo_Nota != sModelo_Esperado) { return new MensagemInformativa_Exception($"A nota é do modelo {sModelo_Nota} e o XML é de {sDescricao}, que entra em nota do modelo {sModelo_Esperado}. Para resolver, confira se escolheu a nota e o arquivo certos ou corrija o modelo da nota."); }

            string sChave_Nota = drNota["fiin_nfe_chave_acesso"].ToString().Trim();
            // With a key on the note, only the key is compared, exactly as in the NF-e check.
            if (!sChave_Nota.IsNullOrWhiteSpace())
            {
                if (sChave_Nota != sChave_XML) { return new MensagemInformativa_Exception($"A chave do XML ({sChave_XML}) é diferente da chave gravada na nota ({sChave_Nota}). Para resolver, confira se escolheu a nota e o arquivo certos."); }
                return null;
            }

            // The number comes from nCT for CT-e and nNFSe for NFS-e; a missing tag gives an empty
            // string, which then pads and fails the number comparison.
            string sNumero_XML = bEh_CTe ? _Texto(docXML, _Caminho("infCte", "ide", "nCT")) : _Texto(docXML, _Caminho("infNFSe", "nNFSe"));

            // A number over 10 characters can't fit the note's number, so the check stops here and
            // asks for the key to be entered instead.
            if (sNumero_XML.Length > 10)
            {
                return new MensagemInformativa_Exception($"O número da {sDescricao} ({sNumero_XML}) tem {sNumero_XML.Length} dígitos e não cabe no número da nota, que tem 10. Sem ele não dá para conferir se o XML é desta nota. Para resolver, informe na nota a chave de acesso {sChave_XML} e anexe o XML de novo.");
            }

            List<string> listDivergencias = new();

            string sEmitente_Nota = Limpar_Documento(drNota["Docu_01"].ToString());
            string sEmitente_XML = Limpar_Documento(objIdentificacao.Emitente_Documento);
            if (sEmitente_Nota != sEmitente_XML) { listDivergencias.Add($"Emitente: nota {sEmitente_Nota}, XML {sEmitente_XML}"); }

            string sNumero_Nota = drNota["fiin_code"].ToString().Trim();
            sNumero_XML = Texto.Preencher_Zeros(sNumero_XML, 10);
            if (sNumero_Nota != sNumero_XML) { listDivergencias.Add($"Número: nota {sNumero_Nota}, XML {sNumero_XML}"); }

            //CT-e: valor total da prestação (vTPrest). NFS-e: valor do serviço (vServ) ou valor líquido (vLiq).
            List<decimal> listValores = new();
            if (bEh_CTe)
            {
                _Adicionar_Valor(listValores, _Texto(docXML, _Caminho("infCte", "vPrest", "vTPrest")));
            }
            else
            {
                _Adicionar_Valor(listValores, _Texto(docXML, _Caminho("infDPS", "valores", "vServPrest", "vServ")));
                _Adicionar_Valor(listValores, _Texto(docXML, _Caminho("infNFSe", "valores", "vLiq")));

                //Vale também o valor do serviço menos as retenções federais.
                if (bAceitar_Liquido_Retencoes && listValores.Count > 0)
                {
                    decimal decRetencoes = _Valor_Ou_Zero(_Texto(docXML, _Caminho("tribFed", "vRetIRRF")))
                        + _Valor_Ou_Zero(_Texto(docXML, _Caminho("tribFed", "vRetCSLL")))
                        + _Valor_Ou_Zero(_Texto(docXML, _Caminho("tribFed", "vRetCP")));
                    // Only a positive sum adds an entry; without withholdings the list stays as
                    // read from the XML.
                    if (decRetencoes > 0m) { listValores.Add(listValores[0] - decRetencoes); }
                }
            }

            decimal decValor_Nota = Convert.ToDecimal(drNota["fiin_valu"]);
            if (!listValores.Contains(decValor_Nota))
            {
                // Distinct avoids printing the same value twice, for example when vServ and vLiq
                // are equal.
                string sValores_XML = listValores.Count == 0 ? "sem valor" : string.Join(" ou ", listValores.Distinct().Select(d => d.ToString("N2")));
                listDivergencias.Add($"Valor total: nota {decValor_Nota:N2}, XML {sValores_XML}");
            }

            if (listDivergencias.Count > 0)
            {
                return new MensagemInformativa_Exception($"O XML não confere com a nota, que está sem chave de acesso:{Environment.NewLine}{Environment.NewLine}{string.Join(Environment.NewLine, listDivergencias)}{Environment.NewLine}{Environment.NewLine}Para resolver, confira se escolheu a nota e o arquivo certos ou corrija a nota.");
            }

            return null;
        }

        /// <summary>
        /// Valor do XML (ponto decimal) como decimal, ou zero quando não há valor válido.
        /// </summary>
        private static decimal _Valor_Ou_Zero(string sValor)
        {
            // A missing or malformed withholding counts as zero, so one unreadable tag doesn't
            // stop the others from being added.
            return decimal.TryParse(sValor, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal decValor) ? decValor : 0m;
        }

        /// <summary>
        /// decimal.TryParse com InvariantCulture: o XML usa ponto decimal.
        /// </summary>
        private static void _Adicionar_Valor(List<decimal> listValores, string sValor)
        {
            // Invariant culture with NumberStyles.Number reads "1234.56" as 1234.56 whatever the
            // machine's locale is.
            if (decimal.TryParse(sValor, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal decValor)) { listValores.Add(decValor); }
        }

        /// <summary>
        /// Só dígitos e letras maiúsculas, para comparar o documento da nota com o do XML.
        /// </summary>
        internal static string Limpar_Documento(string sDocumento)
        {
            if (sDocumento.IsNullOrWhiteSpace()) { return string.Empty; }

            // Example: "12.345/67-8" becomes "12345678"; null or blank gives an empty string, so
            // two missing documents compare as equal.
            return new string(sDocumento.ToUpperInvariant().Where(c => (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z')).ToArray());
        }

        /// <summary>
        /// Baixa para a pasta informada o arquivo oficial: o do repositório de DF-e de terceiros; sem ele, o XML de terceiro gravado na própria nota.
        /// </summary>
        public static Exception Baixar_XML_Nota_Terceiros(ConexaoSqlClient objConexao, int iFiin_ID, string sPasta_Destino, out string sArquivo_Local)
        {
            // A note with no XML anywhere comes back from the internal overload as success, and
            // this public version turns it into a message for the user.
            Exception erro = Baixar_XML_Nota_Terceiros(objConexao, iFiin_ID, sPasta_Destino, out sArquivo_Local, out bool bSem_XML);
            if (erro == null && bSem_XML)
            {
                return new MensagemInformativa_Exception("Esta nota não tem XML no repositório nem gravado na própria nota. Para resolver, anexe o XML pelo botão \"Anexar XML da DF-e\" da Manutenção de Notas de Terceiros. Se for NF-e, também dá para importá-lo pela Pré-Entrada (Importar XML do Disco) ou pelo serviço DFE_IMPORT_XML.");
            }

            return erro;
        }

        /// <summary>
        /// Mesma escolha do XML que Baixar_XML_Nota_Terceiros faz, mas devolve o texto: para quem manda o XML no corpo da resposta em vez de gravar o arquivo.
        /// </summary>
        public static Exception Pegar_Conteudo_XML_Nota_Terceiros(ConexaoSqlClient objConexao, int iFiin_ID, out string sConteudo_XML)
        {
            sConteudo_XML = string.Empty;

            // The file goes through a temporary folder because the internal download works only
            // with files; the folder is always removed in finally.
            string sPasta_Temporaria = Path.Combine(Path.GetTempPath(), "BriveVan_DFe", Guid.NewGuid().ToString("N"));

            try
            {
                Directory.CreateDirectory(sPasta_Temporaria);

                Exception erro = Baixar_XML_Nota_Terceiros(objConexao, iFiin_ID, sPasta_Temporaria, out string sArquivo_Local, out bool bSem_XML);
                // When the note has no XML, erro is null, so the result is success with an empty
                // sConteudo_XML.
                if (erro != null || bSem_XML) { return erro; }

                XmlDocument docXML = new() { XmlResolver = null };
                using (FileStream fsXML = new(sArquivo_Local, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    docXML.Load(fsXML);
                }

                // The text is rebuilt from the parsed document through OuterXml, not copied byte
                // for byte from the file.
                sConteudo_XML = docXML.OuterXml;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                try
                {
                    if (Directory.Exists(sPasta_Temporaria)) { Directory.Delete(sPasta_Temporaria, true); }
                }
                catch { /*Limpeza, não atrapalha o retorno*/ }
            }
        }

        /// <summary>
        /// Com bSem_XML o retorno é de êxito sem arquivo: a nota não tem XML nenhum guardado.
        /// </summary>
        internal static Exception Baixar_XML_Nota_Terceiros(ConexaoSqlClient objConexao, int iFiin_ID, string sPasta_Destino, out string sArquivo_Local, out bool bSem_XML)
        {
            sArquivo_Local = string.Empty;
            bSem_XML = false;

            try
            {
                // A trailing backslash is ensured because file paths are built below by plain
                // concatenation with the folder.
                if (sPasta_Destino.CALTARIX_Pegar_Direita(1) != "\\")
                {
                    sPasta_Destino += "\\";
                }

                Stored_Procedure objSP_Nota = new Stored_Procedure("sp_Negocios_Repositorio_DFe_Terceiros_Pegar_XML_Nota");
                objSP_Nota.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID, false);
                objConexao.Carregar_Stored_Procedure(objSP_Nota);

                // A missing note row is reported as an invalid iFiin_ID parameter.
                if (objSP_Nota.Retorno_DataSet.Tables[0].Rows.Count == 0) { return new ParametroInvalido_Exception("iFiin_ID"); }

                DataRow drNota = objSP_Nota.Retorno_DataSet.Tables[0].Rows[0];
                string sCaminho_Repositorio = drNota["pdnfe_caminho_xml"].ToString();
                string sXML_Nota = drNota["fiin_nfe_xml"].ToString();

                //Primeiro o XML guardado no repositório.
                if (!sCaminho_Repositorio.IsNullOrWhiteSpace())
                {
                    Exception erro;
                    // A repository failure, thrown or returned, is caught here so that the XML
                    // stored on the note can still be used as a fallback.
                    try { erro = Baixar_Do_Repositorio(objConexao, sCaminho_Repositorio, sPasta_Destino, out sArquivo_Local); }
                    catch (Exception exRepositorio) { erro = exRepositorio; }
                    if (erro == null) { return null; }

                    // The repository error is returned only when there is no note XML to fall back
                    // to.
                    if (sXML_Nota.IsNullOrWhiteSpace()) { return erro; }
                }

                //Sem o XML no repositório, sai o XML de terceiro gravado na própria nota.
                if (!sXML_Nota.IsNullOrWhiteSpace())
                {
                    // Path.GetFileName keeps only the file part of the stored name, so a name with
                    // folders can't write outside sPasta_Destino; a file with the same name there
                    // is overwritten.
                    string sNome_Arquivo = Path.GetFileName(drNota["fiin_nfe_xml_filename"].ToString().Trim());
                    if (sNome_Arquivo.IsNullOrWhiteSpace()) { sNome_Arquivo = _Montar_Nome_Documento(drNota["fiin_nfe_chave_acesso"].ToString().Trim()); }
                    if (sNome_Arquivo.IsNullOrWhiteSpace()) { sNome_Arquivo = string.Format("{0}.xml", iFiin_ID); }

                    sArquivo_Local = sPasta_Destino + sNome_Arquivo;
                    // The stored text is written as UTF-8 without a BOM, as in
                    // Enviar_DFe_Conteudo.
                    File.WriteAllText(sArquivo_Local, sXML_Nota, new System.Text.UTF8Encoding(false));
                    return null;
                }

                // Reached only when the note has neither a repository path nor XML text; this is
                // success with no file, and callers must check bSem_XML.
                bSem_XML = true;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Baixa um XML do repositório pelo caminho lógico guardado na própria nota.
        /// </summary>
        public static Exception Baixar_Do_Repositorio(ConexaoSqlClient objConexao, string sCaminho_Repositorio, string sPasta_Destino, out string sArquivo_Local)
        {
            sArquivo_Local = string.Empty;

            // The destination must end in a backslash because the downloaded file path is built by
            // concatenation below.
            if (sPasta_Destino.CALTARIX_Pegar_Direita(1) != "\\")
            {
                sPasta_Destino += "\\";
            }

            // The stored logical path is split into its folder, including the drive, and its file
            // name; the folder selects the repository connection and the name selects the file.
            string sCaminho_Arquivo = Arquivo.Pegar_Parte(sCaminho_Repositorio, Arquivo.eParte.Caminho_Com_Unidade);
            string sNome_Arquivo = Arquivo.Pegar_Parte(sCaminho_Repositorio, Arquivo.eParte.Arquivo);

            ConexaoSqlClient objConexao_Repositorio = null;
            try
            {
                // This method has no catch, so exceptions propagate; a null connection means the
                // stored drive path no longer matches a registered repository.
                objConexao_Repositorio = Repositorio_IO.Pegar_Conexao_Por_Caminho_Completo(objConexao, sCaminho_Arquivo);
                if (objConexao_Repositorio == null)
                {
                    return new MensagemInformativa_Exception($"O repositório de \"{sCaminho_Arquivo}\" não foi localizado. O XML foi gravado num repositório que não está mais cadastrado.");
                }

                Exception erro = Repositorio_IO.Download_Arquivo(objConexao_Repositorio, sCaminho_Arquivo, sNome_Arquivo, sPasta_Destino);
                if (erro != null) { return erro; }

                string sArquivo = sPasta_Destino + sNome_Arquivo;
                // A download that reports no error is still checked on disk, since a deleted or
                // moved file would otherwise look like success.
                if (!File.Exists(sArquivo))
                {
                    return new MensagemInformativa_Exception($"O XML não foi encontrado no repositório ({sCaminho_Repositorio}). O arquivo pode ter sido excluído ou movido.");
                }

                sArquivo_Local = sArquivo;
                return null;
            }
            finally
            {
                // Only the repository connection is closed, and only when it is still open; the
                // caller's connection is left untouched.
                if (objConexao_Repositorio != null && objConexao_Repositorio.Estado_Conexao == ConnectionState.Open) { objConexao_Repositorio.Fechar(); }
            }
        }
    }
}
