/*
 * Moves one bank statement movement from the account it was posted to onto another account.
 * Carregar reads the movement through a stored procedure into the public properties and rejects
 * kinds of movement that cannot be moved. Validar runs the destination checks for the screen
 * without writing anything. Corrigir needs an earlier Carregar that found the movement; it opens a
 * transaction, rereads the movement, checks that its account has not changed since, runs the same
 * checks again, records the audit event, calls the alteration procedure and recalculates both
 * balances before committing. The loaded properties are the state shared by these calls, and
 * Corrigido stops a second run on the same instance.
 */
#region [ using List ]

using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;

#endregion

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Correção de conta de um movimento lançado em conta errada.
    ///
    /// Escolhe-se a conta certa e o movimento passa para ela pela procedure,
    /// com o evento de trilha de auditoria e o saldo das duas contas
    /// recalculado na data do movimento.
    /// </summary>
    public class Correcao_Conta : ClasseBaseConexao
    {
        #region [ Atributos ]

        public String Movimento_ID { get; private set; } = String.Empty;

        public String Documento { get; private set; } = String.Empty;

        public String Historico { get; private set; } = String.Empty;

        public Decimal Valor { get; private set; }

        public Boolean Compensado { get; private set; }

        /// <summary>
        /// Stays at DateTime.MinValue until a movement is loaded; the date part is what the period
        /// and lock checks and the balance recalculation use.
        /// </summary>
        public DateTime Data_Referencia { get; private set; } = DateTime.MinValue;

        public Boolean Ligado_Titulo { get; private set; }

        /// <summary>
        /// Number of cheques on the movement, matched against the destination's cheque restriction:
        /// more than zero is refused by NaoPermiteChequeTalao, zero is refused by ApenasCheque.
        /// </summary>
        public Int32 Cheques { get; private set; }

        public Boolean Eh_Estorno { get; private set; }

        public Boolean Tem_Estorno { get; private set; }

        /// <summary>
        /// Int32.MinValue stands for a null import link; any other value makes _Validar_Movimento
        /// refuse the correction.
        /// </summary>
        public Int32 Importacao_ID { get; private set; } = Int32.MinValue;

        public String Chave_Transferencia { get; private set; } = String.Empty;

        /// <summary>
        /// Int32.MinValue until loaded; Corrigir keeps a copy of it before rereading so it can tell
        /// whether the movement changed account in between.
        /// </summary>
        public Int32 Conta_Origem_ID { get; private set; } = Int32.MinValue;

        public String Conta_Origem_Pkey { get; private set; } = String.Empty;

        public String Conta_Origem_Descricao { get; private set; } = String.Empty;

        /// <summary>
        /// A null lock date becomes DateTime.MinValue, and since no real movement date is on or
        /// before it, the lock check in _Validar then never blocks.
        /// </summary>
        public DateTime Conta_Origem_Bloqueio { get; private set; } = DateTime.MinValue;

        public Boolean Conta_Origem_Credito { get; private set; }

        /// <summary>
        /// Int32.MinValue when the load procedure returns no other leg; Eh_Transferencia and the
        /// same-account check for transfers depend on it.
        /// </summary>
        public Int32 Outra_Perna_Conta_ID { get; private set; } = Int32.MinValue;

        public String Outra_Perna_Conta_Descricao { get; private set; } = String.Empty;

        public Boolean Eh_Transferencia { get { return Outra_Perna_Conta_ID != Int32.MinValue; } }

        /// <summary>
        /// Set only after a successful commit and never reset, so each instance corrects at most
        /// one movement.
        /// </summary>
        public Boolean Corrigido { get; private set; }

        #endregion

        #region [ Construtores ]

        public Correcao_Conta( clsSessao objSessao ) : base( objSessao ) { }

        public Correcao_Conta( clsSessao objSessao, String sString_Conexao ) : base( objSessao, sString_Conexao ) { }

        public Correcao_Conta( clsSessao objSessao, ConexaoSqlClient objConexao ) : base( objSessao, objConexao ) { }

        #endregion

        #region [ Rotinas ]

        /// <summary>
        /// Carrega o movimento apontado e confere se ele pode ter a conta
        /// corrigida.
        /// </summary>
        public Exception Carregar( String sBamo_Pkey )
        {
            try
            {
                // A blank key is refused before any database call.
                if ( String.IsNullOrWhiteSpace( sBamo_Pkey ) )
                {
                    return new MensagemInformativa_Exception( "Escolha no extrato o movimento cuja conta vai ser corrigida." );
                }

                // The key is trimmed before the lookup; when no row comes back the properties keep
                // whatever they held before.
                if ( !_Carregar_Movimento( sBamo_Pkey.Trim() ) )
                {
                    return new MensagemInformativa_Exception( "O movimento escolhido não foi localizado. Pode ter sido excluído por outro usuário. Atualize o extrato." );
                }

                // Movimento_ID is already filled at this point even if validation fails, so
                // Corrigir can still be called and will refuse it again through _Validar.
                return _Validar_Movimento();
            }
            catch ( Exception ex )
            {
                // Errors are returned rather than thrown; a null return means the movement may be
                // corrected.
                return ex;
            }
        }

        /// <summary>
        /// Runs the load procedure and copies only the first row of the first table into the
        /// properties, returning false when that table is empty. Nullable columns are mapped to
        /// Int32.MinValue, DateTime.MinValue or an empty string; the rest go straight through
        /// Convert, so a null in them ends in an exception.
        /// </summary>
        private Boolean _Carregar_Movimento( String sBamo_Pkey )
        {
            Stored_Procedure cmdGerenciador = new Stored_Procedure( "sp_Negocios_Correcao_Conta_Carregar" );
            cmdGerenciador.Adicionar_Parametro( "@bamo_pkey", SqlDbType.Char, sBamo_Pkey, false );
            myConexao.Carregar_Stored_Procedure( cmdGerenciador );

            if ( cmdGerenciador.Retorno_DataSet.Tables[0].Rows.Count == 0 )
            {
                return false;
            }

            DataRow drRow = cmdGerenciador.Retorno_DataSet.Tables[0].Rows[0];

            // Trimmed so the key reused by Corrigir and sent in the audit event carries no
            // surrounding spaces.
            Movimento_ID = drRow["bamo_pkey"].ToString().Trim();
            Documento = drRow["bamo_docu_numb"].ToString();
            Historico = drRow["bamo_hist"].ToString();
            Valor = Convert.ToDecimal( drRow["bamo_valu"] );
            Compensado = Convert.ToBoolean( drRow["Compensado"] );
            Data_Referencia = Convert.ToDateTime( drRow["bamo_data_refe"] );
            Ligado_Titulo = Convert.ToBoolean( drRow["Ligado_Titulo"] );
            Cheques = Convert.ToInt32( drRow["Cheques"] );
            Eh_Estorno = Convert.ToBoolean( drRow["Eh_Estorno"] );
            Tem_Estorno = Convert.ToBoolean( drRow["Tem_Estorno"] );
            Importacao_ID = drRow["bamo_bamoi_id"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32( drRow["bamo_bamoi_id"] );
            Chave_Transferencia = drRow["bamo_chave_transf"] == DBNull.Value ? String.Empty : drRow["bamo_chave_transf"].ToString();
            Conta_Origem_ID = Convert.ToInt32( drRow["bacc_id"] );
            Conta_Origem_Pkey = drRow["bacc_pkey"].ToString();
            Conta_Origem_Descricao = drRow["Conta_Descricao"].ToString();
            Conta_Origem_Bloqueio = drRow["bacc_data_conciliacao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime( drRow["bacc_data_conciliacao"] );
            Conta_Origem_Credito = Convert.ToBoolean( drRow["Conta_Credito"] );
            Outra_Perna_Conta_ID = drRow["Outra_Perna_bacc_id"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32( drRow["Outra_Perna_bacc_id"] );
            Outra_Perna_Conta_Descricao = drRow["Outra_Perna_Conta_Descricao"] == DBNull.Value ? String.Empty : drRow["Outra_Perna_Conta_Descricao"].ToString();

            return true;
        }

        /// <summary>Confere a conta escolhida na tela sem gravar nada. A regra é a mesma da gravação.</summary>
        public Exception Validar( Int32 iConta_Destino_ID )
        {
            try
            {
                // The loaded destination account is thrown away here; only the returned exception
                // matters to the screen.
                clsConta_Bancaria objDestino;

                return _Validar( iConta_Destino_ID, out objDestino );
            }
            catch ( Exception ex )
            {
                return ex;
            }
        }

        /// <summary>
        /// Grava a conta errada de volta para a certa com o evento de trilha
        /// de auditoria, numa transação só: ou a conta muda e a trilha fica,
        /// ou nada muda.
        ///
        /// O movimento é relido dentro das validações para que a conta de
        /// origem que vai pela procedure seja exatamente a gravada no banco,
        /// e não o que estiver na tela.
        /// </summary>
        public Exception Corrigir( Int32 iConta_Destino_ID, String sFonte )
        {
            try
            {
                // Guards against running the correction twice on the same instance.
                if ( Corrigido )
                {
                    return new MensagemInformativa_Exception( "A conta deste movimento já foi corrigida." );
                }

                // Only a prior Carregar that found the movement fills Movimento_ID.
                if ( String.IsNullOrWhiteSpace( Movimento_ID ) )
                {
                    return new MensagemInformativa_Exception( "Não existe movimento carregado para corrigir." );
                }

                // Origin account as seen before the transaction; the reread below overwrites
                // Conta_Origem_ID, so this copy is what it is compared against.
                Int32 iConta_Origem_ID = Conta_Origem_ID;
                // Lets the catch roll back only when Transacao_Begin succeeded and the commit has
                // not yet happened.
                Boolean bTransacaoAberta = false;

                try
                {
                    myConexao.Transacao_Begin();
                    bTransacaoAberta = true;

                    // Rereading inside the transaction refreshes every property, so the checks,
                    // the audit event and the procedure use the values stored in the database.
                    if ( !_Carregar_Movimento( Movimento_ID ) )
                    {
                        throw new MensagemInformativa_Exception( "O movimento escolhido não foi localizado. Pode ter sido excluído por outro usuário. Atualize o extrato." );
                    }

                    // For example, the screen loaded the movement in account 5 and another user
                    // moved it to 7 meanwhile: 7 differs from 5, so nothing is written.
                    if ( Conta_Origem_ID != iConta_Origem_ID )
                    {
                        throw new MensagemInformativa_Exception( "O movimento mudou de conta depois da confirmação. Outro usuário pode ter mexido nele. Nada foi gravado. Atualize o extrato e tente de novo." );
                    }

                    // Same rules as Validar, now on the reread values; objDestino is only used
                    // when no exception comes back.
                    Exception exValidacao = _Validar( iConta_Destino_ID, out clsConta_Bancaria objDestino );
                    if ( exValidacao != null )
                    {
                        throw exValidacao;
                    }

                    // Falls back to the account id as text when the description cannot be read.
                    String sConta_Destino_Descricao = _Descricao_Conta( objDestino.ID );

                    // Date goes with time and the amount with the N2 format; both follow the
                    // current culture, and the transfer key is empty when the movement is not a
                    // transfer.
                    List<KeyValuePair<String, String>> lstValoresRegistro = new List<KeyValuePair<String, String>>()
                    {
                        new KeyValuePair<String, String>( "Conta_Origem", Conta_Origem_Descricao ),
                        new KeyValuePair<String, String>( "Conta_Destino", sConta_Destino_Descricao ),
                        new KeyValuePair<String, String>( "Data_Extrato", Data_Referencia.ToString( "dd/MM/yyyy HH:mm:ss" ) ),
                        new KeyValuePair<String, String>( "Valor", Valor.ToString( "N2" ) ),
                        new KeyValuePair<String, String>( "Compensado", Compensado ? "Sim" : "Não" ),
                        new KeyValuePair<String, String>( "Historico", Historico ),
                        new KeyValuePair<String, String>( "Ligado_Titulo", Ligado_Titulo ? "Sim" : "Não" ),
                        new KeyValuePair<String, String>( "Cheques", Cheques.ToString() ),
                        new KeyValuePair<String, String>( "Transferencia", Chave_Transferencia )
                    };

                    // The event is written on the same connection inside the open transaction, so
                    // a later failure rolls it back together with the account change.
                    Seguranca.Registrar_Evento( myConexao,
                                                eEventos.Financeiro_Movimento_Bancario_Conta_Corrigida,
                                                sFonte,
                                                Documento,
                                                Movimento_ID,
                                                "Conta corrigida de " + Conta_Origem_Descricao + " para " + sConta_Destino_Descricao,
                                                null,
                                                lstValoresRegistro.ToArray() );

                    // The origin key comes from the reread row, never from the screen.
                    Stored_Procedure cmdGerenciador = new Stored_Procedure( "sp_Negocios_Correcao_Conta_Alterar" );
                    cmdGerenciador.Adicionar_Parametro( "@bamo_pkey", SqlDbType.Char, Movimento_ID, false );
                    cmdGerenciador.Adicionar_Parametro( "@bacc_pkey_origem", SqlDbType.Char, Conta_Origem_Pkey, false );
                    cmdGerenciador.Adicionar_Parametro( "@bacc_pkey_destino", SqlDbType.Char, objDestino.Pkey, false );
                    myConexao.Executar_Stored_Procedure( cmdGerenciador );

                    /* Recalcula o saldo das duas contas sempre na mesma ordem,
                       a de menor id primeiro. */
                    clsConta_Bancaria objOrigem = new clsConta_Bancaria( mySessao, myConexao );
                    // The origin object only needs its key to recalculate; it is not loaded.
                    objOrigem.Pkey = Conta_Origem_Pkey;

                    // Only the date part is passed, dropping the time of the movement.
                    DateTime dtRefrescar = Data_Referencia.Date;

                    // For example origin 3 and destination 8 recalculate 3 then 8, and origin 9
                    // with destination 4 recalculate 4 then 9; equal ids cannot reach here because
                    // _Validar refuses them.
                    if ( Conta_Origem_ID < objDestino.ID )
                    {
                        objOrigem.Recalcular_Saldo( dtRefrescar );
                        objDestino.Recalcular_Saldo( dtRefrescar );
                    }
                    else
                    {
                        objDestino.Recalcular_Saldo( dtRefrescar );
                        objOrigem.Recalcular_Saldo( dtRefrescar );
                    }

                    myConexao.Transacao_Commit( false );
                    bTransacaoAberta = false;
                }
                catch
                {
                    // If Transacao_Begin itself failed there is nothing to roll back.
                    if ( bTransacaoAberta )
                    {
                        myConexao.Transacao_Rollback();
                    }
                    // Rethrown to the outer catch, which turns it into the return value.
                    throw;
                }

                // Marked only after the commit succeeded.
                Corrigido = true;

                return null;
            }
            catch ( Exception ex )
            {
                return ex;
            }
        }

        /// <summary>
        /// Rules that depend only on the loaded movement, checked in order with the first failure
        /// returned; both Carregar and _Validar call it.
        /// </summary>
        private Exception _Validar_Movimento()
        {
            if ( Conta_Origem_Credito )
            {
                return new MensagemInformativa_Exception( "Movimento de conta de crédito de cliente ou fornecedor não tem a conta corrigida pelo extrato." );
            }

            if ( Eh_Estorno )
            {
                return new MensagemInformativa_Exception( "Este movimento é o estorno de outro. A conta dele acompanha a do movimento estornado e não é corrigida sozinha." );
            }

            if ( Tem_Estorno )
            {
                return new MensagemInformativa_Exception( "Este movimento tem um estorno ligado a ele. Corrigir só a conta dele deixaria o estorno na conta antiga. Para resolver, desfaça o estorno antes." );
            }

            // Int32.MinValue is the no-import sentinel set during loading.
            if ( Importacao_ID != Int32.MinValue )
            {
                return new MensagemInformativa_Exception( "Este movimento veio da Importação de Extrato e pertence ao extrato importado da conta atual. Para lançá-lo em outra conta, desfaça a importação dele e importe de novo." );
            }

            return null;
        }

        /// <summary>
        /// Confere a conta escolhida: existente, corrente e ativa, compatível
        /// com os cheques do movimento, com a data do movimento dentro do
        /// período financeiro e fora do bloqueio das duas contas.
        /// </summary>
        private Exception _Validar( Int32 iConta_Destino_ID, out clsConta_Bancaria objDestino )
        {
            // Every early return leaves objDestino null.
            objDestino = null;

            // The connection must already be open; this method does not open it.
            if ( myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open )
            {
                return new MensagemInformativa_Exception( "Não há conexão aberta para corrigir a conta." );
            }

            if ( String.IsNullOrWhiteSpace( Movimento_ID ) )
            {
                return new MensagemInformativa_Exception( "Não existe movimento carregado para corrigir." );
            }

            Exception exValido = _Validar_Movimento();
            if ( exValido != null )
            {
                return exValido;
            }

            // Negative ids, including the Int32.MinValue sentinel, count as no account chosen;
            // zero passes on to the lookup.
            if ( iConta_Destino_ID < 0 )
            {
                return new MensagemInformativa_Exception( "Informe a conta certa do movimento." );
            }

            if ( iConta_Destino_ID == Conta_Origem_ID )
            {
                return new MensagemInformativa_Exception( "A conta escolhida é a mesma em que o movimento já está. Escolha a conta certa." );
            }

            // Only transfers have a known other leg; moving onto that account would put both legs
            // in one account.
            if ( Eh_Transferencia && iConta_Destino_ID == Outra_Perna_Conta_ID )
            {
                return new MensagemInformativa_Exception( "Este movimento é uma perna de transferência, e a outra perna está na conta " + Outra_Perna_Conta_Descricao + ". Com as duas pernas na mesma conta a transferência se anularia. Para desfazer a transferência, use o Excluir." );
            }

            // The destination is looked up by id through the account class, on the same
            // connection.
            objDestino = new clsConta_Bancaria( mySessao, myConexao );
            objDestino.ID = iConta_Destino_ID;

            if ( !objDestino.Carregar() )
            {
                return new MensagemInformativa_Exception( "A conta escolhida não foi localizada." );
            }

            // An account tied to a client or supplier is a credit account, which this correction
            // never targets.
            if ( objDestino.Cliente != null || objDestino.Fornecedor != null )
            {
                return new MensagemInformativa_Exception( "A conta escolhida é conta de crédito de cliente ou fornecedor. Escolha uma conta corrente." );
            }

            // DateTime.MinValue stands for an account that is not closed.
            if ( objDestino.Data_Encerramento != DateTime.MinValue )
            {
                return new MensagemInformativa_Exception( String.Format( "A conta escolhida está encerrada desde {0:dd/MM/yyyy}. Escolha uma conta ativa.", objDestino.Data_Encerramento ) );
            }

            if ( Cheques > 0 && objDestino.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.NaoPermiteChequeTalao )
            {
                return new MensagemInformativa_Exception( String.Format( "O movimento tem {0} cheque(s), e a conta escolhida não aceita movimento com cheque.", Cheques ) );
            }

            if ( Cheques == 0 && objDestino.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.ApenasCheque )
            {
                return new MensagemInformativa_Exception( "A conta escolhida aceita apenas movimentos com cheque, e este movimento não tem cheque." );
            }

            // Time is dropped so that every date comparison below works on whole days.
            DateTime dtRef = Data_Referencia.Date;

            // The financial period is loaded by its fixed id; when it is not registered,
            // _Texto_Periodo explains that in the message.
            clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido( mySessao, myConexao );
            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();

            if ( !objPeriodo.Eh_Data_Permitida( dtRef ) )
            {
                return new MensagemInformativa_Exception( String.Format( "O movimento é de {0:dd/MM/yyyy}, fora do período financeiro permitido. {1}", dtRef, _Texto_Periodo( objPeriodo ) ) );
            }

            // The lock date itself is blocked too: a movement of 15/03 is refused when the origin
            // is locked until 15/03 and allowed when locked until 14/03.
            if ( dtRef <= Conta_Origem_Bloqueio.Date )
            {
                return new MensagemInformativa_Exception( String.Format( "O movimento é de {0:dd/MM/yyyy}, e a conta atual ({1}) está bloqueada até {2:dd/MM/yyyy}. Para resolver, peça para alterar o bloqueio da conta.", dtRef, Conta_Origem_Descricao, Conta_Origem_Bloqueio ) );
            }

            // For the destination the rule is left to Eh_Data_Permitida_Conciliacao of the account
            // class.
            if ( !objDestino.Eh_Data_Permitida_Conciliacao( dtRef ) )
            {
                return new MensagemInformativa_Exception( String.Format( "O movimento é de {0:dd/MM/yyyy}, e a conta escolhida está bloqueada até {1:dd/MM/yyyy}. Para resolver, peça para alterar o bloqueio da conta.", dtRef, objDestino.Data_Conciliacao ) );
            }

            return null;
        }

        /// <summary>
        /// Reads the account description through the lock load procedure; when no row is found the
        /// id itself is returned as text, so the audit event always has something to show.
        /// </summary>
        private String _Descricao_Conta( Int32 iConta_ID )
        {
            Stored_Procedure cmdGerenciador = new Stored_Procedure( "sp_Negocios_Bloqueio_Conta_Carregar" );
            cmdGerenciador.Adicionar_Parametro( "@bacc_id", SqlDbType.Int, iConta_ID, false );
            myConexao.Carregar_Stored_Procedure( cmdGerenciador );

            if ( cmdGerenciador.Retorno_DataSet.Tables[0].Rows.Count == 0 )
            {
                return iConta_ID.ToString();
            }

            return cmdGerenciador.Retorno_DataSet.Tables[0].Rows[0]["Conta_Descricao"].ToString();
        }

        /// <summary>
        /// Builds the second sentence of the period error: either how to register the period or the
        /// allowed date range.
        /// </summary>
        private static String _Texto_Periodo( clsPeriodo_Permitido objPeriodo )
        {
            if ( !objPeriodo.Carregado )
            {
                return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";
            }

            return String.Format( "O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objPeriodo.Data_Inicial, objPeriodo.Data_Final );
        }

        #endregion
    }
}
