/*
 * Turns an open payable or receivable title into an advance credited to its partner (concession),
 * or returns part of such an advance (devolution). The caller first runs Carregar_Titulo_Pagar or
 * Carregar_Titulo_Receber. That loads the title, the credit movement configuration and the
 * partner's credit account, picks the settlement movements allowed and proposes the largest value.
 * The caller then fills the public settable fields (date, value, bank account, histories, branch)
 * and may call Validar to check them without writing. Gravar repeats that validation, re-reads the
 * title and balance inside a transaction, and posts a bank movement and a credit account movement
 * under one batch number. Errors are returned as Exception objects, never thrown to the caller,
 * and Gravado blocks a second recording until the title is loaded again.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Negocios.Financeiro.Credito
{
    public class Adiantamento_Titulo : BriveVan.Objetos.ClasseBaseConexao
    {
        /// <summary>
        /// Upper bound for the statement history text; _Montar_Historico_Extrato cuts the resolved
        /// history to this many characters.
        /// </summary>
        public const int cntTamanho_Historico_Extrato = 255;

        /// <summary>
        /// System parameter name whose value is the ID of the default bank settlement movement,
        /// read only when loading a concession.
        /// </summary>
        private const string cntParametro_Movimento_Baixa = "FINA_MOFI_BAIXA_BANCO";

        /// <summary>
        /// Default Observacoes for the bank movement, chosen by operation during loading; the
        /// caller may overwrite Observacoes afterwards.
        /// </summary>
        private const string cntObservacoes_Concessao = "BAIXA POR CONCESSÃO DE CRÉDITO";
        private const string cntObservacoes_Devolucao = "ESTORNO DE CONCESSÃO DE CRÉDITO";

        /// <summary>
        /// Chooses the loading stored procedure, whether Cliente_ID or Fornecedor_ID becomes
        /// Parceiro_ID, and the sign used to display the credit account balance.
        /// </summary>
        public enum eNatureza
        {
            Pagar,
            Receber
        }

        /// <summary>
        /// Concession moves the title's open net value into the partner's credit account;
        /// devolution moves part of it back from that account to the title.
        /// </summary>
        public enum eOperacao
        {
            Concessao,
            Devolucao
        }

        public eNatureza Natureza { get; private set; } = eNatureza.Pagar;

        public eOperacao Operacao { get; private set; } = eOperacao.Concessao;

        public string Titulo_Pkey { get; private set; } = string.Empty;

        public string Documento { get; private set; } = string.Empty;

        public string Parceiro { get; private set; } = string.Empty;

        public string Parceiro_ID { get; private set; } = string.Empty;

        public DateTime Vencimento { get; private set; } = DateTime.MinValue;

        public decimal Valor_Emissao { get; private set; } = 0;

        public decimal Valor_Liquido { get; private set; } = 0;

        /// <summary>
        /// Amount this title advanced that has not yet been returned; it caps the value of a
        /// devolution together with Saldo_Adiantamento.
        /// </summary>
        public decimal Adiantado_Pendente { get; private set; } = 0;

        /// <summary>
        /// int.MinValue means the partner had no credit account at load time; _Validar then demands
        /// Filial_ID, because a concession opens the account in Gravar.
        /// </summary>
        public int Conta_Adiantamento_ID { get; private set; } = int.MinValue;

        /// <summary>
        /// Compensated balance of the partner's credit account, already sign-adjusted by
        /// _Saldo_Para_Exibicao so that a positive value means credit is available.
        /// </summary>
        public decimal Saldo_Adiantamento { get; private set; } = 0;

        /// <summary>
        /// Pairs of movement ID and name offered to the screen; _Validar rejects any
        /// Movimento_Baixa_ID whose key is not in this list.
        /// </summary>
        public List<KeyValuePair<string, string>> Movimentos_Baixa { get; private set; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// The settable properties from here on are filled by the caller between loading and
        /// Validar/Gravar; MinValue and empty strings mean not informed and are rejected by
        /// _Validar.
        /// </summary>
        public string Movimento_Baixa_ID { get; set; } = string.Empty;

        public DateTime Data { get; set; } = DateTime.MinValue;

        public decimal Valor { get; set; } = 0;

        public string Observacoes { get; set; } = string.Empty;

        public int Conta_Bancaria_ID { get; set; } = int.MinValue;

        public string Historico_Bancario_ID { get; set; } = string.Empty;

        public string Historico_Texto { get; set; } = string.Empty;

        public string Filial_ID { get; set; } = string.Empty;

        /// <summary>
        /// Both stay at 0/false until a commit succeeds and are reset on every load.
        /// </summary>
        public int Lote { get; private set; } = 0;

        public bool Gravado { get; private set; } = false;

        /// <summary>
        /// Title data kept only to feed the history resolver in _Montar_Historico_Extrato.
        /// </summary>
        private string myDescricao = string.Empty;

        private string myRazao_Social = string.Empty;

        private string myCodigo_Ano = string.Empty;

        /// <summary>
        /// Movement type IDs from the configuration row; the concession uses the first and the
        /// devolution the second, as the movement on the credit account.
        /// </summary>
        private string myMovimento_Credito_ID = string.Empty;
        private string myMovimento_Credito_Estorno_ID = string.Empty;

        /// <summary>
        /// For example, a concession on a title with net value 500 allows 500; a devolution with
        /// 300 pending and balance 120 allows 120.
        /// </summary>
        public decimal Valor_Maximo
        {
            get
            {
                return _Valor_Maximo(Valor_Liquido, Adiantado_Pendente, Saldo_Adiantamento);
            }
        }

        /// <summary>
        /// Balance preview after the operation: with balance 120, a devolution of 100 leaves 20,
        /// and a concession of 100 would give 220.
        /// </summary>
        public decimal Saldo_Adiantamento_Final
        {
            get
            {
                return Operacao == eOperacao.Concessao
                    ? Saldo_Adiantamento + Valor
                    : Saldo_Adiantamento - Valor;
            }
        }

        public Adiantamento_Titulo(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
        {
        }

        public Adiantamento_Titulo(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Adiantamento_Titulo(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #region Carregamento

        /// <summary>
        /// Returns null on success; otherwise the exception describes why the title cannot be used
        /// for the chosen operation.
        /// </summary>
        public Exception Carregar_Titulo_Pagar(string sTitulo_Pkey, eOperacao Operacao)
        {
            return _Carregar_Titulo(sTitulo_Pkey, Operacao, eNatureza.Pagar);
        }

        public Exception Carregar_Titulo_Receber(string sTitulo_Pkey, eOperacao Operacao)
        {
            return _Carregar_Titulo(sTitulo_Pkey, Operacao, eNatureza.Receber);
        }

        /// <summary>
        /// Validation failures are returned early in a fixed order: missing key, title not found,
        /// default movement, net value, devolution limits, movement registration. Fields assigned
        /// before the failing check keep their new values.
        /// </summary>
        private Exception _Carregar_Titulo(string sTitulo_Pkey, eOperacao Operacao, eNatureza Natureza)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(sTitulo_Pkey))
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não existe nenhum título marcado.");

                // Natureza must be set before _Carregar_Dados, which reads the field to choose the
                // stored procedure and the key parameter.
                this.Natureza = Natureza;
                this.Operacao = Operacao;

                //sempre recarrega do zero
                Gravado = false;
                Lote = 0;

                // Table 0 holds the title row, table 1 the movements offered for devolution, and
                // table 2 the configuration row with the credit movement IDs.
                DataSet vDS = _Carregar_Dados(sTitulo_Pkey);

                if (vDS.Tables[0].Rows.Count == 0)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O título marcado não foi localizado.");

                DataRow vTitulo = vDS.Tables[0].Rows[0];

                Titulo_Pkey = vTitulo["Titulo_Pkey"].ToString();
                Documento = vTitulo["Documento"].ToString();
                Parceiro = vTitulo["Parceiro"].ToString();
                // Only the column matching the nature is used; _Cliente_ID and _Fornecedor_ID
                // later pass it on as one side, leaving the other side empty.
                Parceiro_ID = (this.Natureza == eNatureza.Receber ? vTitulo["Cliente_ID"] : vTitulo["Fornecedor_ID"]).ToString();

                Vencimento = Convert.ToDateTime(vTitulo["Vencimento"]);
                Valor_Emissao = Convert.ToDecimal(vTitulo["Valor_Emissao"]);
                Valor_Liquido = Convert.ToDecimal(vTitulo["Valor_Liquido"]);
                Adiantado_Pendente = Convert.ToDecimal(vTitulo["Adiantado_Pendente"]);

                myDescricao = vTitulo["Descricao"].ToString();
                myRazao_Social = vTitulo["Razao_Social"].ToString();
                myCodigo_Ano = vTitulo["Codigo_Ano"].ToString();

                DataRow vConfiguracao = vDS.Tables[2].Rows[0];

                // DBNull becomes an empty string, which makes _Carregar_Tipo return null and
                // _Validar_Cadastro_Movimentos report the missing registration.
                myMovimento_Credito_ID = vConfiguracao["Movimento_Credito_ID"] == DBNull.Value ? string.Empty : vConfiguracao["Movimento_Credito_ID"].ToString();
                myMovimento_Credito_Estorno_ID = vConfiguracao["Movimento_Credito_Estorno_ID"] == DBNull.Value ? string.Empty : vConfiguracao["Movimento_Credito_Estorno_ID"].ToString();

                //conta de crédito/adiantamento
                Conta_Adiantamento_ID = int.MinValue;
                // Resetting here lets a partner without a credit account keep MinValue and zero,
                // instead of values left from an earlier load.
                Saldo_Adiantamento = decimal.Zero;

                BriveVan.Objetos.clsConta_Bancaria objConta_Credito = new BriveVan.Objetos.clsConta_Bancaria(mySessao, myConexao);

                // Looks up the account by client or supplier, only one of them being non-empty;
                // when none exists both fields stay reset.
                if (objConta_Credito.Carregar_Conta_Credito(_Cliente_ID(), _Fornecedor_ID()))
                {
                    Conta_Adiantamento_ID = objConta_Credito.ID;
                    Saldo_Adiantamento = _Saldo_Para_Exibicao(objConta_Credito.Pegar_Saldo_Compensado());
                }

                //movimentos disponíveis
                Movimentos_Baixa = new List<KeyValuePair<string, string>>();

                if (this.Operacao == eOperacao.Concessao)
                {
                    // The parameter value is trimmed, so a value made only of spaces counts as not
                    // configured.
                    string sMovimento_Padrao_ID = BriveVan.Objetos.clsParametro.Pegar(myConexao, cntParametro_Movimento_Baixa, "").Valor.Trim();

                    if (sMovimento_Padrao_ID.Length == 0)
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("O movimento padrão de baixa com banco não está configurado. Informe-o em Parâmetros do Sistema > Financeiro > Movimentos Padrões.");

                    BriveVan.Objetos.clsTipo_Movimento_Financeiro objMovimento_Padrao = _Carregar_Tipo(sMovimento_Padrao_ID);

                    if (objMovimento_Padrao == null)
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("O movimento padrão de baixa com banco dos Parâmetros do Sistema não foi localizado.");

                    Movimentos_Baixa.Add(new KeyValuePair<string, string>(objMovimento_Padrao.ID, objMovimento_Padrao.Nome));

                    // The concession offers only the default movement, so it is also preselected.
                    Movimento_Baixa_ID = objMovimento_Padrao.ID;
                    Observacoes = cntObservacoes_Concessao;
                }
                else
                {
                    // Devolution offers every movement row returned for the title, and the user
                    // chooses among them.
                    foreach (DataRow vMovimento in vDS.Tables[1].Rows)
                        Movimentos_Baixa.Add(new KeyValuePair<string, string>(vMovimento["Movimento_ID"].ToString(), vMovimento["Movimento"].ToString()));

                    // A single option is preselected; with two or more the ID stays empty and
                    // _Validar asks for a movement.
                    Movimento_Baixa_ID = Movimentos_Baixa.Count == 1 ? Movimentos_Baixa[0].Key : string.Empty;
                    Observacoes = cntObservacoes_Devolucao;
                }

                // This check runs after the movement list is built, so an empty title still
                // reports configuration problems first.
                if (this.Operacao == eOperacao.Concessao && Valor_Liquido <= decimal.Zero)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O título " + Documento + " não tem valor líquido em aberto e não pode virar adiantamento.");

                if (this.Operacao == eOperacao.Devolucao)
                {
                    if (Adiantado_Pendente <= decimal.Zero)
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("O título " + Documento + " não tem adiantamento a devolver.");

                    // A positive pending amount with no balance means the advance was already used
                    // to settle other titles of the same partner.
                    if (Saldo_Adiantamento <= decimal.Zero)
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception(this.Natureza == eNatureza.Receber
                            ? string.Format("O cliente não tem saldo de crédito. O que este título adiantou ({0:N2}) já foi usado para receber outros títulos. Para devolver, desfaça antes esses recebimentos.", Adiantado_Pendente)
                            : string.Format("O fornecedor não tem saldo de adiantamento. O que este título adiantou ({0:N2}) já foi usado para pagar outros títulos. Para devolver, desfaça antes esses pagamentos.", Adiantado_Pendente));

                    if (Movimentos_Baixa.Count == 0)
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não há movimento financeiro de estorno de baixa com banco cadastrado. Cadastre um para registrar a devolução do adiantamento.");
                }

                // Also checked at load, so missing registrations show up before the user fills in
                // the screen.
                Exception Erro_Cadastro = _Validar_Cadastro_Movimentos();

                if (Erro_Cadastro != null)
                    return Erro_Cadastro;

                // Proposes the largest allowed amount; for example, a concession on a title with
                // net 500 starts with Valor = 500.
                Valor = Valor_Maximo;

                return null;
            }
            catch (Exception ex)
            {
                // Any unexpected exception is returned like the informative ones, so callers only
                // need to test for null.
                return ex;
            }
        }

        /// <summary>
        /// Returns the procedure's DataSet for the current Natureza; Gravar calls it again inside
        /// the transaction to read fresh title values.
        /// </summary>
        private DataSet _Carregar_Dados(string sTitulo_Pkey)
        {
            CALTARIX.Stored_Procedure objStored;

            if (Natureza == eNatureza.Receber)
            {
                objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Adiantamento_Titulo_Receber_Carregar");
                objStored.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, sTitulo_Pkey, false);
            }
            else
            {
                objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Adiantamento_Titulo_Pagar_Carregar");
                objStored.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, sTitulo_Pkey, false);
            }

            myConexao.Carregar_Stored_Procedure(objStored);

            return objStored.Retorno_DataSet;
        }

        /// <summary>
        /// Returns Parceiro_ID only for receivables, otherwise empty; _Fornecedor_ID is its mirror
        /// for payables.
        /// </summary>
        private string _Cliente_ID()
        {
            return Natureza == eNatureza.Receber ? Parceiro_ID : string.Empty;
        }

        private string _Fornecedor_ID()
        {
            return Natureza == eNatureza.Pagar ? Parceiro_ID : string.Empty;
        }

        private string _Texto_Conta()
        {
            return Natureza == eNatureza.Receber
                ? "conta de crédito do cliente"
                : "conta de adiantamento do fornecedor";
        }

        /// <summary>
        /// Returns null for a blank ID or when the movement type cannot be loaded, which callers
        /// treat as not registered.
        /// </summary>
        private BriveVan.Objetos.clsTipo_Movimento_Financeiro _Carregar_Tipo(string sID)
        {
            if (string.IsNullOrWhiteSpace(sID))
                return null;

            BriveVan.Objetos.clsTipo_Movimento_Financeiro objTipo = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(mySessao, myConexao);

            objTipo.ID = sID;

            return objTipo.Carregar() ? objTipo : null;
        }

        /// <summary>
        /// Takes its inputs as parameters so Gravar can pass values re-read in the transaction.
        /// Negative results become zero: with 300 pending and a balance of -50, the minimum is -50
        /// and the maximum is 0.
        /// </summary>
        private decimal _Valor_Maximo(decimal dValor_Liquido, decimal dAdiantado_Pendente, decimal dSaldo_Adiantamento)
        {
            if (Operacao == eOperacao.Concessao)
                return dValor_Liquido > decimal.Zero ? dValor_Liquido : decimal.Zero;

            decimal dMaximo = Math.Min(dAdiantado_Pendente, dSaldo_Adiantamento);

            return dMaximo > decimal.Zero ? dMaximo : decimal.Zero;
        }

        //no contas a receber o saldo gravado da conta sai com o sinal invertido,
        //no contas a pagar sai no sinal gravado
        private decimal _Saldo_Para_Exibicao(decimal dSaldo_Gravado)
        {
            // For a receivable, a stored balance of -120 is shown as 120 available credit;
            // payables keep the stored sign.
            return Natureza == eNatureza.Receber ? -dSaldo_Gravado : dSaldo_Gravado;
        }

        #endregion

        #region Gravação

        //valida tudo sem gravar nada, para a tela conferir antes de gravar
        public Exception Validar()
        {
            // The objects loaded by _Validar are discarded here; only the first validation error,
            // or null, reaches the caller.
            try
            {
                BriveVan.Objetos.clsTipo_Movimento_Financeiro objBaixa;
                BriveVan.Objetos.clsTipo_Movimento_Financeiro objCredito;
                BriveVan.Objetos.clsConta_Bancaria objConta_Bancaria;
                BriveVan.Objetos.clsHistorico_Bancario objHistorico_Bancario;

                return _Validar(out objBaixa, out objCredito, out objConta_Bancaria, out objHistorico_Bancario);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Order: refuse a second recording, validate and load the needed objects, then write
        /// everything in one transaction and set Lote and Gravado only after the commit.
        /// </summary>
        public Exception Gravar()
        {
            try
            {
                // Prevents posting the same advance twice from the same loaded state; a new load
                // clears Gravado.
                if (Gravado)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("Esta operação já foi gravada no lote {0}.", Lote));

                BriveVan.Objetos.clsTipo_Movimento_Financeiro objBaixa;
                BriveVan.Objetos.clsTipo_Movimento_Financeiro objCredito;
                BriveVan.Objetos.clsConta_Bancaria objConta_Bancaria;
                BriveVan.Objetos.clsHistorico_Bancario objHistorico_Bancario;

                Exception Erro_Valida = _Validar(out objBaixa, out objCredito, out objConta_Bancaria, out objHistorico_Bancario);

                if (Erro_Valida != null)
                    return Erro_Valida;

                int iLote = 0;
                // True only between a successful begin and the commit, so the catch rolls back
                // only a transaction that is still open.
                bool bTransacao_Aberta = false;

                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao_Aberta = true;

                    //título de pagar ou de receber, conforme a natureza
                    BriveVan.Objetos.clsTitulo_Pagar objTitulo_Pagar = null;
                    BriveVan.Objetos.clsTitulo_Receber objTitulo_Receber = null;

                    bool bTitulo_Carregado;

                    BriveVan.Objetos.clsTipo_Pagamento objTipo_Pagamento;

                    // The title object is reloaded inside the transaction because it carries out
                    // the movements and, in a concession, the abatement.
                    if (Natureza == eNatureza.Receber)
                    {
                        objTitulo_Receber = new BriveVan.Objetos.clsTitulo_Receber(mySessao, myConexao);
                        objTitulo_Receber.Pkey = Titulo_Pkey;

                        bTitulo_Carregado = objTitulo_Receber.Carregar();

                        // The title's payment type is passed to both movements of the batch.
                        objTipo_Pagamento = bTitulo_Carregado ? objTitulo_Receber.Tipo_Pagamento : null;
                    }
                    else
                    {
                        objTitulo_Pagar = new BriveVan.Objetos.clsTitulo_Pagar(mySessao, myConexao);
                        objTitulo_Pagar.Pkey = Titulo_Pkey;

                        bTitulo_Carregado = objTitulo_Pagar.Carregar();

                        objTipo_Pagamento = bTitulo_Carregado ? objTitulo_Pagar.Tipo_Pagamento : null;
                    }

                    if (!bTitulo_Carregado)
                        throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O título " + Documento + " não foi localizado. Pode ter sido excluído depois de a tela ser aberta.");

                    //conta de crédito/adiantamento: abre na concessão, já existente na devolução
                    BriveVan.Objetos.clsConta_Bancaria objConta_Credito = new BriveVan.Objetos.clsConta_Bancaria(mySessao, myConexao);

                    // Every concession calls Abrir_Conta_Credito with the branch, whether or not
                    // an account was found at load; a devolution requires an existing account.
                    if (Operacao == eOperacao.Concessao)
                    {
                        objConta_Credito.Abrir_Conta_Credito(_Cliente_ID(), _Fornecedor_ID(), Filial_ID);
                    }
                    else if (!objConta_Credito.Carregar_Conta_Credito(_Cliente_ID(), _Fornecedor_ID()))
                    {
                        throw new CALTARIX.Exceptions.MensagemInformativa_Exception(Natureza == eNatureza.Receber
                            ? "O cliente não tem conta de crédito. Não há o que devolver."
                            : "O fornecedor não tem conta de adiantamento. Não há o que devolver.");
                    }

                    //o máximo é remontado dentro da transação
                    DataRow vTitulo_Atual = _Carregar_Dados(Titulo_Pkey).Tables[0].Rows[0];

                    // Protects against changes made since loading: if the screen saw a balance of
                    // 120 but other settlements used 50, the new maximum is 70, and a Valor of 100
                    // is refused and rolled back.
                    decimal dMaximo_Atual = _Valor_Maximo(
                        Convert.ToDecimal(vTitulo_Atual["Valor_Liquido"]),
                        Convert.ToDecimal(vTitulo_Atual["Adiantado_Pendente"]),
                        _Saldo_Para_Exibicao(objConta_Credito.Pegar_Saldo_Compensado()));

                    // Thrown instead of returned so that the catch below rolls back the open
                    // transaction.
                    if (Valor > dMaximo_Atual)
                        throw new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O título ou o saldo de adiantamento mudou depois de a tela ser aberta, e agora o valor vai até {0:N2}. Para resolver, feche a tela, abra de novo e informe um valor até {1:N2}.", dMaximo_Atual, dMaximo_Atual));

                    //a conciliação bloqueia lançamento dentro do período já conciliado
                    if (!objConta_Credito.Eh_Data_Permitida_Conciliacao(Data))
                        throw new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("A {0} está conciliada até {1:dd/MM/yyyy} e não aceita lançamento nessa data ou antes. Informe uma data posterior.", _Texto_Conta(), objConta_Credito.Data_Conciliacao));

                    //um lote só amarra os dois movimentos, do banco e da conta
                    iLote = BriveVan.Objetos.clsMovimento_Financeiro_Lote.Pegar_Proximo(myConexao);

                    // Built once and used as the statement history of both movements and as the
                    // observations of the credit account movement.
                    string sHistorico_Movimento = _Montar_Historico_Extrato();

                    //movimento do banco
                    _Movimentar(objTitulo_Pagar, objTitulo_Receber, objBaixa, Observacoes, objConta_Bancaria, objHistorico_Bancario, sHistorico_Movimento, objTipo_Pagamento, iLote);

                    //na concessão o valor adiantado é abatido da emissão do título
                    if (Operacao == eOperacao.Concessao)
                    {
                        // Exactly one title object is non-null, chosen by Natureza; the abatement
                        // uses the same Valor as both movements.
                        if (objTitulo_Receber != null)
                            objTitulo_Receber.Abater_Emissao_Adiantamento(Valor);
                        else
                            objTitulo_Pagar.Abater_Emissao_Adiantamento(Valor);
                    }

                    //movimento da conta de crédito
                    _Movimentar(objTitulo_Pagar, objTitulo_Receber, objCredito, sHistorico_Movimento, objConta_Credito, objHistorico_Bancario, sHistorico_Movimento, objTipo_Pagamento, iLote);

                    // After the commit the flag is cleared, so a failure after this point cannot
                    // trigger a rollback of committed work.
                    myConexao.Transacao_Commit(false);
                    bTransacao_Aberta = false;

                    // Keeps the ID of the account actually used, which after a concession may be
                    // the newly opened account.
                    Conta_Adiantamento_ID = objConta_Credito.ID;
                }
                catch
                {
                    if (bTransacao_Aberta)
                        myConexao.Transacao_Rollback();

                    // Rethrown to the outer catch, which returns it with Lote and Gravado
                    // unchanged.
                    throw;
                }

                // Set only after a successful commit, so Gravado true always comes with the batch
                // number used.
                Lote = iLote;
                Gravado = true;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Chooses the branch by whichever title object is non-null. Both branches post the same
        /// movement type, amount, document and batch, using Data as both movement dates.
        /// </summary>
        private void _Movimentar(BriveVan.Objetos.clsTitulo_Pagar objTitulo_Pagar, BriveVan.Objetos.clsTitulo_Receber objTitulo_Receber, BriveVan.Objetos.clsTipo_Movimento_Financeiro objMovimento, string sObservacoes, BriveVan.Objetos.clsConta_Bancaria objConta, BriveVan.Objetos.clsHistorico_Bancario objHistorico_Bancario, string sHistorico, BriveVan.Objetos.clsTipo_Pagamento objTipo_Pagamento, int iLote)
        {
            if (objTitulo_Receber != null)
            {
                objTitulo_Receber.Movimentar(objMovimento, Data, Valor, sObservacoes, objConta, Data, objHistorico_Bancario, sHistorico, Documento, objTipo_Pagamento, true, true, (BriveVan.Objetos.clsMovimento_Bancario_Importacao)null, iLote, string.Empty);
            }
            else
            {
                //o adiantamento não tem borderô de pagamento
                objTitulo_Pagar.Movimentar(objMovimento, Data, Valor, sObservacoes, objConta, Data, objHistorico_Bancario, sHistorico, Documento, objTipo_Pagamento, true, true, (BriveVan.Objetos.clsMovimento_Bancario_Importacao)null, iLote, string.Empty, (BriveVan.Objetos.clsBordero_Titulo)null);
            }
        }

        /// <summary>
        /// Returns the first failing rule, or null with every out object loaded for Gravar. The
        /// outs are nulled first, so an early return leaves them null.
        /// </summary>
        private Exception _Validar(out BriveVan.Objetos.clsTipo_Movimento_Financeiro objBaixa, out BriveVan.Objetos.clsTipo_Movimento_Financeiro objCredito, out BriveVan.Objetos.clsConta_Bancaria objConta_Bancaria, out BriveVan.Objetos.clsHistorico_Bancario objHistorico_Bancario)
        {
            objBaixa = null;
            objCredito = null;
            objConta_Bancaria = null;
            objHistorico_Bancario = null;

            // The object cast compares the reference directly, bypassing any == operator
            // overloaded by the connection type.
            if ((object)myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não há conexão aberta para o adiantamento.");

            if (string.IsNullOrWhiteSpace(Titulo_Pkey))
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não existe nenhum título carregado.");

            Exception Erro_Cadastro = _Validar_Cadastro_Movimentos();

            if (Erro_Cadastro != null)
                return Erro_Cadastro;

            //movimento de baixa
            if (string.IsNullOrWhiteSpace(Movimento_Baixa_ID))
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o movimento financeiro.");

            // Rejects an ID typed or kept from elsewhere that was not offered by the last load for
            // this operation.
            if (!Movimentos_Baixa.Exists(x => x.Key == Movimento_Baixa_ID))
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O movimento financeiro informado não serve para esta operação.");

            objBaixa = _Carregar_Tipo(Movimento_Baixa_ID);

            // No null check is needed here because _Validar_Cadastro_Movimentos, run just above,
            // already failed if this type was missing.
            objCredito = _Carregar_Tipo(Operacao == eOperacao.Concessao ? myMovimento_Credito_ID : myMovimento_Credito_Estorno_ID);

            Exception Erro_Movimento_Baixa = _Validar_Movimento_Baixa(objBaixa);

            if (Erro_Movimento_Baixa != null)
                return Erro_Movimento_Baixa;

            //valor
            if (Valor <= decimal.Zero)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O valor deve ser maior que zero.");

            // Picks the most specific message: for a devolution with 300 pending, balance 120 and
            // Valor 200, the value fits the pending amount, so the balance message is returned.
            if (Valor > Valor_Maximo)
            {
                if (Operacao == eOperacao.Concessao)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O valor ({0:N2}) passa do valor líquido do título ({1:N2}). Informe até {2:N2}.", Valor, Valor_Liquido, Valor_Maximo));

                if (Valor > Adiantado_Pendente)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O valor ({0:N2}) passa do que este título adiantou e ainda não foi devolvido ({1:N2}). Informe até {2:N2}.", Valor, Adiantado_Pendente, Valor_Maximo));

                return new CALTARIX.Exceptions.MensagemInformativa_Exception(Natureza == eNatureza.Receber
                    ? string.Format("O valor ({0:N2}) passa do saldo de crédito do cliente ({1:N2}): parte do que foi adiantado já foi usada para receber outros títulos. Informe até {2:N2}, ou desfaça antes esses recebimentos.", Valor, Saldo_Adiantamento, Valor_Maximo)
                    : string.Format("O valor ({0:N2}) passa do saldo de adiantamento do fornecedor ({1:N2}): parte do que foi adiantado já pagou outros títulos. Informe até {2:N2}, ou desfaça antes esses pagamentos.", Valor, Saldo_Adiantamento, Valor_Maximo));
            }

            //data
            if (Data == DateTime.MinValue)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe a data.");

            //data futura: os lançamentos saem compensados
            DateTime dHoje_Servidor = myConexao.Pegar_Data_Servidor().Date;

            if (Data.Date > dHoje_Servidor)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("A data não pode ser futura ({0:dd/MM/yyyy}), porque os lançamentos saem compensados. Informe uma data até {1:dd/MM/yyyy}.", Data, dHoje_Servidor));

            //período financeiro
            BriveVan.Objetos.clsPeriodo_Permitido objPeriodo = new BriveVan.Objetos.clsPeriodo_Permitido(mySessao, myConexao);

            // The load result is not tested here; Eh_Data_Permitida decides, and _Texto_Periodo
            // explains when the period is not registered.
            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();

            if (!objPeriodo.Eh_Data_Permitida(Data))
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("A data ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}", Data, _Texto_Periodo(objPeriodo)));

            //a conta do adiantamento, quando já existe, pode estar conciliada em uma data anterior
            if (Conta_Adiantamento_ID >= 0)
            {
                BriveVan.Objetos.clsConta_Bancaria objConta_Adiantamento = new BriveVan.Objetos.clsConta_Bancaria(mySessao, myConexao);

                objConta_Adiantamento.ID = Conta_Adiantamento_ID;

                if (objConta_Adiantamento.Carregar() && !objConta_Adiantamento.Eh_Data_Permitida_Conciliacao(Data))
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("A {0} está conciliada até {1:dd/MM/yyyy} e não aceita lançamento nessa data ou antes. Informe uma data posterior.", _Texto_Conta(), objConta_Adiantamento.Data_Conciliacao));
            }
            else if (string.IsNullOrWhiteSpace(Filial_ID))
            {
                // Without an existing account the concession must open one, which needs the
                // branch.
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não foi possível identificar a filial atual para abrir a " + _Texto_Conta() + ".");
            }

            //conta bancária
            if (Conta_Bancaria_ID < 0)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe a conta bancária.");

            objConta_Bancaria = new BriveVan.Objetos.clsConta_Bancaria(mySessao, myConexao);

            objConta_Bancaria.ID = Conta_Bancaria_ID;

            if (!objConta_Bancaria.Carregar())
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("A conta bancária informada não foi localizada.");

            // An account linked to a client or supplier is itself a credit account and cannot be
            // the bank side of the operation.
            if (objConta_Bancaria.Cliente != null || objConta_Bancaria.Fornecedor != null)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Escolha uma conta corrente. A conta informada é conta de adiantamento de cliente ou fornecedor.");

            if (!objConta_Bancaria.Eh_Data_Permitida_Conciliacao(Data))
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("A conta bancária está conciliada até {0:dd/MM/yyyy} e não aceita movimento nessa data ou antes. Informe uma data posterior.", objConta_Bancaria.Data_Conciliacao));

            // Accounts restricted to cheques are refused because no cheque is selected in this
            // operation.
            if (objConta_Bancaria.Restricao_Cheque == BriveVan.Objetos.clsConta_Bancaria.eRestrCheque.Somente_Cheques)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Esta conta bancária aceita apenas movimentos com cheque, e a seleção de cheques ainda não está disponível no adiantamento. Escolha outra conta.");

            //histórico bancário
            if (string.IsNullOrWhiteSpace(Historico_Bancario_ID))
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o histórico bancário.");

            objHistorico_Bancario = new BriveVan.Objetos.clsHistorico_Bancario(mySessao, myConexao);

            objHistorico_Bancario.ID = Historico_Bancario_ID;

            if (!objHistorico_Bancario.Carregar())
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O histórico bancário informado não foi localizado.");

            //histórico do extrato
            if (string.IsNullOrWhiteSpace(Historico_Texto))
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o histórico do extrato.");

            // All rules passed; the loaded movement types, bank account and banking history are
            // now in the out parameters.
            return null;
        }

        //os dois movimentos financeiros dependem dos cadastros da empresa, e a falta deles é
        //avisada antes de abrir a transação ou de criar a conta
        private Exception _Validar_Cadastro_Movimentos()
        {
            // Runs at load and again in _Validar, so a registration changed in between is still
            // caught before any writing.
            if (Operacao == eOperacao.Concessao)
            {
                BriveVan.Objetos.clsTipo_Movimento_Financeiro objCredito = _Carregar_Tipo(myMovimento_Credito_ID);

                if (objCredito == null)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Para conceder adiantamento é preciso um movimento financeiro de concessão de crédito cadastrado e ativo. Confira o cadastro de movimentos financeiros.");

                if (objCredito.Flag_Valor_Liquido != BriveVan.Objetos.clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Somar_Valor_Categoria)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O movimento de concessão de crédito " + objCredito.Nome + " precisa somar ao valor líquido do título. Confira o cadastro de movimentos financeiros.");
            }
            else
            {
                BriveVan.Objetos.clsTipo_Movimento_Financeiro objEstorno = _Carregar_Tipo(myMovimento_Credito_Estorno_ID);

                if (objEstorno == null)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Para devolver adiantamento é preciso um movimento financeiro de estorno de concessão de crédito cadastrado e ativo. Confira o cadastro de movimentos financeiros.");

                if (objEstorno.Flag_Valor_Liquido != BriveVan.Objetos.clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Subtrair_Valor_Categoria)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O movimento de estorno de crédito " + objEstorno.Nome + " ainda não subtrai do valor líquido do título, e a devolução reabriria o título. A atualização do sistema que corrige esse cadastro precisa ser aplicada antes.");
            }

            return null;
        }

        private Exception _Validar_Movimento_Baixa(BriveVan.Objetos.clsTipo_Movimento_Financeiro objBaixa)
        {
            // A null here means _Carregar_Tipo could not load the selected settlement movement.
            if (objBaixa == null)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O movimento financeiro informado não foi localizado.");

            // Rules common to both operations: the movement must create a bank movement and must
            // not be a credit movement.
            if (objBaixa.Movimento_Credito || !objBaixa.Movimento_Gera_Banco)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O movimento " + objBaixa.Nome + " precisa gerar movimento bancário e não pode ser de crédito.");

            //movimento de baixa: quitação, sai do valor líquido e gera banco
            //movimento de devolução: o estorno dessa baixa, entra no valor líquido e gera banco
            if (Operacao == eOperacao.Concessao)
            {
                if (objBaixa.Movimento_Estorno
                    || !objBaixa.Movimento_Quitacao
                    || objBaixa.Flag_Valor_Liquido != BriveVan.Objetos.clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Subtrair_Valor_Categoria)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O movimento padrão de baixa com banco (" + objBaixa.Nome + ") precisa ser de quitação e tirar do valor líquido. Confira os Parâmetros do Sistema > Financeiro > Movimentos Padrões.");
            }
            else if (!objBaixa.Movimento_Estorno || objBaixa.Flag_Valor_Liquido != BriveVan.Objetos.clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Somar_Valor_Categoria)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O movimento " + objBaixa.Nome + " precisa ser de estorno e somar ao valor líquido do título.");
            }

            return null;
        }

        private static string _Texto_Periodo(BriveVan.Objetos.clsPeriodo_Permitido objPeriodo)
        {
            // Explains the failure either as a period that is not registered or with the allowed
            // date range.
            if (!objPeriodo.Carregado)
                return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";

            return string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objPeriodo.Data_Inicial, objPeriodo.Data_Final);
        }

        //histórico do extrato, limitado ao tamanho do campo
        private string _Montar_Historico_Extrato()
        {
            // Resolves the typed history using the title data kept at load and the operation date.
            string sHistorico = Baixa.Historico_Financeiro.Resolver(Historico_Texto, Documento, myDescricao, myRazao_Social, myCodigo_Ano, Data);

            // For example, a 300-character result keeps only its first 255 characters.
            if (sHistorico.Length > cntTamanho_Historico_Extrato)
                sHistorico = sHistorico.Substring(0, cntTamanho_Historico_Extrato);

            return sHistorico;
        }

        #endregion
    }
}
