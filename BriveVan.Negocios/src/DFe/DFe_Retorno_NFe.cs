/*
 * Reads the answer files that a fiscal-document gateway leaves in the Retorno folder of each
 * configured site. It records their outcome on the matching outgoing NF-e rows through stored
 * procedures and moves handled files into the site's ValnoTra_Log folder. The constructor picks
 * the sites whose gateway folder and Retorno subfolder exist. Verificar_Retorno then walks those
 * sites with one shared connection and runs the per-file-type handlers in a fixed order. Every
 * handler reports through Adicionar_Informativo, which accumulates messages and raises the update
 * events. A recovery path rebuilds a missing authorized XML: it puts a signed copy, checked
 * against the authorized digest, back into the gateway's folders and writes a new status request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using CALTARIX;
using BriveVan.Negocios;
using BriveVan.Objetos;

namespace BriveVan.Negocios.DFe
{
    /// <summary>
    /// The Processar_* handlers add to myArquivos_Processados, which is created only at the start
    /// of Verificar_Retorno, so those handlers must run from inside a scan and never on their own.
    /// </summary>
    public class DFe_Retorno_NFe : ClasseBaseNegocios
    {
        /// <summary>
        /// Site ids chosen once in the constructor and never changed afterwards, so a site whose
        /// folders appear later is only picked up by a new instance.
        /// </summary>
        private readonly List<String> myFiliais;
        /// <summary>
        /// May be null, in which case every site with a configured folder is considered; when
        /// present it is also told about sites whose base folder is missing, through
        /// Marcar_Sem_Pasta.
        /// </summary>
        private readonly DFe_Pastas_Filtro myFiltro;
        /// <summary>
        /// Created on the first message and never cleared, so on a reused instance it keeps the
        /// messages of earlier scans as well.
        /// </summary>
        private List<DFe_Retorno.ItemInformativo> myInformativos;
        /// <summary>
        /// Holds the same item objects as myInformativos, but only those added with
        /// vinculado_a_documento false, meaning no note row with that key, lot or receipt was found
        /// in this database.
        /// </summary>
        private List<DFe_Retorno.ItemInformativo> myInformativos_Sem_Documento;
        /// <summary>
        /// Replaced by a new list at the start of every scan and handed to
        /// CALTARIX_Varredura_Concluida, so a list received by an event handler is not changed by
        /// later scans.
        /// </summary>
        private List<String> myArquivos_Processados;
        /// <summary>
        /// Used only by the XPath checks in Conferir_XML_Assinado; the LINQ lookups elsewhere match
        /// local names through Desc and Elem and ignore namespaces.
        /// </summary>
        private const String cntNamespace_NFe = "http://www.portalfiscal.inf.br/nfe";
        /// <summary>
        /// Ocorrerá sempre que atualizar a lista.
        /// </summary>
        public event EventHandler<DFe_Retorno.DFe_Retorno_DFeInformativo_EventArgs> CALTARIX_Atualizou_Informativo;
        /// <summary>
        /// Ocorrerá sempre que adicionar um item.
        /// </summary>
        public event EventHandler<DFe_Retorno.DFe_Retorno_DFeAddInformativo_EventArgs> CALTARIX_Adicionou_Informativo;
        /// <summary>
        /// Raised once per successful call of Verificar_Retorno, after all sites; it is not raised
        /// when the scan ends by returning an exception.
        /// </summary>
        public event EventHandler<DFe_Retorno_NFe_Concluido_EventArgs> CALTARIX_Varredura_Concluida;

        /// <summary>
        /// Returns the live list rather than a copy, and null until the first message has been
        /// added.
        /// </summary>
        public List<DFe_Retorno.ItemInformativo> Informativos
        {
            get { return myInformativos; }
        }

        /// <summary>
        /// Null until the first message not linked to a note has been added.
        /// </summary>
        public List<DFe_Retorno.ItemInformativo> Informativos_Sem_Documento
        {
            get { return myInformativos_Sem_Documento; }
        }

        /// <summary>
        /// Passes a null filter, so no site is excluded and missing folders are not reported
        /// anywhere.
        /// </summary>
        public DFe_Retorno_NFe(String sID_Sessao, String sString_Conexao) : this(sID_Sessao, sString_Conexao, null)
        {
        }

        /// <summary>
        /// Builds the site list at construction time from the file system as it is at that moment;
        /// the connection is opened only for this query and closed in the finally block.
        /// </summary>
        public DFe_Retorno_NFe(String sID_Sessao, String sString_Conexao, DFe_Pastas_Filtro filtro) : base(sID_Sessao, sString_Conexao)
        {
            myFiliais = new List<String>();
            myFiltro = filtro;

            // Montar as pastas
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(sString_Conexao);
                StringBuilder objBuilder = new StringBuilder();
                // DISTINCT yields each site once, and the TRIM/ISNULL condition leaves out sites
                // whose setting is blank or NULL.
                objBuilder.AppendLine("SELECT DISTINCT sett_site");
                objBuilder.AppendLine("FROM CALTARIX_Setting");
                objBuilder.AppendLine("WHERE");
                objBuilder.AppendLine("    sett_pkey = 'NFE_UNINFE_PATH'");
                objBuilder.AppendLine("    AND TRIM(ISNULL(sett_valu, '')) <> ''");
                foreach (DataRow objRow in objConexao.Carregar_DataSet(objBuilder.ToString()).Tables[0].Rows)
                {
                    String id = objRow["sett_site"].ToString();
                    if (myFiltro == null || myFiltro.Considerar(id))
                    {
                        // The folder is read through the parameter lookup for the site, with an
                        // empty string as the fallback value.
                        String processar_padrao = clsParametro.Pegar(objConexao, "NFE_UNINFE_PATH", new clsFilial(null) { ID = id }, "").Valor;
                        // A trailing backslash is added so the subfolder names can be appended
                        // directly; for example a setting of C:\Gw becomes C:\Gw\ and the Retorno
                        // folder C:\Gw\Retorno\.
                        if (!processar_padrao.EndsWith("\\"))
                        {
                            processar_padrao += "\\";
                        }
                        String retornopath = processar_padrao + "Retorno\\";
                        // A missing base folder is reported to the filter, while a base folder
                        // without a Retorno subfolder just leaves the site out with no report.
                        if (!Directory.Exists(processar_padrao))
                        {
                            // pasta removida ou não mais acessível: pular a filial
                            if (myFiltro != null)
                            {
                                myFiltro.Marcar_Sem_Pasta(id, processar_padrao);
                            }
                        }
                        else if (Directory.Exists(retornopath))
                        {
                            myFiliais.Add(id);
                        }
                    }
                }
            }
            finally
            {
                // objConexao stays null when building the connection throws, so the check avoids
                // closing a connection that never existed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Returns null on success and the caught exception instead of throwing. Handlers swallow
        /// their per-file errors, so what reaches the catch comes from steps outside those try
        /// blocks, such as opening the connection, reading the folder parameter or listing a
        /// folder; such an exception also stops the remaining sites.
        /// </summary>
        public Exception Verificar_Retorno()
        {
            // A fresh list per scan; every handler that matches a Retorno file by pattern adds the
            // file's path here.
            myArquivos_Processados = new List<string>();
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);
                foreach (String sFilial in myFiliais)
                {
                    // Ignorar filiais fora do filtro
                    if (myFiltro != null && !myFiltro.Considerar(sFilial)) continue;

                    // Montar as pastas
                    String processar_padrao = clsParametro.Pegar(objConexao, "NFE_UNINFE_PATH", new clsFilial(null) { ID = sFilial }, "").Valor;
                    if (!processar_padrao.EndsWith("\\"))
                    {
                        processar_padrao += "\\";
                    }
                    String retornopath = processar_padrao + "Retorno\\";
                    String lognfepath = processar_padrao + "ValnoTra_Log\\";
                    // Checked again because the folder may have gone since construction; such a
                    // site is skipped for this scan only.
                    if (!Directory.Exists(processar_padrao))
                    {
                        // pasta removida ou não mais acessível: pular a filial
                        if (myFiltro != null)
                        {
                            myFiltro.Marcar_Sem_Pasta(sFilial, processar_padrao);
                        }
                        continue;
                    }
                    if (!Directory.Exists(retornopath)) continue;

                    // Snapshot taken before any handler runs; files that arrive during the scan
                    // are not in it, so the final unrecognized-file step leaves them for the next
                    // scan.
                    string[] zzarquivos_antes = Directory.GetFiles(retornopath);

                    // Order matters where steps feed each other: the -num-lot step links a lot
                    // number to an access key before the -rec steps write data keyed by lot
                    // number. The status-answer step can put a file into Validar before the
                    // Validar\Validado step looks there.
                    Processar_NumLot(objConexao, retornopath, lognfepath);
                    Processar_Rec(objConexao, retornopath, lognfepath);
                    Processar_Rec_Err(objConexao, retornopath, lognfepath);
                    Processar_ProRec(objConexao, processar_padrao, retornopath, lognfepath);
                    Processar_ProRec_Err(objConexao, retornopath, lognfepath);
                    Processar_NfeErr(objConexao, retornopath, lognfepath);
                    Processar_Sit(objConexao, processar_padrao, retornopath, lognfepath, sFilial);
                    Processar_SitErr(objConexao, retornopath, lognfepath);
                    Processar_Validacao_Ret(objConexao, retornopath, lognfepath);
                    Processar_Validado_Recuperacao(objConexao, processar_padrao, lognfepath);
                    Processar_CanErr(objConexao, retornopath, lognfepath);
                    Processar_Can(objConexao, processar_padrao, retornopath, lognfepath);
                    // One handler serves both event answers; only the file pattern differs, and
                    // the events found in each file are recorded the same way.
                    Processar_RetEnvCanc(objConexao, retornopath, lognfepath, sFilial, "*-ret-env-canc.xml");
                    Processar_RetEnvCanc(objConexao, retornopath, lognfepath, sFilial, "*-ret-env-cce.xml");
                    // The event type code is passed to the deletion of events without protocol and
                    // to the message, where 110110 is named carta de correção and any other code
                    // cancelamento.
                    Processar_RetEnvEvento_Err(objConexao, retornopath, lognfepath, "-ret-env-canc.err", "110111");
                    Processar_RetEnvEvento_Err(objConexao, retornopath, lognfepath, "-ret-env-cce.err", "110110");
                    // Runs last so it reports only snapshot files still in Retorno, which includes
                    // files whose handler threw before moving them.
                    Informar_Arquivos_Nao_Reconhecidos(zzarquivos_antes, lognfepath);
                }
                // Raised after the loop over all sites, with the list built during this scan.
                CALTARIX_Varredura_Concluida?.Invoke(this, new DFe_Retorno_NFe_Concluido_EventArgs { Arquivos_Processados = myArquivos_Processados });
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        // ─── Lote recebido (UniNFe) ─────────────────────────────────────────

        private void Processar_NumLot(ConexaoSqlClient objConexao, string retornoPath, string logPath)
        {
            // Files are named with the access key before -num-lot; the lot number is the first
            // NumeroLoteGerado element found at any depth.
            foreach (var f in Directory.GetFiles(retornoPath, "*-num-lot.xml"))
            {
                try
                {
                    // Added before loading, so a file that fails to parse is still listed as
                    // processed, though it stays in Retorno and the final step then reports it as
                    // unrecognized.
                    myArquivos_Processados.Add(f);
                    var doc = XDocument.Load(f);
                    var loteNumero = Desc(doc, "NumeroLoteGerado")?.Value?.Trim();

                    // Without a lot number nothing is written; the file goes to the log as
                    // untreated and its message is marked as not linked to a note.
                    if (string.IsNullOrWhiteSpace(loteNumero))
                    {
                        Informar_Retorno_Nao_Tratado(f, logPath, "retorno sem número de lote");
                        continue;
                    }

                    // Nome do arquivo: "{chaveAcesso}-num-lot.xml"
                    var chaveAcesso = Path.GetFileNameWithoutExtension(f).Replace("-num-lot", "");
                    var cmd = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Num_Lote");
                    cmd.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, chaveAcesso);
                    cmd.Adicionar_Parametro("@fiou_nfe_lote_numero", SqlDbType.VarChar, loteNumero);
                    objConexao.Executar_Stored_Procedure(cmd);
                    // The existence check runs after the write and decides whether the message
                    // also lands in the not-linked list.
                    Adicionar_Informativo(f, $"Lote {loteNumero} vinculado na chave {chaveAcesso}", Existe_Nota_Por_Chave(objConexao, chaveAcesso));

                    MoverParaLog(f, logPath);
                }
                catch { }
            }
        }

        // ─── Recibo do lote (CALTARIX.NFe ou SEFAZ) ──────────────────────────────

        private void Processar_Rec(ConexaoSqlClient objConexao, string retornoPath, string logPath)
        {
            // The pattern *-rec.xml also matches names ending in -pro-rec.xml, so the Where clause
            // drops those, which Processar_ProRec handles.
            foreach (var f in Directory.GetFiles(retornoPath, "*-rec.xml")
                .Where(f => !f.EndsWith("-pro-rec.xml", StringComparison.OrdinalIgnoreCase)))
            {
                myArquivos_Processados.Add(f);
                try
                {
                    var doc = XDocument.Load(f);

                    // Desc returns the first matching element in document order at any depth, so
                    // when several cStat elements exist the outermost, earliest one is used.
                    var cStat = Desc(doc, "cStat")?.Value?.Trim() ?? "";
                    var xMotivo = Desc(doc, "xMotivo")?.Value?.Trim() ?? "";
                    var nRec = Desc(doc, "nRec")?.Value?.Trim() ?? "";
                    var dhRecbtoRaw = Desc(doc, "dhRecbto")?.Value?.Trim() ?? "";
                    DateTime? dhRecbto = ParseDhRecbto(dhRecbtoRaw);

                    // The lot number is the digits left in the stem after removing -rec; for
                    // 12345-rec.xml this gives 12345, and any letters in the name are dropped.
                    var loteNumero = SomenteNumeros(Path.GetFileNameWithoutExtension(f).Replace("-rec", ""));
                    // Trim('-') removes the joining dash when a part is empty: cStat X with an
                    // empty xMotivo gives X, and two empty parts give an empty string.
                    var situacao = $"{cStat}-{xMotivo}".Trim('-');

                    var cmd = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Recibo_Lote");
                    cmd.Adicionar_Parametro("@fiou_nfe_lote_numero", SqlDbType.VarChar, loteNumero);
                    cmd.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacao);
                    cmd.Adicionar_Parametro("@fiou_nfe_lote_recibo", SqlDbType.VarChar, nRec.Trim());
                    // An unparsable or missing time is sent as DBNull instead of a default date.
                    cmd.Adicionar_Parametro("@fiou_nfe_lote_datetime", SqlDbType.DateTime, (object?)dhRecbto ?? DBNull.Value);
                    objConexao.Executar_Stored_Procedure(cmd);
                    Adicionar_Informativo(f, situacao, Existe_Nota_Por_Lote(objConexao, loteNumero));

                    MoverParaLog(f, logPath);
                }
                catch { }
            }
        }

        private void Processar_Rec_Err(ConexaoSqlClient objConexao, string retornoPath, string logPath)
        {
            // The same exclusion as for -rec.xml keeps -pro-rec.err files for
            // Processar_ProRec_Err; the whole file text, trimmed at the end, becomes the
            // situation.
            foreach (var f in Directory.GetFiles(retornoPath, "*-rec.err")
                .Where(f => !f.EndsWith("-pro-rec.err", StringComparison.OrdinalIgnoreCase)))
            {
                myArquivos_Processados.Add(f);
                try
                {
                    var err = File.ReadAllText(f).TrimEnd();
                    var loteNumero = SomenteNumeros(Path.GetFileNameWithoutExtension(f).Replace("-rec", ""));
                    var cmd = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Situacao_Por_Lote");
                    cmd.Adicionar_Parametro("@fiou_nfe_lote_numero", SqlDbType.VarChar, loteNumero);
                    cmd.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, err);
                    objConexao.Executar_Stored_Procedure(cmd);
                    Adicionar_Informativo(f, err, Existe_Nota_Por_Lote(objConexao, loteNumero));
                    MoverParaLog(f, logPath);
                }
                catch { }
            }
        }

        // ─── Resultado final por chave (CALTARIX.NFe ou SEFAZ) ───────────────────

        private void Processar_ProRec(ConexaoSqlClient objConexao, string basePath, string retornoPath, string logPath)
        {
            // Two layouts are accepted: one with an infProt element, which updates the note by
            // access key, and one with retEnviNFe, which only produces a message; any other layout
            // goes to the log as untreated.
            foreach (var f in Directory.GetFiles(retornoPath, "*-pro-rec.xml"))
            {
                try
                {
                    myArquivos_Processados.Add(f);
                    var doc = XDocument.Load(f);

                    // Estrutura protNFe (CALTARIX.NFe)
                    var infProt = Desc(doc, "infProt");
                    if (infProt != null)
                    {
                        var chaveAcesso = Elem(infProt, "chNFe")?.Value?.Trim() ?? "";
                        var cStat = Elem(infProt, "cStat")?.Value?.Trim() ?? "";
                        var xMotivo = Elem(infProt, "xMotivo")?.Value?.Trim() ?? "";
                        var protocolo = Elem(infProt, "nProt")?.Value?.Trim() ?? "";
                        var digVal = Elem(infProt, "digVal")?.Value?.Trim() ?? "";
                        var dhRecbtoRaw = Elem(infProt, "dhRecbto")?.Value?.Trim() ?? "";
                        DateTime? dhRecbto = ParseDhRecbto(dhRecbtoRaw);

                        var situacao = $"{cStat}-{xMotivo}".Trim('-');
                        // A code longer than three characters is cut to its first three, and a
                        // shorter one is used as it stands.
                        var cStatBase = cStat.Length >= 3 ? cStat.Substring(0, 3) : cStat;
                        // Only base codes 100 and 150 count as authorized and get the protocol and
                        // its time stored; base 101 fills the cancellation protocol and time
                        // instead, and other codes send DBNull for all four.
                        var autorizado = cStatBase == "100" || cStatBase == "150";
                        var cmd = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Retorno_Processamento");
                        cmd.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, chaveAcesso);
                        cmd.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacao);
                        cmd.Adicionar_Parametro("@fiou_nfe_digest_value", SqlDbType.VarChar, digVal);
                        cmd.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, autorizado ? protocolo : (object)DBNull.Value);
                        // ?? binds tighter than ?:, so an authorized answer with an unparsable
                        // time sends DBNull rather than failing.
                        cmd.Adicionar_Parametro("@fiou_nfe_protocolo_datetime", SqlDbType.DateTime, autorizado ? (object)dhRecbto ?? DBNull.Value : DBNull.Value);
                        cmd.Adicionar_Parametro("@fiou_nfe_canc_protocolo", SqlDbType.VarChar, cStatBase == "101" ? protocolo : (object)DBNull.Value);
                        cmd.Adicionar_Parametro("@fiou_nfe_canc_datetime", SqlDbType.DateTime, cStatBase == "101" ? (object)dhRecbto ?? DBNull.Value : DBNull.Value);
                        objConexao.Executar_Stored_Procedure(cmd);
                        Adicionar_Informativo(f, situacao, Existe_Nota_Por_Chave(objConexao, chaveAcesso));
                        // These three calls run after the main write; if any of them throws, the
                        // catch below swallows it and the file stays in Retorno, where the final
                        // step reports it as unrecognized.
                        Gravar_Denegacao_Se_Houver(objConexao, chaveAcesso, cStatBase, protocolo, dhRecbto);
                        Gravar_ProcNFe_Se_Existir(objConexao, basePath, chaveAcesso);
                        Gravar_ProcCancNFe_Se_Existir(objConexao, basePath, chaveAcesso);
                        MoverParaLog(f, logPath);
                        continue;
                    }

                    // Estrutura retEnviNFe (SEFAZ)
                    var retEnviNFe = Desc(doc, "retEnviNFe");
                    if (retEnviNFe != null)
                    {
                        var cStat = Elem(retEnviNFe, "cStat")?.Value?.Trim() ?? "";
                        var xMotivo = Elem(retEnviNFe, "xMotivo")?.Value?.Trim() ?? "";
                        var chaveAcesso = Path.GetFileNameWithoutExtension(f).Replace("-pro-rec", "");
                        var situacao = $"{cStat}-{xMotivo}".Trim('-');
                        Adicionar_Informativo(f, situacao, Existe_Nota_Por_Recibo(objConexao, chaveAcesso));
                        MoverParaLog(f, logPath);
                        continue;
                    }

                    // Reached only when neither infProt nor retEnviNFe is present.
                    Informar_Retorno_Nao_Tratado(f, logPath, "retorno sem protNFe e sem retEnviNFe");
                }
                catch { }
            }
        }

        private void Processar_ProRec_Err(ConexaoSqlClient objConexao, string retornoPath, string logPath)
        {
            // The stem left after removing -pro-rec is sent as the lot receipt, and the situation
            // for every note with that receipt becomes the error text.
            foreach (var f in Directory.GetFiles(retornoPath, "*-pro-rec.err"))
            {
                myArquivos_Processados.Add(f);
                try
                {
                    var err = File.ReadAllText(f).TrimEnd();
                    var chaveAcesso = Path.GetFileNameWithoutExtension(f).Replace("-pro-rec", "");
                    var cmd = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Situacao_Por_Recibo");
                    cmd.Adicionar_Parametro("@fiou_nfe_lote_recibo", SqlDbType.VarChar, chaveAcesso);
                    cmd.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, err);
                    objConexao.Executar_Stored_Procedure(cmd);
                    Adicionar_Informativo(f, err, Existe_Nota_Por_Recibo(objConexao, chaveAcesso));
                    MoverParaLog(f, logPath);
                }
                catch { }
            }
        }

        // ─── Erros diretos por chave (*-nfe.err) ────────────────────────────

        private void Processar_NfeErr(ConexaoSqlClient objConexao, string retornoPath, string logPath)
        {
            // The stem left after removing -nfe is taken as the access key, and the error text is
            // stored as that note's situation.
            foreach (var f in Directory.GetFiles(retornoPath, "*-nfe.err"))
            {
                myArquivos_Processados.Add(f);
                try
                {
                    var err = File.ReadAllText(f).TrimEnd();
                    var chaveAcesso = Path.GetFileNameWithoutExtension(f).Replace("-nfe", "");
                    var cmd = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Situacao_Por_Chave");
                    cmd.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, chaveAcesso);
                    cmd.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, err);
                    objConexao.Executar_Stored_Procedure(cmd);
                    Adicionar_Informativo(f, err, Existe_Nota_Por_Chave(objConexao, chaveAcesso));
                    MoverParaLog(f, logPath);
                }
                catch { }
            }
        }

        // ─── Consulta de situação (*-sit.xml) ───────────────────────────────

        private void Processar_Sit(ConexaoSqlClient objConexao, string basePath, string retornoPath, string logPath, String sFilial)
        {
            // Handles a status answer: records the situation, protocol and digest, and any denial,
            // cancellation and events it carries, and may start the recovery of a missing
            // authorized XML.
            foreach (var f in Directory.GetFiles(retornoPath, "*-sit.xml"))
            {
                myArquivos_Processados.Add(f);
                try
                {
                    var doc = XDocument.Load(f);
                    // The access key comes from the file name, not from the XML content.
                    var chaveAcesso = Path.GetFileNameWithoutExtension(f).Replace("-sit", "");
                    var infProt = Desc(doc, "infProt");

                    // Without infProt nothing is written and the file goes to the log as
                    // untreated.
                    if (infProt == null)
                    {
                        Informar_Retorno_Nao_Tratado(f, logPath, "consulta de situação sem protocolo");
                        continue;
                    }

                    var cStat = Elem(infProt, "cStat")?.Value?.Trim() ?? "";
                    var xMotivo = Elem(infProt, "xMotivo")?.Value?.Trim() ?? "";
                    var nProt = Elem(infProt, "nProt")?.Value?.Trim() ?? "";
                    var digVal = Elem(infProt, "digVal")?.Value?.Trim() ?? "";
                    var dhRecbtoRaw = Elem(infProt, "dhRecbto")?.Value?.Trim() ?? "";
                    DateTime? dhRecbto = ParseDhRecbto(dhRecbtoRaw);
                    var situacao = $"{cStat}-{xMotivo}".Trim('-');
                    // embora no xsd seja tipo ST_Stat (sempre três números), aqui trata como sendo STRING
                    var cStatBase = cStat.Length >= 3 ? cStat.Substring(0, 3) : cStat;
                    // Looks up the base code in the status table; MAX over the flag cast to int,
                    // with ISNULL to 0, gives false for an unknown code and true when any matching
                    // row has the flag set.
                    var denegacao = Convert.ToBoolean(objConexao.Pegar_Campo($"SELECT ISNULL(MAX(CAST(nfes_denegacao AS INT)), 0) FROM nfe_stat WHERE nfes_cstat = '{Sql_Texto(cStatBase)}'"));

                    var cmd = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Retorno_Situacao");
                    cmd.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, chaveAcesso);
                    cmd.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacao);
                    cmd.Adicionar_Parametro("@fiou_nfe_digest_value", SqlDbType.VarChar, digVal);
                    // For a denial the protocol and its time are sent as DBNull here;
                    // Gravar_Denegacao_Se_Houver stores them in the denial fields instead.
                    cmd.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, denegacao ? DBNull.Value : nProt);
                    cmd.Adicionar_Parametro("@fiou_nfe_protocolo_datetime", SqlDbType.DateTime, denegacao ? DBNull.Value : (object?)dhRecbto ?? DBNull.Value);
                    objConexao.Executar_Stored_Procedure(cmd);
                    Adicionar_Informativo(f, situacao, Existe_Nota_Por_Chave(objConexao, chaveAcesso));
                    Gravar_Denegacao_Se_Houver(objConexao, chaveAcesso, cStatBase, nProt, dhRecbto);

                    // Autorizada, mas sem o XML autorizado gravado: o XML assinado encontrado nas pastas do UniNFe
                    // vai para a pasta Enviado\EmProcessamento e a consulta de situação é pedida de novo, para o
                    // próprio UniNFe montar o XML autorizado. Se não houver, o XML enviado vai para a pasta Validar
                    // e o XML assinado de novo é conferido na etapa Processar_Validado_Recuperacao.
                    string recuperar_tpAmb = null;
                    // Recovery is tried only for base codes 100, 120 and 150 that are not denials;
                    // a non-null result is the tpAmb of a signed XML that has just been moved to
                    // Enviado\EmProcessamento.
                    if (!denegacao && (cStatBase == "100" || cStatBase == "120" || cStatBase == "150"))
                    {
                        recuperar_tpAmb = Preparar_Recuperacao_ProcNFe(objConexao, basePath, chaveAcesso, digVal, f);
                    }

                    // Runs whatever the recovery did, so a procNFe already present in the month
                    // folder is stored in this pass.
                    Gravar_ProcNFe_Se_Existir(objConexao, basePath, chaveAcesso);

                    // Searched at any depth; when present, the cancellation protocol and time are
                    // written through a separate procedure and a separate message is added.
                    var infCanc = Desc(doc, "infCanc");
                    if (infCanc != null)
                    {
                        var cancProt = Elem(infCanc, "nProt")?.Value?.Trim() ?? "";
                        var cancDhRaw = Elem(infCanc, "dhRecbto")?.Value?.Trim() ?? "";
                        DateTime? cancDh = ParseDhRecbto(cancDhRaw);
                        var cmdCanc = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Cancelamento_Sit");
                        cmdCanc.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, chaveAcesso);
                        cmdCanc.Adicionar_Parametro("@fiou_nfe_canc_protocolo", SqlDbType.VarChar, cancProt);
                        cmdCanc.Adicionar_Parametro("@fiou_nfe_canc_datetime", SqlDbType.DateTime, (object?)cancDh ?? DBNull.Value);
                        objConexao.Executar_Stored_Procedure(cmdCanc);
                        Adicionar_Informativo(f, $"Cancelamento protocolo {cancProt}", Existe_Nota_Por_Chave(objConexao, chaveAcesso));
                    }

                    // processa última carta de correção e cancelamento que estiver gravado na resposta da consulta de situação da NF-e
                    if (doc.Descendants().Any(e => e.Name.LocalName == "procEventoNFe"))
                    {
                        // The whole document is passed as text and parsed again, and at most 50
                        // procEventoNFe elements are handled.
                        NFe_Processa_TAG_procEventoNFe(objConexao, doc.ToString(), sFilial);
                    }

                    MoverParaLog(f, logPath);

                    // A nova consulta só é pedida depois que o retorno atual foi levado ao log
                    if (recuperar_tpAmb != null)
                    {
                        try
                        {
                            Pedir_Consulta_Situacao(basePath, chaveAcesso, recuperar_tpAmb);
                        }
                        catch (Exception ex)
                        {
                            // A failure here is only reported; the status answer has already been
                            // recorded and moved to the log.
                            Adicionar_Informativo(f, $"Falha ao pedir a nova consulta para montar o XML autorizado: {ex.Message}");
                        }
                    }
                }
                catch { }
            }
        }

        // ─── Revalidação do CALTARIX.NFe com o XML reassinado pelo UniNFe ────────

        /// <summary>
        /// Retorno -nfe-ret.xml do UniNFe: o resultado da validação do XML da nota assinado de novo
        /// pelo próprio UniNFe. Se validou (cStat 1), o XML assinado fica na pasta Validar/Validado e
        /// a conferência com o XML autorizado acontece em seguida.
        /// </summary>
        private void Processar_Validacao_Ret(ConexaoSqlClient objConexao, string retornoPath, string logPath)
        {
            // Produces messages only and writes nothing to the database. The key is the file name
            // with the 12-character -nfe-ret.xml suffix cut by length, so only the trailing suffix
            // is removed.
            foreach (var f in Directory.GetFiles(retornoPath, "*-nfe-ret.xml"))
            {
                try
                {
                    myArquivos_Processados.Add(f);
                    var doc = XDocument.Load(f);
                    var cStat = Desc(doc, "cStat")?.Value?.Trim() ?? "";
                    var xMotivo = Desc(doc, "xMotivo")?.Value?.Trim() ?? "";
                    var chaveAcesso = Path.GetFileName(f);
                    chaveAcesso = chaveAcesso.Substring(0, chaveAcesso.Length - "-nfe-ret.xml".Length);

                    // A cStat of exactly 1 is reported as accepted; any other value is reported as
                    // refused, with xMotivo.
                    Adicionar_Informativo(f,
                        cStat == "1"
                            ? "O UniNFe assinou o XML da nota para recuperar o XML autorizado. A conferência vem em seguida."
                            : $"O UniNFe recusou o XML da nota na validação, por isso o XML autorizado não foi recuperado: {xMotivo}",
                        Existe_Nota_Por_Chave(objConexao, chaveAcesso));
                    MoverParaLog(f, logPath);
                }
                catch { }
            }
        }

        /// <summary>
        /// Confere o XML que o UniNFe assinou de novo (em Validar/Validado) com o que a SEFAZ autorizou.
        /// Se confere, o XML assinado vai para a pasta Enviado/EmProcessamento e a consulta de situação
        /// é pedida de novo. Se não confere, o XML é informado e levado ao log.
        /// </summary>
        private void Processar_Validado_Recuperacao(ConexaoSqlClient objConexao, string basePath, string logPath)
        {
            // Looks in Validar\Validado, not in Retorno, so these files are neither in the
            // snapshot nor added to myArquivos_Processados.
            var validadoPath = Path.Combine(basePath, "Validar", "Validado");
            if (!Directory.Exists(validadoPath)) return;

            foreach (var f in Directory.GetFiles(validadoPath, "*-nfe.xml"))
            {
                try
                {
                    var chaveAcesso = Path.GetFileName(f);
                    chaveAcesso = chaveAcesso.Substring(0, chaveAcesso.Length - "-nfe.xml".Length);
                    // The name must be a 44-digit key followed by -nfe.xml; for example, a stem
                    // with any letter fails because SomenteNumeros would change it, and such files
                    // are left untouched.
                    if (chaveAcesso.Length != 44 || SomenteNumeros(chaveAcesso) != chaveAcesso) continue; // não é arquivo de nota
                    // A file written less than five seconds ago is skipped and looked at again on
                    // the next scan.
                    if ((DateTime.Now - File.GetLastWriteTime(f)).TotalSeconds < 5) continue; // ainda sendo gravado pelo UniNFe

                    // Reads the authorized digest only for a note that has a protocol but no
                    // stored XML; with no such row, Convert.ToString turns the NULL result into an
                    // empty string.
                    var digVal = Convert.ToString(objConexao.Pegar_Campo(
                        "SELECT MAX(fiou_nfe_digest_value) FROM Fiscal_Document_Out WHERE fiou_nfe_chave_acesso = '" + chaveAcesso +
                        "' AND fiou_nfe_xml IS NULL AND ISNULL(fiou_nfe_protocolo, '') <> ''")).Trim();
                    // The file is then left in Validado with no message, and it is looked at again
                    // on later scans.
                    if (digVal == "") continue; // nota já recuperada ou não autorizada nesta base

                    // Conferir_XML_Assinado also returns, through tpAmb, the environment code read
                    // from the file itself.
                    var conferencia = Conferir_XML_Assinado(File.ReadAllText(f, new UTF8Encoding(false)), chaveAcesso, digVal, out var tpAmb);

                    // Both Outro and Alterado lead here: the file is reported as not matching and
                    // moved to the log, so it is not used.
                    if (conferencia != eConferencia_XML_Assinado.Confere)
                    {
                        Adicionar_Informativo(f, "O XML assinado de novo pelo UniNFe não confere com o que a SEFAZ autorizou. Não foi usado e o XML autorizado não foi gravado.");
                        MoverParaLog(f, logPath);
                        continue;
                    }

                    var emProcessamentoPath = Path.Combine(basePath, "Enviado", "EmProcessamento");
                    var destino = Path.Combine(emProcessamentoPath, chaveAcesso + "-nfe.xml");
                    // A copy already in Enviado\EmProcessamento is left for the gateway; this one
                    // goes to the log and no new request is written.
                    if (File.Exists(destino)) // já está na pasta Enviado\EmProcessamento
                    {
                        MoverParaLog(f, logPath);
                        continue;
                    }
                    Directory.CreateDirectory(emProcessamentoPath);
                    // The move comes first, so the status request written next finds the signed
                    // XML in place; tpAmb is the value taken from the checked file.
                    File.Move(f, destino);
                    Pedir_Consulta_Situacao(basePath, chaveAcesso, tpAmb);
                    Adicionar_Informativo(f, "O XML assinado de novo pelo UniNFe confere com o autorizado. Nova consulta pedida para o UniNFe montar o XML autorizado.");
                }
                catch (XmlException) { } // arquivo incompleto
                catch (Exception ex)
                {
                    // Other failures are reported and the file stays in place, so the same message
                    // comes back on each scan while the cause lasts.
                    Adicionar_Informativo(f, $"Falha ao conferir o XML assinado de novo pelo UniNFe: {ex.Message}");
                }
            }
        }

        private void Processar_SitErr(ConexaoSqlClient objConexao, string retornoPath, string logPath)
        {
            // The stem left after removing -sit is the access key, and the error text becomes that
            // note's situation.
            foreach (var f in Directory.GetFiles(retornoPath, "*-sit.err"))
            {
                myArquivos_Processados.Add(f);
                try
                {
                    var err = File.ReadAllText(f).TrimEnd();
                    var chaveAcesso = Path.GetFileNameWithoutExtension(f).Replace("-sit", "");
                    var cmd = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Situacao_Por_Chave");
                    cmd.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, chaveAcesso);
                    cmd.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, err);
                    objConexao.Executar_Stored_Procedure(cmd);
                    Adicionar_Informativo(f, err, Existe_Nota_Por_Chave(objConexao, chaveAcesso));
                    MoverParaLog(f, logPath);
                }
                catch { }
            }
        }

        // ─── Cancelamento ───────────────────────────────────────────────────

        private void Processar_CanErr(ConexaoSqlClient objConexao, string retornoPath, string logPath)
        {
            // The stem left after removing -can is the access key, and the error text becomes that
            // note's situation.
            foreach (var f in Directory.GetFiles(retornoPath, "*-can.err"))
            {
                myArquivos_Processados.Add(f);
                try
                {
                    var err = File.ReadAllText(f).TrimEnd();
                    var chaveAcesso = Path.GetFileNameWithoutExtension(f).Replace("-can", "");
                    var cmd = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Situacao_Por_Chave");
                    cmd.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, chaveAcesso);
                    cmd.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, err);
                    objConexao.Executar_Stored_Procedure(cmd);
                    Adicionar_Informativo(f, err, Existe_Nota_Por_Chave(objConexao, chaveAcesso));
                    MoverParaLog(f, logPath);
                }
                catch { }
            }
        }

        private void Processar_Can(ConexaoSqlClient objConexao, string basePath, string retornoPath, string logPath)
        {
            // Records a cancellation answer; cStat, xMotivo, nProt and dhRecbto are each the first
            // such element at any depth.
            foreach (var f in Directory.GetFiles(retornoPath, "*-can.xml"))
            {
                try
                {
                    myArquivos_Processados.Add(f);

                    var doc = XDocument.Load(f);
                    var chaveAcesso = Path.GetFileNameWithoutExtension(f).Replace("-can", "");
                    var cStat = Desc(doc, "cStat")?.Value?.Trim() ?? "";
                    var xMotivo = Desc(doc, "xMotivo")?.Value?.Trim() ?? "";
                    var nProt = Desc(doc, "nProt")?.Value?.Trim() ?? "";
                    var dhRecbtoRaw = Desc(doc, "dhRecbto")?.Value?.Trim() ?? "";

                    // Both cStat and xMotivo must be present; otherwise nothing is written and the
                    // file goes to the log as untreated.
                    if (string.IsNullOrEmpty(cStat) || string.IsNullOrEmpty(xMotivo))
                    {
                        Informar_Retorno_Nao_Tratado(f, logPath, "cancelamento sem cStat/xMotivo");
                        continue;
                    }

                    DateTime? dhRecbto = ParseDhRecbto(dhRecbtoRaw);
                    var situacao = $"{cStat}-{xMotivo}".Trim('-');

                    var cmd = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Cancelamento");
                    cmd.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, chaveAcesso);
                    cmd.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacao);
                    cmd.Adicionar_Parametro("@fiou_nfe_canc_protocolo", SqlDbType.VarChar, nProt);
                    cmd.Adicionar_Parametro("@fiou_nfe_canc_datetime", SqlDbType.DateTime, (object?)dhRecbto ?? DBNull.Value);
                    objConexao.Executar_Stored_Procedure(cmd);
                    // Stores the authorized cancellation XML, if the month folder already holds
                    // it, before the message is added.
                    Gravar_ProcCancNFe_Se_Existir(objConexao, basePath, chaveAcesso);

                    Adicionar_Informativo(f, situacao, Existe_Nota_Por_Chave(objConexao, chaveAcesso));
                    MoverParaLog(f, logPath);
                }
                catch { }
            }
        }

        private void Processar_RetEnvCanc(ConexaoSqlClient objConexao, string retornoPath, string logPath, String sFilial, String sPadrao)
        {
            // sPadrao selects the cancellation or correction-letter answers; a file may hold
            // several retEvento elements, and each is recorded and reported on its own.
            foreach (var f in Directory.GetFiles(retornoPath, sPadrao))
            {
                try
                {
                    myArquivos_Processados.Add(f);
                    var doc = XDocument.Load(f);
                    var retEventos = doc.Descendants().Where(e => e.Name.LocalName == "retEvento");
                    foreach (var retEvento in retEventos)
                    {
                        // infEvento is searched at any depth inside the retEvento; a retEvento
                        // without it is skipped with no message.
                        var infEvento = Desc(retEvento, "infEvento");
                        if (infEvento == null) continue;

                        var cStat = Elem(infEvento, "cStat")?.Value?.Trim() ?? "";
                        var xMotivo = Elem(infEvento, "xMotivo")?.Value?.Trim() ?? "";
                        var xEvento = Elem(infEvento, "xEvento")?.Value?.Trim() ?? "";

                        // The event row is inserted or updated before the message, and any error
                        // inside that call is swallowed there.
                        NFe_Processa_TAG_retEvento(objConexao, retEvento.ToString(), sFilial);
                        var situacao = $"{cStat}-{xMotivo}".Trim('-');
                        // The event description is appended in parentheses; situation X-Y with
                        // xEvento Z gives X-Y (Z).
                        if (!string.IsNullOrWhiteSpace(xEvento))
                            situacao += $" ({xEvento})";

                        var chaveAcesso = Desc(retEvento, "chNFe")?.Value?.Trim() ?? "";
                        Adicionar_Informativo(f, situacao, Existe_Nota_Por_Chave(objConexao, chaveAcesso));
                    }
                    // Moved once, after all events in the file have been handled.
                    MoverParaLog(f, logPath);
                }
                catch { }
            }
        }

        private void Processar_RetEnvEvento_Err(ConexaoSqlClient objConexao, string retornoPath, string logPath, String sSufixo, String sTpEvento)
        {
            foreach (var f in Directory.GetFiles(retornoPath, "*" + sSufixo))
            {
                myArquivos_Processados.Add(f);
                try
                {
                    var err = File.ReadAllText(f).TrimEnd();
                    var arquivo = Path.GetFileName(f);
                    // The suffix is cut by length and only digits are kept; any digits beyond the
                    // 44th are dropped.
                    var chaveAcesso = SomenteNumeros(arquivo.Substring(0, arquivo.Length - sSufixo.Length));
                    if (chaveAcesso.Length > 44)
                    {
                        chaveAcesso = chaveAcesso.Substring(0, 44);
                    }

                    // The deletion of events without protocol runs only for a full 44-digit key;
                    // with a shorter key the message and the move to the log still happen.
                    if (chaveAcesso.Length == 44)
                    {
                        var cmdExcluir = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Excluir_Evento_Sem_Protocolo");
                        cmdExcluir.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, chaveAcesso);
                        cmdExcluir.Adicionar_Parametro("@fdov_tpEvento", SqlDbType.VarChar, sTpEvento);
                        objConexao.Executar_Stored_Procedure(cmdExcluir);
                    }

                    var evento = sTpEvento == "110110" ? "carta de correção" : "cancelamento";
                    Adicionar_Informativo(f, $"Falha no envio do evento de {evento}: {err}", Existe_Nota_Por_Chave(objConexao, chaveAcesso));
                    MoverParaLog(f, logPath);
                }
                catch { }
            }
        }

        /// <summary>
        /// Processa as tags do XML, procEventoNFe
        /// Cancelamentos e Correções gravado na resposta da consulta de situação
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="xmlContent"></param>
        private void NFe_Processa_TAG_procEventoNFe(ConexaoSqlClient objConexao, string xmlContent, string sFilial)
        {
            // Carrega o conteudo xml
            var objXml = XDocument.Parse(xmlContent);
            // Le as tags de evento
            Int32 qtde = 0;
            // Handles at most 50 elements: the counter rises after each one, so the loop stops
            // right after the 50th. For each element the evento is handled before the retEvento,
            // so a row inserted from the evento is found and updated by the retEvento step.
            foreach (var elem in objXml.Descendants().Where(e => e.Name.LocalName == "procEventoNFe"))
            {
                var evento = Desc(elem, "evento");
                var retEvento = Desc(elem, "retEvento");
                // grava a tag "evento"
                if (evento != null)
                    NFe_Processa_TAG_Evento(objConexao, evento.ToString());
                // grava a tag "retEvento" (Retorno dos eventos)
                if (retEvento != null)
                    NFe_Processa_TAG_retEvento(objConexao, retEvento.ToString(), sFilial);
                // Evita mais de 50 registros
                if (++qtde >= 50) break;
            }
        }
        /// <summary>
        /// Inserts an event row from an evento element when the note exists and no row has the same
        /// note, sequence and type; an existing row is left unchanged, and any error is swallowed.
        /// </summary>
        private void NFe_Processa_TAG_Evento(ConexaoSqlClient objConexao, string xmlContent)
        {
            try
            {
                var doc = XDocument.Parse(xmlContent);
                var infEvento = Desc(doc, "infEvento");

                if (infEvento == null)
                    return;

                // chNFe is searched at any depth in the evento, not only under infEvento.
                var chaveAcesso = Desc(doc, "chNFe")?.Value?.Trim() ?? "";
                var idEvento = infEvento.Attribute("Id")?.Value?.Trim();
                var tpEvento = Elem(infEvento, "tpEvento")?.Value?.Trim() ?? "";
                var nSeqEvento = Elem(infEvento, "nSeqEvento")?.Value?.Trim() ?? "";
                var descEvento = Elem(infEvento, "descEvento")?.Value?.Trim();
                var xCorrecao = Elem(infEvento, "xCorrecao")?.Value?.Trim() ?? "";
                var dhEvento = Elem(infEvento, "dhEvento")?.Value?.Trim() ?? "";

                // Keeps the first 19 characters and turns T or t into a space; for example
                // yyyy-MM-ddTHH:mm:ss-03:00 becomes yyyy-MM-dd HH:mm:ss.
                var dhEventoStr = (dhEvento.Length >= 19 ? dhEvento.Substring(0, 19) : dhEvento)
                    .Replace("T", " ")
                    .Replace("t", " ");

                // Key, event type and sequence are all required, because the row lookup below uses
                // all three.
                if (string.IsNullOrEmpty(chaveAcesso) || string.IsNullOrEmpty(tpEvento) || string.IsNullOrEmpty(nSeqEvento))
                    return;

                var fiouPkey = objConexao.Pegar_Campo(
                    $"SELECT fiou_pkey FROM fiscal_document_out WHERE fiou_nfe_chave_acesso = '{Sql_Texto(chaveAcesso)}'")?.ToString();

                if (string.IsNullOrEmpty(fiouPkey))
                    return;

                // A non-numeric sequence makes int.Parse throw, and the outer catch drops the
                // event with no message.
                var nSeq = int.Parse(nSeqEvento);
                var fdovPkey = objConexao.Pegar_Campo(
                    $"SELECT fdov_pkey FROM Fiscal_Document_Out_Events WHERE fdov_fiou_fkey = '{Sql_Texto(fiouPkey)}' AND fdov_nSeqEvento = {nSeq} AND fdov_tpEvento = '{Sql_Texto(tpEvento)}'")?.ToString();

                // When parsing fails, TryParse leaves DateTime.MinValue, and that value is passed
                // for both dates; the status code is passed empty because the evento carries none.
                if (string.IsNullOrEmpty(fdovPkey))
                {
                    fdovPkey = Guid.NewGuid().ToString();
                    DateTime.TryParse(dhEventoStr, out var dhEventoDate);
                    clsNota_Fiscal_Propria_Evento.Importar_Evento_Processado(objConexao, Guid.Parse(fdovPkey), fiouPkey, chaveAcesso, tpEvento, "", nSeq, dhEventoDate, dhEventoDate, xCorrecao, "", "");
                }
            }
            catch { }
        }

        /// <summary>
        /// Inserts or updates the event row from a retEvento element; unlike the evento path, the
        /// guard below does not require tpEvento, so an empty type is looked up as an empty string.
        /// </summary>
        private void NFe_Processa_TAG_retEvento(ConexaoSqlClient objConexao, string xmlContent, String sFilial)
        {
            try
            {
                var doc = XDocument.Parse(xmlContent);
                var infEvento = Desc(doc, "infEvento");

                if (infEvento == null)
                    return;

                var chaveAcesso = Desc(doc, "chNFe")?.Value?.Trim() ?? "";
                var cStat = Elem(infEvento, "cStat")?.Value?.Trim() ?? "";
                var xEvento = Elem(infEvento, "xEvento")?.Value?.Trim() ?? "";
                var nSeqEvento = Elem(infEvento, "nSeqEvento")?.Value?.Trim() ?? "";
                var dhRegEvento = Elem(infEvento, "dhRegEvento")?.Value?.Trim() ?? "";
                var nProt = Elem(infEvento, "nProt")?.Value?.Trim() ?? "";
                var tpEvento = Elem(infEvento, "tpEvento")?.Value?.Trim() ?? "";

                // Only an upper-case T is replaced here, unlike the evento path, which also
                // replaces a lower-case t.
                var dhRegEventoStr = (dhRegEvento.Length >= 19 ? dhRegEvento.Substring(0, 19) : dhRegEvento)
                    .Replace("T", " ");

                if (string.IsNullOrEmpty(chaveAcesso) || string.IsNullOrEmpty(cStat) || string.IsNullOrEmpty(nSeqEvento))
                    return;

                var fiouPkey = objConexao.Pegar_Campo(
                    $"SELECT fiou_pkey FROM fiscal_document_out WHERE fiou_nfe_chave_acesso = '{Sql_Texto(chaveAcesso)}'")?.ToString();

                if (string.IsNullOrEmpty(fiouPkey))
                    return;

                var nSeq = int.Parse(nSeqEvento);
                var fdovPkey = objConexao.Pegar_Campo(
                    $"SELECT fdov_pkey FROM Fiscal_Document_Out_Events WHERE fdov_fiou_fkey = '{Sql_Texto(fiouPkey)}' " +
                    $"AND fdov_nSeqEvento = {nSeq} AND fdov_tpEvento = '{Sql_Texto(tpEvento)}'")?.ToString();

                // With no matching row, a new one is inserted with the status, description and
                // protocol from this answer; an existing row is updated through the procedure
                // below.
                if (string.IsNullOrEmpty(fdovPkey))
                {
                    fdovPkey = Guid.NewGuid().ToString();
                    DateTime.TryParse(dhRegEventoStr, out var dhRegEventoDate);
                    clsNota_Fiscal_Propria_Evento.Importar_Evento_Processado(objConexao, Guid.Parse(fdovPkey), fiouPkey, chaveAcesso, tpEvento, cStat, nSeq, dhRegEventoDate, dhRegEventoDate, "", xEvento, nProt);
                }
                else
                {
                    var cmd = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Ret_Evento");
                    cmd.Adicionar_Parametro("@fdov_pkey", SqlDbType.VarChar, fdovPkey);
                    cmd.Adicionar_Parametro("@fdov_cStat", SqlDbType.VarChar, cStat);
                    cmd.Adicionar_Parametro("@fdov_tpEvento", SqlDbType.VarChar, tpEvento);
                    cmd.Adicionar_Parametro("@fdov_nSeqEvento", SqlDbType.Int, nSeq);
                    // In this update path an unparsable date is sent as DBNull, while the insert
                    // path above passes DateTime.MinValue.
                    cmd.Adicionar_Parametro("@fdov_dhRegEvento", SqlDbType.DateTime, DateTime.TryParse(dhRegEventoStr, out var dhRegEventoParsed) ? (object)dhRegEventoParsed : DBNull.Value);
                    // Empty description and protocol are sent as DBNull rather than as empty
                    // strings.
                    cmd.Adicionar_Parametro("@fdov_xEvento", SqlDbType.VarChar, !string.IsNullOrEmpty(xEvento) ? xEvento : DBNull.Value);
                    cmd.Adicionar_Parametro("@fdov_nProt", SqlDbType.VarChar, !string.IsNullOrEmpty(nProt) ? nProt : DBNull.Value);
                    objConexao.Executar_Stored_Procedure(cmd);
                }
            }
            catch { }
        }

        /// <summary>
        /// Se o cStat do retorno for de denegação (conforme NFe_Stat), grava o protocolo e a data da denegação.
        /// </summary>
        private void Gravar_Denegacao_Se_Houver(ConexaoSqlClient objConexao, String chaveAcesso, String cStatBase, String nProt, DateTime? dtProt)
        {
            // Uses the same status-table lookup as Processar_Sit; a code not flagged as a denial
            // ends the method without writing anything.
            var denegacao = Convert.ToBoolean(objConexao.Pegar_Campo($"SELECT ISNULL(MAX(CAST(nfes_denegacao AS INT)), 0) FROM NFe_Stat WHERE nfes_cstat = '{Sql_Texto(cStatBase)}'"));
            if (!denegacao) return;

            // A note row is needed because the denial is stored against its primary key.
            var fiouPkey = objConexao.Pegar_Campo($"SELECT fiou_pkey FROM fiscal_document_out WHERE fiou_nfe_chave_acesso = '{Sql_Texto(chaveAcesso)}'").ToString();
            if (string.IsNullOrEmpty(fiouPkey)) return;

            var cmd = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Denegacao");
            cmd.Adicionar_Parametro("@fiex_fiou_fkey", SqlDbType.VarChar, fiouPkey);
            cmd.Adicionar_Parametro("@fiex_nfe_protocolo_denegacao", SqlDbType.VarChar, nProt);
            cmd.Adicionar_Parametro("@fiex_nfe_protocolo_denegacao_datetime", SqlDbType.DateTime, (object?)dtProt ?? DBNull.Value);
            objConexao.Executar_Stored_Procedure(cmd);
        }

        /// <summary>
        /// Se existir o procNFe da nota na pasta de autorizados, grava o XML autorizado (e o QR Code)
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="basePath"></param>
        /// <param name="chaveAcesso"></param>
        private void Gravar_ProcNFe_Se_Existir(ConexaoSqlClient objConexao, String basePath, String chaveAcesso)
        {
            // The month folder name is the note's date formatted yyyyMM by SQL FORMAT; a NULL
            // result comes back as an empty string and ends the method.
            var meses = objConexao.Pegar_Campo($"SELECT FORMAT(fiou_date, 'yyyyMM') FROM fiscal_document_out WHERE fiou_nfe_chave_acesso = '{Sql_Texto(chaveAcesso)}'").ToString();
            if (string.IsNullOrEmpty(meses)) return;
            // The file is looked for at Enviado\Autorizados\yyyyMM\<key>-procNFe.xml under the
            // site's gateway folder.
            var processedFile = Path.Combine(basePath, "Enviado", "Autorizados", meses, chaveAcesso + "-procNFe.xml");
            if (File.Exists(processedFile))
            {
                // A malformed file makes Load throw to the calling handler, whose catch leaves the
                // answer file in Retorno.
                var document = XDocument.Load(processedFile);
                var qrCode = Desc(document, "qrCode")?.Value?.Trim() ?? "";

                var cmd = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_XML_Autorizado");
                cmd.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, chaveAcesso);
                cmd.Adicionar_Parametro("@fiou_nfe_xml_filename", SqlDbType.VarChar, chaveAcesso + "-procNFe.xml");
                // XDocument.ToString stores the XML re-serialized with indentation and without the
                // XML declaration, not the file's original text.
                cmd.Adicionar_Parametro("@fiou_nfe_xml", SqlDbType.VarChar, document.ToString());
                objConexao.Executar_Stored_Procedure(cmd);

                // The QR code is stored only when the procNFe has a non-blank qrCode element and
                // the note's primary key is found.
                if (!string.IsNullOrWhiteSpace(qrCode))
                {
                    var fkey = objConexao.Pegar_Campo($"SELECT fiou_pkey FROM fiscal_document_out WHERE fiou_nfe_chave_acesso = '{Sql_Texto(chaveAcesso)}'").ToString();
                    if (!string.IsNullOrEmpty(fkey))
                    {
                        var cmdQr = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_QrCode");
                        cmdQr.Adicionar_Parametro("@fiex_fiou_fkey", SqlDbType.VarChar, fkey);
                        cmdQr.Adicionar_Parametro("@fiex_nfe_qrCode", SqlDbType.VarChar, qrCode);
                        objConexao.Executar_Stored_Procedure(cmdQr);
                    }
                }
            }
        }

        /// <summary>
        /// Se existir o procCancNFe da nota na pasta de autorizados, grava o arquivo XML de cancelamento autorizado
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="basePath"></param>
        /// <param name="chaveAcesso"></param>
        private void Gravar_ProcCancNFe_Se_Existir(ConexaoSqlClient objConexao, String basePath, String chaveAcesso)
        {
            // The same month-folder rule as Gravar_ProcNFe_Se_Existir, here for
            // <key>-procCancNFe.xml.
            var meses = objConexao.Pegar_Campo($"SELECT FORMAT(fiou_date, 'yyyyMM') FROM fiscal_document_out WHERE fiou_nfe_chave_acesso = '{Sql_Texto(chaveAcesso)}'").ToString();
            if (string.IsNullOrEmpty(meses)) return;
            var processedFile = Path.Combine(basePath, "Enviado", "Autorizados", meses, chaveAcesso + "-procCancNFe.xml");
            if (!File.Exists(processedFile)) return;
            var loaded = XDocument.Load(processedFile);
            var cmd = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_XML_Canc_Autorizado");
            cmd.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, chaveAcesso);
            cmd.Adicionar_Parametro("@fiou_nfe_canc_xml_filename", SqlDbType.VarChar, chaveAcesso + "-procCancNFe.xml");
            cmd.Adicionar_Parametro("@fiou_nfe_canc_xml", SqlDbType.VarChar, loaded.ToString());
            objConexao.Executar_Stored_Procedure(cmd);
        }

        /// <summary>
        /// verifica por chave
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="chaveAcesso"></param>
        /// <returns></returns>
        private Boolean Existe_Nota_Por_Chave(ConexaoSqlClient objConexao, String chaveAcesso)
        {
            // A blank key returns false without a query; otherwise true when at least one outgoing
            // document has that access key.
            if (String.IsNullOrWhiteSpace(chaveAcesso)) return false;
            return Convert.ToInt32(objConexao.Pegar_Campo($"SELECT COUNT(0) FROM Fiscal_Document_Out WHERE fiou_nfe_chave_acesso = '{Sql_Texto(chaveAcesso)}'")) > 0;
        }
        /// <summary>
        /// verifica por lote
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="loteNumero"></param>
        /// <returns></returns>
        private Boolean Existe_Nota_Por_Lote(ConexaoSqlClient objConexao, String loteNumero)
        {
            // A blank lot returns false without a query; otherwise true when at least one outgoing
            // document has that lot number.
            if (String.IsNullOrWhiteSpace(loteNumero)) return false;
            return Convert.ToInt32(objConexao.Pegar_Campo($"SELECT COUNT(0) FROM Fiscal_Document_Out WHERE fiou_nfe_lote_numero = '{Sql_Texto(loteNumero)}'")) > 0;
        }
        /// <summary>
        /// verifica por recibo
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="loteRecibo"></param>
        /// <returns></returns>
        private Boolean Existe_Nota_Por_Recibo(ConexaoSqlClient objConexao, String loteRecibo)
        {
            // A blank receipt returns false without a query; otherwise true when at least one
            // outgoing document has that lot receipt.
            if (String.IsNullOrWhiteSpace(loteRecibo)) return false;
            return Convert.ToInt32(objConexao.Pegar_Campo($"SELECT COUNT(0) FROM Fiscal_Document_Out WHERE fiou_nfe_lote_recibo = '{Sql_Texto(loteRecibo)}'")) > 0;
        }

        /// <summary>Dobra os apóstrofos de um valor usado como texto em SQL</summary>
        private static String Sql_Texto(String valor)
        {
            // Null becomes an empty string; O'X becomes O''X, so the value stays inside its SQL
            // quotes.
            return (valor ?? String.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Returns null for blank or unparsable input. For example, yyyy-MM-ddTHH:mm:ss-03:00 (25
        /// characters) becomes yyyy-MM-dd HH:mm:ss after the T is replaced and the last six
        /// characters are cut.
        /// </summary>
        private static DateTime? ParseDhRecbto(string valor)
        {
            if (string.IsNullOrWhiteSpace(valor)) return null;

            // Formatos possíveis: "2026-04-16T15:45:05" e "2026-04-16T15:45:05-03:00"
            // Normaliza: remove offset de fuso e substitui T por espaço
            valor = valor.Replace("T", " ");
            // Removes only an offset that starts with a minus sign six characters from the end; a
            // plain 19-character time has a colon there and is kept whole.
            if (valor.Length >= 6 && valor[valor.Length - 6] == '-')
                valor = valor.Substring(0, valor.Length - 6);

            // A 22-character value that does not parse is cut to its first 19 characters before
            // the final attempt.
            if (valor.Length == 22 && !DateTime.TryParse(valor, out DateTime xdt))
                valor = valor.Substring(0, 19);

            // TryParse uses the current culture, and the result carries no offset.
            return DateTime.TryParse(valor, out DateTime objDateTime) ? (DateTime?)objDateTime : null;
        }

        /// <summary>Recupera, a partir do XML assinado nas pastas do UniNFe (ou do XML enviado levado à pasta Validar), uma nota que a SEFAZ autorizou mas cujo XML autorizado nunca foi gravado.</summary>
        /// <returns>O tipo de ambiente da nota (tpAmb do próprio XML) ou null.</returns>
        private string Preparar_Recuperacao_ProcNFe(ConexaoSqlClient objConexao, string basePath, string chaveAcesso, string digVal, string filePath)
        {
            // Returns a tpAmb only when a signed XML that matches the authorized digest is found
            // and moved to Enviado\EmProcessamento. Every other path returns null after adding a
            // message, or returns null silently when the XML was already recovered. Any exception
            // is reported and also yields null, so the caller does not request a new status query.
            try
            {
                var meses = Convert.ToString(objConexao.Pegar_Campo("SELECT FORMAT(fiou_date, 'yyyyMM') FROM fiscal_document_out WHERE fiou_nfe_chave_acesso = '" + Sql_Texto(chaveAcesso) + "'"));
                if (string.IsNullOrEmpty(meses)) return null;
                // A procNFe in the month folder, or a stored XML on the note row, means recovery
                // is not needed.
                if (File.Exists(Path.Combine(basePath, "Enviado", "Autorizados", meses, chaveAcesso + "-procNFe.xml"))) return null; // já recuperada
                if (Convert.ToInt32(objConexao.Pegar_Campo("SELECT COUNT(0) FROM Fiscal_Document_Out WHERE fiou_nfe_chave_acesso = '" + Sql_Texto(chaveAcesso) + "' AND fiou_nfe_xml IS NOT NULL")) > 0) return null; // já recuperada

                // The authorized digest is needed to check candidate files, so without it nothing
                // else is tried.
                if (digVal == "")
                {
                    Adicionar_Informativo(filePath, "Autorizada na SEFAZ, mas a consulta veio sem o digest do protocolo. O XML autorizado não foi recuperado.");
                    return null;
                }

                var emProcessamentoPath = Path.Combine(basePath, "Enviado", "EmProcessamento");
                var emProcessamento = Path.Combine(emProcessamentoPath, chaveAcesso + "-nfe.xml");
                // A file already in Enviado\EmProcessamento means the gateway has had it and built
                // no authorized XML, so no new copy is put there.
                if (File.Exists(emProcessamento))
                {
                    Adicionar_Informativo(filePath, "Autorizada na SEFAZ, mas o UniNFe não montou o XML autorizado, mesmo com o XML assinado na pasta Enviado\\EmProcessamento. Veja o log do UniNFe.");
                    return null;
                }

                var custom = false;
                // Searches the Enviado\Autorizados, Enviado\Originais and Erro folders with
                // subfolders for <key>-nfe.xml; missing folders are skipped.
                foreach (var path in new[] { Path.Combine(basePath, "Enviado", "Autorizados"), Path.Combine(basePath, "Enviado", "Originais"), Path.Combine(basePath, "Erro") })
                {
                    if (!Directory.Exists(path)) continue;
                    // pastas onde o UniNFe guarda os XMLs assinados
                    foreach (var file in Directory.GetFiles(path, chaveAcesso + "-nfe.xml", SearchOption.AllDirectories))
                    {
                        try
                        {
                            var conferencia = Conferir_XML_Assinado(File.ReadAllText(file, new UTF8Encoding(false)), chaveAcesso, digVal, out var tpAmb);
                            // A file signed for this note but changed after signing is remembered
                            // only for the message below and is never moved.
                            if (conferencia == eConferencia_XML_Assinado.Alterado) custom = true;
                            if (conferencia != eConferencia_XML_Assinado.Confere) continue;

                            Directory.CreateDirectory(emProcessamentoPath);
                            // The first matching file is moved; the earlier existence check makes
                            // the destination free in this call.
                            File.Move(file, emProcessamento);
                            Adicionar_Informativo(filePath, $"XML assinado da nota encontrado em {Path.GetDirectoryName(file)} e levado à pasta Enviado\\EmProcessamento. Nova consulta pedida para o UniNFe montar o XML autorizado.");
                            return tpAmb;
                        }
                        catch (XmlException) { } // arquivo incompleto
                    }
                }

                // Reported before the Validar fallback, which still runs afterwards.
                if (custom)
                {
                    Adicionar_Informativo(filePath, "Há XML assinado desta nota nas pastas do UniNFe, mas ele foi alterado depois da assinatura e não foi usado.");
                }

                // Sem o XML assinado nas pastas do UniNFe: o XML enviado da nota vai para a pasta Validar,
                // para o UniNFe assinar de novo.
                var validarPath = Path.Combine(basePath, "Validar");
                if (!Directory.Exists(validarPath))
                {
                    Adicionar_Informativo(filePath, "Autorizada na SEFAZ, mas o XML assinado desta nota não está nas pastas do UniNFe e a pasta Validar não existe. O XML autorizado não foi recuperado.");
                    return null;
                }

                var validar = Path.Combine(validarPath, chaveAcesso + "-nfe.xml");
                // A file already waiting in Validar or Validar\Validado means the re-signing is
                // under way, so nothing is written again.
                if (File.Exists(validar) || File.Exists(Path.Combine(validarPath, "Validado", chaveAcesso + "-nfe.xml")))
                {
                    Adicionar_Informativo(filePath, "Autorizada na SEFAZ. O XML da nota já está com o UniNFe para ser assinado de novo, aguarde.");
                    return null;
                }

                // The sent XML stored on the note; a leading XML declaration is stripped so the
                // text can be parsed and a declaration of its own added later.
                var xml_enviado = Convert.ToString(objConexao.Pegar_Campo("SELECT CAST(fiou_nfe_xml_send AS NVARCHAR(MAX)) FROM Fiscal_Document_Out WHERE fiou_nfe_chave_acesso = '" + Sql_Texto(chaveAcesso) + "'"))?.Trim();
                if (xml_enviado.StartsWith("<?xml"))
                {
                    xml_enviado = xml_enviado.Substring(xml_enviado.IndexOf("?>") + 2).TrimStart();
                }
                // The text must parse and its infNFe Id must equal NFe followed by the key; for
                // key K the expected Id is NFeK.
                if (xml_enviado == "" || Desc(XDocument.Parse(xml_enviado), "infNFe")?.Attribute("Id")?.Value != "NFe" + chaveAcesso)
                {
                    Adicionar_Informativo(filePath, "Autorizada na SEFAZ, mas o XML assinado desta nota não está nas pastas do UniNFe e a nota não tem o XML enviado gravado. O XML autorizado não foi recuperado.");
                    return null;
                }

                // grava na pasta de trabalho e depois move para a pasta Validar
                var valnotraPath = Path.Combine(basePath, "ValnoTra");
                Directory.CreateDirectory(valnotraPath);
                // Only a UTF-8 declaration is prepended; the body is written as it was stored.
                var comXmlns = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + xml_enviado;
                // The file is written in ValnoTra and then moved, so the gateway watching Validar
                // never reads a partial file. The check above guarantees that the destination is
                // free.
                File.WriteAllText(Path.Combine(valnotraPath, chaveAcesso + "-nfe.xml"), comXmlns, new UTF8Encoding(false));
                File.Move(Path.Combine(valnotraPath, chaveAcesso + "-nfe.xml"), validar);
                Adicionar_Informativo(filePath, "Autorizada na SEFAZ, sem o XML assinado nas pastas do UniNFe. O XML enviado da nota foi para a pasta Validar, para o UniNFe assinar de novo. Se conferir com o autorizado, a nova consulta é pedida sozinha.");
                // Returns null because the status request is written later by
                // Processar_Validado_Recuperacao, once the re-signed file shows up in
                // Validar\Validado and matches.
                return null;
            }
            catch (Exception ex)
            {
                // Reported against the status answer file; null keeps the caller from writing a
                // request.
                Adicionar_Informativo(filePath, $"Falha ao preparar a recuperação do XML autorizado: {ex.Message}");
                return null;
            }
        }

        // Pede para o próprio UniNFe montar o XML autorizado a partir da consulta de situação da nota autorizada
        private static void Pedir_Consulta_Situacao(string basePath, string chaveAcesso, string tpAmb)
        {
            // Writes a status request for the key and environment, version 4.00, first in the
            // ValnoTra folder, which is created if missing; the Envio folder is not created, so
            // the move throws if it does not exist.
            var valnotraPath = Path.Combine(basePath, "ValnoTra");
            var nomeArquivo = chaveAcesso + "-ped-sit.xml";
            Directory.CreateDirectory(valnotraPath);
            var xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><consSitNFe versao=\"4.00\" xmlns=\"http://www.portalfiscal.inf.br/nfe\"><tpAmb>" + tpAmb + "</tpAmb><xServ>CONSULTAR</xServ><chNFe>" + chaveAcesso + "</chNFe></consSitNFe>";
            // The file is written in the ValnoTra work folder and then moved, so the gateway
            // watching Envio never picks up a half-written file. UTF8Encoding(false) writes no
            // byte order mark, in line with the declared UTF-8.
            File.WriteAllText(Path.Combine(valnotraPath, nomeArquivo), xml, new UTF8Encoding(false));
            var envioFile = Path.Combine(basePath, "Envio", nomeArquivo);
            // An earlier request with the same name is deleted first, so the move does not fail on
            // an existing destination.
            if (File.Exists(envioFile)) File.Delete(envioFile);
            File.Move(Path.Combine(valnotraPath, nomeArquivo), envioFile);
        }

        /// <summary>
        /// Outro means the file is not a usable signed XML of this note with the authorized digest;
        /// Alterado means the signature's digest matches but the recomputed digest of infNFe
        /// differs; Confere means both match.
        /// </summary>
        private enum eConferencia_XML_Assinado
        {
            Outro,
            Alterado,
            Confere
        }

        /// <summary>Confere se o XML assinado pelo UniNFe (em "texto") é mesmo o que foi autorizado pela SEFAZ: assinado (DigestValue conferido com o digest autorizado) e com o conteúdo do infNFe inalterado.</summary>
        private static eConferencia_XML_Assinado Conferir_XML_Assinado(string texto, string chaveAcesso, string digVal, out string tpAmb)
        {
            // XML incompleto lança XmlException para quem chamou
            tpAmb = "";
            // No external resources are resolved while loading, and whitespace is kept because it
            // is part of the canonical bytes that the digest covers.
            var doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            doc.LoadXml(texto);

            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("n", cntNamespace_NFe);
            ns.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");

            // The NFe must hold infNFe and a Signature whose DigestValue sits under
            // SignedInfo/Reference; otherwise the file is Outro.
            if (doc.SelectSingleNode("//n:NFe/n:infNFe", ns) is not XmlElement infNFe) return eConferencia_XML_Assinado.Outro;
            if (!(doc.SelectSingleNode("//n:NFe/ds:Signature/ds:SignedInfo/ds:Reference/ds:DigestValue", ns) is { } digestNode)) return eConferencia_XML_Assinado.Outro;
            // The Id and the declared digest must both match the authorized note before any
            // hashing is done.
            if (infNFe.GetAttribute("Id") != "NFe" + chaveAcesso) return eConferencia_XML_Assinado.Outro; // nota diferente da que está na SEFAZ
            if (digestNode.InnerText.Trim() != digVal) return eConferencia_XML_Assinado.Outro; // digest diferente do autorizado
            tpAmb = infNFe.SelectSingleNode("n:ide/n:tpAmb", ns)?.InnerText?.Trim() ?? "";
            // tpAmb must be 1 or 2, because it is written into the status request.
            if (tpAmb != "1" && tpAmb != "2") return eConferencia_XML_Assinado.Outro;

            // Recomputing the digest shows whether infNFe was changed after signing even though
            // the declared DigestValue still matches.
            return Calcular_Digest_InfNFe(infNFe) == digVal ? eConferencia_XML_Assinado.Confere : eConferencia_XML_Assinado.Alterado;
        }

        /// <summary>Calcula o DigestValue do infNFe a partir do XML como está: copia do elemento, a copia recebe as declarações de namespace do elemento pai e passa na canonicalização C14N (sem comentários), e o SHA1 é calculado sobre os bytes do resultado.</summary>
        private static string Calcular_Digest_InfNFe(XmlElement infNFe)
        {
            // Works on a copy so the namespace attributes added below do not touch the caller's
            // document.
            var copia = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            var copiaInfNFe = (XmlElement)copia.ImportNode(infNFe, true);
            copia.AppendChild(copiaInfNFe);
            // Only the direct parent's xmlns declarations that the copy lacks are added, so the
            // canonical form carries the namespaces infNFe had under its parent.
            if (infNFe.ParentNode is XmlElement parent)
            {
                foreach (XmlAttribute attr in parent.Attributes)
                {
                    if ((attr.Name == "xmlns" || attr.Prefix == "xmlns") && !copiaInfNFe.HasAttribute(attr.Name))
                    {
                        copiaInfNFe.Attributes.Append((XmlAttribute)copia.ImportNode(attr, true));
                    }
                }
            }
            // false selects canonicalization without comments.
            var c14n = new XmlDsigC14NTransform(false);
            c14n.LoadInput(copia);
            using (var output = (Stream)c14n.GetOutput(typeof(Stream)))
            using (var digest = SHA1.Create())
            {
                // The Base64 text of the SHA-1 hash, compared as a string with the authorized
                // digest.
                return Convert.ToBase64String(digest.ComputeHash(output));
            }
        }

        /// <summary>Mantém só os dígitos (chaves de acesso de 44 posições são sempre somente números)</summary>
        private static string SomenteNumeros(String valor)
        {
            // Removes every non-digit; for example 12-ab3 becomes 123, and null becomes an empty
            // string.
            return System.Text.RegularExpressions.Regex.Replace(valor ?? String.Empty, @"\D", "");
        }

        /// <summary>Busca o primeiro descendente com o nome local informado (ignora prefixo de namespace)</summary>
        private static XElement Desc(XContainer container, String localName)
        {
            // Searches at any depth and returns the first match in document order, or null.
            return container.Descendants().FirstOrDefault(e => e.Name.LocalName == localName);
        }

        /// <summary>Busca um filho direto pelo nome local (ignora prefixo de namespace)</summary>
        private static XElement Elem(XElement parent, String localName)
        {
            // Only direct children are searched; a null parent yields null, so lookups can chain
            // after a failed Desc.
            return parent?.Elements().FirstOrDefault(e => e.Name.LocalName == localName);
        }

        /// <summary>Registra o arquivo encontrado na pasta Retorno cujo conteúdo o programa não conseguiu interpretar e o leva ao log.</summary>
        private void Informar_Retorno_Nao_Tratado(String filePath, String logPath, String motivo)
        {
            // The message is marked as not linked to a note and includes up to 300 characters of
            // the file's text; any failure, including in the move, is swallowed.
            try
            {
                var detalhes = $"Retorno não tratado ({motivo})";
                var conteudo = Resumir_Conteudo(Ler_Conteudo_Texto(filePath));
                if (!String.IsNullOrWhiteSpace(conteudo))
                {
                    detalhes += $": {conteudo}";
                }
                Adicionar_Informativo(filePath, detalhes, false);
                MoverParaLog(filePath, logPath);
            }
            catch { }
        }

        /// <summary>Arquivos que existiam na pasta Retorno antes da varredura e que continuam nela depois de todos os processamentos.</summary>
        private void Informar_Arquivos_Nao_Reconhecidos(String[] arquivos_Antes, String logPath)
        {
            foreach (var file in arquivos_Antes)
            {
                try
                {
                    // Files already moved by a handler during this scan are skipped.
                    if (!File.Exists(file)) continue;
                    var detalhes = "Arquivo de retorno não reconhecido";
                    var conteudo = Resumir_Conteudo(Ler_Conteudo_Texto(file));
                    if (!String.IsNullOrWhiteSpace(conteudo))
                    {
                        detalhes += $": {conteudo}";
                    }
                    Adicionar_Informativo(file, detalhes, false);
                    MoverParaLog(file, logPath);
                }
                catch { }
            }
        }

        private static String Ler_Conteudo_Texto(String filePath)
        {
            // Only .xml, .err and .txt files are read, and the extension match ignores case; other
            // files and read errors give an empty string, so the message carries no content.
            var extensao = Path.GetExtension(filePath).ToLower();
            if (extensao != ".xml" && extensao != ".err" && extensao != ".txt") return String.Empty;
            try
            {
                return File.ReadAllText(filePath);
            }
            catch { return String.Empty; }
        }

        private static String Resumir_Conteudo(String conteudo)
        {
            var c = (conteudo ?? String.Empty).Trim();
            // Trims the text and keeps at most 300 characters; a 450-character text becomes its
            // first 300 followed by ....
            return c.Length > 300 ? c.Substring(0, 300) + "..." : c;
        }

        /// <summary>
        /// Copy and delete are used instead of a move, so an earlier log file with the same name is
        /// replaced. A failed copy leaves the file where it is; other failures are swallowed.
        /// </summary>
        private static void MoverParaLog(String filePath, String logPath)
        {
            // The log copy keeps the source file name, so a later file with the same name replaces
            // the earlier one.
            var destino = Path.Combine(logPath, Path.GetFileName(filePath));
            // se existir um arquivo com mesmo nome no destino, sobrescreve
            try { File.Delete(destino); }
            catch { }
            try
            {
                Directory.CreateDirectory(logPath);
                // The log folder is created if missing; Copy does not overwrite, so if the earlier
                // delete failed the copy fails and the source stays in place.
                File.Copy(filePath, destino);
            }
            catch { return; }
            try
            {
                // If this delete fails, the file exists in both places and is picked up again on
                // the next scan.
                File.Delete(filePath);
            }
            catch { }
        }

        public void Adicionar_Informativo(string arquivo, string mensagem)
        {
            // Defaults to linked, so the message is not added to Informativos_Sem_Documento.
            Adicionar_Informativo(arquivo, mensagem, true);
        }

        public void Adicionar_Informativo(string arquivo, string mensagem, Boolean vinculado_a_documento)
        {
            if (myInformativos == null) myInformativos = new List<DFe_Retorno.ItemInformativo>();

            var item = new DFe_Retorno.ItemInformativo()
            {
                GridCol_Data_Hora = DateTime.Now,
                GridCol_Arquivo = arquivo,
                GridCol_Detalhes = mensagem
            };

            myInformativos.Add(item);

            if (!vinculado_a_documento)
            {
                if (myInformativos_Sem_Documento == null) myInformativos_Sem_Documento = new List<DFe_Retorno.ItemInformativo>();
                myInformativos_Sem_Documento.Add(item);
            }

            // Both events fire for every message: the first passes the whole live list, the second
            // the item just added.
            CALTARIX_Atualizou_Informativo?.Invoke(this, new DFe_Retorno.DFe_Retorno_DFeInformativo_EventArgs() { Informativos = myInformativos });
            CALTARIX_Adicionou_Informativo?.Invoke(this, new DFe_Retorno.DFe_Retorno_DFeAddInformativo_EventArgs() { Informativo = myInformativos.Last() });
        }

        public class DFe_Retorno_NFe_Concluido_EventArgs : EventArgs
        {
            /// <summary>
            /// The same list object that the scan filled, replaced by a new one when the next scan
            /// starts.
            /// </summary>
            public List<String> Arquivos_Processados { get; set; }
        }
    }
}
