/*
 * Moves one bank statement entry to another bank account. Carregar reads the entry through a
 * stored procedure into the properties and runs the checks that do not depend on the target
 * account. Validar runs every check against a chosen target without writing anything. Corrigir
 * opens a transaction and reads the entry again. It confirms the account did not change, validates
 * once more, then writes the log event, runs the alter procedure and recalculates both balances
 * before commit. Every public method returns errors as an Exception value instead of throwing, and
 * null means success.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Objetos;
using Eventos = BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Correção de Conta: muda a conta de um movimento do Extrato Bancário.
    ///
    /// O caminho de quem chama:
    ///     Carregar(...)     → localiza o movimento e valida o que se sabe sem escolher a conta
    ///     Validar(iConta)   → dry-run: mesmas checagens do Corrigir, sem gravar nada
    ///     Corrigir(iConta)  → grava, numa transação do próprio componente
    ///
    /// O LOG, o ALTERAR do movimento e o saldo das duas contas entram na mesma transação.
    /// </summary>
    public class Correcao_Conta
        : BriveVan.Objetos.ClasseBaseConexao
    {
        #region Propriedades

        /// <summary>Chave própria do movimento no extrato.</summary>
        public string Movimento_ID { get; private set; } = string.Empty;

        /// <summary>
        /// Raw text from the row, not trimmed; Documento is also passed as the document reference
        /// of the log event.
        /// </summary>
        public string Documento { get; private set; } = string.Empty;
        public string Historico { get; private set; } = string.Empty;

        /// <summary>
        /// The backing field is kept out of debugger views so only this property shows; in the log
        /// the value appears formatted with "N2".
        /// </summary>
        public decimal Valor
        {
            get => _Valor;
            private set => _Valor = value;
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _Valor = 0;

        /// <summary>
        /// Only informative: it goes to the log as "Sim" or "Não" and takes part in no check.
        /// </summary>
        public bool Compensado { get; private set; } = false;
        /// <summary>
        /// The full timestamp goes to the log, while the period check, the block checks and the
        /// balance recalculation use only its date part.
        /// </summary>
        public DateTime Data_Referencia { get; private set; } = DateTime.MinValue;

        /// <summary>O movimento está ligado a título.</summary>
        public bool Ligado_Titulo { get; private set; } = false;

        /// <summary>Quantos cheques o movimento tem ligados a ele. 0 ou mais.</summary>
        public int Cheques { get; private set; } = 0;

        /// <summary>
        /// Either flag alone makes _Validar_Movimento refuse the entry, whatever target account is
        /// chosen.
        /// </summary>
        public bool Eh_Estorno { get; private set; } = false;
        public bool Tem_Estorno { get; private set; } = false;

        /// <summary>
        /// int.MinValue quando o movimento não veio da Importação de Extrato. Se tiver valor, o movimento
        /// pertence a um extrato importado e não tem a conta corrigida.
        /// </summary>
        public int Importacao_ID { get; private set; } = int.MinValue;

        /// <summary>
        /// Empty when the column is null; it is only logged, and Eh_Transferencia depends on
        /// Outra_Perna_Conta_ID, not on this key.
        /// </summary>
        public string Chave_Transferencia { get; private set; } = string.Empty;

        /// <summary>Conta atual do movimento.</summary>
        public int Conta_Origem_ID { get; private set; } = int.MinValue;
        /// <summary>
        /// The Pkey feeds the alter procedure and the origin account object used for the balance;
        /// the ID feeds comparisons and the recalculation order.
        /// </summary>
        public string Conta_Origem_Pkey { get; private set; } = string.Empty;
        /// <summary>
        /// Appears in the log text, in the log parameters and in the origin block message.
        /// </summary>
        public string Conta_Origem_Descricao { get; private set; } = string.Empty;
        /// <summary>bacc_data_conciliacao: o bloqueio da conta atual.</summary>
        public DateTime Conta_Origem_Bloqueio { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// When true, _Validar_Movimento rejects the entry before any target account is considered.
        /// </summary>
        public bool Conta_Origem_Credito { get; private set; } = false;

        /// <summary>A outra perna, em id de conta. int.MinValue quando não é transferência.</summary>
        public int Outra_Perna_Conta_ID { get; private set; } = int.MinValue;
        /// <summary>
        /// Used only inside the message that rejects moving a leg onto the other leg's account.
        /// </summary>
        public string Outra_Perna_Conta_Descricao { get; private set; } = string.Empty;

        /// <summary>True depois de Corrigir gravar. Não indica que validou: use o retorno de Validar/Corrigir.</summary>
        public bool Corrigido { get; private set; } = false;

        /// <summary>
        /// Computed on each read, so it follows whatever the last read of the entry stored in
        /// Outra_Perna_Conta_ID.
        /// </summary>
        public bool Eh_Transferencia => Outra_Perna_Conta_ID != int.MinValue;

        #endregion

        #region Construtores

        /// <summary>
        /// The constructors only hand the session, and optionally a connection string or
        /// connection, to the base class; _Validar later requires that connection to be open.
        /// </summary>
        public Correcao_Conta(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Correcao_Conta(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Correcao_Conta(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos Públicos

        /// <summary>Carrega o movimento.</summary>
        public Exception Carregar(string sBamo_Pkey)
        {
            try
            {
                // A blank key stops here, before any database access, so the properties keep their
                // previous values.
                if (string.IsNullOrWhiteSpace(sBamo_Pkey))
                    return new MensagemInformativa_Exception("Escolha no extrato o movimento cuja conta vai ser corrigida.");

                // The key is trimmed before the lookup; a false result means the procedure
                // returned no row.
                if (!_Carregar_Movimento(sBamo_Pkey.Trim()))
                    return new MensagemInformativa_Exception("O movimento escolhido não foi localizado. Pode ter sido excluído por outro usuário. Atualize o extrato.");

                // The properties are already filled at this point, so even when a check fails the
                // caller can still show the entry's data with the message.
                return _Validar_Movimento();
            }
            catch (Exception ex)
            {
                // Database or conversion errors from the read come back as the return value, like
                // the validation messages.
                return ex;
            }
        }

        /// <summary>
        /// Dry-run: passa por todas as checagens do Corrigir e não grava nada.
        /// </summary>
        public Exception Validar(int iConta_Destino_ID)
        {
            try
            {
                // The target account loaded by the checks is discarded; Corrigir loads it again
                // inside its own transaction.
                return _Validar(iConta_Destino_ID, out _);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public Exception Corrigir(int iConta_Destino_ID, string sFonte)
        {
            try
            {
                // Corrigido is set only after a commit, so a second call on the same instance is
                // refused even with another target.
                if (Corrigido)
                    return new MensagemInformativa_Exception("A conta deste movimento já foi corrigida.");

                if (string.IsNullOrWhiteSpace(Movimento_ID))
                    return new MensagemInformativa_Exception("Não existe movimento carregado para corrigir.");

                // Keeps the account seen at load time, because the reread below overwrites
                // Conta_Origem_ID.
                var iConta_Origem_ID = Conta_Origem_ID;
                // Set only after Transacao_Begin succeeds, so a failed begin is never rolled back,
                // and cleared after commit.
                bool b_Transacao_Aberta = false;

                try
                {
                    myConexao.Transacao_Begin();
                    b_Transacao_Aberta = true;

                    // Releitura com a transação aberta: entre o Carregar e o Corrigir outro usuário pode
                    // mexer no movimento.
                    if (!_Carregar_Movimento(Movimento_ID))
                        throw new MensagemInformativa_Exception("O movimento escolhido não foi localizado. Pode ter sido excluído por outro usuário. Atualize o extrato.");

                    // Example: loaded on account 5, another user moved it to 7; the reread gives
                    // 7, which differs from 5, so the exception rolls everything back.
                    if (Conta_Origem_ID != iConta_Origem_ID)
                        throw new MensagemInformativa_Exception("O movimento mudou de conta depois da confirmação. Outro usuário pode ter mexido nele. Nada foi gravado. Atualize o extrato e tente de novo.");

                    // Checks now run on the reread state, and the target account is loaded inside
                    // the transaction; a returned message is thrown to reach the rollback.
                    var sException = _Validar(iConta_Destino_ID, out var objConta_Destino);
                    if (sException != null)
                        throw sException;

                    // Read by id for the log; when no row comes back, the id itself is used as the
                    // text.
                    var sDescricao_Destino = _Descricao_Conta(objConta_Destino.ID);

                    // LOG antes do ALTERAR, na transação: se a gravação do log cair, nada do alterar persiste.
                    var lstParametros = new List<KeyValuePair<string, string>>() {
                        new KeyValuePair<string, string>("Conta_Origem", Conta_Origem_Descricao),
                        new KeyValuePair<string, string>("Conta_Destino", sDescricao_Destino),
                        new KeyValuePair<string, string>("Data_Extrato", Data_Referencia.ToString("dd/MM/yyyy HH:mm:ss")),
                        new KeyValuePair<string, string>("Valor", Valor.ToString("N2")),
                        new KeyValuePair<string, string>("Compensado", Compensado ? "Sim" : "Não"),
                        new KeyValuePair<string, string>("Historico", Historico),
                        new KeyValuePair<string, string>("Ligado_Titulo", Ligado_Titulo ? "Sim" : "Não"),
                        new KeyValuePair<string, string>("Cheques", Cheques.ToString()),
                        new KeyValuePair<string, string>("Transferencia", Chave_Transferencia)
                    };

                    // The event uses the same connection as the alter procedure. The entry's
                    // document number and key identify the event, and the parameter list carries
                    // the entry's state before the change.
                    BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(
                        myConexao,
                        Eventos.eEventos.Financeiro_Movimento_Bancario_Conta_Corrigida,
                        sFonte,
                        Documento,
                        Movimento_ID,
                        "Conta corrigida de " + Conta_Origem_Descricao + " para " + sDescricao_Destino,
                        null,
                        lstParametros.ToArray());

                    // The procedure receives both the origin and the target Pkey along with the
                    // entry key.
                    var objAlterar = new Stored_Procedure("sp_Negocios_Correcao_Conta_Alterar");
                    objAlterar.Adicionar_Parametro("@bamo_pkey", SqlDbType.Char, Movimento_ID);
                    objAlterar.Adicionar_Parametro("@bacc_pkey_origem", SqlDbType.Char, Conta_Origem_Pkey);
                    objAlterar.Adicionar_Parametro("@bacc_pkey_destino", SqlDbType.Char, objConta_Destino.Pkey);
                    myConexao.Executar_Stored_Procedure(objAlterar);

                    // Built from the Pkey alone, without calling Carregar, only to recalculate the
                    // origin balance.
                    var objConta_Origem = new clsConta_Bancaria(mySessao, myConexao) { Pkey = Conta_Origem_Pkey };
                    // Both recalculations start from the entry's date without time.
                    var dt_Data_Refe = Data_Referencia.Date;

                    // Saldo das duas contas antes do commit, sempre na ordem do id da conta.
                    if (Conta_Origem_ID < objConta_Destino.ID)
                    {
                        // Example: origin 3 and target 8 recalculate origin first; origin 8 and
                        // target 3 go to the else branch. Equal ids cannot reach here, since
                        // _Validar rejects them.
                        objConta_Origem.Recalcular_Saldo(dt_Data_Refe);
                        objConta_Destino.Recalcular_Saldo(dt_Data_Refe);
                    }
                    else
                    {
                        objConta_Destino.Recalcular_Saldo(dt_Data_Refe);
                        objConta_Origem.Recalcular_Saldo(dt_Data_Refe);
                    }

                    // The flag is cleared right after commit, so the catch below does not roll
                    // back a committed transaction.
                    myConexao.Transacao_Commit(false);
                    b_Transacao_Aberta = false;
                }
                catch
                {
                    // Rollback only when this method's transaction is still open.
                    if (b_Transacao_Aberta)
                        myConexao.Transacao_Rollback();

                    // Rethrown so the outer catch turns it into the returned value.
                    throw;
                }

                // Reached only after a successful commit.
                Corrigido = true;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Lê o movimento e a conta atual dele. False quando o movimento não existe.
        /// </summary>
        private bool _Carregar_Movimento(string sBamo_Pkey)
        {
            // Only the first row of the first table is used.
            var objProc = new Stored_Procedure("sp_Negocios_Correcao_Conta_Carregar");
            objProc.Adicionar_Parametro("@bamo_pkey", SqlDbType.Char, sBamo_Pkey);
            myConexao.Carregar_Stored_Procedure(objProc);

            // With no row the properties keep their earlier values; both callers treat false as an
            // error.
            if (objProc.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return false;

            var drRow = objProc.Retorno_DataSet.Tables[0].Rows[0];

            // The key is trimmed because a Char parameter pads with spaces; the trimmed value is
            // what Corrigir later passes back.
            Movimento_ID                = drRow["bamo_pkey"].ToString().Trim();
            Documento                   = drRow["bamo_docu_numb"].ToString();
            Historico                   = drRow["bamo_hist"].ToString();
            Valor                       = Convert.ToDecimal(drRow["bamo_valu"]);
            Compensado                  = Convert.ToBoolean(drRow["Compensado"]);
            Data_Referencia             = Convert.ToDateTime(drRow["bamo_data_refe"]);
            Ligado_Titulo               = Convert.ToBoolean(drRow["Ligado_Titulo"]);
            Cheques                     = Convert.ToInt32(drRow["Cheques"]);
            Eh_Estorno                  = Convert.ToBoolean(drRow["Eh_Estorno"]);
            Tem_Estorno                 = Convert.ToBoolean(drRow["Tem_Estorno"]);

            // Null columns become sentinels: int.MinValue for ids, an empty string for text and
            // DateTime.MinValue for dates.
            Importacao_ID               = drRow["bamo_bamoi_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(drRow["bamo_bamoi_id"]);
            Chave_Transferencia         = drRow["bamo_chave_transf"] == DBNull.Value ? string.Empty : drRow["bamo_chave_transf"].ToString();

            Conta_Origem_ID             = Convert.ToInt32(drRow["bacc_id"]);
            Conta_Origem_Pkey           = drRow["bacc_pkey"].ToString();
            Conta_Origem_Descricao      = drRow["Conta_Descricao"].ToString();
            // A null block date becomes MinValue, so the origin block check in _Validar never
            // rejects for it.
            Conta_Origem_Bloqueio       = drRow["bacc_data_conciliacao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drRow["bacc_data_conciliacao"]);
            Conta_Origem_Credito        = Convert.ToBoolean(drRow["Conta_Credito"]);

            Outra_Perna_Conta_ID        = drRow["Outra_Perna_bacc_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(drRow["Outra_Perna_bacc_id"]);
            Outra_Perna_Conta_Descricao = drRow["Outra_Perna_Conta_Descricao"] == DBNull.Value ? string.Empty : drRow["Outra_Perna_Conta_Descricao"].ToString();

            return true;
        }

        /// <summary>
        /// Checagens do movimento que não dependem da conta escolhida.
        /// </summary>
        private Exception _Validar_Movimento()
        {
            // The order sets which message the user sees when several conditions hold; the credit
            // account comes first.
            if (Conta_Origem_Credito)
                return new MensagemInformativa_Exception("Movimento de conta de crédito de cliente ou fornecedor não tem a conta corrigida pelo extrato.");

            if (Eh_Estorno)
                return new MensagemInformativa_Exception("Este movimento é o estorno de outro. A conta dele acompanha a do movimento estornado e não é corrigida sozinha.");

            if (Tem_Estorno)
                return new MensagemInformativa_Exception("Este movimento tem um estorno ligado a ele. Corrigir só a conta dele deixaria o estorno na conta antiga. Para resolver, desfaça o estorno antes.");

            // Any import id, zero included, counts as imported, because only int.MinValue means
            // none.
            if (Importacao_ID != int.MinValue)
                return new MensagemInformativa_Exception("Este movimento veio da Importação de Extrato e pertence ao extrato importado da conta atual. Para lançá-lo em outra conta, desfaça a importação dele e importe de novo.");

            return null;
        }

        /// <summary>
        /// Checagens do movimento e da conta escolhida. Devolve a conta de destino carregada em objDestino.
        /// </summary>
        private Exception _Validar(int iConta_Destino_ID, out clsConta_Bancaria objDestino)
        {
            // objDestino stays null on every early return; Corrigir reads it only after a null
            // result.
            objDestino = null;

            // The open connection is checked here, so Validar works only on an open connection.
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                return new MensagemInformativa_Exception("Não há conexão aberta para corrigir a conta.");

            if (string.IsNullOrWhiteSpace(Movimento_ID))
                return new MensagemInformativa_Exception("Não existe movimento carregado para corrigir.");

            var sException = _Validar_Movimento();
            if (sException != null)
                return sException;

            // Only negative ids are refused here; zero and any other unknown id fail at the
            // account lookup.
            if (iConta_Destino_ID < 0)
                return new MensagemInformativa_Exception("Informe a conta certa do movimento.");

            if (iConta_Destino_ID == Conta_Origem_ID)
                return new MensagemInformativa_Exception("A conta escolhida é a mesma em que o movimento já está. Escolha a conta certa.");

            // Example: transfer legs on accounts A and B; moving the A leg to B is refused, while
            // moving it to C passes this check.
            if (Eh_Transferencia && iConta_Destino_ID == Outra_Perna_Conta_ID)
                return new MensagemInformativa_Exception("Este movimento é uma perna de transferência, e a outra perna está na conta " + Outra_Perna_Conta_Descricao + ". Com as duas pernas na mesma conta a transferência se anularia. Para desfazer a transferência, use o Excluir.");

            // The target is found by ID, and a false from Carregar means no such account.
            objDestino = new clsConta_Bancaria(mySessao, myConexao) { ID = iConta_Destino_ID };

            if (!objDestino.Carregar())
                return new MensagemInformativa_Exception("A conta escolhida não foi localizada.");

            // A target with a Cliente or Fornecedor is a credit account and is refused.
            if (objDestino.Cliente != null || objDestino.Fornecedor != null)
                return new MensagemInformativa_Exception("A conta escolhida é conta de crédito de cliente ou fornecedor. Escolha uma conta corrente.");

            // DateTime.MinValue means the account has not been closed.
            if (objDestino.Data_Encerramento != DateTime.MinValue)
                return new MensagemInformativa_Exception($"A conta escolhida está encerrada desde {objDestino.Data_Encerramento:dd/MM/yyyy}. Escolha uma conta ativa.");

            // Example: 2 cheques and a target with Cheque_Probido are refused; 0 cheques and
            // Apenas_Cheque are refused; other combinations pass.
            if (Cheques > 0 && objDestino.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Cheque_Probido)
                return new MensagemInformativa_Exception($"O movimento tem {Cheques} cheque(s), e a conta escolhida não aceita movimento com cheque.");

            if (Cheques == 0 && objDestino.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Apenas_Cheque)
                return new MensagemInformativa_Exception("A conta escolhida aceita apenas movimentos com cheque, e este movimento não tem cheque.");

            // Dropping the time keeps the period and block comparisons on whole days.
            var dt_Data_Refe = Data_Referencia.Date;

            // The FINANCEIRO period is read again on each call; a failed load is only reflected in
            // the message text through Carregado.
            var objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao) { ID = "FINANCEIRO" };
            objPeriodo.Carregar();

            // The message adds either the allowed range or a note that no period is registered.
            if (!objPeriodo.Eh_Data_Permitida(dt_Data_Refe))
                return new MensagemInformativa_Exception($"O movimento é de {dt_Data_Refe:dd/MM/yyyy}, fora do período financeiro permitido. {_Texto_Periodo(objPeriodo)}");

            // Bloqueio da conta de origem.
            if (dt_Data_Refe <= Conta_Origem_Bloqueio.Date)
                return new MensagemInformativa_Exception($"O movimento é de {dt_Data_Refe:dd/MM/yyyy}, e a conta atual ({Conta_Origem_Descricao}) está bloqueada até {Conta_Origem_Bloqueio:dd/MM/yyyy}. Para resolver, peça para alterar o bloqueio da conta.");

            // Bloqueio da conta escolhida.
            if (!objDestino.Eh_Data_Permitida_Conciliacao(dt_Data_Refe))
                return new MensagemInformativa_Exception($"O movimento é de {dt_Data_Refe:dd/MM/yyyy}, e a conta escolhida está bloqueada até {objDestino.Data_Conciliacao:dd/MM/yyyy}. Para resolver, peça para alterar o bloqueio da conta.");

            // Null means every check passed and objDestino holds the loaded target account.
            return null;
        }

        /// <summary>
        /// A descrição da conta de destino para o LOG. Sem a conta, devolve o id dela.
        /// </summary>
        private string _Descricao_Conta(int iConta_ID)
        {
            // Uses the block procedure only to fetch the account description by id.
            var objProc = new Stored_Procedure("sp_Negocios_Bloqueio_Conta_Carregar");
            objProc.Adicionar_Parametro("@bacc_id", SqlDbType.Int, iConta_ID);
            myConexao.Carregar_Stored_Procedure(objProc);

            // No row gives the id as text, so the log always receives some description.
            if (objProc.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return iConta_ID.ToString();

            return objProc.Retorno_DataSet.Tables[0].Rows[0]["Conta_Descricao"].ToString();
        }

        private static string _Texto_Periodo(clsPeriodo_Permitido objPeriodo)
        {
            // Carregado false means the period row was not found, so the message asks for it to be
            // registered.
            if (!objPeriodo.Carregado)
                return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";

            // Both dates are shown as dd/MM/yyyy after the date that was refused.
            return $"O período permitido vai de {objPeriodo.Data_Inicial:dd/MM/yyyy} a {objPeriodo.Data_Final:dd/MM/yyyy}.";
        }

        #endregion
    }
}
