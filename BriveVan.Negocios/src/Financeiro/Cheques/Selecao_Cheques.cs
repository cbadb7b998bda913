/*
 * Keeps the candidate cheques for one bank-account movement, the user's choice among them, and the
 * steps that validate and save that choice. Carregar builds the Cheques list. The content depends
 * on the nature of the title and on the account's cheque restriction: the account's own issued
 * cheques, the account's custody, or the titles' cheques plus registered cheques. Definir_Selecao,
 * Adicionar_Novo, Adicionar_Novo_Proprio, Remover_Novo and Ler_CMC7 change the shared key set
 * mySelecionados, and Selecionados resolves it against Cheques. Carregar must run first, because
 * Cheque_Proprio and the account fields it fills decide which add paths are allowed.
 * Validar_Selecao and Validar_Disponibilidade are checked before Gravar_Uso writes the selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Cheques
{
    /// <summary>
    /// Negocio da selecao de cheques: recebimento e pagamento em conta de cheques, inclusive cheque proprio emitido pela empresa.
    /// </summary>
    public class Selecao_Cheques : ClasseBaseConexao
    {
        /// <summary>
        /// Labels written into GridCol_Situacao to show where each candidate row came from. They
        /// are display text only: no logic branches on them after assignment.
        /// </summary>
        private const string cntOrigem_Titulo = "DO TÍTULO";
        private const string cntOrigem_Outro_Titulo = "DE OUTRO TÍTULO";
        private const string cntOrigem_Cadastrado = "CADASTRADO";
        private const string cntOrigem_Novo = "NOVO";
        private const string cntOrigem_Duplicado = "DUPLICADO";
        /// <summary>
        /// Given to the account's own issued cheques that are still unused, loaded in the
        /// own-cheque branch of Carregar.
        /// </summary>
        private const string cntOrigem_Emitido = "EMITIDO";
        /// <summary>
        /// Source of the "NOVO_n" keys for typed-in cheques. It is only ever incremented, so a
        /// removed new cheque's key is never handed out again within this instance. For example,
        /// add, add, remove "NOVO_2", then add gives "NOVO_3".
        /// </summary>
        private int myContador_Novos;

        /// <summary>
        /// Set only by Carregar, which resets it to false first. It becomes true only on Pagar when
        /// the account restriction is anything other than Apenas_Cheque.
        /// </summary>
        public Boolean Cheque_Proprio { get; private set; }
        /// <summary>
        /// Recomputed on every access by filtering Cheques against the key set, so the order
        /// follows Cheques and not the order of marking. A selected key with no matching row is
        /// simply not returned.
        /// </summary>
        public List<Cheque> Selecionados
        {
            get
            {
                return Cheques.Where(x => mySelecionados.Contains(x.GridCol_Chave)).ToList();
            }
        }
        /// <summary>
        /// Sums GridCol_Valor over a fresh Selecionados each call; an empty selection gives 0.
        /// </summary>
        public Decimal Total_Selecionado
        {
            get
            {
                return Selecionados.Sum(x => x.GridCol_Valor);
            }
        }
        /// <summary>
        /// False only on a payment from a cheque-only account, where every cheque must already be
        /// in the account's custody.
        /// </summary>
        public Boolean Permite_Novo
        {
            get { return Natureza == eNatureza_Titulo.Receber || Cheque_Proprio; }
        }
        /// <summary>
        /// Stays Receber and Conta_ID stays int.MinValue until the first successful pass of
        /// Carregar assigns them.
        /// </summary>
        public eNatureza_Titulo Natureza { get; private set; } = eNatureza_Titulo.Receber;
        public Int32 Conta_ID { get; private set; } = int.MinValue;
        public String Conta_Rotulo { get; private set; } = String.Empty;
        public String Cliente_ID { get; private set; } = String.Empty;
        public String Fornecedor_ID { get; private set; } = String.Empty;
        /// <summary>
        /// Trimmed copy of the payee passed to Carregar. Adicionar_Novo_Proprio falls back to it
        /// when no payee is typed, and Validar_Disponibilidade passes it on when it reloads.
        /// </summary>
        public String Favorecido_Sugerido { get; private set; } = String.Empty;
        /// <summary>Preenchidos so no cheque proprio: o cheque proprio leva o banco e a agencia da conta.</summary>
        public String Conta_Banco_ID { get; private set; } = String.Empty;
        /// <summary>
        /// Trimmed bank code of the account. Ler_CMC7 compares the read bank against it, and new
        /// own cheques show it instead of the bank ID when it is present.
        /// </summary>
        public String Conta_Banco_Codigo { get; private set; } = String.Empty;
        /// <summary>
        /// Raw agency text of the account, possibly with a check digit such as "0123-4". Ler_CMC7
        /// strips it to digits, and Adicionar_Novo_Proprio stores "0" in its place when it is
        /// blank.
        /// </summary>
        public String Conta_Agencia { get; private set; } = String.Empty;
        public String Conta_Numero { get; private set; } = String.Empty;
        /// <summary>
        /// Replaced by a new list on each Carregar; only entries with GridCol_Novo set may be
        /// carried over into the new list.
        /// </summary>
        public List<Cheque> Cheques { get; private set; } = new List<Cheque>();

        /// <summary>
        /// Keys (GridCol_Chave) of the marked rows. Definir_Selecao replaces it wholesale, and
        /// Carregar prunes keys whose rows disappeared.
        /// </summary>
        private HashSet<String> mySelecionados = new HashSet<String>();

        public Selecao_Cheques(clsSessao objSessao) : base(objSessao) { }

        public Selecao_Cheques(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Validar_Disponibilidade uses this overload so that its reload runs on the same
        /// connection as this instance.
        /// </summary>
        public Selecao_Cheques(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// A guarda da conta so de especie: recusa quando algum titulo tem cheque atrelado ainda nao utilizado.
        /// </summary>
        public static Exception Validar_Conta_So_Especie(ConexaoSqlClient objConexao, eNatureza_Titulo Natureza, IEnumerable<KeyValuePair<String, String>> listTitulos)
        {
            // A null list is treated as empty and yields null. Key is the title pkey sent to the
            // procedure, and Value is only the label used in the message. One procedure call runs
            // per title, and the loop stops at the first title that has pending cheques.
            foreach (KeyValuePair<string, string> item in listTitulos ?? new List<KeyValuePair<String, String>>())
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Cheques_Titulo_Nao_Usados_Contar");
                // Receivable titles are passed as @tore_pkey; any other nature is passed as
                // @topa_pkey to the same procedure.
                if (Natureza == eNatureza_Titulo.Receber)
                {
                    objSP.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, item.Key, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, item.Key, false);
                }
                objConexao.Carregar_Stored_Procedure(objSP);
                // Reads Quantidade from the first row of the first result table, so the procedure
                // must return at least one row.
                Int32 iQuantidade = Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Quantidade"]);
                if (iQuantidade > 0)
                {
                    return new MensagemInformativa_Exception(String.Format("Esta conta bancária só aceita espécie, e o título {0} tem {1} cheque(s) atrelado(s) ainda não utilizado(s). Escolha uma conta que aceite cheque e use os cheques do título.", item.Value, iQuantidade));
                }
            }
            // Null means no listed title still has unused cheques attached, so the cash-only
            // account is accepted.
            return null;
        }

        /// <summary>
        /// Candidatos da conta de cheques: no pagamento, a custodia da conta; no recebimento, os cheques disponiveis dos titulos
        /// e os cadastrados sem lancamento. No cheque proprio carrega os cheques emitidos ainda sem uso.
        /// Os cheques novos ja digitados continuam no recebimento e no cheque proprio.
        /// </summary>
        public Exception Carregar(eNatureza_Titulo Natureza, Int32 iConta_ID, String sConta_Rotulo, List<String> listTitulos_Receber, String sCliente_ID, String sFornecedor_ID = "", String sFavorecido = "")
        {
            try
            {
                // Like the other methods here, failure is reported by returning an exception, and
                // null means success.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar os cheques.");
                }

                // These values are stored so that Validar_Disponibilidade can repeat the same load
                // and Gravar_Cheque can fill the new cheque records. Null texts become empty.
                this.Natureza = Natureza;
                Conta_ID = iConta_ID;
                Conta_Rotulo = sConta_Rotulo ?? String.Empty;
                Cliente_ID = sCliente_ID ?? String.Empty;
                Fornecedor_ID = sFornecedor_ID ?? String.Empty;
                Favorecido_Sugerido = (sFavorecido ?? String.Empty).Trim();
                // The typed-in cheques are captured before the list is replaced so a reload keeps
                // them. Only the own-cheque and receipt branches add them back, so on a custody
                // payment they are dropped.
                List<Cheque> listNovos = Cheques.Where(x => x.GridCol_Novo).ToList();
                Cheques = new List<Cheque>();

                // Reset before the account is inspected so that a value from an earlier load
                // cannot carry into a receipt.
                Cheque_Proprio = false;
                if (Natureza == eNatureza_Titulo.Pagar)
                {
                    clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
                    objConta.ID = iConta_ID;
                    // An account that cannot be loaded ends the method with a message before
                    // Cheques is filled, so the list stays empty.
                    if (!objConta.Carregar())
                    {
                        return new MensagemInformativa_Exception("A conta bancária dos cheques não foi localizada.");
                    }
                    // Example: paying from an account restricted to Apenas_Cheque gives false and
                    // uses the custody list. Paying from any other account gives true and works
                    // with cheques issued on that account.
                    Cheque_Proprio = objConta.Restricao_Cheque != clsConta_Bancaria.eRestrCheque.Apenas_Cheque;
                    if (Cheque_Proprio)
                    {
                        clsBanco objBanco = objConta.Banco;
                        // A null bank leaves Conta_Banco_ID empty, which later makes
                        // Adicionar_Novo_Proprio refuse to issue cheques on this account.
                        Conta_Banco_ID = (objBanco == null ? String.Empty : (objBanco.ID ?? String.Empty).Trim());
                        Conta_Banco_Codigo = (objBanco == null ? String.Empty : (objBanco.Codigo ?? String.Empty).Trim());
                        Conta_Agencia = (objConta.Agencia ?? String.Empty).Trim();
                        Conta_Numero = (objConta.Numero ?? String.Empty).Trim();
                    }
                }

                if (Cheque_Proprio)
                {
                    // Loads the cheques already issued on this account that have no use yet; each
                    // one is labelled EMITIDO instead of the procedure's own situation text.
                    Stored_Procedure objSP_Proprios = new Stored_Procedure("sp_Negocios_Cheques_Proprios_Sem_Uso_Carregar");
                    objSP_Proprios.Adicionar_Parametro("@bacc_id", SqlDbType.Int, iConta_ID, false);
                    myConexao.Carregar_Stored_Procedure(objSP_Proprios);
                    foreach (DataRow dr in objSP_Proprios.Retorno_DataSet.Tables[0].Rows)
                    {
                        Cheque objProprio = _Cheque(dr);
                        objProprio.GridCol_Situacao = cntOrigem_Emitido;
                        Cheques.Add(objProprio);
                    }
                    Cheques.AddRange(listNovos);
                }
                else if (Natureza == eNatureza_Titulo.Pagar)
                {
                    // Custody branch: the cheques held by the account, each flagged
                    // Sujeito_Ao_Filtro. New cheques are not re-added here because Permite_Novo is
                    // false.
                    Stored_Procedure objSP_Custodia = new Stored_Procedure("sp_Negocios_Cheques_Custodia_Carregar");
                    objSP_Custodia.Adicionar_Parametro("@bacc_id", SqlDbType.Int, iConta_ID, false);
                    myConexao.Carregar_Stored_Procedure(objSP_Custodia);
                    foreach (DataRow dr in objSP_Custodia.Retorno_DataSet.Tables[0].Rows)
                    {
                        Cheque objCustodia = _Cheque(dr);
                        objCustodia.Sujeito_Ao_Filtro = true;
                        Cheques.Add(objCustodia);
                    }
                }
                else
                {
                    // Distinct keeps the same title from being queried twice. A null list skips
                    // straight to the registered cheques.
                    foreach (String sPkey in (listTitulos_Receber ?? new List<String>()).Distinct<String>())
                    {
                        Stored_Procedure objSP_Titulo = new Stored_Procedure("sp_Negocios_Cheques_Titulo_Receber_Carregar");
                        objSP_Titulo.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, sPkey, false);
                        myConexao.Carregar_Stored_Procedure(objSP_Titulo);
                        foreach (DataRow dr in objSP_Titulo.Retorno_DataSet.Tables[0].Rows)
                        {
                            // Rows the procedure flags as not available are skipped before they
                            // are mapped.
                            if (!Convert.ToBoolean(dr["Disponivel"]))
                            {
                                continue;
                            }
                            Cheque objCheque = _Cheque(dr);
                            // A blocked row is still listed, labelled DUPLICADO, so
                            // Motivo_Bloqueio can explain it. Definir_Selecao and Ler_CMC7 refuse
                            // to mark it.
                            objCheque.GridCol_Situacao = (objCheque.Bloqueado ? cntOrigem_Duplicado : cntOrigem_Titulo);
                            // A cheque attached to two of the listed titles appears only once; the
                            // first title's row wins.
                            if (!Cheques.Any(x => x.GridCol_Chave == objCheque.GridCol_Chave))
                            {
                                Cheques.Add(objCheque);
                            }
                        }
                    }

                    // Snapshot of the keys taken after the title cheques are loaded, so a
                    // registered cheque already listed through a title keeps its title label.
                    HashSet<String> hsChaves = new HashSet<String>(Cheques.Select(x => x.GridCol_Chave));
                    Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Cheques_Sem_Lancamento_Carregar");
                    myConexao.Carregar_Stored_Procedure(objSP);
                    foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                    {
                        Cheque objCheque = _Cheque(dr);
                        if (hsChaves.Contains(objCheque.GridCol_Chave))
                        {
                            continue;
                        }
                        // Precedence is blocked, then attached, then plain. For example, a row
                        // with Duplicado false and Atrelado true is labelled "DE OUTRO TÍTULO".
                        objCheque.GridCol_Situacao = (objCheque.Bloqueado ? cntOrigem_Duplicado : (Convert.ToBoolean(dr["Atrelado"]) ? cntOrigem_Outro_Titulo : cntOrigem_Cadastrado));
                        objCheque.Sujeito_Ao_Filtro = true;
                        Cheques.Add(objCheque);
                    }
                    // New cheques go last, after all loaded rows.
                    Cheques.AddRange(listNovos);
                }

                // Drops marks whose rows no longer exist, such as a cheque used elsewhere since
                // the previous load, so Esta_Selecionado agrees with Selecionados.
                mySelecionados.RemoveWhere(x => !Cheques.Any(c => c.GridCol_Chave == x));

                return null;
            }
            catch (Exception ex)
            {
                // Any failure during the load is returned instead of thrown. Cheques may then hold
                // only the rows added before the error.
                return ex;
            }
        }

        /// <summary>
        /// Maps one procedure row to a grid entry. A null Bom_Para becomes DateTime.MinValue.
        /// Bloqueado is true only when the result has a Duplicado column and it is true, so
        /// procedures without that column never yield blocked rows. Banco_ID is left empty for
        /// every loaded row.
        /// </summary>
        private static Cheque _Cheque(DataRow dr)
        {
            return new Cheque
            {
                GridCol_Chave = dr["GridCol_Pkey"].ToString(),
                GridCol_Banco = dr["GridCol_Banco"].ToString(),
                GridCol_Agencia = dr["GridCol_Agencia"].ToString(),
                GridCol_Conta = dr["GridCol_Conta"].ToString(),
                GridCol_Numero = dr["GridCol_Numero"].ToString(),
                GridCol_Emitente = dr["GridCol_Emitente"].ToString(),
                GridCol_Bom_Para = (dr["GridCol_Bom_Para"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["GridCol_Bom_Para"])),
                GridCol_Valor = Convert.ToDecimal(dr["GridCol_Valor"]),
                GridCol_Situacao = dr["GridCol_Situacao"].ToString().Trim(),
                Bloqueado = (dr.Table.Columns.Contains("Duplicado") && Convert.ToBoolean(dr["Duplicado"]))
            };
        }

        /// <summary>
        /// Replaces the whole selection; a null argument clears it. Only keys of existing,
        /// unblocked rows survive, and repeated keys collapse. A new cheque's key must be included
        /// or it becomes unmarked.
        /// </summary>
        public void Definir_Selecao(IEnumerable<String> listChaves)
        {
            mySelecionados = new HashSet<String>((listChaves ?? new List<String>()).Where(x => Cheques.Any(c => c.GridCol_Chave == x && !c.Bloqueado)));
        }

        /// <summary>
        /// Por que o cheque cadastrado em dobro nao pode ser escolhido.
        /// </summary>
        public String Motivo_Bloqueio(String sChave)
        {
            // An unknown key or an unblocked cheque gives an empty string, which callers can use
            // as "no reason".
            Cheque objCheque = Cheques.FirstOrDefault(x => x.GridCol_Chave == sChave);
            if (objCheque == null || !objCheque.Bloqueado)
            {
                return String.Empty;
            }
            // The value is formatted with N2 in the current culture, for example 1,250.00 or
            // 1.250,00.
            return String.Format("O cheque {0} ({1:N2}, {2}) está cadastrado em dobro: outro cadastro com o mesmo banco, agência, conta e número já foi lançado em conta. Este cadastro é uma sobra e não pode ser recebido de novo.", objCheque.GridCol_Numero, objCheque.GridCol_Valor, objCheque.GridCol_Emitente);
        }

        /// <summary>
        /// Only receipts are checked. The selected rows are grouped by _Chave_Fisica over the shown
        /// bank text, agency, account and number, and the first group with two or more members is
        /// reported. Example: two registrations with "341|0123|45678|000010" both marked give the
        /// error.
        /// </summary>
        public Exception Validar_Selecao()
        {
            if (Natureza != eNatureza_Titulo.Receber)
            {
                return null;
            }
            Cheque objRepetido = Selecionados.GroupBy(x => _Chave_Fisica(x.GridCol_Banco, x.GridCol_Agencia, x.GridCol_Conta, x.GridCol_Numero)).Where(g => g.Count() > 1).Select(g => g.First()).FirstOrDefault();
            if (objRepetido != null)
            {
                return new MensagemInformativa_Exception("O cheque " + objRepetido.GridCol_Numero + " (banco " + objRepetido.GridCol_Banco + ", agência " + objRepetido.GridCol_Agencia + ") está marcado duas vezes: ele tem dois cadastros iguais. Deixe só um deles marcado.");
            }
            return null;
        }

        /// <summary>
        /// Answers from the raw key set, which Carregar and Definir_Selecao keep limited to listed
        /// rows.
        /// </summary>
        public Boolean Esta_Selecionado(String sChave)
        {
            return mySelecionados.Contains(sChave);
        }

        /// <summary>
        /// Adds a third-party cheque typed by hand. The checks run in order, and the first failing
        /// one is returned as a message. The account field is optional, and null becomes empty.
        /// </summary>
        public Exception Adicionar_Novo(clsBanco objBanco, String sAgencia, String sConta, String sNumero, String sEmitente, clsCheque.eTipo_Emitente Tipo_Emitente, String sCPF_CNPJ, String sRG_IE, DateTime dBom_Para, Decimal dValor)
        {
            try
            {
                // Own-cheque accounts must use Adicionar_Novo_Proprio, which takes bank, agency
                // and account from the account itself.
                if (Cheque_Proprio)
                {
                    return new MensagemInformativa_Exception("Nesta conta o cheque novo é o cheque próprio, emitido pela empresa. Use o cadastro de cheque emitido.");
                }
                if (!Permite_Novo)
                {
                    return new MensagemInformativa_Exception("No pagamento, o cheque repassado sai da custódia. Cheque novo só se cadastra no recebimento.");
                }
                if (objBanco == null || String.IsNullOrWhiteSpace(objBanco.ID))
                {
                    return new MensagemInformativa_Exception("Informe o banco do cheque.");
                }
                if (String.IsNullOrWhiteSpace(sAgencia))
                {
                    return new MensagemInformativa_Exception("Informe a agência do cheque.");
                }
                if (String.IsNullOrWhiteSpace(sNumero))
                {
                    return new MensagemInformativa_Exception("Informe o número do cheque.");
                }
                if (String.IsNullOrWhiteSpace(sEmitente))
                {
                    return new MensagemInformativa_Exception("Informe o emitente do cheque.");
                }
                // DateTime.MinValue is the "no date given" marker, the same value _Cheque uses for
                // a null date.
                if (dBom_Para == DateTime.MinValue)
                {
                    return new MensagemInformativa_Exception("Informe a data do cheque (bom para).");
                }
                if (dValor <= 0)
                {
                    return new MensagemInformativa_Exception("Informe o valor do cheque.");
                }
                // The document check is delegated, and its message is returned unchanged.
                Exception objErro_CPF_CNPJ = Manutencao_Cheque.Validar_CPF_CNPJ(sCPF_CNPJ, Tipo_Emitente);
                if (objErro_CPF_CNPJ != null)
                {
                    return objErro_CPF_CNPJ;
                }
                // Duplicates are sought only among the new entries, compared by Banco_ID, trimmed
                // and case-insensitive, so the same cheque cannot be typed twice into one
                // selection.
                String sChave_Fisica = _Chave_Fisica(objBanco.ID, sAgencia, sConta, sNumero);
                if (Cheques.Any(x => x.GridCol_Novo && _Chave_Fisica(x.Banco_ID, x.GridCol_Agencia, x.GridCol_Conta, x.GridCol_Numero) == sChave_Fisica))
                {
                    return new MensagemInformativa_Exception("O cheque " + sNumero.Trim() + " desse banco, agência e conta já está nesta seleção.");
                }
                // The database lookup runs only with an open connection; without one, the cheque
                // is added after the local checks alone.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Cheques_Existe");
                    objSP.Adicionar_Parametro("@chec_bank_fkey", SqlDbType.Char, objBanco.ID, false);
                    objSP.Adicionar_Parametro("@chec_agenc", SqlDbType.VarChar, sAgencia.Trim(), false);
                    objSP.Adicionar_Parametro("@chec_cc", SqlDbType.VarChar, (sConta ?? String.Empty).Trim(), false);
                    objSP.Adicionar_Parametro("@chec_docu_numb", SqlDbType.VarChar, sNumero.Trim(), false);
                    myConexao.Carregar_Stored_Procedure(objSP);
                    // Any registered cheque with the same bank, agency, account and number blocks
                    // the entry, whether or not it has been used.
                    if (Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Quantidade"]) > 0)
                    {
                        return new MensagemInformativa_Exception("Já existe um cheque cadastrado com esse banco, agência, conta e número (" + sNumero.Trim() + "). Se ele ainda não foi usado, está na lista: amplie o período do filtro e marque-o, em vez de cadastrar de novo.");
                    }
                }
                // The counter is incremented before the key is built, so the first new cheque is
                // "NOVO_1".
                myContador_Novos++;
                Cheque objNovo = new Cheque
                {
                    GridCol_Chave = "NOVO_" + myContador_Novos.ToString(),
                    GridCol_Banco = (String.IsNullOrWhiteSpace(objBanco.Codigo) ? objBanco.ID : objBanco.Codigo),
                    GridCol_Agencia = sAgencia.Trim(),
                    GridCol_Conta = (sConta ?? String.Empty).Trim(),
                    GridCol_Numero = sNumero.Trim(),
                    GridCol_Emitente = sEmitente.Trim(),
                    GridCol_Bom_Para = dBom_Para.Date,
                    GridCol_Valor = Math.Round(dValor, 2),
                    GridCol_Situacao = cntOrigem_Novo,
                    GridCol_Novo = true,
                    Banco_ID = objBanco.ID,
                    Tipo_Emitente = Tipo_Emitente,
                    CPF_CNPJ = sCPF_CNPJ ?? String.Empty,
                    RG_IE = sRG_IE ?? String.Empty
                };
                Cheques.Add(objNovo);
                // A newly typed cheque is marked at once, so it counts toward Total_Selecionado
                // without a separate Definir_Selecao.
                mySelecionados.Add(objNovo.GridCol_Chave);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>No cheque proprio o cheque novo e o cheque emitido pela conta do pagamento. O favorecido pode vir em branco: vale o sugerido.</summary>
        public Exception Adicionar_Novo_Proprio(String sNumero, String sFavorecido, DateTime dBom_Para, Decimal dValor)
        {
            try
            {
                // Allowed only after a Carregar that found a non-restricted paying account.
                if (!Cheque_Proprio)
                {
                    return new MensagemInformativa_Exception("O cheque emitido pela empresa só se cadastra no pagamento em conta corrente comum.");
                }
                if (String.IsNullOrWhiteSpace(Conta_Banco_ID))
                {
                    return new MensagemInformativa_Exception("A conta " + Conta_Rotulo + " não tem banco informado no cadastro. Complete o cadastro da conta para emitir cheque por ela.");
                }
                if (String.IsNullOrWhiteSpace(sNumero))
                {
                    return new MensagemInformativa_Exception("Informe o número do cheque.");
                }
                if (dBom_Para == DateTime.MinValue)
                {
                    return new MensagemInformativa_Exception("Informe a data do cheque (bom para).");
                }
                if (dValor <= 0)
                {
                    return new MensagemInformativa_Exception("Informe o valor do cheque.");
                }
                // A typed payee wins. A blank one takes Favorecido_Sugerido, and when both are
                // blank the entry is refused.
                String sFavor = (String.IsNullOrWhiteSpace(sFavorecido) ? Favorecido_Sugerido : sFavorecido.Trim());
                if (String.IsNullOrWhiteSpace(sFavor))
                {
                    return new MensagemInformativa_Exception("Informe o favorecido do cheque.");
                }
                // A blank account agency is replaced by "0" for the duplicate key, the database
                // lookup and the stored agency alike.
                String sAgencia = (String.IsNullOrWhiteSpace(Conta_Agencia) ? "0" : Conta_Agencia);
                String sChave_Fisica = _Chave_Fisica(Conta_Banco_ID, sAgencia, Conta_Numero, sNumero);
                // Only the new entries are compared, using the account's bank ID, agency and
                // account number plus the typed number.
                if (Cheques.Any(x => x.GridCol_Novo && _Chave_Fisica(x.Banco_ID, x.GridCol_Agencia, x.GridCol_Conta, x.GridCol_Numero) == sChave_Fisica))
                {
                    return new MensagemInformativa_Exception("O cheque " + sNumero.Trim() + " já está nesta seleção.");
                }
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Cheques_Existe");
                    objSP.Adicionar_Parametro("@chec_bank_fkey", SqlDbType.Char, Conta_Banco_ID, false);
                    objSP.Adicionar_Parametro("@chec_agenc", SqlDbType.VarChar, sAgencia, false);
                    objSP.Adicionar_Parametro("@chec_cc", SqlDbType.VarChar, Conta_Numero, false);
                    objSP.Adicionar_Parametro("@chec_docu_numb", SqlDbType.VarChar, sNumero.Trim(), false);
                    myConexao.Carregar_Stored_Procedure(objSP);
                    if (Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Quantidade"]) > 0)
                    {
                        // Any existing registration with this bank, agency, account and number
                        // blocks the entry, including one listed as EMITIDO.
                        return new MensagemInformativa_Exception("O cheque " + sNumero.Trim() + " desta conta já está cadastrado. Se o pagamento dele foi excluído, ele está na lista: marque-o, em vez de cadastrar de novo. Se já foi usado em outro pagamento, confira o número.");
                    }
                }
                myContador_Novos++;
                // GridCol_Emitente holds the payee here. Tipo_Emitente is fixed to Juridica, and
                // CPF_CNPJ and RG_IE keep their empty defaults.
                Cheque objNovo = new Cheque
                {
                    GridCol_Chave = "NOVO_" + myContador_Novos.ToString(),
                    GridCol_Banco = (String.IsNullOrWhiteSpace(Conta_Banco_Codigo) ? Conta_Banco_ID : Conta_Banco_Codigo),
                    GridCol_Agencia = sAgencia,
                    GridCol_Conta = Conta_Numero,
                    GridCol_Numero = sNumero.Trim(),
                    GridCol_Emitente = sFavor,
                    GridCol_Bom_Para = dBom_Para.Date,
                    GridCol_Valor = Math.Round(dValor, 2),
                    GridCol_Situacao = cntOrigem_Novo,
                    GridCol_Novo = true,
                    Banco_ID = Conta_Banco_ID,
                    Tipo_Emitente = clsCheque.eTipo_Emitente.Juridica
                };
                Cheques.Add(objNovo);
                mySelecionados.Add(objNovo.GridCol_Chave);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Only new entries are removed from the list. The key is unmarked in every case, so
        /// passing a loaded cheque's key just deselects it.
        /// </summary>
        public void Remover_Novo(String sChave)
        {
            Cheques.RemoveAll(x => x.GridCol_Novo && x.GridCol_Chave == sChave);
            mySelecionados.Remove(sChave);
        }

        /// <summary>
        /// Exact length expected for the trimmed reading, the delimiter characters included.
        /// </summary>
        public const Int32 cntTamanho_CMC7 = 34;

        /// <summary>Separa banco, agencia, conta e numero da leitura CMC7; devolve falso quando a leitura nao e de um cheque.</summary>
        public static Boolean Interpretar_CMC7(String sCMC7, out String sBanco_Codigo, out String sAgencia, out String sConta, out String sNumero)
        {
            // The outputs are cleared first so every false return leaves them empty.
            sBanco_Codigo = String.Empty;
            sAgencia = String.Empty;
            sConta = String.Empty;
            sNumero = String.Empty;
            String sBruto = (sCMC7 ?? String.Empty).Trim();
            // A null reading becomes empty and fails here, as does any reading not exactly 34
            // characters long or not starting with '<'.
            if (sBruto.Length != cntTamanho_CMC7 || sBruto[0] != '<')
            {
                return false;
            }
            // Upper-casing lets a lowercase 'ç' pass along with '?', ':' and 'Ç'.
            Char cFinal = Char.ToUpperInvariant(sBruto[sBruto.Length - 1]);
            if (cFinal != '?' && cFinal != ':' && cFinal != 'Ç')
            {
                return false;
            }
            // Fixed positions: bank 1–3, agency 4–7, number 13–18 and account 26–31. The
            // characters between these fields are not inspected.
            String sBanco = sBruto.Substring(1, 3);
            String sAgencia_Lida = sBruto.Substring(4, 4);
            String sNumero_Lido = sBruto.Substring(13, 6);
            String sConta_Lida = sBruto.Substring(26, 6);
            // All 19 extracted characters must be digits; any other character rejects the reading,
            // and the outputs stay empty.
            if (!(sBanco + sAgencia_Lida + sNumero_Lido + sConta_Lida).All(Char.IsDigit))
            {
                return false;
            }
            sBanco_Codigo = sBanco;
            sAgencia = sAgencia_Lida;
            sNumero = sNumero_Lido;
            sConta = sConta_Lida;
            return true;
        }

        /// <summary>Resultado da leitura ja resolvida contra o que foi carregado: o cheque encontrado para marcar o grid e o banco para o cheque novo, quando for o caso.</summary>
        public class Leitura_CMC7
        {
            /// <summary>
            /// Banco_ID is filled only when a new cheque may follow: from the account for own
            /// cheques, or from the bank lookup on receipts.
            /// </summary>
            public String Banco_ID { get; internal set; } = String.Empty;
            public String Banco_Codigo { get; internal set; } = String.Empty;
            public String Agencia { get; internal set; } = String.Empty;
            public String Conta { get; internal set; } = String.Empty;
            public String Numero { get; internal set; } = String.Empty;
            /// <summary>
            /// Null when no listed cheque matched the reading.
            /// </summary>
            public Cheque Encontrado { get; internal set; }
        }

        public Exception Ler_CMC7(String sCMC7, out Leitura_CMC7 objLeitura)
        {
            // Any failure leaves objLeitura null, so callers must test the returned exception
            // first.
            objLeitura = null;
            try
            {
                String sNumero;
                String sBanco_Codigo;
                String sAgencia;
                String sConta;
                if (!Interpretar_CMC7(sCMC7, out sBanco_Codigo, out sAgencia, out sConta, out sNumero))
                {
                    return new MensagemInformativa_Exception("A leitura não parece ser de um cheque. Passe o cheque de novo na leitora.");
                }
                Leitura_CMC7 objResultado = new Leitura_CMC7 { Banco_Codigo = sBanco_Codigo, Agencia = sAgencia, Conta = sConta, Numero = sNumero };
                if (Cheque_Proprio)
                {
                    // The bank check is skipped when the account has no bank code.
                    if (!String.IsNullOrWhiteSpace(Conta_Banco_Codigo) && Conta_Banco_Codigo != sBanco_Codigo)
                    {
                        return new MensagemInformativa_Exception("O cheque lido é do banco " + sBanco_Codigo + ", e a conta " + Conta_Rotulo + " é do banco " + Conta_Banco_Codigo + ". Confira se o cheque é do talão desta conta.");
                    }
                    // Only the digits before any '-' are compared, at most the 4 the CMC7 carries,
                    // without leading zeros. An account agency "0123-4" becomes "123" and matches a
                    // read of "0123". The check is skipped when the account agency has fewer than 3
                    // significant digits.
                    String sAgencia_Digitos = new String((Conta_Agencia ?? String.Empty).Split('-')[0].Where(Char.IsDigit).ToArray());
                    String sAgencia_Conta = (sAgencia_Digitos.Length > 4 ? sAgencia_Digitos.Substring(0, 4) : sAgencia_Digitos).TrimStart('0');
                    if (sAgencia_Conta.Length >= 3 && sAgencia_Conta != sAgencia.TrimStart('0'))
                    {
                        return new MensagemInformativa_Exception("O cheque lido é da agência " + sAgencia + ", e a conta " + Conta_Rotulo + " é da agência " + Conta_Agencia + ". Confira se o cheque é do talão desta conta.");
                    }
                    // Matched only by number with leading zeros ignored, so "000123" matches
                    // "123". Bank and agency were already checked against the account, not against
                    // the row.
                    Cheque objProprio = Cheques.FirstOrDefault(x => x.GridCol_Numero.Trim().TrimStart('0') == sNumero.TrimStart('0'));
                    if (objProprio != null)
                    {
                        mySelecionados.Add(objProprio.GridCol_Chave);
                        objResultado.Encontrado = objProprio;
                    }
                    // Success is returned whether or not a listed cheque matched. With no match,
                    // Banco_ID lets the caller register the cheque through Adicionar_Novo_Proprio.
                    objResultado.Banco_ID = Conta_Banco_ID;
                    objLeitura = objResultado;
                    return null;
                }
                // First pass, skipping blocked rows: the bank matches on the shown code or on a
                // Banco_ID ending with the read code, which only new entries have. Agency, account
                // and number must equal the read text exactly, leading zeros included.
                Cheque objCheque = Cheques.FirstOrDefault(x => (x.GridCol_Banco.Trim() == sBanco_Codigo || (x.Banco_ID ?? String.Empty).Trim().EndsWith(sBanco_Codigo))
                        && x.GridCol_Agencia.Trim() == sAgencia && x.GridCol_Conta.Trim() == sConta && x.GridCol_Numero.Trim() == sNumero && !x.Bloqueado);
                if (objCheque == null)
                {
                    // Second pass with strict code matching and no blocked filter, so a reading
                    // that hits only a blocked row gets its reason instead of falling through to
                    // the new-cheque path.
                    objCheque = Cheques.FirstOrDefault(x => x.GridCol_Banco.Trim() == sBanco_Codigo && x.GridCol_Agencia.Trim() == sAgencia && x.GridCol_Conta.Trim() == sConta && x.GridCol_Numero.Trim() == sNumero);
                }
                if (objCheque != null)
                {
                    if (objCheque.Bloqueado)
                    {
                        return new MensagemInformativa_Exception(Motivo_Bloqueio(objCheque.GridCol_Chave));
                    }
                    // Found cheques are marked directly in the key set, bypassing Definir_Selecao.
                    mySelecionados.Add(objCheque.GridCol_Chave);
                    objResultado.Encontrado = objCheque;
                    objLeitura = objResultado;
                    return null;
                }
                // On a custody payment, a cheque not already in the list cannot be added, so the
                // reading fails.
                if (!Permite_Novo)
                {
                    return new MensagemInformativa_Exception("O cheque " + sNumero + " (banco " + sBanco_Codigo + ", agência " + sAgencia + ", conta " + sConta + ") não está na custódia da conta " + Conta_Rotulo + ".");
                }
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para localizar o banco do cheque.");
                }
                // Resolves the read code to a bank for a new receipt cheque. Nothing is added to
                // Cheques here; the result only carries the data for a later add.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Cheques_Banco_Por_Codigo");
                objSP.Adicionar_Parametro("@bank_code", SqlDbType.VarChar, sBanco_Codigo, false);
                myConexao.Carregar_Stored_Procedure(objSP);
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("O banco " + sBanco_Codigo + " do cheque lido não está cadastrado. Cadastre o banco, ou informe o cheque à mão.");
                }
                objResultado.Banco_ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["Banco_ID"].ToString();
                objLeitura = objResultado;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Normalizes four parts into one comparable key: nulls become empty, each part is trimmed,
        /// and the result is upper-cased. For example, " 001 ", "1234", null and "55" give
        /// "001|1234||55".
        /// </summary>
        private static String _Chave_Fisica(String sBanco, String sAgencia, String sConta, String sNumero)
        {
            return ((sBanco ?? String.Empty).Trim() + "|" + (sAgencia ?? String.Empty).Trim() + "|" + (sConta ?? String.Empty).Trim() + "|" + (sNumero ?? String.Empty).Trim()).ToUpperInvariant();
        }

        /// <summary>
        /// Revalida a disponibilidade na hora de gravar: outra estacao pode ter usado cheques escolhidos.
        /// So recarrega quando ha cheque existente na selecao; o cheque novo nao e conferido.
        /// </summary>
        public Exception Validar_Disponibilidade(List<String> listTitulos_Receber)
        {
            // Only loaded cheques are rechecked. A selection of new cheques alone passes without
            // touching the database.
            List<Cheque> listExistentes = Selecionados.Where(x => !x.GridCol_Novo).ToList();
            if (listExistentes.Count == 0)
            {
                return null;
            }
            // A separate instance on the same connection reloads with the stored parameters,
            // leaving this instance's list and marks untouched. The title list comes from the
            // caller because it is not stored.
            Selecao_Cheques objAgora = new Selecao_Cheques(mySessao, myConexao);
            Exception erro = objAgora.Carregar(Natureza, Conta_ID, Conta_Rotulo, listTitulos_Receber, Cliente_ID, Fornecedor_ID, Favorecido_Sugerido);
            if (erro != null)
            {
                return erro;
            }
            // A changed account restriction switches the load mode, so the old choice cannot be
            // compared against the new list.
            if (objAgora.Cheque_Proprio != Cheque_Proprio)
            {
                return new MensagemInformativa_Exception("O cadastro da conta " + Conta_Rotulo + " mudou depois de os cheques serem escolhidos. Escolha os cheques de novo.");
            }
            // A selected cheque counts as gone when its key is missing from the reload or its row
            // is now blocked; only the first one found is reported.
            Cheque objSumiu = listExistentes.FirstOrDefault(x => !objAgora.Cheques.Any(c => c.GridCol_Chave == x.GridCol_Chave && !c.Bloqueado));
            if (objSumiu != null && Cheque_Proprio)
            {
                return new MensagemInformativa_Exception(String.Format("O cheque {0} ({1:N2}) já foi usado em outro pagamento depois de a tela ser aberta. Escolha os cheques de novo.", objSumiu.GridCol_Numero, objSumiu.GridCol_Valor));
            }
            if (objSumiu != null)
            {
                return new MensagemInformativa_Exception(Natureza == eNatureza_Titulo.Pagar
                    ? String.Format("O cheque {0} ({1:N2}) não está mais na custódia da conta {2}: foi repassado ou depositado depois de a tela ser aberta. Escolha os cheques de novo.", objSumiu.GridCol_Numero, objSumiu.GridCol_Valor, Conta_Rotulo)
                    : String.Format("O cheque {0} ({1:N2}) já foi usado noutra baixa depois de a tela ser aberta. Escolha os cheques de novo.", objSumiu.GridCol_Numero, objSumiu.GridCol_Valor));
            }
            return null;
        }

        /// <summary>
        /// Grava os cheques selecionados, registra o uso no movimento bancario e vincula cada cheque ao titulo.
        /// </summary>
        public void Gravar_Uso(String sTitulo_Pkey, String sMovimento_Bancario_ID)
        {
            // This check throws, unlike the other methods, and it runs before any cheque is
            // written, so a missing movement ID saves nothing.
            if (String.IsNullOrWhiteSpace(sMovimento_Bancario_ID))
            {
                throw new MensagemInformativa_Exception("O movimento da conta de cheques não gerou lançamento bancário. Os cheques não podem ser registrados.");
            }
            // For each selected cheque: insert it if new, register its use in the movement, and
            // link it to the title. Gravar_Cheque runs first so the object passed on stands for
            // either the new row or the existing key.
            foreach (Cheque item in Selecionados)
            {
                clsCheque objCheque = Gravar_Cheque(item);
                objCheque.Registrar_Uso(sMovimento_Bancario_ID);
                // Receipts link to the receivable title; every other nature links to the payable
                // title.
                if (Natureza == eNatureza_Titulo.Receber)
                {
                    objCheque.Vincular_Titulo_Receber(sTitulo_Pkey);
                }
                else
                {
                    objCheque.Vincular_Titulo_Pagar(sTitulo_Pkey);
                }
            }
        }

        /// <summary>
        /// New entries become a full record and are inserted. For loaded entries, only Pkey is set
        /// from GridCol_Chave and nothing is written here.
        /// </summary>
        public clsCheque Gravar_Cheque(Cheque item)
        {
            clsCheque objCheque = new clsCheque(mySessao, myConexao);
            if (item.GridCol_Novo)
            {
                objCheque.Banco_ID = item.Banco_ID;
                objCheque.Agencia = item.GridCol_Agencia;
                objCheque.Conta = item.GridCol_Conta;
                objCheque.Numero = item.GridCol_Numero;
                objCheque.Emitente = item.GridCol_Emitente;
                objCheque.Tipo_Emitente = item.Tipo_Emitente;
                objCheque.CPF_CNPJ = item.CPF_CNPJ;
                objCheque.RG_IE = item.RG_IE;
                objCheque.Bom_Para = item.GridCol_Bom_Para;
                objCheque.Valor = item.GridCol_Valor;
                // Own cheques record the flag, this account and the supplier. Third-party cheques
                // record the client given to Carregar.
                if (Cheque_Proprio)
                {
                    objCheque.Proprio = true;
                    objCheque.Conta_Bancaria_ID = Conta_ID;
                    objCheque.Fornecedor_ID = Fornecedor_ID;
                }
                else
                {
                    objCheque.Cliente_ID = Cliente_ID;
                }
                objCheque.Inserir();
            }
            else
            {
                objCheque.Pkey = item.GridCol_Chave;
            }
            return objCheque;
        }

        /// <summary>
        /// Joins the selected numbers with " / " and cuts the text at the maximum. For example,
        /// "123 / 456 / 789" with a maximum of 9 gives "123 / 456". A maximum of 0 gives an empty
        /// string.
        /// </summary>
        public String Texto_Numeros(Int32 iTamanho_Maximo)
        {
            String sTexto = String.Join(" / ", Selecionados.Select(x => x.GridCol_Numero));
            if (sTexto.Length <= iTamanho_Maximo)
            {
                return sTexto;
            }
            return sTexto.Substring(0, iTamanho_Maximo);
        }

        /// <summary>
        /// One grid row. The setters are internal, so only code in this assembly builds or changes
        /// rows. The internal-only fields are used to save new cheques.
        /// </summary>
        public class Cheque
        {
            public Decimal GridCol_Valor { get; internal set; }
            /// <summary>
            /// True only for entries made by Adicionar_Novo or Adicionar_Novo_Proprio. Such entries
            /// survive reloads, can be removed by Remover_Novo, and are inserted by Gravar_Cheque.
            /// </summary>
            public Boolean GridCol_Novo { get; internal set; }
            public Boolean Sujeito_Ao_Filtro { get; internal set; }
            /// <summary>
            /// Set from the Duplicado column when the load supplies one. Blocked rows stay visible
            /// but cannot be marked through Definir_Selecao or Ler_CMC7.
            /// </summary>
            public Boolean Bloqueado { get; internal set; }
            internal clsCheque.eTipo_Emitente Tipo_Emitente { get; set; }
            /// <summary>
            /// Identity used by the selection: the GridCol_Pkey column for loaded rows, and
            /// "NOVO_n" for typed ones.
            /// </summary>
            public String GridCol_Chave { get; internal set; } = String.Empty;
            public String GridCol_Banco { get; internal set; } = String.Empty;
            public String GridCol_Agencia { get; internal set; } = String.Empty;
            public String GridCol_Conta { get; internal set; } = String.Empty;
            public String GridCol_Numero { get; internal set; } = String.Empty;
            public String GridCol_Emitente { get; internal set; } = String.Empty;
            public DateTime GridCol_Bom_Para { get; internal set; } = DateTime.MinValue;
            public String GridCol_Situacao { get; internal set; } = String.Empty;
            /// <summary>
            /// Filled only for new entries. Loaded rows keep it empty, so comparisons on it only
            /// ever involve typed cheques.
            /// </summary>
            internal String Banco_ID { get; set; } = String.Empty;
            internal String CPF_CNPJ { get; set; } = String.Empty;
            internal String RG_IE { get; set; } = String.Empty;
        }
    }
}
