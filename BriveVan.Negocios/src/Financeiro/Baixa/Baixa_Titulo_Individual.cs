/*
 * Loads an existing payable or receivable title, or prepares a new one from a caller's title
 * object, and records one financial movement against it inside a single database transaction. The
 * caller picks a movement type with Escolher_Movimento, fills the public properties (value, dates,
 * bank account, history, cheques), can opt for a credit source (the party's own credit account,
 * another party's credit account, or a credit voucher through Escolher_Vale), and then calls
 * Validar or Movimentar. Movimentar runs _Validar again, saves a new title header if there is one,
 * and hands off to _Movimentar_Pagar or _Movimentar_Receber. Those reload the title and recheck
 * balances before writing; after that come the voucher link, the audit events and the
 * Apos_Movimentar callback, and then the commit. Any exception rolls the work back. Public methods
 * return the exception instead of throwing it, so callers must check for a non-null result.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Financeiro.Cheques;
using BriveVan.Negocios.Financeiro.Titulo_Pagar;
using BriveVan.Negocios.Financeiro.Titulo_Receber;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Negocios.Financeiro.Baixa
{
    /// <summary>
    /// Keeps the settlement state of one title across calls. Carregar_Titulo or
    /// Preparar_Titulo_Novo must run first, because they reset Movimentado and the credit data that
    /// every later step reads.
    /// </summary>
    public class Baixa_Titulo_Individual : ClasseBaseConexao
    {
        /// <summary>
        /// Maximum length of the bank statement history; _Montar_Historico_Extrato cuts the
        /// resolved text to this many characters.
        /// </summary>
        public const int cntTamanho_Historico_Extrato = 255;
        /// <summary>
        /// Empty until a title is loaded. For a new title it is filled only inside Movimentar by
        /// _Gravar_Titulo_Novo, and it is cleared again if that transaction rolls back.
        /// </summary>
        public string Titulo_Pkey { get; private set; } = string.Empty;
        /// <summary>
        /// int.MinValue means unknown. Carregar_Titulo leaves it at that value, and only
        /// _Gravar_Titulo_Novo sets a real ID, right after saving the new header.
        /// </summary>
        public int Titulo_ID { get; private set; } = int.MinValue;
        public string Documento { get; private set; } = string.Empty;
        /// <summary>
        /// Chooses which stored procedures, title class, credit-balance sign and messages are used.
        /// The one-argument Carregar_Titulo sets it to Pagar.
        /// </summary>
        public eNatureza_Titulo Natureza { get; private set; }
        public string Nome_Parte { get; private set; } = string.Empty;
        public DateTime Vencimento { get; private set; } = DateTime.MinValue;
        public decimal Valor_Emissao { get; private set; }
        public decimal Valor_Acrescimos { get; private set; }
        public decimal Valor_Descontos { get; private set; }
        /// <summary>
        /// Open net amount of the title. It is the base for the percentage helpers, Liquido_Final,
        /// the voucher and credit limits, and the check that a subtracting movement does not exceed
        /// the open amount.
        /// </summary>
        public decimal Valor_Liquido { get; private set; }
        /// <summary>
        /// Amount already settled on the title, which is the upper bound for a reversal in
        /// _Validar_Valor.
        /// </summary>
        public decimal Total_Quitado { get; private set; }
        /// <summary>
        /// Payment type stored on the title. Tipo_Pagamento_ID starts as a copy of it and may then
        /// be changed by the caller for this movement only.
        /// </summary>
        public string Tipo_Pagamento_Titulo_ID { get; private set; } = string.Empty;
        /// <summary>
        /// True between Preparar_Titulo_Novo and the next Carregar_Titulo, because each of those
        /// methods overwrites both private title references.
        /// </summary>
        public bool Titulo_Novo { get { return this.myNovo_Pagar != null || this.myNovo_Receber != null; } }
        /// <summary>
        /// Set only by Escolher_Movimento, after the general and new-title checks pass; null means
        /// no movement has been chosen yet.
        /// </summary>
        public clsTipo_Movimento_Financeiro Tipo_Movimento { get; private set; } = null;
        /// <summary>
        /// Escolher_Movimento proposes the net value for a non-reversal settlement; other movement
        /// types keep whatever was there. It must be greater than zero to pass _Validar_Valor.
        /// </summary>
        public decimal Valor_Movimentado { get; set; }
        /// <summary>
        /// DateTime.MinValue means not given. _Validar requires a date inside the FINANCEIRO
        /// permitted period, and the credit options copy it into Data_Extrato.
        /// </summary>
        public DateTime Data_Movimento { get; set; } = DateTime.MinValue;
        public string Tipo_Pagamento_ID { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// When true, Data_Extrato may not be after the server's date. _Validar forces it to true
        /// whenever either credit account option is used.
        /// </summary>
        public bool Compensado { get; set; }
        /// <summary>
        /// Negative means no account chosen. When Usar_Adiantamento is set, _Validar overwrites it
        /// with Conta_Adiantamento_ID.
        /// </summary>
        public int Conta_Bancaria_ID { get; set; } = int.MinValue;
        public DateTime Data_Extrato { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Chosen bank history ID. It must exist whenever the movement generates a bank entry.
        /// </summary>
        public string Historico_Bancario_ID { get; set; } = string.Empty;
        /// <summary>
        /// Template text for the statement history. _Montar_Historico_Extrato passes it to
        /// Historico_Financeiro.Resolver together with the title's document, description, company
        /// name, year code and movement date.
        /// </summary>
        public string Historico_Texto { get; set; } = string.Empty;
        /// <summary>
        /// At most cntTamanho_Observacoes_Cheque characters. When it is blank and cheques are
        /// selected, _Texto_Observacoes_Cheque builds the text from the cheque numbers instead.
        /// </summary>
        public string Observacoes_Cheque { get; set; } = string.Empty;

        /// <summary>
        /// Cheque selection made by the caller. Com_Cheques counts it as used only when at least
        /// one cheque is selected, so an empty selection behaves like no cheques.
        /// </summary>
        public Selecao_Cheques Cheques { get; set; }
        public bool Com_Cheques { get { return this.Cheques != null && this.Cheques.Selecionados.Count > 0; } }

        /// <summary>
        /// Compensated balance of the party's own credit account, with the sign corrected by nature
        /// and floored at zero. It is loaded by _Carregar_Adiantamento.
        /// </summary>
        public decimal Saldo_Adiantamento { get; private set; }
        public bool Usar_Adiantamento { get; set; }
        /// <summary>
        /// ID of the party's own credit account, or int.MinValue when Carregar_Conta_Credito finds
        /// none.
        /// </summary>
        public int Conta_Adiantamento_ID { get; private set; } = int.MinValue;

        //Crédito de outra parte: a conta de crédito de outro cliente ou de outro fornecedor.
        public bool Usar_Credito_Terceiro { get; set; }
        /// <summary>
        /// Loaded for the logged-in user by _Carregar_Adiantamento. It stays false when no user is
        /// logged in.
        /// </summary>
        public bool Credito_Terceiro_Restrito { get; private set; }
        /// <summary>
        /// Trade name of the other party's credit account, or its company name when the trade name
        /// is blank. It is filled only by _Validar_Conta_Credito_Terceiro.
        /// </summary>
        public string Nome_Dono_Credito { get; private set; } = string.Empty;
        /// <summary>
        /// Signed balance of the other party's credit account, not floored at zero. It is set only
        /// when _Validar checks that account, so it reflects the last validated account.
        /// </summary>
        public decimal Saldo_Credito_Terceiro { get; private set; }
        /// <summary>
        /// Balance left after this movement. For example, a balance of 500.00 with 200.00 moved
        /// gives 300.00, which the third-party audit event records as Saldo_Final.
        /// </summary>
        public decimal Saldo_Credito_Terceiro_Final { get { return this.Saldo_Credito_Terceiro - this.Valor_Movimentado; } }

        //Vale crédito: o saldo do vale quita um título a receber.
        public Vale_Credito.Vale Vale { get; private set; } = null;
        /// <summary>
        /// A voucher counts as chosen only after Escolher_Vale succeeds. Limpar_Vale and a failed
        /// Escolher_Vale both remove it.
        /// </summary>
        public bool Com_Vale { get { return this.Vale != null; } }

        /// <summary>
        /// Set to true only after a commit. It makes a second Movimentar call return a message
        /// until Carregar_Titulo or Preparar_Titulo_Novo resets it.
        /// </summary>
        public bool Movimentado { get; private set; }
        /// <summary>
        /// Runs inside the transaction just before the commit. An exception thrown from it rolls
        /// back the title, the movement, the voucher use and the events.
        /// </summary>
        public Action Apos_Movimentar { get; set; } = null;

        /// <summary>
        /// At most one of these two is non-null: the caller's new title object that
        /// _Gravar_Titulo_Novo copies and saves. Carregar_Titulo clears both.
        /// </summary>
        private clsTitulo_Pagar myNovo_Pagar = null;
        private clsTitulo_Receber myNovo_Receber = null;

        /// <summary>
        /// Description, year code and company name of the title. They are used only to resolve the
        /// statement history text and are refreshed after a new title is saved.
        /// </summary>
        private string myDescricao = string.Empty;
        private string myCodigo_Ano = string.Empty;
        private string myRazao_Social = string.Empty;

        /// <summary>
        /// Also used by _Preparar_Titulo_Novo as the length limit for a new title's description.
        /// </summary>
        public const int cntTamanho_Observacoes_Cheque = 120;
        /// <summary>
        /// Length limit for the movement observations built by _Texto_Observacoes_Vale.
        /// </summary>
        private const int cntTamanho_Observacoes_Movimento = 512;

        /// <summary>
        /// Net amount the title would have after moving Valor_Movimentado with the chosen movement.
        /// </summary>
        public decimal Liquido_Final { get { return this.Calcular_Liquido_Final(this.Valor_Movimentado); } }

        public bool Permite_Adiantamento
        {
            get
            {
                // Own-credit use needs a positive balance and a movement that may leave a credit
                // account.
                return this.Saldo_Adiantamento > 0 && 
                    this._Movimento_Aceita_Credito();
            }
        }

        private bool _Movimento_Aceita_Credito()
        {
            // Written as "Tipo_Movimento == null == false", which reads as "not null". The
            // movement must generate a bank entry, must not be a reversal, and must subtract from
            // the net value. These are the conditions shared by both credit-account options.
            return this.Tipo_Movimento == null == false && this.Tipo_Movimento.Movimento_Gera_Banco && !this.Tipo_Movimento.Movimento_Estorno && this.Tipo_Movimento.Flag_Valor_Liquido == clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Subtrai;
        }

        /// <summary>
        /// The lower of the open net amount and the credit balance, never negative. For example,
        /// net 1000.00 with credit 300.00 gives 300.00, and net 200.00 with credit 300.00 gives
        /// 200.00.
        /// </summary>
        public decimal Valor_Maximo_Adiantamento { get { return Math.Max(0, Math.Min(this.Valor_Liquido, this.Saldo_Adiantamento)); } }

        /// <summary>
        /// Third-party credit ignores the party's own balance. It needs only the user not to be
        /// restricted and a movement that may leave a credit account.
        /// </summary>
        public bool Permite_Credito_Terceiro { get { return !this.Credito_Terceiro_Restrito && this._Movimento_Aceita_Credito(); } }

        public bool Permite_Vale
        {
            get
            {
                // A voucher fits only a receivable title and a settlement movement that is not a
                // reversal, does not generate a bank entry and subtracts from the net value,
                // because the voucher puts no money into a bank account.
                return this.Natureza == eNatureza_Titulo.Receber && this.Tipo_Movimento == null == false && this.Tipo_Movimento.Movimento_Quitacao && !this.Tipo_Movimento.Movimento_Estorno && !this.Tipo_Movimento.Movimento_Gera_Banco && this.Tipo_Movimento.Flag_Valor_Liquido == clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Subtrai;
            }
        }

        //Valor maior que isto não cabe no vale crédito: passa do aberto ou do saldo do vale.
        public decimal Valor_Maximo_Vale
        {
            get
            {
                // Zero when no voucher has been chosen, which makes any positive value fail the
                // limit check in _Validar.
                if (this.Vale == null) { return 0; }
                if (this.Vale.Uso_Integral)
                {
                    // An integral-use voucher counts only when its whole balance fits in the open
                    // amount. A voucher of 80.00 on a net of 100.00 gives 80.00; a voucher of
                    // 150.00 on a net of 100.00 gives 0.
                    return this.Vale.Saldo <= this.Valor_Liquido ? this.Vale.Saldo : 0;
                }
                // A partial-use voucher can cover the lower of the open amount and its balance.
                // For example, a balance of 150.00 on a net of 100.00 allows 100.00.
                return Math.Max(0, Math.Min(this.Valor_Liquido, this.Vale.Saldo));
            }
        }

        //O texto do uso do vale crédito entra nas observações do movimento do título.
        private string _Texto_Observacoes_Vale()
        {
            // Starts from the user's observations and treats null as empty.
            string wTexto = (this.Observacoes ?? string.Empty).Trim();

            if (this.Com_Vale)
            {
                // Vale_Credito.Texto_Uso describes the use of this voucher for the value being
                // moved.
                string wUso = Vale_Credito.Texto_Uso(this.Vale, this.Valor_Movimentado);

                // The user's text and the voucher text are joined with " | ", and the user's text
                // comes first.
                wTexto = wTexto == string.Empty ? wUso : wTexto + " | " + wUso;
            }

            // Cut to cntTamanho_Observacoes_Movimento characters, so a long user text can push the
            // voucher description out.
            return wTexto.Length <= cntTamanho_Observacoes_Movimento ? wTexto : wTexto.Substring(0, cntTamanho_Observacoes_Movimento);
        }
        #region Métodos
        /// <summary>
        /// Each constructor passes the session, and where given the connection string or open
        /// connection, to ClasseBaseConexao. Loading and recording use the myConexao it provides.
        /// </summary>
        public Baixa_Titulo_Individual(clsSessao objSessao) : base(objSessao) { }

        public Baixa_Titulo_Individual(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Baixa_Titulo_Individual(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// The one-argument form always loads a payable title.
        /// </summary>
        public Exception Carregar_Titulo(string sTitulo_Pkey)
        {
            return this.Carregar_Titulo(sTitulo_Pkey, eNatureza_Titulo.Pagar);
        }

        /// <summary>
        /// Loads an existing title by key through the nature's loading procedure and resets the
        /// new-title references and Movimentado.
        /// </summary>
        public Exception Carregar_Titulo(string sTitulo_Pkey, eNatureza_Titulo Natureza)
        {
            try
            {
                // A blank key returns the message before any state is reset.
                if (string.IsNullOrWhiteSpace(sTitulo_Pkey))
                {
                    return new MensagemInformativa_Exception("Não existe nenhum título marcado para movimentar.");
                }

                // State is cleared before the query, so a title that is not found leaves
                // Titulo_Pkey empty and _Validar then refuses to record.
                this.Movimentado = false;
                this.Natureza = Natureza;
                this.myNovo_Pagar = null;
                this.myNovo_Receber = null;
                this.Titulo_ID = int.MinValue;
                this.Titulo_Pkey = string.Empty;

                Stored_Procedure wStored;
                // Receivable and payable titles use different procedures and key parameter names,
                // but both return the same column names.
                if (Natureza == eNatureza_Titulo.Receber)
                {
                    wStored = new Stored_Procedure("sp_Negocios_Baixa_Titulo_Individual_Receber_Carregar");
                    wStored.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, sTitulo_Pkey, false);
                }
                else
                {
                    wStored = new Stored_Procedure("sp_Negocios_Baixa_Titulo_Individual_Pagar_Carregar");
                    wStored.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, sTitulo_Pkey, false);
                }
                this.myConexao.Carregar_Stored_Procedure(wStored);

                // No row means the key no longer matches a title of this nature.
                if (wStored.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("O título marcado não foi localizado.");
                }

                DataRow wRow = wStored.Retorno_DataSet.Tables[0].Rows[0];
                this.Titulo_Pkey = wRow["Titulo_Pkey"].ToString();
                this.Documento = wRow["Documento"].ToString();
                // The party name comes from the payer column for receivables and from the
                // beneficiary column for payables.
                this.Nome_Parte = (Natureza == eNatureza_Titulo.Receber ? wRow["Pagador"] : wRow["Beneficiario"]).ToString();
                this.Vencimento = Convert.ToDateTime(wRow["Vencimento"]);
                this.Valor_Emissao = Convert.ToDecimal(wRow["Valor_Emissao"]);
                this.Valor_Acrescimos = Convert.ToDecimal(wRow["Valor_Acrescimos"]);
                this.Valor_Descontos = Convert.ToDecimal(wRow["Valor_Descontos"]);
                this.Valor_Liquido = Convert.ToDecimal(wRow["Valor_Liquido"]);
                this.Total_Quitado = Convert.ToDecimal(wRow["Total_Quitado"]);
                this.Tipo_Pagamento_Titulo_ID = wRow["Tipo_Pagamento_ID"].ToString();
                this.myDescricao = wRow["Descricao"].ToString();
                this.myCodigo_Ano = wRow["Codigo_Ano"].ToString();
                this.myRazao_Social = wRow["Razao_Social"].ToString();
                // The movement's payment type starts as the title's own type.
                this.Tipo_Pagamento_ID = this.Tipo_Pagamento_Titulo_ID;
                // Only the ID for this nature is filled and the other is set empty;
                // _Carregar_Adiantamento and the third-party check depend on that.
                this.Fornecedor_ID = Natureza == eNatureza_Titulo.Pagar ? wRow["Fornecedor_ID"].ToString() : string.Empty;
                this.Cliente_ID = Natureza == eNatureza_Titulo.Receber ? wRow["Cliente_ID"].ToString() : string.Empty;

                // Must run after the party IDs are set, because it looks up the party's credit
                // account by them.
                this._Carregar_Adiantamento();

                return null;
            }
            catch (Exception ex)
            {
                // Any exception, including a column missing from the row or a value that does not
                // convert, is returned and not thrown.
                return ex;
            }
        }

        /// <summary>
        /// Supplier of a payable title; empty for receivables.
        /// </summary>
        public string Fornecedor_ID { get; private set; } = string.Empty;
        /// <summary>
        /// Client of a receivable title; empty for payables.
        /// </summary>
        public string Cliente_ID { get; private set; } = string.Empty;

        /// <summary>
        /// Reloads the party's own credit account and the user's third-party restriction, and
        /// clears both credit-use flags so an earlier choice is not carried over to another title.
        /// </summary>
        private void _Carregar_Adiantamento()
        {
            this.Conta_Adiantamento_ID = int.MinValue;
            this.Saldo_Adiantamento = 0;
            this.Usar_Adiantamento = false;

            clsConta_Bancaria wConta = new clsConta_Bancaria(this.mySessao, this.myConexao);

            // With neither party ID present, no credit account is searched and the balance stays
            // zero.
            if (!string.IsNullOrWhiteSpace(this.Fornecedor_ID) || !string.IsNullOrWhiteSpace(this.Cliente_ID))
            {
                // Both IDs are passed. Only one is non-empty, so the lookup is for this title's
                // party.
                if (wConta.Carregar_Conta_Credito(this.Cliente_ID, this.Fornecedor_ID))
                {
                    this.Conta_Adiantamento_ID = wConta.ID;
                    // Stored already sign-corrected and floored at zero, as computed by
                    // _Saldo_Credito.
                    this.Saldo_Adiantamento = this._Saldo_Credito(wConta);
                }
            }

            this.Usar_Credito_Terceiro = false;
            this.Credito_Terceiro_Restrito = false;

            // The restriction lookup runs only when a user is logged in; it reads the Restrito
            // column of the first row returned.
            if (GlobalUtil.Logon.Usuario_Logado != null)
            {
                Stored_Procedure wStored = new Stored_Procedure("sp_frmManutencao_Extrato_Bancario_Credito_Restrito");
                wStored.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID, false);
                this.myConexao.Carregar_Stored_Procedure(wStored);

                this.Credito_Terceiro_Restrito = Convert.ToBoolean(wStored.Retorno_DataSet.Tables[0].Rows[0]["Restrito"]);
            }
        }

        /// <summary>
        /// Prepares a new payable title to be created and fully settled in the same transaction as
        /// its movement.
        /// </summary>
        public Exception Preparar_Titulo_Novo(clsTitulo_Pagar objTitulo)
        {
            return this._Preparar_Titulo_Novo(objTitulo, null);
        }

        /// <summary>
        /// Prepares a new receivable title to be created and fully settled in the same transaction
        /// as its movement.
        /// </summary>
        public Exception Preparar_Titulo_Novo(clsTitulo_Receber objTitulo)
        {
            return this._Preparar_Titulo_Novo(null, objTitulo);
        }

        /// <summary>
        /// Exactly one argument is expected to be non-null. Each check returns the first failing
        /// field as a message, and this object's state changes only after every check passes.
        /// </summary>
        private Exception _Preparar_Titulo_Novo(clsTitulo_Pagar objPagar, clsTitulo_Receber objReceber)
        {
            try
            {
                // An open connection is required because _Carregar_Adiantamento queries the
                // database at the end.
                if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para preparar o título.");
                }

                // Decides between payable and receivable by which argument is non-null; every
                // value below is read from that object.
                bool wPagar = objPagar == null == false;
                string wFilial_ID = wPagar ? objPagar.Filial?.ID : objReceber.Filial_ID;
                string wParte_ID = wPagar ? objPagar.Fornecedor_ID : objReceber.Cliente_ID;
                clsTipo_Movimento_Financeiro wEmissao = wPagar ? objPagar.Tipo_Movimento_Financeiro_Emissao : objReceber.Tipo_Movimento_Financeiro_Emissao;
                clsConta_Fluxo_Caixa wConta = wPagar ? objPagar.Conta_Fluxo_Caixa : objReceber.Conta_Fluxo_Caixa;
                string wDocumento = (wPagar ? objPagar.Documento : objReceber.Documento) ?? string.Empty;
                string wDescricao = (wPagar ? objPagar.Descricao : objReceber.Descricao) ?? string.Empty;
                decimal wValor = wPagar ? objPagar.Valor_Emissao : objReceber.Valor_Emissao;
                DateTime wEmissao_Data = wPagar ? objPagar.Data_Emissao : objReceber.Data_Emissao;
                DateTime wVencimento = wPagar ? objPagar.Vencimento_Atual : objReceber.Vencimento_Atual;

                if (string.IsNullOrWhiteSpace(wFilial_ID))
                {
                    return new MensagemInformativa_Exception("Informe a filial.");
                }

                if (string.IsNullOrWhiteSpace(wParte_ID))
                {
                    return new MensagemInformativa_Exception(wPagar ? "Informe o fornecedor." : "Informe o cliente.");
                }

                if (string.IsNullOrWhiteSpace(wEmissao?.ID))
                {
                    return new MensagemInformativa_Exception("Informe o código de emissão.");
                }

                if (wConta == null)
                {
                    return new MensagemInformativa_Exception("Informe a conta do plano de contas (fluxo de caixa).");
                }

                // Cost centres are required only for payable titles.
                if (wPagar && (objPagar.Centros_Custo_Rateio == null || objPagar.Centros_Custo_Rateio.Count == 0))
                {
                    return new MensagemInformativa_Exception("Informe ao menos um centro de custo.");
                }

                if (string.IsNullOrWhiteSpace(wDocumento))
                {
                    return new MensagemInformativa_Exception("Informe o documento.");
                }

                // The document may have at most 20 characters, counted before trimming.
                if (wDocumento.Length > 20)
                {
                    return new MensagemInformativa_Exception(string.Format("O documento tem {0} caracteres e cabe até 20. Encurte o documento.", wDocumento.Length));
                }

                if (string.IsNullOrWhiteSpace(wDescricao))
                {
                    return new MensagemInformativa_Exception("Informe a descrição.");
                }

                // The description is limited by cntTamanho_Observacoes_Cheque (120 characters),
                // the same limit used for cheque observations.
                if (wDescricao.Length > cntTamanho_Observacoes_Cheque)
                {
                    return new MensagemInformativa_Exception(string.Format("A descrição tem {0} caracteres e cabe até 120. Encurte a descrição.", wDescricao.Length));
                }

                if (wValor <= 0)
                {
                    return new MensagemInformativa_Exception("O valor do título precisa ser maior que zero.");
                }

                // DateTime.MinValue is treated as a missing date, as in the rest of the class.
                if (wEmissao_Data == DateTime.MinValue)
                {
                    return new MensagemInformativa_Exception("Informe a emissão.");
                }

                if (wVencimento == DateTime.MinValue)
                {
                    return new MensagemInformativa_Exception("Informe o vencimento.");
                }

                // Titulo_Validacoes.Validar_Datas checks the relation between the emission and due
                // dates; its exception is returned as is.
                Exception wException_Datas = Titulo_Validacoes.Validar_Datas(wEmissao_Data, wVencimento);
                if (wException_Datas != null)
                {
                    return wException_Datas;
                }

                // From here on the prepared title replaces any previously loaded one, and the key
                // and ID stay empty until Movimentar saves it.
                this.Movimentado = false;
                this.Natureza = wPagar ? eNatureza_Titulo.Pagar : eNatureza_Titulo.Receber;
                this.myNovo_Pagar = objPagar;
                this.myNovo_Receber = objReceber;
                this.Titulo_ID = int.MinValue;
                this.Titulo_Pkey = string.Empty;
                this.Documento = wDocumento.Trim();

                if (wPagar)
                {
                    // The party name is the trade name when it is not blank, otherwise the company
                    // name, and both are trimmed.
                    string wFantasia = objPagar.Fornecedor?.Fantasia;
                    this.myRazao_Social = (objPagar.Fornecedor?.Razao_Social ?? string.Empty).Trim();
                    this.Nome_Parte = string.IsNullOrWhiteSpace(wFantasia) ? this.myRazao_Social : wFantasia.Trim();
                }
                else
                {
                    string wFantasia = objReceber.Cliente?.Fantasia;
                    this.myRazao_Social = (objReceber.Cliente?.Razao_Social ?? string.Empty).Trim();
                    this.Nome_Parte = string.IsNullOrWhiteSpace(wFantasia) ? this.myRazao_Social : wFantasia.Trim();
                }

                // Only the date part of the due date is kept.
                this.Vencimento = wVencimento.Date;
                this.Valor_Emissao = wValor;
                // A new title has no additions, discounts or settlements, so its net value equals
                // the emission value, and the full settlement rule in _Validar compares against
                // it.
                this.Valor_Acrescimos = 0;
                this.Valor_Descontos = 0;
                this.Valor_Liquido = wValor;
                this.Total_Quitado = 0;
                // Null-conditional access leaves the payment type empty when the title has none.
                this.Tipo_Pagamento_Titulo_ID = (wPagar ? objPagar.Tipo_Pagamento?.ID : objReceber.Tipo_Pagamento?.ID) ?? string.Empty;
                this.Tipo_Pagamento_ID = this.Tipo_Pagamento_Titulo_ID;
                this.myDescricao = wDescricao.Trim();
                // The year code is unknown until the title is saved; _Gravar_Titulo_Novo reads it
                // from the reloaded row.
                this.myCodigo_Ano = string.Empty;
                this.Fornecedor_ID = wPagar ? wParte_ID : string.Empty;
                this.Cliente_ID = wPagar ? string.Empty : wParte_ID;

                // Runs after the party IDs are set so that it finds the right credit account.
                this._Carregar_Adiantamento();

                // Clears any earlier movement choice, so the caller must call Escolher_Movimento
                // again, where the new-title settlement rule applies.
                this.Tipo_Movimento = null;
                this.Valor_Movimentado = 0;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Loads and validates a movement type by ID and stores it only when it is allowed for this
        /// title.
        /// </summary>
        public Exception Escolher_Movimento(string sTipo_Movimento_ID)
        {
            try
            {
                // Cleared first, so a failed or blank choice leaves no movement selected.
                this.Tipo_Movimento = null;

                // A blank ID is not an error; it just clears the choice.
                if (string.IsNullOrWhiteSpace(sTipo_Movimento_ID))
                {
                    return null;
                }

                clsTipo_Movimento_Financeiro wTipo = new clsTipo_Movimento_Financeiro(this.mySessao, this.myConexao);
                wTipo.ID = sTipo_Movimento_ID;

                if (!wTipo.Carregar())
                {
                    return new MensagemInformativa_Exception("O movimento financeiro escolhido não foi localizado.");
                }

                // The general rule (not emission, not credit) is checked first, and the new-title
                // rule runs only when that passes.
                Exception wException = _Validar_Tipo_Movimento(wTipo);
                if (wException == null)
                {
                    wException = this._Validar_Movimento_Titulo_Novo(wTipo);
                }
                if (wException != null)
                {
                    return wException;
                }

                this.Tipo_Movimento = wTipo;

                //Quitação: o valor sugerido já é o líquido.
                if (wTipo.Movimento_Quitacao && !wTipo.Movimento_Estorno)
                {
                    // A non-reversal settlement proposes the whole open net value, or 0 when
                    // nothing is open. Other movement types keep the current value.
                    this.Valor_Movimentado = this.Valor_Liquido > 0 ? this.Valor_Liquido : 0;
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Finds a voucher by number and keeps it only when it belongs to this title's client and
        /// is available.
        /// </summary>
        public Exception Escolher_Vale(string sNumero)
        {
            try
            {
                // Cleared first, so any failure below leaves no voucher chosen.
                this.Vale = null;

                // Only receivable titles can take a voucher.
                if (this.Natureza != eNatureza_Titulo.Receber)
                {
                    return new MensagemInformativa_Exception("Vale crédito só quita título a receber.");
                }

                Vale_Credito wVales = new Vale_Credito(this.mySessao, this.myConexao);

                // Vale_Credito.Localizar reports a missing voucher as an exception, which is
                // returned unchanged.
                Exception wException = wVales.Localizar(sNumero);
                if (wException != null)
                {
                    return wException;
                }

                Vale_Credito.Vale wVale = wVales.Vale_Carregado;

                // The voucher's client and the title's client are compared trimmed and
                // case-insensitive; a null Cliente_ID counts as empty.
                if (!string.Equals(wVale.Cliente.Trim(), (this.Cliente_ID ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return new MensagemInformativa_Exception("O vale crédito " + wVale.Identificador + " é do cliente " + wVale.Cliente + " " + wVale.Cliente_Nome + ", não do cliente do título. Para passar o crédito, transfira o vale na Manutenção de Vale Crédito.");
                }

                // The message includes the voucher's situation in lower case.
                if (!wVale.Disponivel)
                {
                    return new MensagemInformativa_Exception("O vale crédito " + wVale.Identificador + " está " + wVale.Situacao_Descricao.ToLower() + " e não pode ser usado.");
                }

                this.Vale = wVale;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Drops the chosen voucher, so Movimentar will not link or use one.
        /// </summary>
        public void Limpar_Vale()
        {
            this.Vale = null;
        }

        /// <summary>
        /// Gives the net value after moving dValor. The integer value of the flag is the
        /// multiplier, so the enum's numeric values carry the direction and renumbering
        /// eMovimento_Financeiro_Flag changes this result. With no movement chosen, the net
        /// value is returned unchanged.
        /// </summary>
        public decimal Calcular_Liquido_Final(decimal dValor)
        {
            if (this.Tipo_Movimento == null)
            {
                return this.Valor_Liquido;
            }

            // For example, if the flag's integer value is -1, a net of 1000.00 moved by 300.00
            // gives 700.00.
            return this.Valor_Liquido + ((int)this.Tipo_Movimento.Flag_Valor_Liquido * dValor);
        }

        public decimal Calcular_Valor_Pelo_Liquido_Final(decimal dLiquido_Final)
        {
            // The inverse of Calcular_Liquido_Final without direction: a net of 1000.00 gives a
            // value of 300.00 for a target of 700.00, and also for a target of 1300.00.
            return Math.Abs(dLiquido_Final - this.Valor_Liquido);
        }

        public decimal Calcular_Valor_Pelo_Percentual(decimal dPercentual)
        {
            // A title with no positive net value yields zero rather than a negative amount.
            if (this.Valor_Liquido <= 0)
            {
                return 0;
            }

            // The percentage of the net value, rounded to 2 places with midpoint away from zero.
            // For example, 12.5 percent of 1000.00 gives 125.00.
            return Math.Round((this.Valor_Liquido * dPercentual) / 100, 2, MidpointRounding.AwayFromZero);
        }

        public decimal Calcular_Percentual(decimal dValor)
        {
            // Returns zero when the net value is zero or negative, which also avoids a division by
            // zero.
            if (this.Valor_Liquido <= 0)
            {
                return 0;
            }

            // The inverse of Calcular_Valor_Pelo_Percentual, kept to 4 places. For example, 1.00
            // of a net of 3.00 gives 33.3333.
            return Math.Round((dValor / this.Valor_Liquido) * 100, 4, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Runs the full validation without recording anything and discards the loaded account,
        /// history and payment type. With a credit option it still sets Conta_Bancaria_ID,
        /// Data_Extrato and Compensado.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                clsConta_Bancaria wConta;
                clsHistorico_Bancario wHistorico;
                clsTipo_Pagamento wTipo_Pagamento;

                return this._Validar(out wConta, out wHistorico, out wTipo_Pagamento);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Validates and records the movement. A new title is created in the same transaction, so
        /// either all of it is stored or none of it is.
        /// </summary>
        public Exception Movimentar()
        {
            try
            {
                // Repeated calls after a successful commit are refused until the title is loaded
                // or prepared again.
                if (this.Movimentado)
                {
                    return new MensagemInformativa_Exception("Este movimento já foi gravado.");
                }

                clsConta_Bancaria wConta;
                clsHistorico_Bancario wHistorico;
                clsTipo_Pagamento wTipo_Pagamento;

                // Validation runs before the transaction opens, and the objects it loads are
                // passed on to the recording step.
                Exception wException = this._Validar(out wConta, out wHistorico, out wTipo_Pagamento);
                if (wException != null)
                {
                    return wException;
                }

                // Tracks whether Transacao_Begin succeeded, so the catch rolls back only a
                // transaction that was actually opened.
                bool wTransacao_Iniciada = false;

                try
                {
                    this.myConexao.Transacao_Begin();
                    wTransacao_Iniciada = true;

                    //Cria o título (cabeçalho) de lançamento novo dentro da mesma transação do movimento.
                    if (this.Titulo_Novo)
                    {
                        // The header must exist before the movement, because the movement methods
                        // load the title by the Titulo_Pkey it sets.
                        this._Gravar_Titulo_Novo();
                    }

                    // Each nature has its own recording method with its own fresh balance checks.
                    if (this.Natureza == eNatureza_Titulo.Receber)
                    {
                        this._Movimentar_Receber(wConta, wHistorico, wTipo_Pagamento);
                    }
                    else
                    {
                        this._Movimentar_Pagar(wConta, wHistorico, wTipo_Pagamento);
                    }

                    //Baixa com vale: o movimento criado ganha a ligação com o vale no mesmo passo.
                    if (this.Com_Vale)
                    {
                        Vale_Credito wVale = new Vale_Credito(this.mySessao, this.myConexao);
                        // Finds the settlement movement just written for this title, because Usar
                        // needs its ID to link the voucher.
                        int wMovimento_ID = wVale.Ultima_Baixa_ID(this.Titulo_Pkey);

                        if (wMovimento_ID <= 0)
                        {
                            throw new MensagemInformativa_Exception("O movimento do título não foi localizado para ligar o vale crédito. Nada foi gravado.");
                        }

                        decimal wVale_Usado;
                        // Uses the voucher for the moved value and links it to that movement; the
                        // description names the title's document.
                        Exception wException_Vale = wVale.Usar(this.Vale.ID, this.Cliente_ID, this.Valor_Movimentado, wMovimento_ID, null, "Baixa do título " + this.Documento, out wVale_Usado);

                        if (wException_Vale != null)
                        {
                            // Thrown so that the catch below rolls back the title and its movement
                            // together with the failed voucher use.
                            throw wException_Vale;
                        }
                    }

                    //Evento de lançamento é gravado na mesma transação para não sobrar título sem rastro na auditoria.
                    if (this.Titulo_Novo)
                    {
                        this._Registrar_Evento_Titulo_Novo(wConta);
                    }

                    // Requires the loaded account, which _Validar provides only for movements that
                    // generate a bank entry.
                    if (this.Usar_Credito_Terceiro && wConta != null)
                    {
                        this._Registrar_Evento_Credito_Terceiro(wConta);
                    }

                    // The caller's callback runs inside the transaction and sees the uncommitted
                    // data.
                    this.Apos_Movimentar?.Invoke();

                    // Clearing the flag right after the commit keeps a later failure from
                    // attempting a rollback of a transaction that no longer exists.
                    this.myConexao.Transacao_Commit(false);
                    wTransacao_Iniciada = false;
                }
                catch
                {
                    if (wTransacao_Iniciada)
                    {
                        // Undoes the header, the movement, the cheque use, the voucher use and the
                        // events written so far.
                        this.myConexao.Transacao_Rollback();
                    }

                    //Sem commit o título lançado some junto com o movimento: volta para o estado de novo.
                    if (this.Titulo_Novo)
                    {
                        // The rolled-back title no longer exists, so its key, ID and year code are
                        // cleared. A retry then saves a new header, and Movimentado stays false.
                        this.Titulo_Pkey = string.Empty;
                        this.Titulo_ID = int.MinValue;
                        this.myCodigo_Ano = string.Empty;
                    }

                    // Rethrown to the outer catch, which returns it to the caller.
                    throw;
                }

                this.Movimentado = true;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Saves a copy of the caller's new title on this transaction's connection, as installment
        /// 1 with the time stripped from its dates, and then reloads it to fill the display fields.
        /// </summary>
        private void _Gravar_Titulo_Novo()
        {
            string wPkey;

            if (this.Natureza == eNatureza_Titulo.Pagar)
            {
                clsTitulo_Pagar wTitulo = Titulo_Pagar_Cabecalho.Copiar_Para_Novo(this.myNovo_Pagar, this.mySessao);
                wTitulo.Data_Emissao = this.myNovo_Pagar.Data_Emissao.Date;
                wTitulo.Vencimento_Atual = this.myNovo_Pagar.Vencimento_Atual.Date;
                wTitulo.Numero_Parcela = 1;
                // Using this.myConexao puts the save inside the transaction opened by Movimentar,
                // so a rollback removes the title too.
                wTitulo.Conexao = this.myConexao;
                wTitulo.Salvar();

                wPkey = wTitulo.Pkey;
                this.Titulo_ID = wTitulo.ID;
            }
            else
            {
                clsTitulo_Receber wTitulo = Titulo_Receber_Cabecalho.Copiar_Para_Novo(this.myNovo_Receber, this.mySessao);
                wTitulo.Data_Emissao = this.myNovo_Receber.Data_Emissao.Date;
                wTitulo.Vencimento_Atual = this.myNovo_Receber.Vencimento_Atual.Date;
                wTitulo.Numero_Parcela = 1;
                wTitulo.Conexao = this.myConexao;
                wTitulo.Salvar();

                wPkey = wTitulo.Pkey;
                this.Titulo_ID = wTitulo.ID;
            }

            //Recarrega o título com as descrições (filial, fornecedor, conta...) para a tela e o evento.
            Stored_Procedure wStored;
            // The same loading procedure as Carregar_Titulo is used, so the fields match those of
            // an existing title.
            if (this.Natureza == eNatureza_Titulo.Receber)
            {
                wStored = new Stored_Procedure("sp_Negocios_Baixa_Titulo_Individual_Receber_Carregar");
                wStored.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, wPkey, false);
            }
            else
            {
                wStored = new Stored_Procedure("sp_Negocios_Baixa_Titulo_Individual_Pagar_Carregar");
                wStored.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, wPkey, false);
            }
            this.myConexao.Carregar_Stored_Procedure(wStored);

            if (wStored.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                // Thrown rather than returned, so Movimentar rolls the save back.
                throw new MensagemInformativa_Exception("O título lançado não foi localizado para a quitação. Nada foi gravado.");
            }

            DataRow wRow = wStored.Retorno_DataSet.Tables[0].Rows[0];
            // The key read here is the one the movement methods and the voucher link use next.
            this.Titulo_Pkey = wRow["Titulo_Pkey"].ToString();
            this.Documento = wRow["Documento"].ToString();
            this.myDescricao = wRow["Descricao"].ToString();
            this.myCodigo_Ano = wRow["Codigo_Ano"].ToString();
            this.myRazao_Social = wRow["Razao_Social"].ToString();
        }

        /// <summary>
        /// Writes the audit event for a title created and settled in one step, with the title,
        /// party, value, due date, movement and movement date, plus the bank account and own-credit
        /// flag when they apply.
        /// </summary>
        private void _Registrar_Evento_Titulo_Novo(clsConta_Bancaria objConta_Bancaria)
        {
            bool wReceber = this.Natureza == eNatureza_Titulo.Receber;

            List<KeyValuePair<string, string>> wLista = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Titulo_ID", this.Titulo_ID.ToString()),
                new KeyValuePair<string, string>(wReceber ? "Cliente" : "Fornecedor", (wReceber ? this.Cliente_ID : this.Fornecedor_ID).Trim() + " - " + this.Nome_Parte),
                new KeyValuePair<string, string>("Valor", this.Valor_Movimentado.ToString("N2")),
                new KeyValuePair<string, string>("Vencimento", this.Vencimento.ToString("dd/MM/yyyy")),
                new KeyValuePair<string, string>("Movimento", this.Tipo_Movimento.Nome),
                new KeyValuePair<string, string>("Data_Movimento", this.Data_Movimento.ToString("dd/MM/yyyy")),
            };

            if (objConta_Bancaria != null)
            {
                wLista.Add(new KeyValuePair<string, string>("Conta_Bancaria", objConta_Bancaria.ID.ToString()));
            }

            if (this.Usar_Adiantamento)
            {
                // The own-credit flag is labelled as client credit for receivables and as an
                // advance for payables.
                wLista.Add(new KeyValuePair<string, string>(wReceber ? "Credito_Cliente" : "Adiantamento", "Sim"));
            }

            // Runs on the transaction's connection, so the event is rolled back together with the
            // title.
            GlobalUtil.Seguranca.Registrar_Evento(
                this.myConexao,
                wReceber ? eEventos.Financeiro_Titulo_Receber_Lancado_Baixado : eEventos.Financeiro_Titulo_Pagar_Lancado_Baixado,
                "Lancar_Titulo_Baixar",
                this.Documento,
                this.Titulo_Pkey,
                string.Format("Título ID {0} lançado e {1} em {2:N2}", this.Titulo_ID, wReceber ? "recebido" : "quitado", this.Valor_Movimentado),
                null,
                wLista.ToArray());
        }

        /// <summary>
        /// Writes the audit event for a settlement paid from another party's credit account,
        /// including that account's balance before and after the movement.
        /// </summary>
        private void _Registrar_Evento_Credito_Terceiro(clsConta_Bancaria objConta_Bancaria)
        {
            bool wReceber = this.Natureza == eNatureza_Titulo.Receber;

            KeyValuePair<string, string>[] wLista = new KeyValuePair<string, string>[]
            {
                new KeyValuePair<string, string>(wReceber ? "Cliente" : "Fornecedor", (wReceber ? this.Cliente_ID : this.Fornecedor_ID).Trim() + " - " + this.Nome_Parte),
                new KeyValuePair<string, string>("Dono_Credito", this.Nome_Dono_Credito),
                new KeyValuePair<string, string>("Conta_Bancaria", objConta_Bancaria.ID.ToString()),
                new KeyValuePair<string, string>("Valor", this.Valor_Movimentado.ToString("N2")),
                new KeyValuePair<string, string>("Saldo_Anterior", this.Saldo_Credito_Terceiro.ToString("N2")),
                new KeyValuePair<string, string>("Saldo_Final", this.Saldo_Credito_Terceiro_Final.ToString("N2")),
                new KeyValuePair<string, string>("Movimento", this.Tipo_Movimento.Nome),
                new KeyValuePair<string, string>("Data_Movimento", this.Data_Movimento.ToString("dd/MM/yyyy")),
            };

            // The event type depends on the nature; the text names the document, the value and the
            // credit owner.
            GlobalUtil.Seguranca.Registrar_Evento(
                this.myConexao,
                wReceber ? eEventos.Financeiro_Titulo_Receber_Baixa_Credito_Terceiro : eEventos.Financeiro_Titulo_Pagar_Baixa_Credito_Terceiro,
                "Baixa_Titulo_Individual",
                this.Documento,
                this.Titulo_Pkey,
                string.Format("Título {0} baixado em {1:N2} com o crédito de {2}", this.Documento, this.Valor_Movimentado, this.Nome_Dono_Credito),
                null,
                wLista);
        }

        /// <summary>
        /// Loads the payable title again and rechecks its open balance and the own-credit balance
        /// against current data before recording the movement. For a bank movement it also checks
        /// the cheques and records their use.
        /// </summary>
        private void _Movimentar_Pagar(clsConta_Bancaria objConta_Bancaria, clsHistorico_Bancario objHistorico_Bancario, clsTipo_Pagamento objTipo_Pagamento)
        {
            clsTitulo_Pagar wTitulo = new clsTitulo_Pagar(this.mySessao, this.myConexao);
            wTitulo.Pkey = this.Titulo_Pkey;

            // Throws instead of returning, so Movimentar rolls back, including a new header saved
            // just before.
            if (!wTitulo.Carregar())
            {
                throw new MensagemInformativa_Exception("O título " + this.Documento + " não foi localizado. Pode ter sido excluído depois de a tela ser aberta.");
            }

            //Reconfere o saldo em aberto logo antes de gravar: a tela pode estar aberta há muito tempo.
            Exception wException_Saldo = this._Validar_Valor(wTitulo.Valor_Liquido, wTitulo.Total_Quitado());
            if (wException_Saldo != null)
            {
                throw wException_Saldo;
            }

            //A proc grava o débito do adiantamento com o saldo de agora: se a conta foi movimentada enquanto
            //a tela estava aberta, o crédito ficaria negativo. Segunda checagem para fechar a janela.
            if (this.Usar_Adiantamento)
            {
                decimal wSaldo_Agora = this._Saldo_Credito(objConta_Bancaria);

                // The freshly read balance is floored at zero by _Saldo_Credito; for example, a
                // balance now 150.00 against 200.00 moved fails.
                if (this.Valor_Movimentado > wSaldo_Agora)
                {
                    throw new MensagemInformativa_Exception(string.Format("O saldo de adiantamento do fornecedor mudou depois de a tela ser aberta e agora é {0:N2}. Para resolver, feche a tela, abra de novo e informe um valor até {1:N2}.", wSaldo_Agora, wSaldo_Agora));
                }
            }

            if (this.Tipo_Movimento.Movimento_Gera_Banco)
            {
                // Rechecks here, inside the transaction, that the chosen cheques are still
                // available.
                this._Validar_Cheques_Agora();

                // The bank form passes the account, statement date, history, resolved history
                // text, document, compensated flag and cheque observation text to the title's
                // Movimentar.
                wTitulo.Movimentar(this.Tipo_Movimento, this.Data_Movimento, this.Valor_Movimentado, this.Observacoes, objConta_Bancaria, this.Data_Extrato, objHistorico_Bancario,
                    this._Montar_Historico_Extrato(), this.Documento, objTipo_Pagamento, this.Compensado, true, null, 0, this._Texto_Observacoes_Cheque(), null);

                //Cheque da custódia só é gravado depois que a proc criou o movimento (origem = chave do movimento).
                if (this.Com_Cheques)
                {
                    // The cheque use is stored with the bank movement ID that wTitulo.Movimentar
                    // produced.
                    this.Cheques.Gravar_Uso(this.Titulo_Pkey, wTitulo.Movimento_Bancario_ID);
                }
            }
            else
            {
                // Without a bank entry, the account, statement and cheque arguments are passed
                // empty, and the observations are passed unchanged.
                wTitulo.Movimentar(this.Tipo_Movimento, this.Data_Movimento, this.Valor_Movimentado, this.Observacoes, null, DateTime.MinValue, null,
                    string.Empty, string.Empty, objTipo_Pagamento, false, false, null, 0, string.Empty, null);
            }
        }

        /// <summary>
        /// Mirrors _Movimentar_Pagar for a receivable title. The non-bank branch passes
        /// _Texto_Observacoes_Vale, so a voucher use is described in the movement's observations.
        /// </summary>
        private void _Movimentar_Receber(clsConta_Bancaria objConta_Bancaria, clsHistorico_Bancario objHistorico_Bancario, clsTipo_Pagamento objTipo_Pagamento)
        {
            clsTitulo_Receber wTitulo = new clsTitulo_Receber(this.mySessao, this.myConexao);
            wTitulo.Pkey = this.Titulo_Pkey;

            if (!wTitulo.Carregar())
            {
                throw new MensagemInformativa_Exception("O título " + this.Documento + " não foi localizado. Pode ter sido excluído depois de a tela ser aberta.");
            }

            //Reconfere o saldo em aberto logo antes de gravar: a tela pode estar aberta há muito tempo.
            Exception wException_Saldo = this._Validar_Valor(wTitulo.Valor_Liquido, wTitulo.Total_Quitado());
            if (wException_Saldo != null)
            {
                throw wException_Saldo;
            }

            //A proc grava o débito do adiantamento com o saldo de agora: se a conta foi movimentada enquanto
            //a tela estava aberta, o crédito ficaria negativo. Segunda checagem para fechar a janela.
            if (this.Usar_Adiantamento)
            {
                decimal wSaldo_Agora = this._Saldo_Credito(objConta_Bancaria);

                if (this.Valor_Movimentado > wSaldo_Agora)
                {
                    // This is the same recheck as for payables; the message speaks of client
                    // credit.
                    throw new MensagemInformativa_Exception(string.Format("O saldo de crédito do cliente mudou depois de a tela ser aberta e agora é {0:N2}. Para resolver, feche a tela, abra de novo e informe um valor até {1:N2}.", wSaldo_Agora, wSaldo_Agora));
                }
            }

            if (this.Tipo_Movimento.Movimento_Gera_Banco)
            {
                this._Validar_Cheques_Agora();

                wTitulo.Movimentar(this.Tipo_Movimento, this.Data_Movimento, this.Valor_Movimentado, this.Observacoes, objConta_Bancaria, this.Data_Extrato, objHistorico_Bancario,
                    this._Montar_Historico_Extrato(), this.Documento, objTipo_Pagamento, this.Compensado, true, null, 0, this._Texto_Observacoes_Cheque());

                //Cheque da custódia só é gravado depois que a proc criou o movimento (origem = chave do movimento).
                if (this.Com_Cheques)
                {
                    // As with payables, the cheques are recorded after the movement, with its bank
                    // movement ID.
                    this.Cheques.Gravar_Uso(this.Titulo_Pkey, wTitulo.Movimento_Bancario_ID);
                }
            }
            else
            {
                // This is the only path a voucher settlement can take, because Permite_Vale
                // requires a movement that does not generate a bank entry.
                wTitulo.Movimentar(this.Tipo_Movimento, this.Data_Movimento, this.Valor_Movimentado, this._Texto_Observacoes_Vale(), null, DateTime.MinValue, null,
                    string.Empty, string.Empty, objTipo_Pagamento, false, false, null, 0, string.Empty);
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure is returned. The outputs are set to
        /// null first and filled only as their checks pass. A credit option also changes
        /// Conta_Bancaria_ID, Data_Extrato and Compensado here.
        /// </summary>
        private Exception _Validar(out clsConta_Bancaria objConta_Bancaria, out clsHistorico_Bancario objHistorico_Bancario, out clsTipo_Pagamento objTipo_Pagamento)
        {
            objConta_Bancaria = null;
            objHistorico_Bancario = null;
            objTipo_Pagamento = null;

            if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
            {
                return new MensagemInformativa_Exception("Não há conexão aberta para a movimentação do título.");
            }

            // A new title has no key yet, so only an existing title must have one loaded.
            if (!this.Titulo_Novo && string.IsNullOrWhiteSpace(this.Titulo_Pkey))
            {
                return new MensagemInformativa_Exception("Não existe nenhum título carregado para movimentar.");
            }

            if (this.Tipo_Movimento == null)
            {
                return new MensagemInformativa_Exception("Informe o movimento financeiro.");
            }

            // Repeats the Escolher_Movimento checks, in case the title changed to a new one after
            // the movement was chosen.
            Exception wException_Tipo = _Validar_Tipo_Movimento(this.Tipo_Movimento);
            if (wException_Tipo == null)
            {
                wException_Tipo = this._Validar_Movimento_Titulo_Novo(this.Tipo_Movimento);
            }
            if (wException_Tipo != null)
            {
                return wException_Tipo;
            }

            // Uses the values from when the title was loaded; the movement methods repeat this
            // with fresh values.
            Exception wException_Valor = this._Validar_Valor(this.Valor_Liquido, this.Total_Quitado);
            if (wException_Valor != null)
            {
                return wException_Valor;
            }

            // A new title must be settled in full; for example, a 1000.00 title accepts only
            // 1000.00.
            if (this.Titulo_Novo && this.Valor_Movimentado != this.Valor_Liquido)
            {
                return new MensagemInformativa_Exception(string.Format("No Lançar Título e Baixar a quitação é do valor inteiro do título ({0:N2}). Para baixa parcial, juros ou desconto, lance o título pelo Novo e movimente depois.", this.Valor_Liquido));
            }

            // The payment type is optional, but when one is given it must exist.
            if (!string.IsNullOrWhiteSpace(this.Tipo_Pagamento_ID))
            {
                objTipo_Pagamento = new clsTipo_Pagamento(this.mySessao, this.myConexao);
                objTipo_Pagamento.ID = this.Tipo_Pagamento_ID;

                if (!objTipo_Pagamento.Carregar())
                {
                    return new MensagemInformativa_Exception("O tipo de pagamento informado não foi localizado.");
                }
            }

            if (this.Data_Movimento == DateTime.MinValue)
            {
                return new MensagemInformativa_Exception("Informe a data do movimento.");
            }

            // Loads the FINANCEIRO permitted period. When none is registered, _Texto_Periodo
            // explains that in the message.
            clsPeriodo_Permitido wPeriodo = new clsPeriodo_Permitido(this.mySessao, this.myConexao);
            wPeriodo.ID = "FINANCEIRO";
            wPeriodo.Carregar();

            if (!wPeriodo.Eh_Data_Permitida(this.Data_Movimento))
            {
                return new MensagemInformativa_Exception(string.Format("A data do movimento ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}", this.Data_Movimento, _Texto_Periodo(wPeriodo)));
            }

            //Conferência do vale crédito: saldo disponível e uso integral.
            if (this.Com_Vale)
            {
                if (!this.Permite_Vale)
                {
                    return new MensagemInformativa_Exception("Para receber com vale crédito, escolha um movimento de quitação que não gera banco: o vale não é dinheiro na conta.");
                }

                // An integral voucher must be used for exactly its balance; the message depends on
                // whether that balance fits in the open amount.
                if (this.Vale.Uso_Integral && this.Valor_Movimentado != this.Vale.Saldo)
                {
                    return new MensagemInformativa_Exception(this.Valor_Maximo_Vale > 0 ? string.Format("O vale crédito {0} é de uso integral: o valor tem de ser o saldo inteiro, {1:C2}.", this.Vale.Identificador, this.Vale.Saldo) : string.Format("O vale crédito {0} é de uso integral e o saldo ({1:C2}) passa do aberto do título ({2:C2}). Ele só quita uma compra de valor igual ou maior.", this.Vale.Identificador, this.Vale.Saldo, this.Valor_Liquido));
                }

                // For example, a partial voucher of 150.00 on a net of 100.00 allows at most
                // 100.00.
                if (this.Valor_Movimentado > this.Valor_Maximo_Vale)
                {
                    return new MensagemInformativa_Exception(string.Format("O valor passa do que o vale crédito {0} cobre nesta baixa ({1:C2}).", this.Vale.Identificador, this.Valor_Maximo_Vale));
                }
            }

            //Estorno de baixa com vale não é aceito: o uso se desfaz pela exclusão do movimento.
            if (this.Natureza == eNatureza_Titulo.Receber && !this.Titulo_Novo && this.Tipo_Movimento.Movimento_Estorno)
            {
                Vale_Credito wVales = new Vale_Credito(this.mySessao, this.myConexao);

                if (wVales.Titulo_Tem_Uso_Vale(this.Titulo_Pkey))
                {
                    return new MensagemInformativa_Exception("Este título foi recebido com vale crédito. Para desfazer, exclua o movimento na aba Movimentos do título: o saldo volta ao vale.");
                }
            }

            // For a movement without a bank entry, the bank account, statement, cheques and credit
            // options are not checked.
            if (!this.Tipo_Movimento.Movimento_Gera_Banco)
            {
                return null;
            }

            // Own credit takes its balance from the party's credit account. That account replaces
            // the chosen one, and the statement is dated on the movement date and marked
            // compensated.
            if (this.Usar_Adiantamento)
            {
                if (!this.Permite_Adiantamento)
                {
                    return new MensagemInformativa_Exception(this.Natureza == eNatureza_Titulo.Receber ? "O movimento " + this.Tipo_Movimento.Nome + " não pode ser recebido com crédito do cliente. Só movimento que gera banco, tira do valor líquido e não é estorno, e só quando o cliente tem saldo de crédito." : "O movimento " + this.Tipo_Movimento.Nome + " não pode ser pago com adiantamento. Só movimento que gera banco, tira do valor líquido e não é estorno, e só quando o fornecedor tem saldo de adiantamento.");
                }

                // Compares against the balance loaded with the title; the movement methods check
                // it again with a fresh balance.
                if (this.Valor_Movimentado > this.Saldo_Adiantamento)
                {
                    return new MensagemInformativa_Exception(this.Natureza == eNatureza_Titulo.Receber ? string.Format("O valor movimentado ({0:N2}) passa do saldo de crédito do cliente ({1:N2}). Informe até {2:N2}, ou receba a diferença numa segunda movimentação, pela conta bancária.", this.Valor_Movimentado, this.Saldo_Adiantamento, this.Valor_Maximo_Adiantamento) : string.Format("O valor movimentado ({0:N2}) passa do saldo de adiantamento do fornecedor ({1:N2}). Informe até {2:N2}, ou pague a diferença numa segunda movimentação, pela conta bancária.", this.Valor_Movimentado, this.Saldo_Adiantamento, this.Valor_Maximo_Adiantamento));
                }

                this.Conta_Bancaria_ID = this.Conta_Adiantamento_ID;
                this.Data_Extrato = this.Data_Movimento;
                this.Compensado = true;
            }

            // The two credit options exclude each other. Cheques are not allowed, and the
            // statement is dated on the movement date and marked compensated.
            if (this.Usar_Credito_Terceiro)
            {
                if (this.Usar_Adiantamento)
                {
                    return new MensagemInformativa_Exception("Escolha um crédito só: o da própria parte (adiantamento) ou o de outra parte.");
                }

                if (this.Credito_Terceiro_Restrito)
                {
                    return new MensagemInformativa_Exception("As contas de crédito estão escondidas para o seu usuário por uma restrição de visibilidade. Para baixar com crédito de outra parte, peça a liberação ao administrador do sistema.");
                }

                if (!this.Permite_Credito_Terceiro)
                {
                    return new MensagemInformativa_Exception("O movimento " + this.Tipo_Movimento.Nome + " não pode sair de uma conta de crédito. Só movimento que gera banco, tira do valor líquido e não é estorno.");
                }

                if (this.Com_Cheques)
                {
                    return new MensagemInformativa_Exception("A baixa com crédito de outra parte não leva cheques. Tire os cheques escolhidos.");
                }

                this.Data_Extrato = this.Data_Movimento;
                this.Compensado = true;
            }

            // Also catches the int.MinValue default, including when the own-credit option copied a
            // missing credit account ID.
            if (this.Conta_Bancaria_ID < 0)
            {
                return new MensagemInformativa_Exception("O movimento " + this.Tipo_Movimento.Nome + " gera movimento bancário. Informe a conta bancária.");
            }

            objConta_Bancaria = new clsConta_Bancaria(this.mySessao, this.myConexao);
            objConta_Bancaria.ID = this.Conta_Bancaria_ID;

            if (!objConta_Bancaria.Carregar())
            {
                return new MensagemInformativa_Exception("A conta bancária informada não foi localizada.");
            }

            // With third-party credit, the account must belong to another party of the same kind.
            // Without any credit option, a party credit account is refused.
            if (this.Usar_Credito_Terceiro)
            {
                Exception wException_Terceiro = this._Validar_Conta_Credito_Terceiro(objConta_Bancaria);

                if (wException_Terceiro != null)
                {
                    return wException_Terceiro;
                }
            }
            else if (!this.Usar_Adiantamento && (objConta_Bancaria.Cliente != null || objConta_Bancaria.Fornecedor != null))
            {
                return new MensagemInformativa_Exception("A conta informada é conta de adiantamento de cliente ou fornecedor. Escolha uma conta corrente, ou marque o uso do adiantamento (crédito).");
            }

            if (this.Data_Extrato == DateTime.MinValue)
            {
                return new MensagemInformativa_Exception("Informe a data do extrato.");
            }

            if (!wPeriodo.Eh_Data_Permitida(this.Data_Extrato))
            {
                return new MensagemInformativa_Exception(string.Format("A data do extrato ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}", this.Data_Extrato, _Texto_Periodo(wPeriodo)));
            }

            // The server's date is used instead of the local clock to check for future statements.
            if (this.Compensado)
            {
                DateTime wHoje_Servidor = this.myConexao.Pegar_Data_Servidor().Date;

                if (this.Data_Extrato.Date > wHoje_Servidor)
                {
                    return new MensagemInformativa_Exception(string.Format("Movimento compensado não pode ter data do extrato futura ({0:dd/MM/yyyy}). Informe uma data até {1:dd/MM/yyyy}, ou desmarque o compensado.", this.Data_Extrato, wHoje_Servidor));
                }
            }

            // The statement date must be after the account's conciliation date.
            if (!objConta_Bancaria.Eh_Data_Permitida_Conciliacao(this.Data_Extrato))
            {
                return new MensagemInformativa_Exception(string.Format("A conta bancária está conciliada até {0:dd/MM/yyyy} e não aceita movimento nessa data ou antes. Informe uma data do extrato posterior.", objConta_Bancaria.Data_Conciliacao));
            }

            // A no-cheque account on an existing title also goes through
            // Selecao_Cheques.Validar_Conta_So_Especie with this title's key and document.
            if (objConta_Bancaria.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Cheque_Probido && !this.Titulo_Novo)
            {
                Exception wException_Especie = Selecao_Cheques.Validar_Conta_So_Especie(this.myConexao, this.Natureza, new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>(this.Titulo_Pkey, this.Documento),
                });

                if (wException_Especie != null)
                {
                    return wException_Especie;
                }
            }

            // A cheque-only account must receive cheques and cannot take a reversal.
            if (objConta_Bancaria.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Apenas_Cheque)
            {
                if (this.Tipo_Movimento.Movimento_Estorno)
                {
                    return new MensagemInformativa_Exception("Esta conta bancária é de cheques (custódia) e não aceita estorno. Para desfazer a baixa com cheques, exclua o movimento na aba Movimentos do título, que devolve os cheques.");
                }

                if (!this.Com_Cheques)
                {
                    return new MensagemInformativa_Exception("Esta conta bancária aceita apenas cheques. Escolha os cheques pelo botão de cheques.");
                }
            }
            else if (this.Com_Cheques)
            {
                if (objConta_Bancaria.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Cheque_Probido)
                {
                    return new MensagemInformativa_Exception("Esta conta bancária não aceita cheques. Escolha outra conta, ou tire os cheques escolhidos.");
                }

                //Só custódia repassa cheque: pelo pagar, recebido de cliente só sai como custódia.
                if (this.Natureza == eNatureza_Titulo.Pagar && !this.Cheques.Cheque_Proprio)
                {
                    return new MensagemInformativa_Exception("No pagamento, os cheques recebidos de clientes só são repassados pela conta de cheques (custódia). Escolha a conta de cheques, ou tire os cheques escolhidos.");
                }

                if (this.Tipo_Movimento.Movimento_Estorno)
                {
                    return new MensagemInformativa_Exception("O estorno não leva cheques. Para desfazer a baixa com cheques, exclua o movimento na aba Movimentos do título, que devolve os cheques.");
                }
            }

            // The cheques must come from the chosen account and add up exactly to the moved value;
            // for example, 300.00 in cheques for a 350.00 movement is refused.
            if (this.Com_Cheques)
            {
                if (this.Cheques.Conta_ID != objConta_Bancaria.ID)
                {
                    return new MensagemInformativa_Exception("Os cheques escolhidos são de outra conta. Escolha os cheques de novo.");
                }

                if (this.Cheques.Total_Selecionado != this.Valor_Movimentado)
                {
                    return new MensagemInformativa_Exception(string.Format("Os cheques escolhidos somam {0:N2}, e o valor movimentado é {1:N2}. Abra os cheques e confira.", this.Cheques.Total_Selecionado, this.Valor_Movimentado));
                }
            }

            // The length is counted on the untrimmed text.
            if (this.Observacoes_Cheque.Length > cntTamanho_Observacoes_Cheque)
            {
                return new MensagemInformativa_Exception(string.Format("A observação de cheques tem {0} caracteres e cabe até {1}. Encurte o texto.", this.Observacoes_Cheque.Length, cntTamanho_Observacoes_Cheque));
            }

            if (string.IsNullOrWhiteSpace(this.Historico_Bancario_ID))
            {
                return new MensagemInformativa_Exception("Informe o histórico bancário.");
            }

            objHistorico_Bancario = new clsHistorico_Bancario(this.mySessao, this.myConexao);
            objHistorico_Bancario.ID = this.Historico_Bancario_ID;

            if (!objHistorico_Bancario.Carregar())
            {
                return new MensagemInformativa_Exception("O histórico bancário informado não foi localizado.");
            }

            // Only the history template must be non-blank here; it is resolved and cut when the
            // movement is recorded.
            if (string.IsNullOrWhiteSpace(this.Historico_Texto))
            {
                return new MensagemInformativa_Exception("Informe o histórico do extrato.");
            }

            return null;
        }

        /// <summary>
        /// Emission and credit movement types are refused for any title; both Escolher_Movimento
        /// and _Validar call this check.
        /// </summary>
        private static Exception _Validar_Tipo_Movimento(clsTipo_Movimento_Financeiro objTipo_Movimento)
        {
            if (objTipo_Movimento.Movimento_Emissao)
            {
                return new MensagemInformativa_Exception("O movimento " + objTipo_Movimento.Nome + " é de emissão e não pode ser lançado sobre um título já emitido.");
            }

            if (objTipo_Movimento.Movimento_Credito)
            {
                return new MensagemInformativa_Exception("O movimento " + objTipo_Movimento.Nome + " é de crédito e tem tela própria.");
            }

            return null;
        }

        /// <summary>
        /// Applies only to new titles, which accept only a settlement that is not a reversal.
        /// </summary>
        private Exception _Validar_Movimento_Titulo_Novo(clsTipo_Movimento_Financeiro objTipo_Movimento)
        {
            if (!this.Titulo_Novo)
            {
                return null;
            }

            if (!objTipo_Movimento.Movimento_Quitacao || objTipo_Movimento.Movimento_Estorno)
            {
                return new MensagemInformativa_Exception("O movimento " + objTipo_Movimento.Nome + " não é de quitação. No Lançar Título e Baixar o título é quitado inteiro: escolha um movimento de quitação.");
            }

            return null;
        }

        /// <summary>
        /// Takes the net and settled values as arguments, so the same rules can run on the loaded
        /// values in _Validar and on fresh ones in the movement methods.
        /// </summary>
        private Exception _Validar_Valor(decimal dValor_Liquido, decimal dTotal_Quitado)
        {
            bool wEstorno = this.Tipo_Movimento.Movimento_Estorno;

            // A title with no open value accepts only reversals.
            if (dValor_Liquido <= 0 && !wEstorno)
            {
                return new MensagemInformativa_Exception("O título " + this.Documento + " não tem valor líquido em aberto. Ele só aceita movimento de estorno.");
            }

            if (this.Valor_Movimentado <= 0)
            {
                return new MensagemInformativa_Exception("O valor movimentado deve ser maior que zero.");
            }

            //No estorno o digitado é o valor do lançamento original e o que pode ser estornado é o que foi
            //realmente recebido/quitado (se houver juros ou desconto na baixa, os dois são diferentes).
            if (wEstorno)
            {
                // For example, with 500.00 settled, a reversal of 600.00 is refused and one of
                // 500.00 is accepted.
                if (this.Valor_Movimentado > dTotal_Quitado)
                {
                    return new MensagemInformativa_Exception(string.Format("O valor do estorno ({0:N2}) passa do que foi {1} no título ({2:N2}). Informe até {3:N2}.", this.Valor_Movimentado, this.Natureza == eNatureza_Titulo.Receber ? "recebido" : "quitado", dTotal_Quitado, dTotal_Quitado));
                }

                return null;
            }

            // Only subtracting movements are limited by the open value: on a net of 1000.00, a
            // 1200.00 settlement fails, while an addition of any size passes.
            if (this.Tipo_Movimento.Flag_Valor_Liquido == clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Subtrai && this.Valor_Movimentado > dValor_Liquido)
            {
                return new MensagemInformativa_Exception(string.Format("O valor movimentado ({0:N2}) passa do valor líquido do título ({1:N2}). Informe até {2:N2}. Para tratar valor acima do líquido, use a Baixa Avançada.", this.Valor_Movimentado, dValor_Liquido, dValor_Liquido));
            }

            return null;
        }

        /// <summary>
        /// Negative balances count as no credit available.
        /// </summary>
        private decimal _Saldo_Credito(clsConta_Bancaria objConta)
        {
            return Math.Max(0, this._Saldo_Com_Sinal(objConta));
        }

        //No a receber, o saldo da conta de crédito vem com o sinal trocado.
        private decimal _Saldo_Com_Sinal(clsConta_Bancaria objConta)
        {
            // The compensated balance of the account is read when called, so each call sees the
            // current value.
            decimal wSaldo = objConta.Pegar_Saldo_Compensado();

            // For example, a receivable credit account with a compensated balance of -250.00 gives
            // 250.00.
            return this.Natureza == eNatureza_Titulo.Receber ? -wSaldo : wSaldo;
        }

        /// <summary>
        /// The account must be a credit account of a client (for receivables) or of a supplier (for
        /// payables), and it must not belong to the title's own party. On success the owner's name
        /// and signed balance are stored for the event.
        /// </summary>
        private Exception _Validar_Conta_Credito_Terceiro(clsConta_Bancaria objConta)
        {
            bool wReceber = this.Natureza == eNatureza_Titulo.Receber;

            if (wReceber ? objConta.Cliente == null : objConta.Fornecedor == null)
            {
                return new MensagemInformativa_Exception(wReceber ? "A conta informada não é conta de crédito de cliente. No título a receber, escolha uma conta de crédito de cliente, ou desmarque a exibição das contas de crédito." : "A conta informada não é conta de crédito de fornecedor. No título a pagar, escolha uma conta de crédito de fornecedor, ou desmarque a exibição das contas de crédito.");
            }

            string wDono_ID = (wReceber ? objConta.Cliente.ID : objConta.Fornecedor.ID) ?? string.Empty;
            string wParte_ID = (wReceber ? this.Cliente_ID : this.Fornecedor_ID) ?? string.Empty;

            // The IDs are compared trimmed and case-sensitive; a match points the user to the
            // own-credit option.
            if (wDono_ID.Trim() == wParte_ID.Trim())
            {
                return new MensagemInformativa_Exception(wReceber ? "A conta informada é a do próprio cliente do título. Use a opção de receber com crédito do cliente." : "A conta informada é a do próprio fornecedor do título. Use a opção de pagar com adiantamento do fornecedor.");
            }

            // The trade name is preferred, with the company name used when it is blank.
            string wNome = wReceber ? objConta.Cliente.Fantasia : objConta.Fornecedor.Fantasia;

            if (string.IsNullOrWhiteSpace(wNome))
            {
                wNome = wReceber ? objConta.Cliente.Razao_Social : objConta.Fornecedor.Razao_Social;
            }

            this.Nome_Dono_Credito = (wNome ?? string.Empty).Trim();
            this.Saldo_Credito_Terceiro = this._Saldo_Com_Sinal(objConta);

            return null;
        }

        /// <summary>
        /// Uses the transaction's connection and throws, so a cheque that became unavailable rolls
        /// the whole movement back.
        /// </summary>
        private void _Validar_Cheques_Agora()
        {
            if (!this.Com_Cheques)
            {
                return;
            }

            this.Cheques.Conexao = this.myConexao;

            Exception wException = this.Cheques.Validar_Disponibilidade(new List<string>
            {
                this.Titulo_Pkey,
            });

            if (wException != null)
            {
                throw wException;
            }
        }

        /// <summary>
        /// User text wins when it is not blank; otherwise the cheque numbers are used, limited by
        /// Texto_Numeros, and the result is cut to 120 characters.
        /// </summary>
        private string _Texto_Observacoes_Cheque()
        {
            string wTexto = (this.Observacoes_Cheque ?? string.Empty).Trim();

            if (wTexto.Length == 0 && this.Com_Cheques)
            {
                wTexto = this.Cheques.Texto_Numeros(cntTamanho_Observacoes_Cheque);
            }

            return wTexto.Length <= cntTamanho_Observacoes_Cheque ? wTexto : wTexto.Substring(0, cntTamanho_Observacoes_Cheque);
        }

        /// <summary>
        /// Builds the period part of the date messages: the permitted range when the period was
        /// loaded, otherwise a note that it is not registered.
        /// </summary>
        private static string _Texto_Periodo(clsPeriodo_Permitido objPeriodo)
        {
            if (objPeriodo.Carregado)
            {
                return string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objPeriodo.Data_Inicial, objPeriodo.Data_Final);
            }

            return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";
        }

        /// <summary>
        /// Resolves the statement history template with the title's fields and the movement date,
        /// then cuts it to cntTamanho_Historico_Extrato characters.
        /// </summary>
        private string _Montar_Historico_Extrato()
        {
            string wResultado = Historico_Financeiro.Resolver(this.Historico_Texto, this.Documento, this.myDescricao, this.myRazao_Social, this.myCodigo_Ano, this.Data_Movimento);

            return wResultado.Length <= cntTamanho_Historico_Extrato ? wResultado : wResultado.Substring(0, cntTamanho_Historico_Extrato);
        }
        #endregion
    }
}
