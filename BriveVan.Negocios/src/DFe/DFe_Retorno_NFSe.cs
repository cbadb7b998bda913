/*
 * Matches the NFS-e answer files found in each branch's nfse\Retorno folder to outgoing fiscal
 * documents and records the outcome through stored procedures. The constructor finds the branches
 * that have NFE_UNINFE_PATH set and reads the one active NFS-e pattern of each from Fiscal_Series.
 * Verificar_Retorno then walks those branches and hands each folder to the handler for its
 * pattern. Each handler reads the RPS or DPS number from the file name (the Nacional handlers also
 * try idDPS and the access key), finds fiou_pkey, writes a situation or an authorization, adds an
 * informativo and moves the file to ValnoTra_Log. Files still in the folder after the handler are
 * reported as unrecognized and moved, except .err files whose processing threw, which stay for the
 * next scan.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;

namespace BriveVan.Negocios.DFe
{
    /// <summary>
    /// Scans each branch's NFS-e return folder and matches every answer file to an issued invoice.
    /// The match is by RPS or DPS number, or by access key for the national pattern. It then
    /// records the outcome and moves the file to ValnoTra_Log. Each branch is read in exactly
    /// one pattern, chosen in the constructor.
    /// </summary>
    public class DFe_Retorno_NFSe : ClasseBaseNegocios
    {
        #region Constantes

        /// <summary>
        /// Pattern names as stored in seri_padrao_nfse. The switch in Verificar_Retorno and the
        /// series filter in BuscarFiouPkey_PorRps compare against these exact spellings, including
        /// the mixed case of DSF_v203.
        /// </summary>
        private const string cntPadrao_GINFES = "GINFES";
        private const string cntPadrao_TIPLAN = "TIPLAN";
        private const string cntPadrao_DSF_v203 = "DSF_v203";
        private const string cntPadrao_CHAPECO = "CHAPECO";
        private const string cntPadrao_SIGISSWEB_VALINHOS = "SIGISSWEB_VALINHOS";
        private const string cntPadrao_Nacional = "NACIONAL";
        private const string cntPadrao_SONNER = "SONNER";
        /// <summary>
        /// Reference text for the "no matching document" informativo when the number taken from the
        /// file name comes out as 0, meaning no usable digits were found.
        /// </summary>
        private const string cntSem_RPS = "sem nº de RPS no nome do arquivo";

        // Padrões de NFS-e reconhecidos pela varredura (seri_padrao_nfse)
        private static readonly string[] cntPadroes_Suportados = new string[] { cntPadrao_GINFES, cntPadrao_TIPLAN, cntPadrao_DSF_v203, cntPadrao_CHAPECO, cntPadrao_SIGISSWEB_VALINHOS, cntPadrao_Nacional, cntPadrao_SONNER };

        #endregion

        #region Propriedades privadas

        /// <summary>
        /// Branches accepted by the constructor: base and return folders exist and exactly one
        /// supported pattern is active. They are kept in the order the settings query returned
        /// them, and Verificar_Retorno scans them in that order.
        /// </summary>
        private readonly List<string> myFiliais;

        // Filtro opcional de filiais para a varredura (null = todas as filiais)
        private readonly DFe_Pastas_Filtro myFiltro;

        // Padrão de NFS-e ativo por filial (Fiscal_Series.seri_padrao_nfse), carregado no construtor
        private readonly Dictionary<string, string> myPadrao_Por_Filial;

        // Filiais com mais de um padrão de NFS-e ativo — a varredura não pode processar
        // essas filiais, pois não sabe em qual layout interpretar os arquivos da pasta única da filial
        private readonly List<string> myFiliais_Padrao_Ambiguo;

        // Informativos de retorno da varredura
        private List<DFe_Retorno.ItemInformativo> myInformativos;

        // Informativos que não foram vinculados a um documento fiscal
        private List<DFe_Retorno.ItemInformativo> myInformativos_Sem_Documento;

        private List<string> myArquivos_Processados;

        // Arquivos cuja leitura falhou nesta varredura: ficam na pasta para nova leitura
        private readonly List<string> myArquivos_Com_Erro = new List<string>();

        #endregion

        #region Propriedades públicas

        /// <summary>Indica se existe NFS-e configurada (pelo menos uma filial com padrão de NFS-e ativo)</summary>
        public bool Possui_NFSe_Configurada
        {
            // True when at least one branch passed every constructor check. Branches skipped as
            // ambiguous are not counted.
            get { return (myPadrao_Por_Filial.Count > 0); }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Raised by Adicionar_Informativo after every addition, carrying the whole informativo
        /// list (the same list object this class keeps filling).
        /// </summary>
        public event EventHandler<DFe_Retorno.DFe_Retorno_DFeInformativo_EventArgs> CALTARIX_Atualizou_Informativo;

        /// <summary>
        /// Raised right after CALTARIX_Atualizou_Informativo, carrying only the item just added.
        /// </summary>
        public event EventHandler<DFe_Retorno.DFe_Retorno_DFeAddInformativo_EventArgs> CALTARIX_Adicionou_Informativo;

        public event EventHandler<DFe_Retorno_NFe_Concluido_EventArgs> CALTARIX_Varredura_Concluida;

        public class DFe_Retorno_NFe_Concluido_EventArgs : EventArgs
        {
            public List<string> Arquivos_Processados { get; set; }
        }

        #endregion

        #region Propriedades (grid de informativos)

        /// <summary>Informativos de retorno da varredura — vide Adicionar_Informativo</summary>
        public List<DFe_Retorno.ItemInformativo> Informativos
        {
            // Null until the first call to Adicionar_Informativo, because the list is created
            // lazily there; a scan that adds nothing leaves it null.
            get { return myInformativos; }
        }

        /// <summary>Informativos sem documento fiscal vinculado</summary>
        public List<DFe_Retorno.ItemInformativo> Informativos_Sem_Documento
        {
            // Null until the first informativo added with vinculado_a_documento = false. It holds
            // the same item objects that are also in Informativos.
            get { return myInformativos_Sem_Documento; }
        }

        #endregion

        #region Construtor

        /// <summary>
        /// Passing a null filter makes every branch with a configured path a candidate.
        /// </summary>
        public DFe_Retorno_NFSe(string sID_Sessao, string sString_Conexao)
            : this(sID_Sessao, sString_Conexao, null)
        {
        }

        /// <summary>
        /// Opens its own connection and closes it before returning. No catch is present, so a
        /// failing query propagates to the caller and the object is not built.
        /// </summary>
        public DFe_Retorno_NFSe(string sID_Sessao, string sString_Conexao, DFe_Pastas_Filtro filtro)
            : base(sID_Sessao, sString_Conexao)
        {
            // Collections are created before the try so that, after a failure partway through, no
            // field is left null.
            myFiliais = new List<string>();
            myFiltro = filtro;
            myPadrao_Por_Filial = new Dictionary<string, string>();
            myFiliais_Padrao_Ambiguo = new List<string>();
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(sString_Conexao);

                StringBuilder strSQL = new StringBuilder();
                // One row per branch whose NFE_UNINFE_PATH setting is non-blank. Because of
                // DISTINCT, each branch appears once, so the later Dictionary.Add never meets the
                // same key twice.
                strSQL.AppendLine("SELECT DISTINCT sett_site");
                strSQL.AppendLine("FROM CALTARIX_Setting");
                strSQL.AppendLine("WHERE");
                strSQL.AppendLine("    sett_pkey = 'NFE_UNINFE_PATH'");
                strSQL.AppendLine("    AND TRIM(ISNULL(sett_valu, '')) <> ''");

                DataSet dstPastas = objConexao.Carregar_DataSet(strSQL.ToString());

                foreach (DataRow dtrPasta in dstPastas.Tables[0].Rows)
                {
                    string sFilial = dtrPasta["sett_site"].ToString();

                    // The filter is checked here and again in Verificar_Retorno, so a branch
                    // excluded now is never loaded, and one excluded later is skipped at scan
                    // time.
                    if (myFiltro != null && !myFiltro.Considerar(sFilial))
                        continue;

                    // A throwaway branch object built without a session, used only to carry the ID
                    // into the parameter lookup.
                    clsFilial objFilial = new clsFilial(null);
                    objFilial.ID = sFilial;

                    // The path is resolved through clsParametro for this branch, not taken from
                    // the raw setting row. A trailing backslash is added so the concatenations
                    // below work; for example, "D:\Fiscal" becomes "D:\Fiscal\" and the return
                    // folder becomes "D:\Fiscal\nfse\Retorno\".
                    string sBasePath = clsParametro.Pegar(objConexao, "NFE_UNINFE_PATH", objFilial, "").Valor;
                    if (!sBasePath.EndsWith("\\")) sBasePath += "\\";

                    // Pasta de retorno da NFS-e: {NFE_UNINFE_PATH}\nfse\Retorno
                    string sRetornoPath = sBasePath + "nfse\\Retorno\\";

                    // Pasta base ausente é informada ao filtro e fica fora da varredura
                    if (!Directory.Exists(sBasePath))
                    {
                        // Only a missing base folder is reported to the filter. A base folder
                        // without nfse\Retorno is skipped silently, at the next check.
                        if (myFiltro != null)
                            myFiltro.Marcar_Sem_Pasta(sFilial, sBasePath);
                        continue;
                    }

                    // Branches with no return folder never enter myFiliais, so
                    // Possui_NFSe_Configurada ignores them.
                    if (!Directory.Exists(sRetornoPath))
                        continue;

                    // Empty when no active series of this branch, or of all branches, uses a
                    // supported pattern. More than one entry means the single folder cannot be
                    // assigned a layout.
                    List<string> lstPadroes = Carregar_Padroes_NFSe(objConexao, sFilial);
                    if (lstPadroes.Count == 0)
                        continue;
                    else if (lstPadroes.Count > 1)
                    {
                        // Mais de um padrão ativo na mesma filial: esse retorno de NFS-e não é lido, pois a pasta
                        // de retorno é única por filial e não há como saber em qual layout os arquivos foram gerados
                        myFiliais_Padrao_Ambiguo.Add(sFilial + " (" + string.Join(", ", lstPadroes) + ")");
                        // Ambiguous branches go into neither myFiliais nor myPadrao_Por_Filial.
                        // While this list is non-empty, Verificar_Retorno refuses to scan any
                        // branch at all.
                        continue;
                    }

                    // Both collections are filled together, so every branch in myFiliais has a
                    // dictionary entry, and the lookup in Verificar_Retorno cannot miss.
                    myFiliais.Add(sFilial);
                    myPadrao_Por_Filial.Add(sFilial, lstPadroes[0]);
                }
            }
            finally
            {
                // Closes only if the connection is open, so the finally block runs cleanly even
                // when the constructor or the first query failed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Padrões de NFS-e suportados das séries fiscais ativas da filial (seri_padrao_nfse)
        /// </summary>
        private static List<string> Carregar_Padroes_NFSe(CALTARIX.ConexaoSqlClient objConexao, string sFilial)
        {
            // Selects the distinct trimmed patterns of active series that belong to this branch or
            // to no branch. A series with blank seri_filial therefore counts for every branch.
            StringBuilder strSQL = new StringBuilder();
            strSQL.AppendLine("SELECT DISTINCT TRIM(seri_padrao_nfse) AS padrao_nfse");
            strSQL.AppendLine("FROM Fiscal_Series");
            strSQL.AppendLine("WHERE");
            strSQL.AppendLine("    seri_inativo = 0");
            // The IN list is built from the constants, for example ('GINFES', 'TIPLAN', ...), so
            // unsupported patterns never reach the caller.
            strSQL.AppendLine("    AND TRIM(ISNULL(seri_padrao_nfse, '')) IN ('" + string.Join("', '", cntPadroes_Suportados) + "')");
            strSQL.AppendLine("    AND (");
            strSQL.AppendLine("        TRIM(ISNULL(seri_filial, '')) = ''");
            // The branch ID is embedded as a literal; Texto_SQL doubles any apostrophe so the
            // literal stays closed.
            strSQL.AppendLine("        OR TRIM(ISNULL(seri_filial, '')) = '" + Texto_SQL(sFilial) + "'");
            strSQL.AppendLine("    )");

            DataSet dstSeries = objConexao.Carregar_DataSet(strSQL.ToString());

            List<string> encontrados = new List<string>();
            foreach (DataRow dtrSerie in dstSeries.Tables[0].Rows)
            {
                // Values are trimmed and upper-cased so that they can be compared with the
                // upper-cased constants.
                encontrados.Add(dtrSerie["padrao_nfse"].ToString().Trim().ToUpper());
            }

            // Devolve na ordem da constante, para o diagnóstico de ambiguidade ficar estável
            return cntPadroes_Suportados.Where(p => encontrados.Contains(p.ToUpper())).ToList();
        }

        #endregion

        #region Verificar retorno (Varredura de retorno online)

        /// <summary>
        /// Returns null on success, or when no branch is configured. Any exception, including the
        /// ambiguity error, is returned rather than thrown, so callers must inspect the result.
        /// Per-file failures inside the handlers are swallowed and never reach this point.
        /// </summary>
        public Exception Verificar_Retorno()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                // Checked before Possui_NFSe_Configurada, so an ambiguous branch is reported even
                // when no other branch is usable.
                if (myFiliais_Padrao_Ambiguo.Count > 0)
                    throw new Exception("Mais de um padrão de NFS-e ativo na mesma filial: " + string.Join("; ", myFiliais_Padrao_Ambiguo) + ". " +
                                        "Inative em Séries Fiscais a série do padrão que não é mais usado. Os retornos de NFS-e não são lidos enquanto isso não for corrigido");

                // Nothing to scan; no connection is opened.
                if (!Possui_NFSe_Configurada)
                    return null;

                // The error list is per scan: a file that failed before is retried now and is
                // reported as unrecognized only if it fails to be handled in this scan too.
                myArquivos_Com_Erro.Clear();
                // A single connection is shared by every handler and every lookup in this scan,
                // and it is closed in the finally block.
                objConexao = new CALTARIX.ConexaoSqlClient(myString_Conexao);

                foreach (string sFilial in myFiliais)
                {
                    // The filter object is held by reference, so its current state, not its state
                    // at construction, decides which branches are scanned.
                    if (myFiltro != null && !myFiltro.Considerar(sFilial))
                        continue;

                    clsFilial objFilial = new clsFilial(null);
                    objFilial.ID = sFilial;

                    // Folders are resolved and checked again because the parameter or the disk may
                    // have changed since the constructor ran.
                    string sBasePath = clsParametro.Pegar(objConexao, "NFE_UNINFE_PATH", objFilial, "").Valor;
                    if (!sBasePath.EndsWith("\\")) sBasePath += "\\";

                    // Pasta de retorno da NFS-e: {NFE_UNINFE_PATH}\nfse\Retorno
                    string sRetornoPath = sBasePath + "nfse\\Retorno\\";

                    // Pasta base ausente é informada ao filtro e fica fora da varredura
                    if (!Directory.Exists(sBasePath))
                    {
                        if (myFiltro != null)
                            myFiltro.Marcar_Sem_Pasta(sFilial, sBasePath);
                        continue;
                    }

                    if (!Directory.Exists(sRetornoPath))
                        continue;

                    // A snapshot taken before the handler runs. Only files present at this moment
                    // are reported as unrecognized afterwards; files that arrive during the scan
                    // are left for the next one.
                    string[] arquivos_Antes = Directory.GetFiles(sRetornoPath);
                    // Always present for branches in myFiliais, and always one of the constants,
                    // because Carregar_Padroes_NFSe returns only constant values.
                    string padrao_nfse = myPadrao_Por_Filial[sFilial];

                    // Every value that Carregar_Padroes_NFSe can return has a case here, so no
                    // default branch is needed.
                    switch (padrao_nfse)
                    {
                        case cntPadrao_GINFES:
                            Verificar_Ginfes(objConexao, sBasePath, sFilial, padrao_nfse);
                            break;
                        case cntPadrao_TIPLAN:
                        // CHAPECO files are parsed by the Tiplan handler, but padrao_nfse is still
                        // passed as "CHAPECO", so the RPS lookup matches only CHAPECO series.
                        case cntPadrao_CHAPECO:  // CHAPECO é processado como o padrão Tiplan
                            Verificar_Tiplan(objConexao, sBasePath, sFilial, padrao_nfse);
                            break;
                        case cntPadrao_DSF_v203:
                            Verificar_DSF_v203(objConexao, sBasePath, sFilial, padrao_nfse);
                            break;
                        case cntPadrao_SIGISSWEB_VALINHOS:
                            Verificar_SIGISWEB(objConexao, sBasePath, sFilial, padrao_nfse);
                            break;
                        case cntPadrao_Nacional:
                            // The Nacional handlers hard-code the NACIONAL pattern in their own
                            // lookups, so no pattern is passed.
                            Verificar_Nacional(objConexao, sBasePath, sFilial);
                            break;
                        case cntPadrao_SONNER:
                            Verificar_Sonner(objConexao, sBasePath, sFilial, padrao_nfse);
                            break;
                    }

                    // Arquivo que continua na pasta de retorno após a varredura: informado ao usuário e movido ao ValnoTra_Log
                    Informar_Arquivos_Nao_Reconhecidos(arquivos_Antes, sBasePath + "ValnoTra_Log\\");
                }

                // Reached after every selected branch has been scanned, including when the filter
                // skipped all of them.
                return null;
            }
            catch (Exception ex)
            {
                // Returned rather than thrown; for example, a failure opening the connection or
                // resolving a parameter ends the whole scan here.
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        #endregion

        #region Tiplan (também usado pelo padrão CHAPECO)

        /// <summary>
        /// Runs three passes in a fixed order: send errors (.err), send answers (-ret-loterps.xml),
        /// then consultation answers (-loterps.xml). A consultation file processed in the same scan
        /// as its send answer therefore writes the later situation last.
        /// </summary>
        private void Verificar_Tiplan(CALTARIX.ConexaoSqlClient objConexao, string basePath, string sFilial, string padrao_nfse)
        {
            string retornoPath = basePath + "nfse\\Retorno\\";
            string logPath = basePath + "ValnoTra_Log\\";

            // Erro no envio do lote (.err)
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-ret-loterps.err"))
            {
                try
                {
                    // Trailing whitespace is dropped so that the stored situation does not end in
                    // line breaks.
                    string content = File.ReadAllText(filePath).TrimEnd();
                    // Example: "000123-ret-loterps.err" becomes "000123".
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-ret-loterps.err");
                    // Normalizes the digits to an int, so "000123" becomes 123 and then "123". The
                    // lookup matches fiex_nfse_numero_rps against this text. SomenteNumeros never
                    // returns null, so the pattern always binds, and the value falls back to 0
                    // only when no digits were found.
                    int rps_long = SomenteNumeros(rpsStr) is string rps_answer && int.TryParse(rps_answer, out rps_long) ? rps_long : 0;
                    rpsStr = rps_long.ToString();
                    // 0 stands for "no number in the name"; such files are reported as unlinked
                    // and moved without touching the database.
                    if (rpsStr == "0")
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, content);
                        continue;
                    }

                    // The lookup is limited to this branch and to series of this pattern, so equal
                    // RPS numbers in other branches or patterns do not match.
                    string fiou_pkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiou_pkey))
                    {
                        // The file still leaves the return folder, so an unmatched answer is not
                        // read again.
                        Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, content);
                        continue;
                    }

                    // O texto do erro é gravado integralmente como situação
                    Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, content);
                    // The situation is written before the move. If the database call throws, the
                    // file stays in place and is recorded in myArquivos_Com_Erro, so the final
                    // sweep does not move it.
                    Adicionar_Informativo(filePath, content);
                    MoverParaLog(filePath, logPath);
                }
                catch { myArquivos_Com_Erro.Add(filePath); }
            }

            // Retorno de Envio - Lote de RPS, XML
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-ret-loterps.xml"))
            {
                // Unlike the .err pass, this catch does not record the file in
                // myArquivos_Com_Erro, so a file that throws here, for example on invalid XML, is
                // moved by Informar_Arquivos_Nao_Reconhecidos as unrecognized.
                try
                {
                    string content = File.ReadAllText(filePath).TrimEnd();
                    // Parsed before the RPS is read, so content that is not XML throws before any
                    // database access.
                    XDocument doc = XDocument.Parse(content);
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-ret-loterps.xml");
                    int rps_long = SomenteNumeros(rpsStr) is string rps_answer && int.TryParse(rps_answer, out rps_long) ? rps_long : 0;
                    rpsStr = rps_long.ToString();
                    if (rpsStr == "0")
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, content);
                        continue;
                    }

                    string fiou_pkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiou_pkey))
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, content);
                        continue;
                    }

                    // A plain text search for the closing tag, case-insensitive, decides between
                    // acceptance and failure; a prefixed tag such as </ns3:Protocolo> does not
                    // match here.
                    if (content.IndexOf("</Protocolo>", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // Envio aceito: a situação passa a consultar o RPS para confirmar emissão
                        string strProtocolo = ExtrairElementoLocalName(doc, "Protocolo");
                        // The first element named DataRecebimento anywhere in the answer; a
                        // missing element gives "", which ParseDhRecbto_NFSe turns into null.
                        string dhRecbto = ExtrairElementoLocalName(doc, "DataRecebimento");
                        DateTime? dtRecbto = ParseDhRecbto_NFSe(dhRecbto);

                        // Example: RPS 123 with protocol 987 gives "RPS Nº 123 enviado com sucesso
                        // (Protocolo: 987). ...". The number shown is the normalized one, without
                        // leading zeros.
                        string strSituacao = "RPS Nº " + rpsStr + " enviado com sucesso (Protocolo: " + strProtocolo + "). Consulte a situação do RPS para confirmar emissão da NFS-e";

                        // Records the situation together with the protocol as the batch receipt,
                        // and the reception time.
                        Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_Envio_Lote_RPS");
                        objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiou_pkey, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, strSituacao, false);
                        // The protocol is trimmed for the receipt column; the copy inside the
                        // situation text is the untrimmed value.
                        objStored.Adicionar_Parametro("@fiou_nfe_lote_recibo", SqlDbType.VarChar, strProtocolo.Trim(), false);
                        // A missing or unparseable reception time is sent as database NULL.
                        objStored.Adicionar_Parametro("@fiou_nfe_lote_datetime", SqlDbType.DateTime, dtRecbto == null ? DBNull.Value : (object)dtRecbto, false);
                        objConexao.Executar_Stored_Procedure(objStored);

                        Adicionar_Informativo(filePath, strSituacao);
                    }
                    else
                    {
                        // Falha no lote: grava a Mensagem do retorno ou, sem ela, o conteúdo inteiro
                        string mensagem = ExtrairElementoLocalName(doc, "Mensagem");

                        // A whitespace-only Mensagem counts as absent, and the whole answer is
                        // stored instead.
                        if (!string.IsNullOrWhiteSpace(mensagem))
                        {
                            Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, mensagem);
                            Adicionar_Informativo(filePath, mensagem);
                        }
                        else
                        {
                            Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, content);
                            Adicionar_Informativo(filePath, content);
                        }
                    }

                    // Reached after either branch, so accepted and rejected answers both leave the
                    // folder.
                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }

            // Retorno de Consulta de NFS-e
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-loterps.xml"))
            {
                // The "*-loterps.xml" mask also matches "-ret-loterps.xml" names, which the
                // previous pass already handled; skipping them avoids treating a send answer as a
                // consultation.
                if (filePath.EndsWith("-ret-loterps.xml", StringComparison.OrdinalIgnoreCase))
                    continue;
                try
                {
                    string content = File.ReadAllText(filePath).TrimEnd();
                    XDocument doc = XDocument.Parse(content);
                    // Example: "ABC12345-loterps.xml" is cut to "ABC12345"; its last six
                    // characters "C12345" give "12345".
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-loterps.xml");
                    int rps_long = SomenteNumeros(rpsStr) is string rps_answer && int.TryParse(rps_answer, out rps_long) ? rps_long : 0;
                    rpsStr = rps_long.ToString();
                    if (rpsStr == "0")
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, content);
                        continue;
                    }

                    string fiou_pkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiou_pkey))
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, content);
                        continue;
                    }

                    // The presence of any InfNfse element, matched by local name in any namespace,
                    // is what marks the NFS-e as issued.
                    if (doc.Descendants().Any(e => e.Name.LocalName == "InfNfse"))
                    {
                        // NFS-e emitida
                        string strCodigoVerificacao = ExtrairElementoLocalName(doc, "CodigoVerificacao");
                        // Empty when the answer has no LinkNota; it is then stored as an empty
                        // URL.
                        string strLinkNota = ExtrairElementoLocalName(doc, "LinkNota");
                        // Taken from the Id attribute of InfNfse, or read from its text; see
                        // ExtrairIdNfse.
                        string strIdNfse = ExtrairIdNfse(doc);
                        // The first element named Numero in document order, wherever it occurs in
                        // the answer.
                        string strNumeroNfse = ExtrairElementoLocalName(doc, "Numero");
                        DateTime? dtEmissao = ParseDhRecbto_NFSe(ExtrairElementoLocalName(doc, "DataEmissao"));
                        // True only when NFSE_SEND_MAIL for this branch is exactly "1"; a missing
                        // parameter falls back to "".
                        bool email = clsParametro.Pegar(objConexao, "NFSE_SEND_MAIL", new clsFilial(mySessao) { ID = sFilial }, "").Valor == "1";
                        string strSituacao = "NFS-e Autorizada. Código de Verificação: " + strCodigoVerificacao;

                        Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_NFS_e_Autorizada_Tiplan");
                        objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiou_pkey, false);
                        objStored.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.VarChar, strNumeroNfse, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, strSituacao, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_xml", SqlDbType.VarChar, doc.ToString(), false);
                        objStored.Adicionar_Parametro("@fiou_nfe_xml_filename", SqlDbType.VarChar, Path.GetFileName(filePath), false);
                        objStored.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, strCodigoVerificacao, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_protocolo_datetime", SqlDbType.DateTime, dtEmissao == null ? DBNull.Value : (object)dtEmissao, false);
                        // Receives the negation of the flag: true whenever NFSE_SEND_MAIL is
                        // anything other than "1".
                        objStored.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, !email, false);
                        objStored.Adicionar_Parametro("@fiex_nfse_id", SqlDbType.VarChar, strIdNfse, false);
                        objStored.Adicionar_Parametro("@fiex_nfse_url", SqlDbType.VarChar, strLinkNota, false);
                        objConexao.Executar_Stored_Procedure(objStored);

                        // Propaga o número oficial da NFS-e para as saídas vinculadas
                        Nota_Fiscal_Propria.Nota_Fiscal_Propria.Propagar_Numero_Nota_Fiscal(objConexao, fiou_pkey);

                        // Added after the number has been propagated, so the informativo appears
                        // only when both steps succeeded.
                        Adicionar_Informativo(filePath, strSituacao);
                    }
                    else
                    {
                        // Rejeição ou processamento: Mensagem e Correcao do retorno
                        string mensagem = ExtrairElementoLocalName(doc, "Mensagem");
                        // Example: Mensagem "X" and an empty Correcao give "X ()", which the trim
                        // reduces to "X"; both empty give "".
                        string correcao = ExtrairElementoLocalName(doc, "Correcao");
                        // The trim strips spaces and parentheses only from the ends, removing the
                        // empty " ()" left when Correcao is missing.
                        string strStatusRetorno = (mensagem + " (" + correcao + ")").Trim(new char[] { ' ', '(', ')' });

                        Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, strStatusRetorno);
                        Adicionar_Informativo(filePath, strStatusRetorno);
                    }

                    // Moved whether the NFS-e was issued or rejected.
                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }
        }

        #endregion

        #region Sonner

        /// <summary>
        /// Two passes only: send errors and send answers. There is no separate consultation pass,
        /// because the send answer can already carry the issued InfNfse.
        /// </summary>
        private void Verificar_Sonner(CALTARIX.ConexaoSqlClient objConexao, string basePath, string sFilial, string padrao_nfse)
        {
            string retornoPath = basePath + "nfse\\Retorno\\";
            string logPath = basePath + "ValnoTra_Log\\";

            // Erro no envio do lote (.err)
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-ret-loterps.err"))
            {
                try
                {
                    string content = File.ReadAllText(filePath).TrimEnd();
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-ret-loterps.err");
                    int rps_long = SomenteNumeros(rpsStr) is string rps_answer && int.TryParse(rps_answer, out rps_long) ? rps_long : 0;
                    rpsStr = rps_long.ToString();
                    if (rpsStr == "0")
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, content);
                        continue;
                    }

                    string fiou_pkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiou_pkey))
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, content);
                        continue;
                    }

                    // O texto do erro é gravado integralmente como situação
                    Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, content);
                    Adicionar_Informativo(filePath, content);
                    MoverParaLog(filePath, logPath);
                }
                catch { myArquivos_Com_Erro.Add(filePath); }
            }

            // Retorno de Envio (lote), XML: NFS-e gerada (InfNfse) ou lista de mensagens de retorno
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-ret-loterps.xml"))
            {
                try
                {
                    string content = File.ReadAllText(filePath).TrimEnd();
                    XDocument doc = XDocument.Parse(content);
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-ret-loterps.xml");
                    int rps_long = SomenteNumeros(rpsStr) is string rps_answer && int.TryParse(rps_answer, out rps_long) ? rps_long : 0;
                    rpsStr = rps_long.ToString();
                    if (rpsStr == "0")
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, content);
                        continue;
                    }

                    string fiou_pkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiou_pkey))
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, content);
                        continue;
                    }

                    // When InfNfse is present, the answer is treated as issued even if it also
                    // carries messages.
                    if (doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "InfNfse") != null)
                    {
                        // NFS-e gerada
                        string strCodigoVerificacao = ExtrairFilhoLocalName(doc.Descendants().First(e => e.Name.LocalName == "InfNfse"), "CodigoVerificacao");
                        // Read as direct children of InfNfse, because Numero and CodigoVerificacao
                        // also occur in other contexts of the answer.
                        string strNumeroNfse = ExtrairFilhoLocalName(doc.Descendants().First(e => e.Name.LocalName == "InfNfse"), "Numero");
                        string dhEmissao = ExtrairFilhoLocalName(doc.Descendants().First(e => e.Name.LocalName == "InfNfse"), "DataEmissao");
                        DateTime? dtEmissao = ParseDhRecbto_NFSe(dhEmissao);
                        // Only the Id attribute (or its text fallback) is kept; there is no link
                        // element in this pattern.
                        string strIdNfse = ExtrairIdNfse(doc);
                        bool email = clsParametro.Pegar(objConexao, "NFSE_SEND_MAIL", new clsFilial(mySessao) { ID = sFilial }, "").Valor == "1";
                        string strSituacao = "NFS-e Autorizada. Código de Verificação: " + strCodigoVerificacao;

                        // Uses the same authorization procedure as Tiplan, with an empty URL.
                        Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_NFS_e_Autorizada_Tiplan");
                        objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiou_pkey, false);
                        objStored.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.VarChar, strNumeroNfse, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, strSituacao, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_xml", SqlDbType.VarChar, doc.ToString(), false);
                        objStored.Adicionar_Parametro("@fiou_nfe_xml_filename", SqlDbType.VarChar, Path.GetFileName(filePath), false);
                        objStored.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, strCodigoVerificacao, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_protocolo_datetime", SqlDbType.DateTime, dtEmissao == null ? DBNull.Value : (object)dtEmissao, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, !email, false);
                        objStored.Adicionar_Parametro("@fiex_nfse_id", SqlDbType.VarChar, strIdNfse, false);
                        // Always empty for this pattern.
                        objStored.Adicionar_Parametro("@fiex_nfse_url", SqlDbType.VarChar, "", false);
                        objConexao.Executar_Stored_Procedure(objStored);

                        Nota_Fiscal_Propria.Nota_Fiscal_Propria.Propagar_Numero_Nota_Fiscal(objConexao, fiou_pkey);

                        Adicionar_Informativo(filePath, strSituacao);
                    }
                    else
                    {
                        // Rejeição ou processamento: Mensagem e Correcao do retorno
                        string mensagem = ExtrairElementoLocalName(doc, "Mensagem");
                        string correcao = ExtrairElementoLocalName(doc, "Correcao");
                        string strStatusRetorno = (mensagem + " (" + correcao + ")").Trim(new char[] { ' ', '(', ')' });
                        // When both Mensagem and Correcao are missing, the whole answer is stored,
                        // so the situation is never left blank.
                        if (string.IsNullOrWhiteSpace(strStatusRetorno))
                            strStatusRetorno = content;

                        Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, strStatusRetorno);
                        Adicionar_Informativo(filePath, strStatusRetorno);
                    }

                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }
        }

        #endregion

        #region Ginfes

        /// <summary>
        /// Three passes: send errors, send answers, then consultation by RPS (-sitnfserps.xml),
        /// which carries the issued NFS-e.
        /// </summary>
        private void Verificar_Ginfes(CALTARIX.ConexaoSqlClient objConexao, string basePath, string sFilial, string padrao_nfse)
        {
            string retornoPath = basePath + "nfse\\Retorno\\";
            string logPath = basePath + "ValnoTra_Log\\";

            // Erro no envio do lote (.err)
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-ret-loterps.err"))
            {
                try
                {
                    // Same name parsing and lookup as the Tiplan .err pass; a failure keeps the
                    // file for the next scan.
                    string content = File.ReadAllText(filePath).TrimEnd();
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-ret-loterps.err");
                    int rps_long = SomenteNumeros(rpsStr) is string rps_answer && int.TryParse(rps_answer, out rps_long) ? rps_long : 0;
                    rpsStr = rps_long.ToString();
                    if (rpsStr == "0")
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, content);
                        continue;
                    }

                    string fiou_pkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiou_pkey))
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, content);
                        continue;
                    }

                    // O texto do erro é gravado integralmente como situação
                    Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, content);
                    Adicionar_Informativo(filePath, content);
                    MoverParaLog(filePath, logPath);
                }
                catch { myArquivos_Com_Erro.Add(filePath); }
            }

            // Retorno de Envio (lote), XML
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-ret-loterps.xml"))
            {
                try
                {
                    string content = File.ReadAllText(filePath).TrimEnd();
                    // Unlike Tiplan, the content is not parsed yet: XML is parsed only when a
                    // protocol tag is present, so a non-XML failure body is still recorded as the
                    // situation.
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-ret-loterps.xml");
                    int rps_long = SomenteNumeros(rpsStr) is string rps_answer && int.TryParse(rps_answer, out rps_long) ? rps_long : 0;
                    rpsStr = rps_long.ToString();
                    if (rpsStr == "0")
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, content);
                        continue;
                    }

                    string fiou_pkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiou_pkey))
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, content);
                        continue;
                    }

                    // Accepts the protocol closing tag with or without the ns3 prefix, both
                    // matched case-insensitively.
                    if (content.IndexOf("</ns3:Protocolo>", StringComparison.OrdinalIgnoreCase) >= 0
                        || content.IndexOf("</Protocolo>", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // Envio aceito: Protocolo (retorno assíncrono)
                        XDocument doc = XDocument.Parse(content);
                        // Matched by local name, so prefixed and unprefixed Protocolo elements are
                        // both read.
                        string strProtocolo = ExtrairElementoLocalName(doc, "Protocolo");
                        string dhRecbto = ExtrairElementoLocalName(doc, "DataRecebimento");
                        DateTime? dtRecbto = ParseDhRecbto_NFSe(dhRecbto);

                        string strSituacao = "RPS Nº " + rpsStr + " enviado com sucesso (Protocolo: " + strProtocolo + "). Consulte a situação do RPS para confirmar emissão da NFS-e";

                        Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_Envio_Lote_RPS");
                        objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiou_pkey, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, strSituacao, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_lote_recibo", SqlDbType.VarChar, strProtocolo.Trim(), false);
                        objStored.Adicionar_Parametro("@fiou_nfe_lote_datetime", SqlDbType.DateTime, dtRecbto == null ? DBNull.Value : (object)dtRecbto, false);
                        objConexao.Executar_Stored_Procedure(objStored);

                        Adicionar_Informativo(filePath, strSituacao);
                    }
                    else
                    {
                        // The raw content is stored as the situation, with no attempt to parse it.
                        Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, content);
                        Adicionar_Informativo(filePath, content);
                    }

                    // Moved after either branch.
                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }

            // Retorno de Consulta de NFS-e por RPS
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-sitnfserps.xml"))
            {
                try
                {
                    string content = File.ReadAllText(filePath).TrimEnd();
                    XDocument doc = XDocument.Parse(content);
                    // Example: "000045-sitnfserps.xml" becomes "000045" and then "45".
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-sitnfserps.xml");
                    int rps_long = SomenteNumeros(rpsStr) is string rps_answer && int.TryParse(rps_answer, out rps_long) ? rps_long : 0;
                    rpsStr = rps_long.ToString();
                    if (rpsStr == "0")
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, content);
                        continue;
                    }

                    string fiou_pkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiou_pkey))
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, content);
                        continue;
                    }

                    // An issued NFS-e is recognized by an InfNfse element anywhere in the
                    // consultation answer.
                    if (doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "InfNfse") != null)
                    {
                        // NFS-e emitida
                        string strCodigoVerificacao = ExtrairElementoLocalName(doc, "CodigoVerificacao");
                        string strIdNfse = ExtrairIdNfse(doc);
                        string strNumeroNfse = ExtrairElementoLocalName(doc, "Numero");
                        string dhEmissao = ExtrairElementoLocalName(doc, "DataEmissao");
                        DateTime? dtEmissao = ParseDhRecbto_NFSe(dhEmissao);
                        bool email = clsParametro.Pegar(objConexao, "NFSE_SEND_MAIL", new clsFilial(mySessao) { ID = sFilial }, "").Valor == "1";
                        string strSituacao = "NFS-e Autorizada. Código de Verificação: " + strCodigoVerificacao;

                        // Uses the Ginfes authorization procedure, which also receives @fiou_stat
                        // and no URL.
                        Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_NFS_e_Autorizada_Ginfes");
                        objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiou_pkey, false);
                        objStored.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.VarChar, strNumeroNfse, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, strSituacao, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_xml", SqlDbType.VarChar, doc.ToString(), false);
                        objStored.Adicionar_Parametro("@fiou_nfe_xml_filename", SqlDbType.VarChar, Path.GetFileName(filePath), false);
                        objStored.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, strCodigoVerificacao, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_protocolo_datetime", SqlDbType.DateTime, dtEmissao == null ? DBNull.Value : (object)dtEmissao, false);
                        objStored.Adicionar_Parametro("@fiou_stat", SqlDbType.VarChar, "4", false);
                        objStored.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, !email, false);
                        objStored.Adicionar_Parametro("@fiex_nfse_id", SqlDbType.VarChar, strIdNfse, false);
                        objConexao.Executar_Stored_Procedure(objStored);

                        // Propaga o número oficial da NFS-e para as saídas vinculadas
                        Nota_Fiscal_Propria.Nota_Fiscal_Propria.Propagar_Numero_Nota_Fiscal(objConexao, fiou_pkey);

                        Adicionar_Informativo(filePath, strSituacao);
                    }
                    else
                    {
                        // Rejeição ou processamento: Mensagem e Correcao do retorno
                        string mensagem = ExtrairElementoLocalName(doc, "Mensagem");
                        string correcao = ExtrairElementoLocalName(doc, "Correcao");
                        // Same Mensagem/Correcao composition as in the other patterns; an empty
                        // result is stored as it is.
                        string strStatusRetorno = (mensagem + " (" + correcao + ")").Trim(new char[] { ' ', '(', ')' });

                        Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, strStatusRetorno);
                        Adicionar_Informativo(filePath, strStatusRetorno);
                    }

                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }
        }

        #endregion

        #region DSF_v203

        /// <summary>
        /// Same three-pass order and file masks as Tiplan. As in Ginfes, the send answer is parsed
        /// only when it contains a protocol, and the DSF_v203 authorization procedure receives the
        /// link as well.
        /// </summary>
        private void Verificar_DSF_v203(CALTARIX.ConexaoSqlClient objConexao, string basePath, string sFilial, string padrao_nfse)
        {
            string retornoPath = basePath + "nfse\\Retorno\\";
            string logPath = basePath + "ValnoTra_Log\\";

            // Erro no envio do lote (.err)
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-ret-loterps.err"))
            {
                try
                {
                    string content = File.ReadAllText(filePath).TrimEnd();
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-ret-loterps.err");
                    int rps_long = SomenteNumeros(rpsStr) is string rps_answer && int.TryParse(rps_answer, out rps_long) ? rps_long : 0;
                    rpsStr = rps_long.ToString();
                    if (rpsStr == "0")
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, content);
                        continue;
                    }

                    string fiou_pkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiou_pkey))
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, content);
                        continue;
                    }

                    // O texto do erro é gravado integralmente como situação
                    Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, content);
                    Adicionar_Informativo(filePath, content);
                    MoverParaLog(filePath, logPath);
                }
                catch { myArquivos_Com_Erro.Add(filePath); }
            }

            // Retorno de Envio (lote), XML
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-ret-loterps.xml"))
            {
                try
                {
                    string content = File.ReadAllText(filePath).TrimEnd();
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-ret-loterps.xml");
                    int rps_long = SomenteNumeros(rpsStr) is string rps_answer && int.TryParse(rps_answer, out rps_long) ? rps_long : 0;
                    rpsStr = rps_long.ToString();
                    if (rpsStr == "0")
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, content);
                        continue;
                    }

                    string fiou_pkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiou_pkey))
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, content);
                        continue;
                    }

                    // Only the unprefixed closing tag is looked for here.
                    if (content.IndexOf("</Protocolo>", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // Envio aceito: Protocolo (retorno assíncrono)
                        XDocument doc = XDocument.Parse(content);
                        string strProtocolo = ExtrairElementoLocalName(doc, "Protocolo");
                        string dhRecbto = ExtrairElementoLocalName(doc, "DataRecebimento");
                        DateTime? dtRecbto = ParseDhRecbto_NFSe(dhRecbto);

                        string strSituacao = "RPS Nº " + rpsStr + " enviado com sucesso (Protocolo: " + strProtocolo + "). Consulte a situação do RPS para confirmar emissão da NFS-e";

                        Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_Envio_Lote_RPS");
                        objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiou_pkey, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, strSituacao, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_lote_recibo", SqlDbType.VarChar, strProtocolo.Trim(), false);
                        objStored.Adicionar_Parametro("@fiou_nfe_lote_datetime", SqlDbType.DateTime, dtRecbto == null ? DBNull.Value : (object)dtRecbto, false);
                        objConexao.Executar_Stored_Procedure(objStored);

                        Adicionar_Informativo(filePath, strSituacao);
                    }
                    else
                    {
                        // Falha no lote: o conteúdo inteiro é gravado como situação
                        Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, content);
                        // The whole answer text becomes the situation and the informativo.
                        Adicionar_Informativo(filePath, content);
                    }

                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }

            // Retorno de Consulta de NFS-e
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-loterps.xml"))
            {
                // Excludes the send answers already read by the second pass, as the mask matches
                // them too.
                if (filePath.EndsWith("-ret-loterps.xml", StringComparison.OrdinalIgnoreCase))
                    continue;
                try
                {
                    string content = File.ReadAllText(filePath).TrimEnd();
                    XDocument doc = XDocument.Parse(content);
                    string rpsStr = ExtrairRps_Tiplan(filePath, "-loterps.xml");
                    int rps_long = SomenteNumeros(rpsStr) is string rps_answer && int.TryParse(rps_answer, out rps_long) ? rps_long : 0;
                    rpsStr = rps_long.ToString();
                    if (rpsStr == "0")
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, content);
                        continue;
                    }

                    string fiou_pkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiou_pkey))
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, content);
                        continue;
                    }

                    if (doc.Descendants().Any(e => e.Name.LocalName == "InfNfse"))
                    {
                        // NFS-e emitida
                        string strCodigoVerificacao = ExtrairElementoLocalName(doc, "CodigoVerificacao");
                        string strLinkNota = ExtrairElementoLocalName(doc, "LinkNota");
                        string strIdNfse = ExtrairIdNfse(doc);
                        string strNumeroNfse = ExtrairElementoLocalName(doc, "Numero");
                        DateTime? dtEmissao = ParseDhRecbto_NFSe(ExtrairElementoLocalName(doc, "DataEmissao"));
                        bool email = clsParametro.Pegar(objConexao, "NFSE_SEND_MAIL", new clsFilial(mySessao) { ID = sFilial }, "").Valor == "1";
                        string strSituacao = "NFS-e Autorizada. Código de Verificação: " + strCodigoVerificacao;

                        // Receives the verification code as the protocol, the Id from
                        // ExtrairIdNfse and the LinkNota URL.
                        Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_NFS_e_Autorizada_DSF_v203");
                        objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiou_pkey, false);
                        objStored.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.VarChar, strNumeroNfse, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, strSituacao, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_xml", SqlDbType.VarChar, doc.ToString(), false);
                        objStored.Adicionar_Parametro("@fiou_nfe_xml_filename", SqlDbType.VarChar, Path.GetFileName(filePath), false);
                        objStored.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, strCodigoVerificacao, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_protocolo_datetime", SqlDbType.DateTime, dtEmissao == null ? DBNull.Value : (object)dtEmissao, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, !email, false);
                        objStored.Adicionar_Parametro("@fiex_nfse_id", SqlDbType.VarChar, strIdNfse, false);
                        objStored.Adicionar_Parametro("@fiex_nfse_url", SqlDbType.VarChar, strLinkNota, false);
                        objConexao.Executar_Stored_Procedure(objStored);

                        // Propaga o número oficial da NFS-e para as saídas vinculadas
                        Nota_Fiscal_Propria.Nota_Fiscal_Propria.Propagar_Numero_Nota_Fiscal(objConexao, fiou_pkey);

                        Adicionar_Informativo(filePath, strSituacao);
                    }
                    else
                    {
                        // Rejeição ou processamento: Mensagem e Correcao do retorno
                        string mensagem = ExtrairElementoLocalName(doc, "Mensagem");
                        string correcao = ExtrairElementoLocalName(doc, "Correcao");
                        string strStatusRetorno = (mensagem + " (" + correcao + ")").Trim(new char[] { ' ', '(', ')' });

                        Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, strStatusRetorno);
                        Adicionar_Informativo(filePath, strStatusRetorno);
                    }

                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }
        }

        #endregion

        #region SIGISWEB Valinhos

        /// <summary>
        /// Two passes: .err files, then every "-loterps.xml" file, which covers both send and
        /// consultation answers with the same logic.
        /// </summary>
        private void Verificar_SIGISWEB(CALTARIX.ConexaoSqlClient objConexao, string basePath, string sFilial, string padrao_nfse)
        {
            string retornoPath = basePath + "nfse\\Retorno\\";
            string logPath = basePath + "ValnoTra_Log\\";

            // Falha de chamada no envio (.err)
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-ret-loterps.err"))
            {
                try
                {
                    string content = File.ReadAllText(filePath).TrimEnd();
                    // Returns the raw text after "_" without removing non-digits, so the whole
                    // segment must be an integer. For example, "NF_12A-ret-loterps.err" gives
                    // "12A", which fails to parse and is reported as cntSem_RPS.
                    string rpsStr = ExtrairRps_SIGISWEB(filePath, "-ret-loterps.err");
                    // int.TryParse gives 0 on failure, which the check below treats as "no RPS".
                    int rps_long = int.TryParse(rpsStr, out rps_long) ? rps_long : 0;
                    rpsStr = rps_long.ToString();
                    if (rpsStr == "0")
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, content);
                        continue;
                    }

                    string fiou_pkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiou_pkey))
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, content);
                        continue;
                    }

                    // O texto do erro é gravado integralmente como situação
                    Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, content);
                    Adicionar_Informativo(filePath, content);
                    MoverParaLog(filePath, logPath);
                }
                catch { myArquivos_Com_Erro.Add(filePath); }
            }

            // Retorno de envio (-ret-loterps.xml) e de consulta (-loterps.xml): nota fiscal gerada ou mensagem em <string>
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-loterps.xml"))
            {
                try
                {
                    string content = File.ReadAllText(filePath).TrimEnd();
                    XDocument doc = XDocument.Parse(content);
                    // A second read is attempted when the first gives 0, and the result is
                    // normalized again.
                    string rpsStr = ExtrairRps_SIGISWEB(filePath, "-ret-loterps.xml");
                    int rps_long = int.TryParse(rpsStr, out rps_long) ? rps_long : 0;
                    rpsStr = rps_long.ToString();
                    if (rpsStr == "0")
                        rpsStr = ExtrairRps_SIGISWEB(filePath, "-loterps.xml");
                    rps_long = int.TryParse(rpsStr, out rps_long) ? rps_long : 0;
                    rpsStr = rps_long.ToString();
                    if (rpsStr == "0")
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, cntSem_RPS, content);
                        continue;
                    }

                    string fiou_pkey = BuscarFiouPkey_PorRps(objConexao, rpsStr, sFilial, padrao_nfse);
                    if (string.IsNullOrEmpty(fiou_pkey))
                    {
                        Informar_Retorno_Sem_Nota(filePath, logPath, "RPS Nº " + rpsStr, content);
                        continue;
                    }

                    // A case-insensitive text search for the opening notafiscal tag marks an
                    // issued note.
                    if (content.IndexOf("<notafiscal", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // NFS-e emitida
                        string strCodigo = doc.Descendants("codigo").FirstOrDefault()?.Value?.Trim() ?? "";
                        // Descendants with a plain name match only elements without a namespace,
                        // unlike the local-name helpers used by the other patterns.
                        string strNumeroNf = doc.Descendants("numero_nf").FirstOrDefault()?.Value?.Trim() ?? "";
                        bool email = clsParametro.Pegar(objConexao, "NFSE_SEND_MAIL", new clsFilial(mySessao) { ID = sFilial }, "").Valor == "1";
                        string strSituacao = "NFS-e Autorizada. Código de Verificação: " + strCodigo;

                        // No issue date is sent for this pattern, and @fiou_nfe_danfe is always
                        // false.
                        Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_NFS_e_Autorizada_SIGISWEB");
                        objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiou_pkey, false);
                        objStored.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.VarChar, strNumeroNf, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, strSituacao, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_xml", SqlDbType.VarChar, doc.ToString(), false);
                        objStored.Adicionar_Parametro("@fiou_nfe_xml_filename", SqlDbType.VarChar, Path.GetFileName(filePath), false);
                        objStored.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, strCodigo, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, !email, false);
                        objStored.Adicionar_Parametro("@fiou_nfe_danfe", SqlDbType.Bit, false, false);
                        objConexao.Executar_Stored_Procedure(objStored);

                        // Propaga o número oficial da NFS-e para as saídas vinculadas
                        Nota_Fiscal_Propria.Nota_Fiscal_Propria.Propagar_Numero_Nota_Fiscal(objConexao, fiou_pkey);

                        Adicionar_Informativo(filePath, strSituacao);
                    }
                    else
                    {
                        // Removes the string wrapper tags, leaving the message. Example:
                        // "<string>Erro X</string>" gives "Erro X".
                        string strStatusRetorno = content.Replace("<string>", "").Replace("</string>", "").Trim();
                        Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, strStatusRetorno);
                        Adicionar_Informativo(filePath, strStatusRetorno);
                    }

                    // Moved whether issued or not; a throw before this point leaves the file for
                    // the final sweep.
                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }
        }

        #endregion

        #region NACIONAL (Padrão nacional de NFS-e)

        /// <summary>
        /// Varre os retornos do webservice de NFS-e do padrão Nacional: emissão, consulta da NFS-e, consulta da
        /// chave, cancelamento, erros e obtenção do PDF do DANFS-e
        /// </summary>
        private void Verificar_Nacional(CALTARIX.ConexaoSqlClient objConexao, string basePath, string sFilial)
        {
            // Nine kinds of files are read, in this order: send errors, send answers, NFS-e
            // consultations, key consultations, cancellation errors, cancellations, PDF errors,
            // PDF answers. None of these passes adds to myArquivos_Com_Erro, so a Nacional file
            // whose handler throws is swept as unrecognized.
            string retornoPath = basePath + "nfse\\Retorno\\";
            string logPath = basePath + "ValnoTra_Log\\";

            // Falha de chamada na emissão (*-ret-loterps.err)
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-ret-loterps.err"))
            {
                // Error text files carry no XML; the document is found from the number in the file
                // name alone.
                Processar_Erro_Texto_Nacional(objConexao, filePath, logPath, sFilial);
            }

            // Emissão — com erro ou NFS-e gerada (infNFSe)
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-ret-loterps.xml"))
            {
                // A send answer may carry either errors or the issued NFS-e; both are handled by
                // Processar_NFSe_Nacional.
                Processar_NFSe_Nacional(objConexao, filePath, logPath, sFilial);
            }

            // Consulta da NFS-e (*-sitnfse.xml) — mesmo processamento da emissão
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-sitnfse.xml"))
            {
                // Consultation answers have the same structure as send answers and use the same
                // handler.
                Processar_NFSe_Nacional(objConexao, filePath, logPath, sFilial);
            }

            // Consulta da chave de acesso (*-sitnfserps.xml)
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-sitnfserps.xml"))
            {
                // Records only the access key; the XML is imported by a later NFS-e consultation.
                Processar_Chave_Acesso_Nacional(objConexao, filePath, logPath, sFilial);
            }

            // Cancelamento de NFS-e — erros (*-cannfse.err)
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-cannfse.err"))
            {
                Processar_Erro_Texto_Nacional(objConexao, filePath, logPath, sFilial);
            }

            // Cancelamento de NFS-e — evento registrado ou erro
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-cannfse.xml"))
            {
                // A cancellation answer either carries the registered event or an error.
                Processar_Cancelamento_Nacional(objConexao, filePath, logPath, sFilial);
            }

            // PDF do DANFS-e (*-nfsepdf.err ou *-nfsepdf.xml)
            foreach (string filePath in Directory.GetFiles(retornoPath, "*-nfsepdf.err"))
            {
                Processar_Erro_Texto_Nacional(objConexao, filePath, logPath, sFilial);
            }

            foreach (string filePath in Directory.GetFiles(retornoPath, "*-nfsepdf.xml"))
            {
                // A successful PDF answer is only reported; failures are written to the document
                // found.
                Processar_PDF_Nacional(objConexao, filePath, logPath, sFilial);
            }
        }

        /// <summary>
        /// Lookup happens before the error check, so an error answer updates the matched document's
        /// situation. A missing match produces an unlinked informativo carrying the error text. Any
        /// exception is swallowed, and the file stays until the final sweep.
        /// </summary>
        private void Processar_NFSe_Nacional(CALTARIX.ConexaoSqlClient objConexao, string filePath, string sLogPath, string sFilial)
        {
            try
            {
                string content = File.ReadAllText(filePath).TrimEnd();
                XDocument doc = XDocument.Parse(content);
                // Takes the first infNFSe element that has children, skipping empty elements of
                // the same name, with a case-sensitive local-name match.
                XElement infNFSe = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "infNFSe" && e.HasElements);
                // "" when infNFSe is null, because ExtrairFilhoLocalName accepts a null element.
                string cStat = ExtrairFilhoLocalName(infNFSe, "cStat");
                // The access key comes from the Id attribute of infNFSe, cleaned and capped at 50
                // characters.
                string chaveAcesso = infNFSe == null ? "" : ExtrairChave_Nacional(infNFSe.Attribute("Id")?.Value);

                // Localiza a emissão pelo idDPS, pelo nº de DPS, pelo nº no nome do arquivo ou pela chave de acesso
                string fiou_pkey = BuscarFiouPkey_Nacional(objConexao, doc, filePath, sFilial, chaveAcesso);
                // The file is moved to the log with a "DPS Nº" reference, so it is not read again.
                if (string.IsNullOrEmpty(fiou_pkey))
                {
                    Informar_Retorno_Sem_Nota_Nacional(filePath, sLogPath, Mensagem_Erro_Nacional(doc, content));
                    return;
                }

                // Retorno com erro ou sem dados da NFS-e
                if (Possui_Erro_Nacional(doc) || infNFSe == null || (!cStat.IsNullOrWhiteSpace() && cStat != "100"))
                {
                    // Accepted only with no error blocks, an infNFSe present, and a blank cStat or
                    // one equal to "100"; any other cStat, such as "101", is recorded as an error.
                    string mensagem = Mensagem_Erro_Nacional(doc, content);

                    Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, mensagem);
                    Adicionar_Informativo(filePath, mensagem);
                    MoverParaLog(filePath, sLogPath);
                    return;
                }

                // nNFSe becomes the document number; nDFSe is shown only in the situation text.
                string nNFSe = ExtrairFilhoLocalName(infNFSe, "nNFSe");
                string nDFSe = ExtrairFilhoLocalName(infNFSe, "nDFSe");
                // The processing time dhProc serves as the issue time; its offset is dropped by
                // ParseDhRecbto_NFSe.
                DateTime? dtEmissao = ParseDhRecbto_NFSe(ExtrairFilhoLocalName(infNFSe, "dhProc"));
                bool email = clsParametro.Pegar(objConexao, "NFSE_SEND_MAIL", new clsFilial(mySessao) { ID = sFilial }, "").Valor == "1";
                // Example: number 15, key K and nDFSe 9 give "NFS-e Nº 15 Autorizada. Chave de
                // Acesso: K (Nº DF-e: 9)".
                string strSituacao = "NFS-e Nº " + nNFSe + " Autorizada. Chave de Acesso: " + chaveAcesso;
                if (!nDFSe.IsNullOrWhiteSpace())
                    strSituacao += " (Nº DF-e: " + nDFSe + ")";
                // The stored file name is the key followed by "-nfse.xml"; only without a key is
                // the answer's own file name used.
                string nomeArquivoXml = chaveAcesso.IsNullOrWhiteSpace() ? Path.GetFileName(filePath) : chaveAcesso + "-nfse.xml";

                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_NFS_e_Autorizada_Nacional");
                objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiou_pkey, false);
                objStored.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.VarChar, nNFSe, false);
                objStored.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, strSituacao, false);
                objStored.Adicionar_Parametro("@fiou_nfe_xml", SqlDbType.VarChar, doc.ToString(), false);
                objStored.Adicionar_Parametro("@fiou_nfe_xml_filename", SqlDbType.VarChar, nomeArquivoXml, false);
                // The access key is stored as the protocol, which is what the key fallback in
                // BuscarFiouPkey_Nacional searches.
                objStored.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, chaveAcesso, false);
                objStored.Adicionar_Parametro("@fiou_nfe_protocolo_datetime", SqlDbType.DateTime, dtEmissao == null ? DBNull.Value : (object)dtEmissao, false);
                objStored.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, !email, false);
                objConexao.Executar_Stored_Procedure(objStored);

                Nota_Fiscal_Propria.Nota_Fiscal_Propria.Propagar_Numero_Nota_Fiscal(objConexao, fiou_pkey);

                Adicionar_Informativo(filePath, strSituacao);

                // Runs after the authorization is recorded and before the move. It catches its own
                // errors, so a failure there still lets the file move.
                Ajustar_Titulos_Liquido_Nacional(objConexao, filePath, fiou_pkey, infNFSe);

                MoverParaLog(filePath, sLogPath);
            }
            catch { }
        }

        /// <summary>
        /// Sends the net value vLiq of the authorized NFS-e to a procedure that checks the
        /// receivables of the document. Any message the procedure returns becomes an informativo. A
        /// missing or unparseable value skips the check silently.
        /// </summary>
        private void Ajustar_Titulos_Liquido_Nacional(CALTARIX.ConexaoSqlClient objConexao, string filePath, string fiouPkey, XElement infNFSe)
        {
            try
            {
                // Reads vLiq only as a direct child of a valores element that is itself a direct
                // child of infNFSe.
                string strValorLiquido = infNFSe.Elements().FirstOrDefault(e => e.Name.LocalName == "valores")?.Elements().FirstOrDefault(e => e.Name.LocalName == "vLiq")?.Value;

                // Parsed with the invariant culture, so "1234.56" is 1234.56; NumberStyles.Number
                // also accepts thousands separators, as in "1,234.56".
                if (string.IsNullOrWhiteSpace(strValorLiquido) || !decimal.TryParse(strValorLiquido, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal valorLiquido))
                    return;

                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Ajustar_Titulos_Liquido");

                // Unlike the other procedures, the key goes as Char here.
                objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, fiouPkey, false);
                objStored.Adicionar_Parametro("@vLiq", SqlDbType.Decimal, valorLiquido, false);
                // The session ID comes from the base class session.
                objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);

                // Loads a result set, unlike Executar_Stored_Procedure, because the procedure's
                // answer is read below.
                objConexao.Carregar_Stored_Procedure(objStored);

                // Uses only the Mensagem column of the first row of the first table; no table, no
                // rows or a blank value gives an empty string and no informativo.
                string mensagem = (objStored.Retorno_DataSet.Tables.Count > 0 && objStored.Retorno_DataSet.Tables[0].Rows.Count > 0) ? objStored.Retorno_DataSet.Tables[0].Rows[0]["Mensagem"].ToString().Trim() : string.Empty;

                if (mensagem != string.Empty)
                    Adicionar_Informativo(filePath, mensagem);
            }
            catch (Exception ex)
            {
                // The authorization is already recorded at this point; only the receivables check
                // is reported as failed.
                Adicionar_Informativo(filePath, "A NFS-e foi autorizada, mas os títulos não puderam ser conferidos com o valor líquido dela: " + ex.Message);
            }
        }

        /// <summary>
        /// Handles the answer to an access-key consultation. Without a key in the answer, the error
        /// is stored; with a key, the key is stored as the protocol and the situation asks for an
        /// NFS-e consultation.
        /// </summary>
        private void Processar_Chave_Acesso_Nacional(CALTARIX.ConexaoSqlClient objConexao, string filePath, string sLogPath, string sFilial)
        {
            try
            {
                string content = File.ReadAllText(filePath).TrimEnd();
                XDocument doc = XDocument.Parse(content);
                // The first chaveAcesso element anywhere, cleaned and capped at 50 characters;
                // missing gives an empty key.
                string chaveAcesso = ExtrairChave_Nacional(ExtrairElementoLocalName(doc, "chaveAcesso"));
                string fiou_pkey = BuscarFiouPkey_Nacional(objConexao, doc, filePath, sFilial, chaveAcesso);
                if (string.IsNullOrEmpty(fiou_pkey))
                {
                    Informar_Retorno_Sem_Nota_Nacional(filePath, sLogPath, Mensagem_Erro_Nacional(doc, content));
                    return;
                }

                // Sem chave de acesso: grava a mensagem de erro do retorno
                if (chaveAcesso.IsNullOrWhiteSpace())
                {
                    // The answer's error blocks, its string root, or its whole content, in that
                    // order of preference.
                    string mensagem = Mensagem_Erro_Nacional(doc, content);

                    Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, mensagem);
                    Adicionar_Informativo(filePath, mensagem);
                    MoverParaLog(filePath, sLogPath);
                    return;
                }

                // The XML is not stored here; only the key is.
                string strSituacao = "NFS-e localizada (Chave de Acesso: " + chaveAcesso + "). Consulte a NFS-e para importar o XML";

                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_Chave_Acesso_Nacional");
                objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiou_pkey, false);
                objStored.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, strSituacao, false);
                objStored.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, chaveAcesso, false);
                objConexao.Executar_Stored_Procedure(objStored);

                Adicionar_Informativo(filePath, strSituacao);
                MoverParaLog(filePath, sLogPath);
            }
            catch { }
        }

        /// <summary>
        /// Records a registered cancellation event, or the error when the answer has no infEvento
        /// with children. The document is found by idDPS, the DPS number, or the key in chNFSe.
        /// </summary>
        private void Processar_Cancelamento_Nacional(CALTARIX.ConexaoSqlClient objConexao, string filePath, string sLogPath, string sFilial)
        {
            try
            {
                string content = File.ReadAllText(filePath).TrimEnd();
                XDocument doc = XDocument.Parse(content);
                // Only an infEvento that has children counts as a registered event.
                XElement infEvento = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "infEvento" && e.HasElements);
                // The key from chNFSe feeds only the last fallback of the lookup.
                string chaveAcesso = ExtrairChave_Nacional(ExtrairElementoLocalName(doc, "chNFSe"));
                string fiou_pkey = BuscarFiouPkey_Nacional(objConexao, doc, filePath, sFilial, chaveAcesso);
                if (string.IsNullOrEmpty(fiou_pkey))
                {
                    Informar_Retorno_Sem_Nota_Nacional(filePath, sLogPath, Mensagem_Erro_Nacional(doc, content));
                    return;
                }

                // Retorno sem evento: grava a mensagem de erro
                if (infEvento == null)
                {
                    string mensagem = Mensagem_Erro_Nacional(doc, content);

                    Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, mensagem);
                    Adicionar_Informativo(filePath, mensagem);
                    MoverParaLog(filePath, sLogPath);
                    return;
                }

                // The event Id attribute, trimmed; "" when missing.
                string idEvento = infEvento.Attribute("Id")?.Value?.Trim() ?? "";
                string nSeqEvento = ExtrairFilhoLocalName(infEvento, "nSeqEvento");
                DateTime? dtEvento = ParseDhRecbto_NFSe(ExtrairFilhoLocalName(infEvento, "dhProc"));
                string xDesc = ExtrairElementoLocalName(doc, "xDesc");
                // Uses the part of the cleaned event Id beyond its first 50 characters, or
                // nSeqEvento when the Id is not longer than 50.
                string strProtocolo = ExtrairTipo_Seq_Evento_Nacional(idEvento, nSeqEvento);
                // Example: xDesc "Cancelamento" gives "Cancelamento registrado. Evento: <Id>";
                // without xDesc, "NFS-e Cancelada. Evento: <Id>".
                string strSituacao = xDesc.IsNullOrWhiteSpace() ? "NFS-e Cancelada. Evento: " + idEvento : xDesc + " registrado. Evento: " + idEvento;

                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_Cancelamento_Nacional");
                objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiou_pkey, false);
                objStored.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, strSituacao, false);
                objStored.Adicionar_Parametro("@fiou_nfe_canc_protocolo", SqlDbType.VarChar, strProtocolo, false);
                objStored.Adicionar_Parametro("@fiou_nfe_canc_datetime", SqlDbType.DateTime, dtEvento == null ? DBNull.Value : (object)dtEvento, false);
                objConexao.Executar_Stored_Procedure(objStored);

                Adicionar_Informativo(filePath, strSituacao);
                MoverParaLog(filePath, sLogPath);
            }
            catch { }
        }

        /// <summary>
        /// A PDF answer counts as a success when it has no error blocks and its root is not a
        /// string element. Successes are reported without any document lookup; failures are written
        /// to the document found.
        /// </summary>
        private void Processar_PDF_Nacional(CALTARIX.ConexaoSqlClient objConexao, string filePath, string sLogPath, string sFilial)
        {
            try
            {
                string content = File.ReadAllText(filePath).TrimEnd();
                XDocument doc = XDocument.Parse(content);

                // Sem bloco de erro e sem mensagem em <string>: o PDF foi obtido e fica só o informativo
                bool sucesso = !Possui_Erro_Nacional(doc) && !(doc.Root != null && Eh_LocalName(doc.Root, "string"));
                if (sucesso)
                {
                    // Reported as not linked to a document, so it also appears in
                    // Informativos_Sem_Documento. The whole content is the message.
                    Adicionar_Informativo(filePath, content, false);
                    MoverParaLog(filePath, sLogPath);
                    return;
                }

                // Built before the lookup, so an unmatched failure still carries the error text.
                string mensagem = Mensagem_Erro_Nacional(doc, content);
                // The key for the last fallback comes from a chaveAcesso element, if the error
                // answer has one.
                string fiou_pkey = BuscarFiouPkey_Nacional(objConexao, doc, filePath, sFilial, ExtrairChave_Nacional(ExtrairElementoLocalName(doc, "chaveAcesso")));
                if (string.IsNullOrEmpty(fiou_pkey))
                {
                    Informar_Retorno_Sem_Nota_Nacional(filePath, sLogPath, mensagem);
                    return;
                }

                Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, mensagem);
                Adicionar_Informativo(filePath, mensagem);
                MoverParaLog(filePath, sLogPath);
            }
            catch { }
        }

        /// <summary>
        /// Plain-text errors are stored whole as the situation. Without XML, only the number in the
        /// file name can locate the document.
        /// </summary>
        private void Processar_Erro_Texto_Nacional(CALTARIX.ConexaoSqlClient objConexao, string filePath, string sLogPath, string sFilial)
        {
            try
            {
                string content = File.ReadAllText(filePath).TrimEnd();
                // A null document and an empty key reduce the lookup to the file-name number.
                string fiou_pkey = BuscarFiouPkey_Nacional(objConexao, null, filePath, sFilial, string.Empty);
                if (string.IsNullOrEmpty(fiou_pkey))
                {
                    Informar_Retorno_Sem_Nota_Nacional(filePath, sLogPath, content);
                    return;
                }

                Gravar_Situacao_Por_FiouPkey(objConexao, fiou_pkey, content);
                Adicionar_Informativo(filePath, content);
                MoverParaLog(filePath, sLogPath);
            }
            catch { }
        }

        /// <summary>
        /// Tries, in order: idDPS against fiex_nfse_IdDPS, the number at the end of idDPS, the
        /// number in the file name, then the access key against fiou_nfe_protocolo. Every step is
        /// limited to this branch and to NACIONAL series. An empty string means no match.
        /// </summary>
        private string BuscarFiouPkey_Nacional(CALTARIX.ConexaoSqlClient objConexao, XDocument doc, string filePath, string sFilial, string chaveAcesso)
        {
            // Without a document, for example for .err files, idDPS is empty, and the first two
            // steps find nothing.
            string idDPS = doc == null ? string.Empty : ExtrairElementoLocalName(doc, "idDPS");

            // The most specific match; a hit here skips the number and key fallbacks.
            string fiou_pkey = BuscarFiouPkey_Por_IdDPS(objConexao, idDPS, sFilial);
            if (!string.IsNullOrEmpty(fiou_pkey))
                return fiou_pkey;

            // Candidates in order of preference; either may be "0" when no number could be read.
            List<string> lstNumeros = new List<string>
            {
                ExtrairNumero_DPS(idDPS),
                ExtrairRps_Nacional(filePath)
            };
            foreach (string strNumero in lstNumeros)
            {
                // "0" marks an unreadable number and is never looked up.
                if (strNumero == "0")
                    continue;

                // The same RPS lookup the other patterns use, fixed to the NACIONAL series.
                fiou_pkey = BuscarFiouPkey_PorRps(objConexao, strNumero, sFilial, cntPadrao_Nacional);
                if (!string.IsNullOrEmpty(fiou_pkey))
                    return fiou_pkey;
            }

            // Without a key there is nothing left to try.
            if (chaveAcesso.IsNullOrWhiteSpace())
                return string.Empty;

            // Matches a document whose stored protocol equals the key, as written by the
            // authorization and key-consultation handlers.
            return objConexao.Pegar_Campo(
                "SELECT fiou_pkey FROM Fiscal_Document_Out " +
                "INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey AND seri_padrao_nfse = 'NACIONAL' " +
                "WHERE fiou_nfe_protocolo = '" + Texto_SQL(chaveAcesso) + "' AND fiou_site = '" + Texto_SQL(sFilial) + "'", null).ToString();
        }

        /// <summary>
        /// Returns an empty string for a blank idDPS without querying; otherwise the trimmed idDPS
        /// is matched in this branch's NACIONAL series.
        /// </summary>
        private string BuscarFiouPkey_Por_IdDPS(CALTARIX.ConexaoSqlClient objConexao, string idDPS, string sFilial)
        {
            if (idDPS.IsNullOrWhiteSpace())
                return string.Empty;

            return objConexao.Pegar_Campo(
                "SELECT fiex_fiou_fkey FROM Fiscal_Document_Out_ex " +
                "INNER JOIN Fiscal_Document_Out ON fiex_fiou_fkey = fiou_pkey " +
                "INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey AND seri_padrao_nfse = 'NACIONAL' " +
                "WHERE fiex_nfse_IdDPS = '" + Texto_SQL(idDPS.Trim()) + "' AND fiou_site = '" + Texto_SQL(sFilial) + "'", null).ToString();
        }

        /// <summary>
        /// Keeps the digits of idDPS and reads its last 15 as a number. Example: digits ending in
        /// "000000000000123" give "123". Fewer than 15 digits, or a 15-digit value beyond the int
        /// range (which makes TryParse leave 0), give "0".
        /// </summary>
        private static string ExtrairNumero_DPS(string idDPS)
        {
            string strNumeros = SomenteNumeros(idDPS);
            // Too short to hold the 15-digit tail; "0" tells the caller to skip this candidate.
            if (strNumeros.Length < 15)
                return "0";

            string strNumero = strNumeros.Substring(strNumeros.Length - 15);
            int lNumero;
            // The result of TryParse is not checked; a failed parse leaves 0, which is returned as
            // "0".
            int.TryParse(strNumero, out lNumero);

            return lNumero.ToString();
        }

        /// <summary>
        /// Like Informar_Retorno_Sem_Nota, but the reference names the DPS number from the file
        /// name.
        /// </summary>
        private void Informar_Retorno_Sem_Nota_Nacional(string filePath, string sLogPath, string mensagem)
        {
            string strRps = ExtrairRps_Nacional(filePath);
            // Example: a file name giving 45 yields "DPS Nº 45"; no number yields the "sem nº de
            // DPS" text.
            string strReferencia = (strRps == "0") ? "sem nº de DPS no nome do arquivo" : "DPS Nº " + strRps;

            Informar_Retorno_Sem_Nota(filePath, sLogPath, strReferencia, mensagem);
        }

        /// <summary>
        /// Número do DPS no nome do arquivo de retorno: trecho antes do primeiro "-", depois do "_"
        /// (ou os seis últimos caracteres), somente dígitos
        /// </summary>
        private static string ExtrairRps_Nacional(string filePath)
        {
            // Example: "DPS_000045-ret-loterps.xml" becomes "DPS_000045" after the cut at the
            // first "-", then "000045" after the "_", then "45".
            string strNomeArquivo = Path.GetFileNameWithoutExtension(filePath);
            int idx = strNomeArquivo.IndexOf('-');
            if (idx > 0)
                strNomeArquivo = strNomeArquivo.Substring(0, idx);

            idx = strNomeArquivo.IndexOf('_');
            // A name that starts with "-" is not cut, because idx must be above 0. Without "_",
            // the last six characters are used, so "ABC123456" gives "123456".
            string strNumero = idx >= 0 ? strNomeArquivo.Substring(idx + 1) : (strNomeArquivo.Length >= 6 ? strNomeArquivo.Substring(strNomeArquivo.Length - 6) : strNomeArquivo);
            int lNumero;

            // No digits give an empty string, which fails TryParse and returns "0"; more than nine
            // or ten digits can also exceed int and give "0".
            if (SomenteNumeros(strNumero) is string strNumeroRps && int.TryParse(strNumeroRps, out lNumero))
                return lNumero.ToString();

            return "0";
        }

        /// <summary>
        /// Cleans the value and keeps at most its first 50 characters, the length the lookups and
        /// the stored protocol use.
        /// </summary>
        private static string ExtrairChave_Nacional(string valor)
        {
            string strChave = CALTARIX.Funcoes.Documentos.Limpar_Chave_Acesso(valor);
            return (strChave.Length <= 50) ? strChave : strChave.Substring(0, 50);
        }

        /// <summary>
        /// Returns the part of the cleaned event Id beyond 50 characters, or nSeqEvento when the Id
        /// is not longer than that; the result is stored as the cancellation protocol.
        /// </summary>
        private static string ExtrairTipo_Seq_Evento_Nacional(string idEvento, string nSeqEvento)
        {
            string strId = CALTARIX.Funcoes.Documentos.Limpar_Chave_Acesso(idEvento);
            // Substring(50) keeps everything after the first 50 characters.
            return (strId.Length > 50) ? strId.Substring(50) : nSeqEvento;
        }

        /// <summary>
        /// True when at least one error block is found in the answer.
        /// </summary>
        private static bool Possui_Erro_Nacional(XDocument doc)
        {
            return Blocos_Erro_Nacional(doc).Count > 0;
        }

        /// <summary>
        /// Keeps erro and erros elements (case-insensitive) that do not themselves contain an erro
        /// child. So in &lt;erros&gt;&lt;erro/&gt;&lt;erro/&gt;&lt;/erros&gt; the two erro elements
        /// count and the wrapper does not, while a lone erros with codigo and descricao counts
        /// itself.
        /// </summary>
        private static List<XElement> Blocos_Erro_Nacional(XDocument doc)
        {
            return doc.Descendants()
                .Where(e => Eh_LocalName(e, "erro") || Eh_LocalName(e, "erros"))
                .Where(e => !e.Elements().Any(f => Eh_LocalName(f, "erro")))
                .ToList();
        }

        /// <summary>
        /// Joins the error blocks into one line. Without blocks, it returns the text of a string
        /// root element, or else the whole content.
        /// </summary>
        private static string Mensagem_Erro_Nacional(XDocument doc, string conteudo)
        {
            List<XElement> lstErros = Blocos_Erro_Nacional(doc);
            if (lstErros.Count == 0)
            {
                // A string root holds a plain message; its text is used instead of the raw XML.
                return (doc.Root != null && Eh_LocalName(doc.Root, "string"))
                    ? doc.Root.Value.Trim()
                    : conteudo;
            }

            StringBuilder mensagem = new StringBuilder();
            foreach (XElement elErro in lstErros)
            {
                // Each part is read as a direct child of the block; a missing one is "".
                string strCodigo = ExtrairFilhoLocalName(elErro, "codigo");
                string strComplemento = ExtrairFilhoLocalName(elErro, "complemento");
                string strDescricao = ExtrairFilhoLocalName(elErro, "descricao");
                // Falls back to mensagem when descricao is blank.
                if (strDescricao.IsNullOrWhiteSpace())
                    strDescricao = ExtrairFilhoLocalName(elErro, "mensagem");

                // Example: codigo "123" and descricao "Falha" give "123 - Falha"; codigo alone
                // gives "123", since the trailing " - " is trimmed away.
                string strMensagem = (strCodigo + " - " + strDescricao).Trim(new char[] { ' ', '-' });
                if (!strComplemento.IsNullOrWhiteSpace())
                    strMensagem += " (" + strComplemento + ")";
                // A block with none of the known children contributes its whole text instead.
                if (strMensagem.IsNullOrWhiteSpace())
                    strMensagem = elErro.Value.Trim();

                // Blocks are separated by " | ", for example "123 - A | 456 - B".
                if (mensagem.Length > 0)
                    mensagem.Append(" | ");

                mensagem.Append(strMensagem);
            }

            return mensagem.ToString();
        }

        #endregion

        #region Helpers privados

        /// <summary>
        /// Número do RPS no nome do arquivo de retorno: dígitos dos seis últimos caracteres do nome, sem o sufixo
        /// </summary>
        private static string ExtrairRps_Tiplan(string filePath, string sufixo)
        {
            // The suffix without its extension is removed from the name without extension.
            // Example: "000123-ret-loterps.err" with "-ret-loterps.err" gives "000123".
            string strNome = Path.GetFileNameWithoutExtension(filePath).Replace(sufixo.Replace(".err", "").Replace(".xml", ""), "");
            // Only the last six characters are used, so "RPS1234567" gives "234567". Names shorter
            // than six characters are used whole.
            string strRps = SomenteNumeros(strNome.Length >= 6 ? strNome.Substring(strNome.Length - 6) : strNome);
            if (!string.IsNullOrEmpty(strRps))
                return strRps;

            return "0";
        }

        /// <summary>
        /// Número do RPS no nome do arquivo de retorno do padrão SIGISWEB
        /// </summary>
        private static string ExtrairRps_SIGISWEB(string filePath, string sufixo)
        {
            // Retira do nome os dois últimos trechos iniciados por "-"
            string strNome = Path.GetFileNameWithoutExtension(filePath);
            // Example: "NF_123-ret-loterps" loses "-loterps" and then "-ret", leaving "NF_123" and
            // then "123". "NF_123-loterps" loses "-loterps", and the second cut finds no "-".
            int idx = strNome.LastIndexOf('-');
            if (idx > 0)
                strNome = strNome.Substring(0, idx);
            idx = strNome.LastIndexOf('-');
            if (idx > 0)
                strNome = strNome.Substring(0, idx);

            // O número do RPS é o trecho após o "_" (ou o nome inteiro, se não houver "_")
            idx = strNome.IndexOf('_');
            // Without "_", the whole remaining name is returned, digits or not; callers decide by
            // int.TryParse.
            string strRps = idx >= 0 ? strNome.Substring(idx + 1) : strNome;
            if (!string.IsNullOrEmpty(strRps))
                return strRps;

            return "0";
        }

        /// <summary>
        /// Finds the document by RPS number, restricted to the given branch and pattern. Callers
        /// treat an empty result as no match. The RPS text must equal the stored value exactly,
        /// which is why callers normalize it first.
        /// </summary>
        private string BuscarFiouPkey_PorRps(CALTARIX.ConexaoSqlClient objConexao, string rpsStr, string sFilial, string padrao_nfse)
        {
            // Filtra pela série do padrão de NFS-e da filial
            return objConexao.Pegar_Campo(
                "SELECT fiex_fiou_fkey FROM Fiscal_Document_Out_ex " +
                "INNER JOIN Fiscal_Document_Out ON fiex_fiou_fkey = fiou_pkey " +
                "INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey AND seri_padrao_nfse = '" + Texto_SQL(padrao_nfse) + "' " +
                "WHERE fiex_nfse_numero_rps = '" + Texto_SQL(rpsStr) + "' AND fiou_site = '" + Texto_SQL(sFilial) + "'",
                null).ToString();
        }

        /// <summary>Valor pronto para um literal de texto do SQL (apóstrofos duplicados)</summary>
        private static string Texto_SQL(string valor)
        {
            // Example: a'b becomes a''b; null becomes an empty string.
            return (valor ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Arquivo da pasta de retorno sem nota correspondente: vai para o ValnoTra_Log e ganha informativo,
        /// para o operador resolver
        /// </summary>
        private void Informar_Retorno_Sem_Nota(string filePath, string sLogPath, string referencia, string conteudo)
        {
            // Any failure here is swallowed; if the move fails, the file stays in the return
            // folder.
            try
            {
                // Example: "Retorno sem nota correspondente no sistema (RPS Nº 123): <up to 300
                // characters of content>".
                string mensagem = "Retorno sem nota correspondente no sistema (" + referencia + ")";
                // Long content is cut to 300 characters plus "...", keeping the grid row short.
                string resumo = Resumir_Conteudo(conteudo);
                if (!resumo.IsNullOrWhiteSpace())
                    mensagem += ": " + resumo;

                // Marked as not linked, so it also goes to Informativos_Sem_Documento.
                Adicionar_Informativo(filePath, mensagem, false);
                MoverParaLog(filePath, sLogPath);
            }
            catch { }
        }

        /// <summary>
        /// Arquivos que continuam na pasta de retorno após a varredura: informados ao usuário
        /// e movidos para o ValnoTra_Log
        /// </summary>
        private void Informar_Arquivos_Nao_Reconhecidos(string[] arquivos_Antes, string sLogPath)
        {
            // Runs over the snapshot taken before the handler, so files that arrived during the
            // scan are left alone.
            foreach (string filePath in arquivos_Antes)
            {
                try
                {
                    // Files already moved by the handler no longer exist and are skipped.
                    if (!File.Exists(filePath))
                        continue;
                    // Arquivos cuja leitura falhou ficam para a próxima varredura
                    if (myArquivos_Com_Erro.Contains(filePath))
                        continue;

                    string mensagem = "Arquivo de retorno não reconhecido";
                    // Only text files contribute content; any other file is reported by name
                    // alone.
                    string resumo = Resumir_Conteudo(Ler_Conteudo_Texto(filePath));
                    if (!resumo.IsNullOrWhiteSpace())
                        mensagem += ": " + resumo;

                    Adicionar_Informativo(filePath, mensagem, false);
                    MoverParaLog(filePath, sLogPath);
                }
                catch { }
            }
        }

        private static string Ler_Conteudo_Texto(string filePath)
        {
            // Compared in lower case, so ".XML" also counts.
            string extensao = Path.GetExtension(filePath).ToLower();
            if (extensao != ".xml" && extensao != ".err" && extensao != ".txt")
                return string.Empty; // Conteúdo ilegível: fica só o nome do arquivo no informativo

            // A read failure gives empty content rather than stopping the sweep.
            try { return File.ReadAllText(filePath); }
            catch { return string.Empty; }
        }

        private static string Resumir_Conteudo(string conteudo)
        {
            // Null counts as empty. The text is trimmed before its length is measured.
            string strConteudo = (conteudo ?? string.Empty).Trim();
            // Example: 450 characters become the first 300 plus "...", 303 in all.
            return (strConteudo.Length <= 300) ? strConteudo : strConteudo.Substring(0, 300) + "...";
        }

        /// <summary>
        /// Grava a situação (fiou_nfe_situacao) da NFS-e
        /// </summary>
        private void Gravar_Situacao_Por_FiouPkey(CALTARIX.ConexaoSqlClient objConexao, string fiouPkey, string situacao)
        {
            // Writes only the situation text; the error and rejection paths of every pattern go
            // through here.
            Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFSe_Gravar_Situacao");
            objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, fiouPkey, false);
            objStored.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacao, false);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Id do InfNfse (atributo Id, ou até 11 caracteres após Id=" no texto do elemento),
        /// gravado em fiex_nfse_id
        /// </summary>
        private static string ExtrairIdNfse(XDocument doc)
        {
            // Matched by local name, so any namespace prefix is accepted; without InfNfse, "" is
            // returned.
            XElement infNfse = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "InfNfse");
            if (infNfse == null)
                return "";

            // A non-blank Id attribute is preferred over the text search.
            string id = infNfse.Attribute("Id")?.Value?.Trim() ?? "";
            if (!string.IsNullOrEmpty(id))
                return id;

            string infNfseText = infNfse.ToString();
            // Searches the serialized element, descendants included, for the first Id=" in any
            // letter case.
            int idStart = infNfseText.IndexOf("Id=\"", StringComparison.OrdinalIgnoreCase);
            if (idStart < 0)
                return "";
            idStart += 4;
            // Takes up to 11 characters after the opening quote, bounded by the end of the text,
            // and removes quotes and ">" from them.
            return infNfseText.Substring(idStart, Math.Min(11, infNfseText.Length - idStart)).Replace("\"", "").Replace(">", "").Trim();
        }

        /// <summary>
        /// Compara o LocalName de um elemento ignorando diferenças de maiúsculas e minúsculas
        /// </summary>
        private static bool Eh_LocalName(XElement el, string localName)
        {
            // Null-safe: a null element gives a null name, which does not equal a non-null
            // localName.
            return string.Equals(el?.Name.LocalName, localName, StringComparison.OrdinalIgnoreCase);
        }

        private static string ExtrairElementoLocalName(XDocument doc, string localName)
        {
            // Returns the trimmed text of the first matching element anywhere in the document, or
            // "" when none is found.
            return doc.Descendants().FirstOrDefault(e => Eh_LocalName(e, localName))?.Value?.Trim() ?? "";
        }

        /// <summary>
        /// Valor de um elemento filho direto de um elemento específico (para CodigoVerificacao e Numero,
        /// que aparecem em mais de um contexto no documento)
        /// </summary>
        private static string ExtrairFilhoLocalName(XElement el, string localName)
        {
            // Searches direct children only; a null element gives "".
            return el?.Elements().FirstOrDefault(e => Eh_LocalName(e, localName))?.Value?.Trim() ?? "";
        }

        /// <summary>
        /// Data e hora de um retorno (AAAA-MM-DDTHH:MM:SS, com ou sem fuso horário), sem o fuso
        /// </summary>
        private static DateTime? ParseDhRecbto_NFSe(string valor)
        {
            // Blank input gives null, which the callers send as database NULL.
            if (string.IsNullOrWhiteSpace(valor))
                return null;
            // The T separator becomes a space before parsing.
            valor = valor.Replace("T", " ");
            // A value whose sixth character from the end is "-" loses its last six characters. For
            // example, "...HH:MM:SS-03:00" becomes "...HH:MM:SS"; a "+01:00" offset is not removed
            // here.
            if (valor.Length >= 6 && valor[valor.Length - 6] == '-')
                valor = valor.Substring(0, valor.Length - 6); // descarta o fuso horário
            // A 22-character value that does not parse, such as one with a fraction of a second,
            // is cut to its first 19 characters.
            if (valor.Length == 22 && !DateTime.TryParse(valor, out _))
                valor = valor.Substring(0, 19);

            // DateTime.TryParse uses the current culture; unparseable text gives null rather than
            // an exception.
            if (!DateTime.TryParse(valor, out DateTime dtEmissao))
                return null;

            return dtEmissao;
        }

        /// <summary>Mantém apenas os dígitos de um valor (números de RPS e DPS dos arquivos de retorno)</summary>
        private static string SomenteNumeros(string valor)
        {
            // Null gives "", never null. Example: "A-00123" gives "00123".
            return System.Text.RegularExpressions.Regex.Replace(valor ?? string.Empty, @"\D", "");
        }

        private static void MoverParaLog(string filePath, string logPath)
        {
            // The log copy keeps the file name, so a later file of the same name replaces the
            // earlier copy.
            string destino = Path.Combine(logPath, Path.GetFileName(filePath));
            // File.Copy without overwrite fails when the destination exists, so a same-named file
            // already in the log folder is removed first, and a missing log folder is created. Each
            // step swallows its own error; a failed copy leaves the source file in place.
            try { File.Delete(destino); } catch { }
            try { Directory.CreateDirectory(logPath); File.Copy(filePath, destino); } catch { return; }
            // If this delete fails, the file stays in the return folder and is read again in the
            // next scan, replacing its log copy.
            try { File.Delete(filePath); } catch { }
        }

        #endregion

        #region Informativos

        /// <summary>
        /// Adiciona uma linha ao grid de informativos e avisa quem acompanha a varredura via evento
        /// </summary>
        public void Adicionar_Informativo(string arquivo, string mensagem)
        {
            // Defaults to a row linked to a document, so it goes only to Informativos.
            Adicionar_Informativo(arquivo, mensagem, true);
        }

        // vinculado_a_documento = false: o informativo também entra na listagem de informativos sem documento vinculado
        public void Adicionar_Informativo(string arquivo, string mensagem, bool vinculado_a_documento)
        {
            // Lists are created on first use, which is why the public properties can be null
            // before any addition.
            if (myInformativos == null)
                myInformativos = new List<DFe_Retorno.ItemInformativo>();

            // The timestamp is the local time at which the row is added, not the time of the
            // answer.
            DFe_Retorno.ItemInformativo item = new DFe_Retorno.ItemInformativo
            {
                GridCol_Data_Hora = DateTime.Now,
                GridCol_Arquivo = arquivo,
                GridCol_Detalhes = mensagem
            };
            // Every informativo goes here first, linked or not.
            myInformativos.Add(item);

            // Unlinked rows are added to the second list as the same object, not as a copy.
            if (!vinculado_a_documento)
            {
                if (myInformativos_Sem_Documento == null)
                    myInformativos_Sem_Documento = new List<DFe_Retorno.ItemInformativo>();

                myInformativos_Sem_Documento.Add(item);
            }

            // Handlers run synchronously on the scanning thread, so a slow subscriber delays the
            // scan.
            CALTARIX_Atualizou_Informativo?.Invoke(this, new DFe_Retorno.DFe_Retorno_DFeInformativo_EventArgs() { Informativos = myInformativos });
            // Last() is the item added just above, as the list only grows within this call.
            CALTARIX_Adicionou_Informativo?.Invoke(this, new DFe_Retorno.DFe_Retorno_DFeAddInformativo_EventArgs() { Informativo = myInformativos.Last() });
        }

        #endregion
    }
}
