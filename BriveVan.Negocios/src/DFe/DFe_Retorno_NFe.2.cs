/*
 * Scans the return folder of each branch configured with NFE_UNINFE_PATH, reads the XML and .err
 * files found there, writes their results to the database through stored procedures, and moves
 * each handled file to the ValnoTra_Log folder beside it. The constructor picks the branches whose
 * base and Retorno folders exist. Verificar_Retorno then, for each branch, snapshots the folder,
 * runs the handlers in a fixed order chosen by file-name suffix, and finally reports and moves
 * whatever the handlers left behind. Every handler reports through Adicionar_Informativo, which
 * keeps a running list of messages and a separate list of messages not tied to a stored note, and
 * raises an event per message. The list of processed paths is rebuilt on each run and handed out
 * in the completion event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.SqlClient;
using System.Text;
using CALTARIX;
using BriveVan.Objetos;
using static BriveVan.Negocios.DFe.DFe_Retorno;

namespace BriveVan.Negocios.DFe
{
    /// <summary>
    /// Turns the per-branch return files into database updates and progress messages. The branch
    /// list is fixed when the object is built, so a site configured later, or whose folders appear
    /// later, is only picked up by a new instance.
    /// </summary>
    public class DFe_Retorno_NFe : ClasseBaseNegocios
    {
        // EVENTOS
        /// <summary>
        /// ESTE EVENTO ACONTECE QUANDO O SISTEMA ATUALIZAR OS INFORMATIVOS SOBRE A ROTINA EM GERAL, RECOMENDO ATUALIZAR A TELA IMEDIATAMENTE!
        /// </summary>
        public event EventHandler<DFe_Retorno_DFeInformativo_EventArgs> CALTARIX_Atualizou_Informativo;
        /// <summary>
        /// ESTE EVENTO ACONTECE QUANDO O SISTEMA ADICIONAR UM INFORMATIVO SOBRE A ROTINA, E PERMITE TRATAR ESSE SINAL INDIVIDUALMENTE!
        /// </summary>
        public event EventHandler<DFe_Retorno_DFeAddInformativo_EventArgs> CALTARIX_Adicionou_Informativo;
        /// <summary>
        /// ESTE EVENTO ACONTECE QUANDO A ROTINA FINALIZAR!
        /// </summary>
        public event EventHandler<DFe_Retorno_NFe_Concluido_EventArgs> CALTARIX_Varredura_Concluida;
        /// <summary>
        /// CONTÉM TODOS OS INFORMATIVOS ENVIADOS PELO SISTEMA!
        /// </summary>
        public List<ItemInformativo> Informativos { get => myInformativos; }
        /// <summary>
        /// CONTÉM TODOS OS INFORMATIVOS (ORFÃOS) QUE NÃO FORAM VINCULADOS A NENHUM DESPACHO, RECOMENDO USAR ESSES INFORMATIVOS EM CASO DE FALHA OCULTA!
        /// </summary>
        public List<ItemInformativo> Informativos_Sem_Documento { get => myInformativos_Sem_Documento; }

        // VARIÁVEIS PRIVADAS
        /// <summary>
        /// Lista de filiais (FCI_Site) com NFE_UNINFE_PATH configurado. Preenchida no construtor.
        /// </summary>
        readonly List<string> myFiliais;

        /// <summary>
        /// Informativos gerados pela rotina, podemos usar em caso da falha oculta ter acontecido em modelo LIVE.
        /// </summary>
        List<ItemInformativo> myInformativos;
        /// <summary>
        /// Informativos sem documento (orfãos) armazenados na lista. Para poder identificar que algo ficou fora do processo.
        /// </summary>
        List<ItemInformativo> myInformativos_Sem_Documento;

        /// <summary>
        /// Armazena a listagem dos arquivos processados.
        /// </summary>
        List<string> myArquivos_Processados;

        // CONSTRUTOR
        public DFe_Retorno_NFe(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
            // The branch list is filled only here. Verificar_Retorno walks just these sites and
            // never rebuilds the list.
            myFiliais = new List<string>();
            ConexaoSqlClient objConexao = new ConexaoSqlClient(sString_Conexao);
            StringBuilder objSelect = new StringBuilder();
            // DISTINCT keeps one row per site even when several setting rows match. Rows with a
            // null or blank value are filtered out in SQL, before any folder check.
            objSelect.AppendLine("SELECT DISTINCT sett_site");
            objSelect.AppendLine("FROM CALTARIX_Setting");
            objSelect.AppendLine("WHERE");
            objSelect.AppendLine("    sett_pkey = 'NFE_UNINFE_PATH'");
            objSelect.AppendLine("    AND TRIM(ISNULL(sett_valu, '')) <> ''");
            // Only the first table of the result is read. Each of its rows names one candidate
            // site.
            DataSet objDataSet = objConexao.Carregar_DataSet(objSelect.ToString());
            foreach (DataRow objRow in objDataSet.Tables[0].Rows)
            {
                string sFCI = objRow["sett_site"].ToString();
                // Only ID is set on this clsFilial, and it is built with a null session, before it
                // is passed to the parameter lookup for this site.
                clsFilial objFilial = new clsFilial((clsSessao)null) { ID = sFCI };
                // The folder is read again through clsParametro for the site rather than taken
                // from the query row. A trailing backslash is added so that subfolder names can be
                // appended directly: a value D without a final backslash becomes D\ and its return
                // folder becomes D\Retorno\.
                string sDiretorio = clsParametro.Pegar(objConexao, "NFE_UNINFE_PATH", objFilial, "").Valor;
                if (!sDiretorio.EndsWith("\\")) sDiretorio += "\\";
                string sRetornoPath = sDiretorio + "Retorno\\";
                // A site is kept only when both the base folder and its Retorno subfolder exist.
                // Otherwise it is left out of every later scan without any message.
                if (!Directory.Exists(sDiretorio) || !Directory.Exists(sRetornoPath)) continue;
                myFiliais.Add(sFCI);
            }
        }

        // MÉTODOS PÚBLICOS
        /// <summary>
        /// Método que fica responsável por fazer toda a tratativa de todas as nfes do sistema
        /// </summary>
        public Exception Verificar_Retorno()
        {
            // Lista dos arquivos processados.
            myArquivos_Processados = new List<string>();
            ConexaoSqlClient objConexao = null;
            try
            {
                // The connection is created inside the try, so a failure while creating it comes
                // back as the returned Exception and is not thrown to the caller.
                objConexao = new ConexaoSqlClient(myString_Conexao);

                // Each branch reads its folder setting again here, so a change to NFE_UNINFE_PATH
                // made after construction takes effect. The set of branches itself is the one from
                // the constructor.
                foreach (string sFCI in myFiliais)
                {
                    clsFilial objFilial = new clsFilial((clsSessao)null) { ID = sFCI };
                    string sDiretorio = clsParametro.Pegar(objConexao, "NFE_UNINFE_PATH", objFilial, "").Valor;
                    if (!sDiretorio.EndsWith("\\")) sDiretorio += "\\";
                    string sRetornoPath = sDiretorio + "Retorno\\";
                    // The log folder sits next to Retorno under the same base folder. MoverParaLog
                    // creates it on first use.
                    string sLogPath = sDiretorio + "ValnoTra_Log\\";
                    if (!Directory.Exists(sDiretorio) || !Directory.Exists(sRetornoPath)) return null;
                    // The folder contents are captured before any handler runs, and the final
                    // sweep works only on this snapshot. A file that appears after this point can
                    // still be handled by a handler, but it is never reported as unrecognized in
                    // this run.
                    string[] arquivos_Antes = Directory.GetFiles(sRetornoPath);

                    // The handlers run in this order, and each one moves the files it handles out
                    // of Retorno, so a later handler never sees a file an earlier one has logged.
                    // Lot numbers from -num-lot files and receipts from -rec files reach the
                    // database before the later handlers look notes up by lot or by receipt.
                    Processar_NumLot(objConexao, sRetornoPath, sLogPath);
                    Processar_Rec(objConexao, sRetornoPath, sLogPath);
                    Processar_Rec_Err(objConexao, sRetornoPath, sLogPath);
                    Processar_ProRec(objConexao, sDiretorio, sRetornoPath, sLogPath);
                    Processar_ProRec_Err(objConexao, sRetornoPath, sLogPath);
                    Processar_NfeErr(objConexao, sRetornoPath, sLogPath);
                    Processar_Sit(objConexao, sDiretorio, sRetornoPath, sLogPath, sFCI);
                    Processar_SitErr(objConexao, sRetornoPath, sLogPath);
                    Processar_CanErr(objConexao, sRetornoPath, sLogPath);
                    Processar_Can(objConexao, sDiretorio, sRetornoPath, sLogPath);
                    // Cancellation event returns are handled last. Each retEvento inside them is
                    // written with this branch's id.
                    Processar_RetEnvCanc(objConexao, sRetornoPath, sLogPath, sFCI);

                    // Rotina de guardar quais documentos que não foram processados conforme os informativos aos titulos
                    Informar_Arquivos_Nao_Reconhecidos(arquivos_Antes, sLogPath);
                }

                // The completion event is raised once, after every branch, with all the paths the
                // handlers picked up. This includes files that stayed in place after an error. It
                // is not raised when the catch block returns.
                CALTARIX_Varredura_Concluida?.Invoke(this, new DFe_Retorno_NFe_Concluido_EventArgs { Arquivos_Processados = myArquivos_Processados });
                return null;
            }
            catch (Exception ex)
            {
                // An exception that escapes the handlers, such as a failed folder listing or
                // connection, ends the whole run and is returned instead of thrown. A null return
                // means no exception escaped.
                return ex;
            }
            finally
            {
                // Only a connection that reports itself open is closed. One that never opened is
                // left alone.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        // ============ Handlers de tratamento de retorno ============

        private void Processar_NumLot(ConexaoSqlClient objConexao, string retornoPath, string logPath)
        {
            // Each -num-lot.xml file carries the access key in its file name and the generated lot
            // number in a NumeroLoteGerado element.
            foreach (string arquivo_Lote in Directory.GetFiles(retornoPath, "*-num-lot.xml"))
            {
                // Everything for one file runs inside this try. On any failure the file is not
                // moved, so it is still in Retorno when Informar_Arquivos_Nao_Reconhecidos runs,
                // and it is reported and moved there as unrecognized.
                try
                {
                    myArquivos_Processados.Add(arquivo_Lote);
                    XDocument xmlLote = XDocument.Load(arquivo_Lote);
                    // Desc searches the whole document, so the element is found at any depth. A
                    // missing or blank lot number sends the file to Informar_Retorno_Nao_Tratado,
                    // which also moves it to the log.
                    string sLoteNumero = Desc(xmlLote, "NumeroLoteGerado")?.Value?.Trim();
                    if (string.IsNullOrWhiteSpace(sLoteNumero))
                    {
                        Informar_Retorno_Nao_Tratado(arquivo_Lote, logPath, "retorno sem número de lote");
                        continue;
                    }
                    // The key is the file name without its extension and without the -num-lot
                    // marker: a file named K-num-lot.xml gives the key K.
                    string sChaveLote = Path.GetFileNameWithoutExtension(arquivo_Lote).Replace("-num-lot", "");
                    Stored_Procedure procLote = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Num_Lote");
                    procLote.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, sChaveLote, false);
                    procLote.Adicionar_Parametro("@fiou_nfe_lote_numero", SqlDbType.VarChar, sLoteNumero, false);
                    objConexao.Executar_Stored_Procedure(procLote);
                    // The message counts as linked only when a stored outbound note already has
                    // this key. Otherwise it also lands in the orphan list.
                    Adicionar_Informativo(arquivo_Lote, "Lote " + sLoteNumero + " vinculado na chave " + sChaveLote, Existe_Nota_Por_Chave(objConexao, sChaveLote));
                    MoverParaLog(arquivo_Lote, logPath);
                }
                catch { }
            }
        }

        private void Processar_Rec(ConexaoSqlClient objConexao, string retornoPath, string logPath)
        {
            // The *-rec.xml pattern also matches -pro-rec.xml names. Those are filtered out here
            // and left for Processar_ProRec.
            foreach (string arquivo_Recibo in Directory.GetFiles(retornoPath, "*-rec.xml").Where(f => !f.EndsWith("-pro-rec.xml", StringComparison.OrdinalIgnoreCase)))
            {
                // The path is recorded before the try, so it is listed as processed even when
                // loading the file or the database call fails.
                myArquivos_Processados.Add(arquivo_Recibo);
                try
                {
                    XDocument xmlRec = XDocument.Load(arquivo_Recibo);
                    string recStat = Desc(xmlRec, "cStat")?.Value?.Trim() ?? "";
                    string recMotivo = Desc(xmlRec, "xMotivo")?.Value?.Trim() ?? "";
                    string recNRec = Desc(xmlRec, "nRec")?.Value?.Trim() ?? "";
                    string recDh = Desc(xmlRec, "dhRecbto")?.Value?.Trim() ?? "";
                    // ParseDhRecbto gives null for a blank or unparseable value, and the procedure
                    // then receives DBNull for the lot date.
                    DateTime? recDt = ParseDhRecbto(recDh);
                    // chave do arquivo é "[filial]-[lote_numero]-rec"
                    string recLote = SomenteNumeros(Path.GetFileNameWithoutExtension(arquivo_Recibo).Replace("-rec", ""));
                    Stored_Procedure procRec = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Recibo_Lote");
                    procRec.Adicionar_Parametro("@fiou_nfe_lote_numero", SqlDbType.VarChar, recLote, false);
                    // The situation is cStat and xMotivo joined by a hyphen, with hyphens trimmed
                    // from both ends. A missing motive leaves just the code, a missing code leaves
                    // just the motive, and with both missing the text is empty.
                    procRec.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, (recStat + "-" + recMotivo).Trim('-'), false);
                    procRec.Adicionar_Parametro("@fiou_nfe_lote_recibo", SqlDbType.VarChar, recNRec.Trim(), false);
                    procRec.Adicionar_Parametro("@fiou_nfe_lote_datetime", SqlDbType.DateTime, recDt ?? (object)DBNull.Value, false);
                    objConexao.Executar_Stored_Procedure(procRec);
                    // The message is linked only when some stored note carries this lot number.
                    Adicionar_Informativo(arquivo_Recibo, (recStat + "-" + recMotivo).Trim('-'), Existe_Nota_Por_Lote(objConexao, recLote));
                    MoverParaLog(arquivo_Recibo, logPath);
                }
                catch { }
            }
        }

        private void Processar_Rec_Err(ConexaoSqlClient objConexao, string retornoPath, string logPath)
        {
            // The .err files hold plain text. The same -pro-rec exclusion as for the XML files
            // applies here.
            foreach (string arquivo_RecErro in Directory.GetFiles(retornoPath, "*-rec.err").Where(f => !f.EndsWith("-pro-rec.err", StringComparison.OrdinalIgnoreCase)))
            {
                myArquivos_Processados.Add(arquivo_RecErro);
                try
                {
                    // The whole file text, minus trailing whitespace, becomes both the stored
                    // situation and the message.
                    string conteudo = File.ReadAllText(arquivo_RecErro).TrimEnd();
                    // The lot is derived the same way as in Processar_Rec, reduced to digits, so a
                    // name 12-rec.err gives 12.
                    string lote = SomenteNumeros(Path.GetFileNameWithoutExtension(arquivo_RecErro).Replace("-rec", ""));
                    Stored_Procedure procRecErr = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Situacao_Por_Lote");
                    procRecErr.Adicionar_Parametro("@fiou_nfe_lote_numero", SqlDbType.VarChar, lote, false);
                    procRecErr.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, conteudo, false);
                    objConexao.Executar_Stored_Procedure(procRecErr);
                    Adicionar_Informativo(arquivo_RecErro, conteudo, Existe_Nota_Por_Lote(objConexao, lote));
                    MoverParaLog(arquivo_RecErro, logPath);
                }
                catch { }
            }
        }

        private void Processar_ProRec(ConexaoSqlClient objConexao, string basePath, string retornoPath, string logPath)
        {
            foreach (string arquivo_ProRec in Directory.GetFiles(retornoPath, "*-pro-rec.xml"))
            {
                try
                {
                    myArquivos_Processados.Add(arquivo_ProRec);
                    XDocument xmlPro = XDocument.Load(arquivo_ProRec);

                    // A -pro-rec.xml file is read in one of two shapes. With an infProt element it
                    // is keyed by the chNFe inside it. With a retEnviNFe element it is keyed by
                    // the receipt in the file name. Any other shape is logged as not handled.
                    XElement elemProt = Desc(xmlPro, "infProt");
                    if (elemProt != null)
                    {
                        // Elem reads only direct children of infProt, so same-named elements
                        // elsewhere in the file are not used for these values.
                        string chave = Elem(elemProt, "chNFe")?.Value?.Trim() ?? "";
                        string stat = Elem(elemProt, "cStat")?.Value?.Trim() ?? "";
                        string motivo = Elem(elemProt, "xMotivo")?.Value?.Trim() ?? "";
                        string prot = Elem(elemProt, "nProt")?.Value?.Trim() ?? "";
                        string digVal = Elem(elemProt, "digVal")?.Value?.Trim() ?? "";
                        string dh = Elem(elemProt, "dhRecbto")?.Value?.Trim() ?? "";
                        DateTime? dt = ParseDhRecbto(dh);
                        string situacao = (stat + "-" + motivo).Trim('-');
                        // Only the first three characters of cStat are compared, and a code
                        // shorter than three is used whole. When statBase is 100 the protocol pair
                        // below is filled. When it is 101 the cancellation pair is filled. Any
                        // other code sends DBNull for all four.
                        string statBase = stat.Length >= 3 ? stat.Substring(0, 3) : stat;

                        // Procedure que chama o método para manter a situação (que é com texto adicional em cima)
                        Stored_Procedure procProRec = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Retorno_Processamento");
                        procProRec.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, chave, false);
                        procProRec.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacao, false);
                        procProRec.Adicionar_Parametro("@fiou_nfe_digest_value", SqlDbType.VarChar, digVal, false);
                        // Se for autorizada, insere a informação de autorização
                        procProRec.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, (statBase == "100") ? prot : (object)DBNull.Value, false);
                        // The date is DBNull both when the status does not match and when dhRecbto
                        // could not be parsed.
                        procProRec.Adicionar_Parametro("@fiou_nfe_protocolo_datetime", SqlDbType.DateTime, (statBase == "100") ? (dt ?? (object)DBNull.Value) : (object)DBNull.Value, false);
                        // Se for cancelada, insere a informação de cancelamento
                        procProRec.Adicionar_Parametro("@fiou_nfe_canc_protocolo", SqlDbType.VarChar, (statBase == "101") ? prot : (object)DBNull.Value, false);
                        procProRec.Adicionar_Parametro("@fiou_nfe_canc_datetime", SqlDbType.DateTime, (statBase == "101") ? (dt ?? (object)DBNull.Value) : (object)DBNull.Value, false);
                        // The main record is written first. The denegation, authorized XML and
                        // cancellation XML steps that follow each look the note up again by key.
                        objConexao.Executar_Stored_Procedure(procProRec);
                        Adicionar_Informativo(arquivo_ProRec, situacao, Existe_Nota_Por_Chave(objConexao, chave));
                        // This step decides from the NFe_Stat table, not from the 100 and 101
                        // tests above, so any status flagged there as a denegation gets its
                        // protocol stored as one.
                        Gravar_Denegacao_Se_Houver(objConexao, chave, statBase, prot, dt);
                        // Both XML loaders are tried for every infProt return. Each does nothing
                        // when its file is not in the note's month folder.
                        Gravar_ProcNFe_Se_Existir(objConexao, basePath, chave);
                        Gravar_ProcCancNFe_Se_Existir(objConexao, basePath, chave);
                        MoverParaLog(arquivo_ProRec, logPath);
                    }
                    else
                    {
                        XElement elemRet = Desc(xmlPro, "retEnviNFe");
                        if (elemRet != null)
                        {
                            string stat = Elem(elemRet, "cStat")?.Value?.Trim() ?? "";
                            string motivo = Elem(elemRet, "xMotivo")?.Value?.Trim() ?? "";
                            // chave do arquivo é [filial]-[recibo]-pro-rec
                            string nrec = Path.GetFileNameWithoutExtension(arquivo_ProRec).Replace("-pro-rec", "");
                            string situacao = (stat + "-" + motivo).Trim('-');
                            Adicionar_Informativo(arquivo_ProRec, situacao, Existe_Nota_Por_Recibo(objConexao, nrec));
                            MoverParaLog(arquivo_ProRec, logPath);
                        }
                        else
                        {
                            // Informar_Retorno_Nao_Tratado reports the file as unlinked and moves
                            // it to the log itself.
                            Informar_Retorno_Nao_Tratado(arquivo_ProRec, logPath, "retorno sem protNFe e sem retEnviNFe");
                            continue;
                        }
                    }
                }
                catch { }
            }
        }

        private void Processar_ProRec_Err(ConexaoSqlClient objConexao, string retornoPath, string logPath)
        {
            foreach (string arquivo_ProRecErro in Directory.GetFiles(retornoPath, "*-pro-rec.err"))
            {
                myArquivos_Processados.Add(arquivo_ProRecErro);
                try
                {
                    string conteudo = File.ReadAllText(arquivo_ProRecErro).TrimEnd();
                    // Unlike the lot in Processar_Rec_Err, the receipt is not reduced to digits.
                    // Only -pro-rec is removed from the name before it is passed as the receipt.
                    string nrec = Path.GetFileNameWithoutExtension(arquivo_ProRecErro).Replace("-pro-rec", "");
                    Stored_Procedure procProRecErr = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Situacao_Por_Recibo");
                    procProRecErr.Adicionar_Parametro("@fiou_nfe_lote_recibo", SqlDbType.VarChar, nrec, false);
                    procProRecErr.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, conteudo, false);
                    objConexao.Executar_Stored_Procedure(procProRecErr);
                    Adicionar_Informativo(arquivo_ProRecErro, conteudo, Existe_Nota_Por_Recibo(objConexao, nrec));
                    MoverParaLog(arquivo_ProRecErro, logPath);
                }
                catch { }
            }
        }

        private void Processar_NfeErr(ConexaoSqlClient objConexao, string retornoPath, string logPath)
        {
            foreach (string arquivo_NfeErro in Directory.GetFiles(retornoPath, "*-nfe.err"))
            {
                myArquivos_Processados.Add(arquivo_NfeErro);
                try
                {
                    string conteudo = File.ReadAllText(arquivo_NfeErro).TrimEnd();
                    // For K-nfe.err the key is K. The file text becomes that note's situation.
                    string arqChave = Path.GetFileNameWithoutExtension(arquivo_NfeErro).Replace("-nfe", "");
                    Stored_Procedure procNfeErr = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Situacao_Por_Chave");
                    procNfeErr.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, arqChave, false);
                    procNfeErr.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, conteudo, false);
                    objConexao.Executar_Stored_Procedure(procNfeErr);
                    Adicionar_Informativo(arquivo_NfeErro, conteudo, Existe_Nota_Por_Chave(objConexao, arqChave));
                    MoverParaLog(arquivo_NfeErro, logPath);
                }
                catch { }
            }
        }

        private void Processar_Sit(ConexaoSqlClient objConexao, string basePath, string retornoPath, string logPath, string sFilial)
        {
            foreach (string arquivo_Sit in Directory.GetFiles(retornoPath, "*-sit.xml"))
            {
                myArquivos_Processados.Add(arquivo_Sit);
                try
                {
                    XDocument xmlSit = XDocument.Load(arquivo_Sit);
                    XElement elemProtSit = Desc(xmlSit, "infProt");
                    // The key comes from the file name, not from chNFe inside the XML: K-sit.xml
                    // updates note K.
                    string sChaveSit = Path.GetFileNameWithoutExtension(arquivo_Sit).Replace("-sit", "");

                    // Without infProt the file is reported as not handled and moved, and nothing
                    // is written to the database.
                    if (elemProtSit == null)
                    {
                        Informar_Retorno_Nao_Tratado(arquivo_Sit, logPath, "consulta de situação sem protocolo");
                        continue;
                    }
                    else
                    {
                        string sitStat = Elem(elemProtSit, "cStat")?.Value?.Trim() ?? "";
                        string sitMotivo = Elem(elemProtSit, "xMotivo")?.Value?.Trim() ?? "";
                        string sitProt = Elem(elemProtSit, "nProt")?.Value?.Trim() ?? "";
                        string sitDigVal = Elem(elemProtSit, "digVal")?.Value?.Trim() ?? "";
                        string sitDh = Elem(elemProtSit, "dhRecbto")?.Value?.Trim() ?? "";
                        DateTime? sitDt = ParseDhRecbto(sitDh);
                        string situacao = (sitStat + "-" + sitMotivo).Trim('-');
                        string statBase = sitStat.Length >= 3 ? sitStat.Substring(0, 3) : sitStat;

                        // Procedure que chama o método para manter a situação (que é com texto adicional em cima)
                        Stored_Procedure procSit = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Retorno_Situacao");
                        procSit.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, sChaveSit, false);
                        procSit.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacao, false);
                        procSit.Adicionar_Parametro("@fiou_nfe_digest_value", SqlDbType.VarChar, sitDigVal, false);
                        // NFe_Stat flags which status codes are denegations. MAX over the flag
                        // gives 1 when any row for the code is flagged, and ISNULL turns an
                        // unknown code into 0, which is false. Texto_Sql doubles single quotes
                        // before the value goes inside the quoted SQL literal.
                        bool denegacao = Convert.ToBoolean(objConexao.Pegar_Campo("SELECT ISNULL(MAX(CAST(nfes_denegacao AS INT)), 0) FROM nfe_stat WHERE nfes_cstat = '" + Texto_Sql(statBase) + "'"));
                        // For a denegation, the ordinary protocol and its date are sent as DBNull.
                        // Gravar_Denegacao_Se_Houver below stores that protocol as a denegation
                        // instead.
                        procSit.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, denegacao ? (object)DBNull.Value : sitProt, false);
                        procSit.Adicionar_Parametro("@fiou_nfe_protocolo_datetime", SqlDbType.DateTime, denegacao ? (object)DBNull.Value : (sitDt ?? (object)DBNull.Value), false);
                        objConexao.Executar_Stored_Procedure(procSit);
                        Adicionar_Informativo(arquivo_Sit, situacao, Existe_Nota_Por_Chave(objConexao, sChaveSit));
                        Gravar_Denegacao_Se_Houver(objConexao, sChaveSit, statBase, sitProt, sitDt);
                        // Unlike Processar_ProRec, only the authorized XML is looked for here.
                        // Cancellation data comes from infCanc below.
                        Gravar_ProcNFe_Se_Existir(objConexao, basePath, sChaveSit);

                        // Verificar cancelamento, se estiver cancelada grava protocolo de canc=elamento
                        XElement elemCanc = Desc(xmlSit, "infCanc");
                        // infCanc is searched anywhere in the document. When it is present, its
                        // protocol and date go through a separate procedure, and a second message
                        // is added for the same file.
                        if (elemCanc != null)
                        {
                            string cancProt = Elem(elemCanc, "nProt")?.Value?.Trim() ?? "";
                            string cancDh = Elem(elemCanc, "dhRecbto")?.Value?.Trim() ?? "";
                            DateTime? cancDt = ParseDhRecbto(cancDh);
                            Stored_Procedure procCanc = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Cancelamento_Sit");
                            procCanc.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, sChaveSit, false);
                            procCanc.Adicionar_Parametro("@fiou_nfe_canc_protocolo", SqlDbType.VarChar, cancProt, false);
                            procCanc.Adicionar_Parametro("@fiou_nfe_canc_datetime", SqlDbType.DateTime, cancDt ?? (object)DBNull.Value, false);
                            objConexao.Executar_Stored_Procedure(procCanc);
                            Adicionar_Informativo(arquivo_Sit, "Cancelamento protocolo " + cancProt, Existe_Nota_Por_Chave(objConexao, sChaveSit));
                        }

                        // Verificar se tem eventos
                        if (xmlSit.Descendants().Any(e => e.Name.LocalName == "procEventoNFe"))
                        {
                            // The whole document is serialized and parsed again by the event
                            // handler, which walks the procEventoNFe elements in it.
                            NFe_Processa_TAG_procEventoNFe(objConexao, xmlSit.ToString(), sFilial);
                        }

                        // The file is moved only after every write above. An exception anywhere
                        // before this skips the move.
                        MoverParaLog(arquivo_Sit, logPath);
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the other handlers, a failure here is reported, marked as unlinked.
                    // The file is not moved, so the final sweep reports and moves it as well.
                    Adicionar_Informativo(arquivo_Sit, "Erro ao processar consulta de situação: " + ex.Message, false);
                }
            }
        }

        private void Processar_SitErr(ConexaoSqlClient objConexao, string retornoPath, string logPath)
        {
            foreach (string arquivo_SitErro in Directory.GetFiles(retornoPath, "*-sit.err"))
            {
                myArquivos_Processados.Add(arquivo_SitErro);
                try
                {
                    string conteudo = File.ReadAllText(arquivo_SitErro).TrimEnd();
                    // The key is the name without -sit, so K-sit.err updates the situation of note
                    // K.
                    string sChaveErr = Path.GetFileNameWithoutExtension(arquivo_SitErro).Replace("-sit", "");
                    Stored_Procedure procSitErr = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Situacao_Por_Chave");
                    procSitErr.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, sChaveErr, false);
                    procSitErr.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, conteudo, false);
                    objConexao.Executar_Stored_Procedure(procSitErr);
                    Adicionar_Informativo(arquivo_SitErro, conteudo, Existe_Nota_Por_Chave(objConexao, sChaveErr));
                    MoverParaLog(arquivo_SitErro, logPath);
                }
                catch { }
            }
        }

        private void Processar_CanErr(ConexaoSqlClient objConexao, string retornoPath, string logPath)
        {
            foreach (string arquivo_CanErro in Directory.GetFiles(retornoPath, "*-can.err"))
            {
                myArquivos_Processados.Add(arquivo_CanErro);
                try
                {
                    string conteudo = File.ReadAllText(arquivo_CanErro).TrimEnd();
                    // For K-can.err the key is K. The error text replaces that note's situation
                    // through the same procedure used for -nfe and -sit errors.
                    string sChaveCanErr = Path.GetFileNameWithoutExtension(arquivo_CanErro).Replace("-can", "");
                    Stored_Procedure procCanErr = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Situacao_Por_Chave");
                    procCanErr.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, sChaveCanErr, false);
                    procCanErr.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, conteudo, false);
                    objConexao.Executar_Stored_Procedure(procCanErr);
                    Adicionar_Informativo(arquivo_CanErro, conteudo, Existe_Nota_Por_Chave(objConexao, sChaveCanErr));
                    MoverParaLog(arquivo_CanErro, logPath);
                }
                catch { }
            }
        }

        private void Processar_Can(ConexaoSqlClient objConexao, string basePath, string retornoPath, string logPath)
        {
            foreach (string arquivo_Canc in Directory.GetFiles(retornoPath, "*-can.xml"))
            {
                try
                {
                    myArquivos_Processados.Add(arquivo_Canc);
                    XDocument xmlCanc = XDocument.Load(arquivo_Canc);
                    // The key comes from the file name: K-can.xml gives K.
                    string chave = Path.GetFileNameWithoutExtension(arquivo_Canc).Replace("-can", "");
                    string cStat = Desc(xmlCanc, "cStat")?.Value?.Trim() ?? "";
                    string xMotivo = Desc(xmlCanc, "xMotivo")?.Value?.Trim() ?? "";
                    string nProt = Desc(xmlCanc, "nProt")?.Value?.Trim() ?? "";
                    string dhRecbto = Desc(xmlCanc, "dhRecbto")?.Value?.Trim() ?? "";
                    // Both cStat and xMotivo must be present. A file missing either one is
                    // reported as not handled, and nothing is written.
                    if (string.IsNullOrEmpty(cStat) || string.IsNullOrEmpty(xMotivo))
                    {
                        Informar_Retorno_Nao_Tratado(arquivo_Canc, logPath, "cancelamento sem cStat/xMotivo");
                        continue;
                    }
                    DateTime? canceladoEm = ParseDhRecbto(dhRecbto);
                    string situacao = (cStat + "-" + xMotivo).Trim('-');
                    Stored_Procedure procCanc = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Cancelamento");
                    procCanc.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, chave, false);
                    procCanc.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, situacao, false);
                    procCanc.Adicionar_Parametro("@fiou_nfe_canc_protocolo", SqlDbType.VarChar, nProt, false);
                    procCanc.Adicionar_Parametro("@fiou_nfe_canc_datetime", SqlDbType.DateTime, canceladoEm ?? (object)DBNull.Value, false);
                    objConexao.Executar_Stored_Procedure(procCanc);
                    // The cancellation XML is stored before the message is added, so the linked
                    // check runs after every write for this key.
                    Gravar_ProcCancNFe_Se_Existir(objConexao, basePath, chave);
                    Adicionar_Informativo(arquivo_Canc, situacao, Existe_Nota_Por_Chave(objConexao, chave));
                    MoverParaLog(arquivo_Canc, logPath);
                }
                catch { }
            }
        }

        private void Processar_RetEnvCanc(ConexaoSqlClient objConexao, string retornoPath, string logPath, string sFilial)
        {
            foreach (string arquivo_RetEnvCanc in Directory.GetFiles(retornoPath, "*-ret-env-canc.xml"))
            {
                try
                {
                    myArquivos_Processados.Add(arquivo_RetEnvCanc);
                    XDocument xmlRetEnvCanc = XDocument.Load(arquivo_RetEnvCanc);
                    // One file can carry several retEvento elements. Each is written and reported
                    // on its own, and the file is moved only once, after the loop.
                    foreach (XElement elemRetEvento in xmlRetEnvCanc.Descendants().Where(e => e.Name.LocalName == "retEvento"))
                    {
                        XElement elemInf = Desc(elemRetEvento, "infEvento");
                        if (elemInf == null) continue;
                        string stat = Elem(elemInf, "cStat")?.Value?.Trim() ?? "";
                        string motivo = Elem(elemInf, "xMotivo")?.Value?.Trim() ?? "";
                        string xEvento = Elem(elemInf, "xEvento")?.Value?.Trim() ?? "";
                        // The event is written before its message. A failure inside
                        // NFe_Processa_TAG_retEvento is swallowed there, so the message is still
                        // added.
                        NFe_Processa_TAG_retEvento(objConexao, elemRetEvento.ToString(), sFilial);
                        string msg = (stat + "-" + motivo).Trim('-');
                        // With xEvento present, stat S, motive M and event E give the message S-M
                        // (E).
                        if (!string.IsNullOrWhiteSpace(xEvento)) msg += " (" + xEvento + ")";
                        // chNFe is searched anywhere inside this retEvento. When it is absent, the
                        // empty key makes the linked check false without a query.
                        Adicionar_Informativo(arquivo_RetEnvCanc, msg, Existe_Nota_Por_Chave(objConexao, Desc(elemRetEvento, "chNFe")?.Value?.Trim() ?? ""));
                    }
                    MoverParaLog(arquivo_RetEnvCanc, logPath);
                }
                catch { }
            }
        }

        // ============ Métodos auxiliares para processar TAGS XML ============

        private void NFe_Processa_TAG_procEventoNFe(ConexaoSqlClient objConexao, string xmlContent, string sFilial)
        {
            XDocument xmlDoc = XDocument.Parse(xmlContent);
            // Only the first 50 procEventoNFe elements, in document order, are handled. Any after
            // that are ignored in this call.
            var eventos = xmlDoc.Descendants().Where(e => e.Name.LocalName == "procEventoNFe").Take(50); // Limitar para evitar travar quando tiver eventos em loop
            foreach (var elemEvento in eventos)
            {
                // Desc takes the first evento and the first retEvento found anywhere under this
                // procEventoNFe, and each is passed on as its own text.
                XElement elemEventoInf = Desc(elemEvento, "evento");
                XElement elemRetEvento = Desc(elemEvento, "retEvento");

                // The request is handled before its return, so the return step can find and update
                // the row the request step inserted.
                if (elemEventoInf != null) NFe_Processa_TAG_Evento(objConexao, elemEventoInf.ToString());
                if (elemRetEvento != null) NFe_Processa_TAG_retEvento(objConexao, elemRetEvento.ToString(), sFilial);
            }
        }

        private void NFe_Processa_TAG_Evento(ConexaoSqlClient objConexao, string xmlContent)
        {
            try
            {
                XDocument xmlDoc = XDocument.Parse(xmlContent);
                XElement elemInfEvento = Desc(xmlDoc, "infEvento");
                if (elemInfEvento == null) return;

                // chNFe may be anywhere in the fragment, while the other values must be direct
                // children of infEvento.
                string chNFe = Desc(xmlDoc, "chNFe")?.Value?.Trim() ?? "";
                string idEvento = elemInfEvento.Attribute("Id")?.Value?.Trim() ?? "";
                string tpEvento = Elem(elemInfEvento, "tpEvento")?.Value?.Trim() ?? "";
                string nSeqEvento = Elem(elemInfEvento, "nSeqEvento")?.Value?.Trim() ?? "";
                string descEvento = Elem(elemInfEvento, "descEvento")?.Value?.Trim() ?? "";
                string xCorrecao = Elem(elemInfEvento, "xCorrecao")?.Value?.Trim() ?? "";
                string dhEventoStr = Elem(elemInfEvento, "dhEvento")?.Value?.Trim() ?? "";
                // Only the first 19 characters are kept, and T in either case becomes a space, so
                // anything after the seconds, such as an offset, is dropped before parsing.
                string dhEvento = (dhEventoStr.Length >= 19 ? dhEventoStr.Substring(0, 19) : dhEventoStr).Replace("T", " ").Replace("t", " ");

                // Key, type and sequence are all required, since the lookup below matches on them.
                if (string.IsNullOrEmpty(chNFe) || string.IsNullOrEmpty(tpEvento) || string.IsNullOrEmpty(nSeqEvento)) return;

                // Puxa documento pela chNFe
                string objDocPkey = objConexao.Pegar_Campo("SELECT fiou_pkey FROM fiscal_document_out WHERE fiou_nfe_chave_acesso = '" + Texto_Sql(chNFe) + "'").ToString();
                if (string.IsNullOrEmpty(objDocPkey)) return;

                // int.Parse throws on a non-numeric sequence. The catch below then drops the event
                // without any message.
                int seq = int.Parse(nSeqEvento);
                // A row with the same document, sequence and type means the event is already
                // stored, and this method changes nothing.
                string chkEvento = objConexao.Pegar_Campo($"SELECT fdov_pkey FROM Fiscal_Document_Out_Events WHERE fdov_fiou_fkey = '{Texto_Sql(objDocPkey)}' AND fdov_nSeqEvento = {seq} AND fdov_tpEvento = '{Texto_Sql(tpEvento)}'").ToString();

                if (string.IsNullOrEmpty(chkEvento))
                {
                    // A new event gets a fresh GUID as its key. The same parsed date goes into
                    // both date arguments, and xCorrecao is the only text value passed after them.
                    chkEvento = Guid.NewGuid().ToString();
                    DateTime.TryParse(dhEvento, out DateTime dtEvento);
                    clsNota_Fiscal_Propria_Evento.Importar_Evento_Processado(objConexao, Guid.Parse(chkEvento), objDocPkey, chNFe, tpEvento, string.Empty, seq, dtEvento, dtEvento, xCorrecao, string.Empty, string.Empty);
                }
            }
            catch { }
        }

        private void NFe_Processa_TAG_retEvento(ConexaoSqlClient objConexao, string xmlContent, string sFilial)
        {
            try
            {
                XDocument xmlDoc = XDocument.Parse(xmlContent);
                XElement elemInfEvento = Desc(xmlDoc, "infEvento");
                if (elemInfEvento == null) return;

                string chNFe = Desc(xmlDoc, "chNFe")?.Value?.Trim() ?? "";
                string cStat = Elem(elemInfEvento, "cStat")?.Value?.Trim() ?? "";
                string xEvento = Elem(elemInfEvento, "xEvento")?.Value?.Trim() ?? "";
                string nSeqEvento = Elem(elemInfEvento, "nSeqEvento")?.Value?.Trim() ?? "";
                string dhEventoStr = Elem(elemInfEvento, "dhRegEvento")?.Value?.Trim() ?? "";
                string nProt = Elem(elemInfEvento, "nProt")?.Value?.Trim() ?? "";
                string tpEvento = Elem(elemInfEvento, "tpEvento")?.Value?.Trim() ?? "";

                // dhRegEvento is cut to 19 characters and an uppercase T becomes a space. Unlike
                // the request handler, a lowercase t is not replaced.
                string dhEvento = (dhEventoStr.Length >= 19 ? dhEventoStr.Substring(0, 19) : dhEventoStr).Replace("T", " ");

                // A return needs a status rather than a type. An empty type is still accepted and
                // then matches only rows stored with an empty type.
                if (string.IsNullOrEmpty(chNFe) || string.IsNullOrEmpty(cStat) || string.IsNullOrEmpty(nSeqEvento)) return;

                string objDocPkey = objConexao.Pegar_Campo("SELECT fiou_pkey FROM fiscal_document_out WHERE fiou_nfe_chave_acesso = '" + Texto_Sql(chNFe) + "'").ToString();
                if (string.IsNullOrEmpty(objDocPkey)) return;

                int seq = int.Parse(nSeqEvento);
                string chkEvento = objConexao.Pegar_Campo($"SELECT fdov_pkey FROM Fiscal_Document_Out_Events WHERE fdov_fiou_fkey = '{Texto_Sql(objDocPkey)}' AND fdov_nSeqEvento = {seq} AND fdov_tpEvento = '{Texto_Sql(tpEvento)}'").ToString();

                // With no matching row, the return is inserted as a new event carrying status,
                // description and protocol. Otherwise the existing row is updated through the
                // procedure.
                if (string.IsNullOrEmpty(chkEvento))
                {
                    chkEvento = Guid.NewGuid().ToString();
                    DateTime.TryParse(dhEvento, out DateTime dtEvento);
                    clsNota_Fiscal_Propria_Evento.Importar_Evento_Processado(objConexao, Guid.Parse(chkEvento), objDocPkey, chNFe, tpEvento, cStat, seq, dtEvento, dtEvento, string.Empty, xEvento, nProt);
                }
                else
                {
                    Stored_Procedure proc = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Ret_Evento");
                    proc.Adicionar_Parametro("@fdov_pkey", SqlDbType.VarChar, chkEvento, false);
                    proc.Adicionar_Parametro("@fdov_cStat", SqlDbType.VarChar, cStat, false);
                    proc.Adicionar_Parametro("@fdov_tpEvento", SqlDbType.VarChar, tpEvento, false);
                    proc.Adicionar_Parametro("@fdov_nSeqEvento", SqlDbType.Int, seq, false);
                    // An unparseable date and an empty description or protocol are sent as DBNull,
                    // not as empty values.
                    proc.Adicionar_Parametro("@fdov_dhRegEvento", SqlDbType.DateTime, DateTime.TryParse(dhEvento, out DateTime dt) ? (object)dt : DBNull.Value, false);
                    proc.Adicionar_Parametro("@fdov_xEvento", SqlDbType.VarChar, !string.IsNullOrEmpty(xEvento) ? (object)xEvento : DBNull.Value, false);
                    proc.Adicionar_Parametro("@fdov_nProt", SqlDbType.VarChar, !string.IsNullOrEmpty(nProt) ? (object)nProt : DBNull.Value, false);
                    objConexao.Executar_Stored_Procedure(proc);
                }
            }
            catch { }
        }

        private void Gravar_Denegacao_Se_Houver(ConexaoSqlClient objConexao, string chaveAcesso, string cStatBase, string nProt, DateTime? dtProt)
        {
            // Verifica se o status captado é de denegação
            bool isDenegacao = Convert.ToBoolean(objConexao.Pegar_Campo("SELECT ISNULL(MAX(CAST(nfes_denegacao AS INT)), 0) FROM NFe_Stat WHERE nfes_cstat = '" + Texto_Sql(cStatBase) + "'"));
            // Codes that NFe_Stat does not flag, or does not list at all, stop here without
            // further queries.
            if (!isDenegacao) return;
            // Recupera a chave da nota
            string fiouPkey = objConexao.Pegar_Campo("SELECT fiou_pkey FROM fiscal_document_out WHERE fiou_nfe_chave_acesso = '" + Texto_Sql(chaveAcesso) + "'").ToString();
            // An empty result means the key matches no stored outbound document, so there is
            // nothing to attach the denegation to.
            if (string.IsNullOrEmpty(fiouPkey)) return;
            // Grava a denegação na nota fiscal
            Stored_Procedure proc = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_Denegacao");
            proc.Adicionar_Parametro("@fiex_fiou_fkey", SqlDbType.VarChar, fiouPkey, false);
            proc.Adicionar_Parametro("@fiex_nfe_protocolo_denegacao", SqlDbType.VarChar, nProt, false);
            proc.Adicionar_Parametro("@fiex_nfe_protocolo_denegacao_datetime", SqlDbType.DateTime, dtProt ?? (object)DBNull.Value, false);
            objConexao.Executar_Stored_Procedure(proc);
        }

        private void Gravar_ProcNFe_Se_Existir(ConexaoSqlClient objConexao, string basePath, string chaveAcesso)
        {
            // The month folder name comes from the note's date formatted as yyyyMM, a six-digit
            // year-and-month text. An empty result means no note has this key, and nothing is
            // loaded.
            string arqPath = objConexao.Pegar_Campo("SELECT FORMAT(fiou_date, 'yyyyMM') FROM fiscal_document_out WHERE fiou_nfe_chave_acesso = '" + Texto_Sql(chaveAcesso) + "'").ToString();
            if (string.IsNullOrEmpty(arqPath)) return;
            
            // The authorized file is expected at
            // base\Enviado\Autorizados\<yyyyMM>\<key>-procNFe.xml. A missing file is not an error
            // and simply ends the method.
            string procPath = basePath + "Enviado\\Autorizados\\" + arqPath + "\\" + chaveAcesso + "-procNFe.xml";
            if (!File.Exists(procPath)) return;

            XDocument xmlProc = XDocument.Load(procPath);            
            // qrCode is searched anywhere in the file. XDocument.ToString writes the tree without
            // the XML declaration and with its own formatting, so the stored text is not a byte
            // copy of the file.
            string qrCode = Desc(xmlProc, "qrCode")?.Value?.Trim() ?? "";
            
            Stored_Procedure procXml = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_XML_Autorizado");
            procXml.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, chaveAcesso, false);
            procXml.Adicionar_Parametro("@fiou_nfe_xml_filename", SqlDbType.VarChar, chaveAcesso + "-procNFe.xml", false);
            procXml.Adicionar_Parametro("@fiou_nfe_xml", SqlDbType.VarChar, xmlProc.ToString(), false);

            objConexao.Executar_Stored_Procedure(procXml);            
            // The QR code is stored only when it is not blank, against the document's primary key,
            // which is looked up again by access key.
            if (!string.IsNullOrWhiteSpace(qrCode))
            {
                string docPkey = objConexao.Pegar_Campo("SELECT fiou_pkey FROM fiscal_document_out WHERE fiou_nfe_chave_acesso = '" + Texto_Sql(chaveAcesso) + "'").ToString();
                if (!string.IsNullOrEmpty(docPkey))
                {
                    Stored_Procedure procQr = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_QrCode");
                    procQr.Adicionar_Parametro("@fiex_fiou_fkey", SqlDbType.VarChar, docPkey, false);
                    procQr.Adicionar_Parametro("@fiex_nfe_qrCode", SqlDbType.VarChar, qrCode, false);
                    objConexao.Executar_Stored_Procedure(procQr);
                }
            }
        }

        private void Gravar_ProcCancNFe_Se_Existir(ConexaoSqlClient objConexao, string basePath, string chaveAcesso)
        {
            // This uses the same month-folder lookup as Gravar_ProcNFe_Se_Existir, but for the
            // -procCancNFe.xml file, and has no QR code step.
            string arqPath = objConexao.Pegar_Campo("SELECT FORMAT(fiou_date, 'yyyyMM') FROM fiscal_document_out WHERE fiou_nfe_chave_acesso = '" + Texto_Sql(chaveAcesso) + "'").ToString();
            if (string.IsNullOrEmpty(arqPath)) return;

            string procCancPath = basePath + "Enviado\\Autorizados\\" + arqPath + "\\" + chaveAcesso + "-procCancNFe.xml";
            if (!File.Exists(procCancPath)) return;

            XDocument xmlProcCanc = XDocument.Load(procCancPath);
            Stored_Procedure procXmlCanc = new Stored_Procedure("sp_Negocios_Faturamento_DFe_Retorno_NFe_Gravar_XML_Canc_Autorizado");
            procXmlCanc.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, chaveAcesso, false);
            procXmlCanc.Adicionar_Parametro("@fiou_nfe_canc_xml_filename", SqlDbType.VarChar, chaveAcesso + "-procCancNFe.xml", false);
            procXmlCanc.Adicionar_Parametro("@fiou_nfe_canc_xml", SqlDbType.VarChar, xmlProcCanc.ToString(), false);
            objConexao.Executar_Stored_Procedure(procXmlCanc);
        }

        // Retorna se existe algum documento com a chave de acesso da NFe processado no sistema
        private bool Existe_Nota_Por_Chave(ConexaoSqlClient objConexao, string chaveAcesso)
        {
            // All three existence checks return true when at least one outbound document row has
            // the value, and they only feed the linked flag of messages. A blank value returns
            // false without a query.
            if (string.IsNullOrWhiteSpace(chaveAcesso)) return false;
            return Convert.ToInt32(objConexao.Pegar_Campo("SELECT COUNT(0) FROM Fiscal_Document_Out WHERE fiou_nfe_chave_acesso = '" + Texto_Sql(chaveAcesso) + "'")) > 0;
        }

        // Retorna se existe algum documento com o numero do lote de processamento da nfe processado no sistema
        private bool Existe_Nota_Por_Lote(ConexaoSqlClient objConexao, string loteNumero)
        {
            if (string.IsNullOrWhiteSpace(loteNumero)) return false;
            return Convert.ToInt32(objConexao.Pegar_Campo("SELECT COUNT(0) FROM Fiscal_Document_Out WHERE fiou_nfe_lote_numero = '" + Texto_Sql(loteNumero) + "'")) > 0;
        }

        // Retorna se existe algum documento com o recibo de processamento da nfe retornado pelo lote, processado no sistema
        private bool Existe_Nota_Por_Recibo(ConexaoSqlClient objConexao, string loteRecibo)
        {
            if (string.IsNullOrWhiteSpace(loteRecibo)) return false;
            return Convert.ToInt32(objConexao.Pegar_Campo("SELECT COUNT(0) FROM Fiscal_Document_Out WHERE fiou_nfe_lote_recibo = '" + Texto_Sql(loteRecibo) + "'")) > 0;
        }

        // Converte o texto do campo dhRecbto (formato xsd:dateTime da SEFAZ) em DateTime?,
        // truncando o sufixo de timezone quando presente (ex.: "2025-01-15T14:23:45-03:00" → "2025-01-15 14:23:45").
        // Retorna null se o texto vier vazio ou inválido.
        // Exemplo do dia da gente, os registros antigos as informações vinham sem time zone no arquivo do *-sit.xml, mas hoje ele vem, o qual faz a conversão quebrar...
        // Outros estados ou ambientes da sefaz poderão ter também o campo dhReceito sem o Timezone por esta razão foi implementado a correção de conversão para garantir.
        private static DateTime? ParseDhRecbto(string valor)
        {
            if (string.IsNullOrWhiteSpace(valor)) return null;
            valor = valor.Replace("T", " ");
            // Only a '-' six characters from the end is treated as an offset. A 25-character value
            // ending in -HH:MM loses those six characters, leaving the 19-character date and time.
            if (valor.Length >= 6 && valor[valor.Length - 6] == '-')
                valor = valor.Substring(0, valor.Length - 6);
            // Se a data tiver 22 dígitos é necessário cortar o final, que são de milisegundos
            if (valor.Length == 22 && !DateTime.TryParse(valor, out _))
                valor = valor.Substring(0, 19);
            // DateTime.TryParse uses the current culture here. A failure gives null, which callers
            // send as DBNull.
            return DateTime.TryParse(valor, out DateTime dt) ? (DateTime?)dt : null;
        }

        // Mantém somente os dígitos do valor informado
        private static string SomenteNumeros(string valor) => Regex.Replace(valor ?? string.Empty, @"\D", "");

        // Escapa as aspas simples de um valor texto usado em consulta SQL
        private static string Texto_Sql(string valor) => (valor ?? string.Empty).Replace("'", "''");

        // Descendants() em todos os pontos combinados com chamada de .Value?.Trim() ?? "", quando segurando elementos especificos
        // Obs.: Não coloquei Value aqui pois, as vezes precisa segurar o elemento completo para usar outros métodos como Attribute por exemplo.
        private static XElement Desc(XContainer c, string localName) =>
            c.Descendants().FirstOrDefault(e => e.Name.LocalName == localName);

        /// <summary>
        /// Elem looks only at direct children, and returns null when the element itself is null, so
        /// calls chained on an Elem result need no separate null check.
        /// </summary>
        private static XElement Elem(XElement e, string localName) =>
            e?.Elements().FirstOrDefault(x => x.Name.LocalName == localName);

        /// <summary>
        /// Reports a file recognized by its name whose content could not be used. The message
        /// carries the reason and up to 300 characters of the file text, is marked as unlinked, and
        /// the file is moved to the log. A failure here is swallowed, leaving the file for the
        /// final sweep.
        /// </summary>
        private void Informar_Retorno_Nao_Tratado(string filePath, string logPath, string motivo)
        {
            try
            {
                string mensagem = "Retorno não tratado (" + motivo + ")";
                string resumo = Resumir_Conteudo(Ler_Conteudo_Texto(filePath));
                if (!string.IsNullOrWhiteSpace(resumo)) mensagem += ": " + resumo;
                Adicionar_Informativo(filePath, mensagem, false);
                MoverParaLog(filePath, logPath);
            }
            catch { }
        }

        // Informa e move para o log os arquivos que restaram sem reconhecimento pelo sistema
        private void Informar_Arquivos_Nao_Reconhecidos(string[] arquivos_Antes, string logPath)
        {
            // Only snapshot paths that still exist are handled, and anything a handler moved is
            // skipped. What remains either matched no handler pattern or was left behind by a
            // handler that failed.
            foreach (string filePath in arquivos_Antes)
            {
                try
                {
                    if (!File.Exists(filePath))
                    {
                        continue;
                    }

                    string mensagem = "Arquivo de retorno não reconhecido";
                    string resumo = Resumir_Conteudo(Ler_Conteudo_Texto(filePath));
                    if (!string.IsNullOrWhiteSpace(resumo)) mensagem += ": " + resumo;
                    Adicionar_Informativo(filePath, mensagem, false);
                    MoverParaLog(filePath, logPath);
                }
                catch { }
            }
        }

        private static string Ler_Conteudo_Texto(string filePath)
        {
            // Only .xml, .err and .txt content is read for the message summary. Other extensions,
            // and read failures, give an empty text, so the message has no summary part.
            string extensao = Path.GetExtension(filePath).ToLower();
            if (extensao != ".xml" && extensao != ".err" && extensao != ".txt") return string.Empty;
            try { return File.ReadAllText(filePath); }
            catch { return string.Empty; }
        }

        private static string Resumir_Conteudo(string conteudo)
        {
            string valor = (conteudo ?? string.Empty).Trim();
            // A 450-character text gives its first 300 characters plus ..., 303 in all. Text of
            // 300 characters or fewer is returned trimmed and otherwise unchanged.
            return valor.Length > 300 ? valor.Substring(0, 300) + "..." : valor;
        }

        private static void MoverParaLog(string filePath, string logPath)
        {
            // The old copy in the log is deleted first because File.Copy does not overwrite. The
            // source is deleted only when the copy succeeds.
            string logFile = Path.Combine(logPath, Path.GetFileName(filePath));
            try { File.Delete(logFile); } catch { }
            // Directory.CreateDirectory makes the log folder on first use and does nothing when it
            // already exists. If creating it or copying fails, the method returns and the source
            // stays in Retorno. If the final delete fails, the file is left in both places.
            try { Directory.CreateDirectory(logPath); File.Copy(filePath, logFile); } catch { return; }
            try { File.Delete(filePath); } catch { }
        }

        /// <summary>
        /// This overload marks the message as linked to a document, so it never enters the orphan
        /// list.
        /// </summary>
        public void Adicionar_Informativo(string arquivo, string mensagem) => Adicionar_Informativo(arquivo, mensagem, true);

        public void Adicionar_Informativo(string arquivo, string mensagem, bool vinculado_a_documento)
        {
            // Both lists are created on first use, so Informativos and Informativos_Sem_Documento
            // are null until the first message. After that they grow for the object's lifetime and
            // are not cleared between runs.
            if (myInformativos == null) myInformativos = new List<ItemInformativo>();
            ItemInformativo item = new ItemInformativo { GridCol_Data_Hora = DateTime.Now, GridCol_Arquivo = arquivo, GridCol_Detalhes = mensagem };
            myInformativos.Add(item);

            if (!vinculado_a_documento)
            {
                if (myInformativos_Sem_Documento == null) myInformativos_Sem_Documento = new List<ItemInformativo>();
                // The orphan list holds the same item instance as the main list, not a copy.
                myInformativos_Sem_Documento.Add(item);
            }

            // The update event carries the live list itself, and the add event carries the item
            // just appended, which is the last element of that list.
            CALTARIX_Atualizou_Informativo?.Invoke(this, new DFe_Retorno_DFeInformativo_EventArgs { Informativos = myInformativos });
            CALTARIX_Adicionou_Informativo?.Invoke(this, new DFe_Retorno_DFeAddInformativo_EventArgs { Informativo = myInformativos.Last() });
        }

        /// <summary>
        /// Payload of the completion event. The list it holds is the one built during that run, and
        /// the next run starts a new list, so a subscriber that keeps it keeps only that run's
        /// paths.
        /// </summary>
        public class DFe_Retorno_NFe_Concluido_EventArgs : EventArgs
        {
            /// <summary>
            /// Lista de nomes dos arquivos processados durante a rotina.
            /// </summary>
            public List<string> Arquivos_Processados { get; set; }
        }
    }
}
