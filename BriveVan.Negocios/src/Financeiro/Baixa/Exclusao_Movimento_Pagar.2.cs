/*
 * Loads a chosen movement of a title to pay (or to receive, when the nature is Receber) together
 * with the other rows the load procedure returns for it, checks the business rules, and deletes
 * them all in one transaction. Carregar fills Movimentos from a stored procedure chosen by the
 * nature. Validar runs the checks without writing. Excluir opens a transaction, reloads and
 * revalidates, logs and deletes each movement, adjusts the title for an advance concession, and
 * recalculates bank balances from the earliest affected date before committing.
 * _Validar_Adiantamento writes the Adiantamento state that later steps read, so validation must
 * run first. Failures come back as returned exceptions rather than thrown ones.
 */
using CALTARIX;
using CALTARIX.Bancario.CNAB;
using CALTARIX.FCI;
using CALTARIX.NFe.Schemas;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Objetos.Regras;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace BriveVan.Negocios.Financeiro.Baixa
{
    /// <summary>Remove o lancamento em baixa de um titulo a pagar 
    /// (ou o recebimento de uma conta a receber, com <see cref="eNatureza_Titulo.Receber"/>),
    /// junto com os outros movimentos do mesmo lote.
    /// </summary>
    public class Exclusao_Movimento_Pagar : ClasseBaseConexao
    {
        /// <summary>
        /// Replaced by a new list on every Carregar call, so it only ever holds the rows of the
        /// last load.
        /// </summary>
        public List<Movimento> Movimentos { get; private set; } = new List<Movimento>();
        /// <summary>
        /// Null when no loaded row is flagged Principal, which makes Excluir stop before opening a
        /// transaction; if several rows were flagged, only the first would count.
        /// </summary>
        public Movimento Principal { get { return Movimentos.FirstOrDefault(x => x.Principal); } }
        /// <summary>
        /// Read only when Adiantamento is Concessao, which _Validar_Adiantamento sets only after
        /// confirming there is exactly one credit row, so this is not null there.
        /// </summary>
        public Movimento Movimento_Adiantamento { get { return Movimentos.FirstOrDefault(x => x.Movimento_Credito); } }
        /// <summary>
        /// Set to true only after a committed Excluir, and reset to false by each Carregar, so a
        /// fresh load allows another deletion attempt.
        /// </summary>
        public bool Excluido { get; private set; } = false;
        /// <summary>
        /// Stored by Carregar and reused by the one-argument overload, by Excluir's reload, and to
        /// pick procedures, events and message wording.
        /// </summary>
        public eNatureza_Titulo Natureza { get; private set; } = eNatureza_Titulo.Pagar;
        /// <summary>
        /// Shared state written by _Validar_Adiantamento on every validation and read by
        /// _Validar_Situacao_Final and Excluir; it is only meaningful after a validation has run on
        /// the current rows.
        /// </summary>
        public eAdiantamento Adiantamento { get; private set; } = eAdiantamento.Nenhum;

        /// <summary>É o movimento de uma operação de adiantamento (concessão ou devolução)</summary>
        public enum eAdiantamento
        {
            Nenhum,
            Concessao,
            Devolucao
        }

        /// <summary>Um movimento do título a ser excluído (o escolhido ou outro do mesmo lote)</summary>
        public class Movimento
        {
            public string Movimento_Pkey { get; internal set; } = string.Empty;
            /// <summary>O movimento escolhido para excluir.</summary>
            public bool Principal { get; internal set; } = false;
            public string Titulo_Pkey { get; internal set; } = string.Empty;
            public string Documento { get; internal set; } = string.Empty;
            public string Descricao { get; internal set; } = string.Empty;
            public decimal Valor { get; internal set; } = 0M;
            public DateTime Data_Movimento { get; internal set; } = DateTime.MinValue;
            public int Lote { get; internal set; } = 0;
            public bool Movimento_Emissao { get; internal set; } = false;
            public bool Movimento_Credito { get; internal set; } = false;
            public bool Movimento_Renegociacao { get; internal set; } = false;
            public bool Movimento_Quitacao { get; internal set; } = false;
            public bool Movimento_Estorno { get; internal set; } = false;
            /// <summary>Sinal com que o valor do movimento entra no valor líquido do título.</summary>
            public int Flag_Valor_Liquido { get; internal set; } = 0;
            public decimal Titulo_Liquido { get; internal set; } = 0M;
            public decimal Titulo_Quitado { get; internal set; } = 0M;
            public int Estornos_Ligados { get; internal set; } = 0;
            public int Titulo_Devolucoes { get; internal set; } = 0;
            public string Conta_Bancaria_Pkey { get; internal set; } = string.Empty;
            public string Conta_Bancaria { get; internal set; } = string.Empty;
            public DateTime Data_Extrato { get; internal set; } = DateTime.MinValue;
            /// <summary>
            /// int.MinValue is the marker for a movement not linked to a statement import;
            /// Veio_Da_Importacao tests exactly this value.
            /// </summary>
            public int Importacao_ID { get; internal set; } = int.MinValue;
            public DateTime Importacao_Data { get; internal set; } = DateTime.MinValue;
            public string Importacao_Sessao_ID { get; internal set; } = string.Empty;
            public string Importacao_Acao { get; internal set; } = string.Empty;
            public string Extrato_Documento { get; internal set; } = string.Empty;
            public string Extrato_Historico { get; internal set; } = string.Empty;
            public DateTime Extrato_Data { get; internal set; } = DateTime.MinValue;
            public decimal Extrato_Valor { get; internal set; } = 0M;
            /// <summary>Quantos outros movimentos estão ligados à mesma linha do extrato</summary>
            public int Importacao_Outros_Vinculos { get; internal set; } = 0;

            /// <summary>Verdadeiro se o movimento tem conta bancária</summary>
            public bool Tem_Banco { get { return !string.IsNullOrWhiteSpace(Conta_Bancaria_Pkey); } }

            /// <summary>Verdadeiro se o movimento veio da importação de extrato</summary>
            public bool Veio_Da_Importacao { get { return Importacao_ID != int.MinValue; } }

            /// <summary>Se o movimento foi apagado, a linha do extrato fica livre para a
            /// próxima importação vincular de novo. Se outro movimento ainda usar a mesma linha,
            /// ela não fica livre.</summary>
            public bool Libera_Linha_Extrato { get { return Veio_Da_Importacao && Importacao_Outros_Vinculos == 0; } }
        }

        /// <summary>
        /// Each constructor only forwards to the base class, which supplies the session and
        /// connection used by every query here.
        /// </summary>
        public Exclusao_Movimento_Pagar(clsSessao objSessao) : base(objSessao) { }
        public Exclusao_Movimento_Pagar(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Exclusao_Movimento_Pagar(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Reuses the nature of the previous load, which is Pagar until a nature is given
        /// explicitly.
        /// </summary>
        public Exception Carregar(string sMovimento_Pkey)
        {
            return Carregar(sMovimento_Pkey, Natureza);
        }

        public Exception Carregar(string sMovimento_Pkey, eNatureza_Titulo Natureza)
        {
            try
            {
                // State is cleared before the key check, so even a rejected empty key leaves no
                // movements loaded and Excluido false.
                Movimentos = new List<Movimento>();
                Excluido = false;
                this.Natureza = Natureza;
                // A blank or whitespace key is refused without touching the database.
                if (string.IsNullOrWhiteSpace(sMovimento_Pkey)) return new CALTARIX.Exceptions.MensagemInformativa_Exception("Escolha o movimento a excluir.");
                Stored_Procedure objStored;
                // Only the procedure name and parameter name differ between the two natures; the
                // columns read below are the same for both.
                if (Natureza == eNatureza_Titulo.Receber)
                {
                    objStored = new Stored_Procedure("sp_Negocios_Exclusao_Movimento_Receber_Carregar");
                    objStored.Adicionar_Parametro("@remo_pkey", SqlDbType.Char, sMovimento_Pkey, false);
                }
                else
                {
                    objStored = new Stored_Procedure("sp_Negocios_Exclusao_Movimento_Pagar_Carregar");
                    objStored.Adicionar_Parametro("@pamo_pkey", SqlDbType.Char, sMovimento_Pkey, false);
                }
                myConexao.Carregar_Stored_Procedure(objStored);
                // Each returned row becomes one Movimento. Columns read here without a DBNull
                // check must come back filled; a conversion failure falls into the catch and is
                // returned to the caller.
                foreach (DataRow objLinha in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    Movimento objMovimento = new Movimento();
                    objMovimento.Movimento_Pkey = objLinha["Movimento_Pkey"].ToString();
                    objMovimento.Principal = Convert.ToBoolean(objLinha["Principal"]);
                    objMovimento.Titulo_Pkey = objLinha["Titulo_Pkey"].ToString();
                    objMovimento.Documento = objLinha["Documento"].ToString();
                    objMovimento.Descricao = objLinha["Movimento"].ToString();
                    objMovimento.Valor = Convert.ToDecimal(objLinha["Valor"]);
                    objMovimento.Data_Movimento = Convert.ToDateTime(objLinha["Data_Movimento"]);
                    objMovimento.Lote = Convert.ToInt32(objLinha["Lote"]);
                    objMovimento.Movimento_Emissao = Convert.ToBoolean(objLinha["Movimento_Emissao"]);
                    objMovimento.Movimento_Credito = Convert.ToBoolean(objLinha["Movimento_Credito"]);
                    objMovimento.Movimento_Renegociacao = Convert.ToBoolean(objLinha["Movimento_Renegociacao"]);
                    objMovimento.Movimento_Quitacao = Convert.ToBoolean(objLinha["Movimento_Quitacao"]);
                    objMovimento.Movimento_Estorno = Convert.ToBoolean(objLinha["Movimento_Estorno"]);
                    objMovimento.Flag_Valor_Liquido = Convert.ToInt32(objLinha["Flag_Valor_Liquido"]);
                    objMovimento.Titulo_Liquido = Convert.ToDecimal(objLinha["Titulo_Liquido"]);
                    objMovimento.Titulo_Quitado = Convert.ToDecimal(objLinha["Titulo_Quitado"]);
                    objMovimento.Estornos_Ligados = Convert.ToInt32(objLinha["Estornos_Ligados"]);
                    objMovimento.Titulo_Devolucoes = Convert.ToInt32(objLinha["Titulo_Devolucoes"]);
                    objMovimento.Conta_Bancaria_Pkey = objLinha["Conta_Bancaria_Pkey"].ToString();
                    // Only the account name is trimmed, because it is shown in messages and in the
                    // event log.
                    objMovimento.Conta_Bancaria = objLinha["Conta_Bancaria"].ToString().Trim();
                    // A null statement date leaves Data_Extrato at DateTime.MinValue.
                    if (objLinha["Data_Extrato"] != DBNull.Value) objMovimento.Data_Extrato = Convert.ToDateTime(objLinha["Data_Extrato"]);
                    // Import fields are read only when the row has an import ID; otherwise they
                    // keep their defaults and Veio_Da_Importacao stays false.
                    if (objLinha["Importacao_ID"] != DBNull.Value)
                    {
                        objMovimento.Importacao_ID = Convert.ToInt32(objLinha["Importacao_ID"]);
                        if (objLinha["Importacao_Data"] != DBNull.Value) objMovimento.Importacao_Data = Convert.ToDateTime(objLinha["Importacao_Data"]);
                        objMovimento.Importacao_Sessao_ID = objLinha["Importacao_Sessao_ID"].ToString();
                        // The stored integer is cast to the import action enum and kept as its
                        // name; a number with no matching member would be kept as its digits.
                        if (objLinha["Importacao_Acao"] != DBNull.Value) objMovimento.Importacao_Acao = ((clsMovimento_Bancario_Importacao.eAcao_Importacao)Convert.ToInt32(objLinha["Importacao_Acao"])).ToString();
                        objMovimento.Extrato_Documento = objLinha["Extrato_Documento"].ToString();
                        objMovimento.Extrato_Historico = objLinha["Extrato_Historico"].ToString();
                        if (objLinha["Extrato_Data"] != DBNull.Value) objMovimento.Extrato_Data = Convert.ToDateTime(objLinha["Extrato_Data"]);
                        if (objLinha["Extrato_Valor"] != DBNull.Value) objMovimento.Extrato_Valor = Convert.ToDecimal(objLinha["Extrato_Valor"]);
                        objMovimento.Importacao_Outros_Vinculos = Convert.ToInt32(objLinha["Importacao_Outros_Vinculos"]);
                    }
                    Movimentos.Add(objMovimento);
                }
                // No rows means the key matched nothing, so the result is treated as an
                // informational message and not as success.
                if (Movimentos.Count == 0) return new CALTARIX.Exceptions.MensagemInformativa_Exception("O movimento escolhido não foi localizado. Pode ter sido excluído por outro usuário.");
                return null;
            }
            catch (Exception ex)
            {
                // Errors are returned instead of thrown, so callers must check for null.
                return ex;
            }
        }

        /// <summary>Roda todas as validações sem gravar nada. O Excluir repete a validação
        /// antes da operação</summary>
        public Exception Validar()
        {
            // Runs outside any transaction; Excluir repeats the same checks inside its
            // transaction.
            try { return _Validar(); }
            catch (Exception ex) { return ex; }
        }

        public Exception Excluir(string sFonte)
        {
            try
            {
                // Blocks a second deletion through the same object after a commit.
                if (Excluido) return new CALTARIX.Exceptions.MensagemInformativa_Exception("Este movimento já foi excluído.");
                // Captured before the reload inside the transaction replaces Movimentos, so its
                // key stays available for that reload and for the advance adjustment.
                Movimento objPrincipal = Principal;
                if (objPrincipal == null) return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não existe movimento carregado para excluir.");
                // Maps each bank account key to the earliest date reported by the deletions, so
                // every account is recalculated once, from the oldest point that changed.
                Dictionary<string, DateTime> objContas_Afetadas = new Dictionary<string, DateTime>();
                // Tracks whether a transaction was actually begun, so the rollback is only
                // attempted on an open transaction.
                bool bTrans = false;
                try
                {
                    myConexao.Transacao_Begin();
                    bTrans = true;
                    /* Carrega e valida tudo de novo dentro da transação */
                    Exception objErro_Carga = Carregar(objPrincipal.Movimento_Pkey, Natureza);
                    if (objErro_Carga != null) throw objErro_Carga;
                    // This also recomputes Adiantamento from the freshly loaded rows before it is
                    // used below.
                    Exception objErro_Validar = _Validar();
                    if (objErro_Validar != null) throw objErro_Validar;
                    // Filled by each movement's Excluir call with its bank account and date; the
                    // receivable class takes them by ref and the payable class by out.
                    string sBanco = null;
                    DateTime dData = DateTime.MinValue;
                    foreach (Movimento objMovimento in Movimentos)
                    {
                        // A snapshot of the values before deletion, written to the event log
                        // because the row is gone afterwards.
                        List<KeyValuePair<string, string>> lstAntes = new List<KeyValuePair<string, string>>
                        {
                            new KeyValuePair<string, string>("Titulo", objMovimento.Titulo_Pkey),
                            new KeyValuePair<string, string>("Movimento", objMovimento.Descricao),
                            new KeyValuePair<string, string>("Valor", objMovimento.Valor.ToString("N2")),
                            new KeyValuePair<string, string>("Data_Movimento", objMovimento.Data_Movimento.ToString("dd/MM/yyyy")),
                            new KeyValuePair<string, string>("Lote", objMovimento.Lote.ToString()),
                            new KeyValuePair<string, string>("Conta_Bancaria", objMovimento.Conta_Bancaria),
                            new KeyValuePair<string, string>("Data_Extrato", objMovimento.Tem_Banco ? objMovimento.Data_Extrato.ToString("dd/MM/yyyy") : string.Empty)
                        };
                        // Import details are logged only for movements that came from a statement
                        // import.
                        if (objMovimento.Veio_Da_Importacao)
                        {
                            lstAntes.Add(new KeyValuePair<string, string>("Importacao_ID", objMovimento.Importacao_ID.ToString()));
                            lstAntes.Add(new KeyValuePair<string, string>("Importacao_Data", objMovimento.Importacao_Data == DateTime.MinValue ? string.Empty : objMovimento.Importacao_Data.ToString("dd/MM/yyyy HH:mm:ss")));
                            lstAntes.Add(new KeyValuePair<string, string>("Importacao_Sessao", objMovimento.Importacao_Sessao_ID));
                            lstAntes.Add(new KeyValuePair<string, string>("Importacao_Acao", objMovimento.Importacao_Acao));
                            lstAntes.Add(new KeyValuePair<string, string>("Extrato_Documento", objMovimento.Extrato_Documento));
                            lstAntes.Add(new KeyValuePair<string, string>("Extrato_Historico", objMovimento.Extrato_Historico));
                            lstAntes.Add(new KeyValuePair<string, string>("Extrato_Data", objMovimento.Extrato_Data == DateTime.MinValue ? string.Empty : objMovimento.Extrato_Data.ToString("dd/MM/yyyy")));
                            lstAntes.Add(new KeyValuePair<string, string>("Extrato_Valor", objMovimento.Extrato_Valor.ToString("N2")));
                            // States whether the statement line is freed for the next import or
                            // kept because other movements still use it.
                            lstAntes.Add(new KeyValuePair<string, string>("Importacao_Registro", (objMovimento.Libera_Linha_Extrato ? "Apagado: a linha do extrato volta como pendente na próxima importação" : string.Format("Mantido: {0} outro(s) movimento(s) ligado(s) à mesma linha do extrato", objMovimento.Importacao_Outros_Vinculos))));
                        }
                        // One event is logged per movement; rows deleted only because they share
                        // the lot get an explanatory note, while the chosen one gets none.
                        GlobalUtil.Seguranca.Registrar_Evento(myConexao, Natureza == eNatureza_Titulo.Receber ? eEventos.Financeiro_Movimento_Receber_Excluido : eEventos.Financeiro_Movimento_Pagar_Excluido, sFonte, objMovimento.Documento, objMovimento.Movimento_Pkey, (objMovimento.Principal ? string.Empty : "Excluído junto com o movimento escolhido, por ser do mesmo lote"), null, lstAntes.ToArray());
                        if (Natureza == eNatureza_Titulo.Receber)
                        {
                            // The receivable movement is deleted by ID without a prior load.
                            clsTitulo_Receber_Movimento objMov_Receber = new clsTitulo_Receber_Movimento(mySessao, myConexao);
                            objMov_Receber.ID = objMovimento.Movimento_Pkey;
                            objMov_Receber.Excluir(ref sBanco, ref dData);
                        }
                        else
                        {
                            clsTitulo_Pagar_Movimento objMov_Pagar = new clsTitulo_Pagar_Movimento(mySessao, myConexao);
                            objMov_Pagar.Pkey = objMovimento.Movimento_Pkey;
                            // The payable movement is loaded first; if it is missing, the throw
                            // rolls back every deletion already made in this transaction.
                            if (!objMov_Pagar.Carregar()) throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O movimento " + objMovimento.Descricao + " do título " + objMovimento.Documento + " não foi localizado. Pode ter sido excluído por outro usuário.");
                            objMov_Pagar.Excluir(out sBanco, out dData);
                        }
                        // Only deletions that reported a bank account feed the balance
                        // recalculation.
                        if (!string.IsNullOrWhiteSpace(sBanco))
                        {
                            DateTime dAntiga;
                            // Keeps the earliest date per account: deletions on the 10th and then
                            // the 5th of the same account leave the 5th, so the recalculation
                            // starts there.
                            if (!objContas_Afetadas.TryGetValue(sBanco, out dAntiga) || dData < dAntiga) objContas_Afetadas[sBanco] = dData;
                        }
                    }
                    // Only a validated concession passes the negated credit value to the title's
                    // Abater_Emissao_Adiantamento; a refund or a plain movement skips this.
                    if (Adiantamento == eAdiantamento.Concessao)
                    {
                        if (Natureza == eNatureza_Titulo.Receber)
                        {
                            clsTitulo_Receber objReceber = new clsTitulo_Receber(mySessao, myConexao);
                            objReceber.Pkey = objPrincipal.Titulo_Pkey;
                            objReceber.Abater_Emissao_Adiantamento(-Movimento_Adiantamento.Valor);
                        }
                        else
                        {
                            clsTitulo_Pagar objPagar = new clsTitulo_Pagar(mySessao, myConexao);
                            objPagar.Pkey = objPrincipal.Titulo_Pkey;
                            objPagar.Abater_Emissao_Adiantamento(-Movimento_Adiantamento.Valor);
                        }
                    }
                    /* Saldo das contas por último, a partir da menor data afetada */
                    foreach (KeyValuePair<string, DateTime> objAfetada in objContas_Afetadas)
                    {
                        // Balances are recalculated after all deletions, so each account's run
                        // sees every removed movement.
                        clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
                        objConta.Pkey = objAfetada.Key;
                        // The time part is dropped, so the recalculation starts at the beginning
                        // of that day.
                        objConta.Recalcular_Saldo(objAfetada.Value.Date);
                    }
                    // The commit happens only after every deletion, event and balance update has
                    // succeeded.
                    myConexao.Transacao_Commit(false);
                    // Cleared so the catch below does not try to roll back an already committed
                    // transaction.
                    bTrans = false;
                }
                catch
                {
                    // Rolls back and rethrows, so the outer catch returns the error and Excluido
                    // stays false.
                    if (bTrans) myConexao.Transacao_Rollback();
                    throw;
                }
                // Reached only after a commit.
                Excluido = true;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>Regras de negócio, sem abrir transação: operação de adiantamento, movimento
        /// de emissão, renegociação ou já estornado, o período financeiro permitido, a data do
        /// extrato bancário contra o período de conciliação da conta, e a última checagem do
        /// estado final do título.
        /// Usada pelo Validar e dentro da transação do Excluir.</summary>
        private Exception _Validar()
        {
            // Validar can be called on its own, so an open connection is required before any query
            // runs.
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open) return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não há conexão aberta para a exclusão do movimento.");
            if (Movimentos.Count == 0) return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não existe movimento carregado para excluir.");
            // The permitted financial period is loaded once and used for all movements;
            // _Texto_Periodo reports when it is not registered.
            clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao);
            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();
            // The advance check comes first; it also sets Adiantamento, which
            // _Validar_Situacao_Final reads at the end.
            Exception objErro_Adiantamento = _Validar_Adiantamento();
            if (objErro_Adiantamento != null) return objErro_Adiantamento;
            // The first failing rule returns at once. For each movement the order is issuance,
            // renegotiation, existing reversals, movement date, statement date and reconciliation.
            foreach (Movimento objMovimento in Movimentos)
            {
                // Suffix added to every message about a row that is not the chosen one, naming the
                // shared lot so the user sees why that row is involved.
                string sJunto = objMovimento.Principal ? string.Empty : string.Format(" Ele sairia junto com o movimento escolhido, por ser do mesmo lote ({0}).", objMovimento.Lote);
                if (objMovimento.Movimento_Emissao) return new CALTARIX.Exceptions.MensagemInformativa_Exception("O movimento " + objMovimento.Descricao + " é de emissão e não pode ser excluído." + sJunto);
                if (objMovimento.Movimento_Renegociacao) return new CALTARIX.Exceptions.MensagemInformativa_Exception("O movimento " + objMovimento.Descricao + " baixou o título " + objMovimento.Documento + " por renegociação ou agrupamento e não pode ser excluído. O valor dele passou para o título gerado na renegociação, e excluir só esta baixa reabriria o original sem desfazer o novo." + sJunto);
                if (objMovimento.Estornos_Ligados > 0) return new CALTARIX.Exceptions.MensagemInformativa_Exception("O movimento " + objMovimento.Descricao + " foi estornado. Exclua antes o movimento de estorno ligado a ele." + sJunto);
                if (!objPeriodo.Eh_Data_Permitida(objMovimento.Data_Movimento)) return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("A data do movimento {0} ({1:dd/MM/yyyy}) está fora do período financeiro permitido. {2}{3}", objMovimento.Descricao, objMovimento.Data_Movimento, _Texto_Periodo(objPeriodo), sJunto));
                // Without a bank account there is no statement date or reconciliation to check.
                if (!objMovimento.Tem_Banco) continue; // movimento sem conta bancária

                if (!objPeriodo.Eh_Data_Permitida(objMovimento.Data_Extrato)) return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("A data do extrato do movimento {0} ({1:dd/MM/yyyy}) está fora do período financeiro permitido. {2}{3}", objMovimento.Descricao, objMovimento.Data_Extrato, _Texto_Periodo(objPeriodo), sJunto));
                clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
                objConta.Pkey = objMovimento.Conta_Bancaria_Pkey;
                // An account that fails to load is let through, as is a statement date the
                // reconciliation check accepts; only a loaded account with a rejected date blocks.
                if (!objConta.Carregar() || objConta.Eh_Data_Permitida_Conciliacao(objMovimento.Data_Extrato)) continue;
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("A conta bancária {0} está conciliada até {1:dd/MM/yyyy}, e o movimento {2} está no extrato em {3:dd/MM/yyyy}. Movimento de período conciliado não pode ser excluído.{4}", objMovimento.Conta_Bancaria, objConta.Data_Conciliacao, objMovimento.Descricao, objMovimento.Data_Extrato, sJunto));
            }
            // Reached only when every movement passed its checks.
            return _Validar_Situacao_Final();
        }

        /// <summary>Checagem do estado final do título: se excluir os movimentos deixaria
        /// negativos o total quitado ou o valor líquido do título</summary>
        private Exception _Validar_Situacao_Final()
        {
            // Title totals come from the chosen row, or from the first row if none is flagged.
            Movimento objPrincipal = Principal ?? Movimentos[0];
            decimal nLiquido = objPrincipal.Titulo_Liquido;
            decimal nQuitado = objPrincipal.Titulo_Quitado;
            foreach (Movimento objMovimento in Movimentos)
            {
                // Removes each movement's signed share of the net value: net 100 and a movement of
                // 40 with flag 1 gives 60; with flag -1 it gives 140; flag 0 leaves it unchanged.
                nLiquido -= objMovimento.Valor * objMovimento.Flag_Valor_Liquido;
                // Removing a settlement lowers the settled total, and removing a settlement
                // reversal raises it: settled 50 minus a settlement of 50 gives 0, while removing
                // a reversal of 30 from 0 gives 30.
                if (objMovimento.Movimento_Quitacao) nQuitado -= objMovimento.Movimento_Estorno ? -objMovimento.Valor : objMovimento.Valor;
            }
            // For a concession the credit value is added back to the projected net value.
            if (Adiantamento == eAdiantamento.Concessao) nLiquido += Movimento_Adiantamento.Valor;
            /* So os negativos que a exclusão cria são bloqueio: um título que já
             * estava negativo e não piora passa por aqui */
            if (nQuitado < 0M && nQuitado < objPrincipal.Titulo_Quitado) return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("Excluir {0} deixaria o título {1} com total {2} negativo ({3:N2}). Há estorno de quitação lançado depois, que depende deste valor. Exclua antes o estorno.", _Texto_Movimentos(), objPrincipal.Documento, Natureza == eNatureza_Titulo.Receber ? "recebido" : "quitado", nQuitado));
            // Blocks only a value that is negative and lower than before: a net value of -10 that
            // stays at -10 passes, while one that falls to -20 is refused.
            if (nLiquido < 0M && nLiquido < objPrincipal.Titulo_Liquido) return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("Excluir {0} deixaria o título {1} com valor líquido negativo ({2:N2}). O título foi quitado de novo depois. Exclua antes a quitação posterior.", _Texto_Movimentos(), objPrincipal.Documento, nLiquido));
            return null;
        }

        /// <summary>Operações de adiantamento.
        ///
        /// <b>Concessão</b>: só é excluível se não houver devolução lançada depois e se o
        /// saldo atual da conta de adiantamento cobrir o valor dela.
        ///
        /// <b>Devolução</b> (crédito de estorno): é liberada.</summary>
        private Exception _Validar_Adiantamento()
        {
            // Reset on every call so a value from an earlier validation cannot survive a reload.
            Adiantamento = eAdiantamento.Nenhum;
            List<Movimento> objCredito = Movimentos.Where(x => x.Movimento_Credito).ToList();
            // Without a credit row there is no advance operation, and Adiantamento stays Nenhum.
            if (objCredito.Count == 0) return null;
            Movimento objCredito_Mov = objCredito[0];
            // The first non-credit row is taken as the paired settlement; the count checks below
            // require it to be the only other row.
            Movimento objPrincipal = Movimentos.FirstOrDefault(x => !x.Movimento_Credito);
            /* O crédito só sai como par de uma operação de adiantamento: um crédito e uma baixa
             * no mesmo lote, ambos com conta bancária, no mesmo valor e no mesmo sentido de estorno,
             * e a conta do crédito ligada ao cliente ou ao fornecedor */
            bool bNormal =
                objCredito.Count == 1 && Movimentos.Count == 2 &&
                objPrincipal != null && objCredito_Mov.Lote > 0 && objCredito_Mov.Tem_Banco && objPrincipal.Tem_Banco &&
                objCredito_Mov.Valor == objPrincipal.Valor && objCredito_Mov.Movimento_Estorno == objPrincipal.Movimento_Estorno;
            // Created only while the pair still looks valid; when it is used later, bNormal is
            // true, so it is loaded.
            clsConta_Bancaria objContaAD = null;
            if (bNormal)
            {
                objContaAD = new clsConta_Bancaria(mySessao, myConexao);
                objContaAD.Pkey = objCredito_Mov.Conta_Bancaria_Pkey;
                // A receivable requires the credit account to be linked to a customer, and a
                // payable requires a supplier.
                bNormal = objContaAD.Carregar() && (Natureza == eNatureza_Titulo.Receber ? objContaAD.Cliente != null : objContaAD.Fornecedor != null);
            }
            if (!bNormal) return new CALTARIX.Exceptions.MensagemInformativa_Exception("O movimento " + objCredito_Mov.Descricao + " é de crédito. Só pode ser excluído junto com a baixa da mesma operação de adiantamento " + (Natureza == eNatureza_Titulo.Receber ? "de cliente" : "ao fornecedor") + " (concessão ou devolução feita a partir do título), e este movimento não tem esse par.");
            // A credit flagged as a reversal is a refund and needs no further check.
            if (objCredito_Mov.Movimento_Estorno)
            {
                Adiantamento = eAdiantamento.Devolucao;
                return null;
            }
            // A concession with a refund recorded after it must wait until that refund is deleted.
            if (objCredito_Mov.Titulo_Devolucoes > 0) return new CALTARIX.Exceptions.MensagemInformativa_Exception("O título " + objCredito_Mov.Documento + " tem devolução de adiantamento lançada depois desta concessão. Exclua antes a devolução e depois a concessão.");
            // The compensated balance of the advance account must still cover the whole concession
            // for it to be undone.
            decimal nDisponivel = objContaAD.Pegar_Saldo_Compensado();
            /* Sinal invertido no lado do cliente, para a mesma regra valer nos dois lados */
            if (Natureza == eNatureza_Titulo.Receber) nDisponivel = -nDisponivel;
            // For example, a concession of 1,000.00 with 600.00 available is refused, and the
            // message lists what used the credit.
            if (nDisponivel < objCredito_Mov.Valor) return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("Esta concessão adiantou {0:N2}, mas o saldo {1} agora é {2:N2}: parte do adiantamento já foi usada. Para excluir a concessão, exclua antes esses usos (aba Movimentos de cada título).{3}", objCredito_Mov.Valor, Natureza == eNatureza_Titulo.Receber ? "de crédito do cliente" : "de adiantamento do fornecedor", nDisponivel, _Texto_Usos_Adiantamento(objCredito_Mov.Conta_Bancaria_Pkey)));
            Adiantamento = eAdiantamento.Concessao;
            return null;
        }

        /// <summary>Últimos movimentos na conta de adiantamento, para a mensagem de
        /// bloqueio de exclusão da concessão apontar o que usou o crédito</summary>
        private string _Texto_Usos_Adiantamento(string sConta_Adiantamento_Pkey)
        {
            // Asks for at most 5 usages of the advance account, through the procedure that matches
            // the nature.
            Stored_Procedure objUsos = new Stored_Procedure(Natureza == eNatureza_Titulo.Receber ? "sp_Negocios_Exclusao_Movimento_Receber_Usos_Adiantamento" : "sp_Negocios_Exclusao_Movimento_Pagar_Usos_Adiantamento");
            objUsos.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, sConta_Adiantamento_Pkey, false);
            objUsos.Adicionar_Parametro("@Quantidade", SqlDbType.Int, 5, false);
            myConexao.Carregar_Stored_Procedure(objUsos);
            DataTable objTabela = objUsos.Retorno_DataSet.Tables[0];
            // With no rows the blocking message is left without a usage list.
            if (objTabela.Rows.Count == 0) return string.Empty;
            StringBuilder objTexto = new StringBuilder();
            objTexto.AppendLine();
            objTexto.AppendLine();
            objTexto.AppendLine(objTabela.Rows.Count == 1 ? "Uso do adiantamento:" : "Últimos usos do adiantamento, do mais recente para o mais antigo:");
            foreach (DataRow objUso in objTabela.Rows)
            {
                objTexto.AppendLine(string.Format("  - {0} de {1:N2} em {2:dd/MM/yyyy}, ", objUso["Tipo"], Convert.ToDecimal(objUso["Valor"]), Convert.ToDateTime(objUso["Data"])) + string.Format("título {0} com vencimento em {1:dd/MM/yyyy} (ID {2})", objUso["Documento"], Convert.ToDateTime(objUso["Vencimento"]), objUso["Titulo_ID"]));
            }
            // Every row carries the full usage count, so the first row tells how many were left
            // out.
            int nTotal = Convert.ToInt32(objTabela.Rows[0]["Total"]);
            // With a total of 8 and 5 rows shown, a line reports 3 older usages.
            if (nTotal > objTabela.Rows.Count) objTexto.AppendLine(string.Format("  ... e mais {0} uso(s) mais antigo(s).", nTotal - objTabela.Rows.Count));
            // TrimEnd removes the newline left by the last AppendLine.
            return objTexto.ToString().TrimEnd();
        }

        private static string _Texto_Periodo(clsPeriodo_Permitido objPeriodo)
        {
            // Used when the financial period has no registration, so the message tells the user
            // where to create it.
            if (!objPeriodo.Carregado) return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";
            return string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objPeriodo.Data_Inicial, objPeriodo.Data_Final);
        }

        private string _Texto_Movimentos()
        {
            // One movement is named in the singular; several are joined with " e ".
            if (Movimentos.Count == 1) return "o movimento " + Movimentos[0].Descricao;
            return "os movimentos " + string.Join(" e ", Movimentos.Select(x => x.Descricao));
        }
    }// final da classe
}// final do namespace
