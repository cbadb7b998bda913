/*
 * Reverses a bank posting that was made with a cheque. Carregar reads the cheque, the posting
 * header, its operations and the available reversal movements from the four result tables of one
 * stored procedure, and pre-fills the amount to reverse on each operation. Impedimento and Validar
 * decide whether the reversal may go ahead. Estornar then works inside one transaction: it writes
 * inverse bank movements for a transfer, or moves each title with the chosen reversal movement,
 * records each pair, recalculates the touched accounts and concludes the cheque. Carregar must run
 * first, and errors come back as returned Exception values instead of being thrown.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Financeiro.Cheques
{
    // Estorno do lançamento feito com um cheque. Na transferência grava um movimento bancário inverso por
    // operação; na baixa de título movimenta o título com o movimento financeiro de estorno. Cada par
    // original->estorno fica registrado com o cheque.
    public class Estorno_Lancamento_Cheque : ClasseBaseConexao
    {
        /// <summary>
        /// Each constructor only passes to the base; Carregar, Estornar and Validar each require
        /// the connection to be open when they run.
        /// </summary>
        public Estorno_Lancamento_Cheque(clsSessao objSessao) : base(objSessao) { }
        public Estorno_Lancamento_Cheque(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Estorno_Lancamento_Cheque(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Observation text passed to every title's Movimentar call in the title-reversal branch of
        /// Estornar.
        /// </summary>
        private const string cntObservacoes = "SISTEMA: ESTORNO DE BAIXA COM CHEQUE";

        // Tamanho das colunas de texto do extrato (Movimento_Bancario)
        private const int cntTamanho_Documento_Extrato = 20;
        /// <summary>
        /// _Cortar applies these limits to document and history before saving; a 30-character
        /// document keeps its first 20 characters.
        /// </summary>
        private const int cntTamanho_Historico_Extrato = 255;

        /// <summary>
        /// Cheque key read by Carregar; every stored procedure call and the status query in
        /// Estornar use it.
        /// </summary>
        public string Pkey { get; private set; } = string.Empty;

        /// <summary>
        /// The cheque's number, bank, branch and drawer are read trimmed by Carregar; the reversal
        /// logic in this class does not use them.
        /// </summary>
        public string Numero { get; private set; } = string.Empty;
        public string Banco_Codigo { get; private set; } = string.Empty;
        public string Agencia { get; private set; } = string.Empty;
        public string Emitente { get; private set; } = string.Empty;

        // Valor a estornar: o valor do cheque
        public decimal Valor { get; private set; }

        // Situação do cheque (DV, PR ...)
        public string Situacao { get; private set; } = string.Empty;

        // T (transferência) ou R/P (baixa de título)
        public string Tipo { get; private set; } = string.Empty;

        // Movimento bancário do lançamento que está sendo estornado
        public string Bamo_Pkey { get; private set; } = string.Empty;

        /// <summary>
        /// _Validar rejects a reversal date earlier than the date part of this value.
        /// </summary>
        public DateTime Data_Lancamento { get; private set; } = DateTime.MinValue;

        // True se o lançamento escolhido é ele próprio um estorno ou já foi estornado com este cheque
        public bool Lancamento_E_Estorno { get; private set; }
        /// <summary>
        /// Both flags feed Impedimento, which blocks the reversal when either is true.
        /// </summary>
        public bool Lancamento_Ja_Estornado { get; private set; }

        // True se o cheque pertence a um lote de movimentação em massa
        public bool Em_Lote { get; private set; }

        // True se, concluído o estorno, o cheque ficou devolvido
        public bool Cheque_Devolvido { get; private set; }

        // Operações do lançamento. Na transferência há duas: saindo da conta de origem e entrando na de
        // destino. Na baixa de título, uma por título baixado.
        public List<Operacao> Operacoes { get; private set; } = new List<Operacao>();

        // Movimentos de estorno disponíveis para baixa
        public List<Movimento_Estorno> Movimentos_Estorno { get; private set; } = new List<Movimento_Estorno>();

        /// <summary>
        /// Chosen reversal financial movement; Carregar fills it only when exactly one is
        /// available, otherwise the caller sets it, and _Validar requires it to match a loaded ID
        /// for title reversals.
        /// </summary>
        public string Movimento_Estorno_ID { get; set; } = string.Empty;

        // Data efetiva do estorno; nasce com a data do servidor
        public DateTime Data { get; set; } = DateTime.MinValue;

        // True se o lançamento é baixa de título (a receber ou a pagar)
        public bool Com_Titulo => Tipo == "R" || Tipo == "P";

        /// <summary>
        /// Fills every property from one procedure call whose result tables come in a fixed order:
        /// 0 cheque, 1 posting header, 2 operations, 3 reversal movements. It returns null on
        /// success or the error.
        /// </summary>
        public Exception Carregar(string sCheque_Pkey, string sBamo_Pkey)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar o lançamento.");

                Stored_Procedure oParametros = new("sp_Negocios_Cheque_Estorno_Carregar");
                oParametros.Adicionar_Parametro("@chec_pkey", System.Data.SqlDbType.Char, sCheque_Pkey);
                oParametros.Adicionar_Parametro("@bamo_pkey", System.Data.SqlDbType.Char, sBamo_Pkey);

                myConexao.Carregar_Stored_Procedure(oParametros);
                DataSet oDataSet = oParametros.Retorno_DataSet;

                // An empty cheque table or header table means the row vanished since the list was
                // shown, so a message is returned instead of reading missing rows.
                if (oDataSet.Tables[0].Rows.Count == 0)
                    return new MensagemInformativa_Exception("O cheque não foi localizado. Pode ter sido excluído por outro usuário. Atualize a lista.");

                if (oDataSet.Tables[1].Rows.Count == 0)
                    return new MensagemInformativa_Exception("O lançamento não foi localizado. Pode ter sido excluído por outro usuário. Atualize a lista.");

                DataRow oCheque = oDataSet.Tables[0].Rows[0];

                Pkey = oCheque["chec_pkey"].ToString();
                Banco_Codigo = oCheque["bank_code"].ToString().Trim();
                Agencia = oCheque["chec_agenc"].ToString().Trim();
                Numero = oCheque["chec_docu_numb"].ToString().Trim();
                Emitente = oCheque["chec_sacado"].ToString().Trim();
                // A null cheque value becomes 0, which leaves every Valor_Estorno at 0 and makes
                // Impedimento report that nothing is left to reverse.
                Valor = oCheque["chec_valo"] == DBNull.Value ? 0m : Convert.ToDecimal(oCheque["chec_valo"]);
                Situacao = oCheque["chec_stat"].ToString().Trim();

                DataRow oCabecalho = oDataSet.Tables[1].Rows[0];

                Bamo_Pkey = oCabecalho["Bamo_Pkey"].ToString();
                Tipo = oCabecalho["Tipo"].ToString().Trim();
                // The posting counts as part of a batch whenever the Lote column is not null,
                // whatever its value.
                Em_Lote = oCabecalho["Lote"] != DBNull.Value;
                Data_Lancamento = Convert.ToDateTime(oCabecalho["Data"]);
                Lancamento_E_Estorno = Convert.ToBoolean(oCabecalho["E_Estorno"]);
                Lancamento_Ja_Estornado = Convert.ToBoolean(oCabecalho["Ja_Estornado"]);

                // The lists are replaced rather than appended to, so calling Carregar again does
                // not duplicate operations.
                Operacoes = new List<Operacao>();
                foreach (DataRow oLinha in oDataSet.Tables[2].Rows)
                {
                    Operacao oOperacao = new();

                    oOperacao.Tipo = oLinha["Tipo"].ToString().Trim();
                    oOperacao.Bamo_Pkey = oLinha["Bamo_Pkey"].ToString();
                    oOperacao.Movimento_Pkey = oLinha["Movimento_Pkey"] == DBNull.Value ? string.Empty : oLinha["Movimento_Pkey"].ToString();
                    oOperacao.Conta_ID = Convert.ToInt32(oLinha["Conta_ID"]);
                    oOperacao.Conta_Rotulo = oLinha["Conta_Rotulo"].ToString().Trim();
                    oOperacao.Valor_Original = Convert.ToDecimal(oLinha["Valor_Original"]);
                    oOperacao.Titulo_Pkey = oLinha["Titulo_Pkey"] == DBNull.Value ? string.Empty : oLinha["Titulo_Pkey"].ToString();
                    // A missing title ID becomes int.MinValue, the same default Operacao uses.
                    oOperacao.Titulo_ID = oLinha["Titulo_ID"] == DBNull.Value ? int.MinValue : Convert.ToInt32(oLinha["Titulo_ID"]);
                    oOperacao.Titulo_Documento = oLinha["Titulo_Documento"].ToString().Trim();
                    oOperacao.Parte_Nome = oLinha["Parte_Nome"].ToString().Trim();
                    oOperacao.Documento = oLinha["Documento"].ToString().Trim();
                    oOperacao.Historico = oLinha["Historico"].ToString().Trim();
                    oOperacao.Data = oLinha["Data"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(oLinha["Data"]);
                    oOperacao.Ja_Estornado = Convert.ToBoolean(oLinha["Ja_Estornado"]);

                    // Na transferência o que importa é o que ainda falta estornar: o valor pré-preenchido é
                    // o que sobrou do lançamento, até o teto do cheque.
                    if (oOperacao.Tipo == "T")
                        oOperacao.Valor_Estorno = Math.Max(0m, Math.Min(Valor, Convert.ToDecimal(oLinha["Valor_Restante"])));

                    Operacoes.Add(oOperacao);
                }

                // Na baixa de título o valor do cheque é repartido entre as baixas, até o valor de cada uma
                decimal dSaldo = Valor;
                foreach (Operacao oBaixa in Operacoes.Where(x => (x.Tipo == "R" || x.Tipo == "P") && !x.Ja_Estornado))
                {
                    oBaixa.Valor_Estorno = Math.Max(0m, Math.Min(dSaldo, Math.Abs(oBaixa.Valor_Original)));
                    dSaldo -= oBaixa.Valor_Estorno;
                }

                Movimentos_Estorno = new List<Movimento_Estorno>();
                foreach (DataRow oMovimento in oDataSet.Tables[3].Rows)
                {
                    Movimentos_Estorno.Add(new Movimento_Estorno
                    {
                        ID = oMovimento["Movimento_ID"].ToString(),
                        Nome = oMovimento["Movimento_Nome"].ToString().Trim(),
                    });
                }

                // With exactly one reversal movement available it is preselected; with none or
                // several the caller must choose.
                if (Movimentos_Estorno.Count == 1)
                    Movimento_Estorno_ID = Movimentos_Estorno[0].ID;

                // A date already set before loading is kept; otherwise the server's date, without
                // time, is used.
                if (Data == DateTime.MinValue)
                    Data = myConexao.Pegar_Data_Servidor().Date;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        // Motivo de o estorno nem poder ser feito, ou string vazia se a tela pode abrir
        public string Impedimento
        {
            // Checks run in a fixed order and the first match wins; the value is recomputed on
            // every read, so it follows later changes to the properties.
            get
            {
                if (Situacao == "DV" || Situacao == "PR")
                    return "Este cheque já foi devolvido.";

                if (Lancamento_E_Estorno)
                    return "O lançamento escolhido é um estorno. Não há estorno de estorno: para desfazer um estorno, faça de novo a operação original.";

                if (Lancamento_Ja_Estornado)
                    return "O lançamento escolhido já foi estornado com este cheque.";

                // Header type X is a transfer without the link between its two accounts, and no
                // reversal is attempted for it.
                if (Tipo == "X")
                    return "Esta transferência foi gravada por uma versão antiga do sistema, sem a ligação entre as duas contas, e não pode ser estornada por aqui. Faça uma transferência inversa.";

                // All returns true on an empty list, so a posting with no operations also gets
                // this message.
                if (Operacoes.All(x => x.Valor_Estorno <= 0m))
                    return "Não sobrou nada deste lançamento para estornar com este cheque.";

                // Baixa de título precisa de um movimento de estorno que reverta tudo: sem ele a tela abriria
                // e falharia só ao salvar. A transferência não depende do cadastro.
                if (Com_Titulo && Movimentos_Estorno.Count == 0)
                    return "Não há movimento financeiro de estorno configurado: estorno, gera movimentação bancária, estorno de quitação, soma no valor líquido e neutro no acréscimo, no abatimento e no valor de emissão. Peça ao administrador do sistema para cadastrar um.";

                return string.Empty;
            }
        }

        /// <summary>
        /// Re-runs _Validar itself, so callers need not call Validar first; every write happens in
        /// one transaction, and any failure is returned instead of thrown.
        /// </summary>
        public Exception Estornar()
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para estornar o lançamento.");

                Exception oErro = _Validar();
                if (oErro != null)
                    return oErro;

                // Contas tocadas nas operações: cada uma é carregada uma vez e tem o saldo recalculado no fim
                Dictionary<int, clsConta_Bancaria> dicContas = new();

                // Keeps the chosen day and takes the server's current time of day: with Data on
                // 10/03 and the server at 14:32, the movements are dated 10/03 14:32. Title
                // movements receive Data.Date only.
                DateTime dData = Data.Date.Add(myConexao.Pegar_Data_Servidor().TimeOfDay);

                // The flag makes the rollback run only when Transacao_Begin succeeded; if the
                // commit itself throws, the flag is still true and a rollback is attempted.
                bool bTransacao_Iniciada = false;
                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao_Iniciada = true;

                    if (Tipo == "T")
                    {
                        // Volta da transferência: um movimento bancário novo em cada conta, com o valor
                        // inverso. A chave nova casa os dois retornos entre si no extrato.
                        Guid nChave = Guid.NewGuid();

                        // Operations with nothing to reverse are skipped; no movement or record is
                        // written for them.
                        foreach (Operacao oOperacao in Operacoes.Where(x => (x.Valor_Estorno) > 0m))
                        {
                            clsConta_Bancaria oConta = _Conta_Tocada(dicContas, oOperacao.Conta_ID);

                            clsMovimento_Bancario oRetorno = new(mySessao, myConexao);
                            oRetorno.Conta_Bancaria = oConta;
                            oRetorno.Data_Referencia = dData;
                            oRetorno.Compensado = true;
                            oRetorno.Chave_Transferencia = nChave;
                            // The sign is the inverse of the original: an outgoing leg of -300
                            // with 300 to reverse gets +300, and an incoming leg gets -300.
                            oRetorno.Valor = (oOperacao.Valor_Original < 0m ? oOperacao.Valor_Estorno : (oOperacao.Valor_Estorno * -1m));
                            oRetorno.Documento = _Cortar(oOperacao.Documento, cntTamanho_Documento_Extrato);
                            oRetorno.Historico = _Cortar("**ESTORNO TRANSF: " + oOperacao.Historico, cntTamanho_Historico_Extrato);
                            oRetorno.Salvar();

                            // A null Receber marks the record as a transfer, and no financial
                            // movement key is sent.
                            _Registrar(oRetorno.ID, oOperacao.Bamo_Pkey, null, string.Empty);
                        }
                    }
                    else
                    {
                        // Movimento financeiro de estorno escolhido na tela
                        clsTipo_Movimento_Financeiro oMovimento = new(mySessao, myConexao);
                        // The ID was already checked by _Validar to be one of the loaded reversal
                        // movements.
                        oMovimento.ID = Movimento_Estorno_ID;
                        oMovimento.Carregar();

                        List<Operacao> aOperacoes = Operacoes.Where(x => (x.Valor_Estorno) > 0m).ToList();

                        // Cheque de lote de movimentação em massa: o estorno ganha um lote próprio
                        int iMovimento_Financeiro_Lote_ID = Em_Lote ? clsMovimento_Financeiro_Lote.Pegar_Proximo(myConexao) : 0;

                        foreach (Operacao oOperacao in aOperacoes)
                        {
                            clsConta_Bancaria oConta = _Conta_Tocada(dicContas, oOperacao.Conta_ID);

                            string sHistorico = _Cortar("**ESTORNO BAIXA: " + oOperacao.Historico, cntTamanho_Historico_Extrato);
                            string sDocumento = _Cortar(oOperacao.Documento, cntTamanho_Documento_Extrato);

                            string sMovimento_Bancario_ID;
                            // Any operation whose type is not R goes through the payable title
                            // branch.
                            if (oOperacao.Tipo == "R")
                            {
                                clsTitulo_Receber oTitulo = new(mySessao, myConexao) { Pkey = oOperacao.Titulo_Pkey };
                                if (!oTitulo.Carregar())
                                    throw new MensagemInformativa_Exception($"O título a receber {oOperacao.Titulo_ID} não foi localizado.");

                                // The title movement gets the date without time and the reversal
                                // amount, while the bank side gets dData; the bank movement ID is
                                // read back from the title after the call.
                                oTitulo.Movimentar(oMovimento, Data.Date, oOperacao.Valor_Estorno, cntObservacoes, oConta, dData, null, sHistorico, sDocumento, null, true, false, null, iMovimento_Financeiro_Lote_ID, string.Empty);
                                sMovimento_Bancario_ID = oTitulo.Movimento_Bancario_ID;
                            }
                            else
                            {
                                clsTitulo_Pagar oTitulo = new(mySessao, myConexao) { Pkey = oOperacao.Titulo_Pkey };
                                if (!oTitulo.Carregar())
                                    throw new MensagemInformativa_Exception($"O título a pagar {oOperacao.Titulo_ID} não foi localizado.");

                                oTitulo.Movimentar(oMovimento, Data.Date, oOperacao.Valor_Estorno, cntObservacoes, oConta, dData, null, sHistorico, sDocumento, null, true, false, null, iMovimento_Financeiro_Lote_ID, string.Empty, null);
                                sMovimento_Bancario_ID = oTitulo.Movimento_Bancario_ID;
                            }

                            // Movimento financeiro sem lançamento bancário não serve para o estorno
                            if (string.IsNullOrWhiteSpace(sMovimento_Bancario_ID))
                                throw new MensagemInformativa_Exception($"O movimento financeiro de estorno {oMovimento.Nome} não gerou lançamento bancário. Confira o cadastro dele.");

                            // Receber true means receivable and false means payable; the original
                            // financial movement key is passed, and an empty key becomes null in
                            // _Registrar.
                            _Registrar(sMovimento_Bancario_ID, oOperacao.Bamo_Pkey, oOperacao.Tipo == "R", oOperacao.Movimento_Pkey);
                        }
                    }

                    // Each touched account is recalculated once, after all its movements, starting
                    // from the reversal date.
                    foreach (clsConta_Bancaria oConta in dicContas.Values)
                        oConta.Recalcular_Saldo(Data.Date);

                    // Runs inside the same transaction, after every pair has been recorded.
                    Stored_Procedure oParametros_Concluir = new("sp_Negocios_Cheque_Estorno_Concluir");
                    oParametros_Concluir.Adicionar_Parametro("@chec_pkey", System.Data.SqlDbType.Char, Pkey);
                    myConexao.Executar_Stored_Procedure(oParametros_Concluir);

                    // Situação do cheque depois da conclusão
                    Cheque_Devolvido = Convert.ToString(myConexao.Pegar_Campo($"SELECT chec_stat FROM Checks WHERE chec_pkey = '{Pkey.Replace("'", "''")}'", null)).Trim() == "DV";

                    // The flag is cleared after commit, so a failure from this point on does not
                    // try to roll back.
                    myConexao.Transacao_Commit(false);
                    bTransacao_Iniciada = false;
                }
                catch
                {
                    // The error is rethrown after the rollback so the outer catch returns it to
                    // the caller.
                    if (bTransacao_Iniciada)
                        myConexao.Transacao_Rollback();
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
        /// Public entry for checking before saving: it adds the connection check and runs the same
        /// rules Estornar applies.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para conferir o estorno.");

                return _Validar();
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Returns the first failure in this order: impediment, missing date, future date, date
        /// before the posting, date outside the financial period, no reversal movement chosen for
        /// titles, and an account reconciled past the date. It returns null when every check
        /// passes.
        /// </summary>
        private Exception _Validar()
        {
            if (!string.IsNullOrWhiteSpace(Impedimento))
                return new MensagemInformativa_Exception(Impedimento);

            if (Data == DateTime.MinValue)
                return new MensagemInformativa_Exception("Informe a data do estorno.");

            // Only the server's date is compared: with the server on 10/03, a reversal dated 11/03
            // is refused.
            DateTime dServidor = myConexao.Pegar_Data_Servidor().Date;

            if (Data.Date > dServidor)
                return new MensagemInformativa_Exception($"A data do estorno não pode ser futura. Informe uma data até {dServidor:dd/MM/yyyy}.");

            if (Data.Date < Data_Lancamento.Date)
                return new MensagemInformativa_Exception($"A data do estorno não pode ser anterior à do lançamento ({Data_Lancamento:dd/MM/yyyy}).");

            // Período financeiro permitido
            clsPeriodo_Permitido oPeriodo = new(mySessao, myConexao) { ID = "FINANCEIRO" };
            oPeriodo.Carregar();

            if (!oPeriodo.Eh_Data_Permitida(Data))
            {
                // The message shows the allowed range when the period record loaded, otherwise it
                // asks for the period to be registered.
                string sPermitido = oPeriodo.Carregado ? $"O período permitido vai de {oPeriodo.Data_Inicial:dd/MM/yyyy} a {oPeriodo.Data_Final:dd/MM/yyyy}."
                    : "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";
                return new MensagemInformativa_Exception($"A data do estorno ({Data:dd/MM/yyyy}) está fora do período financeiro permitido. {sPermitido}");
            }

            // The chosen ID must match one of the loaded movements; an ID left empty fails unless
            // a loaded movement has an empty ID.
            if (Com_Titulo && !Movimentos_Estorno.Any(x => x.ID == Movimento_Estorno_ID))
                return new MensagemInformativa_Exception("Escolha o movimento financeiro de estorno.");

            // Data de conciliação de cada conta envolvida
            foreach (int iConta_ID in Operacoes.Where(x => x.Valor_Estorno > 0m).Select(x => x.Conta_ID).Distinct())
            {
                clsConta_Bancaria oConta = new(mySessao, myConexao) { ID = iConta_ID };
                if (!oConta.Carregar())
                    return new MensagemInformativa_Exception("Uma das contas do lançamento não foi localizada.");

                if (!oConta.Eh_Data_Permitida_Conciliacao(Data))
                {
                    // The label comes from the first operation on that account.
                    string sConta = Operacoes.First(x => x.Conta_ID == iConta_ID).Conta_Rotulo;
                    return new MensagemInformativa_Exception($"A conta {sConta} está conciliada até {oConta.Data_Conciliacao:dd/MM/yyyy} e não aceita lançamento nessa data ou antes. Informe uma data posterior.");
                }
            }

            return null;
        }

        /// <summary>
        /// Caches accounts by ID during one Estornar call, so each is loaded once and the same
        /// instances are later recalculated. A missing account throws inside the transaction and
        /// rolls it back.
        /// </summary>
        private clsConta_Bancaria _Conta_Tocada(Dictionary<int, clsConta_Bancaria> dicContas, int iConta_ID)
        {
            if (dicContas.ContainsKey(iConta_ID))
                return dicContas[iConta_ID];

            clsConta_Bancaria oConta = new(mySessao, myConexao) { ID = iConta_ID };
            if (!oConta.Carregar())
                throw new MensagemInformativa_Exception("Uma das contas do lançamento não foi localizada.");

            dicContas.Add(iConta_ID, oConta);
            return oConta;
        }

        // Vínculo original->estorno com o cheque. Receber: null transferência, true título a receber,
        // false título a pagar. Movimento estornado vazio vai como nulo.
        private void _Registrar(string sBamo_Pkey, string sBamo_Estornado, bool? bReceber, string sMovimento_Estornado)
        {
            // Called once for each reversed operation, inside the transaction opened by Estornar.
            Stored_Procedure oParametros = new("sp_Negocios_Cheque_Estorno_Registrar");
            oParametros.Adicionar_Parametro("@chec_pkey", System.Data.SqlDbType.Char, Pkey);
            oParametros.Adicionar_Parametro("@bamo_pkey", System.Data.SqlDbType.Char, sBamo_Pkey);
            oParametros.Adicionar_Parametro("@bamo_estornado", System.Data.SqlDbType.Char, sBamo_Estornado);
            // A null flag goes as database null; otherwise the boolean is sent as a bit.
            oParametros.Adicionar_Parametro("@Receber", System.Data.SqlDbType.Bit, bReceber.HasValue ? (object)bReceber.Value : DBNull.Value);
            oParametros.Adicionar_Parametro("@Movimento_Estornado", System.Data.SqlDbType.Char, string.IsNullOrWhiteSpace(sMovimento_Estornado) ? DBNull.Value : (object)sMovimento_Estornado);

            myConexao.Executar_Stored_Procedure(oParametros);
        }

        /// <summary>
        /// Null becomes empty and the text is trimmed before cutting: "  ABCD " with size 2 gives
        /// "AB".
        /// </summary>
        private static string _Cortar(string sTexto, int iTamanho)
        {
            string sLimpo = (sTexto ?? string.Empty).Trim();
            return sLimpo.Length > iTamanho ? sLimpo.Substring(0, iTamanho) : sLimpo;
        }

        /// <summary>
        /// One row of result table 2. Carregar fills Valor_Estorno, but its public setter lets the
        /// caller change it before Estornar, which reverses exactly that amount.
        /// </summary>
        public class Operacao
        {
            public string Tipo { get; set; } = string.Empty;
            public string Bamo_Pkey { get; set; } = string.Empty;
            public string Movimento_Pkey { get; set; } = string.Empty;
            /// <summary>
            /// int.MinValue marks an account or title ID that was not loaded.
            /// </summary>
            public int Conta_ID { get; set; } = int.MinValue;
            public string Conta_Rotulo { get; set; } = string.Empty;

            // Valor do lançamento original e quanto deste cheque será estornado nele
            public decimal Valor_Original { get; set; }
            public decimal Valor_Estorno { get; set; }

            public string Titulo_Pkey { get; set; } = string.Empty;
            public int Titulo_ID { get; set; } = int.MinValue;
            public string Titulo_Documento { get; set; } = string.Empty;
            public string Parte_Nome { get; set; } = string.Empty;

            public string Documento { get; set; } = string.Empty;
            public string Historico { get; set; } = string.Empty;
            public DateTime Data { get; set; } = DateTime.MinValue;

            public bool Ja_Estornado { get; set; }

            // Legenda da operação na grade da tela
            public string Descricao => this.Tipo switch
            {
                "R" => $"Recebimento do título a receber {Titulo_ID} ({Titulo_Documento}, {Parte_Nome})",
                "P" => $"Pagamento do título a pagar {Titulo_ID} ({Titulo_Documento}, {Parte_Nome})",
                _ => Valor_Original < 0m ? "Transferência (saída)" : "Transferência (entrada)"
            };

            // O que o estorno faz nesta operação
            public string Efeito => Ja_Estornado ? "Já estornado com este cheque" :
                Valor_Estorno <= 0m ? "Nada a desfazer" :
                Tipo switch
                {
                    "R" => "Débito e estorno no título (reabre)",
                    "P" => "Crédito e estorno no título (reabre)",
                    _ => Valor_Original < 0m ? "Crédito (volta da transferência)" : "Débito (volta da transferência)"
                };
        }

        /// <summary>
        /// One available reversal financial movement from result table 3; ToString returns the name
        /// so a list control shows it.
        /// </summary>
        public class Movimento_Estorno
        {
            public string ID { get; set; } = string.Empty;
            public string Nome { get; set; } = string.Empty;

            public override string ToString()
            {
                return Nome;
            }
        }
    }
}
