/*
 * Records a manual credit or debit on a client's or supplier's credit account and, for a client
 * credit, can also record the cash entering a current account. The caller first loads the party by
 * client, supplier or an existing credit account. It then sets the amount, operation, date and
 * histories, optionally loads cheques for the current account, and calls Lancar. Lancar reruns
 * every check in _Validar before writing anything, then saves all movements inside one
 * transaction. Public methods do not throw: each returns null on success or the exception it met.
 */
using CALTARIX.Exceptions;
using BriveVan.Negocios.Financeiro.Cheques;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Negocios.Financeiro.Credito
{
    /// <summary>
    /// Lançamento manual de crédito de cliente ou fornecedor.
    ///
    /// Aceita um único valor, que pode ser crédito ou débito (uso do campo <see cref="Operacao"/>).
    /// O lançamento entra no extrato como Crédito/Débito, valendo a partir de <see cref="Data_Lancamento"/>.
    ///
    /// Se <see cref="Entrada_Caixa"/> estiver marcado, além do crédito o movimento é lançado
    /// na conta corrente informada.
    /// </summary>
    public class Lancamento_Credito : ClasseBaseConexao
    {
        public enum eTipo
        {
            Cliente,
            Fornecedor
        }

        public enum eOperacao
        {
            Creditar,
            Debitar
        }

        /// <summary>
        /// Maximum length of a movement history; _Cortar trims every history to it before saving.
        /// </summary>
        public const int cntTamanho_Historico = 255;

        /// <summary>
        /// Documento given to every movement written on the credit account, while
        /// cntDocumento_Adiantamento marks the matching movements on the current account.
        /// </summary>
        private const string cntDocumento_Credito = "CRED MANUAL";
        private const string cntDocumento_Adiantamento = "ADIANTAMENTO";

        /// <summary>
        /// The three constructors only forward the session and, where given, a connection string or
        /// an open connection to the base class.
        /// </summary>
        public Lancamento_Credito(clsSessao objSessao) : base(objSessao)
        {
        }

        public Lancamento_Credito(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Lancamento_Credito(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>Cliente ou fornecedor, conforme o carregamento.</summary>
        public eTipo Tipo { get; private set; } = eTipo.Cliente;
        /// <summary>
        /// Only one of Cliente_ID and Fornecedor_ID holds an ID after loading; _Carregar empties
        /// the other one.
        /// </summary>
        public string Cliente_ID { get; private set; } = string.Empty;
        public string Fornecedor_ID { get; private set; } = string.Empty;

        /// <summary>Conta de crédito encontrada (ou vazio quando ainda não examinada).</summary>
        public int Conta_Credito_ID { get; private set; } = Int32.MinValue;

        /// <summary>Saldo atual da conta de crédito, no sinal de exibição (crédito positivo).</summary>
        public decimal Saldo_Atual
        {
            get;
            private set;
        } = 0;

        /// <summary>
        /// Set to true only at the end of a successful _Carregar. Carregar_Cheques and _Validar
        /// refuse to work while it is false.
        /// </summary>
        public bool Carregado { get; private set; } = false;

        // Lançamento
        public eOperacao Operacao { get; set; } = eOperacao.Creditar;
        /// <summary>
        /// DateTime.MinValue means not informed, and _Validar rejects it. Movements are saved with
        /// only the date part.
        /// </summary>
        public DateTime Data_Lancamento { get; set; } = DateTime.MinValue;
        public decimal Valor
        {
            get;
            set;
        } = 0;

        public string Historico { get; set; } = string.Empty;
        public string Historico_Bancario_ID { get; set; } = string.Empty;

        /// <summary>Verdadeiro quando o lançamento deve entrar na conta corrente (dinheiro no caixa).</summary>
        public bool Entrada_Caixa { get; set; } = false;
        /// <summary>
        /// Int32.MinValue means not chosen; any negative value is rejected by _Validar when
        /// Entrada_Caixa is set.
        /// </summary>
        public int Conta_Corrente_ID { get; set; } = Int32.MinValue;
        public string Historico_Bancario_Caixa_ID { get; set; } = string.Empty;

        /// <summary>Cheques que comprovam a entrada no caixa. Lançamento manual de crédito só recebe cheque de cliente.</summary>
        public Selecao_Cheques? Cheques_Caixa { get; private set; } = null;
        public string Filial_ID { get; set; } = string.Empty;

        /// <summary>
        /// Set only after a commit succeeds, so a failed Lancar can be retried on the same
        /// instance, while a second call after success is refused.
        /// </summary>
        public bool Lancado { get; private set; } = false;

        /// <summary>
        /// Cash entry is allowed only for a client receiving credit, so the cheque path in Lancar
        /// only ever runs with Tipo Cliente and Operacao Creditar.
        /// </summary>
        public bool Permite_Entrada_Caixa
        {
            get
            {
                return (Tipo == eTipo.Cliente && Operacao == eOperacao.Creditar);
            }
        }

        /// <summary>
        /// Saldo após o lançamento, no mesmo sinal de exibição do <see cref="Saldo_Atual"/>:
        /// crédite somando, debite subtraindo.
        /// </summary>
        public decimal Saldo_Final
        {
            get
            {
                return Calcular_Saldo_Final(Saldo_Atual);
            }
        }

        /// <summary>
        /// Returns an empty list when no cheque selection exists, so callers can count or sum the
        /// result without a null check.
        /// </summary>
        public List<Selecao_Cheques.Cheque> Cheques_Escolhidos
        {
            get
            {
                return Cheques_Caixa == null ? new List<Selecao_Cheques.Cheque>() : Cheques_Caixa.Selecionados;
            }
        }

        /// <summary>
        /// Both loaders call _Carregar, which replaces any previous load, including its balance and
        /// credit account.
        /// </summary>
        public System.Exception? Carregar_Cliente(string sCliente_ID)
        {
            return _Carregar(eTipo.Cliente, sCliente_ID);
        }

        public System.Exception? Carregar_Fornecedor(string sFornecedor_ID)
        {
            return _Carregar(eTipo.Fornecedor, sFornecedor_ID);
        }

        /// <summary>
        /// Carrega a partir de uma conta de crédito já conhecida (uso do cadastro, que abre o lançamento
        /// por uma conta em vez de escolher o cliente/fornecedor).
        /// </summary>
        public System.Exception? Carregar_Por_Conta(int iConta_Credito_ID)
        {
            // The account is loaded by its ID, and its owner decides which loader runs. When both
            // Cliente and Fornecedor are set, the client is the one used.
            try
            {
                var oConta = new clsConta_Bancaria(mySessao, myConexao);
                oConta.ID = iConta_Credito_ID;

                if (oConta.Carregar() == false)
                    return new MensagemInformativa_Exception("A conta de crédito não foi localizada.");

                if (oConta.Cliente != null)
                    return _Carregar(eTipo.Cliente, oConta.Cliente.ID);

                if (oConta.Fornecedor != null)
                    return _Carregar(eTipo.Fornecedor, oConta.Fornecedor.ID);

                // Reached when the account exists but has no client or supplier, for example a
                // current account.
                return new MensagemInformativa_Exception("A conta escolhida não é conta de crédito de cliente nem de fornecedor.");
            }
            catch (System.Exception ex)
            {
                return ex;
            }
        }

        private System.Exception? _Carregar(eTipo Tipo, string sID)
        {
            try
            {
                // The state is reset before validating the ID, so a failed or empty load leaves
                // the instance not loaded, with no credit account and a zero balance.
                Carregado = false;
                Conta_Credito_ID = Int32.MinValue;
                Saldo_Atual = 0;

                if (string.IsNullOrWhiteSpace(sID))
                    return new MensagemInformativa_Exception(Tipo == eTipo.Cliente ? "Informe o cliente." : "Informe o fornecedor.");

                this.Tipo = Tipo;
                // Cliente_ID and Fornecedor_ID are both passed to Carregar_Conta_Credito below,
                // and one of them is always empty, so only the loaded party's account is searched.
                Cliente_ID = Tipo == eTipo.Cliente ? sID : string.Empty;
                Fornecedor_ID = Tipo == eTipo.Fornecedor ? sID : string.Empty;

                var oConta = new clsConta_Bancaria(mySessao, myConexao);

                if (oConta.Carregar_Conta_Credito(Cliente_ID, Fornecedor_ID))
                {
                    Conta_Credito_ID = oConta.ID;
                    // Example: a client whose stored compensated balance is -500 is shown with
                    // Saldo_Atual 500.
                    Saldo_Atual = _Saldo_Para_Exibicao(oConta.Pegar_Saldo_Compensado());
                }

                // Ainda não tem conta de crédito: o saldo é zero e a conta será criada no lançamento.
                Carregado = true;

                return null;
            }
            catch (System.Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Carrega os cheques aceitos pela conta corrente informada como comprovante da entrada no caixa.
        /// Só cliente emite cheque a favor da empresa, então o lançamento precisar estar carregado como cliente.
        /// Trocar a conta corrente refaz a seleção, evitando cheque de uma conta ser lançado em outra.
        /// </summary>
        public System.Exception? Carregar_Cheques(int iConta_Corrente_ID, string sRotulo)
        {
            // Returns the Carregar result of the selection, so null means the cheques were loaded.
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar os cheques.");
                if (!Carregado || Tipo != eTipo.Cliente)
                    return new MensagemInformativa_Exception("Os cheques só entram no crédito a cliente: escolha o cliente antes.");

                // The existing selection is kept only when its account and client match this
                // request; otherwise a new, empty Selecao_Cheques replaces it, dropping earlier
                // choices.
                if (Cheques_Caixa == null || Cheques_Caixa.Conta_ID != iConta_Corrente_ID || Cheques_Caixa.Cliente_ID != Cliente_ID)
                    Cheques_Caixa = new Selecao_Cheques(mySessao);

                // The selection always runs on this object's connection, reassigned on each call.
                Cheques_Caixa.Conexao = myConexao;

                // Recebidos da conta carregada, restritos ao cliente do lançamento.
                return Cheques_Caixa.Carregar(
                    eNatureza_Titulo.Receber,
                    iConta_Corrente_ID,
                    sRotulo,
                    null,
                    Cliente_ID,
                    "",
                    "");
            }
            catch (System.Exception ex)
            {
                return ex;
            }
        }

        public void Limpar_Cheques()
        {
            // Dropping the selection means the next cheque-only validation fails until cheques are
            // loaded again.
            Cheques_Caixa = null;
        }

        /// <summary>Calcula o saldo resultante a partir de um saldo-base informado.</summary>
        public decimal Calcular_Saldo_Final(decimal dSaldo_Atual)
        {
            // Works in display sign. Example: a base of 500 with a credit of 200 gives 700, and
            // with a debit of 200 gives 300. A negative result is rejected by both _Validar and
            // Lancar.
            return Operacao == eOperacao.Creditar ? dSaldo_Atual + Valor : dSaldo_Atual - Valor;
        }

        /// <summary>
        /// No cliente o saldo gravado tem o sinal invertido em relação à exibição, então o sinal é virado;
        /// no fornecedor o saldo gravado é exibido como está.
        /// </summary>
        private decimal _Saldo_Para_Exibicao(decimal dSaldo_Gravado)
        {
            return Tipo == eTipo.Cliente ? -dSaldo_Gravado : dSaldo_Gravado;
        }

        /// <summary>
        /// Valor do movimento de crédito no sinal gravado: crédito positivo, débito negativo,
        /// invertido no cliente. O débito é um crédito lançado com o sinal contrário.
        /// </summary>
        private decimal _Valor_Movimento_Credito()
        {
            // Example for a client: crediting 200 gives +200 here and -200 after the inversion
            // below, matching the inverted stored sign that _Saldo_Para_Exibicao undoes. Debiting
            // a supplier 200 stays -200.
            decimal dValor = Operacao == eOperacao.Creditar ? Valor : -Valor;

            return Tipo == eTipo.Cliente ? -dValor : dValor;
        }

        public System.Exception? Validar()
        {
            try
            {
                // The out values are discarded here; only Lancar uses the loaded current account
                // and histories.
                return _Validar(out _, out _, out _);
            }
            catch (System.Exception ex)
            {
                return ex;
            }
        }

        public System.Exception? Lancar()
        {
            try
            {
                if (Lancado)
                    return new MensagemInformativa_Exception("Este lançamento já foi gravado.");

                // All checks run again here, even if Validar was already called, so any property
                // changed since then is rechecked.
                var resultado = _Validar(out var objConta_Corrente, out var objHistorico_Bancario, out var objHistorico_Bancario_Caixa);

                if (resultado != null)
                    return resultado;

                var bTransacao_Iniciada = false;

                // The inner try only rolls back a transaction it began, then rethrows. The outer
                // catch turns every failure, including messages thrown on purpose here, into the
                // return value.
                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao_Iniciada = true;

                    var objConta = new clsConta_Bancaria(mySessao, myConexao);

                    // Called for the loaded party and the given filial before the balance is read.
                    // _Validar requires Filial_ID only when no credit account was found at
                    // loading.
                    objConta.Abrir_Conta_Credito(Cliente_ID, Fornecedor_ID, Filial_ID);

                    // Reexamina o saldo atual com a conta já aberta, porque desde a abertura da tela o extrato pode
                    // ter mudado.
                    var dSaldo_Atual = _Saldo_Para_Exibicao(objConta.Pegar_Saldo_Compensado());

                    // Same rule as the Saldo_Final check in _Validar, but on the balance read
                    // inside the transaction rather than the one loaded earlier.
                    if (Calcular_Saldo_Final(dSaldo_Atual) < 0)
                        throw new MensagemInformativa_Exception($"O saldo da conta de crédito mudou depois de a tela ser aberta e agora é {dSaldo_Atual:N2}. " +
                            $"Com este lançamento ele ficaria negativo ({Calcular_Saldo_Final(dSaldo_Atual):N2}). " +
                            $"Para resolver, feche a tela, abra de novo e informe um valor até {dSaldo_Atual:N2}.");

                    // Repeats the reconciliation check on the account that is now open. _Validar
                    // could only check it when a credit account already existed at loading.
                    if (objConta.Eh_Data_Permitida_Conciliacao(Data_Lancamento) == false)
                        throw new MensagemInformativa_Exception($"A conta de crédito está conciliada até {objConta.Data_Conciliacao:dd/MM/yyyy} e não aceita lançamento nessa data ou antes. " +
                            "Informe uma data posterior.");

                    // The null-forgiving operators rely on _Validar: with Entrada_Caixa set it
                    // returns null only after loading the current account, and for a cheque-only
                    // account only after a selection exists.
                    if (Entrada_Caixa && objConta_Corrente!.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Apenas_Cheque)
                    {
                        Cheques_Caixa!.Conexao = myConexao;

                        // Cheque availability is checked again inside the transaction, and a
                        // failure is thrown so the rollback below runs.
                        var resultado_Disponibilidade = Cheques_Caixa.Validar_Disponibilidade(null);

                        if (resultado_Disponibilidade != null)
                            throw resultado_Disponibilidade;

                        // Only a client credit reaches this branch, so the movement value is
                        // negative and iSinal is -1. Example: cheques of 100 and 200 for Valor 300
                        // give credit-account movements of -100 and -200, and current-account
                        // movements of +100 and +200.
                        var iSinal = _Valor_Movimento_Credito() < 0 ? -1m : 1m;

                        foreach (var oCheque in Cheques_Caixa.Selecionados)
                        {
                            // A new key for each cheque links the two movements of that cheque
                            // through Chave_Transferencia.
                            var gChave = Guid.NewGuid();
                            var sHistorico = "ADIANTAMENTO: [CHEQUE BCO:" + oCheque.GridCol_Banco.Trim() + "|N°:" + oCheque.GridCol_Numero.Trim() + "|AG:" + oCheque.GridCol_Agencia.Trim() + "] " + Historico;
                            var oCheque_Gravado = Cheques_Caixa.Gravar_Cheque(oCheque);

                            _Gravar_Perna(objConta, iSinal * oCheque.GridCol_Valor, cntDocumento_Credito, sHistorico, objHistorico_Bancario, gChave);

                            var sID_Compensado = _Gravar_Perna(objConta_Corrente!, oCheque.GridCol_Valor, cntDocumento_Adiantamento, sHistorico, objHistorico_Bancario_Caixa, gChave);

                            // The saved cheque is tied to the ID of its current-account movement,
                            // not the credit-account one.
                            oCheque_Gravado.Registrar_Uso(sID_Compensado);
                        }

                        // Recalcula as duas contas em ordem de ID.
                        foreach (var oConta_Compensada in new[] { objConta, objConta_Corrente! }.OrderBy(x => x.ID))
                            oConta_Compensada.Recalcular_Saldo(Data_Lancamento.Date);
                    }
                    else
                    {
                        // Used without cash entry or when the current account is not restricted to
                        // cheques. The credit account gets the signed value, and the current
                        // account always gets the positive Valor.
                        _Gravar_Movimento(objConta, _Valor_Movimento_Credito(), cntDocumento_Credito, Historico, objHistorico_Bancario);

                        if (Entrada_Caixa)
                            _Gravar_Movimento(objConta_Corrente!, Valor, cntDocumento_Adiantamento, $"ADIANTAMENTO: {Historico}", objHistorico_Bancario_Caixa);
                    }

                    myConexao.Transacao_Commit(false);
                    bTransacao_Iniciada = false;

                    // Exposes the ID of the account opened in the transaction, which may not have
                    // existed when the party was loaded.
                    Conta_Credito_ID = objConta.ID;
                }
                catch
                {
                    if (bTransacao_Iniciada)
                        myConexao.Transacao_Rollback();

                    throw;
                }

                Lancado = true;

                return null;
            }
            catch (System.Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Saves one compensated movement dated at the launch date and recalculates that account's
        /// balance from that date onward. The bank history is left unset when none was chosen.
        /// </summary>
        private void _Gravar_Movimento(clsConta_Bancaria objConta, decimal dValor, string sDocumento, string sHistorico, clsHistorico_Bancario? objHistorico_Bancario)
        {
            var objMovimento = new clsMovimento_Bancario(mySessao, myConexao);

            objMovimento.Conta_Bancaria = objConta;
            objMovimento.Data_Referencia = Data_Lancamento.Date;
            objMovimento.Documento = sDocumento;
            objMovimento.Compensado = true;
            objMovimento.Valor = dValor;
            objMovimento.Historico = _Cortar(sHistorico, cntTamanho_Historico);

            if (objHistorico_Bancario != null)
                objMovimento.Historico_Bancario = objHistorico_Bancario;

            objMovimento.Salvar();

            objConta.Recalcular_Saldo(Data_Lancamento.Date);
        }

        /// <summary>Lança uma ponta da entrada em cheque e devolve o ID gravado.</summary>
        private string _Gravar_Perna(clsConta_Bancaria objConta, decimal dValor, string sDocumento, string sHistorico, clsHistorico_Bancario? objHistorico_Bancario, Guid gChave)
        {
            var objMovimento = new clsMovimento_Bancario(mySessao, myConexao);

            objMovimento.Conta_Bancaria = objConta;
            objMovimento.Data_Referencia = Data_Lancamento.Date;
            objMovimento.Documento = sDocumento;
            objMovimento.Compensado = true;
            objMovimento.Valor = dValor;
            objMovimento.Historico = _Cortar(sHistorico, cntTamanho_Historico);

            if (objHistorico_Bancario != null)
                objMovimento.Historico_Bancario = objHistorico_Bancario;

            objMovimento.Chave_Transferencia = gChave;
            objMovimento.Salvar();

            if (string.IsNullOrWhiteSpace(objMovimento.ID))
                throw new MensagemInformativa_Exception("O lançamento do cheque não foi gravado. Nada foi alterado.");

            return objMovimento.ID;
        }

        /// <summary>
        /// Returns at the first failure, in a fixed order: connection, loading, value, resulting
        /// balance, history and dates, then the credit account, then the cash entry. The out values
        /// are null unless the matching check loaded them.
        /// </summary>
        private System.Exception? _Validar(out clsConta_Bancaria? objConta_Corrente, out clsHistorico_Bancario? objHistorico_Bancario, out clsHistorico_Bancario? objHistorico_Bancario_Caixa)
        {
            objConta_Corrente = null;
            objHistorico_Bancario = null;
            objHistorico_Bancario_Caixa = null;

            if (myConexao == null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                return new MensagemInformativa_Exception("Não há conexão aberta para o lançamento de crédito.");

            if (Carregado == false)
                return new MensagemInformativa_Exception("Informe o cliente ou o fornecedor.");

            // Zero and negative amounts are refused; the direction comes only from Operacao.
            if (Valor <= 0)
                return new MensagemInformativa_Exception("O valor do lançamento deve ser maior que zero.");

            // Uses the balance read at loading; Lancar checks again with a fresh balance.
            if (Saldo_Final < 0)
                return new MensagemInformativa_Exception($"Com este lançamento o saldo da conta de crédito ficaria negativo ({Saldo_Final:N2}). " +
                    $"O saldo atual é {Saldo_Atual:N2}. " +
                    $"Para resolver, informe um valor até {Saldo_Atual:N2}.");

            if (string.IsNullOrWhiteSpace(Historico))
                return new MensagemInformativa_Exception("Informe o histórico que identifica o lançamento no extrato.");

            // The general bank history is optional, but when an ID is given it must exist.
            if (!string.IsNullOrWhiteSpace(Historico_Bancario_ID))
            {
                objHistorico_Bancario = new clsHistorico_Bancario(mySessao, myConexao);
                objHistorico_Bancario.ID = Historico_Bancario_ID;

                if (objHistorico_Bancario.Carregar() == false)
                    return new MensagemInformativa_Exception("O histórico bancário informado não foi localizado.");
            }

            if (Data_Lancamento == DateTime.MinValue)
                return new MensagemInformativa_Exception("Informe a data do lançamento.");

            // O lançamento não pode ficar no futuro.
            var dHoje = myConexao.Pegar_Data_Servidor().Date;

            if (Data_Lancamento.Date > dHoje)
                return new MensagemInformativa_Exception($"O lançamento de crédito não pode ter data futura ({Data_Lancamento:dd/MM/yyyy}). " +
                    $"Informe uma data até {dHoje:dd/MM/yyyy}.");

            var objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao);

            // The allowed financial period is read from the record with ID FINANCEIRO.
            // _Texto_Periodo explains the failure whether or not that record exists.
            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();

            if (objPeriodo.Eh_Data_Permitida(Data_Lancamento) == false)
                return new MensagemInformativa_Exception($"A data do lançamento ({Data_Lancamento:dd/MM/yyyy}) está fora do período financeiro permitido. " +
                    _Texto_Periodo(objPeriodo));

            // Antes de criar a conta: recusar ao fim do lançamento criaria a conta de crédito à toa a cada tentativa.
            if (Conta_Credito_ID >= 0)
            {
                var objConta_Bloqueio = new clsConta_Bancaria(mySessao, myConexao);

                objConta_Bloqueio.ID = Conta_Credito_ID;

                if (objConta_Bloqueio.Carregar() == true && objConta_Bloqueio.Eh_Data_Permitida_Conciliacao(Data_Lancamento) == false)
                    return new MensagemInformativa_Exception($"A conta de crédito está conciliada até {objConta_Bloqueio.Data_Conciliacao:dd/MM/yyyy} e não aceita lançamento nessa data ou antes. " +
                        "Informe uma data posterior.");
            }
            else if (string.IsNullOrWhiteSpace(Filial_ID))
            {
                // A criação da conta usa esta filial.
                return new MensagemInformativa_Exception("Não foi possível identificar a filial atual para abrir a conta de crédito.");
            }

            // Without cash entry, the current-account fields and cheques are ignored.
            if (Entrada_Caixa == false)
                return null;

            if (Permite_Entrada_Caixa == false)
                return new MensagemInformativa_Exception("A entrada no caixa só vale para crédito concedido a cliente.");

            if (Conta_Corrente_ID < 0)
                return new MensagemInformativa_Exception("Informe a conta corrente onde o dinheiro entrou.");

            objConta_Corrente = new clsConta_Bancaria(mySessao, myConexao);
            objConta_Corrente.ID = Conta_Corrente_ID;

            if (objConta_Corrente.Carregar() == false)
                return new MensagemInformativa_Exception("A conta corrente informada não foi localizada.");

            // A current account here is one with no client or supplier owner.
            if (objConta_Corrente.Cliente != null || objConta_Corrente.Fornecedor != null)
                return new MensagemInformativa_Exception("A entrada no caixa precisa de uma conta corrente. A conta escolhida é conta de crédito.");

            if (objConta_Corrente.Eh_Data_Permitida_Conciliacao(Data_Lancamento) == false)
                return new MensagemInformativa_Exception($"A conta corrente está conciliada até {objConta_Corrente.Data_Conciliacao:dd/MM/yyyy} e não aceita movimento nessa data ou antes. " +
                    "Informe uma data posterior.");

            if (objConta_Corrente.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Apenas_Cheque)
            {
                // A selection made for another current account counts as no selection.
                if (Cheques_Caixa == null || Cheques_Caixa.Conta_ID != objConta_Corrente.ID || Cheques_Escolhidos.Count == 0)
                    return new MensagemInformativa_Exception("Esta conta corrente aceita apenas movimentos com cheque. Escolha os cheques recebidos em \"Escolher cheques...\".");

                if (Cheques_Caixa.Cliente_ID != Cliente_ID)
                    return new MensagemInformativa_Exception("Os cheques foram escolhidos para outro cliente. Escolha os cheques de novo.");

                var resultado_Cheques = Cheques_Caixa.Validar_Selecao();

                if (resultado_Cheques != null)
                    return resultado_Cheques;

                var dTotal_Cheques = Cheques_Escolhidos.Sum(x => x.GridCol_Valor);

                // The cheque total must equal Valor exactly. Example: cheques of 100 and 250 only
                // allow Valor 350.
                if (dTotal_Cheques != Valor)
                    return new MensagemInformativa_Exception($"O valor do lançamento ({Valor:N2}) tem de ser a soma dos cheques escolhidos ({dTotal_Cheques:N2}).");
            }

            // Unlike the general history, the cash-entry bank history is required whenever
            // Entrada_Caixa is set.
            if (string.IsNullOrWhiteSpace(Historico_Bancario_Caixa_ID))
                return new MensagemInformativa_Exception("Informe o histórico bancário da entrada no caixa.");

            objHistorico_Bancario_Caixa = new clsHistorico_Bancario(mySessao, myConexao);
            objHistorico_Bancario_Caixa.ID = Historico_Bancario_Caixa_ID;

            if (objHistorico_Bancario_Caixa.Carregar() == false)
                return new MensagemInformativa_Exception("O histórico bancário da entrada no caixa não foi localizado.");

            return null;
        }

        private static string _Texto_Periodo(clsPeriodo_Permitido objPeriodo)
        {
            // Carregado false means the FINANCEIRO period record was not found, so no range can be
            // shown.
            if (objPeriodo.Carregado == false)
                return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";

            return $"O período permitido vai de {objPeriodo.Data_Inicial:dd/MM/yyyy} a {objPeriodo.Data_Final:dd/MM/yyyy}.";
        }

        private static string _Cortar(string sTexto, int iTamanho)
        {
            // Null becomes empty and surrounding spaces are removed before cutting. Example: a
            // 300-character history keeps its first 255 characters.
            sTexto = (sTexto ?? string.Empty).Trim();

            return sTexto.Length > iTamanho ? sTexto.Substring(0, iTamanho) : sTexto;
        }
    }
}
