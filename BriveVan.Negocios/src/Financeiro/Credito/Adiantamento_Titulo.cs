/*
 * Grants or returns an advance on a payable or receivable title, moving money between a bank
 * account and the partner's credit account. A caller first loads a title with
 * Carregar_Titulo_Pagar or Carregar_Titulo_Receber. Loading fixes Natureza and Operacao, reads the
 * title and the credit movement parameters, fetches the partner's credit account balance, offers
 * the allowed settlement movements and presets Valor to the maximum allowed. Vincular_Extrato can
 * then tie a concession to an imported bank statement line. Validar only checks the inputs, while
 * Gravar checks them again, re-reads the title and balance inside a transaction and posts a
 * settlement movement and a credit movement on the title under one shared lot. After a successful
 * Gravar, Gravado refuses a second recording until the instance is loaded again.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Negocios.Financeiro.Credito
{
    /// <summary>
    /// Concede ou devolve adiantamento de um título a pagar ou a receber, movimentando a conta de crédito do parceiro.
    /// </summary>
    public class Adiantamento_Titulo : ClasseBaseConexao
    {
        /// <summary>
        /// Maximum length of the history text sent with both movements; _Montar_Historico_Extrato
        /// cuts anything longer down to this many characters.
        /// </summary>
        public const int cntTamanho_Historico_Extrato = 255;

        /// <summary>
        /// Chooses the loading stored procedure, which ID column becomes Parceiro_ID, which partner
        /// ID goes to the credit account calls and whether the stored balance is negated for
        /// display.
        /// </summary>
        public enum eNatureza
        {
            Pagar,
            Receber
        }

        /// <summary>
        /// Concessao turns open net value of the title into an advance; Devolucao gives back part
        /// of an advance. It decides the maximum value, which settlement movements are offered and
        /// which credit movement ID is used.
        /// </summary>
        public enum eOperacao
        {
            Concessao,
            Devolucao
        }

        /// <summary>
        /// Name of the system parameter holding the default bank settlement movement; only
        /// concessions read it, and an empty value aborts the load.
        /// </summary>
        private const string cntParametro_Movimento_Baixa = "FINA_MOFI_BAIXA_BANCO";
        /// <summary>
        /// Default Observacoes put in place when a concession is loaded; the caller may overwrite
        /// it before Gravar, and it goes only with the settlement movement.
        /// </summary>
        private const string cntObservacoes_Concessao = "BAIXA POR CONCESSÃO DE CRÉDITO";
        /// <summary>
        /// Default Observacoes put in place when a return is loaded.
        /// </summary>
        private const string cntObservacoes_Devolucao = "ESTORNO DE CONCESSÃO DE CRÉDITO";

        public eNatureza Natureza { get; private set; }

        public eOperacao Operacao { get; private set; }

        public string Titulo_Pkey { get; private set; } = string.Empty;

        public string Documento { get; private set; } = string.Empty;

        public string Parceiro { get; private set; } = string.Empty;

        public string Parceiro_ID { get; private set; } = string.Empty;

        public DateTime Vencimento { get; private set; } = DateTime.MinValue;

        public decimal Valor_Emissao { get; private set; } = 0M;

        public decimal Valor_Liquido { get; private set; } = 0M;

        /// <summary>
        /// Read from the title row; only returns use it, as one of the two caps on the returned
        /// value.
        /// </summary>
        public decimal Adiantado_Pendente { get; private set; } = 0M;

        /// <summary>
        /// Compensated balance of the partner's credit account after the sign change in
        /// _Saldo_Para_Exibicao; it stays 0 when the partner has no credit account.
        /// </summary>
        public decimal Saldo_Adiantamento { get; private set; } = 0M;

        /// <summary>
        /// Loading presets this to Valor_Maximo and Vincular_Extrato sets it to the statement's
        /// absolute value; _Validar accepts only 0 &lt; Valor &lt;= Valor_Maximo.
        /// </summary>
        public decimal Valor { get; set; } = 0M;

        /// <summary>
        /// Worked out again on every read from the loaded fields and the current Operacao, so it
        /// never keeps an old value.
        /// </summary>
        public decimal Valor_Maximo
        {
            get
            {
                return this._Valor_Maximo(Valor_Liquido, Adiantado_Pendente, Saldo_Adiantamento);
            }
        }

        /// <summary>
        /// Projected balance after the operation. Example: with a balance of 300.00 and Valor
        /// 100.00, a concession gives 400.00 and a return gives 200.00.
        /// </summary>
        public decimal Saldo_Adiantamento_Final
        {
            get
            {
                if (Operacao == eOperacao.Devolucao)
                    return Saldo_Adiantamento - Valor;

                return Saldo_Adiantamento + Valor;
            }
        }

        /// <summary>
        /// Title fields kept only to fill the history template in _Montar_Historico_Extrato.
        /// </summary>
        private string myDescricao = string.Empty;
        private string myRazao_Social = string.Empty;
        private string myCodigo_Ano = string.Empty;

        /// <summary>
        /// int.MinValue means no credit account was found at load; _Validar then requires
        /// Filial_ID, and Gravar stores the account's ID after the commit.
        /// </summary>
        public int Conta_Adiantamento_ID { get; private set; } = int.MinValue;

        /// <summary>
        /// Settlement movements the user may pick, as ID and name pairs. A concession holds only
        /// the parameter's movement, while a return holds every row of the second result table.
        /// _Validar rejects any Movimento_Baixa_ID that is not in this list.
        /// </summary>
        public List<KeyValuePair<string, string>> Movimentos_Baixa { get; private set; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Credit and credit reversal movement IDs from the parameter row; DBNull becomes empty, so
        /// _Carregar_Tipo returns null and _Validar_Cadastro_Movimentos reports a missing
        /// registration.
        /// </summary>
        private string myMovimento_Credito_ID = string.Empty;
        private string myMovimento_Credito_Estorno_ID = string.Empty;

        /// <summary>
        /// Chosen settlement movement. A concession fills it with the parameter movement; a return
        /// fills it only when exactly one candidate exists.
        /// </summary>
        public string Movimento_Baixa_ID { get; set; } = string.Empty;

        public DateTime Data { get; set; } = DateTime.MinValue;

        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// int.MinValue means not informed; _Validar rejects any negative ID.
        /// </summary>
        public int Conta_Bancaria_ID { get; set; } = int.MinValue;

        public string Historico_Bancario_ID { get; set; } = string.Empty;

        public string Historico_Texto { get; set; } = string.Empty;

        /// <summary>
        /// Needed only when the partner has no credit account yet, because Gravar then passes it to
        /// Abrir_Conta_Credito for a concession.
        /// </summary>
        public string Filial_ID { get; set; } = string.Empty;

        /// <summary>
        /// Set after the commit, and only when the operation came from a bank statement.
        /// </summary>
        public string Importacao_ID { get; private set; } = string.Empty;

        /// <summary>
        /// Set by Vincular_Extrato and cleared by every load. While it is true, _Validar locks the
        /// account, the date and the value to the myExtrato_ snapshot.
        /// </summary>
        public bool Vem_Do_Extrato { get; private set; } = false;

        /// <summary>
        /// Snapshot of the statement line. myExtrato_Valor keeps the original sign (negative for a
        /// payable, positive for a receivable), and that signed value goes to the import record.
        /// </summary>
        private DateTime myExtrato_Data = DateTime.MinValue;
        private string myExtrato_Documento = string.Empty;
        private string myExtrato_Historico = string.Empty;
        private string myExtrato_ID_Registro = string.Empty;
        private int myExtrato_Conta_Bancaria_ID = int.MinValue;
        private decimal myExtrato_Valor = 0M;

        /// <summary>
        /// Lot number from clsMovimento_Financeiro_Lote.Pegar_Proximo; it stays 0 until Gravar
        /// commits and is reset to 0 by each load.
        /// </summary>
        public int Lote { get; private set; } = 0;

        /// <summary>
        /// Cleared by each load, so loading again on the same instance allows a new recording.
        /// </summary>
        public bool Gravado { get; private set; } = false;

        /// <summary>
        /// The constructors only hand the session and the connection, or its connection string, to
        /// the base class; all queries then go through the inherited myConexao.
        /// </summary>
        public Adiantamento_Titulo(clsSessao objSessao) : base(objSessao)
        {
        }

        public Adiantamento_Titulo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Adiantamento_Titulo(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Loads a payable title. Like the other public operations here, it returns the error
        /// instead of throwing it, and null means success.
        /// </summary>
        public Exception Carregar_Titulo_Pagar(string sTitulo_Pkey, eOperacao Operacao)
        {
            return this._Carregar_Titulo(sTitulo_Pkey, Operacao, eNatureza.Pagar);
        }

        public Exception Carregar_Titulo_Receber(string sTitulo_Pkey, eOperacao Operacao)
        {
            return this._Carregar_Titulo(sTitulo_Pkey, Operacao, eNatureza.Receber);
        }

        /// <summary>
        /// Must run after a successful load, because it reads Titulo_Pkey, Operacao and
        /// Valor_Maximo. It accepts concessions only.
        /// </summary>
        public Exception Vincular_Extrato(int iConta_Bancaria_ID, DateTime dData, decimal dValor, string sDocumento, string sHistorico, string sID_Registro)
        {
            if (string.IsNullOrWhiteSpace(Titulo_Pkey))
                return new MensagemInformativa_Exception("Não existe nenhum título carregado.");

            if (Operacao == eOperacao.Devolucao)
                return new MensagemInformativa_Exception("Pela importação de extrato só é possível conceder adiantamento.");

            // The sign must match the nature: money leaving the bank account pays a supplier
            // advance, and money coming in is a client advance. Zero fails both checks. Example:
            // -150.00 on a payable title passes, and Valor becomes 150.00.
            if (Natureza == eNatureza.Pagar && dValor >= 0M)
                return new MensagemInformativa_Exception("O lançamento do extrato é uma entrada na conta e não pode virar adiantamento ao fornecedor.");

            if (Natureza == eNatureza.Receber && dValor <= 0M)
                return new MensagemInformativa_Exception("O lançamento do extrato é uma saída da conta e não pode virar adiantamento de cliente.");

            decimal dValor_Absoluto = Math.Abs(dValor);

            // In a concession Valor_Maximo is the title's net value, so the statement amount may
            // not exceed it.
            if (dValor_Absoluto > this.Valor_Maximo)
                return new MensagemInformativa_Exception($"O lançamento do extrato ({dValor_Absoluto:N2}) passa do valor líquido do título {Documento} ({Valor_Liquido:N2}). Escolha um título com valor suficiente, ou use outra ação para este lançamento.");

            // The snapshot is taken first and then copied into the editable fields; Data keeps
            // only the date part.
            Vem_Do_Extrato = true;
            myExtrato_Conta_Bancaria_ID = iConta_Bancaria_ID;
            myExtrato_Data = dData.Date;
            myExtrato_Valor = dValor;
            myExtrato_Documento = sDocumento ?? string.Empty;
            myExtrato_Historico = sHistorico ?? string.Empty;
            myExtrato_ID_Registro = sID_Registro ?? string.Empty;

            // These editable fields start equal to the snapshot, and _Validar later refuses any
            // difference from it.
            Conta_Bancaria_ID = iConta_Bancaria_ID;
            Data = myExtrato_Data;
            Valor = dValor_Absoluto;

            return null;
        }

        /// <summary>
        /// Shared loader for both natures. It resets the state, reads the three result tables,
        /// finds the credit account and its balance, builds the settlement movement list for the
        /// operation, then rejects titles that cannot take the operation and presets Valor.
        /// </summary>
        private Exception _Carregar_Titulo(string sTitulo_Pkey, eOperacao Operacao, eNatureza Natureza)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(sTitulo_Pkey))
                    return new MensagemInformativa_Exception("Não existe nenhum título marcado.");

                // These are assigned before any query, so a load that ends in an error still
                // leaves Natureza and Operacao changed and Gravado cleared.
                this.Natureza = Natureza;
                this.Operacao = Operacao;
                this.Gravado = false;
                this.Lote = 0;
                this.Vem_Do_Extrato = false;
                this.Importacao_ID = string.Empty;

                // Table 0 holds the title row, table 1 the reversal settlement movements and table
                // 2 the parameter row; table 2 is read without checking its row count.
                DataSet objDataSet = this._Carregar_Dados(sTitulo_Pkey);

                if ((objDataSet.Tables[0].Rows.Count == 0))
                    return new MensagemInformativa_Exception("O título marcado não foi localizado.");

                DataRow objRow = objDataSet.Tables[0].Rows[0];

                Titulo_Pkey = (objRow["Titulo_Pkey"]).ToString();
                Documento = (objRow["Documento"]).ToString();
                Parceiro = (objRow["Parceiro"]).ToString();
                // The same column pair decides the partner for both natures: Cliente_ID for
                // receivables and Fornecedor_ID for payables.
                Parceiro_ID = (((this.Natureza == eNatureza.Receber)) ? (objRow["Cliente_ID"]) : (objRow["Fornecedor_ID"])).ToString();
                Vencimento = Convert.ToDateTime(objRow["Vencimento"]);
                Valor_Emissao = Convert.ToDecimal(objRow["Valor_Emissao"]);
                Valor_Liquido = Convert.ToDecimal(objRow["Valor_Liquido"]);
                Adiantado_Pendente = Convert.ToDecimal(objRow["Adiantado_Pendente"]);
                myDescricao = (objRow["Descricao"]).ToString();
                myRazao_Social = (objRow["Razao_Social"]).ToString();
                myCodigo_Ano = (objRow["Codigo_Ano"]).ToString();

                DataRow objRowParametro = objDataSet.Tables[2].Rows[0];

                myMovimento_Credito_ID = (((objRowParametro["Movimento_Credito_ID"] == DBNull.Value)) ? (string.Empty) : (objRowParametro["Movimento_Credito_ID"]).ToString());
                myMovimento_Credito_Estorno_ID = (((objRowParametro["Movimento_Credito_Estorno_ID"] == DBNull.Value)) ? (string.Empty) : (objRowParametro["Movimento_Credito_Estorno_ID"]).ToString());

                // Reset before the lookup, so values from a previously loaded title do not survive
                // when the new partner has no credit account.
                this.Conta_Adiantamento_ID = int.MinValue;
                this.Saldo_Adiantamento = 0M;

                clsConta_Bancaria objConta_Credito = new clsConta_Bancaria(mySessao, myConexao);

                // Exactly one of the two IDs is filled, according to Natureza, and the other is
                // passed as empty.
                if ((objConta_Credito.Carregar_Conta_Credito(this._Cliente_ID(), this._Fornecedor_ID())))
                {
                    this.Conta_Adiantamento_ID = objConta_Credito.ID;
                    this.Saldo_Adiantamento = this._Saldo_Para_Exibicao(objConta_Credito.Pegar_Saldo_Compensado());
                }

                this.Movimentos_Baixa = new List<KeyValuePair<string, string>>();

                if ((this.Operacao == eOperacao.Concessao))
                {
                    // Only the parameter movement is offered for a concession. A blank parameter,
                    // or one whose movement cannot be loaded, stops the load.
                    string sMovimento_Baixa_ID = (clsParametro.Pegar(this.myConexao, cntParametro_Movimento_Baixa, "")).Valor.Trim();

                    if ((sMovimento_Baixa_ID.Length == 0))
                        return new MensagemInformativa_Exception("O movimento padrão de baixa com banco não está configurado. Informe-o em Parâmetros do Sistema > Financeiro > Movimentos Padrões.");

                    clsTipo_Movimento_Financeiro objBaixa_Parametro = this._Carregar_Tipo(sMovimento_Baixa_ID);

                    if ((objBaixa_Parametro == null))
                        return new MensagemInformativa_Exception("O movimento padrão de baixa com banco dos Parâmetros do Sistema não foi localizado.");

                    this.Movimentos_Baixa.Add(new KeyValuePair<string, string>(objBaixa_Parametro.ID, objBaixa_Parametro.Nome));
                    this.Movimento_Baixa_ID = objBaixa_Parametro.ID;
                    this.Observacoes = cntObservacoes_Concessao;
                }
                else
                {
                    // For a return, every row of table 1 is offered.
                    foreach (DataRow objRowMovimento in objDataSet.Tables[1].Rows)
                    {
                        this.Movimentos_Baixa.Add(new KeyValuePair<string, string>(objRowMovimento["Movimento_ID"].ToString(), objRowMovimento["Movimento"].ToString()));
                    }

                    // A movement is pre-selected only when there is a single choice; with several,
                    // the user must pick one or _Validar asks for it.
                    this.Movimento_Baixa_ID = (((this.Movimentos_Baixa.Count == 1)) ? this.Movimentos_Baixa[0].Key : string.Empty);
                    this.Observacoes = cntObservacoes_Devolucao;
                }

                // A concession needs open net value to turn into an advance.
                if ((this.Operacao == global::BriveVan.Negocios.Financeiro.Credito.Adiantamento_Titulo.eOperacao.Concessao) && (Valor_Liquido <= 0M))
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(("O título " + (Documento + " não tem valor líquido em aberto e não pode virar adiantamento.")));

                // A return needs three things, checked in this order: an amount still pending on
                // this title, a positive partner balance and at least one reversal settlement
                // movement.
                if (Operacao == eOperacao.Devolucao)
                {
                    if (Adiantado_Pendente <= 0M)
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception(("O título " + (Documento + " não tem adiantamento a devolver.")));

                    if (Saldo_Adiantamento <= 0M)
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception(this.Natureza == eNatureza.Receber
                            ? $"O cliente não tem saldo de crédito. O que este título adiantou ({Adiantado_Pendente:N2}) já foi usado para receber outros títulos. Para devolver, desfaça antes esses recebimentos."
                            : $"O fornecedor não tem saldo de adiantamento. O que este título adiantou ({Adiantado_Pendente:N2}) já foi usado para pagar outros títulos. Para devolver, desfaça antes esses pagamentos.");
                    }

                    if ((Movimentos_Baixa.Count == 0))
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não há movimento financeiro de estorno de baixa com banco cadastrado. Cadastre um para registrar a devolução do adiantamento.");
                }

                // Checking the credit movement registration at load shows setup problems early;
                // _Validar checks it again before recording.
                Exception ExErro = _Validar_Cadastro_Movimentos();

                if ((ExErro != null))
                    return ExErro;

                // Example: in a return with Adiantado_Pendente 500.00 and Saldo_Adiantamento
                // 320.00, Valor starts at 320.00.
                Valor = Valor_Maximo;

                return null;
            }
            catch (Exception ex)
            {
                // Any failure, database errors included, is returned instead of thrown.
                return ex;
            }
        }

        /// <summary>
        /// Picks the procedure and the key parameter by Natureza. Gravar also uses it to re-read
        /// the title inside its transaction.
        /// </summary>
        private DataSet _Carregar_Dados(string sTitulo_Pkey)
        {
            Stored_Procedure objSP;

            if ((this.Natureza == eNatureza.Receber))
            {
                objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Adiantamento_Titulo_Receber_Carregar");
                objSP.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, sTitulo_Pkey);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Adiantamento_Titulo_Pagar_Carregar");
                objSP.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, sTitulo_Pkey);
            }

            myConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Gives Parceiro_ID only for receivables and empty otherwise; _Fornecedor_ID mirrors this
        /// for payables.
        /// </summary>
        private string _Cliente_ID()
        {
            if ((this.Natureza != eNatureza.Receber))
                return string.Empty;

            return Parceiro_ID;
        }

        private string _Fornecedor_ID()
        {
            if ((this.Natureza != eNatureza.Pagar))
                return string.Empty;

            return Parceiro_ID;
        }

        /// <summary>
        /// Wording used in error messages about the partner's credit account.
        /// </summary>
        private string _Texto_Conta()
        {
            if ((this.Natureza != eNatureza.Receber))
                return "conta de adiantamento do fornecedor";

            return "conta de crédito do cliente";
        }

        /// <summary>
        /// Returns null for a blank ID or when Carregar fails, so callers treat missing and unknown
        /// movements alike.
        /// </summary>
        private clsTipo_Movimento_Financeiro _Carregar_Tipo(string sID)
        {
            if (string.IsNullOrWhiteSpace(sID))
                return null;

            clsTipo_Movimento_Financeiro objTipo = new clsTipo_Movimento_Financeiro(this.mySessao, this.myConexao);
            objTipo.ID = sID;

            if (!(objTipo.Carregar()))
                return null;

            return objTipo;
        }

        /// <summary>
        /// Takes its inputs as arguments so Gravar can pass freshly read values. A concession is
        /// capped by the net value. A return is capped by the smaller of the pending amount and the
        /// balance. Negative results become 0. Example: pending 200.00 and balance 150.00 give
        /// 150.00, and a balance of -40.00 gives 0.
        /// </summary>
        private decimal _Valor_Maximo(decimal dValor_Liquido, decimal dAdiantado_Pendente, decimal dSaldo_Adiantamento)
        {
            if ((this.Operacao == eOperacao.Concessao))
            {
                if ((dValor_Liquido <= 0M))
                    return 0M;

                return dValor_Liquido;
            }

            decimal dValor_Maximo = Math.Min(dAdiantado_Pendente, dSaldo_Adiantamento);

            if ((dValor_Maximo <= 0M))
                return 0M;

            return dValor_Maximo;
        }

        /// <summary>
        /// Para cliente o saldo gravado tem o sinal invertido em relação ao valor de adiantamento exibido.
        /// </summary>
        private decimal _Saldo_Para_Exibicao(decimal dSaldo_Gravado)
        {
            // Example: for a client, a stored -250.00 becomes 250.00; a supplier's balance passes
            // through unchanged.
            if ((this.Natureza != eNatureza.Receber))
                return dSaldo_Gravado;

            return -dSaldo_Gravado;
        }

        /// <summary>
        /// Runs the full validation and discards the loaded objects, so it writes nothing and gives
        /// the same messages Gravar would give.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                clsTipo_Movimento_Financeiro objBaixa;
                clsTipo_Movimento_Financeiro objCredito;
                clsConta_Bancaria objConta_Bancaria;
                clsHistorico_Bancario objHistorico_Bancario;

                return this._Validar(out objBaixa, out objCredito, out objConta_Bancaria, out objHistorico_Bancario);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public Exception Gravar()
        {
            try
            {
                // Refuses a second recording on the same loaded instance and names the lot that
                // was already written.
                if ((this.Gravado))
                    return new MensagemInformativa_Exception(string.Format("Esta operação já foi gravada no lote {0}.", Lote));

                clsTipo_Movimento_Financeiro objBaixa;
                clsTipo_Movimento_Financeiro objCredito;
                clsConta_Bancaria objConta_Bancaria;
                clsHistorico_Bancario objHistorico_Bancario;

                // Validation runs before the transaction opens, and the objects it loads are
                // passed on to the movements.
                Exception ExErro = this._Validar(out objBaixa, out objCredito, out objConta_Bancaria, out objHistorico_Bancario);

                if ((ExErro != null))
                    return ExErro;

                // bTransacao records whether a transaction is open, so the catch rolls back only
                // after Begin succeeded and before Commit.
                int iLote = 0;
                bool bTransacao = false;

                try
                {
                    this.myConexao.Transacao_Begin();
                    bTransacao = true;

                    clsTitulo_Pagar objTitulo_Pagar = null;
                    clsTitulo_Receber objTitulo_Receber = null;
                    bool bCarregou;
                    clsTipo_Pagamento objTipo_Pagamento;

                    // The title is loaded again through its own class so the movements run on a
                    // current object; Tipo_Pagamento is taken only when that load succeeded.
                    if ((this.Natureza == eNatureza.Receber))
                    {
                        objTitulo_Receber = new clsTitulo_Receber(this.mySessao, this.myConexao);
                        objTitulo_Receber.Pkey = Titulo_Pkey;
                        bCarregou = objTitulo_Receber.Carregar();
                        objTipo_Pagamento = bCarregou ? objTitulo_Receber.Tipo_Pagamento : null;
                    }
                    else
                    {
                        objTitulo_Pagar = new clsTitulo_Pagar(this.mySessao, this.myConexao);
                        objTitulo_Pagar.Pkey = Titulo_Pkey;
                        bCarregou = objTitulo_Pagar.Carregar();
                        objTipo_Pagamento = bCarregou ? objTitulo_Pagar.Tipo_Pagamento : null;
                    }

                    if ((!(bCarregou)))
                        throw new MensagemInformativa_Exception(("O título " + (Documento + " não foi localizado. Pode ter sido excluído depois de a tela ser aberta.")));

                    clsConta_Bancaria objConta_Credito = new clsConta_Bancaria(this.mySessao, this.myConexao);

                    // A concession calls Abrir_Conta_Credito with Filial_ID, which _Validar
                    // requires when no account was known. A return needs an existing account.
                    if ((this.Operacao == global::BriveVan.Negocios.Financeiro.Credito.Adiantamento_Titulo.eOperacao.Concessao))
                    {
                        objConta_Credito.Abrir_Conta_Credito(this._Cliente_ID(), this._Fornecedor_ID(), this.Filial_ID);
                    }
                    else if (!(objConta_Credito.Carregar_Conta_Credito(this._Cliente_ID(), this._Fornecedor_ID())))
                    {
                        throw new CALTARIX.Exceptions.MensagemInformativa_Exception(this.Natureza == eNatureza.Receber
                            ? "O cliente não tem conta de crédito. Não há o que devolver."
                            : "O fornecedor não tem conta de adiantamento. Não há o que devolver.");
                    }

                    // The title and the balance are re-read inside the transaction and the maximum
                    // is recomputed, so any change made since the load is caught before writing.
                    DataRow objRow = this._Carregar_Dados(Titulo_Pkey).Tables[0].Rows[0];
                    decimal dValor_Maximo_Atual = this._Valor_Maximo(Convert.ToDecimal(objRow["Valor_Liquido"]), Convert.ToDecimal(objRow["Adiantado_Pendente"]), this._Saldo_Para_Exibicao(objConta_Credito.Pegar_Saldo_Compensado()));

                    if ((Valor > dValor_Maximo_Atual))
                        throw new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O título ou o saldo de adiantamento mudou depois de a tela ser aberta, e agora o valor vai até {0:N2}. Para resolver, feche a tela, abra de novo e informe um valor até {1:N2}.", dValor_Maximo_Atual, dValor_Maximo_Atual));

                    // This reconciliation check is repeated here because, in a concession, the
                    // credit account may only exist from this point on, and _Validar checked it
                    // only for a known account.
                    if ((!(objConta_Credito.Eh_Data_Permitida_Conciliacao(Data))))
                        throw new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("A {0} está conciliada até {1:dd/MM/yyyy} e não aceita lançamento nessa data ou antes. Informe uma data posterior.", this._Texto_Conta(), objConta_Credito.Data_Conciliacao));

                    // One lot number covers both movements and becomes Lote after the commit.
                    iLote = clsMovimento_Financeiro_Lote.Pegar_Proximo(this.myConexao);

                    // The history is built once and used for both movements.
                    string sHistorico = this._Montar_Historico_Extrato();
                    clsMovimento_Bancario_Importacao objImportacao = null;

                    // The import record is saved before the movements so both can refer to it; it
                    // keeps the signed statement value and the chosen bank account.
                    if (Vem_Do_Extrato)
                    {
                        objImportacao = new clsMovimento_Bancario_Importacao(this.mySessao, this.myConexao);
                        objImportacao.Acao_Importacao = global::BriveVan.Objetos.clsMovimento_Bancario_Importacao.eAcao_Importacao.Gerar_Vincular_Concessao_Credito;
                        objImportacao.Conta_Bancaria = objConta_Bancaria;
                        objImportacao.Data_Extrato = myExtrato_Data;
                        objImportacao.Documento = myExtrato_Documento;
                        objImportacao.Historico = myExtrato_Historico;
                        objImportacao.Valor = myExtrato_Valor;
                        objImportacao.ID_Registro = myExtrato_ID_Registro;

                        objImportacao.Salvar();
                    }

                    // First movement: the settlement movement on the bank account, carrying
                    // Observacoes.
                    this._Movimentar(objTitulo_Pagar, objTitulo_Receber, objBaixa, Observacoes, objConta_Bancaria, objHistorico_Bancario, sHistorico, objTipo_Pagamento, iLote, objImportacao);

                    // Only in a concession, and between the two movements, the title object's
                    // Abater_Emissao_Adiantamento is called with Valor.
                    if ((this.Operacao == global::BriveVan.Negocios.Financeiro.Credito.Adiantamento_Titulo.eOperacao.Concessao))
                    {
                        if ((objTitulo_Receber != null))
                            objTitulo_Receber.Abater_Emissao_Adiantamento(Valor);
                        else
                            objTitulo_Pagar.Abater_Emissao_Adiantamento(Valor);
                    }

                    // Second movement: the credit or credit reversal movement on the partner's
                    // credit account, with the history text also used as its observations.
                    this._Movimentar(objTitulo_Pagar, objTitulo_Receber, objCredito, sHistorico, objConta_Credito, objHistorico_Bancario, sHistorico, objTipo_Pagamento, iLote, objImportacao);

                    // The flag is cleared right after the commit so a later exception does not try
                    // to roll back committed work.
                    this.myConexao.Transacao_Commit(false);
                    bTransacao = false;

                    this.Conta_Adiantamento_ID = objConta_Credito.ID;

                    if ((objImportacao != null))
                        this.Importacao_ID = objImportacao.ID;
                }
                catch
                {
                    // Any failure rolls back and is rethrown; the outer catch turns it into the
                    // returned error, leaving Lote and Gravado unchanged.
                    if ((bTransacao))
                        this.myConexao.Transacao_Rollback();

                    throw;
                }

                // Set only after a commit, so Gravado never reports a rolled-back operation.
                this.Lote = iLote;
                this.Gravado = true;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Sends the movement to whichever title object is not null, using Data as both the
        /// movement date and the bank date. The payable call takes one extra trailing null
        /// argument.
        /// </summary>
        private void _Movimentar(clsTitulo_Pagar objTitulo_Pagar, clsTitulo_Receber objTitulo_Receber, clsTipo_Movimento_Financeiro objMovimento, string sObservacoes, clsConta_Bancaria objConta, clsHistorico_Bancario objHistorico_Bancario, string sHistorico, clsTipo_Pagamento objTipo_Pagamento, int iLote, clsMovimento_Bancario_Importacao objImportacao)
        {
            if ((objTitulo_Receber != null))
            {
                objTitulo_Receber.Movimentar(
                    objMovimento,
                    Data,
                    Valor,
                    sObservacoes,
                    objConta,
                    Data,
                    objHistorico_Bancario,
                    sHistorico,
                    Documento,
                    objTipo_Pagamento,
                    true,
                    true,
                    objImportacao,
                    iLote,
                    string.Empty);

                return;
            }

            objTitulo_Pagar.Movimentar(
                objMovimento,
                Data,
                Valor,
                sObservacoes,
                objConta,
                Data,
                objHistorico_Bancario,
                sHistorico,
                Documento,
                objTipo_Pagamento,
                true,
                true,
                objImportacao,
                iLote,
                string.Empty,
                null);
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure is returned. Each out object stays
        /// null unless its step has been reached, so callers use them only when the result is null.
        /// </summary>
        private Exception _Validar(out clsTipo_Movimento_Financeiro objBaixa, out clsTipo_Movimento_Financeiro objCredito, out clsConta_Bancaria objConta_Bancaria, out clsHistorico_Bancario objHistorico_Bancario)
        {
            objBaixa = null;
            objCredito = null;
            objConta_Bancaria = null;
            objHistorico_Bancario = null;

            if ((this.myConexao == null) || (this.myConexao.Estado_Conexao != ConnectionState.Open))
                return new MensagemInformativa_Exception("Não há conexão aberta para o adiantamento.");

            if (string.IsNullOrWhiteSpace(Titulo_Pkey))
                return new MensagemInformativa_Exception("Não existe nenhum título carregado.");

            // The date is compared by its date part and the value by the statement's absolute
            // value. Example: a -150.00 line requires Valor 150.00 on the same account.
            if (Vem_Do_Extrato && ((Conta_Bancaria_ID != myExtrato_Conta_Bancaria_ID) || (Data.Date != myExtrato_Data) || (Valor != Math.Abs(myExtrato_Valor))))
                return new MensagemInformativa_Exception("Na importação de extrato a conta bancária, a data e o valor são os do lançamento e não podem ser alterados.");

            Exception ExErro = this._Validar_Cadastro_Movimentos();

            if ((ExErro != null))
                return ExErro;

            // A settlement movement must be chosen and must be one of the candidates offered at
            // load.
            if (string.IsNullOrWhiteSpace(Movimento_Baixa_ID))
                return new MensagemInformativa_Exception("Informe o movimento financeiro.");

            if (!(this.Movimentos_Baixa.Exists(x => x.Key == Movimento_Baixa_ID)))
                return new MensagemInformativa_Exception("O movimento financeiro informado não serve para esta operação.");

            objBaixa = this._Carregar_Tipo(Movimento_Baixa_ID);
            // No null check is needed here, because _Validar_Cadastro_Movimentos has just
            // confirmed that the matching credit movement loads.
            objCredito = this._Carregar_Tipo(((this.Operacao == eOperacao.Concessao)) ? myMovimento_Credito_ID : myMovimento_Credito_Estorno_ID);

            Exception ExErroBaixa = this._Validar_Movimento_Baixa(objBaixa);

            if ((ExErroBaixa != null))
                return ExErroBaixa;

            if (Valor <= 0M)
                return new MensagemInformativa_Exception("O valor deve ser maior que zero.");

            // The message names the cap that was exceeded. In a concession that is the net value.
            // In a return it is the title's pending amount when Valor is above it, and the
            // partner's balance otherwise.
            if ((Valor > Valor_Maximo))
            {
                if (Operacao == eOperacao.Concessao)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O valor ({0:N2}) passa do valor líquido do título ({1:N2}). Informe até {2:N2}.", Valor, Valor_Liquido, Valor_Maximo));
                }

                if ((Valor > Adiantado_Pendente))
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O valor ({0:N2}) passa do que este título adiantou e ainda não foi devolvido ({1:N2}). Informe até {2:N2}.", Valor, Adiantado_Pendente, Valor_Maximo));
                }

                // O valor cabe no que o título adiantou e ainda não devolveu, porém passa do saldo de adiantamento.
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(this.Natureza == eNatureza.Receber
                    ? string.Format("O valor ({0:N2}) passa do saldo de crédito do cliente ({1:N2}): parte do que foi adiantado já foi usada para receber outros títulos. Informe até {2:N2}, ou desfaça antes esses recebimentos.", Valor, Saldo_Adiantamento, Valor_Maximo)
                    : string.Format("O valor ({0:N2}) passa do saldo de adiantamento do fornecedor ({1:N2}): parte do que foi adiantado já pagou outros títulos. Informe até {2:N2}, ou desfaça antes esses pagamentos.", Valor, Saldo_Adiantamento, Valor_Maximo));
            }

            // DateTime.MinValue means the date was not informed.
            if (Data == DateTime.MinValue)
                return new MensagemInformativa_Exception("Informe a data.");

            // The future-date check uses the database server's date, not the local clock, and
            // compares date parts only.
            DateTime dData_Servidor = myConexao.Pegar_Data_Servidor().Date;

            if (Data.Date > dData_Servidor)
                return new MensagemInformativa_Exception(string.Format("A data não pode ser futura ({0:dd/MM/yyyy}), porque os lançamentos saem compensados. Informe uma data até {1:dd/MM/yyyy}.", Data, dData_Servidor));

            // The result of Carregar is not checked here; _Texto_Periodo then explains the case
            // where the period is not registered.
            clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(this.mySessao, this.myConexao);
            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();

            if (!(objPeriodo.Eh_Data_Permitida(Data)))
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(("A data (" + (Data.ToString("dd/MM/yyyy") + (") está fora do período financeiro permitido. " + _Texto_Periodo(objPeriodo)))));

            // With a known credit account, its reconciliation date is checked if it loads. Without
            // one, Filial_ID is required, since Gravar will open the account.
            if ((this.Conta_Adiantamento_ID >= 0))
            {
                clsConta_Bancaria objConta_Adiantamento = new clsConta_Bancaria(this.mySessao, this.myConexao);
                objConta_Adiantamento.ID = this.Conta_Adiantamento_ID;

                if ((objConta_Adiantamento.Carregar()) && (!(objConta_Adiantamento.Eh_Data_Permitida_Conciliacao(Data))))
                    return new MensagemInformativa_Exception(string.Format("A {0} está conciliada até {1:dd/MM/yyyy} e não aceita lançamento nessa data ou antes. Informe uma data posterior.", this._Texto_Conta(), objConta_Adiantamento.Data_Conciliacao));
            }
            else if (string.IsNullOrWhiteSpace(Filial_ID))
                return new MensagemInformativa_Exception("Não foi possível identificar a filial atual para abrir a " + this._Texto_Conta() + ".");

            if (Conta_Bancaria_ID < 0)
                return new MensagemInformativa_Exception("Informe a conta bancária.");

            objConta_Bancaria = new clsConta_Bancaria(this.mySessao, this.myConexao);
            objConta_Bancaria.ID = Conta_Bancaria_ID;

            if (!(objConta_Bancaria.Carregar()))
                return new MensagemInformativa_Exception("A conta bancária informada não foi localizada.");

            // Only an ordinary bank account is accepted here; an account tied to a client or a
            // supplier is refused.
            if (((objConta_Bancaria.Cliente != null)) || ((objConta_Bancaria.Fornecedor != null)))
                return new MensagemInformativa_Exception("Escolha uma conta corrente. A conta informada é conta de adiantamento de cliente ou fornecedor.");

            if (!(objConta_Bancaria.Eh_Data_Permitida_Conciliacao(Data)))
                return new MensagemInformativa_Exception(string.Format("A conta bancária está conciliada até {0:dd/MM/yyyy} e não aceita movimento nessa data ou antes. Informe uma data posterior.", objConta_Bancaria.Data_Conciliacao));

            // Accounts limited to cheques are refused, because no cheque can be chosen here.
            if ((objConta_Bancaria.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Apenas_Cheque))
                return new MensagemInformativa_Exception("Esta conta bancária aceita apenas movimentos com cheque, e a seleção de cheques ainda não está disponível no adiantamento. Escolha outra conta.");

            if (string.IsNullOrWhiteSpace(Historico_Bancario_ID))
                return new MensagemInformativa_Exception("Informe o histórico bancário.");

            objHistorico_Bancario = new clsHistorico_Bancario(this.mySessao, this.myConexao);
            objHistorico_Bancario.ID = Historico_Bancario_ID;

            if (!(objHistorico_Bancario.Carregar()))
                return new MensagemInformativa_Exception("O histórico bancário informado não foi localizado.");

            // Historico_Texto is the template that _Montar_Historico_Extrato resolves into the
            // final history.
            if (string.IsNullOrWhiteSpace(Historico_Texto))
                return new MensagemInformativa_Exception("Informe o histórico do extrato.");

            return null;
        }

        /// <summary>
        /// Checks that the credit movement used by the operation exists and has the right effect on
        /// net value: adding for a concession, subtracting for a return.
        /// </summary>
        private Exception _Validar_Cadastro_Movimentos()
        {
            if ((this.Operacao == eOperacao.Concessao))
            {
                clsTipo_Movimento_Financeiro objCredito_Parametro = this._Carregar_Tipo(myMovimento_Credito_ID);

                if ((objCredito_Parametro == null))
                    return new MensagemInformativa_Exception("Para conceder adiantamento é preciso um movimento financeiro de concessão de crédito cadastrado e ativo. Confira o cadastro de movimentos financeiros.");

                if (objCredito_Parametro.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Soma)
                    return new MensagemInformativa_Exception("O movimento de concessão de crédito " + objCredito_Parametro.Nome + " precisa somar ao valor líquido do título. Confira o cadastro de movimentos financeiros.");
            }
            else
            {
                clsTipo_Movimento_Financeiro objCredito_Estorno_Parametro = this._Carregar_Tipo(myMovimento_Credito_Estorno_ID);

                if ((objCredito_Estorno_Parametro == null))
                    return new MensagemInformativa_Exception("Para devolver adiantamento é preciso um movimento financeiro de estorno de concessão de crédito cadastrado e ativo. Confira o cadastro de movimentos financeiros.");

                // Sem isso a devolução reabriria o título.
                if (objCredito_Estorno_Parametro.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Subtrai)
                    return new MensagemInformativa_Exception("O movimento de estorno de crédito " + objCredito_Estorno_Parametro.Nome + " ainda não subtrai do valor líquido do título, e a devolução reabriria o título. A atualização do sistema que corrige esse cadastro precisa ser aplicada antes.");
            }

            return null;
        }

        /// <summary>
        /// The settlement movement must generate a bank movement and not be a credit movement. For
        /// a concession it must settle the title and subtract from net value without being a
        /// reversal. For a return it must be a reversal that adds to net value, the opposite of the
        /// credit movement's effect in each case.
        /// </summary>
        private Exception _Validar_Movimento_Baixa(clsTipo_Movimento_Financeiro objBaixa)
        {
            if ((objBaixa == null))
                return new MensagemInformativa_Exception("O movimento financeiro informado não foi localizado.");

            // A baixa precisa gerar o movimento bancário.
            if ((objBaixa.Movimento_Credito) || (!(objBaixa.Movimento_Gera_Banco)))
                return new MensagemInformativa_Exception("O movimento " + objBaixa.Nome + " precisa gerar movimento bancário e não pode ser de crédito.");

            if (this.Operacao == eOperacao.Concessao)
            {
                if ((objBaixa.Movimento_Estorno) || (!(objBaixa.Movimento_Quitacao)) || (objBaixa.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Subtrai))
                    return new MensagemInformativa_Exception("O movimento padrão de baixa com banco (" + objBaixa.Nome + ") precisa ser de quitação e tirar do valor líquido. Confira os Parâmetros do Sistema > Financeiro > Movimentos Padrões.");
            }
            else if ((!(objBaixa.Movimento_Estorno)) || (objBaixa.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Soma))
            {
                return new MensagemInformativa_Exception("O movimento " + objBaixa.Nome + " precisa ser de estorno e somar ao valor líquido do título.");
            }

            return null;
        }

        /// <summary>
        /// Explains an out-of-period date: it asks for the period to be registered when none
        /// loaded, and otherwise shows its first and last dates.
        /// </summary>
        private static string _Texto_Periodo(clsPeriodo_Permitido objPeriodo)
        {
            if (!(objPeriodo.Carregado))
                return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";

            return string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objPeriodo.Data_Inicial, objPeriodo.Data_Final);
        }

        /// <summary>
        /// Resolves the template with the title's fields and Data. Example: a 300-character result
        /// keeps only its first 255 characters.
        /// </summary>
        private string _Montar_Historico_Extrato()
        {
            string sHistorico = Historico_Financeiro.Resolver(Historico_Texto, Documento, myDescricao, myRazao_Social, myCodigo_Ano, Data);

            if (sHistorico.Length > cntTamanho_Historico_Extrato)
                sHistorico = sHistorico.Substring(0, cntTamanho_Historico_Extrato);

            return sHistorico;
        }
    }
}
