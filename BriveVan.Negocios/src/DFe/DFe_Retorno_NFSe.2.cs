/*
 * Reads the NFS-e return files left in each branch's nfse\Retorno folder and matches each file to
 * an outgoing fiscal document by RPS or DPS number, idDPS or access key. The result is recorded
 * through stored procedures, and the file is then moved to ValnoTra_Log. The constructor decides
 * once which branches take part: those with an NFE_UNINFE_PATH setting, existing folders and
 * exactly one active supported standard. Each Verificar_Retorno call snapshots every such branch's
 * folder, runs the handler for its standard, then reports and moves any snapshot file still
 * present, unless its read failed in a step that records failures in myArquivos_Com_Erro. Every
 * outcome goes through Adicionar_Informativo, which raises the two informative events; returns
 * with no matching document also land in Informativos_Sem_Documento.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using BriveVan.Objetos;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.DFe
{
    // Lê os arquivos de retorno de NFS-e da pasta nfse\Retorno de cada filial, conforme o padrão de NFS-e
    // ativo na filial, grava o resultado no documento (Fiscal_Document_Out) e move os arquivos para a pasta de log.
    // Retornos sem documento correspondente e arquivos não reconhecidos viram informativos sem documento.
    public class DFe_Retorno_NFSe : ClasseBaseNegocios
    {
        // Padrões suportados (seri_padrao_nfse em Fiscal_Series)
        private const string cntPadrao_GINFES = "GINFES";
        private const string cntPadrao_TIPLAN = "TIPLAN";
        /// <summary>
        /// The mixed case is kept on purpose. Carregar_Padroes_NFSe compares upper-cased values but
        /// returns this exact constant, so the switch in Verificar_Retorno still matches it.
        /// </summary>
        private const string cntPadrao_DSF_v203 = "DSF_v203";
        /// <summary>
        /// CHAPECO has no handler of its own: Verificar_Retorno sends it to Verificar_Tiplan, which
        /// passes CHAPECO as the standard, so documents are still looked up under CHAPECO series.
        /// </summary>
        private const string cntPadrao_CHAPECO = "CHAPECO";
        private const string cntPadrao_SIGISSWEB_VALINHOS = "SIGISSWEB_VALINHOS";
        /// <summary>
        /// The queries in BuscarFiouPkey_Nacional and BuscarFiouPkey_Por_IdDPS write 'NACIONAL' as
        /// a literal, so changing this constant alone would not change those lookups.
        /// </summary>
        private const string cntPadrao_Nacional = "NACIONAL";

        /// <summary>
        /// Reference text passed to Informar_Retorno_Sem_Nota when the file name yields RPS "0",
        /// the value every extractor uses for "no usable number".
        /// </summary>
        private const string cntSem_RPS = "sem nº de RPS no nome do arquivo";

        /// <summary>
        /// Branches that passed every constructor check. Verificar_Retorno scans only these, in the
        /// order the settings query returned them, and the list is never refilled after
        /// construction.
        /// </summary>
        private readonly List<string> myFiliais;

        // Filial -> padrão de NFS-e (Fiscal_Series.seri_padrao_nfse)
        private readonly Dictionary<string, string> myPadrao_Por_Filial;

        // Filiais com mais de um padrão ativo (seri_inativo = 0): ambíguo, bloqueia o retorno.
        private readonly List<string> myFiliais_Padrao_Ambiguo;

        /// <summary>
        /// Created lazily by Adicionar_Informativo, so the Informativos property is null until the
        /// first message. Nothing in this class clears it between scans.
        /// </summary>
        private List<DFe_Retorno.ItemInformativo> myInformativos;
        /// <summary>
        /// Holds the same item objects that are also in myInformativos, limited to returns with no
        /// matching document and to unrecognized files. It is also created lazily.
        /// </summary>
        private List<DFe_Retorno.ItemInformativo> myInformativos_Sem_Documento;

        private List<string> myArquivos_Processados;

        // Arquivos cuja leitura falhou nesta varredura: ficam na pasta para nova leitura
        private readonly List<string> myArquivos_Com_Erro = new List<string>();

        // Diz se existe ao menos um padrão de NFS-e configurado e ativo em alguma filial
        public bool Possui_NFSe_Configurada { get { return myPadrao_Por_Filial.Count > 0; } }

        /// <summary>
        /// Raised on every message and carries the whole list, the same instance Informativos
        /// returns. CALTARIX_Adicionou_Informativo follows it with only the new item.
        /// </summary>
        public event System.EventHandler<DFe_Retorno.DFe_Retorno_DFeInformativo_EventArgs> CALTARIX_Atualizou_Informativo;
        public event System.EventHandler<DFe_Retorno.DFe_Retorno_DFeAddInformativo_EventArgs> CALTARIX_Adicionou_Informativo;
        public event System.EventHandler<DFe_Retorno_NFe_Concluido_EventArgs> CALTARIX_Varredura_Concluida;

        public List<DFe_Retorno.ItemInformativo> Informativos { get { return myInformativos; } }
        public List<DFe_Retorno.ItemInformativo> Informativos_Sem_Documento { get { return myInformativos_Sem_Documento; } }

        // Padrões de NFS-e suportados hoje pelo retorno
        private static readonly string[] cntPadroes_Suportados = new[]
        {
            cntPadrao_GINFES, cntPadrao_TIPLAN, cntPadrao_DSF_v203, cntPadrao_CHAPECO,
            cntPadrao_SIGISSWEB_VALINHOS, cntPadrao_Nacional
        };

        /// <summary>
        /// The discovery queries run only here, so a branch whose folders or standards change later
        /// is picked up only by a new instance.
        /// </summary>
        public DFe_Retorno_NFSe(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
            myFiliais = new List<string>();
            myPadrao_Por_Filial = new Dictionary<string, string>();
            myFiliais_Padrao_Ambiguo = new List<string>();

            var objConexao = new CALTARIX.ConexaoSqlClient(sString_Conexao);

            var sql = new StringBuilder();
            // Returns one row per site whose NFE_UNINFE_PATH value is not blank. Only the site is
            // read from the row; the path itself comes from clsParametro.Pegar for that branch.
            sql.AppendLine("SELECT DISTINCT sett_site");
            sql.AppendLine("FROM CALTARIX_Setting");
            sql.AppendLine("WHERE");
            sql.AppendLine("    sett_pkey = 'NFE_UNINFE_PATH'");
            sql.AppendLine("    AND TRIM(ISNULL(sett_valu, '')) <> ''");

            var ds = objConexao.Carregar_DataSet(sql.ToString());
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                var sFilial = row["sett_site"].ToString();
                // Resolves the setting in the context of this branch, with "" as the default.
                // Verificar_Retorno repeats the same lookup on every scan.
                var basePath = clsParametro.Pegar(objConexao, "NFE_UNINFE_PATH",
                    new clsFilial((clsSessao)null)
                    {
                        ID = sFilial
                    }, "").Valor;

                // Paths are built by string concatenation with backslashes, so a trailing
                // separator is added first. A setting of C:\x becomes C:\x\, and the return folder
                // becomes C:\x\nfse\Retorno\.
                if (!basePath.EndsWith("\\")) basePath += "\\";

                var searchPath = basePath + "nfse\\";
                // A branch without both folders is left out silently. It does not appear in
                // myFiliais, even if the folders are created later in this object's lifetime.
                if (!Directory.Exists(basePath) || !Directory.Exists(searchPath + "Retorno\\")) continue;

                // Padrões de NFS-e ativos para a filial
                var padraosAtivos = Carregar_Padroes_NFSe(objConexao, sFilial);
                // No row means no active series of a supported standard applies to this branch,
                // either through its own series or through a series shared by all branches.
                if (padraosAtivos.Count == 0) continue; // NFS-e não configurada nesta filial

                // The branch is not scanned but listed as, for example, "01 (GINFES, NACIONAL)".
                // Verificar_Retorno joins these entries with "; " into its error message.
                if (padraosAtivos.Count > 1)
                {
                    // Mais de um padrão ativo na mesma filial: não é possível saber para qual
                    // sistema o retorno foi gerado, então não lê nada
                    myFiliais_Padrao_Ambiguo.Add(sFilial + " (" + string.Join(", ", padraosAtivos) + ")");
                    continue;
                }

                myFiliais.Add(sFilial);
                // Each scanned branch gets exactly one standard here, and Verificar_Retorno reads
                // it back by branch. myFiliais and this dictionary are always filled together.
                myPadrao_Por_Filial.Add(sFilial, padraosAtivos[0]);
            }
        }

        // Padrões de NFS-e ativos na filial (Fiscal_Series.seri_padrao_nfse, séries não inativas).
        private static List<string> Carregar_Padroes_NFSe(CALTARIX.ConexaoSqlClient objConexao, string sFilial)
        {
            // A series whose seri_filial is blank counts for every branch. For example, a shared
            // GINFES series plus a branch-specific NACIONAL series makes that branch ambiguous.
            var sql = new StringBuilder();
            sql.AppendLine("SELECT DISTINCT TRIM(seri_padrao_nfse) AS padrao_nfse");
            sql.AppendLine("FROM Fiscal_Series");
            sql.AppendLine("WHERE");
            sql.AppendLine("    seri_inativo = 0");
            // The IN list is built from cntPadroes_Suportados, giving IN ('GINFES', 'TIPLAN',
            // ...), so series with any other standard value are ignored.
            sql.AppendLine("    AND TRIM(ISNULL(seri_padrao_nfse, '')) IN ('" + string.Join("', '", cntPadroes_Suportados) + "')");
            sql.AppendLine("    AND (");
            sql.AppendLine("        TRIM(ISNULL(seri_filial, '')) = ''");
            sql.AppendLine("        OR TRIM(ISNULL(seri_filial, '')) = '" + Texto_Sql(sFilial) + "'");
            sql.AppendLine("    )");

            var ds = objConexao.Carregar_DataSet(sql.ToString());
            var encontrados = new List<string>();
            // Values are trimmed and upper-cased so they can be compared with the upper-cased
            // constants in the next step.
            foreach (DataRow row in ds.Tables[0].Rows) encontrados.Add(row["padrao_nfse"].ToString().Trim().ToUpper());

            // Preserva a ordem dos sistemas suportados
            var padraos = cntPadroes_Suportados.Where(p => encontrados.Contains(p.ToUpper())).ToList();
            return padraos;
        }

        /// <summary>
        /// Failures come back as a value instead of being thrown. A null result means the scan ran
        /// or there was nothing to do; the ambiguity error, or any exception that escapes a
        /// handler's own catch, is returned instead.
        /// </summary>
        public Exception Verificar_Retorno()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                // This check runs before anything else, so one ambiguous branch stops the scan for
                // every branch, including correctly configured ones.
                if (myFiliais_Padrao_Ambiguo.Count > 0)
                    throw new Exception("Mais de um padrão de NFS-e ativo na mesma filial: " +
                        string.Join("; ", myFiliais_Padrao_Ambiguo) +
                        ". Inative em Séries Fiscais a série do padrão que não é mais usado. " +
                        "Os retornos de NFS-e não são lidos enquanto isso não for corrigido");

                // With no eligible branch, the method returns null without opening a connection.
                if (!Possui_NFSe_Configurada) return null;

                // The error list covers only one scan. A file kept back this time is read again on
                // the next call and is kept back again only if it fails again.
                myArquivos_Com_Erro.Clear();
                // One connection is shared by every handler and stored procedure call in this
                // scan, and it is closed in finally.
                objConexao = new CALTARIX.ConexaoSqlClient(myString_Conexao);

                foreach (var item in myFiliais)
                {
                    // The path is re-read on every scan, so a changed setting takes effect here.
                    // Which branches are scanned, however, was fixed by the constructor.
                    var basePath = clsParametro.Pegar(objConexao, "NFE_UNINFE_PATH",
                        new clsFilial((clsSessao)null)
                        {
                            ID = item
                        }, "").Valor;

                    if (!basePath.EndsWith("\\")) basePath += "\\";

                    var searchPath = basePath + "nfse\\";
                    var retPath = searchPath + "Retorno\\";
                    var logPath = basePath + "ValnoTra_Log\\";
                    // If the folders disappeared after construction, the branch is skipped for
                    // this scan only.
                    if (!Directory.Exists(basePath) || !Directory.Exists(retPath)) continue;

                    var pastaRetorno = searchPath + "Retorno\\";
                    // The snapshot is taken before the standard handlers run. A file that is still
                    // present afterwards was not handled, for example because of an unknown suffix
                    // or a swallowed exception, and is reported as unrecognized, unless a handler
                    // kept it for a later scan. Files that arrive during processing are not in the
                    // snapshot.
                    var arquivos_Antes = Directory.GetFiles(pastaRetorno);
                    // The lookup cannot miss, because the constructor adds each branch to
                    // myFiliais and myPadrao_Por_Filial at the same time.
                    var Padrao_Ativo = myPadrao_Por_Filial[item];
                    // A standard without a case here would process nothing, and the sweep below
                    // would then report every file in the folder as unrecognized.
                    switch (Padrao_Ativo)
                    {
                        case cntPadrao_GINFES:
                            Verificar_Ginfes(objConexao, basePath, item, Padrao_Ativo);
                            break;
                        case cntPadrao_TIPLAN:
                        case cntPadrao_CHAPECO:
                            Verificar_Tiplan(objConexao, basePath, item, Padrao_Ativo);
                            break;
                        case cntPadrao_DSF_v203:
                            Verificar_DSF_v203(objConexao, basePath, item, Padrao_Ativo);
                            break;
                        case cntPadrao_SIGISSWEB_VALINHOS:
                            Verificar_SIGISWEB(objConexao, basePath, item, Padrao_Ativo);
                            break;
                        case cntPadrao_Nacional:
                            Verificar_Nacional(objConexao, basePath, item);
                            break;
                    }

                    // Arquivos que já estavam na pasta de retorno e não foram tratados acima:
                    // são informados e movidos para o log
                    Informar_Arquivos_Nao_Reconhecidos(arquivos_Antes, logPath);
                }

                return null;
            }
            catch (Exception ex)
            {
                // Because the loop is inside the try, an exception here means the branches after
                // the failing one were not scanned in this call.
                return ex;
            }
            finally
            {
                // The connection is closed only when it was created and still reports Open, which
                // also covers the early return and the exception paths.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        // ----------------------------------------------------------------------
        // Padrão TIPLAN (também usado para CHAPECO)
        // Verifica os arquivos da pasta nfse\Retorno (*-ret-loterps.err, *-ret-loterps.xml, *-loterps.xml)
        // ----------------------------------------------------------------------

        private void Verificar_Tiplan(CALTARIX.ConexaoSqlClient objConexao, string basePath, string sFilial, string padrao_nfse)
        {
            // Every handler derives the same layout from basePath: Retorno under nfse, and the log
            // folder directly under the base path.
            string searchPath = basePath + "nfse\\";
            string retPath = searchPath + "Retorno\\";
            string logPath = basePath + "ValnoTra_Log\\";

            // 1) Erro de comunicação
            foreach (string filePath in Directory.GetFiles(retPath, "*-ret-loterps.err"))
            {
                // Only this step records failing paths in myArquivos_Com_Erro, for example a file
                // still locked by its writer. Steps 2 and 3 swallow failures without recording
                // them, so their files are left for the final sweep to report and move.
                try
                {
                    string conteudo = File.ReadAllText(filePath).TrimEnd();
                    // The .err file is plain text, not XML, so only its name identifies the
                    // document. For "lote_000123-ret-loterps.err", the name without the extension
                    // and suffix is "lote_000123", and the last six characters give "000123".
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-ret-loterps.err");
                    // Converting through int drops leading zeros, so "000123" becomes "123". Text
                    // without digits, or a real RPS of zero, becomes "0" and is treated as having
                    // no number.
                    int rps; rpsStr = int.TryParse(rpsStr, out rps) ? rps.ToString() : "0";
                    // A file that cannot be tied to a document is still logged as a return without
                    // a note and moved, so it does not pile up in the folder.
                    if (rpsStr == "0") { Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, conteudo); continue; }

                    // The lookup is restricted to this branch and to the active standard, so a
                    // TIPLAN RPS never matches a document of another standard with the same
                    // number.
                    string fiouPkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiouPkey)) { Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, conteudo); continue; }

                    // The raw error text, trimmed at the end, becomes the document's status
                    // through the general status procedure.
                    Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, conteudo);
                    Adicionar_Informativo(filePath, conteudo);
                    MoverParaLog(filePath, logPath);
                }
                catch { myArquivos_Com_Erro.Add(filePath); }
            }

            // 2) Envio do lote: protocolo recebido ou erro de validação/processamento
            foreach (string filePath in Directory.GetFiles(retPath, "*-ret-loterps.xml"))
            {
                try
                {
                    string conteudo = File.ReadAllText(filePath).TrimEnd();
                    // Parsing happens before the RPS check, so malformed XML throws. The file is
                    // then not recorded as failed, and the final sweep reports it as unrecognized.
                    XDocument doc = XDocument.Parse(conteudo);
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-ret-loterps.xml");
                    int rps; rpsStr = int.TryParse(rpsStr, out rps) ? rps.ToString() : "0";
                    if (rpsStr == "0") { Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, conteudo); continue; }

                    string fiouPkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiouPkey)) { Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, conteudo); continue; }

                    // Success is detected by searching the raw text, case-insensitively, for a
                    // closing Protocolo tag. A prefixed tag such as ns3:Protocolo does not match
                    // this test.
                    if (conteudo.IndexOf("</Protocolo>", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // RPS enviado com sucesso
                        var protocolo = ExtrairElementoLocalName(doc, "Protocolo");
                        var dhRecbto = ExtrairElementoLocalName(doc, "DataRecebimento");
                        // The result is null when DataRecebimento is missing or unparseable, and
                        // the procedure then receives DBNull for the batch date.
                        var dhRecbtoDate = ParseDhRecbto_NFSe(dhRecbto);

                        var situacao = "RPS Nº " + rpsStr + " enviado com sucesso (Protocolo: " + protocolo + "). Consulte a situação do RPS para confirmar emissão da NFS-e";

                        // GINFES and DSF_v203 call the same procedure for an accepted batch. The
                        // protocol goes into the batch receipt field, and the status tells the
                        // user to query the RPS next.
                        var sp = new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_Envio_Lote_RPS");
                        sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiouPkey, false);
                        sp.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacao, false);
                        sp.Adicionar_Parametro("@fiou_nfe_lote_recibo", SqlDbType.VarChar, protocolo.Trim(), false);
                        sp.Adicionar_Parametro("@fiou_nfe_lote_datetime", SqlDbType.DateTime, dhRecbtoDate == null ? DBNull.Value : (object)dhRecbtoDate, false);
                        objConexao.Executar_Stored_Procedure(sp);

                        Adicionar_Informativo(filePath, situacao);
                    }
                    else
                    {
                        // Only the first Mensagem element anywhere in the document is used; any
                        // further messages are not included in the status.
                        var motivo = ExtrairElementoLocalName(doc, "Mensagem");
                        if (!motivo.IsNullOrWhiteSpace())
                        {
                            Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, motivo);
                            Adicionar_Informativo(filePath, motivo);
                        }
                        else
                        {
                            // When there is no Mensagem text, the whole XML becomes the status, so
                            // the user still sees what came back.
                            Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, conteudo);
                            Adicionar_Informativo(filePath, conteudo);
                        }
                    }

                    // This line is reached only after the database writes succeeded. An exception
                    // before it leaves the file in the return folder.
                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }

            // 3) Consulta de Situação do RPS - NFS-e autorizada ou motivo da rejeição
            foreach (string filePath in Directory.GetFiles(retPath, "*-loterps.xml"))
            {
                try
                {
                    string conteudo = File.ReadAllText(filePath).TrimEnd();
                    XDocument doc = XDocument.Parse(conteudo);
                    // The "*-loterps.xml" pattern also matches names ending in -ret-loterps.xml,
                    // so a step-2 file still present here is read again with this shorter suffix.
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-loterps.xml");
                    int rps; rpsStr = int.TryParse(rpsStr, out rps) ? rps.ToString() : "0";
                    if (rpsStr == "0") { Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, conteudo); continue; }

                    string fiouPkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiouPkey)) { Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, conteudo); continue; }

                    // Authorization is recognized by any element whose local name is exactly
                    // InfNfse (case-sensitive, unlike Eh_LocalName); otherwise the file is treated
                    // as a rejection.
                    bool possuiNota = doc.Descendants().Any(e => e.Name.LocalName == "InfNfse");
                    if (possuiNota)
                    {
                        string codigoVerificacao = ExtrairElementoLocalName(doc, "CodigoVerificacao");
                        string linkNota = ExtrairElementoLocalName(doc, "LinkNota");
                        string idNfse = ExtrairIdNfse(doc);
                        string docNumb = ExtrairElementoLocalName(doc, "Numero");
                        string dhEmissao = ExtrairElementoLocalName(doc, "DataEmissao");
                        var dhEmissaoDate = ParseDhRecbto_NFSe(dhEmissao);
                        // The NFSE_SEND_MAIL parameter is read for every file. The bit sent as
                        // @fiou_nfe_email is its negation: "1" sends 0, and any other value sends
                        // 1.
                        bool safenfse_enviar_email = clsParametro.Pegar(objConexao, "NFSE_SEND_MAIL", new clsFilial(mySessao)
                        {
                            ID = sFilial
                        }, "").Valor == "1";
                        string situacao = "NFS-e Autorizada. Código de Verificação: " + codigoVerificacao;

                        var sp = new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_NFS_e_Autorizada_Tiplan");
                        sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiouPkey, false);
                        sp.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.VarChar, docNumb, false);
                        sp.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacao, false);
                        sp.Adicionar_Parametro("@fiou_nfe_xml", SqlDbType.VarChar, doc.ToString(), false);
                        sp.Adicionar_Parametro("@fiou_nfe_xml_filename", SqlDbType.VarChar, Path.GetFileName(filePath), false);
                        sp.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, codigoVerificacao, false);
                        sp.Adicionar_Parametro("@fiou_nfe_protocolo_datetime", SqlDbType.DateTime, dhEmissaoDate == null ? DBNull.Value : (object)dhEmissaoDate, false);
                        sp.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, !safenfse_enviar_email, false);
                        sp.Adicionar_Parametro("@fiex_nfse_id", SqlDbType.VarChar, idNfse, false);
                        sp.Adicionar_Parametro("@fiex_nfse_url", SqlDbType.VarChar, linkNota, false);
                        objConexao.Executar_Stored_Procedure(sp);

                        // Runs on the same connection right after the procedure has written the
                        // note number for this fiouPkey.
                        BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria.Propagar_Numero_Nota_Fiscal(objConexao, fiouPkey);

                        Adicionar_Informativo(filePath, situacao);
                    }
                    else
                    {
                        var motivo = ExtrairElementoLocalName(doc, "Mensagem");
                        var acao = ExtrairElementoLocalName(doc, "Correcao");
                        // The trim removes the empty parentheses. For motivo "X" and an empty
                        // acao, "X ()" becomes "X". When both are empty, the status becomes an
                        // empty string.
                        var situacao = (motivo + " (" + acao + ")").Trim(' ', '(', ')');
                        Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, situacao);
                        Adicionar_Informativo(filePath, situacao);
                    }

                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }
        }

        // Número do RPS: últimos seis caracteres do nome do arquivo (sem o sufixo), apenas os dígitos
        private static string ExtrairRps_Tiplan(string filePath, string sufixo)
        {
            // Only the suffix without its extension is removed. For "abc000777-ret-loterps.xml"
            // with suffix "-ret-loterps.xml", the name "abc000777-ret-loterps" loses
            // "-ret-loterps" and becomes "abc000777".
            string nomeSemExt = Path.GetFileNameWithoutExtension(filePath).Replace(sufixo.Replace(".err", "").Replace(".xml", ""), "");
            // The last six characters are kept; for "abc000777" that is "000777". A name shorter
            // than six characters is used whole.
            string doisDigitosFinais = nomeSemExt.Length >= 6 ? nomeSemExt.Substring(nomeSemExt.Length - 6) : nomeSemExt;
            string apenasNumeros = SomenteNumeros(doisDigitosFinais);
            // Non-digits are dropped from those six characters, and an empty result becomes "0",
            // which every caller treats as "no RPS number".
            return string.IsNullOrEmpty(apenasNumeros) ? "0" : apenasNumeros;
        }

        // Número do RPS no padrão SIGISSWEB_VALINHOS: descarta os dois últimos segmentos separados
        // por "-" e o que vem antes do primeiro "_"
        private static string ExtrairRps_SIGISWEB(string filePath, string sufixo)
        {
            // Example: "lote_000045-ret-loterps" loses "-loterps" and then "-ret" to become
            // "lote_000045". "lote_000045-loterps" loses only "-loterps". Both then yield
            // "000045".
            var nomeSemExt = Path.GetFileNameWithoutExtension(filePath);
            int indHifen = nomeSemExt.LastIndexOf('-');
            // The index must be greater than zero, so a hyphen at the very start of the name is
            // never cut.
            if (indHifen > 0) nomeSemExt = nomeSemExt.Substring(0, indHifen);
            int ind = nomeSemExt.LastIndexOf('-');
            if (ind > 0) nomeSemExt = nomeSemExt.Substring(0, ind);
            int indUnderscore = nomeSemExt.IndexOf('_');
            // Without an underscore, the whole remaining name is used. Non-digits are not removed
            // here; the caller's int.TryParse then turns such a value into "0".
            string rpsPart = indUnderscore >= 0 ? nomeSemExt.Substring(indUnderscore + 1) : nomeSemExt;
            return string.IsNullOrEmpty(rpsPart) ? "0" : rpsPart;
        }

        // Documento (fiou_pkey) da filial com o número de RPS informado, em série do padrão de NFS-e informado
        private string BuscarFiouPkey_PorRps(CALTARIX.ConexaoSqlClient objConexao, string rpsStr, string sFilial, string padrao_nfse)
        {
            // The RPS is compared as text, so after the caller's int round trip "123" matches only
            // a stored fiex_nfse_numero_rps written without leading zeros.
            var fiouPkey = objConexao.Pegar_Campo(
                "SELECT fiex_fiou_fkey " +
                "FROM Fiscal_Document_Out_ex " +
                "INNER JOIN Fiscal_Document_Out ON fiex_fiou_fkey = fiou_pkey " +
                "INNER JOIN Fiscal_Series       ON fiou_seri = seri_pkey AND seri_padrao_nfse = '" + Texto_Sql(padrao_nfse) + "' " +
                "WHERE fiex_nfse_numero_rps = '" + Texto_Sql(rpsStr) + "' " +
                "AND fiou_site = '" + Texto_Sql(sFilial) + "'", null);
            // Every caller treats an empty string as "no document found" and then records the
            // return as having no note.
            return fiouPkey.ToString();
        }

        // Valor de texto pronto para ficar entre aspas simples numa instrução SQL
        private static string Texto_Sql(string valor) => (valor ?? string.Empty).Replace("'", "''");

        private void Informar_Retorno_Sem_Nota(string filePath, string sLogPath, string referencia, string conteudo)
        {
            try
            {
                // The message is stored with vinculado_a_documento false, for example "Retorno sem
                // nota correspondente no sistema (RPS Nº 123): " followed by up to 300 characters
                // of the file.
                var mensagem = "Retorno sem nota correspondente no sistema (" + referencia + ")";
                var resumo = Resumir_Conteudo(conteudo);
                if (!resumo.IsNullOrWhiteSpace()) mensagem = mensagem + ": " + resumo;
                Adicionar_Informativo(filePath, mensagem, false);
                MoverParaLog(filePath, sLogPath);
            }
            catch { }
        }

        /// <summary>
        /// Runs after the standard's handler, over the snapshot taken before it. Files that arrived
        /// during the handler are left for the next scan.
        /// </summary>
        private void Informar_Arquivos_Nao_Reconhecidos(string[] arquivos_Antes, string sLogPath)
        {
            foreach (var filePath in arquivos_Antes)
            {
                try
                {
                    // Every handled file was moved away, so a snapshot entry that no longer exists
                    // needs no report.
                    if (!File.Exists(filePath)) continue; // já processado acima
                    if (myArquivos_Com_Erro.Contains(filePath)) continue; // lido de novo na próxima varredura

                    var mensagem = "Arquivo de retorno não reconhecido";
                    // For extensions other than .xml, .err and .txt, the summary is empty and the
                    // message is only the fixed text.
                    var resumo = Resumir_Conteudo(Ler_Conteudo_Texto(filePath));
                    if (!resumo.IsNullOrWhiteSpace()) mensagem = mensagem + ": " + resumo;

                    Adicionar_Informativo(filePath, mensagem, false);
                    MoverParaLog(filePath, sLogPath);
                }
                catch { }
            }
        }

        // Lê o conteúdo apenas de arquivos de texto (.xml, .err, .txt)
        private static string Ler_Conteudo_Texto(string filePath)
        {
            // The extension is lower-cased first, so ".XML" and ".Err" files are also read.
            string ext = Path.GetExtension(filePath).ToLower();
            if (ext != ".xml" && ext != ".err" && ext != ".txt") return string.Empty;

            try
            {
                return File.ReadAllText(filePath);
            }
            catch
            {
                return string.Empty;
            }
        }

        private static string Resumir_Conteudo(string conteudo)
        {
            string c = (conteudo ?? string.Empty).Trim();
            // Keeps messages short: 450 characters of content become the first 300 followed by
            // "...", while 300 or fewer are returned unchanged after trimming.
            return c.Length > 300 ? c.Substring(0, 300) + "..." : c;
        }

        /// <summary>
        /// The status-only procedure, used by every handler for errors, rejections and unmatched
        /// content; the specific procedures are used for acceptance, authorization, access key and
        /// cancellation.
        /// </summary>
        private void Gravar_Situacao_Por_FiouPkey(CALTARIX.ConexaoSqlClient objConexao, string fiouPkey, string situacao)
        {
            var sp = new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_Situacao");
            sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiouPkey, false);
            sp.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacao, false);
            objConexao.Executar_Stored_Procedure(sp);
        }

        // ----------------------------------------------------------------------
        // Padrão GINFES
        // Verifica os arquivos da pasta nfse\Retorno (*-ret-loterps.err, *-ret-loterps.xml, *-sitnfserps.xml)
        // ----------------------------------------------------------------------
        private void Verificar_Ginfes(CALTARIX.ConexaoSqlClient objConexao, string basePath, string sFilial, string padrao_nfse)
        {
            string searchPath = basePath + "nfse\\";
            string retPath = searchPath + "Retorno\\";
            string logPath = basePath + "ValnoTra_Log\\";

            // 1) Erro de comunicação
            foreach (string filePath in Directory.GetFiles(retPath, "*-ret-loterps.err"))
            {
                try
                {
                    var conteudo = File.ReadAllText(filePath).TrimEnd();
                    // GINFES shares the TIPLAN naming rule: the last six characters before the
                    // suffix, digits only.
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-ret-loterps.err");
                    int rps; rpsStr = int.TryParse(rpsStr, out rps) ? rps.ToString() : "0";
                    if (rpsStr == "0") { Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, conteudo); continue; }

                    string fiouPkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiouPkey)) { Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, conteudo); continue; }

                    Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, conteudo);
                    Adicionar_Informativo(filePath, conteudo);
                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }

            // 2) Envio do lote: protocolo recebido ou erro de validação/processamento
            foreach (string filePath in Directory.GetFiles(retPath, "*-ret-loterps.xml"))
            {
                try
                {
                    var conteudo = File.ReadAllText(filePath).TrimEnd();
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-ret-loterps.xml");
                    int rps; rpsStr = int.TryParse(rpsStr, out rps) ? rps.ToString() : "0";
                    if (rpsStr == "0") { Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, conteudo); continue; }

                    string fiouPkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiouPkey)) { Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, conteudo); continue; }

                    // Both the ns3-prefixed and the unprefixed closing tags count as an accepted
                    // batch, compared case-insensitively.
                    bool hasProtocolo = conteudo.IndexOf("</ns3:Protocolo>", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                        conteudo.IndexOf("</Protocolo>", StringComparison.OrdinalIgnoreCase) >= 0;

                    // Only this branch parses the XML. An error return that is not valid XML still
                    // reaches the else branch and is stored verbatim.
                    if (hasProtocolo)
                    {
                        // Validação OK, aguardando processamento
                        var doc = XDocument.Parse(conteudo);
                        var protocolo = ExtrairElementoLocalName(doc, "Protocolo");
                        var dhRecbto = ExtrairElementoLocalName(doc, "DataRecebimento");
                        var dhRecbtoDate = ParseDhRecbto_NFSe(dhRecbto);
                        var situacao = "RPS Nº " + rpsStr + " enviado com sucesso (Protocolo: " + protocolo + "). Consulte a situação do RPS para confirmar emissão da NFS-e";

                        var sp = new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_Envio_Lote_RPS");
                        sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiouPkey, false);
                        sp.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacao, false);
                        sp.Adicionar_Parametro("@fiou_nfe_lote_recibo", SqlDbType.VarChar, protocolo.Trim(), false);
                        sp.Adicionar_Parametro("@fiou_nfe_lote_datetime", SqlDbType.DateTime, dhRecbtoDate == null ? DBNull.Value : (object)dhRecbtoDate, false);
                        objConexao.Executar_Stored_Procedure(sp);

                        Adicionar_Informativo(filePath, situacao);
                    }
                    else
                    {
                        // Erro reportado no retorno (ex.: validação)
                        Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, conteudo);
                        Adicionar_Informativo(filePath, conteudo);
                    }

                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }

            // 3) Consulta de Situação do RPS - NFS-e autorizada ou motivo da rejeição
            foreach (string filePath in Directory.GetFiles(retPath, "*-sitnfserps.xml"))
            {
                try
                {
                    var conteudo = File.ReadAllText(filePath).TrimEnd();
                    XDocument doc = XDocument.Parse(conteudo);
                    // Example: "000123-sitnfserps.xml" becomes "000123-sitnfserps", then "000123"
                    // after the suffix is removed, and finally RPS "123".
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-sitnfserps.xml");
                    int rps; rpsStr = int.TryParse(rpsStr, out rps) ? rps.ToString() : "0";
                    if (rpsStr == "0") { Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, conteudo); continue; }

                    string fiouPkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiouPkey)) { Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, conteudo); continue; }

                    bool possuiNota = doc.Descendants().Any(e => e.Name.LocalName == "InfNfse");
                    if (possuiNota)
                    {
                        string codigoVerificacao = ExtrairElementoLocalName(doc, "CodigoVerificacao");
                        string idNfse = ExtrairIdNfse(doc);
                        string docNumb = ExtrairElementoLocalName(doc, "Numero");
                        string dhEmissao = ExtrairElementoLocalName(doc, "DataEmissao");
                        var dhEmissaoDate = ParseDhRecbto_NFSe(dhEmissao);
                        bool safenfse_enviar_email = clsParametro.Pegar(objConexao, "NFSE_SEND_MAIL", new clsFilial(mySessao)
                        {
                            ID = sFilial
                        }, "").Valor == "1";
                        string situacao = "NFS-e Autorizada. Código de Verificação: " + codigoVerificacao;

                        var sp = new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_NFS_e_Autorizada_Ginfes");
                        sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiouPkey, false);
                        sp.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.VarChar, docNumb, false);
                        sp.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacao, false);
                        sp.Adicionar_Parametro("@fiou_nfe_xml", SqlDbType.VarChar, doc.ToString(), false);
                        sp.Adicionar_Parametro("@fiou_nfe_xml_filename", SqlDbType.VarChar, Path.GetFileName(filePath), false);
                        sp.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, codigoVerificacao, false);
                        sp.Adicionar_Parametro("@fiou_nfe_protocolo_datetime", SqlDbType.DateTime, dhEmissaoDate == null ? DBNull.Value : (object)dhEmissaoDate, false);
                        // Only the GINFES authorization sends @fiou_stat, with the fixed value
                        // "4". Unlike TIPLAN and DSF_v203, it sends no @fiex_nfse_url.
                        sp.Adicionar_Parametro("@fiou_stat", SqlDbType.VarChar, "4", false);
                        sp.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, !safenfse_enviar_email, false);
                        sp.Adicionar_Parametro("@fiex_nfse_id", SqlDbType.VarChar, idNfse, false);
                        objConexao.Executar_Stored_Procedure(sp);

                        BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria.Propagar_Numero_Nota_Fiscal(objConexao, fiouPkey);

                        Adicionar_Informativo(filePath, situacao);
                    }
                    else
                    {
                        // RPS inválido / outros motivos
                        var motivo = ExtrairElementoLocalName(doc, "Mensagem");
                        var acao = ExtrairElementoLocalName(doc, "Correcao");
                        var situacao = (motivo + " (" + acao + ")").Trim(' ', '(', ')');
                        Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, situacao);
                        Adicionar_Informativo(filePath, situacao);
                    }

                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }
        }

        // ----------------------------------------------------------------------
        // Padrão DSF_v203
        // Verifica os arquivos da pasta nfse\Retorno (*-ret-loterps.err, *-ret-loterps.xml, *-loterps.xml)
        // ----------------------------------------------------------------------

        private void Verificar_DSF_v203(CALTARIX.ConexaoSqlClient objConexao, string basePath, string sFilial, string padrao_nfse)
        {
            string searchPath = basePath + "nfse\\";
            string retPath = searchPath + "Retorno\\";
            string logPath = basePath + "ValnoTra_Log\\";

            // 1) Erro de comunicação (retorno inválido)
            foreach (string filePath in Directory.GetFiles(retPath, "*-ret-loterps.err"))
            {
                try
                {
                    var conteudo = File.ReadAllText(filePath).TrimEnd();
                    // The RPS comes from the name as in TIPLAN, and the lookup is restricted to
                    // DSF_v203 series of this branch.
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-ret-loterps.err");
                    int rps; rpsStr = int.TryParse(rpsStr, out rps) ? rps.ToString() : "0";
                    if (rpsStr == "0") { Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, conteudo); continue; }

                    string fiouPkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiouPkey)) { Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, conteudo); continue; }

                    Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, conteudo);
                    Adicionar_Informativo(filePath, conteudo);
                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }

            // 2) Erro de validação/processamento (retorno válido)
            foreach (string filePath in Directory.GetFiles(retPath, "*-ret-loterps.xml"))
            {
                try
                {
                    var conteudo = File.ReadAllText(filePath).TrimEnd();
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-ret-loterps.xml");
                    int rps; rpsStr = int.TryParse(rpsStr, out rps) ? rps.ToString() : "0";
                    if (rpsStr == "0") { Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, conteudo); continue; }

                    string fiouPkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiouPkey)) { Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, conteudo); continue; }

                    // Only the unprefixed closing Protocolo tag is checked here. The XML is parsed
                    // only when that tag is found.
                    if (conteudo.IndexOf("</Protocolo>", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // Validação OK, aguardando processamento
                        var doc = XDocument.Parse(conteudo);
                        var protocolo = ExtrairElementoLocalName(doc, "Protocolo");
                        var dhRecbto = ExtrairElementoLocalName(doc, "DataRecebimento");
                        var dhRecbtoDate = ParseDhRecbto_NFSe(dhRecbto);
                        var situacao = "RPS Nº " + rpsStr + " enviado com sucesso (Protocolo: " + protocolo + "). Consulte a situação do RPS para confirmar emissão da NFS-e";

                        var sp = new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_Envio_Lote_RPS");
                        sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiouPkey, false);
                        sp.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacao, false);
                        sp.Adicionar_Parametro("@fiou_nfe_lote_recibo", SqlDbType.VarChar, protocolo.Trim(), false);
                        sp.Adicionar_Parametro("@fiou_nfe_lote_datetime", SqlDbType.DateTime, dhRecbtoDate == null ? DBNull.Value : (object)dhRecbtoDate, false);
                        objConexao.Executar_Stored_Procedure(sp);

                        Adicionar_Informativo(filePath, situacao);
                    }
                    else
                    {
                        // Erro reportado pela prefeitura no retorno
                        Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, conteudo);
                        Adicionar_Informativo(filePath, conteudo);
                    }

                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }

            // 3) Consulta de Situação do RPS - NFS-e autorizada ou motivo da rejeição
            foreach (string filePath in Directory.GetFiles(retPath, "*-loterps.xml"))
            {
                try
                {
                    var conteudo = File.ReadAllText(filePath).TrimEnd();
                    XDocument doc = XDocument.Parse(conteudo);
                    // As in TIPLAN, this pattern also picks up -ret-loterps.xml names still in the
                    // folder after step 2.
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-loterps.xml");
                    int rps; rpsStr = int.TryParse(rpsStr, out rps) ? rps.ToString() : "0";
                    if (rpsStr == "0") { Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, conteudo); continue; }

                    string fiouPkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiouPkey)) { Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, conteudo); continue; }

                    bool possuiNota = doc.Descendants().Any(e => e.Name.LocalName == "InfNfse");
                    if (possuiNota)
                    {
                        string codigoVerificacao = ExtrairElementoLocalName(doc, "CodigoVerificacao");
                        string linkNota = ExtrairElementoLocalName(doc, "LinkNota");
                        string idNfse = ExtrairIdNfse(doc);
                        string docNumb = ExtrairElementoLocalName(doc, "Numero");
                        string dhEmissao = ExtrairElementoLocalName(doc, "DataEmissao");
                        var dhEmissaoDate = ParseDhRecbto_NFSe(dhEmissao);
                        bool safenfse_enviar_email = clsParametro.Pegar(objConexao, "NFSE_SEND_MAIL", new clsFilial(mySessao)
                        {
                            ID = sFilial
                        }, "").Valor == "1";
                        string situacao = "NFS-e Autorizada. Código de Verificação: " + codigoVerificacao;

                        // Same parameters as the TIPLAN authorization, including @fiex_nfse_url
                        // from LinkNota, but sent to the DSF_v203 procedure.
                        var sp = new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_NFS_e_Autorizada_DSF_v203");
                        sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiouPkey, false);
                        sp.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.VarChar, docNumb, false);
                        sp.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacao, false);
                        sp.Adicionar_Parametro("@fiou_nfe_xml", SqlDbType.VarChar, doc.ToString(), false);
                        sp.Adicionar_Parametro("@fiou_nfe_xml_filename", SqlDbType.VarChar, Path.GetFileName(filePath), false);
                        sp.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, codigoVerificacao, false);
                        sp.Adicionar_Parametro("@fiou_nfe_protocolo_datetime", SqlDbType.DateTime, dhEmissaoDate == null ? DBNull.Value : (object)dhEmissaoDate, false);
                        sp.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, !safenfse_enviar_email, false);
                        sp.Adicionar_Parametro("@fiex_nfse_id", SqlDbType.VarChar, idNfse, false);
                        sp.Adicionar_Parametro("@fiex_nfse_url", SqlDbType.VarChar, linkNota, false);
                        objConexao.Executar_Stored_Procedure(sp);

                        BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria.Propagar_Numero_Nota_Fiscal(objConexao, fiouPkey);

                        Adicionar_Informativo(filePath, situacao);
                    }
                    else
                    {
                        // RPS inválido / outros motivos
                        string motivo = ExtrairElementoLocalName(doc, "Mensagem");
                        string acao = ExtrairElementoLocalName(doc, "Correcao");
                        string situacao = (motivo + " (" + acao + ")").Trim(' ', '(', ')');
                        Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, situacao);
                        Adicionar_Informativo(filePath, situacao);
                    }

                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }
        }

        // ----------------------------------------------------------------------
        // Padrão SIGISWEB
        // Verifica os arquivos da pasta nfse\Retorno (*-ret-loterps.err, *-loterps.xml)
        // ----------------------------------------------------------------------

        private void Verificar_SIGISWEB(CALTARIX.ConexaoSqlClient objConexao, string basePath, string sFilial, string padrao_nfse)
        {
            string searchPath = basePath + "nfse\\";
            string retPath = searchPath + "Retorno\\";
            string logPath = basePath + "ValnoTra_Log\\";

            // 1) Erro de comunicação (retorno inválido)
            foreach (string filePath in Directory.GetFiles(retPath, "*-ret-loterps.err"))
            {
                try
                {
                    string conteudo = File.ReadAllText(filePath).TrimEnd();
                    // SIGISSWEB names place the number between the first "_" and the last two
                    // hyphen-separated parts, so the TIPLAN rule is not used here.
                    string rpsStr = ExtrairRps_SIGISWEB(filePath, "-ret-loterps.err");
                    int rps; rpsStr = int.TryParse(rpsStr, out rps) ? rps.ToString() : "0";
                    if (rpsStr == "0") { Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, conteudo); continue; }

                    string fiouPkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiouPkey)) { Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, conteudo); continue; }

                    Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, conteudo);
                    Adicionar_Informativo(filePath, conteudo);
                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }

            // 2) NFS-e autorizada, erro de validação/processamento ou envio de RPS bem-sucedido (ainda não autorizada)
            foreach (string filePath in Directory.GetFiles(retPath, "*-loterps.xml"))
            {
                try
                {
                    string conteudo = File.ReadAllText(filePath).TrimEnd();
                    XDocument doc = XDocument.Parse(conteudo);
                    // This pattern also matches "-ret-loterps.xml" names, so acceptance, error and
                    // consultation returns all pass through this one loop.
                    string rpsStr = ExtrairRps_SIGISWEB(filePath, "-ret-loterps.xml");
                    int rps; rpsStr = int.TryParse(rpsStr, out rps) ? rps.ToString() : "0";
                    if (rpsStr == "0") rpsStr = ExtrairRps_SIGISWEB(filePath, "-loterps.xml");
                    rpsStr = int.TryParse(rpsStr, out rps) ? rps.ToString() : "0";
                    // Only after both attempts does the file count as having no RPS number.
                    if (rpsStr == "0") { Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, conteudo); continue; }

                    string fiouPkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiouPkey)) { Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, conteudo); continue; }

                    // A raw, case-insensitive text test for a notafiscal element decides the
                    // branch; the XML is already parsed, but that parse is not used for this test.
                    bool possuiNota = conteudo.IndexOf("<notafiscal", StringComparison.OrdinalIgnoreCase) >= 0;
                    if (possuiNota)
                    {
                        // Descendants with a plain name matches only elements with no namespace,
                        // unlike the local-name helpers used by the other standards. A missing
                        // element gives "".
                        string codigoVerificacao = doc.Descendants("codigo").FirstOrDefault()?.Value?.Trim() ?? "";
                        string docNumb = doc.Descendants("numero_nf").FirstOrDefault()?.Value?.Trim() ?? "";
                        bool safenfse_enviar_email = clsParametro.Pegar(objConexao, "NFSE_SEND_MAIL", new clsFilial(mySessao)
                        {
                            ID = sFilial
                        }, "").Valor == "1";
                        string situacao = "NFS-e Autorizada. Código de Verificação: " + codigoVerificacao;

                        var sp = new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_NFS_e_Autorizada_SIGISWEB");
                        sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiouPkey, false);
                        sp.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.VarChar, docNumb, false);
                        sp.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacao, false);
                        sp.Adicionar_Parametro("@fiou_nfe_xml", SqlDbType.VarChar, doc.ToString(), false);
                        sp.Adicionar_Parametro("@fiou_nfe_xml_filename", SqlDbType.VarChar, Path.GetFileName(filePath), false);
                        sp.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, codigoVerificacao, false);
                        sp.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, !safenfse_enviar_email, false);
                        // Only this procedure receives @fiou_nfe_danfe, always false. No protocol
                        // date or NFS-e id is sent for SIGISSWEB.
                        sp.Adicionar_Parametro("@fiou_nfe_danfe", SqlDbType.Bit, false, false);
                        objConexao.Executar_Stored_Procedure(sp);

                        BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria.Propagar_Numero_Nota_Fiscal(objConexao, fiouPkey);

                        Adicionar_Informativo(filePath, situacao);
                    }
                    else
                    {
                        // Erro reportado no retorno ou só o resultado do envio do RPS, em <string>...</string>
                        string situacao = conteudo.Replace("<string>", "").Replace("</string>", "").Trim();
                        Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, situacao);
                        Adicionar_Informativo(filePath, situacao);
                    }

                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }
        }

        // ----------------------------------------------------------------------
        // Padrão NACIONAL (Sistema Nacional NFS-e)
        // Verifica os arquivos da pasta nfse\Retorno:
        //    *-ret-loterps.err (erro em texto), *-ret-loterps.xml e *-sitnfse.xml (NFS-e),
        //    *-sitnfserps.xml (chave de acesso), *-cannfse.xml (cancelamento) e
        //    *-nfsepdf.err / *-nfsepdf.xml (DANFSe em PDF)
        // ----------------------------------------------------------------------

        private void Verificar_Nacional(CALTARIX.ConexaoSqlClient objConexao, string basePath, string sFilial)
        {
            // Unlike the other standards, the NACIONAL handlers do not receive the standard as a
            // parameter, and documents are found through BuscarFiouPkey_Nacional.
            string searchPath = basePath + "nfse\\";
            string retPath = searchPath + "Retorno\\";
            string logPath = basePath + "ValnoTra_Log\\";

            // 1) Erro de comunicação (texto)
            foreach (string filePath in Directory.GetFiles(retPath, "*-ret-loterps.err"))
                Processar_Erro_Texto_Nacional(objConexao, filePath, logPath, sFilial);

            // 2) Envio / consulta da NFS-e
            foreach (string filePath in Directory.GetFiles(retPath, "*-ret-loterps.xml"))
                Processar_NFSe_Nacional(objConexao, filePath, logPath, sFilial);

            // 2.1) Consulta da NFS-e
            foreach (string filePath in Directory.GetFiles(retPath, "*-sitnfse.xml"))
                Processar_NFSe_Nacional(objConexao, filePath, logPath, sFilial);

            // 3) Consulta da chave de acesso
            foreach (string filePath in Directory.GetFiles(retPath, "*-sitnfserps.xml"))
                Processar_Chave_Acesso_Nacional(objConexao, filePath, logPath, sFilial);

            // 4) Cancelamento
            foreach (string filePath in Directory.GetFiles(retPath, "*-cannfse.xml"))
                Processar_Cancelamento_Nacional(objConexao, filePath, logPath, sFilial);

            // 5) DANFSe em PDF
            foreach (string filePath in Directory.GetFiles(retPath, "*-nfsepdf.err"))
                Processar_Erro_Texto_Nacional(objConexao, filePath, logPath, sFilial);
            // PDF files are handled last. Their error files share the plain-text handler used for
            // batch errors.
            foreach (string filePath in Directory.GetFiles(retPath, "*-nfsepdf.xml"))
                Processar_PDF_Nacional(objConexao, filePath, logPath, sFilial);
        }

        /// <summary>
        /// Finds the document first and only then checks for errors, so an error return is still
        /// recorded on its document instead of being treated as unmatched.
        /// </summary>
        private void Processar_NFSe_Nacional(CALTARIX.ConexaoSqlClient objConexao, string filePath, string sLogPath, string sFilial)
        {
            try
            {
                string conteudo = File.ReadAllText(filePath).TrimEnd();
                XDocument doc = XDocument.Parse(conteudo);

                // The first infNFSe element that has child elements is used, so an empty element
                // with the same name is skipped.
                XElement infNFSe = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "infNFSe" && e.HasElements);
                string cStat = ExtrairFilhoLocalName(infNFSe, "cStat");
                // The access key comes from the Id attribute of infNFSe, cleaned and cut to at
                // most 50 characters.
                string chaveAcesso = infNFSe == null ? "" : ExtrairChave_Nacional(infNFSe.Attribute("Id")?.Value);
                string fiouPkey = BuscarFiouPkey_Nacional(objConexao, doc, filePath, sFilial, chaveAcesso);
                if (string.IsNullOrEmpty(fiouPkey)) { Informar_Retorno_Sem_Nota_Nacional(filePath, sLogPath, Mensagem_Erro_Nacional(doc, conteudo)); return; }

                // The return is treated as an error when it has erro blocks, has no infNFSe, or
                // has a cStat other than "100". A missing cStat is accepted.
                if (Possui_Erro_Nacional(doc) || infNFSe == null || (!cStat.IsNullOrWhiteSpace() && cStat != "100"))
                {
                    string situacao = Mensagem_Erro_Nacional(doc, conteudo);
                    Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, situacao);
                    Adicionar_Informativo(filePath, situacao);
                    MoverParaLog(filePath, sLogPath);
                    return;
                }

                string nNFSe = ExtrairFilhoLocalName(infNFSe, "nNFSe");
                string nDFSe = ExtrairFilhoLocalName(infNFSe, "nDFSe");
                var dhRecbtoDate = ParseDhRecbto_NFSe(ExtrairFilhoLocalName(infNFSe, "dhProc"));
                bool safenfse_enviar_email = clsParametro.Pegar(objConexao, "NFSE_SEND_MAIL", new clsFilial(mySessao)
                {
                    ID = sFilial
                }, "").Valor == "1";
                string situacaoAutorizada = "NFS-e Nº " + nNFSe + " Autorizada. Chave de Acesso: " + chaveAcesso;
                // Example: "NFS-e Nº 15 Autorizada. Chave de Acesso: K (Nº DF-e: 9)". The part in
                // parentheses appears only when nDFSe is present.
                if (!nDFSe.IsNullOrWhiteSpace()) situacaoAutorizada += " (Nº DF-e: " + nDFSe + ")";
                // The stored file name becomes the key plus "-nfse.xml" when a key exists, and
                // otherwise the name of the return file.
                string nome = chaveAcesso.IsNullOrWhiteSpace() ? Path.GetFileName(filePath) : chaveAcesso + "-nfse.xml";

                var sp = new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_NFS_e_Autorizada_Nacional");
                sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiouPkey, false);
                sp.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.VarChar, nNFSe, false);
                sp.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacaoAutorizada, false);
                sp.Adicionar_Parametro("@fiou_nfe_xml", SqlDbType.VarChar, doc.ToString(), false);
                sp.Adicionar_Parametro("@fiou_nfe_xml_filename", SqlDbType.VarChar, nome, false);
                // The access key is sent as the protocol. BuscarFiouPkey_Nacional later searches
                // fiou_nfe_protocolo for a key when no DPS number matches.
                sp.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, chaveAcesso, false);
                sp.Adicionar_Parametro("@fiou_nfe_protocolo_datetime", SqlDbType.DateTime, dhRecbtoDate == null ? DBNull.Value : (object)dhRecbtoDate, false);
                sp.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, !safenfse_enviar_email, false);
                objConexao.Executar_Stored_Procedure(sp);

                BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria.Propagar_Numero_Nota_Fiscal(objConexao, fiouPkey);

                Adicionar_Informativo(filePath, situacaoAutorizada);
                MoverParaLog(filePath, sLogPath);
            }
            catch { }
        }

        private void Processar_Chave_Acesso_Nacional(CALTARIX.ConexaoSqlClient objConexao, string filePath, string sLogPath, string sFilial)
        {
            try
            {
                string conteudo = File.ReadAllText(filePath).TrimEnd();
                XDocument doc = XDocument.Parse(conteudo);

                // The key is read from the first chaveAcesso element anywhere in the document. An
                // empty key after cleaning is treated as an error below.
                string chaveAcesso = ExtrairChave_Nacional(ExtrairElementoLocalName(doc, "chaveAcesso"));
                string fiouPkey = BuscarFiouPkey_Nacional(objConexao, doc, filePath, sFilial, chaveAcesso);
                if (string.IsNullOrEmpty(fiouPkey)) { Informar_Retorno_Sem_Nota_Nacional(filePath, sLogPath, Mensagem_Erro_Nacional(doc, conteudo)); return; }

                if (chaveAcesso.IsNullOrWhiteSpace())
                {
                    string situacao = Mensagem_Erro_Nacional(doc, conteudo);
                    Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, situacao);
                    Adicionar_Informativo(filePath, situacao);
                    MoverParaLog(filePath, sLogPath);
                    return;
                }

                // The key is recorded, but the XML is not imported here; the status tells the user
                // to run the NFS-e query next.
                string situacaoChave = "NFS-e localizada (Chave de Acesso: " + chaveAcesso + "). Consulte a NFS-e para importar o XML";

                var sp = new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_Chave_Acesso_Nacional");
                sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiouPkey, false);
                sp.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacaoChave, false);
                sp.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, chaveAcesso, false);
                objConexao.Executar_Stored_Procedure(sp);

                Adicionar_Informativo(filePath, situacaoChave);
                MoverParaLog(filePath, sLogPath);
            }
            catch { }
        }

        private void Processar_Cancelamento_Nacional(CALTARIX.ConexaoSqlClient objConexao, string filePath, string sLogPath, string sFilial)
        {
            try
            {
                string conteudo = File.ReadAllText(filePath).TrimEnd();
                XDocument doc = XDocument.Parse(conteudo);

                // A cancellation counts as registered only when an infEvento element with children
                // exists. The chNFSe key is used only for the document lookup.
                XElement infEvento = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "infEvento" && e.HasElements);
                string chaveAcesso = ExtrairChave_Nacional(ExtrairElementoLocalName(doc, "chNFSe"));
                string fiouPkey = BuscarFiouPkey_Nacional(objConexao, doc, filePath, sFilial, chaveAcesso);
                if (string.IsNullOrEmpty(fiouPkey)) { Informar_Retorno_Sem_Nota_Nacional(filePath, sLogPath, Mensagem_Erro_Nacional(doc, conteudo)); return; }

                if (infEvento == null)
                {
                    string situacao = Mensagem_Erro_Nacional(doc, conteudo);
                    Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, situacao);
                    Adicionar_Informativo(filePath, situacao);
                    MoverParaLog(filePath, sLogPath);
                    return;
                }

                string idEvento = infEvento.Attribute("Id")?.Value?.Trim() ?? "";
                string nSeqEvento = ExtrairFilhoLocalName(infEvento, "nSeqEvento");
                var dhRecbtoDate = ParseDhRecbto_NFSe(ExtrairFilhoLocalName(infEvento, "dhProc"));
                string xDesc = ExtrairElementoLocalName(doc, "xDesc");
                // The cancellation protocol is the part of the event Id after the 50-character
                // key, or nSeqEvento when the cleaned Id is not longer than 50 characters.
                string protocoloCancel = ExtrairTipo_Seq_Evento_Nacional(idEvento, nSeqEvento);
                // With xDesc "Cancelamento", the status reads "Cancelamento registrado. Evento:
                // <Id>"; without it, a fixed cancellation text is used.
                string situacaoCancel = xDesc.IsNullOrWhiteSpace() ? "NFS-e Cancelada. Evento: " + idEvento : xDesc + " registrado. Evento: " + idEvento;

                var sp = new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_Cancelamento_Nacional");
                sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiouPkey, false);
                sp.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacaoCancel, false);
                sp.Adicionar_Parametro("@fiou_nfe_canc_protocolo", SqlDbType.VarChar, protocoloCancel, false);
                sp.Adicionar_Parametro("@fiou_nfe_canc_datetime", SqlDbType.DateTime, dhRecbtoDate == null ? DBNull.Value : (object)dhRecbtoDate, false);
                objConexao.Executar_Stored_Procedure(sp);

                Adicionar_Informativo(filePath, situacaoCancel);
                MoverParaLog(filePath, sLogPath);
            }
            catch { }
        }

        // DANFSe em PDF: sem erro no retorno, vira informativo sem documento; com erro, grava a
        // mensagem no documento encontrado
        private void Processar_PDF_Nacional(CALTARIX.ConexaoSqlClient objConexao, string filePath, string sLogPath, string sFilial)
        {
            try
            {
                string conteudo = File.ReadAllText(filePath).TrimEnd();
                XDocument doc = XDocument.Parse(conteudo);

                // A return whose root element is <string> counts as an error, as does any erro
                // block; anything else counts as the expected PDF return.
                bool possuiErro = Possui_Erro_Nacional(doc) || (doc.Root != null && Eh_LocalName(doc.Root, "string"));
                if (!possuiErro)
                {
                    // A successful PDF return is not written to any document. It becomes an
                    // informative without a document, with the whole content as its text.
                    Adicionar_Informativo(filePath, conteudo, false);
                    MoverParaLog(filePath, sLogPath);
                    return;
                }

                string situacao = Mensagem_Erro_Nacional(doc, conteudo);
                // Lookup runs only on the error path, with the key taken from any chaveAcesso
                // element in the return.
                string fiouPkey = BuscarFiouPkey_Nacional(objConexao, doc, filePath, sFilial, ExtrairChave_Nacional(ExtrairElementoLocalName(doc, "chaveAcesso")));
                if (string.IsNullOrEmpty(fiouPkey)) { Informar_Retorno_Sem_Nota_Nacional(filePath, sLogPath, situacao); return; }

                Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, situacao);
                Adicionar_Informativo(filePath, situacao);
                MoverParaLog(filePath, sLogPath);
            }
            catch { }
        }

        // Erro em texto: o documento é localizado pelo número no nome do arquivo
        private void Processar_Erro_Texto_Nacional(CALTARIX.ConexaoSqlClient objConexao, string filePath, string sLogPath, string sFilial)
        {
            try
            {
                string conteudo = File.ReadAllText(filePath).TrimEnd();
                // There is no XML, so the idDPS steps are skipped and no key is passed. Only the
                // number in the file name can find the document.
                string fiouPkey = BuscarFiouPkey_Nacional(objConexao, null, filePath, sFilial, string.Empty);
                if (string.IsNullOrEmpty(fiouPkey)) { Informar_Retorno_Sem_Nota_Nacional(filePath, sLogPath, conteudo); return; }

                Gravar_Situacao_Por_FiouPkey(objConexao, fiouPkey, conteudo);
                Adicionar_Informativo(filePath, conteudo);
                MoverParaLog(filePath, sLogPath);
            }
            catch { }
        }

        // Documento do padrão NACIONAL a que o arquivo se refere, procurado nesta ordem:
        //  1) idDPS do XML;
        //  2) número da DPS (do idDPS e do nome do arquivo) como número de RPS;
        //  3) chave de acesso gravada em fiou_nfe_protocolo.
        private string BuscarFiouPkey_Nacional(CALTARIX.ConexaoSqlClient objConexao, XDocument doc, string filePath, string sFilial, string chaveAcesso)
        {
            // A null doc, used for the text error files, skips the idDPS lookup.
            string idDPS = doc == null ? string.Empty : ExtrairElementoLocalName(doc, "idDPS");
            string fiouPkey = BuscarFiouPkey_Por_IdDPS(objConexao, idDPS, sFilial);
            if (!string.IsNullOrEmpty(fiouPkey)) return fiouPkey;

            // Both candidates are tried in order, and "0" is skipped. An idDPS ending in
            // 000000000000045 and a file "dps_000045-sitnfse.xml" both give "45".
            foreach (string rpsStr in new[] { ExtrairNumero_DPS(idDPS), ExtrairRps_Nacional(filePath) })
            {
                if (rpsStr == "0") continue;
                fiouPkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, cntPadrao_Nacional);
                if (!string.IsNullOrEmpty(fiouPkey)) return fiouPkey;
            }

            // The last resort, used only when a key was passed. It matches the value this class
            // sends as @fiou_nfe_protocolo for NACIONAL documents.
            if (chaveAcesso.IsNullOrWhiteSpace()) return string.Empty;
            return objConexao.Pegar_Campo(
                "SELECT fiou_pkey " +
                "FROM Fiscal_Document_Out " +
                "INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey AND seri_padrao_nfse = 'NACIONAL' " +
                "WHERE fiou_nfe_protocolo = '" + Texto_Sql(chaveAcesso) + "' " +
                "AND fiou_site = '" + Texto_Sql(sFilial) + "'", null).ToString();
        }

        // Documento da filial com o idDPS informado, em série do padrão NACIONAL
        private string BuscarFiouPkey_Por_IdDPS(CALTARIX.ConexaoSqlClient objConexao, string idDPS, string sFilial)
        {
            // A blank idDPS returns an empty string without running a query, and the caller moves
            // on to the RPS candidates.
            if (idDPS.IsNullOrWhiteSpace()) return string.Empty;
            return objConexao.Pegar_Campo(
                "SELECT fiex_fiou_fkey " +
                "FROM Fiscal_Document_Out_ex " +
                "INNER JOIN Fiscal_Document_Out ON fiex_fiou_fkey = fiou_pkey " +
                "INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey AND seri_padrao_nfse = 'NACIONAL' " +
                "WHERE fiex_nfse_IdDPS = '" + Texto_Sql(idDPS.Trim()) + "' " +
                "AND fiou_site = '" + Texto_Sql(sFilial) + "'", null).ToString();
        }

        // Número da DPS: últimos 15 dígitos do idDPS
        private static string ExtrairNumero_DPS(string idDPS)
        {
            string apenasNumeros = SomenteNumeros(idDPS);
            // An idDPS with fewer than 15 digits gives "0", so only the file-name candidate can
            // then find a document by number.
            if (apenasNumeros.Length < 15) return "0";
            // The last 15 digits must fit in an int. "000000000000123" gives "123", while a value
            // above 2147483647 fails to parse and gives "0".
            int numero; return (int.TryParse(apenasNumeros.Substring(apenasNumeros.Length - 15), out numero) ? numero : 0).ToString();
        }

        private void Informar_Retorno_Sem_Nota_Nacional(string filePath, string sLogPath, string mensagem)
        {
            string rps = ExtrairRps_Nacional(filePath);
            // NACIONAL returns are labelled as DPS in the message. The same "0" rule marks a name
            // without a number.
            string referencia = rps == "0" ? "sem nº de DPS no nome do arquivo" : "DPS Nº " + rps;
            Informar_Retorno_Sem_Nota(filePath, sLogPath, referencia, mensagem);
        }

        // Número da DPS a partir do nome do arquivo: parte antes do primeiro "-", depois do "_"
        // (ou os últimos seis caracteres), apenas os dígitos
        private static string ExtrairRps_Nacional(string filePath)
        {
            string nomeSemExt = Path.GetFileNameWithoutExtension(filePath);
            int ind = nomeSemExt.IndexOf('-');
            if (ind > 0) nomeSemExt = nomeSemExt.Substring(0, ind);
            int indUnderscore = nomeSemExt.IndexOf('_');
            // Example: "dps_000321-sitnfse" is cut at the first hyphen to "dps_000321", and the
            // text after "_" gives "000321". "0001234567-ret-loterps" has no underscore, so its
            // last six characters give "234567".
            string doisDigitosFinais = indUnderscore >= 0 ? nomeSemExt.Substring(indUnderscore + 1) : nomeSemExt.Length >= 6 ? nomeSemExt.Substring(nomeSemExt.Length - 6) : nomeSemExt;
            string apenasNumeros = SomenteNumeros(doisDigitosFinais);
            // The int round trip drops leading zeros. More than ten digits after the underscore
            // fail to parse and give "0".
            int rps; return (int.TryParse(apenasNumeros, out rps) ? rps : 0).ToString();
        }

        // Chave de acesso limpa, limitada a 50 caracteres
        private static string ExtrairChave_Nacional(string valor)
        {
            string limpo = CALTARIX.Funcoes.Documentos.Limpar_Chave_Acesso(valor);
            // A cleaned value longer than 50 characters is cut to its first 50. Shorter values,
            // including "", pass through unchanged.
            return limpo.Length > 50 ? limpo.Substring(0, 50) : limpo;
        }

        // Parte do Id do evento após a chave de acesso (50 posições); sem ela, o nSeqEvento
        private static string ExtrairTipo_Seq_Evento_Nacional(string idEvento, string nSeqEvento)
        {
            string limpo = CALTARIX.Funcoes.Documentos.Limpar_Chave_Acesso(idEvento);
            return limpo.Length > 50 ? limpo.Substring(50) : nSeqEvento;
        }

        private static bool Possui_Erro_Nacional(XDocument doc) => Blocos_Erro_Nacional(doc).Count > 0;

        /// <summary>
        /// Collects elements named erro or erros, case-insensitively, that have no erro child. An
        /// erros wrapper holding erro items yields only the items, while an erros without erro
        /// children counts as one block itself.
        /// </summary>
        private static List<XElement> Blocos_Erro_Nacional(XDocument doc) => doc.Descendants().Where(e => Eh_LocalName(e, "erro") || Eh_LocalName(e, "erros")).Where(e => !e.Elements().Any(f => Eh_LocalName(f, "erro"))).ToList();

        // Mensagem de erro do XML do retorno: um ou mais itens <erro><codigo/><descricao/><complemento/></erro>,
        // um texto simples em <string> ou, por fim, o conteúdo inteiro
        private static string Mensagem_Erro_Nacional(XDocument doc, string conteudo)
        {
            // Works on the same blocks Possui_Erro_Nacional checks, so the message and the error
            // decision always agree.
            var erros = Blocos_Erro_Nacional(doc);
            if (erros.Count == 0)
            {
                // A plain <string> root returns its trimmed text. Any other error-free document
                // returns the whole file content.
                if (doc.Root != null && Eh_LocalName(doc.Root, "string")) return doc.Root.Value.Trim();
                return conteudo;
            }

            var sb = new StringBuilder();
            foreach (var erro in erros)
            {
                var codigo = ExtrairFilhoLocalName(erro, "codigo");
                var descricao = ExtrairFilhoLocalName(erro, "descricao");
                var complemento = ExtrairFilhoLocalName(erro, "complemento");
                // Example: codigo "E1" with descricao "X" gives "E1 - X". With no codigo, " - X"
                // is trimmed to "X", and a complemento "Y" gives "X (Y)".
                var item = (codigo + " - " + descricao).Trim(' ', '-');
                if (!complemento.IsNullOrWhiteSpace()) item = item + " (" + complemento + ")";
                // A block with none of the three children falls back to all of its text. Items are
                // joined with " | ".
                if (item.IsNullOrWhiteSpace()) item = erro.Value.Trim();
                if (sb.Length > 0) sb.Append(" | ");
                sb.Append(item);
            }
            return sb.ToString();
        }

        // ----------------------------------------------------------------------
        // Registro em informativo (mensagem da tela)
        // ----------------------------------------------------------------------

        public void Adicionar_Informativo(string arquivo, string mensagem)
        {
            // Files that were matched to a document use this overload.
            Adicionar_Informativo(arquivo, mensagem, true);
        }

        // vinculado_a_documento = false: o arquivo de retorno não foi reconhecido como de nenhum
        // documento do sistema e também fica na lista de informativos sem documento
        public void Adicionar_Informativo(string arquivo, string mensagem, bool vinculado_a_documento)
        {
            if (myInformativos == null)
                myInformativos = new List<DFe_Retorno.ItemInformativo>();

            var item = new DFe_Retorno.ItemInformativo();
            // The time stamp is the local time at which the message is added, not the time the
            // file was written.
            item.GridCol_Data_Hora = DateTime.Now;
            item.GridCol_Arquivo = arquivo;
            item.GridCol_Detalhes = mensagem;
            myInformativos.Add(item);

            if (!vinculado_a_documento)
            {
                if (myInformativos_Sem_Documento == null)
                    myInformativos_Sem_Documento = new List<DFe_Retorno.ItemInformativo>();

                myInformativos_Sem_Documento.Add(item);
            }

            // Both events are raised synchronously inside every call, so slow handlers delay the
            // scan. The list passed is the live instance that the scan keeps appending to.
            CALTARIX_Atualizou_Informativo?.Invoke(this, new DFe_Retorno.DFe_Retorno_DFeInformativo_EventArgs
            {
                Informativos = myInformativos
            });

            // Last() is the item just added, because this method is the only one in the class that
            // appends to myInformativos.
            CALTARIX_Adicionou_Informativo?.Invoke(this, new DFe_Retorno.DFe_Retorno_DFeAddInformativo_EventArgs
            {
                Informativo = myInformativos.Last()
            });
        }

        // ----------------------------------------------------------------------
        // Helpers XML (local-name para ignorar namespaces dos XMLs)
        // ----------------------------------------------------------------------

        private static bool Eh_LocalName(XElement el, string localName) => string.Equals(el?.Name.LocalName, localName, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// The first match in document order wins, whatever its namespace prefix or letter case. A
        /// missing element gives "".
        /// </summary>
        private static string ExtrairElementoLocalName(XDocument doc, string localName) => doc.Descendants().FirstOrDefault(e => Eh_LocalName(e, localName))?.Value?.Trim() ?? "";

        /// <summary>
        /// Searches only direct children of el. A null el, such as a missing infNFSe, gives ""
        /// instead of throwing.
        /// </summary>
        private static string ExtrairFilhoLocalName(XElement el, string localName) => el?.Elements().FirstOrDefault(e => Eh_LocalName(e, localName))?.Value?.Trim() ?? "";

        // Id da NFS-e: atributo Id da tag InfNfse ou, na falta dele, o texto após "Id=\"" no XML da tag
        private static string ExtrairIdNfse(XDocument doc)
        {
            XElement infNfse = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "InfNfse");
            if (infNfse == null) return "";

            // Attribute("Id") is case-sensitive, while the text search below ignores case, so an
            // attribute spelled "id" is found only by the text search.
            string idAttr = infNfse.Attribute("Id")?.Value?.Trim() ?? "";
            if (!string.IsNullOrEmpty(idAttr)) return idAttr;

            string rawXml = infNfse.ToString();
            int ini = rawXml.IndexOf("Id=\"", StringComparison.OrdinalIgnoreCase);
            if (ini < 0) return "";
            ini += 4; // pula "Id=\""
            // At most 11 characters after Id=" are taken, then quotes and ">" are removed. For
            // Id="AB12", the slice AB12"><... becomes AB12<, followed by whatever remains of the
            // 11 characters.
            return rawXml.Substring(ini, Math.Min(11, rawXml.Length - ini)).Replace("\"", "").Replace(">", "").Trim();
        }

        // Converte a data/hora do retorno (com "T" e fuso horário opcionais) para DateTime
        private static DateTime? ParseDhRecbto_NFSe(string valor)
        {
            if (string.IsNullOrWhiteSpace(valor)) return null;

            // Every "T" is replaced, which is meant to turn the ISO separator into a space.
            valor = valor.Replace("T", " ");
            // Only an offset beginning with "-", six characters long such as "-03:00", is removed.
            // Other offsets are left for DateTime.TryParse.
            if (valor.Length >= 6 && valor[valor.Length - 6] == '-') valor = valor.Substring(0, valor.Length - 6);
            DateTime dt;
            // A 22-character value that does not parse, such as one with two fractional digits in
            // an unsupported format, is cut to its first 19 characters (date and time to the
            // second).
            if (valor.Length == 22 && !DateTime.TryParse(valor, out dt)) valor = valor.Substring(0, 19);
            // The result uses the current culture's parsing rules. Anything still unparseable
            // gives null, and the callers then send DBNull.
            return DateTime.TryParse(valor, out dt) ? (DateTime?)dt : null;
        }

        /// <summary>
        /// Removes every non-digit character. Null becomes "", so callers can test the length
        /// without checking for null.
        /// </summary>
        private static string SomenteNumeros(string valor) => System.Text.RegularExpressions.Regex.Replace(valor ?? string.Empty, @"\D", "");

        // ----------------------------------------------------------------------
        // Move um arquivo de retorno de NFS-e para a pasta de log
        // ----------------------------------------------------------------------
        private static void MoverParaLog(string filePath, string logPath)
        {
            // The file keeps its name in the log folder, so a later return with the same name
            // replaces the older copy.
            string destPath = Path.Combine(logPath, Path.GetFileName(filePath));
            // The old copy is deleted first because File.Copy without overwrite would fail if the
            // destination already exists.
            try { File.Delete(destPath); } catch { }
            // The source is deleted only after the copy succeeded. Each step's exception is
            // swallowed, so the caller never sees a move failure.
            try { Directory.CreateDirectory(logPath); File.Copy(filePath, destPath); File.Delete(filePath); } catch { }
        }
        /// <summary>
        /// Event data for CALTARIX_Varredura_Concluida, holding a list of file paths.
        /// </summary>
        public class DFe_Retorno_NFe_Concluido_EventArgs : EventArgs
        {
            public List<string> Arquivos_Processados { get; set; }
        }
    }
}
