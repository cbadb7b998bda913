/*
 * Reverses a bank settlement entry that was paid with a cheque. Carregar runs one stored procedure
 * and reads four result sets: the cheque, the chosen entry, the entry's operations, and the
 * reversal movements that can be chosen. It then works out how much of each operation this cheque
 * can reverse. Impedimento and Validar tell the caller whether the reversal is allowed; the caller
 * may change Data and Movimento_Estorno_ID between Carregar and Estornar. Estornar validates again
 * and, in a single transaction, writes inverse bank movements for a transfer or moves each
 * receivable or payable title with the chosen reversal movement. It records each pair,
 * recalculates every touched account once, runs the closing procedure and reads back the cheque
 * status. Carregar, Validar and Estornar return failures as an Exception value instead of throwing
 * them.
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
    /// Estorna, com este cheque, o lançamento de baixa escolhido: recebimentos e pagamentos
    /// de títulos são estornados pelo movimento financeiro de estorno escolhido, que reabre o
    /// título; transferências recebem lançamentos inversos nas contas envolvidas.
    /// </summary>
    public class Estorno_Lancamento_Cheque : ClasseBaseConexao
    {
        /// <summary>
        /// Fixed observation text passed to every title Movimentar call, so each reversal made here
        /// carries the same note.
        /// </summary>
        private const string cntObservacoes = "SISTEMA: ESTORNO DE BAIXA COM CHEQUE";

        /// <summary>
        /// Length limit that _Cortar applies to the document text written to the bank extract.
        /// </summary>
        private const int cntTamanho_Documento_Extrato = 20;

        /// <summary>
        /// Length limit that _Cortar applies to the history text, prefix included, written to the
        /// bank extract.
        /// </summary>
        private const int cntTamanho_Historico_Extrato = 255;

        public decimal Valor { get; private set; } = 0;
        public string Pkey { get; private set; } = string.Empty;
        public string Numero { get; private set; } = string.Empty;
        public string Banco_Codigo { get; private set; } = string.Empty;
        public string Agencia { get; private set; } = string.Empty;
        public string Emitente { get; private set; } = string.Empty;
        public string Situacao { get; private set; } = string.Empty;
        public string Tipo { get; private set; } = string.Empty;
        /// <summary>
        /// Key of the chosen entry, read from the second result set; each operation carries its own
        /// Bamo_Pkey for _Registrar.
        /// </summary>
        public string Bamo_Pkey { get; private set; } = string.Empty;
        public DateTime Data_Lancamento { get; private set; } = DateTime.MinValue;
        public bool Lancamento_E_Estorno { get; private set; } = false;
        public bool Lancamento_Ja_Estornado { get; private set; } = false;
        /// <summary>
        /// True when the entry's Lote column is not null; Estornar then takes one new batch ID and
        /// shares it among all reversed titles.
        /// </summary>
        public bool Em_Lote { get; private set; } = false;
        public List<Operacao> Operacoes { get; private set; } = new List<Operacao>();
        public List<Movimento_Estorno> Movimentos_Estorno { get; private set; } = new List<Movimento_Estorno>();

        /// <summary>
        /// Set by the caller. Carregar presets it only when exactly one reversal movement exists,
        /// and _Validar requires it to match a loaded ID for title entries.
        /// </summary>
        public string Movimento_Estorno_ID { get; set; } = string.Empty;
        /// <summary>
        /// Reversal date. Carregar fills it with the server date only if it is still MinValue, so a
        /// date the caller set before loading is kept.
        /// </summary>
        public DateTime Data { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Diz se o cheque ficou com a situação de devolvido depois do estorno. Calculado na
        /// mesma transação do estorno.
        /// </summary>
        public bool Cheque_Devolvido { get; private set; } = false;

        public Estorno_Lancamento_Cheque(clsSessao objSessao) : base(objSessao)
        {
        }

        public Estorno_Lancamento_Cheque(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Uses an existing connection object; Carregar, Validar and Estornar each check that the
        /// connection is open before doing any work.
        /// </summary>
        public Estorno_Lancamento_Cheque(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>Diz se o lançamento é de título, ou seja, recebimento ou pagamento.</summary>
        public bool Com_Titulo
        {
            get
            {
                // Only "R" and "P" count as title entries. "T" and "X" give false, so they need no
                // reversal movement.
                return (this.Tipo == "R") || (this.Tipo == "P");
            }
        }

        /// <summary>
        /// Carrega o cheque com o lançamento de baixa escolhido.
        /// </summary>
        public Exception Carregar(string sCheque_Pkey, string sBamo_Pkey)
        {
            try
            {
                // Returns a message instead of throwing, so the caller handles every outcome
                // through the returned Exception.
                if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar o lançamento.");
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Cheque_Estorno_Carregar");
                objSP.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, sCheque_Pkey, false);
                objSP.Adicionar_Parametro("@bamo_pkey", SqlDbType.Char, sBamo_Pkey, false);
                // The procedure returns four tables in a fixed order: 0 cheque, 1 entry, 2
                // operations, 3 reversal movements. The indexes below depend on that order.
                this.myConexao.Carregar_Stored_Procedure(objSP);

                DataSet dtsRetorno = objSP.Retorno_DataSet;

                // An empty first table means the cheque key no longer matches a row.
                if (dtsRetorno.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("O cheque não foi localizado. Pode ter sido excluído por outro usuário. Atualize a lista.");
                }

                // An empty second table means the entry key no longer matches, even though the
                // cheque was found.
                if (dtsRetorno.Tables[1].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("O lançamento não foi localizado. Pode ter sido excluído por outro usuário. Atualize a lista.");
                }

                DataRow objChc = dtsRetorno.Tables[0].Rows[0];

                this.Pkey = objChc["chec_pkey"].ToString();
                this.Banco_Codigo = objChc["bank_code"].ToString().Trim();
                this.Agencia = objChc["chec_agenc"].ToString().Trim();
                this.Numero = objChc["chec_docu_numb"].ToString().Trim();
                this.Emitente = objChc["chec_sacado"].ToString().Trim();
                // A null value becomes 0, which leaves no amount to give out to title operations
                // below.
                this.Valor = (objChc["chec_valo"] == DBNull.Value ? 0 : Convert.ToDecimal(objChc["chec_valo"]));
                this.Situacao = objChc["chec_stat"].ToString().Trim();

                DataRow objLan = dtsRetorno.Tables[1].Rows[0];

                this.Bamo_Pkey = objLan["Bamo_Pkey"].ToString();
                this.Tipo = objLan["Tipo"].ToString().Trim();
                // Only the presence of a Lote value is kept, not the value itself.
                this.Em_Lote = (objLan["Lote"] != DBNull.Value);
                this.Data_Lancamento = Convert.ToDateTime(objLan["Data"]);
                // These two flags are not used during loading; Impedimento reads them to block
                // reversing a reversal, or reversing twice.
                this.Lancamento_E_Estorno = Convert.ToBoolean(objLan["E_Estorno"]);
                this.Lancamento_Ja_Estornado = Convert.ToBoolean(objLan["Ja_Estornado"]);

                // Rebuilt instead of appended, so calling Carregar again does not duplicate
                // operations.
                this.Operacoes = new List<Operacao>();

                foreach (DataRow objOpe in dtsRetorno.Tables[2].Rows)
                {
                    Operacao objOperacao = new Operacao();

                    objOperacao.Tipo = objOpe["Tipo"].ToString().Trim();
                    objOperacao.Bamo_Pkey = objOpe["Bamo_Pkey"].ToString();
                    // An empty string here later becomes DBNull in _Registrar.
                    objOperacao.Movimento_Pkey = (objOpe["Movimento_Pkey"] == DBNull.Value ? string.Empty : objOpe["Movimento_Pkey"].ToString());
                    objOperacao.Conta_ID = Convert.ToInt32(objOpe["Conta_ID"]);
                    objOperacao.Conta_Rotulo = objOpe["Conta_Rotulo"].ToString().Trim();
                    objOperacao.Valor_Original = Convert.ToDecimal(objOpe["Valor_Original"]);
                    objOperacao.Titulo_Pkey = (objOpe["Titulo_Pkey"] == DBNull.Value ? string.Empty : objOpe["Titulo_Pkey"].ToString());
                    // int.MinValue marks a missing title ID; it only shows up in messages and in
                    // Descricao.
                    objOperacao.Titulo_ID = (objOpe["Titulo_ID"] == DBNull.Value ? int.MinValue : Convert.ToInt32(objOpe["Titulo_ID"]));
                    objOperacao.Titulo_Documento = objOpe["Titulo_Documento"].ToString().Trim();
                    objOperacao.Parte_Nome = objOpe["Parte_Nome"].ToString().Trim();
                    objOperacao.Documento = objOpe["Documento"].ToString().Trim();
                    objOperacao.Historico = objOpe["Historico"].ToString().Trim();
                    objOperacao.Data = (objOpe["Data"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objOpe["Data"]));
                    objOperacao.Ja_Estornado = Convert.ToBoolean(objOpe["Ja_Estornado"]);

                    if (objOperacao.Tipo == "T")
                    {
                        // Transfer legs are capped by both the cheque value and the remaining
                        // amount, and floored at 0. Example: cheque 500 with 800 remaining gives
                        // 500; with -20 remaining it gives 0.
                        objOperacao.Valor_Estorno = Math.Max(0, Math.Min(this.Valor, Convert.ToDecimal(objOpe["Valor_Restante"])));
                    }

                    this.Operacoes.Add(objOperacao);
                }

                // O valor do cheque é distribuído entre os títulos de recebimento ou pagamento,
                // na ordem; o que sobra passa para os seguintes.
                decimal dValor_Sobra = this.Valor;

                // Transfer legs keep the amount set above. Only "R" and "P" operations share the
                // cheque value, in the order the procedure returned them.
                foreach (Operacao objOperacao in this.Operacoes.Where(x => (x.Tipo == "R") || (x.Tipo == "P")))
                {
                    // Skipped operations keep the default Valor_Estorno of 0, so Estornar leaves
                    // them alone and Efeito reports them as already reversed.
                    if (objOperacao.Ja_Estornado)
                    {
                        // Já estornado: não consome o valor do cheque.
                        continue;
                    }

                    // Takes the smaller of the remaining cheque value and the title's absolute
                    // original value. Example: cheque 1000 with titles of 600 and -700 gives 600,
                    // then 400, and any later title gets 0.
                    objOperacao.Valor_Estorno = Math.Max(0, Math.Min(dValor_Sobra, Math.Abs(objOperacao.Valor_Original)));
                    dValor_Sobra -= objOperacao.Valor_Estorno;
                }

                this.Movimentos_Estorno = new List<Movimento_Estorno>();

                foreach (DataRow objMov in dtsRetorno.Tables[3].Rows)
                {
                    this.Movimentos_Estorno.Add(new Movimento_Estorno
                    {
                        ID = objMov["Movimento_ID"].ToString(),
                        Nome = objMov["Movimento_Nome"].ToString().Trim(),
                    });
                }

                // With several options the caller has to choose; with none, Impedimento blocks
                // title entries.
                if (this.Movimentos_Estorno.Count == 1)
                {
                    this.Movimento_Estorno_ID = this.Movimentos_Estorno[0].ID;
                }

                if (this.Data == DateTime.MinValue)
                {
                    // Only the date part of the server clock is kept; Estornar adds the time of
                    // day later.
                    this.Data = this.myConexao.Pegar_Data_Servidor().Date;
                }

                return null;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing column or a failed conversion, is returned rather
                // than thrown.
                return ex;
            }
        }

        /// <summary>Motivo de não ser possível estornar o lançamento com este cheque, ou vazio se for possível.</summary>
        public string Impedimento
        {
            get
            {
                // Checks run in order and only the first matching reason is returned. An empty
                // string means the reversal is allowed.
                if ((this.Situacao == "DV") || (this.Situacao == "PR"))
                {
                    return "Este cheque já foi devolvido.";
                }
                else if (this.Lancamento_E_Estorno)
                {
                    return "O lançamento escolhido é um estorno. Não há estorno de estorno: para desfazer um estorno, faça de novo a operação original.";
                }
                else if (this.Lancamento_Ja_Estornado)
                {
                    return "O lançamento escolhido já foi estornado com este cheque.";
                }
                else if (this.Tipo == "X")
                {
                    // "X" is refused outright, before the amount checks.
                    return "Esta transferência foi gravada por uma versão antiga do sistema, sem a ligação entre as duas contas, e não pode ser estornada por aqui. Faça uma transferência inversa.";
                }
                else if (this.Operacoes.All(x => (x.Valor_Estorno <= 0)))
                {
                    return "Não sobrou nada deste lançamento para estornar com este cheque.";
                }
                else if (this.Com_Titulo && (this.Movimentos_Estorno.Count == 0))
                {
                    return "Não há movimento financeiro de estorno configurado: estorno, gera movimentação bancária, estorno de quitação, soma no valor líquido e neutro no acréscimo, no abatimento e no valor de emissão. Peça ao administrador do sistema para cadastrar um.";
                }

                return string.Empty;
            }
        }

        /// <summary>Estorna o lançamento escolhido com este cheque.</summary>
        public Exception Estornar()
        {
            Exception objException;

            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para estornar o lançamento.");
                }

                // Validation runs again here against the current server date, so calling Estornar
                // without Validar first still checks everything.
                objException = this._Validar();

                if (objException != null)
                {
                    return objException;
                }

                // A mesma conta pode receber mais de uma operação: cada conta é carregada e
                // recalculada uma vez só, ao final.
                Dictionary<int, clsConta_Bancaria> dicContas_Tocadas = new Dictionary<int, clsConta_Bancaria>();

                // A data escolhida recebe a hora atual do servidor.
                DateTime dtPagamento = this.Data.Date.Add(this.myConexao.Pegar_Data_Servidor().TimeOfDay);

                // Rollback runs only when Transacao_Begin succeeded; the flag is cleared right
                // after commit.
                bool bIniciou_Transacao = false;

                try
                {
                    this.myConexao.Transacao_Begin();
                    bIniciou_Transacao = true;

                    // Transfers take this branch. Every other allowed type is a title entry and
                    // goes through the financial movement path.
                    if (this.Tipo == "T")
                    {
                        // Estorno inverso da transferência, com uma chave de transferência nova.
                        Guid objChave_Transferencia = Guid.NewGuid();

                        // Every reversed leg gets the same new transfer key, which links the new
                        // movements to each other and not to the original transfer.
                        foreach (Operacao objOperacao in this.Operacoes.Where(x => x.Valor_Estorno > 0))
                        {
                            clsConta_Bancaria objConta = this._Conta_Tocada(dicContas_Tocadas, objOperacao.Conta_ID);

                            clsMovimento_Bancario objMovimento = new clsMovimento_Bancario(this.mySessao, this.myConexao);

                            objMovimento.Conta_Bancaria = objConta;
                            // The chosen date with the server time of day added. Example: Data of
                            // the 10th, server at 14:35:12, gives the 10th at 14:35:12.
                            objMovimento.Data_Referencia = dtPagamento;
                            objMovimento.Compensado = true; // Nasce compensado.
                            objMovimento.Chave_Transferencia = objChave_Transferencia;

                            // O valor original da operação diz em qual sentido desfazê-la: se o
                            // lançamento original foi um débito, o estorno é um crédito nessa mesma conta.
                            objMovimento.Valor = (objOperacao.Valor_Original < 0 ? objOperacao.Valor_Estorno : (objOperacao.Valor_Estorno * -1));

                            // The document is copied as is, trimmed and cut to 20 characters.
                            objMovimento.Documento = _Cortar(objOperacao.Documento, cntTamanho_Documento_Extrato);
                            // The prefix takes part of the 255-character limit, so a long history
                            // loses its end, not the prefix.
                            objMovimento.Historico = _Cortar("**ESTORNO TRANSF: " + objOperacao.Historico, cntTamanho_Historico_Extrato);

                            // The sign chosen above reverses the leg. Example: an original debit
                            // of -300 with 300 to reverse saves +300 in the same account; an
                            // original credit saves -300.
                            objMovimento.Salvar();

                            // Transfers send null for bReceber and an empty movement key, so both
                            // become DBNull in the procedure.
                            this._Registrar(objMovimento.ID, objOperacao.Bamo_Pkey, null, string.Empty);
                        }
                    }
                    else
                    {
                        // Estorno de recebimento ou pagamento: o título é movimentado com o
                        // movimento financeiro de estorno escolhido, que gera o lançamento bancário.
                        clsTipo_Movimento_Financeiro objFinanceiro = new clsTipo_Movimento_Financeiro(this.mySessao, this.myConexao);

                        // _Validar already checked that this ID is one of the loaded options.
                        objFinanceiro.ID = this.Movimento_Estorno_ID;
                        objFinanceiro.Carregar();

                        // Only operations that still have an amount to reverse; already reversed
                        // titles have 0 and are left out.
                        List<Operacao> lstPara_Estornar = this.Operacoes.Where(x => x.Valor_Estorno > 0).ToList();

                        // One batch ID for all titles in this reversal when the original was
                        // batched, otherwise 0.
                        int iMovimento_Lote_ID_Estorno = (this.Em_Lote ? clsMovimento_Financeiro_Lote.Pegar_Proximo(this.myConexao) : 0);

                        foreach (Operacao objOperacao in lstPara_Estornar)
                        {
                            // Loaded once per account and reused, so the balance recalculation
                            // after the loop covers each account a single time.
                            clsConta_Bancaria objConta = this._Conta_Tocada(dicContas_Tocadas, objOperacao.Conta_ID);

                            // Example: the 17-character prefix plus a 250-character history gives
                            // 267 characters, which are cut to 255.
                            string sHistorico_Extrato = _Cortar("**ESTORNO BAIXA: " + objOperacao.Historico, cntTamanho_Historico_Extrato);
                            string sDocumento_Extrato = _Cortar(objOperacao.Documento, cntTamanho_Documento_Extrato);

                            string sBamo_Pkey;

                            // Any operation that is not "R" goes to the payable path.
                            if (objOperacao.Tipo == "R")
                            {
                                clsTitulo_Receber objReceber = new clsTitulo_Receber(this.mySessao, this.myConexao);

                                objReceber.Pkey = objOperacao.Titulo_Pkey;

                                if (!objReceber.Carregar())
                                {
                                    // Throwing inside the transaction rolls back every movement
                                    // already saved by earlier iterations.
                                    throw new MensagemInformativa_Exception(String.Format("O título a receber {0} não foi localizado.", objOperacao.Titulo_ID));
                                }

                                // Passes the chosen date, this operation's reversal amount, the
                                // fixed observation, the cached account, the date with time, and
                                // the cut extract texts; the other arguments are fixed values.
                                objReceber.Movimentar(objFinanceiro, this.Data.Date, objOperacao.Valor_Estorno, Estorno_Lancamento_Cheque.cntObservacoes, objConta, dtPagamento, null, sHistorico_Extrato, sDocumento_Extrato, null, true, false, null, iMovimento_Lote_ID_Estorno, string.Empty);

                                // The ID of the bank movement that Movimentar produced, used as
                                // the new entry key in _Registrar.
                                sBamo_Pkey = objReceber.Movimento_Bancario_ID;
                            }
                            else
                            {
                                clsTitulo_Pagar objPagar = new clsTitulo_Pagar(this.mySessao, this.myConexao);

                                objPagar.Pkey = objOperacao.Titulo_Pkey;

                                if (!objPagar.Carregar())
                                {
                                    throw new MensagemInformativa_Exception(String.Format("O título a pagar {0} não foi localizado.", objOperacao.Titulo_ID));
                                }

                                // Same arguments as the receivable call, plus one trailing null
                                // that the payable overload takes.
                                objPagar.Movimentar(objFinanceiro, this.Data.Date, objOperacao.Valor_Estorno, Estorno_Lancamento_Cheque.cntObservacoes, objConta, dtPagamento, null, sHistorico_Extrato, sDocumento_Extrato, null, true, false, null, iMovimento_Lote_ID_Estorno, string.Empty, null);

                                sBamo_Pkey = objPagar.Movimento_Bancario_ID;
                            }

                            // A blank ID means the chosen movement type created no bank entry. The
                            // whole reversal is aborted instead of recording a pair with no bank
                            // side.
                            if (string.IsNullOrWhiteSpace(sBamo_Pkey))
                            {
                                throw new MensagemInformativa_Exception("O movimento financeiro de estorno " + objFinanceiro.Nome + " não gerou lançamento bancário. Confira o cadastro dele.");
                            }

                            // bReceber is true for "R" and false for "P"; the original movement
                            // key is passed so the procedure can link both.
                            this._Registrar(sBamo_Pkey, objOperacao.Bamo_Pkey, objOperacao.Tipo == "R", objOperacao.Movimento_Pkey);
                        }
                    }

                    // Runs after every movement is saved, once per touched account, starting from
                    // the reversal date.
                    foreach (clsConta_Bancaria objConta in dicContas_Tocadas.Values)
                    {
                        objConta.Recalcular_Saldo(this.Data.Date);
                    }

                    // Runs after all pairs are registered, inside the same transaction.
                    Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Cheque_Estorno_Concluir");
                    objSP.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, this.Pkey, false);
                    this.myConexao.Executar_Stored_Procedure(objSP);

                    // Reads the status back before commit, in the same transaction.
                    // Cheque_Devolvido is true only when the trimmed status equals "DV".
                    this.Cheque_Devolvido = (Convert.ToString(this.myConexao.Pegar_Campo("SELECT chec_stat FROM Checks WHERE chec_pkey = '" + (this.Pkey ?? string.Empty).Replace("'", "''") + "'", null)).Trim() == "DV");

                    // Clearing the flag after commit means the catch below cannot try to roll back
                    // a transaction that is already committed.
                    this.myConexao.Transacao_Commit(false);
                    bIniciou_Transacao = false;
                }
                catch
                {
                    // Rolls back, then rethrows so the outer catch returns the original exception
                    // to the caller.
                    if (bIniciou_Transacao)
                    {
                        this.myConexao.Transacao_Rollback();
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

        /// <summary>Confere os dados do estorno: impedimentos, data, período financeiro
        /// permitido, movimento de estorno e data de conciliação das contas tocadas.</summary>
        public Exception Validar()
        {
            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para conferir o estorno.");
                }

                // Public entry point that only adds the connection check; Estornar calls _Validar
                // directly.
                return this._Validar();
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private Exception _Validar()
        {
            // Impedimento is evaluated twice here, once for the test and once for the message.
            if (!string.IsNullOrWhiteSpace(this.Impedimento))
            {
                return new MensagemInformativa_Exception(this.Impedimento);
            }
            else if (this.Data == DateTime.MinValue)
            {
                return new MensagemInformativa_Exception("Informe a data do estorno.");
            }
            else
            {
                // Allowed dates run from the entry date to today. Example: entry on the 5th,
                // server date the 10th; the 5th to the 10th pass, the 4th and the 11th fail.
                DateTime dtHoje = myConexao.Pegar_Data_Servidor().Date;

                if (Data.Date > dtHoje)
                {
                    return new MensagemInformativa_Exception(string.Format("A data do estorno não pode ser futura. Informe uma data até {0:dd/MM/yyyy}.", dtHoje));
                }
                else if (Data.Date < Data_Lancamento.Date)
                {
                    return new MensagemInformativa_Exception(string.Format("A data do estorno não pode ser anterior à do lançamento ({0:dd/MM/yyyy}).", Data_Lancamento));
                }
                else
                {
                    clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(this.mySessao, this.myConexao);

                    // Uses the period registered under "FINANCEIRO".
                    objPeriodo.ID = "FINANCEIRO";
                    objPeriodo.Carregar();

                    if (!objPeriodo.Eh_Data_Permitida(this.Data))
                    {
                        // When the period did not load, the message asks for it to be registered
                        // instead of showing dates.
                        string sPeriodo = (objPeriodo.Carregado ? string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objPeriodo.Data_Inicial, objPeriodo.Data_Final) : "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.");

                        return new MensagemInformativa_Exception(string.Format("A data do estorno ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}", this.Data, sPeriodo));
                    }
                    else if (this.Com_Titulo && !this.Movimentos_Estorno.Any(x => x.ID == this.Movimento_Estorno_ID))
                    {
                        return new MensagemInformativa_Exception("Escolha o movimento financeiro de estorno.");
                    }

                    // Checks each distinct account that will receive a movement. The first account
                    // that is missing or already reconciled stops the check.
                    foreach (int iConta_ID in this.Operacoes.Where(x => x.Valor_Estorno > 0).Select(x => x.Conta_ID).Distinct())
                    {
                        clsConta_Bancaria objConta = new clsConta_Bancaria(this.mySessao, this.myConexao);

                        objConta.ID = iConta_ID;

                        if (!objConta.Carregar())
                        {
                            return new MensagemInformativa_Exception("Uma das contas do lançamento não foi localizada.");
                        }
                        else if (!objConta.Eh_Data_Permitida_Conciliacao(this.Data))
                        {
                            // The label is taken from the first operation on that account.
                            string sConta_Rotulo = this.Operacoes.First(x => x.Conta_ID == iConta_ID).Conta_Rotulo;

                            return new MensagemInformativa_Exception(string.Format("A conta {0} está conciliada até {1:dd/MM/yyyy} e não aceita lançamento nessa data ou antes. Informe uma data posterior.", sConta_Rotulo, objConta.Data_Conciliacao));
                        }
                    }

                    return null;
                }
            }
        }

        /// <summary>Devolve em cache as contas que o estorno toca, para não carregar a mesma mais de uma vez.</summary>
        private clsConta_Bancaria _Conta_Tocada(Dictionary<int, clsConta_Bancaria> dicContas, int iConta_ID)
        {
            // A hit returns the instance already loaded, so later changes and the final
            // recalculation use the same object.
            if (dicContas.ContainsKey(iConta_ID))
            {
                return dicContas[iConta_ID];
            }

            clsConta_Bancaria objConta = new clsConta_Bancaria(this.mySessao, this.myConexao);

            objConta.ID = iConta_ID;

            // Throws instead of returning because it runs inside Estornar's transaction, where the
            // catch rolls back.
            if (!objConta.Carregar())
            {
                throw new MensagemInformativa_Exception("Uma das contas do lançamento não foi localizada.");
            }

            dicContas.Add(iConta_ID, objConta);

            return objConta;
        }

        /// <summary>Grava o lançamento de estorno junto com o lançamento estornado por este cheque.</summary>
        private void _Registrar(string sBamo_Pkey, string sBamo_Estornado, bool? bReceber, string sMovimento_Estornado)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Cheque_Estorno_Registrar");
            objSP.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, this.Pkey, false);
            objSP.Adicionar_Parametro("@bamo_pkey", SqlDbType.Char, sBamo_Pkey, false);
            objSP.Adicionar_Parametro("@bamo_estornado", SqlDbType.Char, sBamo_Estornado, false);
            objSP.Adicionar_Parametro("@Receber", SqlDbType.Bit, (bReceber.HasValue ? (object)bReceber.Value : DBNull.Value), false);
            objSP.Adicionar_Parametro("@Movimento_Estornado", SqlDbType.Char, (string.IsNullOrWhiteSpace(sMovimento_Estornado) ? DBNull.Value : (object)sMovimento_Estornado), false);
            this.myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>Corta o texto no tamanho da coluna do destino.</summary>
        private static string _Cortar(string sTexto, int iTamanho)
        {
            // Null becomes empty and the text is trimmed before cutting. Example: "  ABC  " with
            // size 2 gives "AB".
            string sTexto_Aparado = (sTexto ?? string.Empty).Trim();

            return (sTexto_Aparado.Length <= iTamanho ? sTexto_Aparado : sTexto_Aparado.Substring(0, iTamanho));
        }

        /// <summary>
        /// Operação que compõe o lançamento escolhido: débitos e créditos
        /// de uma transferência, ou o título de um recebimento ou pagamento.
        /// </summary>
        /// <remarks>
        /// Valor_Original guarda o saldo da operação: positivo crédito, negativo débito.
        /// </remarks>
        public class Operacao
        {
            /// <summary>
            /// "R", "P" or "T" as sent by the load procedure; anything other than "R" and "P" is
            /// shown as a transfer.
            /// </summary>
            public string Tipo { get; set; } = string.Empty;
            public string Bamo_Pkey { get; set; } = string.Empty;
            public string Movimento_Pkey { get; set; } = string.Empty;
            public int Conta_ID { get; set; } = int.MinValue;
            public string Conta_Rotulo { get; set; } = string.Empty;
            /// <summary>
            /// The sign sets the direction of a transfer reversal in Estornar, and the text in
            /// Descricao and Efeito.
            /// </summary>
            public decimal Valor_Original { get; set; } = 0;
            /// <summary>
            /// Set in Carregar; 0 or less means Estornar skips this operation and Efeito shows
            /// nothing to undo.
            /// </summary>
            public decimal Valor_Estorno { get; set; } = 0;
            public string Titulo_Pkey { get; set; } = string.Empty;
            public int Titulo_ID { get; set; } = int.MinValue;
            public string Titulo_Documento { get; set; } = string.Empty;
            public string Parte_Nome { get; set; } = string.Empty;
            public string Documento { get; set; } = string.Empty;
            public string Historico { get; set; } = string.Empty;
            public DateTime Data { get; set; } = DateTime.MinValue;
            public bool Ja_Estornado { get; set; } = false;

            /// <summary>
            /// Text for display. The default branch covers transfer legs and names the direction
            /// from the sign of Valor_Original.
            /// </summary>
            public string Descricao
            {
                get
                {
                    switch (this.Tipo)
                    {
                        case "R":
                            return string.Format("Recebimento do título a receber {0} ({1}, {2})", this.Titulo_ID, this.Titulo_Documento, this.Parte_Nome);

                        case "P":
                            return string.Format("Pagamento do título a pagar {0} ({1}, {2})", this.Titulo_ID, this.Titulo_Documento, this.Parte_Nome);

                        default:
                            return (this.Valor_Original < 0 ? "Transferência (saída)" : "Transferência (entrada)");
                    }
                }
            }

            /// <summary>
            /// Checks run in order: already reversed, then nothing left, then the type. So an
            /// already reversed operation always reports that, whatever its amount.
            /// </summary>
            public string Efeito
            {
                get
                {
                    if (this.Ja_Estornado)
                    {
                        return "Já estornado com este cheque";
                    }
                    else if (this.Valor_Estorno <= 0)
                    {
                        return "Nada a desfazer";
                    }
                    else
                    {
                        switch (this.Tipo)
                        {
                            case "R":
                                return "Débito e estorno no título (reabre)";

                            case "P":
                                return "Crédito e estorno no título (reabre)";

                            default:
                                return (this.Valor_Original < 0 ? "Crédito (volta da transferência)" : "Débito (volta da transferência)");
                        }
                    }
                }
            }
        }

        /// <summary>Movimento financeiro que pode ser escolhido para o estorno.</summary>
        public class Movimento_Estorno
        {
            public string ID { get; set; } = string.Empty;
            public string Nome { get; set; } = string.Empty;

            /// <summary>
            /// String conversion yields only the name, not the ID.
            /// </summary>
            public override string ToString()
            {
                return this.Nome;
            }
        }
    }
}
