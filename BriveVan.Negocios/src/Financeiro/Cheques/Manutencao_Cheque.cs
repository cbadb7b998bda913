/*
 * Loads, edits, saves and deletes one cheque record and keeps the titles that cheque settles,
 * switching on whether a key has been loaded. An empty Pkey means a new cheque: its titles stay in
 * an in-memory table built by Preparar_Novo_Para_Titulos and are linked only when Salvar inserts
 * the cheque. A loaded cheque comes from Carregar, and its titles are read from and unlinked in
 * the database. Carregar fills the status, own-cheque flag and posting count, and the read-only
 * permission properties are computed from them. Every public method returns the failure as an
 * Exception instead of throwing, and null on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALTARIX.Exceptions;
using CALTARIX.Extensions;

using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Cheques
    {
    /// <summary>
    /// Manutenção de cheque: o cadastro (banco, agência, conta, número, emitente, data e valor) e os títulos que
    /// esse cheque quita. O cheque novo nasce com um ou mais títulos já marcados na grade; o cheque recebido
    /// quita títulos a receber e o cheque emitido pela empresa, títulos a pagar.
    /// </summary>
    public class Manutencao_Cheque : ClasseBaseConexao
        {
        #region "Properties"
        /// <summary>
        /// Stored as the character J for Juridica and F for anything else, both when loading and
        /// when updating.
        /// </summary>
        public BriveVan.Objetos.clsCheque.eTipo_Emitente Tipo_Emitente { get; set; }
        public decimal Valor { get; set; }
        #endregion

        #region "Propriedades somente leitura"
        /// <summary>
        /// Set only by Carregar; a null database value reads as false. It changes the wording of
        /// the emitente messages and blocks bank edits through Permite_Alterar_Banco.
        /// </summary>
        public Boolean Proprio { get; private set; }
        /// <summary>
        /// Count of bank postings returned by the load procedure; any value above zero freezes
        /// bank, agency, account, number, date and value.
        /// </summary>
        public int Lancamentos { get; private set; }
        public int Titulos { get; private set; }

        /// <summary>
        /// The empty key is the only marker of a cheque not yet in the database; Salvar fills it
        /// after insert, so the same object then behaves as an existing cheque.
        /// </summary>
        public Boolean Novo
            {
            get { return (String.IsNullOrWhiteSpace (this.Pkey)); }
            }

        /// <summary>
        /// Only a new cheque can have pending titles, because an existing cheque's titles live in
        /// the database.
        /// </summary>
        public Boolean Tem_Titulos_Pendentes
            {
            get { return (this.Novo && myTitulos_Pendentes != null && myTitulos_Pendentes.Rows.Count > 0); }
            }

        /// <summary>
        /// Either of the two status codes DV or PR counts as returned.
        /// </summary>
        public Boolean Devolvido
            {
            get { return (this.Situacao == "DV" || this.Situacao == "PR"); }
            }

        public Boolean Permite_Alterar
            {
            get { return (!this.Devolvido); }
            }

        /// <summary>
        /// Example: a cheque with status DV fails here through Permite_Alterar, and an unreturned
        /// cheque with 2 postings fails on the count, so only one with neither passes.
        /// </summary>
        public Boolean Permite_Alterar_Dados
            {
            get { return (this.Permite_Alterar && this.Lancamentos == 0); }
            }

        /// <summary>
        /// Builds on Permite_Alterar_Dados, so a cheque issued by the company with no postings
        /// still allows date and value edits but not the bank, agency and account.
        /// </summary>
        public Boolean Permite_Alterar_Banco
            {
            get { return (this.Permite_Alterar_Dados && !this.Proprio); }
            }

        /// <summary>
        /// The checks run in priority order, so a returned cheque shows only the returned notice
        /// even if it also has postings or is the company's own.
        /// </summary>
        public String Aviso
            {
            get
                {
                if (this.Novo)
                    return (String.Empty);
                if (this.Devolvido)
                    return ("Cheque devolvido: os dados não podem ser alterados.");
                if (this.Lancamentos > 0)
                    return (String.Format ("Este cheque já tem {0} lançamento(s) bancário(s): só {1} e os documentos podem ser alterados.", this.Lancamentos, (this.Proprio ? "o favorecido" : "o emitente")));
                if (this.Proprio)
                    return ("Cheque emitido pela empresa: banco, agência e conta são os da conta de onde ele sai.");
                return (String.Empty);
                }
            }
        #endregion

        #region "Dados do cheque"
        public String Pkey { get; private set; } = String.Empty;
        public String Banco_ID { get; set; } = String.Empty;
        /// <summary>
        /// Filled only by Carregar; setting Banco_ID by hand or through Ler_CMC7 leaves this code
        /// unchanged.
        /// </summary>
        public String Banco_Codigo { get; private set; } = String.Empty;
        public String Agencia { get; set; } = String.Empty;
        public String Conta { get; set; } = String.Empty;
        public String Numero { get; set; } = String.Empty;
        public String Emitente { get; set; } = String.Empty;
        public String CPF_CNPJ { get; set; } = String.Empty;
        public String RG_IE { get; set; } = String.Empty;
        /// <summary>
        /// DateTime.MinValue stands for no date, and _Validar rejects it.
        /// </summary>
        public DateTime Bom_Para { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Filled by Carregar, or set locally to AD after a new cheque is saved without reloading.
        /// </summary>
        public String Situacao { get; private set; } = String.Empty;

        /// <summary>
        /// Rows of titles marked for a new cheque, each with GridCol_Pkey and Receber columns;
        /// Salvar links them and then clears the field.
        /// </summary>
        private DataTable myTitulos_Pendentes;
        #endregion

        #region "Construtores"
        public Manutencao_Cheque (clsSessao objSessao) : base (objSessao) { }
        public Manutencao_Cheque (clsSessao objSessao, String sString_Conexao) : base (objSessao, sString_Conexao) { }
        public Manutencao_Cheque (clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base (objSessao, objConexao) { }
        #endregion

        /// <summary>
        /// Replaces every loaded field with the first row of the load procedure. A missing row
        /// becomes an informative message rather than an empty object. The Lancamentos and Titulos
        /// columns are converted without a null check.
        /// </summary>
        public Exception Carregar (String sPkey)
            {
            try
                {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return (new MensagemInformativa_Exception ("Não há conexão aberta para carregar o cheque."));

                CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure ("sp_Negocios_Manutencao_Cheque_Carregar");
                oSP.Adicionar_Parametro ("@chec_pkey", SqlDbType.Char, sPkey, false);
                this.myConexao.Carregar_Stored_Procedure (oSP);

                if (oSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return (new MensagemInformativa_Exception ("O cheque não foi localizado. Pode ter sido excluído por outro usuário. Atualize a lista."));

                DataRow drRow = oSP.Retorno_DataSet.Tables[0].Rows[0];

                this.Pkey = drRow["chec_pkey"].ToString();
                this.Banco_ID = drRow["chec_bank_fkey"].ToString().Trim();
                this.Banco_Codigo = drRow["bank_code"].ToString().Trim();
                this.Agencia = drRow["chec_agenc"].ToString().Trim();
                this.Conta = drRow["chec_cc"].ToString().Trim();
                this.Numero = drRow["chec_docu_numb"].ToString().Trim();
                this.Emitente = drRow["chec_sacado"].ToString().Trim();
                // Any stored type other than J, including empty, loads as Fisica.
                this.Tipo_Emitente = (drRow["chec_tipo_sacado"].ToString().Trim() == "J" ? clsCheque.eTipo_Emitente.Juridica : clsCheque.eTipo_Emitente.Fisica);
                this.CPF_CNPJ = drRow["chec_docu_01"].ToString().Trim();
                this.RG_IE = drRow["chec_docu_02"].ToString().Trim();
                // A null date loads as MinValue and a null value as zero, so a cheque saved
                // without them fails _Validar until they are filled.
                this.Bom_Para = (drRow["chec_cred_date"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime (drRow["chec_cred_date"]));
                this.Valor = (drRow["chec_valo"] == DBNull.Value ? 0M : Convert.ToDecimal (drRow["chec_valo"]));
                this.Situacao = drRow["chec_stat"].ToString().Trim();
                this.Proprio = (drRow["chec_proprio"] != DBNull.Value && Convert.ToBoolean (drRow["chec_proprio"]));
                this.Lancamentos = Convert.ToInt32 (drRow["Lancamentos"]);
                this.Titulos = Convert.ToInt32 (drRow["Titulos"]);

                return (null);
                }
            catch (Exception objException)
                {
                return (objException);
                }
            }

        /// <summary>
        /// Parses a CMC7 reading into bank, agency, account and number and turns the bank code into
        /// the internal bank key. The results go only to the out parameters and no property of this
        /// object is changed. Each output is cleared first, so on any failure the caller gets empty
        /// strings rather than partial data.
        /// </summary>
        public Exception Ler_CMC7 (String sCMC7, out String sBanco_ID, out String sAgencia, out String sConta, out String sNumero)
            {
            sBanco_ID = String.Empty;
            sAgencia = String.Empty;
            sConta = String.Empty;
            sNumero = String.Empty;

            try
                {
                String sBank_Code;

                // The reading is parsed before the connection is checked, so a bad reading is
                // reported even without a database.
                if (!Selecao_Cheques.Interpretar_CMC7 (sCMC7, out sBank_Code, out sAgencia, out sConta, out sNumero))
                    return (new MensagemInformativa_Exception ("A leitura não parece ser de um cheque. Passe o cheque de novo na leitora."));

                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return (new MensagemInformativa_Exception ("Não há conexão aberta para localizar o banco do cheque."));

                CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure ("sp_Negocios_Cheques_Banco_Por_Codigo");
                oSP.Adicionar_Parametro ("@bank_code", SqlDbType.VarChar, sBank_Code, false);
                this.myConexao.Carregar_Stored_Procedure (oSP);

                if (oSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return (new MensagemInformativa_Exception ("O banco " + sBank_Code + " do cheque lido não está cadastrado. Cadastre o banco, ou informe o cheque à mão."));

                // Only the first match is used if the code maps to more than one bank row.
                sBanco_ID = oSP.Retorno_DataSet.Tables[0].Rows[0]["Banco_ID"].ToString();

                return (null);
                }
            catch (Exception objException)
                {
                return (objException);
                }
            }

        /// <summary>
        /// Public entry for the same rules Salvar applies. The connection is required because
        /// _Validar queries for duplicates when the cheque is new.
        /// </summary>
        public Exception Validar ()
            {
            try
                {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return (new MensagemInformativa_Exception ("Não há conexão aberta para conferir o cheque."));

                return (this._Validar());
                }
            catch (Exception objException)
                {
                return (objException);
                }
            }

        public Exception Salvar ()
            {
            try
                {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return (new MensagemInformativa_Exception ("Não há conexão aberta para gravar o cheque."));

                // Validation runs before any transaction opens, so a rule failure writes nothing.
                Exception objException = this._Validar();
                if (objException != null)
                    return (objException);

                // If the caller already holds a transaction, this method neither begins, commits
                // nor rolls back; the caller's transaction decides the outcome.
                Boolean bIniciou_Transacao = (!myConexao.Em_Transacao);
                Boolean bTransacao_Pendente = false;
                try
                    {
                    if (bIniciou_Transacao)
                        {
                        this.myConexao.Transacao_Begin();
                        bTransacao_Pendente = true;
                        }

                    // A new cheque is inserted and its pending titles linked inside the same
                    // transaction. If this method began the transaction, a failed link also undoes
                    // the insert.
                    if (this.Novo)
                        {
                        /*
                         * Cheque novo: entra na base pelo próprio objeto clsCheque, que já vincula os títulos
                         * marcados na grade, cada um pelo seu método (Vincular_Titulo_Receber ou Vincular_Titulo_Pagar).
                         */
                        clsCheque objCheque_Novo = new clsCheque (this.mySessao, this.myConexao);
                        objCheque_Novo.Banco_ID = this.Banco_ID;
                        objCheque_Novo.Agencia = this.Agencia;
                        objCheque_Novo.Conta = this.Conta;
                        objCheque_Novo.Numero = this.Numero;
                        objCheque_Novo.Emitente = this.Emitente;
                        objCheque_Novo.Tipo_Emitente = this.Tipo_Emitente;
                        objCheque_Novo.CPF_CNPJ = this.CPF_CNPJ;
                        objCheque_Novo.RG_IE = this.RG_IE;
                        objCheque_Novo.Bom_Para = this.Bom_Para;
                        objCheque_Novo.Valor = this.Valor;
                        // Inserir runs before any link because each link needs the cheque to
                        // exist.
                        objCheque_Novo.Inserir();

                        if (this.myTitulos_Pendentes != null)
                            {
                            foreach (DataRow dtRow in this.myTitulos_Pendentes.Rows)
                                {
                                // Each row picks its own link method from its Receber flag.
                                // Example: a row with Receber true goes to Vincular_Titulo_Receber
                                // using its GridCol_Pkey as the title key.
                                if (Convert.ToBoolean (dtRow["Receber"]))
                                    objCheque_Novo.Vincular_Titulo_Receber (dtRow["GridCol_Pkey"].ToString());
                                else
                                    objCheque_Novo.Vincular_Titulo_Pagar (dtRow["GridCol_Pkey"].ToString());
                                }
                            }

                        // The local state changes only after insert and links succeed. Clearing
                        // the pending table also makes Tem_Titulos_Pendentes false and sends
                        // Carregar_Titulos to the database on its next call.
                        this.Pkey = objCheque_Novo.Pkey;
                        this.Situacao = "AD";
                        this.myTitulos_Pendentes = null;
                        }
                    else
                        {
                        /*
                         * Cheque existente: só os dados do cheque mudam.
                         */
                        CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure ("sp_Negocios_Manutencao_Cheque_Atualizar");
                        // The update sends every field, even when _Validar skipped the bank and
                        // data checks because postings exist.
                        oSP.Adicionar_Parametro ("@chec_pkey", SqlDbType.Char, this.Pkey, false);
                        oSP.Adicionar_Parametro ("@chec_bank_fkey", SqlDbType.Char, this.Banco_ID, false);
                        oSP.Adicionar_Parametro ("@chec_agenc", SqlDbType.VarChar, this.Agencia.Trim(), false);
                        oSP.Adicionar_Parametro ("@chec_cc", SqlDbType.VarChar, this.Conta.Trim(), false);
                        oSP.Adicionar_Parametro ("@chec_docu_numb", SqlDbType.VarChar, this.Numero.Trim(), false);
                        oSP.Adicionar_Parametro ("@chec_sacado", SqlDbType.VarChar, this.Emitente.Trim(), false);
                        oSP.Adicionar_Parametro ("@chec_tipo_sacado", SqlDbType.Char, (this.Tipo_Emitente == clsCheque.eTipo_Emitente.Juridica ? "J" : "F"), false);
                        oSP.Adicionar_Parametro ("@chec_docu_01", SqlDbType.VarChar, this.CPF_CNPJ.Trim(), false);
                        oSP.Adicionar_Parametro ("@chec_docu_02", SqlDbType.VarChar, this.RG_IE.Trim(), false);
                        // Only the date part is sent, so a time of day set on Bom_Para is dropped.
                        oSP.Adicionar_Parametro ("@chec_cred_date", SqlDbType.DateTime, this.Bom_Para.Date, false);
                        oSP.Adicionar_Parametro ("@chec_valo", SqlDbType.Decimal, this.Valor, false);
                        this.myConexao.Executar_Stored_Procedure (oSP);
                        }

                    // The commit is skipped when the transaction belongs to the caller, because
                    // bTransacao_Pendente stays false then.
                    if (bTransacao_Pendente)
                        {
                        this.myConexao.Transacao_Commit (false);
                        bTransacao_Pendente = false;
                        }
                    }
                catch
                    {
                    // Rolls back only a transaction this method opened, then rethrows so the outer
                    // catch returns the exception.
                    if (bTransacao_Pendente)
                        this.myConexao.Transacao_Rollback();
                    throw;
                    }

                return (null);
                }
            catch (Exception objException)
                {
                return (objException);
                }
            }

        /// <summary>
        /// Deletes a loaded cheque that has no bank postings, inside its own transaction; any
        /// failure is rolled back and returned.
        /// </summary>
        public Exception Excluir ()
            {
            try
                {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return (new MensagemInformativa_Exception ("Não há conexão aberta para excluir o cheque."));

                if (this.Novo)
                    return (new MensagemInformativa_Exception ("Não há cheque carregado para excluir."));

                // A cheque with postings is refused here, and the message sends the user to
                // deleting the title movement or to the returned-cheque flow instead.
                if (this.Lancamentos > 0)
                    return (new MensagemInformativa_Exception (String.Format ("O cheque {0} já tem {1} lançamento(s) bancário(s) e não pode ser excluído. Para tirá-lo de uma baixa, exclua o movimento do título; para cheque que voltou, use a devolução.", this.Numero, this.Lancamentos)));

                Boolean bTransacao_Pendente = false;
                try
                    {
                    // Unlike Salvar, this always begins its own transaction without checking for
                    // one already open.
                    this.myConexao.Transacao_Begin();
                    bTransacao_Pendente = true;

                    CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure ("sp_Negocios_Manutencao_Cheque_Excluir");
                    oSP.Adicionar_Parametro ("@chec_pkey", SqlDbType.Char, this.Pkey, false);
                    this.myConexao.Executar_Stored_Procedure (oSP);

                    this.myConexao.Transacao_Commit (false);
                    bTransacao_Pendente = false;
                    }
                catch
                    {
                    if (bTransacao_Pendente)
                        this.myConexao.Transacao_Rollback();
                    throw;
                    }

                return (null);
                }
            catch (Exception objException)
                {
                return (objException);
                }
            }

        /// <summary>
        /// Returns the title table for the grid. For a new cheque it is the in-memory pending
        /// table, which may be null, and no connection is needed. For a loaded cheque it is read
        /// from the database.
        /// </summary>
        public Exception Carregar_Titulos (out DataTable dtTitulos)
            {
            dtTitulos = null;

            try
                {
                if (this.Novo)
                    {
                    dtTitulos = this.myTitulos_Pendentes;
                    return (null);
                    }

                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return (new MensagemInformativa_Exception ("Não há conexão aberta para carregar os títulos do cheque."));

                CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure ("sp_Negocios_Manutencao_Cheque_Titulos_Carregar");
                oSP.Adicionar_Parametro ("@chec_pkey", SqlDbType.Char, this.Pkey, false);
                this.myConexao.Carregar_Stored_Procedure (oSP);

                dtTitulos = oSP.Retorno_DataSet.Tables[0];
                // Refreshes the Titulos count from the rows actually read, replacing the value
                // Carregar set.
                this.Titulos = dtTitulos.Rows.Count;

                return (null);
                }
            catch (Exception objException)
                {
                return (objException);
                }
            }

        /// <summary>
        /// O cheque novo entra com os títulos que a pessoa marcou na grade. No cheque recebido, o emitente
        /// vem da parte do primeiro título marcado.
        /// </summary>
        public Exception Preparar_Novo_Para_Titulos (Boolean bReceber, List<String> listTitulos)
            {
            try
                {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return (new MensagemInformativa_Exception ("Não há conexão aberta para carregar os títulos."));

                if (!this.Novo)
                    return (new MensagemInformativa_Exception ("Os títulos marcados só entram no cheque novo."));

                // Null is treated as an empty list; blanks are dropped, keys trimmed and
                // duplicates removed. Example: {" A", "A", ""} becomes {"A"}, so one query runs.
                List<String> listTitulos_Unicos = (listTitulos ?? new List<String>()).Where (x => !String.IsNullOrWhiteSpace (x)).Select (x => x.Trim()).Distinct().ToList();
                if (listTitulos_Unicos.Count == 0)
                    return (new MensagemInformativa_Exception ("Marque ao menos um título na lista para o cheque novo."));

                DataTable dtTitulos = null;
                foreach (String sTitulo_Pkey in listTitulos_Unicos)
                    {
                    // Each key is fetched with its own procedure call, and all of them use the
                    // same receivable or payable flag.
                    CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure ("sp_Negocios_Cheques_Titulo_Marcado_Carregar");
                    oSP.Adicionar_Parametro ("@Titulo_Pkey", SqlDbType.Char, sTitulo_Pkey, false);
                    oSP.Adicionar_Parametro ("@Receber", SqlDbType.Bit, bReceber, false);
                    this.myConexao.Carregar_Stored_Procedure (oSP);

                    DataTable dtUm = oSP.Retorno_DataSet.Tables[0];
                    // The first result's schema is cloned so rows from later calls can be imported
                    // into one table. A key that returns no rows is skipped silently.
                    if (dtTitulos == null)
                        dtTitulos = dtUm.Clone();

                    foreach (DataRow dtRow in dtUm.Rows)
                        dtTitulos.ImportRow (dtRow);
                    }

                // Fails only when none of the keys were found; a partial match is accepted with
                // the rows that came back.
                if (dtTitulos == null || dtTitulos.Rows.Count == 0)
                    return (new MensagemInformativa_Exception ("Os títulos marcados não foram localizados. Podem ter sido excluídos por outro usuário. Atualize a lista."));

                // Replaces any earlier pending table rather than adding to it.
                this.myTitulos_Pendentes = dtTitulos;

                /* Receber: o emitente é a parte do título */
                if (bReceber)
                    {
                    // For receivables the emitente comes from the first found title's party,
                    // uppercased, overwriting whatever was typed. For payables the emitente fields
                    // are left untouched.
                    DataRow drTitulo = dtTitulos.Rows[0];
                    this.Emitente = drTitulo["Parte_Nome"].ToString().Trim().ToUpper();
                    this.CPF_CNPJ = drTitulo["Parte_CPF_CNPJ"].ToString().Trim();
                    this.RG_IE = drTitulo["Parte_RG_IE"].ToString().Trim();
                    // The type is inferred from the length after punctuation is stripped. Example:
                    // a value formatted with dots and a dash leaves 11 characters and is Fisica, a
                    // 14-character CNPJ is Juridica, and an empty document is Fisica.
                    String sDocumento_Dono = new String (this.CPF_CNPJ.Where (Char.IsLetterOrDigit).ToArray());
                    this.Tipo_Emitente = (sDocumento_Dono.Length == 11 || sDocumento_Dono.Length == 0 ? clsCheque.eTipo_Emitente.Fisica : clsCheque.eTipo_Emitente.Juridica);
                    }

                return (null);
                }
            catch (Exception objException)
                {
                return (objException);
                }
            }

        /// <summary>
        /// Removes one title from the cheque. For a new cheque it only touches the pending table;
        /// for a saved one it calls the unlink procedure in its own transaction, unless the cheque
        /// was used to settle that title.
        /// </summary>
        public Exception Desvincular_Titulo (String sTitulo_Pkey, Boolean bReceber, Boolean bNa_Baixa)
            {
            try
                {
                if (String.IsNullOrWhiteSpace (sTitulo_Pkey))
                    return (new MensagemInformativa_Exception ("Escolha o título que sai do cheque."));

                if (this.Novo)
                    {
                    if (this.myTitulos_Pendentes != null)
                        {
                        // Rows are copied with ToList before removal so the collection is not
                        // changed while it is being enumerated. The match is exact, and no match
                        // still returns success.
                        foreach (DataRow dtRow in this.myTitulos_Pendentes.Rows.Cast<DataRow>().Where (x => x["GridCol_Pkey"].ToString() == sTitulo_Pkey).ToList())
                            this.myTitulos_Pendentes.Rows.Remove (dtRow);
                        }
                    return (null);
                    }

                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return (new MensagemInformativa_Exception ("Não há conexão aberta para retirar o vínculo."));

                // The flag comes from the caller. When it is set, the database is never touched
                // and the user is sent to delete the title movement instead.
                if (bNa_Baixa)
                    return (new MensagemInformativa_Exception ("O cheque foi usado na baixa deste título. O vínculo só sai excluindo o movimento do título (Detalhar título, aba Movimentos)."));

                Boolean bTransacao_Pendente = false;
                try
                    {
                    this.myConexao.Transacao_Begin();
                    bTransacao_Pendente = true;

                    CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure ("sp_Negocios_Manutencao_Cheque_Desvincular");
                    oSP.Adicionar_Parametro ("@chec_pkey", SqlDbType.Char, this.Pkey, false);
                    oSP.Adicionar_Parametro ("@Titulo_Pkey", SqlDbType.Char, sTitulo_Pkey, false);
                    oSP.Adicionar_Parametro ("@Receber", SqlDbType.Bit, bReceber, false);
                    this.myConexao.Executar_Stored_Procedure (oSP);

                    this.myConexao.Transacao_Commit (false);
                    bTransacao_Pendente = false;
                    }
                catch
                    {
                    if (bTransacao_Pendente)
                        this.myConexao.Transacao_Rollback();
                    throw;
                    }

                return (null);
                }
            catch (Exception objException)
                {
                return (objException);
                }
            }

        /// <summary>
        /// O CPF/CNPJ do emitente do cheque: vazio é aceito, mas, preenchido, o dígito verificador tem de bater.
        /// Tipo_Emitente diz de qual dos documentos se trata.
        /// </summary>
        public static Exception Validar_CPF_CNPJ (String sDocumento, clsCheque.eTipo_Emitente Tipo_Emitente)
            {
            // A null document is treated as empty, which is accepted; only a filled document is
            // checked.
            String sDoc = (sDocumento ?? String.Empty).Trim();
            if (sDoc.Length == 0)
                return (null);

            // The emitente type picks the check, so a valid CNPJ typed with Fisica selected fails
            // as an invalid CPF.
            if (Tipo_Emitente == clsCheque.eTipo_Emitente.Juridica)
                {
                if (!sDoc.CALTARIX_Eh_CNPJ_Valido())
                    return (new MensagemInformativa_Exception ("O CNPJ " + sDoc + " do emitente não é válido. Confira o número e se a pessoa é jurídica, ou deixe o campo vazio."));
                }
            else
                {
                if (!sDoc.CALTARIX_Eh_CPF_Valido())
                    return (new MensagemInformativa_Exception ("O CPF " + sDoc + " do emitente não é válido. Confira o número e se a pessoa é física, ou deixe o campo vazio."));
                }

            return (null);
            }

        /// <summary>
        /// Regras do cheque: o devolvido não se altera; com lançamentos bancários, só o emitente e os documentos são conferidos;
        /// o documento, se informado, tem de ser um CPF ou CNPJ válido; um cheque novo não pode repetir um já cadastrado.
        /// </summary>
        private Exception _Validar ()
            {
            // The returned-cheque block applies only to loaded cheques, since a new one has no
            // status.
            if (!this.Novo && !this.Permite_Alterar)
                return (new MensagemInformativa_Exception ("Cheque devolvido não pode ser alterado."));

            // The emitente is required even when postings exist, because it stays editable then. A
            // company-issued cheque asks for the payee instead.
            if (String.IsNullOrWhiteSpace (this.Emitente))
                return (new MensagemInformativa_Exception (this.Proprio ? "Informe o favorecido do cheque." : "Informe o emitente do cheque."));

            Exception objValidacao = Manutencao_Cheque.Validar_CPF_CNPJ (this.CPF_CNPJ, this.Tipo_Emitente);
            if (objValidacao != null)
                return (objValidacao);

            // A loaded cheque with postings stops here, so bank, agency, number, date and value
            // are not rechecked.
            if (!this.Novo && !this.Permite_Alterar_Dados)
                return (null);

            if (String.IsNullOrWhiteSpace (this.Banco_ID))
                return (new MensagemInformativa_Exception ("Informe o banco do cheque."));
            // The account is not required; an empty account passes and is still sent to the
            // duplicate check.
            if (String.IsNullOrWhiteSpace (this.Agencia))
                return (new MensagemInformativa_Exception ("Informe a agência do cheque."));
            if (String.IsNullOrWhiteSpace (this.Numero))
                return (new MensagemInformativa_Exception ("Informe o número do cheque."));

            if (this.Bom_Para == DateTime.MinValue)
                return (new MensagemInformativa_Exception ("Informe a data do cheque (bom para)."));
            if (this.Valor <= 0M)
                return (new MensagemInformativa_Exception ("Informe o valor do cheque."));

            // The duplicate check runs only for new cheques, so editing an existing one cannot
            // collide with itself.
            if (this.Novo)
                {
                /*
                 * Cheque igual (banco, agência, conta e número) não cadastra duas vezes.
                 */
                CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure ("sp_Negocios_Cheques_Existe");
                oSP.Adicionar_Parametro ("@chec_bank_fkey", SqlDbType.Char, this.Banco_ID, false);
                oSP.Adicionar_Parametro ("@chec_agenc", SqlDbType.VarChar, this.Agencia.Trim(), false);
                oSP.Adicionar_Parametro ("@chec_cc", SqlDbType.VarChar, (this.Conta ?? String.Empty).Trim(), false);
                oSP.Adicionar_Parametro ("@chec_docu_numb", SqlDbType.VarChar, this.Numero.Trim(), false);
                this.myConexao.Carregar_Stored_Procedure (oSP);
                // Expects the procedure to return one row with a Quantidade count; any count above
                // zero blocks the insert.
                if (Convert.ToInt32 (oSP.Retorno_DataSet.Tables[0].Rows[0]["Quantidade"]) > 0)
                    return (new MensagemInformativa_Exception ("Já existe um cheque cadastrado com esse banco, agência, conta e número (" + this.Numero.Trim() + "). Localize-o na lista (situação Todos) em vez de cadastrar de novo."));
                }

            return (null);
            }
        }
    }
