/*
 * Splits an amount across the installments of a payment condition, deletes a batch of payable or
 * receivable titles after checking why each might be blocked, and loads the titles linked to a
 * title by renegotiation. Condicao_Pagamento loads the condition once, turns its installment
 * percentages into Condicao_Pagamento_Parcela objects with due dates and values, and can
 * redistribute a new total or apply one payment type to every installment. Exclusao_Titulo must
 * first be loaded with Carregar, which sorts titles into free and blocked. Excluir then deletes
 * the free ones in one transaction, re-reading each title there first. Titulo_Renegociacao reads a
 * single stored procedure and splits its rows into origins and destinations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BriveVan.Objetos;
using BriveVan.Global;

using CALTARIX;


namespace BriveVan.Negocios.Financeiro
{
    /// <summary>
    /// Holds a loaded payment condition and the installments produced from it; the constructor must
    /// load the condition before any split can be calculated.
    /// </summary>
    public class Condicao_Pagamento
    {
        /// <summary>
        /// Loaded in the constructor; Carregar_Parcelas_por_Saldo reads its Parcelas_Saldo and
        /// Desvio.
        /// </summary>
        private clsCondicao_Pagamento myCondicao;


        /// <summary>
        /// Stays null until Carregar_Parcelas_por_Saldo builds it, so Total_Desdobrado and
        /// Atualizar_Desdobramento need that call first.
        /// </summary>
        public List<Condicao_Pagamento_Parcela> Parcelas
        {
            get;
            set;
        }

        /// <summary>
        /// Last amount passed to Carregar_Parcelas_por_Saldo or Atualizar_Desdobramento; only those
        /// methods set it.
        /// </summary>
        public decimal Total_a_Desdobrar { get; private set; }
        /// <summary>
        /// Summed on every read from the current installment values, so manual edits to Col_Valor
        /// show up at once.
        /// </summary>
        public decimal Total_Desdobrado { get => Parcelas.Sum( p => p.Col_Valor); }

        /// <summary>
        /// Example: with 100.00 to split and installments of 33.33 and 50.00, 16.67 is still
        /// pending; a negative value means the installments exceed the total.
        /// </summary>
        public decimal Total_Pendente_Desdobramento { get => Total_a_Desdobrar - Total_Desdobrado; }

        /// <summary>
        /// Opens its own connection, loads the condition whose ID matches the given object, and
        /// closes the connection in finally; errors are rethrown to the caller.
        /// </summary>
        public Condicao_Pagamento( clsCondicao_Pagamento condicao )
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient( GlobalUtil.Logon.String_Conexao );

                myCondicao = new clsCondicao_Pagamento( GlobalUtil.Sessao.Sessao_Atual, objConexao );

                myCondicao.ID = condicao.ID;
                // If no condition is found, no exception is raised and myCondicao keeps only the
                // ID.
                if ( myCondicao.Carregar() )
                {
                    List<clsCondicao_Pagamento_Parcela> lstParcelas_Saldo = myCondicao.Parcelas_Saldo;
                }
            }
            catch ( Exception e )
            {
                throw;
            }
            finally
            {
                // Closes only when the connection reached the Open state, so a failure while
                // creating it does not cause a second error here.
                if ( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Uses the database server's date as the base for due dates rather than the local clock,
        /// then delegates to the overload.
        /// </summary>
        public void Carregar_Parcelas_por_Saldo( decimal dValor)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient( GlobalUtil.Logon.String_Conexao );
            DateTime dtDataServidor = objConexao.Pegar_Data_Servidor();
            objConexao.Fechar();
            Carregar_Parcelas_por_Saldo( dtDataServidor, dValor );
        }
        /// <summary>
        /// Rebuilds Parcelas from scratch. Each installment's due date is dataBase plus its day
        /// count. Every installment except the last gets its percentage of the total, rounded to
        /// cents. The last gets whatever is left, so the values always add up exactly to dValor.
        /// </summary>
        public void Carregar_Parcelas_por_Saldo(DateTime dataBase, decimal dValor )
        {
            Total_a_Desdobrar = dValor;
            decimal dSaldo = Total_a_Desdobrar;

            int i = 1;
            // The position counter i is compared with this count to find the last installment,
            // which takes the remainder instead of its own percentage.
            int iCount = myCondicao.Parcelas_Saldo.Count();

            Parcelas = new List<Condicao_Pagamento_Parcela>();

            foreach ( clsCondicao_Pagamento_Parcela p in myCondicao.Parcelas_Saldo )
            {
                Condicao_Pagamento_Parcela cp = new Condicao_Pagamento_Parcela(dataBase);

                cp.Calcular_Vencimento( p.Dias, myCondicao.Desvio ); 

                
                decimal dValorParcela;
                if ( i < iCount )
                {
                    // Example: 100.00 at 33.33% gives 33.33 for each of the first two
                    // installments; a midpoint such as 10.005 rounds away from zero to 10.01.
                    dValorParcela = Math.Round( Total_a_Desdobrar * Convert.ToDecimal( p.Percentual ) / 100, 2, MidpointRounding.AwayFromZero  );
                    dSaldo -= dValorParcela;
                }
                else
                {
                    // Continuing the example, 100.00 − 33.33 − 33.33 leaves 33.34 for the last
                    // installment, absorbing the rounding difference.
                    dValorParcela = dSaldo;
                }

                cp.Col_Valor = dValorParcela;
                cp.Col_Percentual = p.Percentual;


                Parcelas.Add( cp );
                i++;
            }
        }

        /// <summary>
        /// Recomputes values for the existing installments from their stored Col_Percentual, using
        /// the same remainder rule, without touching due dates or payment types. Example: changing
        /// the total to 200.00 with three 33.33% installments gives 66.66, 66.66 and 66.68.
        /// </summary>
        public void Atualizar_Desdobramento( decimal dValor )
        {
            Total_a_Desdobrar = dValor;
            decimal dSaldo = Total_a_Desdobrar;

            int i = 1;
            int iCount = Parcelas.Count();

            foreach ( Condicao_Pagamento_Parcela p in Parcelas )
            {
                decimal dValorParcela;
                if ( i < iCount )
                {
                    dValorParcela = Math.Round( Total_a_Desdobrar * Convert.ToDecimal( p.Col_Percentual ) / 100, 2, MidpointRounding.AwayFromZero );
                    dSaldo -= dValorParcela;
                }
                else
                {
                    dValorParcela = dSaldo;
                }

                p.Col_Valor = dValorParcela;
                i++;
            }

        }

        /// <summary>
        /// Loads the payment type once and applies the same loaded object to every installment.
        /// Failures are returned, not thrown, and null means success; a type that is not found also
        /// returns null and leaves the installments unchanged.
        /// </summary>
        public Exception Atualizar_Tipo_Pagamento( clsTipo_Pagamento tipo )
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient( GlobalUtil.Logon.String_Conexao );

                clsTipo_Pagamento clsTipo = new clsTipo_Pagamento( GlobalUtil.Sessao.Sessao_Atual, objConexao );
                clsTipo.ID = tipo.ID;

                // Each installment receives the same clsTipo_Pagamento instance, not a copy.
                if ( clsTipo.Carregar() )
                {
                    foreach ( Condicao_Pagamento_Parcela p in Parcelas )
                    {
                        p.Aplicar_Tipo_Pagamento( clsTipo );
                    }
                }
                // Detaches the connection from the shared object so the installments do not keep a
                // connection that finally closes.
                clsTipo.Conexao = null;
                return null;
            }
            catch ( Exception e )
            {
                return e;
            }
            finally
            {
                if ( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                    objConexao.Fechar();
            }
        }


    }

    /// <summary>
    /// One installment: due date, day count from a base date, value, percentage and an optional
    /// payment type. Setting either the due date or the day count recalculates the other.
    /// </summary>
    public class Condicao_Pagamento_Parcela
    {
        /// <summary>
        /// DateTime.MinValue, int.MinValue and decimal.MinValue mark values that were never set.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue;
        public DateTime Col_Vencimento
        {
            get => myVencimento;
            set
            {
                myVencimento = value;
                // TimeSpan.Days drops the fractional day. Example: a base of 14:00 on day 1 and a
                // due date of midnight on day 31 gives 29 days 10 hours, so Col_Dias becomes 29.
                TimeSpan oData = myVencimento - myData_Base;
                myDias = oData.Days;
            }
        }

        private int myDias = int.MinValue;
        public int Col_Dias
        {
            get => myDias;
            set
            {
                myDias = value;
                // Always recalculates with Proximo_Dia_Util, so the due date becomes the base date
                // plus the given days.
                Calcular_Vencimento( myDias, clsCondicao_Pagamento.eDesvio.Proximo_Dia_Util );
            }
        }
        /// <summary>
        /// Written by Condicao_Pagamento's split and update methods or by the caller;
        /// decimal.MinValue until then.
        /// </summary>
        public decimal Col_Valor { get; set; } = decimal.MinValue;
        public decimal Col_Percentual { get; set; } = decimal.MinValue;


        private DateTime myData_Base;

        public clsTipo_Pagamento Tipo_Pagamento { get; private set; }

        public string Col_Tipo_Pagamento_ID
        {
            get
            {
                return Tipo_Pagamento == null ? string.Empty : Tipo_Pagamento.ID;
            }
            // The exception returned by Aplicar_Tipo_Pagamento is discarded here. A lookup that
            // fails in its catch block leaves Tipo_Pagamento null, so the ID then reads as empty.
            set
            {

                Aplicar_Tipo_Pagamento( value );
            }
        }
        public string Col_Tipo_Pagamento_Codigo
        {
            get
            {
                return Tipo_Pagamento == null ? string.Empty : Tipo_Pagamento.ID;
            }
        }
        public string Col_Tipo_Pagamento_Nome
        {
            get
            {
                return Tipo_Pagamento == null ? string.Empty : Tipo_Pagamento.Nome;
            }
        }
        public string Col_Tipo_Pagamento_Nome_Com_Codigo
        {
            get
            {
                // Example: ID "01" and name "Boleto" give "01 - Boleto"; an empty string when no
                // type is set.
                return Tipo_Pagamento == null ? string.Empty : Tipo_Pagamento.ID + " - " + Tipo_Pagamento.Nome;
            }
        }



        /// <summary>
        /// Uses the local machine's current date and time as the base date, time of day included,
        /// which affects the day count calculated in Col_Vencimento.
        /// </summary>
        public Condicao_Pagamento_Parcela()
        {
            myData_Base = DateTime.Now;
        }

        /// <summary>
        /// Base date for due date and day calculations; Condicao_Pagamento passes the server date
        /// or the caller's date.
        /// </summary>
        public Condicao_Pagamento_Parcela( DateTime dataBase )
        {
            myData_Base = dataBase;
        }


        /// <summary>
        /// Only the Proximo_Dia_Util deviation changes anything. It sets the due date to base plus
        /// dias and recomputes the day count. Any other deviation leaves both values as they were.
        /// </summary>
        public void Calcular_Vencimento( int dias, clsCondicao_Pagamento.eDesvio desvio )
        {
            if ( desvio == clsCondicao_Pagamento.eDesvio.Proximo_Dia_Util )
            {
                myVencimento = myData_Base.AddDays( dias );
                TimeSpan oData = myVencimento - myData_Base;
                myDias = oData.Days;
            }
        }

        /// <summary>
        /// Opens a separate connection for each call and loads the type by ID. A type that is not
        /// found ends as null. Errors are returned after clearing Tipo_Pagamento, and the
        /// connection is closed in finally.
        /// </summary>
        public Exception Aplicar_Tipo_Pagamento( string sID )
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient( GlobalUtil.Logon.String_Conexao );

                Tipo_Pagamento = new clsTipo_Pagamento( GlobalUtil.Sessao.Sessao_Atual, objConexao );
                Tipo_Pagamento.ID = sID;

                if ( !Tipo_Pagamento.Carregar() )
                {
                    Tipo_Pagamento = null;
                }
                Tipo_Pagamento.Conexao = null;
            
                return null;
            }
            catch ( Exception e )
            {
                Tipo_Pagamento = null;
                return e;
            }
            finally
            {
                if ( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Keeps the given object only if it reports Carregado. It detaches its connection so the
        /// installment holds no live connection; the object may be shared with other installments.
        /// </summary>
        public void Aplicar_Tipo_Pagamento( clsTipo_Pagamento objTipo_Pagto )
        {
            Tipo_Pagamento = objTipo_Pagto;
            if ( !objTipo_Pagto.Carregado )
                Tipo_Pagamento = null;

            if ( Tipo_Pagamento != null )
                Tipo_Pagamento.Conexao = null;
        }
    }
    /// <summary>
    /// Two-step deletion of titles. Carregar loads the chosen keys and records a blocking reason
    /// for each title; Excluir deletes only the titles without one. Natureza, set by Carregar,
    /// selects the receivable or payable procedures and messages.
    /// </summary>
    public class Exclusao_Titulo : ClasseBaseConexao
    {
        public eNatureza_Titulo Natureza { get; private set; } = eNatureza_Titulo.Pagar;

        public List<Titulo> Titulos { get; private set; } = new List<Titulo>();

        public int Excluidos { get; private set; } = 0;

        /// <summary>
        /// Both lists are rebuilt on every read, so changes to Titulos show up immediately.
        /// </summary>
        public List<Titulo> Liberados { get => Titulos.Where( x => x.Liberado ).ToList(); }

        public List<Titulo> Barrados { get => Titulos.Where( x => !x.Liberado ).ToList(); }

        /// <summary>
        /// Snapshot of one title row. Setters are internal, so only this assembly fills it, and the
        /// counters feed _Motivo_Bloqueio.
        /// </summary>
        public class Titulo
        {
            public string Titulo_Pkey { get; internal set; } = string.Empty;

            public int Titulo_ID { get; internal set; } = 0;

            public string Documento { get; internal set; } = string.Empty;

            public string Parcela { get; internal set; } = string.Empty;

            public string Filial { get; internal set; } = string.Empty;

            public string Participante_Codigo { get; internal set; } = string.Empty;

            public string Participante_Nome { get; internal set; } = string.Empty;

            public string Descricao { get; internal set; } = string.Empty;

            public string Plano_Contas { get; internal set; } = string.Empty;

            public DateTime Data_Emissao { get; internal set; } = DateTime.MinValue;

            public DateTime Data_Vencimento { get; internal set; } = DateTime.MinValue;

            public decimal Valor_Emissao { get; internal set; } = 0;

            public decimal Valor_Liquido { get; internal set; } = 0;

            public int Cheques_Vinculados { get; internal set; } = 0;

            public string Motivo_Bloqueio { get; internal set; } = string.Empty;

            /// <summary>
            /// Free for deletion only when _Motivo_Bloqueio left no reason.
            /// </summary>
            public bool Liberado { get => string.IsNullOrWhiteSpace( Motivo_Bloqueio ); }

            /// <summary>
            /// Shows the note number only for payable titles that have a note. A receivable with a
            /// note is blocked instead.
            /// </summary>
            public string Nota_Terceiros { get => Com_Nota && Natureza_Pagar ? Nota_Numero : string.Empty; }

            internal bool Natureza_Pagar { get; set; } = false;

            internal int Outros_Movimentos { get; set; } = 0;

            internal int Renegociado_Original { get; set; } = 0;

            internal int Renegociado_Agrupado { get; set; } = 0;

            internal bool Com_Nota { get; set; } = false;

            internal string Nota_Numero { get; set; } = string.Empty;

            internal int Em_Bordero { get; set; } = 0;

            internal int Em_Sispag { get; set; } = 0;

            internal int Em_OP { get; set; } = 0;

            internal bool Com_Boleto { get; set; } = false;

            internal int Em_CNAB { get; set; } = 0;

            internal int Com_Taxa { get; set; } = 0;

            internal int Em_Serasa { get; set; } = 0;

            internal int Outros_Vinculos { get; set; } = 0;
        }

        public Exclusao_Titulo( clsSessao objSessao ) : base( objSessao )
        {
        }

        public Exclusao_Titulo( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao )
        {
        }

        public Exclusao_Titulo( clsSessao objSessao, ConexaoSqlClient objConexao ) : base( objSessao, objConexao )
        {
        }

        /// <summary>
        /// Needs an already open connection; no connection is opened here. Resets the previous
        /// load. It returns an informative exception, rather than throwing, when there is no
        /// connection or no key is found, and any other error is returned as well.
        /// </summary>
        public Exception Carregar( List<string> listChaves, eNatureza_Titulo Natureza )
        {
            try
            {
                if ( myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open )
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception( "Não há conexão aberta para carregar os títulos." );

                this.Natureza = Natureza;
                Titulos = new List<Titulo>();
                Excluidos = 0;

                clsPeriodo_Permitido objPeriodo = _Carregar_Periodo();

                // Distinct drops repeated keys. Keys with no row in the database are skipped
                // silently, so Titulos can be shorter than the list given.
                foreach ( string sTitulo_Pkey in listChaves.Distinct() )
                {
                    Titulo objTitulo = _Carregar_Titulo( sTitulo_Pkey );
                    if ( objTitulo == null )
                        continue;

                    objTitulo.Motivo_Bloqueio = _Motivo_Bloqueio( objTitulo, objPeriodo );
                    Titulos.Add( objTitulo );
                }

                // Reached only when every key was missing, for example after another user already
                // deleted the titles.
                if ( Titulos.Count == 0 )
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception( "Os títulos marcados não foram localizados. Podem ter sido excluídos por outro usuário." );

                return null;
            }
            catch ( Exception e )
            {
                return e;
            }
        }

        /// <summary>
        /// Deletes every free title in one transaction: all of them or none. Titles reported as
        /// free are re-read and re-checked inside the transaction, and any change aborts the whole
        /// batch. Errors, including the informative messages, are returned rather than thrown.
        /// </summary>
        public Exception Excluir( string sFonte )
        {
            try
            {
                // Takes a snapshot, because Titulos is changed at the end while this list is still
                // in use.
                List<Titulo> lstLiberados = Liberados;
                if ( lstLiberados.Count == 0 )
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception( "Nenhum dos títulos marcados pode ser excluído." );

                // More than one title counts as a batch, and the audit event records it as such.
                bool bEmLote = lstLiberados.Count > 1;

                bool bTransacaoAberta = false;
                try
                {
                    myConexao.Transacao_Begin();
                    bTransacaoAberta = true;

                    // The permitted period is reloaded inside the transaction, so a change made
                    // since Carregar also applies.
                    clsPeriodo_Permitido objPeriodo = _Carregar_Periodo();

                    foreach ( Titulo oPre in lstLiberados )
                    {
                        // Recarrega com o que tem no banco agora, dentro da transacao
                        Titulo oTitulo = _Carregar_Titulo( oPre.Titulo_Pkey );
                        if ( oTitulo == null )
                            throw new CALTARIX.Exceptions.MensagemInformativa_Exception( "O título " + oPre.Documento + " não foi localizado. Pode ter sido excluído por outro usuário. Nenhum título foi excluído." );

                        // The title is checked again with current data; any reason now found
                        // cancels the whole batch through the catch below.
                        string sMotivo = _Motivo_Bloqueio( oTitulo, objPeriodo );
                        if ( !string.IsNullOrWhiteSpace( sMotivo ) )
                            throw new CALTARIX.Exceptions.MensagemInformativa_Exception( sMotivo + " O título mudou depois da conferência, por isso nenhum título foi excluído." );

                        // The event is written on the same connection while the transaction is
                        // open, before the deletion procedure runs. The payable or receivable
                        // event and the Cliente or Fornecedor label follow Natureza.
                        GlobalUtil.Seguranca.Registrar_Evento(
                            myConexao,
                            Natureza == eNatureza_Titulo.Receber
                                ? Objetos.Eventos.eEventos.Financeiro_Titulo_Receber_Excluido
                                : Objetos.Eventos.eEventos.Financeiro_Titulo_Pagar_Excluido,
                            sFonte,
                            oTitulo.Documento,
                            oTitulo.Titulo_Pkey,
                            "Título " + oTitulo.Documento + " excluído",
                            null,
                            new KeyValuePair<string, string>( "Titulo_ID", oTitulo.Titulo_ID.ToString() ),
                            new KeyValuePair<string, string>( "Documento", oTitulo.Documento ),
                            new KeyValuePair<string, string>( "Parcela", oTitulo.Parcela ),
                            new KeyValuePair<string, string>( "Filial", oTitulo.Filial ),
                            new KeyValuePair<string, string>( Natureza == eNatureza_Titulo.Receber ? "Cliente" : "Fornecedor", oTitulo.Participante_Codigo + " - " + oTitulo.Participante_Nome ),
                            new KeyValuePair<string, string>( "Descricao", oTitulo.Descricao ),
                            new KeyValuePair<string, string>( "Plano_Contas", oTitulo.Plano_Contas ),
                            new KeyValuePair<string, string>( "Emissao", oTitulo.Data_Emissao.ToString( "dd/MM/yyyy" ) ),
                            new KeyValuePair<string, string>( "Vencimento", oTitulo.Data_Vencimento.ToString( "dd/MM/yyyy" ) ),
                            new KeyValuePair<string, string>( "Valor_Emissao", oTitulo.Valor_Emissao.ToString( "N2" ) ),
                            new KeyValuePair<string, string>( "Valor_Liquido", oTitulo.Valor_Liquido.ToString( "N2" ) ),
                            new KeyValuePair<string, string>( "Cheques_Desvinculados", oTitulo.Cheques_Vinculados.ToString() ),
                            new KeyValuePair<string, string>( "Nota_Terceiros", string.IsNullOrWhiteSpace( oTitulo.Nota_Terceiros ) ? "Não" : oTitulo.Nota_Terceiros + " (continua cadastrada)" ),
                            new KeyValuePair<string, string>( "Exclusao_Em_Lote", bEmLote ? string.Format( "Sim ({0} títulos)", lstLiberados.Count ) : "Não" ) );

                        // The procedure name and key parameter depend on Natureza, as in
                        // _Carregar_Titulo.
                        Stored_Procedure objSp;
                        if ( Natureza == eNatureza_Titulo.Receber )
                        {
                            objSp = new Stored_Procedure( "sp_Negocios_Exclusao_Titulo_Receber_Excluir" );
                            objSp.Adicionar_Parametro( "@tore_pkey", SqlDbType.Char, oTitulo.Titulo_Pkey, false );
                        }
                        else
                        {
                            objSp = new Stored_Procedure( "sp_Negocios_Exclusao_Titulo_Pagar_Excluir" );
                            objSp.Adicionar_Parametro( "@topa_pkey", SqlDbType.Char, oTitulo.Titulo_Pkey, false );
                        }
                        myConexao.Executar_Stored_Procedure( objSp );
                    }

                    // Cleared after the commit, so an exception in the commit itself still
                    // triggers the rollback below.
                    myConexao.Transacao_Commit( false );
                    bTransacaoAberta = false;
                }
                catch
                {
                    // Rolls back only if Begin succeeded, then rethrows so the outer catch returns
                    // the exception.
                    if ( bTransacaoAberta )
                        myConexao.Transacao_Rollback();
                    throw;
                }

                // Reached only after a commit. Deleted titles leave Titulos, so only blocked
                // titles remain in Barrados.
                Excluidos = lstLiberados.Count;
                foreach ( Titulo oRemover in lstLiberados )
                    Titulos.Remove( oRemover );

                return null;
            }
            catch ( Exception e )
            {
                return e;
            }
        }

        /// <summary>
        /// Loads the FINANCEIRO permitted period. The result of Carregar is not checked here;
        /// _Motivo_Bloqueio reads Carregado to choose its message.
        /// </summary>
        private clsPeriodo_Permitido _Carregar_Periodo()
        {
            clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido( mySessao, myConexao );
            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();
            return objPeriodo;
        }

        /// <summary>
        /// Runs the load procedure that matches Natureza and maps its first row to a Titulo, or
        /// returns null when it returns no row.
        /// </summary>
        private Titulo _Carregar_Titulo( string sTitulo_Pkey )
        {
            Stored_Procedure objSp;
            if ( Natureza == eNatureza_Titulo.Receber )
            {
                objSp = new Stored_Procedure( "sp_Negocios_Exclusao_Titulo_Receber_Carregar" );
                objSp.Adicionar_Parametro( "@tore_pkey", SqlDbType.Char, sTitulo_Pkey, false );
            }
            else
            {
                objSp = new Stored_Procedure( "sp_Negocios_Exclusao_Titulo_Pagar_Carregar" );
                objSp.Adicionar_Parametro( "@topa_pkey", SqlDbType.Char, sTitulo_Pkey, false );
            }

            myConexao.Carregar_Stored_Procedure( objSp );
            if ( objSp.Retorno_DataSet.Tables[0].Rows.Count == 0 )
                return null;

            DataRow row = objSp.Retorno_DataSet.Tables[0].Rows[0];
            // Null dates become DateTime.MinValue and null amounts become 0. Counter and flag
            // columns go straight through Convert.ToInt32, so they must not be null.
            Titulo objTitulo = new Titulo
            {
                Titulo_Pkey = row["Titulo_Pkey"].ToString(),
                Titulo_ID = Convert.ToInt32( row["Titulo_ID"] ),
                Documento = row["Documento"].ToString(),
                Parcela = row["Parcela"].ToString(),
                Filial = row["Filial"].ToString(),
                Participante_Codigo = row["Participante_Codigo"].ToString(),
                Participante_Nome = row["Participante_Nome"].ToString(),
                Descricao = row["Descricao"].ToString(),
                Plano_Contas = row["Plano_Contas"].ToString(),
                Data_Emissao = row["Data_Emissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime( row["Data_Emissao"] ),
                Data_Vencimento = row["Data_Vencimento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime( row["Data_Vencimento"] ),
                Valor_Emissao = row["Valor_Emissao"] == DBNull.Value ? 0 : Convert.ToDecimal( row["Valor_Emissao"] ),
                Valor_Liquido = row["Valor_Liquido"] == DBNull.Value ? 0 : Convert.ToDecimal( row["Valor_Liquido"] ),
                Cheques_Vinculados = Convert.ToInt32( row["Cheques_Vinculados"] ),
                Outros_Movimentos = Convert.ToInt32( row["Outros_Movimentos"] ),
                Renegociado_Original = Convert.ToInt32( row["Renegociado_Original"] ),
                Renegociado_Agrupado = Convert.ToInt32( row["Renegociado_Agrupado"] ),
                Natureza_Pagar = Natureza == eNatureza_Titulo.Pagar,
                Com_Nota = Convert.ToInt32( row["Com_Nota"] ) == 1,
                Nota_Numero = row["Nota_Numero"].ToString(),
                Outros_Vinculos = Convert.ToInt32( row["Outros_Vinculos"] )
            };

            // Only receivables read the boleto, CNAB, fee and Serasa columns, and only payables
            // read the borderô, SISPAG and OP columns; the columns of the other kind stay 0 or
            // false.
            if ( Natureza == eNatureza_Titulo.Receber )
            {
                objTitulo.Com_Boleto = Convert.ToInt32( row["Com_Boleto"] ) == 1;
                objTitulo.Em_CNAB = Convert.ToInt32( row["Em_CNAB"] );
                objTitulo.Com_Taxa = Convert.ToInt32( row["Com_Taxa"] );
                objTitulo.Em_Serasa = Convert.ToInt32( row["Em_Serasa"] );
            }
            else
            {
                objTitulo.Em_Bordero = Convert.ToInt32( row["Em_Bordero"] );
                objTitulo.Em_Sispag = Convert.ToInt32( row["Em_Sispag"] );
                objTitulo.Em_OP = Convert.ToInt32( row["Em_OP"] );
            }

            return objTitulo;
        }

        /// <summary>
        /// Returns the first matching reason in a fixed order, or an empty string when the title is
        /// free. Movements and renegotiation are checked first, the permitted period last.
        /// </summary>
        private string _Motivo_Bloqueio( Titulo objTitulo, clsPeriodo_Permitido objPeriodo )
        {
            string sPrefixo = "O título " + objTitulo.Documento;
            string sZerar = "Para deixar de cobrar, zere a emissão e o líquido pelo Alterar do título.";

            if ( objTitulo.Outros_Movimentos > 0 )
                return string.Format( "{0} tem {1} movimento(s) além da emissão (pagamento, desconto, juros ou lançamento bancário). Exclua antes esses movimentos pela aba Movimentações Financeiras do título.", sPrefixo, objTitulo.Outros_Movimentos );

            if ( objTitulo.Renegociado_Agrupado > 0 )
                return sPrefixo + " foi gerado por renegociação de outros títulos. Para voltar atrás, use Desfazer Agrupamento na aba Renegociação do título.";

            if ( objTitulo.Renegociado_Original > 0 )
                return sPrefixo + " foi renegociado em outro título e não pode ser excluído.";

            // A receivable with a note is blocked; a payable with a note may be deleted, and its
            // note stays registered.
            if ( objTitulo.Com_Nota && Natureza == eNatureza_Titulo.Receber )
                return sPrefixo + " foi gerado pela nota fiscal própria " + objTitulo.Nota_Numero + ". Ele sai com o cancelamento da nota.";

            if ( objTitulo.Em_Bordero > 0 )
                return sPrefixo + " está em borderô de pagamento. Remova-o do borderô antes de excluir.";

            if ( objTitulo.Em_Sispag > 0 )
                return sPrefixo + " já foi enviado ao SISPAG e não pode ser excluído.";

            if ( objTitulo.Em_OP > 0 )
                return sPrefixo + " está ligado a apontamento de ordem de produção e não pode ser excluído.";

            // The CNAB and boleto messages add the hint to set the issue and net amounts to zero
            // instead of deleting.
            if ( objTitulo.Em_CNAB > 0 )
                return sPrefixo + " está em remessa CNAB enviada ao banco e não pode ser excluído. " + sZerar;

            if ( objTitulo.Com_Boleto )
                return sPrefixo + " tem boleto emitido (nosso número) e não pode ser excluído. " + sZerar;

            if ( objTitulo.Com_Taxa > 0 )
                return sPrefixo + " tem taxa administrativa lançada no contas a pagar e não pode ser excluído.";

            if ( objTitulo.Em_Serasa > 0 )
                return sPrefixo + " foi enviado ao Serasa e não pode ser excluído.";

            if ( objTitulo.Outros_Vinculos > 0 )
                return sPrefixo + " tem registros ligados a ele (cobrança, cartão, cheque, junção, protesto ou comissão específica) e não pode ser excluído.";

            // Checks the issue date. When the period was never registered, the message says so
            // instead of showing its dates.
            if ( !objPeriodo.Eh_Data_Permitida( objTitulo.Data_Emissao ) )
            {
                if ( !objPeriodo.Carregado )
                    return string.Format( "A emissão do título {0} ({1:dd/MM/yyyy}) está fora do período financeiro permitido. O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.", objTitulo.Documento, objTitulo.Data_Emissao );
                return string.Format( "A emissão do título {0} ({1:dd/MM/yyyy}) está fora do período financeiro permitido, de {2:dd/MM/yyyy} a {3:dd/MM/yyyy}.", objTitulo.Documento, objTitulo.Data_Emissao, objPeriodo.Data_Inicial, objPeriodo.Data_Final );
            }

            return string.Empty;
        }
    }
    /// <summary>
    /// Loads the titles linked to one title by renegotiation, split into origins and destinations,
    /// for the payable or receivable side.
    /// </summary>
    public class Titulo_Renegociacao : ClasseBaseConexao
    {
        public eNatureza_Titulo Natureza { get; private set; } = eNatureza_Titulo.Pagar;

        public List<Item> Origens { get; private set; } = new List<Item>();

        public List<Item> Destinos { get; private set; } = new List<Item>();

        /// <summary>
        /// Total linked titles in both directions.
        /// </summary>
        public int Quantidade { get => Origens.Count + Destinos.Count; }

        public class Item
        {
            public int GridCol_ID { get; internal set; } = 0;

            public string GridCol_Pkey { get; internal set; } = string.Empty;

            public string GridCol_Documento { get; internal set; } = string.Empty;

            public string GridCol_Descricao { get; internal set; } = string.Empty;

            public DateTime GridCol_Emissao { get; internal set; } = DateTime.MinValue;

            public DateTime GridCol_Vencimento { get; internal set; } = DateTime.MinValue;

            public decimal GridCol_Valor_Emissao { get; internal set; } = 0;

            public decimal GridCol_Valor_Liquido { get; internal set; } = 0;

            public DateTime GridCol_Data_Vinculo { get; internal set; } = DateTime.MinValue;
        }

        public Titulo_Renegociacao( clsSessao objSessao ) : base( objSessao )
        {
        }

        public Titulo_Renegociacao( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao )
        {
        }

        public Titulo_Renegociacao( clsSessao objSessao, ConexaoSqlClient objConexao ) : base( objSessao, objConexao )
        {
        }

        /// <summary>
        /// Always clears both lists first, so a reload never mixes results. Returns any error
        /// instead of throwing.
        /// </summary>
        public Exception Carregar( string sTitulo_Pkey, eNatureza_Titulo Natureza )
        {
            try
            {
                this.Natureza = Natureza;
                Origens = new List<Item>();
                Destinos = new List<Item>();

                // A blank key leaves both lists empty and counts as success.
                if ( string.IsNullOrWhiteSpace( sTitulo_Pkey ) )
                    return null;

                Stored_Procedure objSp;
                if ( Natureza == eNatureza_Titulo.Receber )
                {
                    objSp = new Stored_Procedure( "sp_Negocios_Titulo_Renegociacao_Receber_Carregar" );
                    objSp.Adicionar_Parametro( "@tore_pkey", SqlDbType.Char, sTitulo_Pkey, false );
                }
                else
                {
                    objSp = new Stored_Procedure( "sp_Negocios_Titulo_Renegociacao_Pagar_Carregar" );
                    objSp.Adicionar_Parametro( "@topa_pkey", SqlDbType.Char, sTitulo_Pkey, false );
                }

                myConexao.Carregar_Stored_Procedure( objSp );
                foreach ( DataRow row in objSp.Retorno_DataSet.Tables[0].Rows )
                {
                    Item item = new Item
                    {
                        GridCol_ID = Convert.ToInt32( row["GridCol_ID"] ),
                        GridCol_Pkey = row["GridCol_Pkey"].ToString(),
                        GridCol_Documento = row["GridCol_Documento"].ToString(),
                        GridCol_Descricao = row["GridCol_Descricao"].ToString(),
                        GridCol_Emissao = row["GridCol_Emissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime( row["GridCol_Emissao"] ),
                        GridCol_Vencimento = row["GridCol_Vencimento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime( row["GridCol_Vencimento"] ),
                        GridCol_Valor_Emissao = Convert.ToDecimal( row["GridCol_Valor_Emissao"] ),
                        GridCol_Valor_Liquido = Convert.ToDecimal( row["GridCol_Valor_Liquido"] ),
                        GridCol_Data_Vinculo = row["GridCol_Data_Vinculo"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime( row["GridCol_Data_Vinculo"] )
                    };

                    // Rows whose Direcao is "O" go to Origens; any other value, empty included,
                    // goes to Destinos.
                    if ( row["Direcao"].ToString() == "O" )
                        Origens.Add( item );
                    else
                        Destinos.Add( item );
                }

                return null;
            }
            catch ( Exception e )
            {
                return e;
            }
        }
    }
}
