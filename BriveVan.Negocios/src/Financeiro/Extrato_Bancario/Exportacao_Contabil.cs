/*
 * Turns a period's bank-account movements into accounting postings and writes them to a file:
 * either one text file in a Domínio or Alterdata posting layout, or one OFX statement per bank
 * account. A typical caller first loads the accounts (Carregar_Contas) and the saved settings
 * (Carregar_Configuracao), and may edit and save the per-case account and history parameters.
 * Conferir then fills Partidas and the pending-item counters, which Validar_Geracao,
 * Montar_Lancamentos and Gerar read to build and write the file. Gerar_Extrato uses only the
 * ticked accounts and its own query. Gerar and Gerar_Extrato then save the settings they used and
 * an audit event in one transaction. The loading and generating methods return the exception
 * instead of throwing it, and return null on success.
 */
using CALTARIX;
using CALTARIX.Bancario.Std;
using CALTARIX.Bancario.OFX.Std;
using CALTARIX.Bancario.Std.Contabil;
using clsLancamento_Contabil = CALTARIX.Bancario.Std.Contabil.clsLancamento_Contabil;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;


namespace BriveVan.Negocios.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// The class declares no fields named myConexao, mySessao or myUsuario, so they come from
    /// ClasseBaseConexao. Each method that touches the database first checks that myConexao exists
    /// and is open.
    /// </summary>
    public class Exportacao_Contabil: ClasseBaseConexao
    {
        #region "Constantes"
        /// <summary>
        /// Stored per branch. When Carregar_Configuracao finds the literal value APELIDO here, in
        /// any letter case, it treats the company code as empty. Gerar saves the trimmed code back.
        /// </summary>
        private const string cntParametro_Codigo_Empresa = "DOMINIO_APELIDO";
        /// <summary>
        /// Stored per branch. Gerar trims it and upper-cases it before it writes it into the
        /// postings and saves it, so a typed " abc " is stored as "ABC".
        /// </summary>
        private const string cntParametro_Usuario = "DOMINIO_USUARIO";
        /// <summary>
        /// Global rather than per branch: both the read and _Gravar_Parametro pass no branch. Only
        /// the exact text "1" turns Data_Pela_Emissao on, and Gerar writes back "1" or "0".
        /// </summary>
        private const string cntParametro_Data_Emissao = "VENCO_DOMINIO_DATA_EMISSAO";
        /// <summary>
        /// Per branch. Holds the integer value of eLeiaute as text. Gerar and Gerar_Extrato update
        /// it, and Carregar_Configuracao ignores any value that is not a defined member.
        /// </summary>
        private const string cntParametro_Leiaute = "EXPORTACAO_CONTABIL_LEIAUTE";

        /// <summary>
        ///  Caracteres máximos das contas e dos históricos.
        /// </summary>
        public const int cntTamanho_Codigo = 20;

        /// <summary>
        ///  Casos dos parâmetros contábeis: nome do caso, chave da conta, chave do histórico e explicação.
        /// </summary>
        private static readonly string[][] myCasos = new[]
                                                         {
                                                             new[] {"Pagamento – conta padrão", "FINA_PAGAR_CONTA_DEBITO_DEFAULT", "FINA_PAGAR_HIST_DEBITO_DEFAULT",
                                                                    "Débito do pagamento quando o título não tem conta contábil pelo plano de contas nem pelo fornecedor"},
                                                             new[] {"Pagamento – juros", "FINA_PAGAR_CONTA_DEBITO_JUROS", "FINA_PAGAR_HIST_DEBITO_JUROS",
                                                                    "Débito dos juros pagos, tirados do valor do pagamento"},
                                                             new[] {"Pagamento – multa", "FINA_PAGAR_CONTA_DEBITO_MULTA", "FINA_PAGAR_HIST_DEBITO_MULTA",
                                                                    "Débito da multa paga, tirada do valor do pagamento"},
                                                             new[] {"Pagamento – desconto obtido", "FINA_PAGAR_CONTA_CREDITO_DESCONTO", "FINA_PAGAR_HIST_CREDITO_DESCONTO",
                                                                    "Crédito do desconto concedido pelo fornecedor (o débito vai para a conta do título)"},
                                                             new[] {"Recebimento – conta padrão", "FINA_RECEBER_CONTA_CREDITO_DEFAULT", "FINA_RECEBER_HIST_CREDITO_DEFAULT",
                                                                    "Crédito do recebimento quando o título não tem conta contábil pelo plano de contas nem pelo cliente"},
                                                             new[] {"Recebimento – juros", "FINA_RECEBER_CONTA_CREDITO_JUROS", "FINA_RECEBER_HIST_CREDITO_JUROS",
                                                                    "Crédito dos juros recebidos, tirados do valor do recebimento"},
                                                             new[] {"Recebimento – multa", "FINA_RECEBER_CONTA_CREDITO_MULTA", "FINA_RECEBER_HIST_CREDITO_MULTA",
                                                                    "Crédito da multa recebida, tirada do valor do recebimento"},
                                                             new[] {"Transferência entre contas", "", "FINA_HIST_TRANSF",
                                                                    "Só o histórico: as contas são as contábeis das duas contas bancárias"}
                                                         };
        #endregion
        #region "Propriedades"
        /// <summary>
        ///  Contas bancárias disponíveis para a exportação, com a marca de exportar e a conta contábil de cada uma.
        /// </summary>
        public DataTable Contas { get; private set; }

        /// <summary>
        ///  Partidas exportadas, uma linha por partida na planilha de prévia: <c>Tipo</c> diz o caso e
        ///  <c>Origem_Conta</c> de onde veio a conta.
        /// </summary>
        public DataTable Partidas { get; private set; }

        /// <summary>
        ///  Data inicial do período da geração.
        /// </summary>
        public DateTime Data_Inicial { get; private set; } = DateTime.MinValue;

        /// <summary>
        ///  Data final do período da geração.
        /// </summary>
        public DateTime Data_Final { get; private set; } = DateTime.MinValue;

        /// <summary>
        ///  Código da empresa no Domínio.
        /// </summary>
        public string Dominio_Codigo_Empresa { get; set; } = string.Empty;

        /// <summary>
        ///  Usuário do Domínio gravado nos lançamentos.
        /// </summary>
        public string Dominio_Usuario { get; set; } = string.Empty;

        /// <summary>
        ///  Leiaute informado pela última vez.
        /// </summary>
        public eLeiaute Leiaute { get; set; }

        /// <summary>
        ///  Contas contábeis e códigos de histórico de cada caso, planilha de parâmetros.
        /// </summary>
        public DataTable Parametros { get; private set; }

        /// <summary>
        ///  Quantidade de lotes de movimentos do período.
        /// </summary>
        public int Movimentos { get; private set; } = 0;

        /// <summary>
        ///  Quantidade de lançamentos avulsos que não vão ser exportados.
        /// </summary>
        public int Avulsos_Quantidade { get; private set; } = 0;

        /// <summary>
        ///  Valor dos lançamentos avulsos que não vão ser exportados.
        /// </summary>
        public decimal Avulsos_Valor { get; private set; } = 0;

        /// <summary>
        ///  Partidas que usaram uma das contas padrão dos parâmetros.
        /// </summary>
        public int Partidas_Conta_Padrao { get; private set; } = 0;

        /// <summary>
        ///  Partidas sem código de histórico.
        /// </summary>
        public int Partidas_Sem_Historico { get; private set; } = 0;

        /// <summary>
        ///  Partidas que ainda não podem ser exportadas, contadas por causa.
        /// </summary>
        public Dictionary<string, int> Pendencias { get; private set; } = new Dictionary<string, int>();

        /// <summary>
        ///  Nomes das contas que não têm conta contábil.
        /// </summary>
        public List<string> Contas_Sem_Conta_Contabil { get; private set; } = new List<string>();

        /// <summary>
        ///  Arquivos da última geração do extrato, um por conta.
        /// </summary>
        public List<string> Arquivos_Gerados { get; private set; } = new List<string>();
        #endregion
        #region "Construtores"
        /// <summary>
        /// The three constructors differ only in what they pass to the base class: the session
        /// alone, the session with a connection string, or the session with an existing
        /// ConexaoSqlClient.
        /// </summary>
        public Exportacao_Contabil(clsSessao objSessao) : base( objSessao ) {}

        public Exportacao_Contabil(clsSessao objSessao, string sString_Conexao) : base( objSessao , sString_Conexao ) {}

        public Exportacao_Contabil(clsSessao objSessao, ConexaoSqlClient objConexao) : base( objSessao , objConexao ) {}
        #endregion
        #region "Métodos"
        /// <summary>
        ///  Carrega as contas que valem na exportação, com marcada só a conta informada.
        /// </summary>
        public Exception Carregar_Contas(int iConta_Marcada_ID)
        {
            try
            {
                // A missing or closed connection is reported as a returned informative exception,
                // not a thrown one, so callers must check the return value. The same pattern is
                // used in every database method below.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar as contas.");
                }

                // The procedure is filtered by the logged user's ID. When there is no user, an
                // empty string is sent.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Exportacao_Contabil_Contas");
                _ = objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario?.ID ?? string.Empty);
                myConexao.Carregar_Stored_Procedure(objSP);

                // The first result table becomes Contas. Other methods rely on its columns
                // GridCol_Conta_ID, GridCol_Exportar, GridCol_Conta_Contabil and GridCol_Conta.
                DataTable dt = objSP.Retorno_DataSet.Tables[0];
                // The tick column is made writable here, so the loop below and the grid can set
                // it.
                dt.Columns["GridCol_Exportar"].ReadOnly = false;
                foreach (DataRow dr in dt.Rows)
                {
                    // Only the row whose ID equals the argument is ticked. An ID that matches no
                    // row leaves every row unticked.
                    dr["GridCol_Exportar"] = Convert.ToInt32(dr["GridCol_Conta_ID"]) == iConta_Marcada_ID;
                }

                // Marks every row as Unchanged, so the initial ticks do not show as pending edits
                // in the DataTable.
                dt.AcceptChanges();
                Contas = dt;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        ///  IDs das contas marcadas para exportar.
        /// </summary>
        public List<int> Contas_Marcadas()
        {
            List<int> aRetorno = new List<int>();
            // Before Carregar_Contas runs, this returns an empty list. Conferir, Validar_Geracao
            // and Gerar_Extrato then report that no account is ticked.
            if (Contas == null)
            {
                return aRetorno;
            }

            foreach (DataRow dr in Contas.Rows)
            {
                // A DBNull tick counts as unticked, so Convert.ToBoolean never sees DBNull.
                if (dr["GridCol_Exportar"] != DBNull.Value && Convert.ToBoolean(dr["GridCol_Exportar"]))
                {
                    aRetorno.Add(Convert.ToInt32(dr["GridCol_Conta_ID"]));
                }
            }

            return aRetorno;
        }

        /// <summary>
        ///  Carrega a conta contábil e o código do histórico de cada caso.
        /// </summary>
        public Exception Carregar_Parametros()
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar os parâmetros contábeis.");
                }

                // Conta_Original and Historico_Original keep the loaded values beside the editable
                // GridCol_ ones. Parametros_Alterados and Gravar_Parametros compare the two pairs
                // to find edits. Chave_Conta and Chave_Historico hold the parameter keys to save
                // to.
                DataTable dtRetorno = new DataTable("Parametros");
                _ = dtRetorno.Columns.Add("GridCol_Caso", typeof(string));
                _ = dtRetorno.Columns.Add("GridCol_Conta", typeof(string));
                _ = dtRetorno.Columns.Add("GridCol_Historico", typeof(string));
                _ = dtRetorno.Columns.Add("GridCol_Explicacao", typeof(string));
                _ = dtRetorno.Columns.Add("Chave_Conta", typeof(string));
                _ = dtRetorno.Columns.Add("Chave_Historico", typeof(string));
                _ = dtRetorno.Columns.Add("Conta_Original", typeof(string));
                _ = dtRetorno.Columns.Add("Historico_Original", typeof(string));

                // Builds one row per entry of myCasos, in the same order. Each entry holds the
                // name, the account key, the history key and the explanation, in that order.
                foreach (string[] aCaso in myCasos)
                {
                    // The transfer case has an empty account key, so no parameter is read and its
                    // account cell starts empty. Every other case reads its key and trims it.
                    string sConta = aCaso[1].Length == 0
                                        ? string.Empty
                                        : clsParametro.Pegar(myConexao, aCaso[1], string.Empty).Valor.Trim();
                    // Every case has a history key, so the history is always read.
                    string sHistorico = clsParametro.Pegar(myConexao, aCaso[2], string.Empty).Valor.Trim();
                    // The values follow the column order: name, account, history, explanation, the
                    // two keys, and then the loaded account and history copied again as the
                    // originals.
                    _ = dtRetorno.Rows.Add(aCaso[0], sConta, sHistorico, aCaso[3], aCaso[1], aCaso[2], sConta, sHistorico);
                }

                // Sets every row to Unchanged, so only the user's later edits show up as changes.
                dtRetorno.AcceptChanges();
                Parametros = dtRetorno;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        ///  Se algum caso da planilha tem conta ou histórico diferente do que foi carregado.
        /// </summary>
        public bool Parametros_Alterados()
        {
            // With no parameters loaded there is nothing to compare, so nothing counts as altered.
            if (Parametros == null)
            {
                return false;
            }

            foreach (DataRow dr in Parametros.Rows)
            {
                // The comparison runs on trimmed text, and DBNull counts as empty. An original of
                // "3.1.01" and a cell holding " 3.1.01 " are therefore not a change. The loop
                // returns at the first differing row.
                if (_Texto(dr["GridCol_Conta"]) != _Texto(dr["Conta_Original"])
                    || _Texto(dr["GridCol_Historico"]) != _Texto(dr["Historico_Original"]))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        ///  Grava os casos alterados na planilha, um a um e com evento de segurança.
        /// </summary>
        public Exception Gravar_Parametros(string sFonte)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar os parâmetros contábeis.");
                }

                // When nothing changed, this returns success without opening a transaction or
                // writing any audit event.
                if (Parametros == null || !Parametros_Alterados())
                {
                    return null;
                }

                // All rows are checked and the changes gathered before any write happens. A length
                // error on any row therefore returns before the transaction starts, and nothing is
                // saved. Each gathered entry holds the key, a label, the old value and the new
                // value.
                List<string[]> aAlterados = new List<string[]>();
                foreach (DataRow dr in Parametros.Rows)
                {
                    string sCaso = dr["GridCol_Caso"].ToString();
                    string sConta = _Texto(dr["GridCol_Conta"]);
                    // The limit applies after trimming. A 21-character account is rejected and a
                    // 20-character one passes.
                    if (sConta.Length > cntTamanho_Codigo)
                    {
                        return new MensagemInformativa_Exception($"A conta contábil de \"{sCaso}\" passa de {cntTamanho_Codigo} caracteres.");
                    }

                    string sHistorico = _Texto(dr["GridCol_Historico"]);
                    if (sHistorico.Length > cntTamanho_Codigo)
                    {
                        return new MensagemInformativa_Exception($"O código de histórico de \"{sCaso}\" passa de {cntTamanho_Codigo} caracteres.");
                    }

                    // Rows without an account key, which is the transfer case, add only their
                    // history change. An account is queued only when its trimmed text differs from
                    // the loaded one.
                    if (dr["Chave_Conta"].ToString().Length > 0 && sConta != _Texto(dr["Conta_Original"]))
                    {
                        aAlterados.Add(new string[]{dr["Chave_Conta"].ToString(), sCaso + " (conta contábil)",
                                                    _Texto(dr["Conta_Original"]), sConta});
                    }

                    if (sHistorico != _Texto(dr["Historico_Original"]))
                    {
                        aAlterados.Add(new string[]{dr["Chave_Historico"].ToString(), sCaso + " (histórico)",
                                                    _Texto(dr["Historico_Original"]), sHistorico});
                    }
                }

                // The flag records that Begin has succeeded. The catch therefore rolls back only a
                // transaction that was really opened.
                bool bTransacao = false;
                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao = true;

                    foreach (string[] aParametro in aAlterados)
                    {
                        // Each changed value is saved as a new clsParametro with the key as ID,
                        // type "S" and a description built from the case label. No branch is set
                        // here, so these parameters are not tied to a branch.
                        clsParametro objParametro = new clsParametro(mySessao, myConexao);
                        objParametro.ID = aParametro[0];
                        objParametro.Tipo = "S";
                        objParametro.Descricao = "Exportação contábil: " + aParametro[1];
                        objParametro.Valor = aParametro[3];
                        objParametro.Salvar();

                        List<KeyValuePair<string, string>> aComplemento = new List<KeyValuePair<string, string>>()
                        {
                            new KeyValuePair<string, string>("Parametro", aParametro[0]),
                            new KeyValuePair<string, string>("Caso", aParametro[1]),
                            new KeyValuePair<string, string>("Antes", aParametro[2]),
                            new KeyValuePair<string, string>("Depois", aParametro[3])
                        };
                        // Logs one security event per changed parameter through the same
                        // connection, inside the open transaction. The key, the case and the
                        // before and after values go into the complement pairs.
                        GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Seguranca_Parametro_Alterado, sFonte,
                                                                  aParametro[0], aParametro[0],
                                                                  "Integração contábil alterada: " + aParametro[1],
                                                                  null, aComplemento.ToArray());
                    }

                    myConexao.Transacao_Commit();
                    bTransacao = false;
                }
                catch
                {
                    if (bTransacao)
                    {
                        myConexao.Transacao_Rollback();
                    }
                    // The rethrow reaches the outer catch, which returns the exception. The grid
                    // then keeps its edits and still counts as altered.
                    throw;
                }

                // Runs only after the commit. It trims the cells and copies them into the
                // originals, so Parametros_Alterados returns false until the next edit.
                foreach (DataRow dr in Parametros.Rows)
                {
                    dr["GridCol_Conta"] = _Texto(dr["GridCol_Conta"]);
                    dr["GridCol_Historico"] = _Texto(dr["GridCol_Historico"]);
                    dr["Conta_Original"] = dr["GridCol_Conta"];
                    dr["Historico_Original"] = dr["GridCol_Historico"];
                }

                Parametros.AcceptChanges();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        ///  Carrega os movimentos do período e monta a planilha de conferência.
        /// </summary>
        public Exception Conferir(DateTime dData_Inicial, DateTime dData_Final)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para conferir a exportação.");
                }

                // The ticked accounts come from Contas, so Carregar_Contas must have run before
                // this.
                List<int> aContas = Contas_Marcadas();
                if (aContas.Count == 0)
                {
                    return new MensagemInformativa_Exception("Marque ao menos uma conta para exportar.");
                }

                // DateTime.MinValue stands for a date that was not entered.
                if (dData_Inicial == DateTime.MinValue || dData_Final == DateTime.MinValue)
                {
                    return new MensagemInformativa_Exception("Informe o período da exportação.");
                }

                // Only the date parts are compared, so equal days at different times are accepted.
                if (dData_Final.Date < dData_Inicial.Date)
                {
                    return new MensagemInformativa_Exception("A data final do período é anterior à inicial.");
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Exportacao_Contabil_Carregar");
                // The IDs are sent as one comma-separated string, for example accounts 3 and 7
                // become "3,7".
                _ = objSP.Adicionar_Parametro("@Contas", SqlDbType.NVarChar, string.Join(",", aContas));
                // The time of day is dropped from both ends of the period.
                _ = objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial.Date);
                _ = objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final.Date);
                _ = objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario?.ID ?? string.Empty);
                myConexao.Carregar_Stored_Procedure(objSP);

                // The procedure returns three tables: the movements in posting order, a single row
                // with the count and value of the unexported loose entries, and the labels of the
                // accounts that lack an accounting account.
                DataTable dtMovimentos = objSP.Retorno_DataSet.Tables[0];
                DataRow drTotais = objSP.Retorno_DataSet.Tables[1].Rows[0];

                // The period is stored only after the query succeeds. Nome_Arquivo_Sugerido, Gerar
                // and its audit event later read it.
                Data_Inicial = dData_Inicial.Date;
                Data_Final = dData_Final.Date;
                // The loose entries are reported only. They never become rows in Partidas.
                Avulsos_Quantidade = Convert.ToInt32(drTotais["Quantidade"]);
                Avulsos_Valor = Convert.ToDecimal(drTotais["Valor"]);

                // The list is rebuilt on each run, so labels from an earlier check do not carry
                // over.
                Contas_Sem_Conta_Contabil = new List<string>();
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[2].Rows)
                {
                    Contas_Sem_Conta_Contabil.Add(dr["Rotulo"].ToString());
                }

                // Replaces Partidas and resets Pendencias and the counters. Any earlier preview is
                // therefore fully discarded.
                Partidas = _Montar_Partidas(dtMovimentos);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        ///  Monta a planilha de conferência e conta as pendências.
        /// </summary>
        private DataTable _Montar_Partidas(DataTable dtOrigem)
        {
            // These columns are the preview grid that Montar_Lancamentos and Resumo_Por_Tipo later
            // read by name.
            DataTable dtRetorno = new DataTable("Partidas");
            _ = dtRetorno.Columns.Add("GridCol_Lote", typeof(int));
            _ = dtRetorno.Columns.Add("GridCol_Data", typeof(DateTime));
            _ = dtRetorno.Columns.Add("GridCol_Data_Emissao", typeof(DateTime));
            _ = dtRetorno.Columns.Add("GridCol_Conta_Bancaria", typeof(string));
            _ = dtRetorno.Columns.Add("GridCol_Tipo", typeof(string));
            _ = dtRetorno.Columns.Add("GridCol_Conta_Debito", typeof(string));
            _ = dtRetorno.Columns.Add("GridCol_Conta_Credito", typeof(string));
            _ = dtRetorno.Columns.Add("GridCol_Valor", typeof(decimal));
            _ = dtRetorno.Columns.Add("GridCol_Historico", typeof(string));
            _ = dtRetorno.Columns.Add("GridCol_Complemento", typeof(string));
            _ = dtRetorno.Columns.Add("GridCol_Origem_Conta", typeof(string));
            _ = dtRetorno.Columns.Add("GridCol_Documento", typeof(string));
            _ = dtRetorno.Columns.Add("GridCol_Nome", typeof(string));
            _ = dtRetorno.Columns.Add("GridCol_Pendencia", typeof(string));
            _ = dtRetorno.Columns.Add("GridCol_Pkey", typeof(string));

            // Two lookups built from the loaded accounts, keyed by account ID: one gives the
            // accounting account and the other gives the display name.
            Dictionary<int, string> aContas = new Dictionary<int, string>();
            Dictionary<int, string> aContas_Bancarias = new Dictionary<int, string>();
            // Without Contas both maps stay empty. Every row then has no bank accounting account,
            // and _Pendencia reports that for each type except Desconto.
            if (Contas != null)
            {
                foreach (DataRow dr in Contas.Rows)
                {
                    int iConta = Convert.ToInt32(dr["GridCol_Conta_ID"]);
                    aContas[iConta] = _Texto(dr["GridCol_Conta_Contabil"]);
                    aContas_Bancarias[iConta] = dr["GridCol_Conta"].ToString();
                }
            }

            // The counters are reset here, so they describe only the rows of this build.
            Pendencias = new Dictionary<string, int>();
            Partidas_Conta_Padrao = 0;
            Partidas_Sem_Historico = 0;

            // Numbers each run of consecutive rows that share the same Lote value, counting from
            // 1. For example, Lote values A, A, B, A become lots 1, 1, 2, 3, because a value that
            // returns after a different one starts a new lot.
            int iLote = 0;
            object oLote = null;
            foreach (DataRow drOrigem in dtOrigem.Rows)
            {
                // oLote starts as null, so the first row always opens lot 1. Equals compares the
                // boxed column values.
                if (oLote is null || !oLote.Equals(drOrigem["Lote"]))
                {
                    iLote++;
                    oLote = drOrigem["Lote"];
                }

                int iConta = Convert.ToInt32(drOrigem["Conta_ID"]);
                // The accounting account of the row's bank account. It becomes empty when the
                // account is not in Contas.
                _ = aContas.TryGetValue(iConta, out string sConta_Banco);
                sConta_Banco ??= string.Empty;

                string sTipo = drOrigem["Tipo"].ToString();
                string sOrigem_Conta = drOrigem["Origem_Conta"].ToString();
                string sDebito = _Texto(drOrigem["Conta_Debito"]);
                string sCredito = _Texto(drOrigem["Conta_Credito"]);
                string sHistorico = _Texto(drOrigem["Historico_Codigo"]);
                DateTime dData = Convert.ToDateTime(drOrigem["Data_Movimento"]);
                // The complement is worked out before the pending check. It does not affect
                // whether the row can be exported.
                string sComplemento = _Complemento(drOrigem, dData);

                // An empty string means the row can be exported. Otherwise the message is also the
                // key in Pendencias.
                string sPendencia = _Pendencia(sTipo, sOrigem_Conta, sDebito, sCredito, sConta_Banco);
                if (sPendencia.Length > 0)
                {
                    // Counts rows per message. A message seen for the first time reads 0 and is
                    // stored as 1.
                    _ = Pendencias.TryGetValue(sPendencia, out int iQuantidade);
                    Pendencias[sPendencia] = iQuantidade + 1;
                }

                // Counts rows whose account came from the default in the parameters, as reported
                // by the procedure in Origem_Conta.
                if (sOrigem_Conta == "Padrão")
                {
                    Partidas_Conta_Padrao++;
                }

                if (sHistorico.Length == 0)
                {
                    Partidas_Sem_Historico++;
                }

                // The display name falls back to an empty string when the account is not in
                // Contas.
                _ = aContas_Bancarias.TryGetValue(iConta, out string sConta_Bancaria);
                // The values follow the column order declared above. bamo_pkey goes into
                // GridCol_Pkey as trimmed text.
                _ = dtRetorno.Rows.Add(iLote, dData, Convert.ToDateTime(drOrigem["Data_Emissao"]), sConta_Bancaria ?? string.Empty,
                                       sTipo, sDebito, sCredito, Convert.ToDecimal(drOrigem["Valor"]), sHistorico, sComplemento,
                                       sOrigem_Conta, _Texto(drOrigem["Documento"]), _Texto(drOrigem["Titulo_Nome"]), sPendencia,
                                       _Texto(drOrigem["bamo_pkey"]));
            }

            // Movimentos is the number of lots, not the number of rows. In the A, A, B, A example
            // it is 3.
            Movimentos = iLote;
            dtRetorno.AcceptChanges();
            return dtRetorno;
        }

        /// <summary>
        ///  Complemento do lançamento: o histórico resolvido pelo modelo do título ou, vazio, o do extrato. Transferência
        ///  usa sempre o do extrato.
        /// </summary>
        private static string _Complemento(DataRow drOrigem, DateTime dData)
        {
            // Trimmed statement history, used for transfers and as the fallback.
            string sExtrato = _Texto(drOrigem["Historico_Extrato"]);
            if (drOrigem["Tipo"].ToString() == "Transferência")
            {
                return sExtrato;
            }

            // The title's history template is filled from the document, description, name,
            // code-year and movement date.
            string sDestino = Historico_Financeiro.Resolver(drOrigem["Historico_Modelo"].ToString(),
                                                            _Texto(drOrigem["Documento"]), _Texto(drOrigem["Titulo_Descricao"]),
                                                            _Texto(drOrigem["Titulo_Nome"]), _Texto(drOrigem["Titulo_Codigo_Ano"]),
                                                            dData);
            // An empty resolved text falls back to the statement history.
            return sDestino.Length > 0 ? sDestino : sExtrato;
        }

        /// <summary>
        ///  Pendência de uma partida — vazio se pode ser exportada.
        /// </summary>
        private static string _Pendencia(string sTipo, string sOrigem_Conta, string sDebito, string sCredito,
                                         string sConta_Banco)
        {
            // When both sides are filled, the row has no pending item, whatever its type.
            if (sDebito.Length > 0 && sCredito.Length > 0)
            {
                return string.Empty;
            }

            // A bank account without an accounting account is checked first, for every type except
            // Desconto. Per the case table, Desconto is debited to the title account and credited
            // to the discount parameter.
            if (sConta_Banco.Length == 0 && sTipo != "Desconto")
            {
                return "Conta bancária sem conta contábil no cadastro";
            }

            // Reaching this point means one side is empty while the bank account has one, or the
            // type is Desconto. For example, type Juros with an empty debit, credit "2.1" and bank
            // "1.1.02" gives the interest message.
            switch (sTipo)
            {
                case "Transferência":
                    return "A outra conta da transferência não tem conta contábil no cadastro";
                case "Juros":
                    return "Conta de juros vazia nos parâmetros contábeis";
                case "Multa":
                    return "Conta de multa vazia nos parâmetros contábeis";
                case "Desconto":
                    // Desconto is split by where its account came from. Parâmetro blames the
                    // discount parameter, and any other origin blames the title account.
                    return sOrigem_Conta == "Parâmetro"
                               ? "Conta de desconto obtido vazia nos parâmetros contábeis"
                               : "Conta do título vazia no desconto";
                default:
                    // Every type not listed above is treated as a payment or a receipt. Anything
                    // other than "Pagamento" gets the receipt message.
                    return sTipo == "Pagamento"
                               ? "Conta padrão de pagamento vazia nos parâmetros contábeis"
                               : "Conta padrão de recebimento vazia nos parâmetros contábeis";
            }
        }

        /// <summary>
        ///  Partidas agrupadas pelo tipo, com quantidade e valor, para o resumo de conferência.
        /// </summary>
        public List<Tuple<string, int, decimal>> Resumo_Por_Tipo()
        {
            List<Tuple<string, int, decimal>> aRetorno = new List<Tuple<string, int, decimal>>();
            // No preview means an empty summary.
            if (Partidas == null)
            {
                return aRetorno;
            }

            // The order here fixes the order of the summary. Types with no rows are skipped, and a
            // type outside this list never appears.
            foreach (string sTipo in new[] { "Pagamento", "Recebimento", "Transferência", "Juros", "Multa", "Desconto" })
            {
                // The type names are fixed literals without quotes, so the filter expression stays
                // valid.
                DataRow[] aLinhas = Partidas.Select($"GridCol_Tipo = '{sTipo}'");
                if (aLinhas.Length == 0)
                {
                    continue;
                }

                // Each entry holds the type, its row count and the sum of its values.
                aRetorno.Add(new Tuple<string, int, decimal>(sTipo, aLinhas.Length,
                                                             aLinhas.Sum(r => Convert.ToDecimal(r["GridCol_Valor"]))));
            }

            return aRetorno;
        }

        /// <summary>
        ///  Se o leiaute é o do extrato bancário e não o de lançamentos.
        /// </summary>
        public static bool Eh_Extrato(eLeiaute Leiaute)
        {
            // Of the four layouts, only OFX is a statement file. The others are posting layouts.
            return Leiaute == eLeiaute.OFX;
        }

        /// <summary>
        ///  Leiautes da exportação — o código e o texto do combo da tela.
        /// </summary>
        public static List<KeyValuePair<eLeiaute, string>> Leiautes()
        {
            // The list order is the order of the screen combo. Nome_Leiaute also looks names up in
            // this list.
            return new List<KeyValuePair<eLeiaute, string>>()
            {
                new KeyValuePair<eLeiaute, string>(eLeiaute.Dominio_Separador, "Domínio – leiaute com separador"),
                new KeyValuePair<eLeiaute, string>(eLeiaute.Dominio_Fixo, "Domínio – leiaute fixo (formato anterior)"),
                new KeyValuePair<eLeiaute, string>(eLeiaute.CSV_Alterdata, "CSV de lançamentos (padrão Alterdata)"),
                new KeyValuePair<eLeiaute, string>(eLeiaute.OFX, "OFX do extrato bancário")
            };
        }

        /// <summary>
        ///  Nome do leiaute para aparecer nos relatórios e na auditoria.
        /// </summary>
        public static string Nome_Leiaute(eLeiaute Leiaute)
        {
            foreach (KeyValuePair<eLeiaute, string> objLeiaute in Leiautes())
            {
                if (objLeiaute.Key == Leiaute)
                {
                    return objLeiaute.Value;
                }
            }

            // A value that is not in the list, such as an integer cast to the enum, shows its enum
            // name or number.
            return Leiaute.ToString();
        }

        /// <summary>
        ///  Se na exportação para o Domínio a data do lançamento é a de emissão do título e não a do movimento.
        /// </summary>
        public bool Data_Pela_Emissao { get; set; } = false;

        /// <summary>
        ///  Traz o código da empresa e o usuário no Domínio, se a data do lançamento vai ser a de emissão e o último
        ///  leiaute usado.
        /// </summary>
        public Exception Carregar_Configuracao()
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar a configuração da exportação.");
                }

                // The company code, user and layout are read for the logged branch. The
                // emission-date flag is read globally.
                clsFilial objFilial = GlobalUtil.Logon.Filial_Atual;
                string sCodigo = clsParametro.Pegar(myConexao, cntParametro_Codigo_Empresa, objFilial, string.Empty).Valor.Trim();

                // The company code becomes empty when the stored value is APELIDO. That empty code
                // later selects the DOMINIO.TXT file name and affects the default layout.
                Dominio_Codigo_Empresa = sCodigo.ToUpperInvariant() == "APELIDO" ? string.Empty : sCodigo;
                Dominio_Usuario = clsParametro.Pegar(myConexao, cntParametro_Usuario, objFilial, string.Empty).Valor.Trim();
                // Only "1" turns the flag on. Any other value, including empty, leaves it off.
                Data_Pela_Emissao = clsParametro.Pegar(myConexao, cntParametro_Data_Emissao, string.Empty).Valor.Trim() == "1";

                // Último leiaute usado pela filial; sem ele, filial com código de empresa no Domínio abre no fixo.
                if (int.TryParse(clsParametro.Pegar(myConexao, cntParametro_Leiaute, objFilial, string.Empty).Valor.Trim(), out int iLeiaute)
                    && Enum.IsDefined(typeof(eLeiaute), iLeiaute))
                {
                    // Only defined members are accepted. For example, "3" gives OFX, while "9" or
                    // "x" fall through to the branch below.
                    Leiaute = (eLeiaute)iLeiaute;
                }
                else if (Dominio_Codigo_Empresa.Length > 0)
                {
                    // With no usable saved layout and no company code, Leiaute keeps its current
                    // value. On a new instance that is 0, Dominio_Separador.
                    Leiaute = eLeiaute.Dominio_Fixo;
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        ///  Nome sugerido para o arquivo de cada leiaute.
        /// </summary>
        public string Nome_Arquivo_Sugerido(eLeiaute Leiaute)
        {
            switch (Leiaute)
            {
                // The fixed layout's name depends only on the company code. For example, "123"
                // gives "123.TXT", and an empty code gives "DOMINIO.TXT".
                case eLeiaute.Dominio_Fixo:
                    return (Dominio_Codigo_Empresa.Length > 0 ? Dominio_Codigo_Empresa : "DOMINIO") + ".TXT";
                case eLeiaute.CSV_Alterdata:
                    // The dates are the period of the last Conferir. Before Conferir runs they are
                    // DateTime.MinValue and print as 00010101.
                    return $"Lancamentos_Alterdata_{Data_Inicial:yyyyMMdd}_{Data_Final:yyyyMMdd}.txt";
                // Covers Dominio_Separador and also OFX, which never reaches Gerar.
                default:
                    return $"Dominio_Lancamentos_{Data_Inicial:yyyyMMdd}_{Data_Final:yyyyMMdd}.txt";
            }
        }

        /// <summary>
        ///  Traz as partidas como lançamentos para gerar.
        /// </summary>
        public List<clsLancamento_Contabil> Montar_Lancamentos(eLeiaute Leiaute)
        {
            List<clsLancamento_Contabil> aLancamentos = new List<clsLancamento_Contabil>();
            // Without a preview there is nothing to convert.
            if (Partidas is null)
            {
                return aLancamentos;
            }

            foreach (DataRow dr in Partidas.Rows)
            {
                // The emission date replaces the movement date only for the two Domínio layouts,
                // when the flag is on, and never for transfers.
                bool bUsar_Emissao = (Leiaute == eLeiaute.Dominio_Separador || Leiaute == eLeiaute.Dominio_Fixo)
                                     && Data_Pela_Emissao && dr["GridCol_Tipo"].ToString() != "Transferência";
                // The date is truncated to the day. The text fields go through _Texto, so DBNull
                // becomes empty.
                aLancamentos.Add(new clsLancamento_Contabil
                                 {
                                     Data = Convert.ToDateTime(bUsar_Emissao ? dr["GridCol_Data_Emissao"] : dr["GridCol_Data"]).Date,
                                     Conta_Debito = _Texto(dr["GridCol_Conta_Debito"]),
                                     Conta_Credito = _Texto(dr["GridCol_Conta_Credito"]),
                                     Valor = Convert.ToDecimal(dr["GridCol_Valor"]),
                                     Historico_Codigo = _Texto(dr["GridCol_Historico"]),
                                     Complemento = _Texto(dr["GridCol_Complemento"]),
                                     Documento = _Texto(dr["GridCol_Documento"])
                                 });
            }

            return aLancamentos;
        }

        /// <summary>
        ///  Motivos que impedem a geração do leiaute; vazio se pode gerar.
        /// </summary>
        public List<string> Validar_Geracao(eLeiaute Leiaute)
        {
            List<string> aMotivos = new List<string>();

            // No extrato basta ter conta marcada.
            if (Eh_Extrato(Leiaute))
            {
                // The statement layout checks only the ticks. Partidas, pending items and the CNPJ
                // do not matter for it.
                if (Contas_Marcadas().Count == 0)
                {
                    aMotivos.Add("Marque ao menos uma conta para exportar.");
                }

                return aMotivos;
            }

            // With no rows the other checks are meaningless, so this returns at once.
            if (Partidas is null || Partidas.Rows.Count == 0)
            {
                aMotivos.Add("Não há lançamentos para exportar no período e nas contas escolhidas.");
                return aMotivos;
            }

            // Any pending item or account without an accounting account blocks the whole file.
            // Partial export is not possible.
            if (Contas_Sem_Conta_Contabil.Count > 0 || Pendencias.Count > 0)
            {
                aMotivos.Add("Há lançamentos com pendência (veja o painel de conferência e a coluna Pendência da prévia).");
            }

            // A missing logged branch counts the same as an empty CNPJ.
            string sCNPJ = GlobalUtil.Logon.Filial_Atual is null ? string.Empty : GlobalUtil.Logon.Filial_Atual.CNPJ;
            // The CNPJ is required for both Domínio layouts. OFX has already returned above, so
            // only CSV_Alterdata skips this check.
            if (Leiaute != eLeiaute.CSV_Alterdata && string.IsNullOrWhiteSpace(sCNPJ))
            {
                aMotivos.Add("A filial logada não tem CNPJ no cadastro, e o Domínio identifica a empresa por ele.");
            }

            if (Leiaute == eLeiaute.Dominio_Fixo)
            {
                // The fixed layout also adds its own reasons, checked against the company code and
                // the built postings.
                aMotivos.AddRange(clsDominio_Fixo.Validar(Dominio_Codigo_Empresa, Montar_Lancamentos(Leiaute)));
            }

            return aMotivos;
        }

        /// <summary>
        ///  Gera o arquivo texto do leiaute selecionado e grava a trilha de auditoria.
        /// </summary>
        public Exception Gerar(eLeiaute Leiaute, string sArquivo, string sFonte)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para gerar a exportação.");
                }

                // The values are normalised before validation, so the checks, the file and the
                // saved settings all use the same trimmed text. Null becomes empty.
                Dominio_Codigo_Empresa = (Dominio_Codigo_Empresa ?? string.Empty).Trim();
                Dominio_Usuario = (Dominio_Usuario ?? string.Empty).Trim().ToUpperInvariant();

                List<string> aMotivos = Validar_Geracao(Leiaute);
                if (aMotivos.Count > 0)
                {
                    // All reasons are joined into one message, one per line.
                    return new MensagemInformativa_Exception("O arquivo não foi gerado:\r\n" + string.Join("\r\n", aMotivos));
                }

                // O leiaute do extrato é gerado por outro método.
                if (Eh_Extrato(Leiaute))
                {
                    // Validation runs first, so an OFX request with no ticked account reports
                    // that, rather than this message.
                    return new MensagemInformativa_Exception("O OFX é gerado por Gerar_Extrato, um arquivo por conta.");
                }

                // The postings are built from the current Partidas, so Conferir must have run for
                // the period.
                List<clsLancamento_Contabil> aLancamentos = Montar_Lancamentos(Leiaute);

                string sCNPJ = GlobalUtil.Logon.Filial_Atual is null ? string.Empty : GlobalUtil.Logon.Filial_Atual.CNPJ;
                string sGerado;
                switch (Leiaute)
                {
                    case eLeiaute.Dominio_Fixo:
                        // Only the fixed layout receives the company code and the period. The
                        // separator layout receives the CNPJ and user, and the CSV receives only
                        // the postings.
                        sGerado = clsDominio_Fixo.Gerar(Dominio_Codigo_Empresa, sCNPJ, Data_Inicial, Data_Final, aLancamentos, Dominio_Usuario);
                        break;
                    case eLeiaute.CSV_Alterdata:
                        sGerado = clsCSV_Alterdata.Gerar(aLancamentos);
                        break;
                    // The default branch serves Dominio_Separador.
                    default:
                        sGerado = clsDominio_Separador.Gerar(sCNPJ, aLancamentos, Dominio_Usuario);
                        break;
                }

                // Written with code page 1252 before the transaction starts. A later failure while
                // saving settings or the audit event leaves the file on disk and returns the
                // exception.
                File.WriteAllText(sArquivo, sGerado, Encoding.GetEncoding(1252));

                // The flag ensures a rollback only follows a Begin that succeeded.
                bool bTransacao = false;
                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao = true;

                    clsFilial objFilial = GlobalUtil.Logon.Filial_Atual;
                    // Each setting is written only when it differs from the stored one. The
                    // company code, user and layout are saved per branch, and the emission flag
                    // globally.
                    _Gravar_Parametro(cntParametro_Codigo_Empresa, objFilial, Dominio_Codigo_Empresa,
                                      "Código da empresa no Domínio (exportação contábil)");
                    _Gravar_Parametro(cntParametro_Usuario, objFilial, Dominio_Usuario,
                                      "Usuário do Domínio nos lançamentos (exportação contábil)");
                    _Gravar_Parametro(cntParametro_Data_Emissao, null, Data_Pela_Emissao ? "1" : "0",
                                      "Exportação para o Domínio com a data de emissão do título");
                    _Gravar_Parametro(cntParametro_Leiaute, objFilial, ((int)Leiaute).ToString(),
                                      "Último leiaute da exportação contábil do extrato");
                    // Updates the instance's layout to the one just generated.
                    this.Leiaute = Leiaute;

                    string sLeiaute = Nome_Leiaute(Leiaute);
                    // The audit total is the sum of the posting values as generated, for example
                    // 100.00 and 250.50 give 350.50 formatted N2.
                    decimal dValor = aLancamentos.Sum(l => l.Valor);
                    List<KeyValuePair<string, string>> aComplemento = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>("Leiaute", sLeiaute),
                        new KeyValuePair<string, string>("Periodo", $"{Data_Inicial:dd/MM/yyyy} a {Data_Final:dd/MM/yyyy}"),
                        new KeyValuePair<string, string>("Contas", string.Join(", ", Contas_Marcadas())),
                        new KeyValuePair<string, string>("Movimentos", Movimentos.ToString()),
                        new KeyValuePair<string, string>("Lancamentos", aLancamentos.Count.ToString()),
                        new KeyValuePair<string, string>("Valor_Total", dValor.ToString("N2")),
                        new KeyValuePair<string, string>("Data_Pela_Emissao", Data_Pela_Emissao ? "Sim" : "Não"),
                        new KeyValuePair<string, string>("Arquivo", sArquivo)
                    };

                    // The audit event stores the file name and a period key built from the two
                    // dates as yyyyMMdd, and the complement pairs describe the run.
                    GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Financeiro_Exportacao_Contabil_Gerada, sFonte,
                                                              Path.GetFileName(sArquivo),
                                                              $"{Data_Inicial:yyyyMMdd}-{Data_Final:yyyyMMdd}",
                                                              "Exportação contábil gerada: " + sLeiaute,
                                                              null, aComplemento.ToArray());

                    myConexao.Transacao_Commit();
                    bTransacao = false;
                }
                catch
                {
                    if (bTransacao)
                    {
                        myConexao.Transacao_Rollback();
                    }
                    // The rethrow ends in the outer catch, which returns the exception to the
                    // caller.
                    throw;
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        ///  Gera um arquivo OFX por conta marcada, na pasta escolhida, com o saldo compensado da conta, e grava a trilha de
        ///  auditoria.
        /// </summary>
        public Exception Gerar_Extrato(string sPasta, DateTime dData_Inicial, DateTime dData_Final, string sFonte)
        {
            try
            {
                // Cleared first, so any early return leaves an empty list instead of the files of
                // a previous run.
                Arquivos_Gerados = new List<string>();

                if (myConexao is null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para gerar o extrato.");
                }

                List<int> aContas = Contas_Marcadas();
                if (aContas.Count == 0)
                {
                    return new MensagemInformativa_Exception("Marque ao menos uma conta para exportar.");
                }

                // Only the order of the dates is checked here. The statement query receives the
                // dates stripped of their time.
                if (dData_Final.Date < dData_Inicial.Date)
                {
                    return new MensagemInformativa_Exception("A data final do período é anterior à inicial.");
                }

                // The folder is not created. It must already exist.
                if (!Directory.Exists(sPasta))
                {
                    return new MensagemInformativa_Exception("A pasta " + sPasta + " não existe.");
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Exportacao_Contabil_Extrato");
                _ = objSP.Adicionar_Parametro("@Contas", SqlDbType.NVarChar, string.Join(",", aContas));
                _ = objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial.Date);
                _ = objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final.Date);
                _ = objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario?.ID ?? string.Empty);
                myConexao.Carregar_Stored_Procedure(objSP);

                // The first table lists one row per account with its bank details and cleared
                // balance. The second table holds the movements of all accounts together.
                DataTable dtContas = objSP.Retorno_DataSet.Tables[0];
                DataTable dtMovimentos = objSP.Retorno_DataSet.Tables[1];

                int iMovimentos = 0;
                // Writes one file per account row returned by the procedure, so the number of
                // files follows that table and not the tick count.
                foreach (DataRow drConta in dtContas.Rows)
                {
                    int iConta = Convert.ToInt32(drConta["Conta_ID"]);
                    string sBanco_Codigo = _Texto(drConta["Banco_Codigo"]);
                    string sAgencia = _Texto(drConta["Agencia"]);
                    string sConta = _Texto(drConta["Conta"]);
                    // Every account is declared as a checking account. The agency is passed
                    // separately to the writer.
                    clsBANKACCTFROM objBancaria = new clsBANKACCTFROM
                    {
                        BANKID = sBanco_Codigo,
                        ACCTID = sConta,
                        ACCTTYPE = clsBANKACCTFROM.eACCTTYPE.CHECKING
                    };

                    List<clsSTMTTRN> aMovimentos = new List<clsSTMTTRN>();
                    // Picks out this account's movements. The integer ID is formatted straight
                    // into the filter.
                    foreach (DataRow drMovimento in dtMovimentos.Select(string.Format("Conta_ID = {0}", iConta)))
                    {
                        // The sign sets the type: a negative value is DEBIT, and zero or positive
                        // is CREDIT. The amount keeps its sign, for example -150.00 is written as
                        // a DEBIT of -150.00.
                        decimal dValor = Convert.ToDecimal(drMovimento["Valor"]);
                        aMovimentos.Add(new clsSTMTTRN
                        {
                            TRNTYPE = dValor < decimal.Zero ? clsSTMTTRN.eTRNTYPE.DEBIT : clsSTMTTRN.eTRNTYPE.CREDIT,
                            DTPOSTED = Convert.ToDateTime(drMovimento["Data"]),
                            TRNAMT = dValor,
                            FITID = drMovimento["Contador"].ToString(),
                            CHECKNUM = _Texto(drMovimento["Documento"]),
                            MEMO = _Texto(drMovimento["Historico"])
                        });
                    }

                    // The closing balance is the account's Saldo_Compensado from the procedure,
                    // not a sum of the movements.
                    string sOFX = clsOFX_Escrita.Gerar(objBancaria, sAgencia, dData_Inicial, dData_Final, aMovimentos,
                                                       Convert.ToDecimal(drConta["Saldo_Compensado"]));

                    // The name joins bank, agency and account with underscores, cleans them with
                    // _Nome_Arquivo, and adds both dates as yyyyMMdd. For example, bank 001,
                    // agency "12 34" and account 5678 give Extrato_001_12-34_5678_ followed by the
                    // dates.
                    string sFile = Path.Combine(sPasta, string.Format("Extrato_{0}_{1:yyyyMMdd}_{2:yyyyMMdd}.ofx",
                                                                      _Nome_Arquivo(sBanco_Codigo + "_" + sAgencia + "_" + sConta),
                                                                      dData_Inicial, dData_Final));
                    // Each file is written, and only then listed, before the transaction. If the
                    // loop fails partway, the earlier files stay on disk and in Arquivos_Gerados.
                    File.WriteAllText(sFile, sOFX, Encoding.GetEncoding(1252));

                    Arquivos_Gerados.Add(sFile);
                    // Totals the movements across all files, for the audit entry.
                    iMovimentos += aMovimentos.Count;
                }

                bool bTransacao = false;
                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao = true;

                    // Only the layout setting is saved here. The company code, user and emission
                    // flag are left untouched.
                    _Gravar_Parametro(cntParametro_Leiaute, GlobalUtil.Logon.Filial_Atual, ((int)eLeiaute.OFX).ToString(),
                                      "Último leiaute da exportação contábil do extrato");
                    Leiaute = eLeiaute.OFX;

                    List<KeyValuePair<string, string>> aComplemento = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>("Leiaute", Nome_Leiaute(eLeiaute.OFX)),
                        new KeyValuePair<string, string>("Periodo", $"{dData_Inicial:dd/MM/yyyy} a {dData_Final:dd/MM/yyyy}"),
                        new KeyValuePair<string, string>("Contas", string.Join(", ", aContas)),
                        new KeyValuePair<string, string>("Lancamentos", iMovimentos.ToString()),
                        new KeyValuePair<string, string>("Arquivos", string.Join(" ; ", Arquivos_Gerados))
                    };

                    // A single audit event covers all files. Its subject is the file count and its
                    // complement lists every path.
                    GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Financeiro_Exportacao_Contabil_Gerada, sFonte,
                                                              $"{Arquivos_Gerados.Count} arquivo(s) OFX",
                                                              $"{dData_Inicial:yyyyMMdd}-{dData_Final:yyyyMMdd}",
                                                              "Exportação contábil gerada: " + Nome_Leiaute(eLeiaute.OFX),
                                                              null, aComplemento.ToArray());

                    myConexao.Transacao_Commit();
                    bTransacao = false;
                }
                catch
                {
                    if (bTransacao)
                    {
                        myConexao.Transacao_Rollback();
                    }
                    throw;
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        ///  Troca por "-" os caracteres que não podem estar no nome do arquivo e os espaços.
        /// </summary>
        private static string _Nome_Arquivo(string sNome)
        {
            // Every character invalid in a file name becomes "-".
            foreach (char cInvalido in Path.GetInvalidFileNameChars())
            {
                sNome = sNome.Replace(cInvalido, '-');
            }

            // Spaces become "-" too, for example "A/B C" becomes "A-B-C".
            return sNome.Replace(' ', '-');
        }

        /// <summary>
        ///  Grava um parâmetro se ele não está igual ao da tabela.
        /// </summary>
        private void _Gravar_Parametro(string sChave, clsFilial objFilial, string sValor, string sDescricao)
        {
            // Reads the branch-specific value when a branch is given, and the global one
            // otherwise. This must match how the value will be saved.
            clsParametro objParametro = objFilial is null ? clsParametro.Pegar(myConexao, sChave, string.Empty)
                                                          : clsParametro.Pegar(myConexao, sChave, objFilial, string.Empty);
            // The comparison is made with the stored value trimmed, so a value that is already
            // current causes no write.
            if (objParametro.Valor.Trim() == sValor)
            {
                return;
            }

            // A fresh object is saved with type "S". The description passed in replaces any stored
            // one.
            objParametro = new clsParametro(mySessao, myConexao);
            objParametro.ID = sChave;
            objParametro.Tipo = "S";
            objParametro.Descricao = sDescricao;
            objParametro.Valor = sValor;
            // Without a branch, the parameter is saved with no Filial set, matching the global
            // read above.
            if (objFilial is not null)
            {
                objParametro.Filial = objFilial;
            }
            objParametro.Salvar();
        }

        private static string _Texto(object objValor)
        {
            // Null and DBNull both become an empty string, and anything else becomes its trimmed
            // text. Every comparison and length check in the class goes through this.
            return objValor is null || objValor == DBNull.Value ? string.Empty : objValor.ToString().Trim();
        }
        #endregion

        #region "Leiautes"
        /// <summary>
        /// These integer values are saved as text in the layout parameter, so renumbering them
        /// would change what stored settings mean.
        /// </summary>
        public enum eLeiaute
        {
            Dominio_Separador = 0,
            Dominio_Fixo = 1,
            CSV_Alterdata = 2,
            OFX = 3
        }
        #endregion
    }
}
