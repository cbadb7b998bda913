/*
 * Deletes a payable or receivable financial movement together with every movement of the same lot,
 * after checking that the deletion leaves titles, bank accounts and advances consistent. Carregar
 * reads the chosen movement and its lot into Movimentos through a stored procedure picked by
 * Natureza. Validar or Excluir then run _Validar, which classifies any advance pair into
 * Adiantamento, checks each movement against period, discount, renegotiation, reversal and
 * reconciliation rules, and finally projects the title totals. Excluir needs a prior successful
 * Carregar: inside a transaction it reloads and revalidates, logs one event per movement, deletes
 * each one, undoes an advance concession and recalculates the balances of the touched bank
 * accounts. Failures are returned as Exception values rather than thrown.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Negocios.Financeiro.Desconto_Titulo;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BriveVan.Global;

namespace BriveVan.Negocios.Financeiro.Baixa
{
    /// <summary>
    /// Movimentos, Natureza, Adiantamento and Excluido are set by Carregar and _Validar and read
    /// later by Excluir, so mixing calls for different movements on one instance changes what
    /// Excluir deletes.
    /// </summary>
    public class Exclusao_Movimento_Pagar : ClasseBaseConexao
    {
        #region Classes participantes

        /// <summary>
        /// One row of the load procedure's result: the chosen movement or another movement of its
        /// lot, plus the title and bank data the validations need. Setters are internal, so only
        /// Carregar fills them.
        /// </summary>
        public class Movimento
        {
            public string Movimento_Pkey { get; internal set; } = string.Empty;
            public bool Principal { get; internal set; }
            public string Titulo_Pkey { get; internal set; } = string.Empty;
            public string Documento { get; internal set; } = string.Empty;
            public string Descricao { get; internal set; } = string.Empty;
            public decimal Valor { get; internal set; }
            public DateTime Data_Movimento { get; internal set; } = DateTime.MinValue;
            public int Lote { get; internal set; }

            public bool Movimento_Emissao { get; internal set; }
            public bool Movimento_Credito { get; internal set; }
            public bool Movimento_Renegociacao { get; internal set; }
            public bool Movimento_Quitacao { get; internal set; }
            public bool Movimento_Estorno { get; internal set; }
            /// <summary>
            /// Integer multiplier applied to Valor when _Validar_Situacao_Final projects the
            /// title's net value after the deletion.
            /// </summary>
            public int Flag_Valor_Liquido { get; internal set; }

            /// <summary>
            /// Current totals of the title; only the principal's values are used as the starting
            /// point of the projection.
            /// </summary>
            public decimal Titulo_Liquido { get; internal set; }
            public decimal Titulo_Quitado { get; internal set; }
            /// <summary>
            /// Any value above zero in Estornos_Ligados blocks the deletion; Titulo_Devolucoes
            /// above zero blocks deleting an advance concession.
            /// </summary>
            public int Estornos_Ligados { get; internal set; }
            public int Titulo_Devolucoes { get; internal set; }

            public string Conta_Bancaria_Pkey { get; internal set; } = string.Empty;
            public string Conta_Bancaria { get; internal set; } = string.Empty;
            /// <summary>
            /// Stays DateTime.MinValue when the column is null; it is only checked or logged when
            /// Tem_Banco is true.
            /// </summary>
            public DateTime Data_Extrato { get; internal set; } = DateTime.MinValue;

            //  Importação do extrato. Importacao_ID sem sentido significa que o
            //  movimento não veio de importação.
            public int Importacao_ID { get; internal set; } = int.MinValue;
            public DateTime Importacao_Data { get; internal set; } = DateTime.MinValue;
            public string Importacao_Sessao_ID { get; internal set; } = string.Empty;
            public string Importacao_Acao { get; internal set; } = string.Empty;
            public string Extrato_Documento { get; internal set; } = string.Empty;
            public string Extrato_Historico { get; internal set; } = string.Empty;
            public DateTime Extrato_Data { get; internal set; } = DateTime.MinValue;
            public decimal Extrato_Valor { get; internal set; }
            /// <summary>
            /// Number of other movements tied to the same statement line; read only when the
            /// movement came from an import.
            /// </summary>
            public int Importacao_Outros_Vinculos { get; internal set; }

            public bool Veio_Da_Importacao
            {
                // int.MinValue is the sentinel left by Carregar when Importacao_ID is null in the
                // database.
                get { return Importacao_ID != int.MinValue; }
            }

            public bool Libera_Linha_Extrato
            {
                // Example: an imported movement with Importacao_Outros_Vinculos 0 gives true and
                // the log says the line is freed; with 2 it gives false and the log says "Mantido:
                // 2 outro(s) movimento(s)".
                get { return Veio_Da_Importacao && Importacao_Outros_Vinculos == 0; }
            }

            public bool Tem_Banco
            {
                // A key made only of spaces also counts as having no bank account.
                get { return !string.IsNullOrWhiteSpace(Conta_Bancaria_Pkey); }
            }
        }

        /// <summary>
        /// Set by _Validar_Adiantamento. Only Concessao makes Excluir and _Validar_Situacao_Final
        /// do extra work; Devolucao only lets the credit/debit pair be deleted.
        /// </summary>
        public enum eAdiantamento
        {
            Nenhum = 0,
            Concessao = 1,
            Devolucao = 2,
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Turned true only at the end of a successful Excluir and cleared by every Carregar, so it
        /// blocks a second deletion of the same load.
        /// </summary>
        public bool Excluido { get; private set; }
        public eNatureza_Titulo Natureza { get; private set; }
        public List<Movimento> Movimentos { get; private set; } = new List<Movimento>();

        public Movimento Principal
        {
            // First movement flagged as principal; null when no row has the flag, which Excluir
            // reports as nothing loaded.
            get { return Movimentos.FirstOrDefault(x => x.Principal); }
        }

        public eAdiantamento Adiantamento { get; private set; }

        public Movimento Movimento_Adiantamento
        {
            // First credit movement of the lot. When Adiantamento is Concessao,
            // _Validar_Adiantamento has already confirmed there is exactly one credit.
            get { return Movimentos.FirstOrDefault(x => x.Movimento_Credito); }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Each constructor only forwards the session and, optionally, a connection string or an
        /// open connection to the base class that supplies myConexao.
        /// </summary>
        public Exclusao_Movimento_Pagar(clsSessao objSessao) : base(objSessao)
        {
        }

        public Exclusao_Movimento_Pagar(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Exclusao_Movimento_Pagar(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Carregar

        public Exception Carregar(string sMovimento_Pkey)
        {
            // Reuses whatever Natureza the instance currently holds, normally the value kept from
            // the previous load.
            return Carregar(sMovimento_Pkey, Natureza);
        }

        public Exception Carregar(string sMovimento_Pkey, eNatureza_Titulo Natureza)
        {
            try
            {
                // The list and Excluido are reset before the key check, so a blank key or a failed
                // load leaves no movements loaded.
                Movimentos = new List<Movimento>();
                Excluido = false;
                this.Natureza = Natureza;

                if (string.IsNullOrWhiteSpace(sMovimento_Pkey))
                    return new MensagemInformativa_Exception("Escolha o movimento a excluir.");

                //  O movimento e todos os do mesmo lote vêm no mesmo retorno.
                Stored_Procedure objStored;
                // Receber picks the receivable procedure with @remo_pkey; every other nature goes
                // to the payable procedure with @pamo_pkey.
                if (Natureza == eNatureza_Titulo.Receber)
                {
                    objStored = new Stored_Procedure("sp_Negocios_Exclusao_Movimento_Receber_Carregar");
                    objStored.Adicionar_Parametro("@remo_pkey", SqlDbType.Char, sMovimento_Pkey);
                }
                else
                {
                    objStored = new Stored_Procedure("sp_Negocios_Exclusao_Movimento_Pagar_Carregar");
                    objStored.Adicionar_Parametro("@pamo_pkey", SqlDbType.Char, sMovimento_Pkey);
                }
                myConexao.Carregar_Stored_Procedure(objStored);

                // Each row of the first table becomes one Movimento; the columns converted without
                // a DBNull check must come non-null or Convert raises and the exception is
                // returned.
                foreach (DataRow objRow in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    var objMovimento = new Movimento();
                    objMovimento.Movimento_Pkey         = objRow["Movimento_Pkey"].ToString();
                    objMovimento.Principal              = Convert.ToBoolean(objRow["Principal"]);
                    objMovimento.Titulo_Pkey            = objRow["Titulo_Pkey"].ToString();
                    objMovimento.Documento              = objRow["Documento"].ToString();
                    objMovimento.Descricao              = objRow["Movimento"].ToString();
                    objMovimento.Valor                  = Convert.ToDecimal(objRow["Valor"]);
                    objMovimento.Data_Movimento         = Convert.ToDateTime(objRow["Data_Movimento"]);
                    objMovimento.Lote                   = Convert.ToInt32(objRow["Lote"]);
                    objMovimento.Movimento_Emissao      = Convert.ToBoolean(objRow["Movimento_Emissao"]);
                    objMovimento.Movimento_Credito      = Convert.ToBoolean(objRow["Movimento_Credito"]);
                    objMovimento.Movimento_Renegociacao = Convert.ToBoolean(objRow["Movimento_Renegociacao"]);
                    objMovimento.Movimento_Quitacao     = Convert.ToBoolean(objRow["Movimento_Quitacao"]);
                    objMovimento.Movimento_Estorno      = Convert.ToBoolean(objRow["Movimento_Estorno"]);
                    objMovimento.Flag_Valor_Liquido     = Convert.ToInt32(objRow["Flag_Valor_Liquido"]);
                    objMovimento.Titulo_Liquido         = Convert.ToDecimal(objRow["Titulo_Liquido"]);
                    objMovimento.Titulo_Quitado         = Convert.ToDecimal(objRow["Titulo_Quitado"]);
                    objMovimento.Estornos_Ligados       = Convert.ToInt32(objRow["Estornos_Ligados"]);
                    objMovimento.Titulo_Devolucoes      = Convert.ToInt32(objRow["Titulo_Devolucoes"]);
                    objMovimento.Conta_Bancaria_Pkey    = objRow["Conta_Bancaria_Pkey"].ToString();
                    // Trimmed because the account name is shown in messages and written into the
                    // event log.
                    objMovimento.Conta_Bancaria         = objRow["Conta_Bancaria"].ToString().Trim();

                    if (objRow["Data_Extrato"] != DBNull.Value)
                        objMovimento.Data_Extrato = Convert.ToDateTime(objRow["Data_Extrato"]);

                    // Import fields are read only when Importacao_ID is present, so other
                    // movements keep the sentinel and Veio_Da_Importacao stays false.
                    if (objRow["Importacao_ID"] != DBNull.Value)
                    {
                        objMovimento.Importacao_ID = Convert.ToInt32(objRow["Importacao_ID"]);

                        if (objRow["Importacao_Data"] != DBNull.Value)
                            objMovimento.Importacao_Data = Convert.ToDateTime(objRow["Importacao_Data"]);

                        objMovimento.Importacao_Sessao_ID = objRow["Importacao_Sessao_ID"].ToString();

                        // Stored as the enum member's name for the log; a number with no matching
                        // member comes out as its digits.
                        if (objRow["Importacao_Acao"] != DBNull.Value)
                            objMovimento.Importacao_Acao = ((clsMovimento_Bancario_Importacao.eAcao_Importacao)
                                Convert.ToInt32(objRow["Importacao_Acao"])).ToString();

                        objMovimento.Extrato_Documento      = objRow["Extrato_Documento"].ToString();
                        objMovimento.Extrato_Historico      = objRow["Extrato_Historico"].ToString();

                        if (objRow["Extrato_Data"] != DBNull.Value)
                            objMovimento.Extrato_Data = Convert.ToDateTime(objRow["Extrato_Data"]);

                        if (objRow["Extrato_Valor"] != DBNull.Value)
                            objMovimento.Extrato_Valor = Convert.ToDecimal(objRow["Extrato_Valor"]);

                        objMovimento.Importacao_Outros_Vinculos = Convert.ToInt32(objRow["Importacao_Outros_Vinculos"]);
                    }

                    Movimentos.Add(objMovimento);
                }

                // An empty result means the key no longer exists, for example after a deletion by
                // another user.
                if (Movimentos.Count == 0)
                    return new MensagemInformativa_Exception(
                        "O movimento escolhido não foi localizado. Pode ter sido excluído por outro usuário.");

                return null;
            }
            catch (Exception ex)
            {
                // Every failure, including conversion errors, is handed back to the caller instead
                // of thrown.
                return ex;
            }
        }

        #endregion

        #region Validar

        /// <summary>
        /// Outside any transaction; Excluir repeats the same checks after reloading, so a pass here
        /// does not guarantee Excluir will pass.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                return _Validar();
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion

        #region Excluir

        //  Quem abre a transação fora desta classe avisa aqui, e a classe entra na transação dela.
        public bool Transacao_Externa { get; set; }

        //  sFonte é a origem para o histórico geral de eventos.
        public Exception Excluir(string sFonte)
        {
            // sUltimaContaBancaria and dtUltimaData receive the out values of each child deletion;
            // they are reused on every loop iteration and feed dicContasRefazer.
            string sUltimaContaBancaria = null;
            DateTime dtUltimaData = default(DateTime);

            try
            {
                // With Transacao_Externa the caller must already have a transaction open;
                // otherwise the call stops before touching any data.
                if (Transacao_Externa && !myConexao.Em_Transacao)
                    return new InvalidOperationException(
                        "Exclusao_Movimento_Pagar com Transacao_Externa exige transação aberta por quem chama.");

                if (Excluido)
                    return new MensagemInformativa_Exception("Este movimento já foi excluído.");

                // The principal from the earlier load supplies the key that drives the reload
                // inside the transaction.
                Movimento objPrincipal = Principal;
                if (objPrincipal == null)
                    return new MensagemInformativa_Exception("Não existe movimento carregado para excluir.");

                // Maps each touched bank account key to the earliest date returned for it, so each
                // balance is recalculated once.
                var dicContasRefazer = new Dictionary<string, DateTime>();
                // True only while this call owns the transaction it began; commit and rollback are
                // done only in that case.
                bool bInicializouTransacao = false;

                try
                {
                    if (!Transacao_Externa)
                    {
                        myConexao.Transacao_Begin();
                        bInicializouTransacao = true;
                    }

                    //  Tudo depois do Begin, também a releitura, para outro usuário não mexer no movimento entre a busca da tela e o Delete.
                    Exception objReler = Carregar(objPrincipal.Movimento_Pkey, Natureza);
                    // Thrown rather than returned so the inner catch rolls back the transaction
                    // this call opened.
                    if (objReler != null)
                        throw objReler;

                    // Revalidation also recomputes Adiantamento for the reloaded lot, which the
                    // concession step below relies on.
                    Exception objValidacao = _Validar();
                    if (objValidacao != null)
                        throw objValidacao;

                    foreach (Movimento objMovimento in Movimentos)
                    {
                        // Details written to the event history; Data_Extrato is blank for
                        // movements with no bank account, avoiding a MinValue date.
                        var lstLinhas = new List<KeyValuePair<string, string>>
                        {
                            new KeyValuePair<string, string>("Titulo", objMovimento.Titulo_Pkey),
                            new KeyValuePair<string, string>("Movimento", objMovimento.Descricao),
                            new KeyValuePair<string, string>("Valor", objMovimento.Valor.ToString("N2")),
                            new KeyValuePair<string, string>("Data_Movimento", objMovimento.Data_Movimento.ToString("dd/MM/yyyy")),
                            new KeyValuePair<string, string>("Lote", objMovimento.Lote.ToString()),
                            new KeyValuePair<string, string>("Conta_Bancaria", objMovimento.Conta_Bancaria),
                            new KeyValuePair<string, string>("Data_Extrato", objMovimento.Tem_Banco ? objMovimento.Data_Extrato.ToString("dd/MM/yyyy") : string.Empty),
                        };

                        //  A linha do extrato só volta a pendente na própria importação se não tiver mais nenhum outro movimento ligado a ela, por isso o registro guarda quantos sobraram.
                        if (objMovimento.Veio_Da_Importacao)
                        {
                            // Import data is logged so the statement line and its session can be
                            // traced after the movement is gone.
                            lstLinhas.Add(new KeyValuePair<string, string>("Importacao_ID", objMovimento.Importacao_ID.ToString()));
                            lstLinhas.Add(new KeyValuePair<string, string>("Importacao_Data", objMovimento.Importacao_Data == DateTime.MinValue ? string.Empty : objMovimento.Importacao_Data.ToString("dd/MM/yyyy HH:mm:ss")));
                            lstLinhas.Add(new KeyValuePair<string, string>("Importacao_Sessao", objMovimento.Importacao_Sessao_ID));
                            lstLinhas.Add(new KeyValuePair<string, string>("Importacao_Acao", objMovimento.Importacao_Acao));
                            lstLinhas.Add(new KeyValuePair<string, string>("Extrato_Documento", objMovimento.Extrato_Documento));
                            lstLinhas.Add(new KeyValuePair<string, string>("Extrato_Historico", objMovimento.Extrato_Historico));
                            lstLinhas.Add(new KeyValuePair<string, string>("Extrato_Data", objMovimento.Extrato_Data == DateTime.MinValue ? string.Empty : objMovimento.Extrato_Data.ToString("dd/MM/yyyy")));
                            lstLinhas.Add(new KeyValuePair<string, string>("Extrato_Valor", objMovimento.Extrato_Valor.ToString("N2")));
                            lstLinhas.Add(new KeyValuePair<string, string>("Importacao_Registro",
                                objMovimento.Libera_Linha_Extrato
                                    ? "Apagado: a linha do extrato volta como pendente na próxima importação"
                                    : string.Format("Mantido: {0} outro(s) movimento(s) ligado(s) à mesma linha do extrato", objMovimento.Importacao_Outros_Vinculos)));
                        }

                        // The event is registered on the same connection before the movement is
                        // deleted; movements other than the principal get a note that they left
                        // because they share the lot.
                        GlobalUtil.Seguranca.Registrar_Evento(
                            myConexao,
                            Natureza == eNatureza_Titulo.Receber ? eEventos.Financeiro_Movimento_Receber_Excluido : eEventos.Financeiro_Movimento_Pagar_Excluido,
                            sFonte,
                            objMovimento.Documento,
                            objMovimento.Movimento_Pkey,
                            objMovimento.Principal ? string.Empty : "Excluído junto com o movimento escolhido, por ser do mesmo lote",
                            null,
                            lstLinhas.ToArray());

                        // Receivables first reverse any voucher credit used by this settlement; an
                        // error is thrown so everything rolls back.
                        if (Natureza == eNatureza_Titulo.Receber)
                        {
                            List<Vale_Credito.Estorno> lstEstornosVale;
                            Exception objVale = new Vale_Credito(mySessao, myConexao)
                                .Estornar_Uso_Da_Baixa_Excluida(objMovimento.Movimento_Pkey, out lstEstornosVale);
                            if (objVale != null)
                                throw objVale;

                            // The receivable child is deleted by ID without the existence check
                            // made on the payable side.
                            clsTitulo_Receber_Movimento objMovimentoFilho = new clsTitulo_Receber_Movimento(mySessao, myConexao);
                            objMovimentoFilho.ID = objMovimento.Movimento_Pkey;
                            objMovimentoFilho.Excluir(out sUltimaContaBancaria, out dtUltimaData);
                        }
                        else
                        {
                            clsTitulo_Pagar_Movimento objMovimentoFilho = new clsTitulo_Pagar_Movimento(mySessao, myConexao);
                            objMovimentoFilho.Pkey = objMovimento.Movimento_Pkey;

                            // If the payable movement vanished since the reload, the deletion
                            // stops and rolls back with a message naming it.
                            if (!objMovimentoFilho.Carregar())
                                throw new MensagemInformativa_Exception(
                                    "O movimento " + objMovimento.Descricao + " do título " + objMovimento.Documento +
                                    " não foi localizado. Pode ter sido excluído por outro usuário.");

                            objMovimentoFilho.Excluir(out sUltimaContaBancaria, out dtUltimaData);
                        }

                        // Keeps the earliest date per account. Example: deleting entries on
                        // account A dated the 10th and then the 5th leaves A mapped to the 5th; a
                        // later entry on the 12th does not replace it.
                        if (!string.IsNullOrWhiteSpace(sUltimaContaBancaria))
                        {
                            DateTime dtRegistrada;
                            if (!dicContasRefazer.TryGetValue(sUltimaContaBancaria, out dtRegistrada) || dtUltimaData < dtRegistrada)
                                dicContasRefazer[sUltimaContaBancaria] = dtUltimaData;
                        }
                    }

                    // Undoing a concession calls Abater_Emissao_Adiantamento on the principal's
                    // title with the credit value negated; a 500.00 concession passes -500.00.
                    if (Adiantamento == eAdiantamento.Concessao)
                    {
                        if (Natureza == eNatureza_Titulo.Receber)
                        {
                            var objArq = new clsTitulo_Receber(mySessao, myConexao);
                            objArq.Pkey = objPrincipal.Titulo_Pkey;
                            objArq.Abater_Emissao_Adiantamento(-Movimento_Adiantamento.Valor);
                        }
                        else
                        {
                            var objArq = new clsTitulo_Pagar(mySessao, myConexao);
                            objArq.Pkey = objPrincipal.Titulo_Pkey;
                            objArq.Abater_Emissao_Adiantamento(-Movimento_Adiantamento.Valor);
                        }
                    }

                    // Runs after every deletion so each account is recalculated once, from the
                    // date part of its earliest affected date.
                    foreach (var item in dicContasRefazer)
                    {
                        clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
                        objConta.Pkey = item.Key;
                        objConta.Recalcular_Saldo(item.Value.Date);
                    }

                    // Clearing the flag after commit keeps the catch below from rolling back a
                    // committed transaction.
                    if (bInicializouTransacao)
                    {
                        myConexao.Transacao_Commit(false);
                        bInicializouTransacao = false;
                    }
                }
                catch
                {
                    // Rolls back only a transaction this call began, then rethrows so the outer
                    // catch returns the error; under Transacao_Externa the caller decides.
                    if (bInicializouTransacao)
                        myConexao.Transacao_Rollback();

                    throw;
                }

                // Reached only after every step succeeded and, when owned, the commit.
                Excluido = true;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion

        #region Validação

        /// <summary>
        /// Order matters: connection and load, then the advance classification, then the rules for
        /// each movement, and last the projection of the title totals, which needs Adiantamento.
        /// </summary>
        private Exception _Validar()
        {
            // Validation and deletion both read from myConexao, so a closed or missing connection
            // is reported as a message instead of failing on the first procedure.
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                return new MensagemInformativa_Exception("Não há conexão aberta para a exclusão do movimento.");

            if (Movimentos.Count == 0)
                return new MensagemInformativa_Exception("Não existe movimento carregado para excluir.");

            // The "FINANCEIRO" period is loaded once and used for both the movement and the
            // statement dates of every movement in the lot.
            var objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao);
            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();

            // Runs before the loop so a lone credit movement is refused with the advance message
            // and Adiantamento is known for the final check.
            Exception objAdiantamento = _Validar_Adiantamento();
            if (objAdiantamento != null)
                return objAdiantamento;

            foreach (Movimento objMovimento in Movimentos)
            {
                // Suffix added to messages about movements other than the principal, explaining
                // they would leave because of the shared lot number.
                string sNoLote = objMovimento.Principal
                    ? string.Empty
                    : string.Format(" Ele sairia junto com o movimento escolhido, por ser do mesmo lote ({0}).", objMovimento.Lote);

                // Emission movements are never deletable, whether chosen directly or pulled in by
                // the lot.
                if (objMovimento.Movimento_Emissao)
                    return new MensagemInformativa_Exception(
                        "O movimento " + objMovimento.Descricao + " é de emissão e não pode ser excluído." + sNoLote);

                // Receivables are checked per movement; payables are checked by title, so any
                // discount protection on the title blocks the deletion.
                Exception objDescontado = Natureza == eNatureza_Titulo.Receber
                    ? Protecao_Desconto.Conferir_Movimento_Receber(myConexao, objMovimento.Movimento_Pkey, "excluir o movimento")
                    : Protecao_Desconto.Conferir_Titulo_Pagar(myConexao, objMovimento.Titulo_Pkey, "excluir o movimento");
                if (objDescontado != null)
                    return objDescontado;

                //  O movimento de renegociação baixou um título e gerou outro: excluir o original reabria o título antigo, que também continuaria gerado.
                if (objMovimento.Movimento_Renegociacao)
                    return new MensagemInformativa_Exception(
                        "O movimento " + objMovimento.Descricao + " baixou o título " + objMovimento.Documento +
                        " por renegociação ou agrupamento e não pode ser excluído. O valor dele passou para o título gerado na renegociação, e excluir só esta baixa reabriria o original sem desfazer o novo." + sNoLote);

                // The reversal must be deleted first, otherwise it would be left pointing at a
                // missing movement.
                if (objMovimento.Estornos_Ligados > 0)
                    return new MensagemInformativa_Exception(
                        "O movimento " + objMovimento.Descricao + " foi estornado. Exclua antes o movimento de estorno ligado a ele." + sNoLote);

                // The period text explains the allowed range, or that no period is registered.
                if (!objPeriodo.Eh_Data_Permitida(objMovimento.Data_Movimento))
                    return new MensagemInformativa_Exception(string.Format(
                        "A data do movimento {0} ({1:dd/MM/yyyy}) está fora do período financeiro permitido. {2}{3}",
                        objMovimento.Descricao, objMovimento.Data_Movimento, _Texto_Periodo(objPeriodo), sNoLote));

                if (objMovimento.Tem_Banco)
                {
                    // Bank movements must also have their statement date inside the allowed
                    // period.
                    if (!objPeriodo.Eh_Data_Permitida(objMovimento.Data_Extrato))
                        return new MensagemInformativa_Exception(string.Format(
                            "A data do extrato do movimento {0} ({1:dd/MM/yyyy}) está fora do período financeiro permitido. {2}{3}",
                            objMovimento.Descricao, objMovimento.Data_Extrato, _Texto_Periodo(objPeriodo), sNoLote));

                    //  Movimento de período já conciliado não sai.
                    var objConta = new clsConta_Bancaria(mySessao, myConexao);
                    objConta.Pkey = objMovimento.Conta_Bancaria_Pkey;
                    // If the account fails to load, the reconciliation check is skipped and
                    // validation goes on.
                    if (objConta.Carregar() && !objConta.Eh_Data_Permitida_Conciliacao(objMovimento.Data_Extrato))
                        return new MensagemInformativa_Exception(string.Format(
                            "A conta bancária {0} está conciliada até {1:dd/MM/yyyy}, e o movimento {2} está no extrato em {3:dd/MM/yyyy}. Movimento de período conciliado não pode ser excluído.{4}",
                            objMovimento.Conta_Bancaria, objConta.Data_Conciliacao, objMovimento.Descricao, objMovimento.Data_Extrato, sNoLote));
                }
            }

            // Reached only when every movement passed; the totals are projected over the whole lot
            // at once.
            return _Validar_Situacao_Final();
        }

        //  Movimento de crédito só pode ser excluído como par da baixa da mesma operação: concessão/devolução de adiantamento, feita pelo próprio movimento. O par é o lote inteiro.
        private Exception _Validar_Adiantamento()
        {
            // Reset on every validation so a value from a previous load never carries over.
            Adiantamento = eAdiantamento.Nenhum;

            var lstCredito = Movimentos.Where(x => x.Movimento_Credito).ToList();
            // A lot with no credit movement has no advance restrictions.
            if (lstCredito.Count == 0)
                return null;

            Movimento objCredito = lstCredito[0];
            Movimento objDebito = Movimentos.FirstOrDefault(x => !x.Movimento_Credito);

            // A valid pair needs exactly two movements: one credit and one debit, a positive lot,
            // both with bank accounts, equal values and the same reversal flag. Example: a credit
            // of 1,000.00 and a debit of 1,000.00 in lot 7 both on bank passes; a lot of three
            // movements does not.
            bool bPreConta = lstCredito.Count == 1 &&
                Movimentos.Count == 2 &&
                objDebito != null &&
                objCredito.Lote > 0 &&
                objCredito.Tem_Banco &&
                objDebito.Tem_Banco &&
                objCredito.Valor == objDebito.Valor &&
                objCredito.Movimento_Estorno == objDebito.Movimento_Estorno;

            clsConta_Bancaria objConta = null;
            if (bPreConta)
            {
                objConta = new clsConta_Bancaria(mySessao, myConexao);
                objConta.Pkey = objCredito.Conta_Bancaria_Pkey;
                // The credit account must also belong to a client for receivables, or to a
                // supplier for payables.
                bPreConta = objConta.Carregar() &&
                    (Natureza == eNatureza_Titulo.Receber
                        ? objConta.Cliente != null
                        : objConta.Fornecedor != null);
            }

            if (!bPreConta)
                return new MensagemInformativa_Exception(
                    "O movimento " + objCredito.Descricao +
                    " é de crédito. Só pode ser excluído junto com a baixa da mesma operação de adiantamento " +
                    (Natureza == eNatureza_Titulo.Receber ? "de cliente" : "ao fornecedor") +
                    " (concessão ou devolução feita a partir do título), e este movimento não tem esse par.");

            // A credit that is a reversal marks a refund; it is accepted without the balance
            // check.
            if (objCredito.Movimento_Estorno)
            {
                Adiantamento = eAdiantamento.Devolucao;
                return null;
            }

            // A concession cannot go while refunds are recorded on its title; they must be deleted
            // first.
            if (objCredito.Titulo_Devolucoes > 0)
                return new MensagemInformativa_Exception(
                    "O título " + objCredito.Documento + " tem devolução de adiantamento lançada depois desta concessão. " +
                    "Exclua antes a devolução e depois a concessão.");

            //  Depois da concessão nada pode ter sido usado: se parte do adiantamento já foi descontada, tem que desfazer esse uso antes.
            decimal dSaldoConta = objConta.Pegar_Saldo_Compensado();
            // The receivable balance is negated before comparing. Example: a concession of
            // 1,000.00 with the balance now at 600.00 is refused, and the message lists recent
            // uses.
            if (Natureza == eNatureza_Titulo.Receber)
                dSaldoConta = -dSaldoConta;
            if (dSaldoConta < objCredito.Valor)
                return new MensagemInformativa_Exception(string.Format(
                    "Esta concessão adiantou {0:N2}, mas o saldo {1} agora é {2:N2}: parte do adiantamento já foi usada. Para excluir a concessão, exclua antes esses usos (aba Movimentos de cada título).{3}",
                    objCredito.Valor,
                    Natureza == eNatureza_Titulo.Receber ? "de crédito do cliente" : "de adiantamento do fornecedor",
                    dSaldoConta,
                    _Texto_Usos_Adiantamento(objCredito.Conta_Bancaria_Pkey)));

            Adiantamento = eAdiantamento.Concessao;
            return null;
        }

        private string _Texto_Usos_Adiantamento(string sConta_Adiantamento_Pkey)
        {
            // The procedure is picked by Natureza and receives the advance account key and 5 as
            // @Quantidade.
            Stored_Procedure objUsos = new Stored_Procedure(Natureza == eNatureza_Titulo.Receber
                ? "sp_Negocios_Exclusao_Movimento_Receber_Usos_Adiantamento"
                : "sp_Negocios_Exclusao_Movimento_Pagar_Usos_Adiantamento");
            objUsos.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, sConta_Adiantamento_Pkey);
            objUsos.Adicionar_Parametro("@Quantidade", SqlDbType.Int, 5);
            myConexao.Carregar_Stored_Procedure(objUsos);

            DataTable dtUsos = objUsos.Retorno_DataSet.Tables[0];
            // With no rows, the message gets no extra text.
            if (dtUsos.Rows.Count == 0)
                return string.Empty;

            // Two blank lines separate the list from the main message; the heading is singular for
            // one row and plural otherwise.
            var sbUsos = new StringBuilder();
            sbUsos.AppendLine();
            sbUsos.AppendLine();
            sbUsos.AppendLine(dtUsos.Rows.Count == 1 ? "Uso do adiantamento:" : "Últimos usos do adiantamento, do mais recente para o mais antigo:");

            foreach (DataRow objRow in dtUsos.Rows)
            {
                // One line per use: type, value and date, then the title document, due date and
                // ID.
                sbUsos.AppendLine(string.Format(
                    "  - {0} de {1:N2} em {2:dd/MM/yyyy}, ",
                    objRow["Tipo"],
                    Convert.ToDecimal(objRow["Valor"]),
                    Convert.ToDateTime(objRow["Data"])) +
                    string.Format("título {0} com vencimento em {1:dd/MM/yyyy} (ID {2})",
                        objRow["Documento"],
                        Convert.ToDateTime(objRow["Vencimento"]),
                        objRow["Titulo_ID"]));
            }

            // Total comes from the first row. Example: Total 8 with 5 rows listed adds "e mais 3
            // uso(s) mais antigo(s)".
            int iTotalUsos = Convert.ToInt32(dtUsos.Rows[0]["Total"]);
            if (iTotalUsos > dtUsos.Rows.Count)
                sbUsos.AppendLine(string.Format("  ... e mais {0} uso(s) mais antigo(s).", iTotalUsos - dtUsos.Rows.Count));

            // TrimEnd drops the last line break so the text ends cleanly inside the main message.
            return sbUsos.ToString().TrimEnd();
        }

        private Exception _Validar_Situacao_Final()
        {
            // Falls back to the first movement when none is flagged principal, so the projection
            // always has starting totals.
            Movimento objPrincipal = Principal ?? Movimentos[0];

            decimal dLiquido = objPrincipal.Titulo_Liquido;
            decimal dQuitado = objPrincipal.Titulo_Quitado;

            foreach (Movimento objMovimento in Movimentos)
            {
                // Each movement's effect is removed from the net value. Example: net 300.00 and a
                // movement of 100.00 with Flag_Valor_Liquido 1 projects 200.00.
                dLiquido -= objMovimento.Valor * objMovimento.Flag_Valor_Liquido;

                // Removing a settlement lowers the settled total, removing a reversal raises it.
                // Example: settled 100.00 and deleting a 100.00 settlement projects 0.00.
                if (objMovimento.Movimento_Quitacao)
                    dQuitado -= objMovimento.Movimento_Estorno ? -objMovimento.Valor : objMovimento.Valor;
            }

            //  Concessão: o movimento sai, o adiantamento volta ao líquido.
            if (Adiantamento == eAdiantamento.Concessao)
                dLiquido += Movimento_Adiantamento.Valor;

            // Blocked only when the result is negative and lower than today's value. Example:
            // settled 50.00 and deleting an 80.00 settlement projects -30.00 and is refused; a
            // total already negative that does not drop is allowed.
            if (dQuitado < 0 && dQuitado < objPrincipal.Titulo_Quitado)
                return new MensagemInformativa_Exception(string.Format(
                    "Excluir {0} deixaria o título {1} com total {2} negativo ({3:N2}). Há estorno de quitação lançado depois, que depende deste valor. Exclua antes o estorno.",
                    _Texto_Movimentos(), objPrincipal.Documento,
                    Natureza == eNatureza_Titulo.Receber ? "recebido" : "quitado",
                    dQuitado));

            // Same rule for the net value: a negative result below the current net value means a
            // later settlement depends on the movements being deleted.
            if (dLiquido < 0 && dLiquido < objPrincipal.Titulo_Liquido)
                return new MensagemInformativa_Exception(string.Format(
                    "Excluir {0} deixaria o título {1} com valor líquido negativo ({2:N2}). O título foi quitado de novo depois. Exclua antes a quitação posterior.",
                    _Texto_Movimentos(), objPrincipal.Documento, dLiquido));

            return null;
        }

        private string _Texto_Movimentos()
        {
            // One movement gives "o movimento X"; several are joined with " e ", as "os movimentos
            // X e Y".
            if (Movimentos.Count == 1)
                return "o movimento " + Movimentos[0].Descricao;

            return "os movimentos " + string.Join(" e ", Movimentos.Select(x => x.Descricao));
        }

        private static string _Texto_Periodo(clsPeriodo_Permitido objPeriodo)
        {
            // When the period was not loaded, the message tells the user to register it instead of
            // showing dates.
            if (!objPeriodo.Carregado)
                return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";

            return string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.",
                objPeriodo.Data_Inicial, objPeriodo.Data_Final);
        }

        #endregion
    }
}
