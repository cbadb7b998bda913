/*
 * Reverses a cheque that was already used, by undoing each bank-statement entry it made and
 * creating new receivable or payable titles in its place. Carregar fills the cheque fields and the
 * Operacao list from one stored procedure that returns four result sets. The caller may then
 * change Data and Conta_Estorno_ID. Validar and Devolver both run _Validar against that loaded
 * state. Devolver marks the cheque, posts one reversing entry per operation, creates and records
 * the titles, and recalculates the touched accounts, all in one transaction that is rolled back on
 * failure.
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
    public class Devolucao_Cheque : ClasseBaseConexao
    {
        /// <summary>
        /// Names of the system parameters read in _Validar: the cash-flow plan for new receivable
        /// titles, the plan for new payable titles, and an optional title position that is stored
        /// as the title's Carteira.
        /// </summary>
        public const string cntParametro_Plano_Receber = "FINA_DEVO_CHEQUE_CAFL_TORE";
        public const string cntParametro_Plano_Pagar = "FINA_DEVO_CHEQUE_CAFL_TOPA";
        public const string cntParametro_Posicao = "FINA_DEVO_CHEQUE_POSI";

        /// <summary>
        /// Maximum lengths used with _Cortar. The title document, the statement document and the
        /// statement history are trimmed and cut to these lengths before saving.
        /// </summary>
        private const int cntTamanho_Documento_Titulo = 20;
        private const int cntTamanho_Documento_Extrato = 20;
        private const int cntTamanho_Historico_Extrato = 255;

        // ==================== CAMPOS DO CHEQUE ====================

        public string Pkey { get; private set; } = string.Empty;
        /// <summary>
        /// These fields are set only by Carregar from the first result set. Text values are
        /// trimmed, and a null amount becomes zero.
        /// </summary>
        public string Banco_Codigo { get; private set; } = string.Empty;
        public string Agencia { get; private set; } = string.Empty;
        public string Numero { get; private set; } = string.Empty;
        public string Emitente { get; private set; } = string.Empty;
        public decimal Valor { get; private set; }
        public string Situacao { get; private set; } = string.Empty;

        public bool Proprio { get; private set; }

        /// <summary>
        /// Any count above zero makes Impedimento report the cheque as already returned, whatever
        /// Situacao says.
        /// </summary>
        public int Estornos { get; private set; }

        /// <summary>
        /// A value of zero or below is the first condition for sending entries to a reversal
        /// account (see Permite_Conta_Estorno).
        /// </summary>
        public decimal Saldo_Custodia { get; private set; }

        public bool Permite_Conta_Estorno
        {
            get
            {
                // Two conditions are needed: a custody balance of zero or less, and at least one
                // Desviavel entry. Example: balance 0 with an R entry on a cheque-only account
                // gives true. A balance of 150 gives false, whatever the entries are.
                if (Saldo_Custodia <= 0)
                {
                    return Operacoes.Any(x => x.Desviavel);
                }

                return false;
            }
        }

        /// <summary>
        ///     Diz se um lançamento vai para a conta informada como estorno ou fica na própria conta.
        /// </summary>
        public bool Vai_Para_Conta_Estorno(Operacao item)
        {
            // Three conditions must hold: redirection is allowed, an account was chosen
            // (int.MinValue means none), and the entry itself is Desviavel. Entries that fail any
            // of them are reversed on their own Conta_ID. Both _Validar and Devolver call this, so
            // they agree on which account each entry uses.
            return Permite_Conta_Estorno && Conta_Estorno_ID != int.MinValue && item.Desviavel;
        }

        // ==================== OPERAÇÕES PARA DESFAZER ====================

        /// <summary>
        ///     Cada entrada que o cheque fez no extrato.
        /// </summary>
        public List<Operacao> Operacoes { get; private set; } = new List<Operacao>();

        // ==================== DEVOLUÇÃO ====================

        public int Conta_Estorno_ID { get; set; } = int.MinValue;
        /// <summary>
        /// DateTime.MinValue means the return date is not set. Carregar replaces it with the server
        /// date only while it is still unset, so a date assigned before loading is kept.
        /// </summary>
        public DateTime Data { get; set; } = DateTime.MinValue;

        /// <summary>
        /// One readable line for each title created by the last Devolver call. The list is replaced
        /// at the start of every Devolver run.
        /// </summary>
        public List<string> Titulos_Gerados { get; private set; } = new List<string>();

        /// <summary>
        /// Emission movement type given to every new title. It comes from the fourth result set and
        /// is empty when that value is null. _Validar requires it whenever an R or P entry exists.
        /// </summary>
        private string myMovimento_Emissao_ID = string.Empty;

        // ==================== CONSTRUTORES ====================

        public Devolucao_Cheque(clsSessao objSessao) : base(objSessao)
        {
        }

        public Devolucao_Cheque(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Devolucao_Cheque(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        ///     Carrega o cheque e as entradas que ele já fez.
        /// </summary>
        /// <param name="sPkey"></param>
        /// <returns></returns>
        public Exception Carregar(string sPkey)
        {
            // Every failure, including a missing column or result set, is caught and returned as
            // the result rather than thrown. A null result means the load succeeded.
            try
            {
                // The connection is not opened here. The caller must open it before calling.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar o cheque.");
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Cheque_Devolucao_Carregar");
                objSP.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, sPkey, false);
                myConexao.Carregar_Stored_Procedure(objSP);

                // Result sets are read by position: 0 holds the cheque row, 1 holds one row per
                // statement entry, 2 may hold a suggested reversal account, and 3 holds the
                // emission movement id.
                DataSet objDados = objSP.Retorno_DataSet;

                // An empty first table means the key matched no cheque.
                if (objDados.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("O cheque não foi localizado. Pode ter sido excluído por outro usuário. Atualize a lista.");
                }

                DataRow objRow = objDados.Tables[0].Rows[0];

                Pkey = objRow["chec_pkey"].ToString();
                Banco_Codigo = objRow["bank_code"].ToString().Trim();
                Agencia = objRow["chec_agenc"].ToString().Trim();
                Numero = objRow["chec_docu_numb"].ToString().Trim();
                Emitente = objRow["chec_sacado"].ToString().Trim();
                Valor = objRow["chec_valo"] == DBNull.Value ? 0 : Convert.ToDecimal(objRow["chec_valo"]);
                Situacao = objRow["chec_stat"].ToString().Trim();
                Proprio = Convert.ToBoolean(objRow["chec_proprio"]);
                Estornos = Convert.ToInt32(objRow["Estornos"]);
                Saldo_Custodia = Convert.ToDecimal(objRow["Saldo_Custodia"]);

                // A new list replaces the old one, so calling Carregar again does not pile up
                // entries.
                Operacoes = new List<Operacao>();

                foreach (DataRow objItem in objDados.Tables[1].Rows)
                {
                    Operacao objOperacao = new Operacao();
                    objOperacao.Tipo = objItem["Tipo"].ToString().Trim();
                    objOperacao.Bamo_Pkey = objItem["Bamo_Pkey"].ToString();
                    objOperacao.Conta_ID = Convert.ToInt32(objItem["Conta_ID"]);
                    objOperacao.Conta_Pkey = objItem["Conta_Pkey"].ToString();
                    objOperacao.Conta_Rotulo = objItem["Conta_Rotulo"].ToString().Trim();
                    objOperacao.Conta_Apenas_Cheque = Convert.ToBoolean(objItem["Conta_Apenas_Cheque"]);
                    objOperacao.Valor_Original = Convert.ToDecimal(objItem["Valor_Original"]);
                    objOperacao.Valor_Estorno = Convert.ToDecimal(objItem["Valor_Estorno"]);
                    // Null title columns become string.Empty or int.MinValue, the same values an
                    // Operacao holds by default.
                    objOperacao.Titulo_Pkey = objItem["Titulo_Pkey"] == DBNull.Value ? string.Empty : objItem["Titulo_Pkey"].ToString();
                    objOperacao.Titulo_ID = objItem["Titulo_ID"] == DBNull.Value ? int.MinValue : Convert.ToInt32(objItem["Titulo_ID"]);
                    objOperacao.Titulo_Documento = objItem["Titulo_Documento"].ToString().Trim();
                    objOperacao.Parte_ID = objItem["Parte_ID"].ToString().Trim();
                    objOperacao.Parte_Nome = objItem["Parte_Nome"].ToString().Trim();
                    objOperacao.Filial_ID = objItem["Filial_ID"].ToString().Trim();
                    // A null transfer key becomes Guid.Empty, which Devolver then uses as an
                    // ordinary dictionary key.
                    objOperacao.Chave_Transferencia = objItem["Chave_Transf"] == DBNull.Value ? Guid.Empty : (Guid)objItem["Chave_Transf"];
                    objOperacao.Documento = objItem["Documento"].ToString().Trim();
                    objOperacao.Historico = objItem["Historico"].ToString().Trim();
                    objOperacao.Data = objItem["Data"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objItem["Data"]);
                    Operacoes.Add(objOperacao);
                }

                // The account is reset so that a value from an earlier load does not survive. The
                // suggestion is used only when Permite_Conta_Estorno is true. That property reads
                // Saldo_Custodia and Operacoes, so this step must come after the operations loop.
                Conta_Estorno_ID = int.MinValue;

                if (Permite_Conta_Estorno && objDados.Tables[2].Rows.Count > 0 && objDados.Tables[2].Rows[0]["Conta_Sugerida_ID"] != DBNull.Value)
                {
                    Conta_Estorno_ID = Convert.ToInt32(objDados.Tables[2].Rows[0]["Conta_Sugerida_ID"]);
                }

                // The fourth result set must have at least one row. If it does not, indexing
                // throws, and the catch below returns that exception.
                myMovimento_Emissao_ID = objDados.Tables[3].Rows[0]["Movimento_Emissao_ID"] == DBNull.Value
                    ? string.Empty
                    : objDados.Tables[3].Rows[0]["Movimento_Emissao_ID"].ToString();

                if (Data == DateTime.MinValue)
                {
                    Data = myConexao.Pegar_Data_Servidor().Date;
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        ///     Mensagem que impede a devolução, ou string.Empty se não houver impedimento.
        /// </summary>
        public string Impedimento
        {
            get
            {
                // Checks run in order and the first match wins: an already-returned status code
                // (DV or PR) or an earlier reversal, then no entries at all, then any X entry.
                // _Validar turns a non-empty message into an exception.
                if (Situacao == "DV" || Situacao == "PR" || Estornos > 0)
                {
                    return "Este cheque já foi devolvido.";
                }

                if (Operacoes.Count == 0)
                {
                    return "Este cheque não tem lançamento bancário: ele não entrou em nenhuma conta e não há o que desfazer. Se ele não vai ser usado, exclua o cheque.";
                }

                // This block is needed because Devolver's non-T branch would otherwise treat an X
                // entry as a payable, since X is not "R".
                if (Operacoes.Any(x => x.Tipo == "X"))
                {
                    return "Este cheque tem uma transferência gravada por uma versão antiga do sistema, sem a ligação entre as duas contas, e a devolução não consegue desfazê-la.";
                }

                return string.Empty;
            }
        }

        /// <summary>
        ///     Desfaz as entradas do cheque no extrato, cria os títulos novos e marca o cheque como devolvido, tudo
        ///     numa só transação.
        /// </summary>
        /// <returns></returns>
        public Exception Devolver()
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para devolver o cheque.");
                }

                string sPlano_Receber;
                string sPlano_Pagar;
                string sPosicao;
                clsConta_Bancaria objConta_Estorno;

                // All configuration and the reversal account are read and checked here, before the
                // transaction begins. The out values feed the loop below.
                Exception objException = _Validar(out sPlano_Receber, out sPlano_Pagar, out sPosicao, out objConta_Estorno);

                if (objException != null)
                {
                    return objException;
                }

                // Replaced here so that the list holds only the titles of this run.
                Titulos_Gerados = new List<string>();

                // Contas mexidas, para recalcular o saldo no fim.
                Dictionary<string, clsConta_Bancaria> objContas_Mexidas = new Dictionary<string, clsConta_Bancaria>();

                // Transferência que aparece em duas linhas do cheque usa uma só chave nova.
                Dictionary<Guid, Guid> objChaves_Transferencia = new Dictionary<Guid, Guid>();

                // Data da devolução com a hora do servidor.
                DateTime dtData_Manual = Data.Date;
                // Example: if Data is any moment of a given day and the server clock reads
                // 14:32:10, the reference becomes that day at 14:32:10. Any time part already in
                // Data is dropped first.
                DateTime dtData_Referencia = dtData_Manual.Add(myConexao.Pegar_Data_Servidor().TimeOfDay);

                bool bInicio_Transacao = false;

                try
                {
                    myConexao.Transacao_Begin();
                    // The flag is set only after Begin succeeds, so a failed Begin never leads to
                    // a Rollback. It is cleared after Commit.
                    bInicio_Transacao = true;

                    Stored_Procedure objSP_Marcar = new Stored_Procedure("sp_Negocios_Cheque_Devolucao_Marcar");
                    objSP_Marcar.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, Pkey, false);
                    // The cheque is marked inside the transaction, so the mark is undone together
                    // with everything else if a later step fails.
                    myConexao.Executar_Stored_Procedure(objSP_Marcar);

                    foreach (Operacao objOperacao in Operacoes)
                    {
                        bool bEstorno = Vai_Para_Conta_Estorno(objOperacao);

                        // Every redirected entry shares the single reversal account loaded by
                        // _Validar. Every other entry loads its own account through _Conta, which
                        // throws if that account is missing and so causes a rollback.
                        clsConta_Bancaria objConta = bEstorno && objConta_Estorno != null ? objConta_Estorno : _Conta(objOperacao.Conta_ID);

                        // Keyed by Pkey, so an account touched by several entries is recalculated
                        // only once. The first loaded instance is the one kept.
                        if (!objContas_Mexidas.ContainsKey(objConta.Pkey))
                        {
                            objContas_Mexidas.Add(objConta.Pkey, objConta);
                        }

                        clsMovimento_Bancario objMovimento = new clsMovimento_Bancario(mySessao, myConexao);
                        objMovimento.Conta_Bancaria = objConta;
                        objMovimento.Data_Referencia = dtData_Referencia;
                        objMovimento.Compensado = true;

                        if (objOperacao.Tipo == "T")
                        {
                            // Example: an original transfer leaves account A (key K, -500) and
                            // enters account B (key K, +500), and both legs are entries of this
                            // cheque. The first leg maps K to a new key N, and the second leg
                            // reuses N, so the two reversals form one new linked transfer.
                            if (!objChaves_Transferencia.ContainsKey(objOperacao.Chave_Transferencia))
                            {
                                objChaves_Transferencia.Add(objOperacao.Chave_Transferencia, Guid.NewGuid());
                            }

                            objMovimento.Chave_Transferencia = objChaves_Transferencia[objOperacao.Chave_Transferencia];
                            // The original direction is flipped. Valor_Original -500 with
                            // Valor_Estorno 500 posts +500, so the money returns to the account it
                            // left. A +500 entry posts -500. The sign comes from Valor_Original
                            // and the amount from Valor_Estorno.
                            objMovimento.Valor = objOperacao.Valor_Original < 0 ? objOperacao.Valor_Estorno : objOperacao.Valor_Estorno * -1;
                            objMovimento.Documento = _Cortar(objOperacao.Documento, cntTamanho_Documento_Extrato);
                            objMovimento.Historico = _Cortar("**ESTORNO TRANSF: " + objOperacao.Historico, cntTamanho_Historico_Extrato);
                            objMovimento.Salvar();

                            // For a transfer, the record stores the key of the reversed statement
                            // entry and no title. Receber is null.
                            _Registrar(objMovimento.ID, objOperacao.Bamo_Pkey, null, string.Empty);
                        }
                        else
                        {
                            // Título a receber entra como débito; título a pagar entra como crédito.
                            bool bReceber = objOperacao.Tipo == "R";
                            // With Valor_Estorno 300, an R entry posts -300 and a P entry posts
                            // +300.
                            objMovimento.Valor = bReceber ? objOperacao.Valor_Estorno * -1 : objOperacao.Valor_Estorno;
                            objMovimento.Documento = _Cortar("CHEQUE Nº " + Numero, cntTamanho_Documento_Extrato);
                            objMovimento.Historico = _Cortar("CHEQUE DEVOLVIDO: Bco " + Banco_Codigo + " | AG " + Agencia + " | " + Emitente, cntTamanho_Historico_Extrato);
                            objMovimento.Salvar();

                            // The title is created after its statement entry is saved, so
                            // _Registrar receives both the movement ID and the new title key.
                            string sTitulo_Pkey = bReceber
                                ? _Gerar_Titulo_Receber(objOperacao, sPlano_Receber, sPosicao)
                                : _Gerar_Titulo_Pagar(objOperacao, sPlano_Pagar, sPosicao);

                            _Registrar(objMovimento.ID, string.Empty, bReceber, sTitulo_Pkey);
                        }
                    }

                    foreach (clsConta_Bancaria objConta in objContas_Mexidas.Values)
                    {
                        // This runs once per touched account, after every Salvar and before
                        // Commit, so the new balances are computed inside the same transaction.
                        // Each balance is recalculated from the return date.
                        objConta.Recalcular_Saldo(Data.Date);
                    }

                    myConexao.Transacao_Commit(false);
                    bInicio_Transacao = false;
                }
                catch
                {
                    if (bInicio_Transacao)
                    {
                        // After rolling back, the exception is rethrown so that the outer catch
                        // returns it to the caller.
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
        ///     Confere se a devolução pode ser feita, sem gravar nada.
        /// </summary>
        /// <returns></returns>
        public Exception Validar()
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para conferir a devolução.");
                }

                string sPlano_Receber;
                string sPlano_Pagar;
                string sPosicao;
                clsConta_Bancaria objConta_Estorno;

                // The plan, position and account produced by _Validar are discarded here. Devolver
                // repeats the whole check itself, so calling Validar first is not required.
                return _Validar(out sPlano_Receber, out sPlano_Pagar, out sPosicao, out objConta_Estorno);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Returns the first failed rule as a MensagemInformativa_Exception, or null when every
        /// rule passes. The outs are set before any rule runs, so an early return leaves them empty
        /// or null. Database errors are not caught here; they reach the catch of the public caller.
        /// </summary>
        private Exception _Validar(out string sPlano_Receber, out string sPlano_Pagar, out string sPosicao, out clsConta_Bancaria objConta_Estorno)
        {
            sPlano_Receber = string.Empty;
            sPlano_Pagar = string.Empty;
            sPosicao = string.Empty;
            objConta_Estorno = null;

            string sImpedimento = Impedimento;

            if (!string.IsNullOrWhiteSpace(sImpedimento))
            {
                return new MensagemInformativa_Exception(sImpedimento);
            }

            if (Data == DateTime.MinValue)
            {
                return new MensagemInformativa_Exception("Informe a data da devolução.");
            }

            // Data futura não é aceita; a referência é a data do servidor.
            DateTime dtHoje = myConexao.Pegar_Data_Servidor().Date;

            if (Data.Date > dtHoje)
            {
                return new MensagemInformativa_Exception("A data da devolução não pode ser futura. Informe uma data até " + dtHoje.ToString("dd/MM/yyyy") + ".");
            }

            // Entries without a date are ignored. Example: entries dated day 3 and day 7 give day
            // 7, so a return on day 5 is refused and one on day 7 is accepted. With no dated
            // entries the result is DateTime.MinValue, and this check always passes.
            DateTime dtUltimo_Lancamento = Operacoes.Where(x => x.Data != DateTime.MinValue).Select(x => x.Data.Date).DefaultIfEmpty(DateTime.MinValue).Max();

            if (Data.Date < dtUltimo_Lancamento)
            {
                return new MensagemInformativa_Exception("A data da devolução não pode ser anterior ao último lançamento do cheque (" + dtUltimo_Lancamento.ToString("dd/MM/yyyy") + ").");
            }

            clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao);
            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();

            if (!objPeriodo.Eh_Data_Permitida(Data))
            {
                // Carregado is read through ClasseBase. When it is false, the message says the
                // period is missing instead of quoting its range.
                string sPeriodo = ((ClasseBase)objPeriodo).Carregado == false
                    ? "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos."
                    : "O período permitido vai de " + objPeriodo.Data_Inicial.ToString("dd/MM/yyyy") + " a " + objPeriodo.Data_Final.ToString("dd/MM/yyyy") + ".";

                return new MensagemInformativa_Exception("A data da devolução (" + Data.ToString("dd/MM/yyyy") + ") está fora do período financeiro permitido. " + sPeriodo);
            }

            // Only R and P entries create titles, so only they need the emission movement.
            if (Operacoes.Any(x => (x.Tipo == "R" || x.Tipo == "P")) && string.IsNullOrWhiteSpace(myMovimento_Emissao_ID))
            {
                return new MensagemInformativa_Exception("Não há movimento financeiro de emissão cadastrado, e a devolução precisa dele para criar os títulos novos.");
            }

            if (Operacoes.Any(x => x.Tipo == "R"))
            {
                // Each plan is required only when an entry of its type exists. A value of only
                // whitespace counts as missing after Trim.
                sPlano_Receber = clsParametro.Pegar(myConexao, cntParametro_Plano_Receber, string.Empty).Valor.Trim();

                if (sPlano_Receber.Length == 0)
                {
                    return new MensagemInformativa_Exception("O plano de contas do título a receber da devolução de cheque (" + cntParametro_Plano_Receber + ") não está configurado. Informe-o nos parâmetros do sistema.");
                }
            }

            if (Operacoes.Any(x => x.Tipo == "P"))
            {
                sPlano_Pagar = clsParametro.Pegar(myConexao, cntParametro_Plano_Pagar, string.Empty).Valor.Trim();

                if (sPlano_Pagar.Length == 0)
                {
                    return new MensagemInformativa_Exception("O plano de contas do título a pagar da devolução de cheque (" + cntParametro_Plano_Pagar + ") não está configurado. Informe-o nos parâmetros do sistema.");
                }
            }

            // A posição de título é opcional.
            sPosicao = clsParametro.Pegar(myConexao, cntParametro_Posicao, string.Empty).Valor.Trim();

            // Each new title copies the party and branch of its entry, so both must be present.
            // The first failing entry is reported by its title id and document.
            foreach (Operacao objOperacao in Operacoes.Where(x => x.Tipo == "R" || x.Tipo == "P"))
            {
                if (string.IsNullOrWhiteSpace(objOperacao.Parte_ID))
                {
                    return new MensagemInformativa_Exception("O título " + objOperacao.Titulo_ID + " (" + objOperacao.Titulo_Documento + ") não tem " + (objOperacao.Tipo == "R" ? "cliente" : "fornecedor") + ", e o título novo da devolução precisa dele.");
                }

                if (string.IsNullOrWhiteSpace(objOperacao.Filial_ID))
                {
                    return new MensagemInformativa_Exception("O título " + objOperacao.Titulo_ID + " (" + objOperacao.Titulo_Documento + ") não tem filial, e o título novo da devolução usa a filial dele.");
                }
            }

            // This is the same condition as Vai_Para_Conta_Estorno without the per-entry test.
            // objConta_Estorno is therefore non-null exactly when Devolver may redirect entries.
            // The account must exist, be cheque-only, and accept postings on Data.
            if (Permite_Conta_Estorno && Conta_Estorno_ID != int.MinValue)
            {
                objConta_Estorno = new clsConta_Bancaria(mySessao, myConexao);
                objConta_Estorno.ID = Conta_Estorno_ID;

                if (!objConta_Estorno.Carregar())
                {
                    return new MensagemInformativa_Exception("A conta de cheques do estorno não foi localizada.");
                }

                if (objConta_Estorno.Restricao_Cheque != clsConta_Bancaria.eRestrCheque.Apenas_Cheque)
                {
                    return new MensagemInformativa_Exception("A conta do estorno precisa ser uma conta só de cheques (custódia), como a de cheques pré-datados ou a de cheques devolvidos.");
                }

                if (!objConta_Estorno.Eh_Data_Permitida_Conciliacao(Data))
                {
                    return new MensagemInformativa_Exception("A conta do estorno está conciliada até " + objConta_Estorno.Data_Conciliacao.ToString("dd/MM/yyyy") + " e não aceita lançamento nessa data ou antes. Informe uma data posterior.");
                }
            }

            // Entries that stay on their own account are checked against that account's
            // reconciliation date. Each entry loads its account again, even when Conta_ID repeats.
            // If an account is missing, _Conta throws instead of returning a message.
            foreach (Operacao objOperacao in Operacoes.Where(x => !Vai_Para_Conta_Estorno(x)))
            {
                clsConta_Bancaria objConta = _Conta(objOperacao.Conta_ID);

                if (!objConta.Eh_Data_Permitida_Conciliacao(Data))
                {
                    return new MensagemInformativa_Exception("A conta " + objOperacao.Conta_Rotulo + " está conciliada até " + objConta.Data_Conciliacao.ToString("dd/MM/yyyy") + " e não aceita lançamento nessa data ou antes. Informe uma data posterior.");
                }
            }

            return null;
        }

        /// <summary>
        ///     Localiza e carrega a conta pelo ID.
        /// </summary>
        private clsConta_Bancaria _Conta(int iConta_ID)
        {
            clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
            objConta.ID = iConta_ID;

            // Throws instead of returning null. Inside Devolver, this reaches the catch that rolls
            // the transaction back.
            if (!objConta.Carregar())
            {
                throw new MensagemInformativa_Exception("Uma das contas dos lançamentos do cheque não foi localizada.");
            }

            return objConta;
        }

        /// <summary>
        ///     Documento dos títulos novos: CD + banco + "-" + número do cheque.
        /// </summary>
        private string _Documento_Titulo()
        {
            // Example: bank 001 and cheque number 123456 give "CD 001-123456", which is 13
            // characters and under the 20 limit. A longer combination is cut to its first 20
            // characters.
            return _Cortar("CD " + Banco_Codigo + "-" + Numero, cntTamanho_Documento_Titulo);
        }

        private string _Observacoes_Titulo(Operacao item)
        {
            // Shared by both title kinds. Tipo chooses the words "a receber" or "a pagar", and the
            // text names the original title so the new one can be traced back to it.
            return "Devolução do cheque " + Numero + " (banco " + Banco_Codigo + ", agência " + Agencia + ", " + Emitente + "), usado no título " + (item.Tipo == "R" ? "a receber" : "a pagar") + " " + item.Titulo_ID + " (" + item.Titulo_Documento + ").";
        }

        private string _Gerar_Titulo_Receber(Operacao item, string sPlano_Contas, string sPosicao)
        {
            clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);

            // The client and branch come from the entry. The plan comes from the parameter, and
            // the position is set only when one is configured.
            objTitulo.Cliente = new clsCliente(mySessao, myConexao);
            objTitulo.Cliente.ID = item.Parte_ID;
            objTitulo.Filial = new clsFilial(mySessao, myConexao);
            objTitulo.Filial.ID = item.Filial_ID;
            objTitulo.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao);
            objTitulo.Conta_Fluxo_Caixa.ID = sPlano_Contas;

            if (!string.IsNullOrWhiteSpace(sPosicao))
            {
                objTitulo.Carteira = new clsCarteira_Titulo(mySessao, myConexao);
                objTitulo.Carteira.ID = sPosicao;
            }

            objTitulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
            objTitulo.Tipo_Movimento_Financeiro_Emissao.ID = myMovimento_Emissao_ID;
            objTitulo.Documento = _Documento_Titulo();
            objTitulo.Descricao = _Documento_Titulo();
            objTitulo.Observacoes = _Observacoes_Titulo(item);
            // Issue and due date are both the return date. The amount is Valor_Estorno, as a
            // single installment.
            objTitulo.Data_Emissao = Data.Date;
            objTitulo.Vencimento_Atual = Data.Date;
            objTitulo.Valor_Emissao = item.Valor_Estorno;
            objTitulo.Numero_Parcela = 1;

            objTitulo.Salvar();

            // The line is added after Salvar, so it carries the new title's ID.
            Titulos_Gerados.Add("A receber " + objTitulo.ID + " (" + _Documento_Titulo() + "), " + item.Parte_Nome + ", " + item.Valor_Estorno.ToString("N2"));

            // The Pkey returned here is passed by Devolver to _Registrar.
            return objTitulo.Pkey;
        }

        private string _Gerar_Titulo_Pagar(Operacao item, string sPlano_Contas, string sPosicao)
        {
            // Os rateios do título de origem são copiados para o título novo.
            clsTitulo_Pagar objTitulo_Origem = new clsTitulo_Pagar(mySessao, myConexao);
            // The original title is loaded by the key of the title that the cheque paid. If
            // loading fails or no split list exists, the new title gets an empty list.
            objTitulo_Origem.Pkey = item.Titulo_Pkey;

            List<clsCentro_Custo_Receita_Rateio> objRateios = new List<clsCentro_Custo_Receita_Rateio>();

            if (objTitulo_Origem.Carregar() && objTitulo_Origem.Centros_Custo_Rateio != null)
            {
                foreach (clsCentro_Custo_Receita_Rateio objRateio_Origem in objTitulo_Origem.Centros_Custo_Rateio)
                {
                    // Linhas de centro de custo vazias da origem não rateiam nada.
                    if (string.IsNullOrWhiteSpace(objRateio_Origem.ID) || objRateio_Origem.Percentual_Rateio <= 0)
                    {
                        continue;
                    }

                    clsCentro_Custo_Receita_Rateio objRateio = new clsCentro_Custo_Receita_Rateio();
                    objRateio.Centro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao);
                    objRateio.Centro_Custo_Receita.ID = objRateio_Origem.ID.Trim();
                    objRateio.Percentual_Rateio = objRateio_Origem.Percentual_Rateio;
                    objRateios.Add(objRateio);
                }
            }

            clsTitulo_Pagar objTitulo = new clsTitulo_Pagar(mySessao, myConexao);
            objTitulo.Fornecedor = new clsFornecedor(mySessao, myConexao);
            objTitulo.Fornecedor.ID = item.Parte_ID;
            // Apart from the supplier and the copied splits, the payable is filled the same way as
            // the receivable in _Gerar_Titulo_Receber.
            objTitulo.Centros_Custo_Rateio = objRateios;
            objTitulo.Filial = new clsFilial(mySessao, myConexao);
            objTitulo.Filial.ID = item.Filial_ID;
            objTitulo.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao);
            objTitulo.Conta_Fluxo_Caixa.ID = sPlano_Contas;

            if (!string.IsNullOrWhiteSpace(sPosicao))
            {
                objTitulo.Carteira = new clsCarteira_Titulo(mySessao, myConexao);
                objTitulo.Carteira.ID = sPosicao;
            }

            objTitulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
            objTitulo.Tipo_Movimento_Financeiro_Emissao.ID = myMovimento_Emissao_ID;
            objTitulo.Documento = _Documento_Titulo();
            objTitulo.Descricao = _Documento_Titulo();
            objTitulo.Observacoes = _Observacoes_Titulo(item);
            objTitulo.Data_Emissao = Data.Date;
            objTitulo.Vencimento_Atual = Data.Date;
            objTitulo.Valor_Emissao = item.Valor_Estorno;
            objTitulo.Numero_Parcela = 1;

            objTitulo.Salvar();

            Titulos_Gerados.Add("A pagar " + objTitulo.ID + " (" + _Documento_Titulo() + "), " + item.Parte_Nome + ", " + item.Valor_Estorno.ToString("N2"));

            return objTitulo.Pkey;
        }

        /// <summary>
        /// Called once per entry. An empty reversed key or title key, and a null Receber, are sent
        /// as SQL NULL. The date is Data.Date with no time, unlike the statement entries, which
        /// carry the server time.
        /// </summary>
        private void _Registrar(string sBamo_Pkey, string sBamo_Estornado, bool? bReceber, string sTitulo_Pkey)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Cheque_Devolucao_Registrar");
            objSP.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, Pkey, false);
            objSP.Adicionar_Parametro("@bamo_pkey", SqlDbType.Char, sBamo_Pkey, false);
            objSP.Adicionar_Parametro("@bamo_estornado", SqlDbType.Char, string.IsNullOrWhiteSpace(sBamo_Estornado) ? DBNull.Value : (object)sBamo_Estornado, false);
            objSP.Adicionar_Parametro("@Receber", SqlDbType.Bit, bReceber.HasValue ? (object)bReceber.Value : DBNull.Value, false);
            objSP.Adicionar_Parametro("@Titulo_Pkey", SqlDbType.Char, string.IsNullOrWhiteSpace(sTitulo_Pkey) ? DBNull.Value : (object)sTitulo_Pkey, false);
            objSP.Adicionar_Parametro("@Data", SqlDbType.DateTime, Data.Date, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        private static string _Cortar(string sTexto, int iTamanho)
        {
            // Null becomes empty, and trimming happens before measuring, so surrounding spaces
            // don't count. Example: a 25-character text with limit 20 returns its first 20
            // characters.
            string sValor = (sTexto ?? string.Empty).Trim();

            if (sValor.Length > iTamanho)
            {
                return sValor.Substring(0, iTamanho);
            }

            return sValor;
        }

        // ==================== CLASSE DE APOIO ====================

        /// <summary>
        ///     Entrada que o cheque fez no extrato. Tipo R/P é o recebimento/pagamento de um título; Tipo T é uma
        ///     transferência entre contas; Tipo X é uma transferência antiga, sem chave.
        /// </summary>
        public class Operacao
        {
            public string Tipo { get; set; } = string.Empty;
            public string Bamo_Pkey { get; set; } = string.Empty;
            /// <summary>
            /// int.MinValue and the other defaults mark values that were not loaded. Carregar
            /// overwrites each of them from the second result set.
            /// </summary>
            public int Conta_ID { get; set; } = int.MinValue;
            public string Conta_Pkey { get; set; } = string.Empty;
            public string Conta_Rotulo { get; set; } = string.Empty;
            public bool Conta_Apenas_Cheque { get; set; }
            /// <summary>
            /// For transfers, the sign of Valor_Original tells which way the money went: negative
            /// means it left this account. Valor_Estorno is the amount that Devolver posts and puts
            /// on the new titles.
            /// </summary>
            public decimal Valor_Original { get; set; }
            public decimal Valor_Estorno { get; set; }
            public string Titulo_Pkey { get; set; } = string.Empty;
            public int Titulo_ID { get; set; } = int.MinValue;
            public string Titulo_Documento { get; set; } = string.Empty;
            public string Parte_ID { get; set; } = string.Empty;
            public string Parte_Nome { get; set; } = string.Empty;
            public string Filial_ID { get; set; } = string.Empty;
            public Guid Chave_Transferencia { get; set; } = Guid.Empty;
            public string Documento { get; set; } = string.Empty;
            public string Historico { get; set; } = string.Empty;
            public DateTime Data { get; set; } = DateTime.MinValue;

            public bool Desviavel
            {
                get
                {
                    // Example: an outgoing T (-500) or any R or P entry on a cheque-only account
                    // can be redirected. An incoming T, any entry on an ordinary account, and any
                    // X entry cannot.
                    return Conta_Apenas_Cheque && (Tipo == "R" || Tipo == "P" || (Tipo == "T" && Valor_Original < 0));
                }
            }

            public string Descricao
            {
                get
                {
                    // Display text for each entry. The default case covers X and any other code.
                    switch (Tipo)
                    {
                        case "R":
                            return "Recebimento do título a receber " + Titulo_ID + " (" + Titulo_Documento + ")";
                        case "P":
                            return "Pagamento do título a pagar " + Titulo_ID + " (" + Titulo_Documento + ")";
                        case "T":
                            return Valor_Original < 0 ? "Transferência (saída)" : "Transferência (entrada)";
                        default:
                            return "Transferência antiga, sem chave";
                    }
                }
            }

            public string Efeito
            {
                get
                {
                    switch (Tipo)
                    {
                        case "R":
                            return "Débito e título a receber novo para " + Parte_Nome;
                        case "P":
                            return "Crédito e título a pagar novo para " + Parte_Nome;
                        case "T":
                            // The same sign rule as Devolver: a Valor_Original of zero or more is
                            // reversed as a debit (negative value), and a negative one as a
                            // credit.
                            return Valor_Original >= 0 ? "Débito (volta da transferência)" : "Crédito (volta da transferência)";
                        default:
                            return "Não pode ser desfeita";
                    }
                }
            }
        }
    }
}
