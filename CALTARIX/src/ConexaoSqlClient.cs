using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Text;

namespace CALTARIX
{
    /// <summary>
    /// Guarda connection string e objetos SQL
    /// </summary>
    public class ConexaoSqlClient : IDisposable
    {
        /// <summary>
        /// Tempo limite de execução dos comandos SQL do CALTARIXErp em segundos
        /// </summary>
        public const int cntCommandTimeoutDefault = 120;
        /// <summary>
        /// Acima deste número de conexões vivas, uma limpeza do pool é acionada
        /// para liberar sockets "presos" em estado TIME_WAIT. Evita o erro
        /// "An insufficient number of arbitrary User Ports".
        /// </summary>
        public const int cntLimite_Pool_Alerta = 70;

        /// <summary>
        /// Faixas de conexões vivas consideradas "pico perigoso". Da estabilidade
        /// em 45 o sistema já cresce lentamente, mas só passa de 100 por um motivo
        /// anormal (vazamento de ConexaoSqlClient ou transação aberta). Estas faixas
        /// existem para o diagnóstico detectar o vazamento antes de a exaustão de
        /// portas (winsock error 10048) derrubar o app.
        /// </summary>
        private static readonly int[] cntFaixas_Alerta_Pico = { 50, 70, 90 };

        /// <summary>
        /// Quantidade de instâncias ConexaoSqlClient atualmente abertas no processo.
        /// Contador estático, compartilhado entre todas as conexões do CALTARIX.
        /// </summary>
        private static int myConexoes_Vivas = 0;
        /// <summary>
        /// Maior número de conexões vivas já observado nesta sessão.
        /// </summary>
        private static int myPico_Conexoes_Vivas = 0;
        /// <summary>
        /// Total de limpezas de pool de conexões já acionadas nesta sessão.
        /// </summary>
        private static int myTotal_Limpezas_Pool = 0;
        /// <summary>
        /// Última faixa de alerta (cntFaixas_Alerta_Pico) já registrada no log, para
        /// o alerta de pico não repetir a cada conexão acima da mesma faixa.
        /// </summary>
        private static int myFaixa_Pico_Registrada = 0;
        /// <summary>
        /// Data/hora da última limpeza de pool de conexões.
        /// </summary>
        private static DateTime myData_Ultima_Limpeza_Pool = DateTime.MinValue;
        /// <summary>
        /// Caminho do arquivo de log onde gravar diagnósticos do pool de conexões.
        /// "" ou nulo desliga a gravação em arquivo. Pode ser trocado pelo app para
        /// receber o caminho preferido. Por padrão grava em "SylaVia_Pool.log"
        /// no diretório temporário do usuário.
        /// </summary>
        public static string Arquivo_Log_Pool { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "SylaVia_Pool.log");
        /// <summary>
        /// Guards only the file append in _Registrar_Log_Pool.
        /// </summary>
        private static readonly object myTrava_Log = new object();

        /// <summary>
        /// Tempo limite de execução dos comandos SQL
        /// <para>default=120</para>
        /// </summary>
        public int CommandTimeout { get; set; }

        /// <summary>
        /// Quantidade de instâncias ConexaoSqlClient atualmente abertas
        /// neste processo da aplicação.
        /// </summary>
        public static int Conexoes_Vivas
        {
            // Counts instances whose connection has not been closed yet. It goes down in Fechar,
            // including when Fechar is called from the finalizer.
            get { return myConexoes_Vivas; }
        }
        /// <summary>
        /// Maior número de conexões vivas já observado nesta sessão.
        /// </summary>
        public static int Pico_Conexoes_Vivas
        {
            get { return myPico_Conexoes_Vivas; }
        }
        /// <summary>
        /// Total de limpezas de pool de conexões acionadas nesta sessão.
        /// </summary>
        public static int Total_Limpezas_Pool
        {
            get { return myTotal_Limpezas_Pool; }
        }
        /// <summary>
        /// Data/hora da última limpeza de pool de conexões.
        /// </summary>
        public static DateTime Data_Ultima_Limpeza_Pool
        {
            get { return myData_Ultima_Limpeza_Pool; }
        }
        /// <summary>
        /// Texto com o diagnóstico do pool de conexões, útil para logar/exibir.
        /// </summary>
        public static string Diagnostico_Pool()
        {
            string cBase = string.Format("Conexões vivas: {0} | Pico: {1} | ", myConexoes_Vivas, myPico_Conexoes_Vivas);
            cBase += string.Format("Limite de alerta: {0} | Limpezas de pool: {1}", cntLimite_Pool_Alerta, myTotal_Limpezas_Pool);
            // MinValue marks that no clearing has happened yet, so the "last" part is omitted
            // until the first one.
            if (myData_Ultima_Limpeza_Pool != DateTime.MinValue)
            {
                cBase += string.Format(" | Última: {0:dd/MM/yyyy HH:mm:ss}", myData_Ultima_Limpeza_Pool);
            }
            return cBase;
        }
        /// <summary>
        /// Grava uma linha de diagnóstico do pool de conexões no arquivo de log.
        /// Falha silenciosamente para nunca derrubar o fluxo principal do SQL.
        /// </summary>
        private static void _Registrar_Log_Pool(string sMensagem)
        {
            // The timestamp is taken before the lock, so lines written concurrently may appear
            // slightly out of time order.
            string cLinha = string.Format("{0:dd/MM/yyyy HH:mm:ss} | {1}", DateTime.Now, sMensagem);
            try
            {
                // The path is read once per line. Setting Arquivo_Log_Pool to null or blank turns
                // logging off from the next call.
                string cArquivo = ConexaoSqlClient.Arquivo_Log_Pool;
                if (string.IsNullOrWhiteSpace(cArquivo))
                {
                    return;
                }
                lock (myTrava_Log)
                {
                    // AppendAllText writes the UTF-8 byte order mark only when it creates the
                    // file. The lock serialises writers within this process only.
                    System.IO.File.AppendAllText(cArquivo, cLinha + Environment.NewLine, new UTF8Encoding(true));
                }
            }
            catch
            {
                // Log é apenas diagnóstico; a falha de gravação não pode afetar o SQL.
            }
        }
        /// <summary>
        /// Registra UM alerta por faixa quando as conexões vivas atingem 50, 70 e 90.
        /// Serve para antecipar o vazamento de conexão antes da exaustão de portas.
        /// </summary>
        private static void _Verificar_Faixa_Pico(int iConexoes_Vivas)
        {
            // myFaixa_Pico_Registrada is never lowered, so each band is logged at most once per
            // process. For example, at 70 with 50 already logged, only 70 is written. Later
            // reaching 60 or 70 again writes nothing.
            if (iConexoes_Vivas <= myFaixa_Pico_Registrada)
            {
                return;
            }
            // Relies on cntFaixas_Alerta_Pico being in ascending order. If several bands are
            // crossed at once, each is logged in turn, lowest first.
            for (int I = 0; I < cntFaixas_Alerta_Pico.Length; I++)
            {
                int iFaixa = cntFaixas_Alerta_Pico[I];
                if (iConexoes_Vivas >= iFaixa && myFaixa_Pico_Registrada < iFaixa)
                {
                    myFaixa_Pico_Registrada = iFaixa;
                    _Registrar_Log_Pool(string.Format("ALERTA: conexões vivas atingiram {0}. Provável vazamento de conexão. {1}", iFaixa, Diagnostico_Pool()));
                }
            }
        }

        /// <summary>
        /// Conexão SQL ativa desde a chamada ao construtor da classe
        /// </summary>
        public SqlConnection Conexao { get { return myConexao; } }
        /// <summary>
        /// Objeto de transação associado ao objeto de conexão
        /// </summary>
        public SqlTransaction Transacao { get { return myTransacao; } }
        /// <summary>
        /// Conta a quantidade de transações ativas em nivel recursivo
        /// </summary>
        public int Contador_Transacoes { get { return myContador_Transacoes; } }
        private int myContador_Transacoes;
        /// <summary>
        /// Conexão SQL ativa desde a chamada ao construtor da classe
        /// </summary>
        private SqlConnection myConexao;
        private SqlTransaction myTransacao;
        private bool myTransacao_Desfeita;

        /// <summary>
        /// Indica se o usuário corrente do sistema informou uma senha de acesso SQL válida
        /// <para>Informada pelo aplicativo que contém esta classe</para>
        /// </summary>
        public bool IS_CALTARIX_Admin { get; set; }

        /// <summary>
        /// Indica se o objeto de conexão está participando de uma transação,
        /// ainda que em nivel recursivo
        /// </summary>
        public bool Em_Transacao
        {
            get
            {
                // True only while an outermost real transaction exists. It stays true through all
                // nested levels.
                if (myTransacao != null)
                    return true;
                else
                    return false;
            }
        }
        private string myString_Conexao = String.Empty;
        /// <summary>
        /// A string_connection com o qual o construtor da classe foi instanciado
        /// </summary>
        public string String_Conexao { get { return myString_Conexao; } }
        /// <summary>
        /// Estado da conexão no banco de dados
        /// </summary>
        public ConnectionState Estado_Conexao
        {
            get
            {
                // Reports Closed after Fechar, since myConexao is then null.
                if (myConexao == null)
                    return ConnectionState.Closed;
                else
                    return myConexao.State;
            }
        }
        /// <summary>
        /// Variáveis exportadas da sessão e atualizadas pelo método Adicionar_Session_Context
        /// </summary>
        public Dictionary<string, object> CALTARIX_SESSION_CONTEXT { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Criar o objeto de conexões SQL do SylaVia
        /// </summary>
        /// <param name="sStringConexao">String_Connection de acesso ao banco de dados</param>
        public ConexaoSqlClient(string sStringConexao)
        {
            // The string must be stored before Abrir_Conexao, because the parameterless overload
            // reads myString_Conexao. The instance is counted only after Open succeeds. If Open
            // throws, the constructor throws and nothing is counted.
            this.myString_Conexao = sStringConexao;
            this.myConexao = this.Abrir_Conexao();
            this._Contabilizar_Conexao_Viva();
            this.CommandTimeout = cntCommandTimeoutDefault;
        }
        /// <summary>
        /// Criar o objeto de conexões SQL do SylaVia
        /// </summary>
        /// <param name="objConn">Conexão SQL já aberta</param>
        public ConexaoSqlClient(SqlConnection objConn)
        {
            // The given connection becomes owned by this instance. Fechar will close and dispose
            // it, and it is counted as a live connection.
            this.myString_Conexao = objConn.ConnectionString;
            this.myConexao = objConn;
            this._Contabilizar_Conexao_Viva();
            this.CommandTimeout = cntCommandTimeoutDefault;
        }
        /// <summary>
        /// Destruir o objeto de conexões SQL do SylaVia
        /// </summary>
        ~ConexaoSqlClient()
        {
            // Fechar throws while transactions are open. An exception that escapes a finalizer
            // ends the .NET process, so it is swallowed here.
            try
            {
                this.Fechar();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Contabiliza uma nova instância viva de ConexaoSqlClient e atualiza
        /// o pico de conexões desta sessão.
        /// </summary>
        private void _Contabilizar_Conexao_Viva()
        {
            // Pairs with Fechar, which decrements only when myConexao is not null. This keeps
            // increments and decrements matched.
            if (myConexao == null)
            {
                return;
            }
            // Interlocked returns the new value, so the peak and band checks use this caller's
            // count and do not re-read the shared field.
            int iConexoes_Vivas = System.Threading.Interlocked.Increment(ref myConexoes_Vivas);
            if (iConexoes_Vivas > myPico_Conexoes_Vivas)
            {
                myPico_Conexoes_Vivas = iConexoes_Vivas;
            }
            _Verificar_Faixa_Pico(iConexoes_Vivas);
        }
        /// <summary>
        /// Abre uma nova conexão com a string de conexão deste objeto
        /// </summary>
        public SqlConnection Abrir_Conexao()
        {
            return Abrir_Conexao(string.Empty);
        }
        /// <summary>
        /// Abre uma nova conexão a partir de uma string
        /// </summary>
        /// <param name="sString_Conexao">String_Connection de acesso ao banco de dados</param>
        public SqlConnection Abrir_Conexao(string sString_Conexao)
        {
            // An empty or blank argument falls back to this instance's string. The returned
            // connection is not counted in Conexoes_Vivas, and this class never closes it.
            string cString_Conexao = string.IsNullOrWhiteSpace(sString_Conexao) ? this.myString_Conexao : sString_Conexao;
            SqlConnection meuSQL = new SqlConnection(cString_Conexao);

            try
            {
                // An InvalidOperationException from Open is treated as pool exhaustion. The failed
                // object is disposed, all pools in the process are cleared, and Open is retried
                // once with a new SqlConnection. A second failure propagates to the caller.
                meuSQL.Open();
            }
            catch (InvalidOperationException)
            {
                // Pool de conexões esgotado: limpa o pool (fecha conexões ociosas)
                // e tenta mais uma vez antes de propagar o erro.
                try { meuSQL.Dispose(); } catch { }
                _Limpar_Pool();
                meuSQL = new SqlConnection(cString_Conexao);
                meuSQL.Open();
            }
            return meuSQL;
        }
        /// <summary>
        /// Inclui um par de variáveis de sessão num comando SQL.
        /// </summary>
        /// <returns>Caso falhe, contém a mensagem de erro. Caso contrário, null.</returns>
        public Exception Adicionar_Session_Context(SqlDbType type, string nome, object valor)
        {
            try
            {
                // The command is not given myTransacao, so SqlClient rejects it while a local
                // transaction is open on this connection. Call this before Transacao_Begin.
                using (SqlCommand commando = this.myConexao.CreateCommand())
                {
                    // read_only=0 lets the same key be set again later on this session. The key
                    // parameter is limited to 128 characters.
                    commando.CommandText = "EXEC sys.sp_set_session_context @key=@Chave, @value=@Valor, @read_only=0;";
                    commando.Parameters.Add("@Chave", SqlDbType.NVarChar, 128).Value = nome;
                    commando.Parameters.Add("@Valor", type).Value = valor;
                    commando.ExecuteNonQuery();
                    // The local dictionary is updated only after the server accepted the value.
                    // Setting an existing name overwrites it.
                    this.CALTARIX_SESSION_CONTEXT[nome] = valor;
                }

                // Errors are rethrown, so on a normal return the result is always null.
                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Fechar a conexão ativa
        /// </summary>
        public void Fechar()
        {
            // Fechando a conexão ativa
            if (this.myContador_Transacoes > 0)
            {
                throw new Exception(String.Format("SylaVia.Std: Existem {0} transações abertas", this.myContador_Transacoes));
            }
            else
            {
                if (this.myConexao != null)
                {
                    try
                    {
                        this.myConexao.Close();
                        this.myConexao.Dispose();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        this.myConexao = null;
                        // The decrement sits in the same finally that nulls myConexao. It runs
                        // once per opened connection, even if Close or Dispose throws. A second
                        // Fechar call finds myConexao null, so the counter cannot go down twice.
                        System.Threading.Interlocked.Decrement(ref myConexoes_Vivas);
                        // Proteção: se as conexões vivas disparam (o que normalmente indica
                        // um ConexaoSqlClient vazado sem dispose), limpa o pool para evitar
                        // o esgotamento de portas efêmeras do Windows (winsock error 10048).
                        if (myConexoes_Vivas > cntLimite_Pool_Alerta)
                        {
                            _Limpar_Pool();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fecha a conexão ao fim de um bloco using (the callers' "dispose" of a ConexaoSqlClient).
        /// </summary>
        public void Dispose()
        {
            Fechar();
        }
        /// <summary>
        /// Limpa o pool de conexões do SqlClient, fechando as conexões ociosas
        /// e liberando o socket do cliente para a porta entrar em TIME_WAIT.
        /// Chamado em falhas de abertura de conexão e automaticamente quando há
        /// vazamento (conexões vivas acima de cntLimite_Pool_Alerta).
        /// </summary>
        private static void _Limpar_Pool()
        {
            try
            {
                // Clears every SqlClient pool in the process, not just the one for this connection
                // string. The counter and time change only if this call did not throw.
                SqlConnection.ClearAllPools();
                System.Threading.Interlocked.Increment(ref myTotal_Limpezas_Pool);
                myData_Ultima_Limpeza_Pool = DateTime.Now;
                _Registrar_Log_Pool("LIMPEZA DE POOL acionada. " + Diagnostico_Pool());
            }
            catch
            {
                // Falha ao limpar o pool nunca pode derrubar o fluxo da conexão.
            }
        }
        /// <summary>
        /// Desfazer as transações na ordem inversa e em nivel recursivo e logo após fecha a conexão ativa
        /// </summary>
        public void Fechar_e_Rollback()
        {
            try
            {
                // The count is copied first because each Transacao_Rollback call decrements it.
                // For example, with 3 levels the loop runs 3 times, and only the last call rolls
                // back on the server.
                int iContador_Transacoes = this.myContador_Transacoes;
                for (int I = 1; I <= iContador_Transacoes; I++)
                    this.Transacao_Rollback();
            }
            catch
            {
                // The connection is closed anyway; the server undoes what was left pending.
                this.myContador_Transacoes = 0;
                this.myTransacao = null;
                this.myTransacao_Desfeita = false;
            }
            finally
            {
                this.Fechar();
            }
        }
        /// <summary>
        /// Abrir uma transação SQL (em nivel recursivo)
        /// </summary>
        public void Transacao_Begin()
        {
            // Only the outermost level creates a real SqlTransaction. Nested calls only raise the
            // counter and share it.
            if (myTransacao == null)
                myTransacao = myConexao.BeginTransaction();
            myContador_Transacoes += 1;
        }
        /// <summary>
        /// Abrir uma transação SQL (em nivel recursivo)
        /// </summary>
        /// <param name="eIsolation_Level">Tipo de isolamento</param>
        public void Transacao_Begin(IsolationLevel eIsolation_Level)
        {
            // The isolation level applies only when this call opens the outermost transaction.
            // Nested calls ignore it.
            if (myTransacao == null)
                myTransacao = myConexao.BeginTransaction(eIsolation_Level);
            myContador_Transacoes += 1;
        }
        /// <summary>
        /// Confirmar uma transação SQL (em nivel recursivo)
        /// </summary>
        /// <param name="bIgnorarErro">Parâmetro para indicar se erros ao confirmar a transação serão ignorados</param>
        public void Transacao_Commit(bool bIgnorarErro = false)
        {
            if (myContador_Transacoes == 0)
            {
                throw new Exception("SylaVia.Std: A fila de transações associada a esta conexão está vazia");
            }
            // Only the outermost level commits. Inner commits just decrement the counter. For
            // example, three Begins need three Commits, and the third one writes. If an inner
            // level was rolled back, the outermost commit rolls the whole transaction back.
            if (myContador_Transacoes == 1 && myTransacao_Desfeita)
            {
                Transacao_Rollback();
                return;
            }
            if (myContador_Transacoes == 1)
            {
                if (bIgnorarErro)
                {
                    try
                    {
                        myTransacao.Commit();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // With bIgnorarErro the transaction reference is dropped even if Commit
                        // failed, and the counter still goes down. The level is then treated as
                        // finished.
                        myTransacao = null;
                    }
                }
                else
                {
                    // If Commit throws here, the counter and myTransacao stay unchanged, so the
                    // caller can still roll back.
                    myTransacao.Commit();
                    myTransacao = null;
                }
            }
            myContador_Transacoes--;
        }
        /// <summary>
        /// Finalizar uma transação SQL (em nivel recursivo) desfazendo as alterações
        /// </summary>
        public void Transacao_Rollback()
        {
            if (myContador_Transacoes == 0)
            {
                throw new Exception("SylaVia.Std: A fila de transações associada a esta conexão está vazia");
            }
            // An inner rollback marks the transaction as undone. The work is undone when the
            // outermost level ends, by its rollback or by its commit.
            if (myContador_Transacoes == 1)
            {
                myTransacao.Rollback();
                myTransacao = null;
                myTransacao_Desfeita = false;
            }
            else
                myTransacao_Desfeita = true;
            myContador_Transacoes--;
        }
        /// <summary>
        /// Executa um comando SQL diretamente no banco de dados e sem retorno
        /// </summary>
        public void Executar_Sql(string sSql, SqlTransaction objTransaction, int iCommandTimeout)
        {
            Executar_Sql(sSql, objTransaction, iCommandTimeout, System.Data.CommandType.Text);
        }
        /// <summary>
        /// Executa um comando SQL diretamente no banco de dados e sem retorno
        /// </summary>
        /// <param name="sSql">Pode ser uma stored procedure ou um comando SQL válido</param>
        public void Executar_Sql(string sSql)
        {
            Executar_Sql(sSql, myTransacao, cntCommandTimeoutDefault, System.Data.CommandType.Text);
        }
        /// <summary>
        /// Executa um comando SQL diretamente no banco de dados e sem retorno
        /// </summary>
        /// <param name="sSql">Pode ser uma stored procedure ou um comando SQL válido</param>
        /// <param name="objTransaction">Objeto de Transaction SQL</param>
        public void Executar_Sql(string sSql, SqlTransaction objTransaction)
        {
            Executar_Sql(sSql, objTransaction, cntCommandTimeoutDefault, System.Data.CommandType.Text);
        }
        /// <summary>
        /// Executa um comando SQL diretamente no banco de dados e sem retorno
        /// </summary>
        /// <param name="sSql">Pode ser uma stored procedure ou um comando SQL válido</param>
        /// <param name="objTransaction">Objeto de Transaction SQL</param>
        /// <param name="iCommandTimeout">Tempo máximo para o comando SQL ser executado</param>
        public void Executar_Sql(string sSql, SqlTransaction objTransaction, int iCommandTimeout, System.Data.CommandType eCommandType)
        {
            // When a transaction is open on this connection, objTransaction must be that
            // transaction. SqlClient rejects a command that has none or a different one.
            SqlCommand meuComando = new SqlCommand(sSql, this.myConexao, objTransaction);
            meuComando.CommandTimeout = iCommandTimeout;
            meuComando.CommandType = eCommandType;
            try
            {
                meuComando.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                meuComando.Dispose();
                // Keeps this instance reachable until the command has finished. Otherwise the
                // finalizer could run Fechar and close myConexao while the command is still
                // executing.
                GC.KeepAlive(this);
            }
        }
        private string Pegar_Proximo_Codigo(string sTabela, string sCampo_Chave, string sWhere, int iTamanho_Fixo = 0)
        {
            return _Pegar_Proximo_Codigo(this, sTabela, sCampo_Chave, sWhere, iTamanho_Fixo, myTransacao);
        }
        /// <summary>
        /// Obtém o próximo código para uma tabela, levando em conta o campo chave e retornando uma string formatada
        /// </summary>
        /// <param name="sTabela">Tabela para calcular o próximo código</param>
        /// <param name="sCampo_Chave">Campo chave da tabela</param>
        /// <param name="iTamanho_Fixo">Caso maior que 0, formata o retorno com Zeros preenchidos</param>
        public string Pegar_Proximo_Codigo(string sTabela, string sCampo_Chave, int iTamanho_Fixo = 0)
        {
            return _Pegar_Proximo_Codigo(this, sTabela, sCampo_Chave, string.Empty, iTamanho_Fixo, myTransacao);
        }
        /// <summary>
        /// Executa um comando SQL e abre um DataReader, com CommandType.Text
        /// </summary>
        public SqlDataReader Abrir_DataReader(string sSql, SqlConnection objConn, CommandBehavior eCommandBehavior, bool bAutoRead)
        {
            return _Abrir_DataReader(sSql, objConn, eCommandBehavior, bAutoRead, System.Data.CommandType.Text);
        }
        /// <summary>
        /// Executa um comando SQL e abre um DataReader, com CommandType.Text
        /// </summary>
        public SqlDataReader Abrir_DataReader(string sSql, SqlConnection objConn, CommandBehavior eCommandBehavior)
        {
            return _Abrir_DataReader(sSql, objConn, eCommandBehavior, true, System.Data.CommandType.Text);
        }
        /// <summary>
        /// Executa um comando SQL e abre um DataReader, com CommandType.Text
        /// </summary>
        public SqlDataReader Abrir_DataReader(string sSql, SqlConnection objConn)
        {
            return _Abrir_DataReader(sSql, objConn, CommandBehavior.Default, true, System.Data.CommandType.Text);
        }
        /// <summary>
        /// Executa um comando SQL e abre um DataReader, com CommandType.Text
        /// </summary>
        public SqlDataReader Abrir_DataReader(string sSql)
        {
            return _Abrir_DataReader(sSql, null, CommandBehavior.Default, true, System.Data.CommandType.Text);
        }
        /// <summary>
        /// Executa um comando SQL e abre um DataReader
        /// </summary>
        private SqlDataReader _Abrir_DataReader(string sComando, SqlConnection objConn, CommandBehavior eCommandBehavior, bool bAutoRead, System.Data.CommandType eCommandType)
        {
            SqlDataReader MeuDataReader = null;

            // With no connection given, a new one is opened for the reader. It is not counted in
            // Conexoes_Vivas. CommandBehavior.CloseConnection ties its closing to the reader; if
            // the command fails, it is closed here.
            bool bConexao_Local = objConn == null;
            if (objConn == null)
            {
                objConn = Abrir_Conexao(this.myString_Conexao);
                eCommandBehavior |= CommandBehavior.CloseConnection;
            }

            try
            {
                SqlCommand MeuComando = new SqlCommand(sComando, objConn);
                MeuDataReader = MeuComando.ExecuteReader(eCommandBehavior);
                MeuComando.CommandType = eCommandType;

                // With bAutoRead the reader is already on the first row, and the result of Read is
                // discarded. Callers must not call Read before using that row, and must use
                // HasRows to detect an empty result.
                if (bAutoRead)
                {
                    MeuDataReader.Read();
                }

                MeuComando.Dispose();
            }
            catch
            {
                if (bConexao_Local)
                    objConn.Dispose();
                throw;
            }
            return MeuDataReader;
        }
        /// <summary>
        /// Carrega um objeto DATASET a partir de uma stgring de seleção
        /// </summary>
        /// <param name="sSql">Pode ser uma stored procedure ou um comando SQL válido de pesquisa</param>
        public DataSet Carregar_DataSet(string sSql)
        {
            return Carregar_DataSet(sSql, myTransacao);
        }
        /// <summary>
        /// Carrega um objeto DATASET a partir de uma string de seleção
        /// </summary>
        /// <param name="sSql">Pode ser uma stored procedure ou um comando SQL válido de pesquisa</param>
        /// <param name="objTransacao">Objeto de transação SQL</param>
        public DataSet Carregar_DataSet(string sSql, SqlTransaction objTransacao)
        {
            DataSet ds = new DataSet();
            // A CommandTimeout of 0 means no time limit in SqlClient. The CommandTimeout property
            // is not used here.
            SqlDataAdapter cmd = new SqlDataAdapter(new SqlCommand { Transaction = objTransacao, CommandText = sSql, Connection = myConexao, CommandTimeout = 0 });
            cmd.Fill(ds);
            cmd.Dispose();
            GC.KeepAlive(this);
            return ds;
        }
        /// <summary>
        /// Retorna a data/hora atual do servidor de banco de dados
        /// </summary>
        public DateTime Pegar_Data_Servidor()
        {
            return Pegar_Data_Servidor(myTransacao);
        }
        /// <summary>
        /// Retorna a data/hora atual do servidor de banco de dados
        /// </summary>
        public DateTime Pegar_Data_Servidor(SqlTransaction objTransacao)
        {
            DataSet ds = this.Carregar_DataSet("SELECT GETDATE() AS Data_Hora", objTransacao);
            // Returns the server's local time, not the client's. MinValue is returned only if no
            // row comes back.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return Convert.ToDateTime(ds.Tables[0].Rows[0][0]);
            }
            return DateTime.MinValue;
        }
        /// <summary>
        /// Retorna o nome do database selecionado
        /// </summary>
        public string Pegar_Nome_Banco_Dados_Servidor()
        {
            return Pegar_Nome_Banco_Dados_Servidor(myTransacao);
        }
        /// <summary>
        /// Retorna o nome do database selecionado
        /// </summary>
        public string Pegar_Nome_Banco_Dados_Servidor(SqlTransaction objTransacao)
        {
            DataSet ds = this.Carregar_DataSet("SELECT db_name() AS Nome_DB", objTransacao);
            // Returns the database this connection is currently using, which may differ from the
            // one in the connection string after a USE.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0][0].ToString();
            }
            return String.Empty;
        }
        /// <summary>
        /// Lista de bancos de dados do servidor
        /// </summary>
        public DataSet Pegar_Lista_Banco_Dados(bool bApenasNome = true)
        {
            return Pegar_Lista_Banco_Dados(myTransacao, bApenasNome);
        }
        /// <summary>
        /// Lista de bancos de dados do servidor
        /// </summary>
        public DataSet Pegar_Lista_Banco_Dados(SqlTransaction objTransacao, bool bApenasNome = true)
        {
            if (bApenasNome)
            {
                return this.Carregar_DataSet("SELECT 0 AS Icone, name FROM sys.databases ORDER BY name", objTransacao);
            }
            else
            {
                return this.Carregar_DataSet("SELECT 0 AS Icone, * FROM sys.databases ORDER BY name", objTransacao);
            }
        }
        /// <summary>
        /// Retorna um DataSet com todas as tabelas do banco de dados
        /// </summary>
        public DataSet Pegar_Lista_Tabelas()
        {
            return Pegar_Lista_Tabelas(myTransacao);
        }
        /// <summary>
        /// Retorna um DataSet com todas as tabelas do banco de dados
        /// </summary>
        public DataSet Pegar_Lista_Tabelas(SqlTransaction objTransacao)
        {
            return this.Carregar_DataSet("SELECT 0 AS Icone, TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE' ORDER BY TABLE_NAME", objTransacao);
        }
        /// <summary>
        /// Retorna um DataSet com todos os campos das tabelas do banco de dados
        /// </summary>
        public DataSet Pegar_Lista_Campos(bool bResumido = false)
        {
            return Pegar_Lista_Campos(string.Empty, bResumido);
        }
        /// <summary>
        /// Retorna um DataSet com todos os campos das tabelas do banco de dados
        /// </summary>
        public DataSet Pegar_Lista_Campos(string sTabela, bool bResumido = false)
        {
            StringBuilder sbSql = new StringBuilder();

            if (bResumido)
            {
                sbSql.Append("SELECT");
                sbSql.Append("    X.COLUMN_NAME,");
                sbSql.Append("    X.DATA_TYPE_AJUSTADO + ' ' + X.IS_NULLABLE_AJUSTADO AS DATA_TYPE ");
                sbSql.Append("FROM(");
                sbSql.Append("    SELECT");
                sbSql.Append("        COLUMN_NAME,");
                sbSql.Append("        UPPER(CASE");
                // Types with a character length get it in parentheses. For example, a nullable
                // nvarchar(50) becomes "NVARCHAR(50) NULL".
                sbSql.Append("            WHEN NOT CHARACTER_MAXIMUM_LENGTH IS NULL THEN DATA_TYPE + '(' + CAST(CHARACTER_MAXIMUM_LENGTH AS VARCHAR(10)) + ')'");
                sbSql.Append("            WHEN(UPPER(DATA_TYPE) = 'NUMERIC' OR UPPER(DATA_TYPE) = 'DECIMAL') THEN DATA_TYPE + '(' + CAST(NUMERIC_PRECISION AS VARCHAR(10)) + ',' + CAST(NUMERIC_SCALE AS VARCHAR(10)) + ')'");
                sbSql.Append("            ELSE DATA_TYPE");
                sbSql.Append("        END) AS DATA_TYPE_AJUSTADO,");
                sbSql.Append("        CASE");
                sbSql.Append("            WHEN IS_NULLABLE = 'YES' THEN 'NULL'");
                sbSql.Append("            ELSE 'NOT NULL'");
                sbSql.Append("        END AS IS_NULLABLE_AJUSTADO,");
                sbSql.Append("        ORDINAL_POSITION");
                sbSql.Append("    FROM INFORMATION_SCHEMA.COLUMNS");

                // The match is on table name only. Same-named tables in different schemas are all
                // listed, and with no name the columns of every table are mixed together.
                if (!string.IsNullOrWhiteSpace(sTabela))
                {
                    sbSql.Append("    WHERE TABLE_NAME = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(sTabela) + "'");
                }

                sbSql.Append(") AS X ");
                sbSql.Append("ORDER BY X.ORDINAL_POSITION");
            }
            else
            {
                if (string.IsNullOrWhiteSpace(sTabela))
                {
                    sbSql.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS ORDER BY ORDINAL_POSITION");
                }
                else
                {
                    sbSql.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(sTabela) + "' ORDER BY ORDINAL_POSITION");
                }
            }

            return Carregar_DataSet(sbSql.ToString());
        }
        /// <summary>
        /// Retorna o nome correto da instância corrente do MSSQLSERVER
        /// </summary>
        public string Pegar_SERVERPROPERTY_ServerName()
        {
            DataSet ds = this.Carregar_DataSet("SELECT SERVERPROPERTY('ServerName')");
            return ds.Tables[0].Rows[0][0].ToString();
        }
        /// <summary>
        /// Retorna o nome do serviço da instância SQL corrente
        /// </summary>
        public string Pegar_VarGlobal_SERVICENAME()
        {
            DataSet ds = this.Carregar_DataSet("SELECT @@SERVICENAME");
            return ds.Tables[0].Rows[0][0].ToString();
        }
        /// <summary>
        /// Retorna a linguagem do banco de dados corrente
        /// </summary>
        public string Pegar_VarGlobal_LANGUAGE()
        {
            DataSet ds = this.Carregar_DataSet("SELECT @@LANGUAGE");
            return ds.Tables[0].Rows[0][0].ToString();
        }
        /// <summary>
        /// Retorna a versão do motor SQL
        /// </summary>
        public string Pegar_VarGlobal_VERSION()
        {
            DataSet ds = this.Carregar_DataSet("SELECT @@VERSION");
            return ds.Tables[0].Rows[0][0].ToString();
        }
        /// <summary>
        /// Retorna todo o histórico de backup do BD
        /// </summary>
        public DataSet Pegar_Historico_Backup(string sDatabase)
        {
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append("SELECT bs.database_name,");
            sbSql.Append("    backuptype = CASE");
            sbSql.Append("            WHEN bs.type = 'D'");
            sbSql.Append("            AND bs.is_copy_only = 0 THEN 'Full Database'");
            sbSql.Append("            WHEN bs.type = 'D'");
            sbSql.Append("            AND bs.is_copy_only = 1 THEN 'Full Copy-Only Database'");
            sbSql.Append("            WHEN bs.type = 'I' THEN 'Differential database backup'");
            sbSql.Append("            WHEN bs.type = 'L' THEN 'Transaction Log'");
            sbSql.Append("            WHEN bs.type = 'F' THEN 'File or filegroup'");
            sbSql.Append("            WHEN bs.type = 'G' THEN 'Differential file'");
            sbSql.Append("            WHEN bs.type = 'P' THEN 'Partial'");
            sbSql.Append("            WHEN bs.type = 'Q' THEN 'Differential partial'");
            sbSql.Append("        END + ' Backup',");
            sbSql.Append("    CASE bf.device_type");
            sbSql.Append("            WHEN 2 THEN 'Disk'");
            sbSql.Append("            WHEN 5 THEN 'Tape'");
            sbSql.Append("            WHEN 7 THEN 'Virtual device'");
            sbSql.Append("            WHEN 9 THEN 'Azure Storage'");
            sbSql.Append("            WHEN 105 THEN 'A permanent backup device'");
            sbSql.Append("            ELSE 'Other Device'");
            sbSql.Append("        END AS DeviceType,");
            sbSql.Append("    bms.software_name AS backup_software,");
            sbSql.Append("    bs.recovery_model,");
            sbSql.Append("    bs.compatibility_level,");
            sbSql.Append("    BackupStartDate = bs.Backup_Start_Date,");
            sbSql.Append("    BackupFinishDate = bs.Backup_Finish_Date,");
            sbSql.Append("    LatestBackupLocation = bf.physical_device_name,");
            // backup_size is in bytes and is divided twice by 1024 to give MB. For example,
            // 1,572,864 bytes gives 1.50.
            sbSql.Append("    backup_size_mb = CONVERT(decimal(10, 2), bs.backup_size / 1024./ 1024.),");
            sbSql.Append("    compressed_backup_size_mb = CONVERT(decimal(10, 2), bs.compressed_backup_size / 1024./ 1024.),");
            sbSql.Append("    database_backup_lsn,");
            sbSql.Append("    checkpoint_lsn,");
            sbSql.Append("    begins_log_chain,");
            sbSql.Append("    bms.is_password_protected ");
            sbSql.Append("FROM msdb.dbo.backupset bs ");
            // One row is produced per media family. A backup written to several files therefore
            // appears once per file.
            sbSql.Append("LEFT OUTER JOIN msdb.dbo.backupmediafamily bf ON bs.[media_set_id] = bf.[media_set_id] ");
            sbSql.Append("INNER JOIN msdb.dbo.backupmediaset bms ON bs.[media_set_id] = bms.[media_set_id] ");
            // A blank name lists the history of every database on the server. The newest backups
            // come first within each database.
            if (!string.IsNullOrWhiteSpace(sDatabase))
            {
                sbSql.Append("WHERE bs.database_name = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(sDatabase) + "' ");
            }
            sbSql.Append("ORDER BY bs.database_name ASC, bs.Backup_Start_Date DESC;");

            return Carregar_DataSet(sbSql.ToString());
        }
        /// <summary>
        /// Retorna lista de transações abertas
        /// </summary>
        public DataSet Pegar_Lista_Transacoes()
        {
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append("select");
            sbSql.Append("    session_tran.session_id,");
            sbSql.Append("    active_tran.transaction_begin_time,");
            // DATEDIFF counts minute boundaries crossed. For example, from 10:00:59 to 10:01:01
            // this gives 1, while Segundos is 2 and Minutos_Fracionado is 2/60.0, about 0.033.
            sbSql.Append("    datediff(minute, active_tran.transaction_begin_time, getdate()) AS Minutos_Inteiro,");
            sbSql.Append("    datediff(second, active_tran.transaction_begin_time, getdate()) AS Segundos,");
            sbSql.Append("    datediff(second, active_tran.transaction_begin_time, getdate()) / 60.0 AS Minutos_Fracionado ");
            sbSql.Append("from sys.dm_tran_active_transactions as active_tran ");
            sbSql.Append("inner join sys.dm_tran_session_transactions as session_tran on active_tran.transaction_id = session_tran.transaction_id");

            return Carregar_DataSet(sbSql.ToString());
        }
        /// <summary>
        /// Retorna a lista de todos os processos no banco de dados
        /// </summary>
        public DataSet Pegar_Lista_Processos()
        {
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append("SELECT db_name(dbid) as db_name, cmd, * FROM master..sysProcesses ORDER BY db_name(dbid), spid");

            return Carregar_DataSet(sbSql.ToString());
        }
        /// <summary>
        /// Retorna a lista índices fragmentados
        /// </summary>
        public DataSet Pegar_Lista_Indices_Fragmentados(bool bApenasFragmentados = true)
        {
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append("SELECT ");
            sbSql.Append("    OBJECT_NAME(ips.object_id) AS TableName,");
            // Heaps have no index name in sys.indexes, so a fixed label is shown instead.
            sbSql.Append("    ISNULL(i.name, '<TABLE HEAP>') AS IndexName,");
            sbSql.Append("    ips.index_id,");
            sbSql.Append("    ips.page_count,");
            sbSql.Append("    ips.avg_fragmentation_in_percent ");
            sbSql.Append("FROM");
            // 'LIMITED' is the cheapest scan mode. DB_ID() restricts the scan to the current
            // database.
            sbSql.Append("    sys.dm_db_index_physical_stats(DB_ID(), NULL, NULL, NULL, 'LIMITED') AS ips ");
            sbSql.Append("JOIN");
            sbSql.Append("    sys.indexes AS i ON ips.object_id = i.object_id AND ips.index_id = i.index_id ");
            if (bApenasFragmentados)
            {
                sbSql.Append("WHERE");
                sbSql.Append("    ips.avg_fragmentation_in_percent > 0");
            }
            sbSql.Append("ORDER BY");
            sbSql.Append("    ips.avg_fragmentation_in_percent DESC");

            return Carregar_DataSet(sbSql.ToString());
        }
        /// <summary>
        /// Carrega os parêmtros de uma SQL_StoredProcedure e retorna um DataSet
        /// </summary>
        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure)
        {
            // Uses the instance CommandTimeout, as all the stored-procedure overloads do, and
            // fills Retorno_DataSet.
            Executar_Stored_Procedure(objStored_Procedure, myTransacao, this.CommandTimeout, System.Data.CommandType.StoredProcedure, eTipo_Retorno_SP.Retorno_DataSet);
        }

        /// <summary>
        /// Carrega os parêmtros de uma StoredProcedure e retorna um DataSet
        /// </summary>
        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction)
        {
            Executar_Stored_Procedure(objStored_Procedure, objTransaction, this.CommandTimeout, System.Data.CommandType.StoredProcedure, eTipo_Retorno_SP.Retorno_DataSet);
        }
        /// <summary>
        /// Carrega os parêmtros de uma StoredProcedure e retorna conforme o tipo de retorno
        /// </summary>
        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, eTipo_Retorno_SP Tipo_Retorno_SP)
        {
            Executar_Stored_Procedure(objStored_Procedure, myTransacao, this.CommandTimeout, System.Data.CommandType.StoredProcedure, Tipo_Retorno_SP);
        }

        /// <summary>
        /// Carrega os parêmtros de uma StoredProcedure e retorna conforme o tipo de retorno
        /// </summary>
        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction, eTipo_Retorno_SP Tipo_Retorno_SP)
        {
            Executar_Stored_Procedure(objStored_Procedure, objTransaction, this.CommandTimeout, System.Data.CommandType.StoredProcedure, Tipo_Retorno_SP);
        }
        /// <summary>
        /// Carrega os parêmtros de uma StoredProcedure e retorna conforme o tipo de retorno
        /// </summary>
        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction, int iCommandTimeout, eTipo_Retorno_SP Tipo_Retorno_SP)
        {
            Executar_Stored_Procedure(objStored_Procedure, objTransaction, iCommandTimeout, System.Data.CommandType.StoredProcedure, Tipo_Retorno_SP);
        }
        /// <summary>
        /// Executa uma stored procedure diretamente no banco de dados e sem retorno
        /// </summary>
        /// <param name="sSP">Nome da stored procedure</param>
        public void Executar_Stored_Procedure(string sSP)
        {
            // A stored procedure with no parameters, run with the instance CommandTimeout and the
            // current transaction.
            Executar_Sql(sSP, myTransacao, this.CommandTimeout, System.Data.CommandType.StoredProcedure);
        }
        /// <summary>
        /// Executa uma stored procedure diretamente no banco de dados e sem retorno
        /// </summary>
        /// <param name="sSP">Nome da stored procedure</param>
        /// <param name="objTransaction">Transação ativa com o banco</param>
        public void Executar_Stored_Procedure(string sSP, SqlTransaction objTransaction)
        {
            Executar_Sql(sSP, objTransaction, this.CommandTimeout, System.Data.CommandType.StoredProcedure);
        }
        /// <summary>
        /// Executa uma StoredProcedure com seus parâmetros e guarda o valor de retorno
        /// </summary>
        public void Executar_Stored_Procedure(Stored_Procedure objStored_Procedure)
        {
            // Uses ExecuteNonQuery, so Registros_Afetados receives the server's row count and the
            // output parameter, if any, is copied.
            Executar_Stored_Procedure(objStored_Procedure, myTransacao, this.CommandTimeout, System.Data.CommandType.StoredProcedure, eTipo_Retorno_SP.Retorno_Valor);
        }

        /// <summary>
        /// Executa uma StoredProcedure com seus parâmetros e guarda o valor de retorno
        /// </summary>
        public void Executar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction)
        {
            Executar_Stored_Procedure(objStored_Procedure, objTransaction, this.CommandTimeout, System.Data.CommandType.StoredProcedure, eTipo_Retorno_SP.Retorno_Valor);
        }

        /// <summary>
        /// Executa uma StoredProcedure com seus parâmetros e retorna conforme o tipo de retorno
        /// </summary>
        public void Executar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction, int iCommandTimeout, System.Data.CommandType eCommandType = System.Data.CommandType.StoredProcedure, eTipo_Retorno_SP Tipo_Retorno_SP = eTipo_Retorno_SP.Retorno_Valor)
        {
            // The command type is always StoredProcedure, and every parameter in Parametros is
            // input only.
            SqlCommand meuSqlCommand = new SqlCommand(objStored_Procedure.Nome, this.myConexao, objTransaction);
            meuSqlCommand.CommandTimeout = iCommandTimeout;
            meuSqlCommand.CommandType = System.Data.CommandType.StoredProcedure;

            foreach (Stored_Procedure_Parametro objParametro in objStored_Procedure.Parametros)
            {
                SqlParameter meuSqlParameter = new SqlParameter(objParametro.Nome_Parametro, objParametro.Tipo_Dados);
                meuSqlParameter.Direction = System.Data.ParameterDirection.Input;
                meuSqlParameter.SqlValue = objParametro.Valor;
                meuSqlCommand.Parameters.Add(meuSqlParameter);
            }

            SqlParameter pRetorno = null;
            if (objStored_Procedure.Parametro_Retorno != null)
            {
                pRetorno = new SqlParameter(objStored_Procedure.Parametro_Retorno.Nome_Parametro, objStored_Procedure.Parametro_Retorno.Tipo_Dados);
                pRetorno.Direction = System.Data.ParameterDirection.Output;
                // Size is set only when Tamanho is positive. Variable-length output types need it,
                // or SqlClient rejects the parameter.
                if (objStored_Procedure.Parametro_Retorno.Tamanho > 0)
                    pRetorno.Size = objStored_Procedure.Parametro_Retorno.Tamanho;
                meuSqlCommand.Parameters.Add(pRetorno);
            }

            try
            {
                if (Tipo_Retorno_SP == eTipo_Retorno_SP.Retorno_Valor)
                {
                    objStored_Procedure.Registros_Afetados = meuSqlCommand.ExecuteNonQuery();
                    if (objStored_Procedure.Parametro_Retorno != null)
                    {
                        // Output values are filled in only after ExecuteNonQuery completes, so
                        // they are read after it.
                        objStored_Procedure.Retorno_Valor = pRetorno.Value;
                    }
                }
                else if (Tipo_Retorno_SP == eTipo_Retorno_SP.Retorno_DataReader)
                {
                    // The reader stays open and holds this connection until the caller closes it.
                    // Registros_Afetados is set to 0 rather than a real count.
                    objStored_Procedure.Retorno_SqlDataReader = meuSqlCommand.ExecuteReader();
                    objStored_Procedure.Registros_Afetados = 0;
                }
                else if (Tipo_Retorno_SP == eTipo_Retorno_SP.Retorno_DataSet)
                {
                    SqlDataAdapter meuSqlDataAdapter = new SqlDataAdapter();
                    meuSqlDataAdapter.SelectCommand = meuSqlCommand;
                    // Fill adds to the DataSet already held by objStored_Procedure. That DataSet
                    // must exist beforehand, and tables from earlier calls remain in it.
                    meuSqlDataAdapter.Fill(objStored_Procedure.Retorno_DataSet);
                    objStored_Procedure.Registros_Afetados = 0;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                meuSqlCommand.Dispose();
                GC.KeepAlive(this);
            }
        }
        // Retorna o primeiro campo de uma tabela a partir de uma string SQL
        public object Pegar_Campo(string sSql, object Retorno_Padrao_OnError = null)
        {
            try
            {
                return Pegar_Campo(sSql, myTransacao);
            }
            catch (Exception)
            {
                // A null default means rethrow. Any non-null default is returned for any
                // exception, so null itself can never serve as the fallback value.
                if (Retorno_Padrao_OnError == null)
                {
                    throw;
                }
                else
                {
                    return Retorno_Padrao_OnError;
                }
            }
        }
        /// <summary>
        /// Retorna o primeiro campo de uma tabela a partir de uma string SQL
        /// </summary>
        /// <param name="sSql">Comando SQL de pesquisa</param>
        /// <param name="objTransacao">Objeto de transação SQL</param>
        public object Pegar_Campo(string sSql, SqlTransaction objTransacao)
        {
            DataSet ds = this.Carregar_DataSet(sSql, objTransacao);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0][0];
            }
            else
            {
                // An empty result returns an empty string. A NULL in the first column returns
                // DBNull.Value instead.
                return "";
            }
        }
        /// <summary>
        /// Retorna um único campo de uma tabela do SQL
        /// </summary>
        /// <param name="sCampo">Nome do campo que se deseja retornar os dados</param>
        /// <param name="sTabela">Tabela</param>
        /// <param name="sWhereField">Campo para processar um WHERE</param>
        /// <param name="sWhereValue">Valor para processar um WHERE</param>
        /// <param name="sComplemento">Qualquer outro complemento</param>
        public object Pegar_Campo(string sCampo, string sTabela, string sWhereField, string sWhereValue, string sComplemento = "", bool bWhereField_Is_String = true)
        {
            return Pegar_Campo(sCampo, sTabela, sWhereField, sWhereValue, sComplemento, myTransacao, bWhereField_Is_String);
        }
        /// <summary>
        /// Retorna um único campo de uma tabela do SQL
        /// </summary>
        /// <param name="sCampo">Nome do campo que se deseja retornar os dados</param>
        /// <param name="sTabela">Tabela</param>
        /// <param name="sWhereField">Campo para processar um WHERE</param>
        /// <param name="sWhereValue">Valor para processar um WHERE</param>
        /// <param name="sComplemento">Qualquer outro complemento</param>
        /// <param name="objTransacao">Objeto para transação de SQL</param>
        public object Pegar_Campo(string sCampo, string sTabela, string sWhereField, string sWhereValue, string sComplemento, SqlTransaction objTransacao, bool bWhereField_Is_String = true)
        {
            // The field, table, WHERE column and complement are placed into the SQL text exactly
            // as given.
            string cSql = "SELECT TOP 1 " + sCampo;
            cSql += " FROM " + sTabela;
            cSql += " WHERE " + sWhereField + " = @Valor_Where";
            if (!String.IsNullOrWhiteSpace(sComplemento))
            {
                cSql += " " + sComplemento;
            }

            DataSet ds = new DataSet();
            // Runs on this instance's connection with no time limit, like Carregar_DataSet.
            using (SqlCommand meuComando = new SqlCommand(cSql, this.myConexao, objTransacao))
            using (SqlDataAdapter meuAdapter = new SqlDataAdapter(meuComando))
            {
                meuComando.CommandTimeout = 0;
                // Only the WHERE value is sent as a parameter, as VarChar(max). The server
                // converts it to the column's type for the comparison. A null value becomes "=
                // NULL", which matches no rows, so the method returns "".
                meuComando.Parameters.Add("@Valor_Where", SqlDbType.VarChar, -1).Value = (object)sWhereValue ?? DBNull.Value;
                meuAdapter.Fill(ds);
            }
            GC.KeepAlive(this);

            if (ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0][0];
            }
            else
            {
                return "";
            }
        }

        private static string Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, string sTabela, string sCampo_Chave, string sWhere, int iTamanho_Fixo = 0, SqlTransaction objTransacao = null)
        {
            return _Pegar_Proximo_Codigo(objConexao, sTabela, sCampo_Chave, sWhere, iTamanho_Fixo, objTransacao);
        }
        /// <summary>
        /// Obtém o próximo código para uma tabela, levando em conta o campo chave e retornando uma string formatada
        /// </summary>
        /// <param name="sTabela">Tabela para calcular o próximo código</param>
        /// <param name="sCampo_Chave">Campo chave da tabela</param>
        /// <param name="iTamanho_Fixo">Caso maior que 0, formata o retorno com Zeros preenchidos</param>
        public static string Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, string sTabela, string sCampo_Chave, int iTamanho_Fixo = 0, SqlTransaction objTransacao = null)
        {
            return _Pegar_Proximo_Codigo(objConexao, sTabela, sCampo_Chave, string.Empty, iTamanho_Fixo, objTransacao);
        }
        /// <summary>
        /// Computes MAX(key)+1 in SQL. With no sWhere, only rows where ISNUMERIC(key)=1 count. A
        /// non-empty sWhere replaces that filter rather than adding to it. On an empty table ISNULL
        /// turns the NULL maximum into 0, so the result is "1". An aggregate with no GROUP BY
        /// always returns exactly one row, so Rows[0] below always exists.
        /// </summary>
        private static string _Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, string sTabela, string sCampo_Chave, string sWhere, int iTamanho_Fixo, SqlTransaction objTransacao)
        {
            DataSet dsPegar_Proximo_Codigo = new DataSet();
            string cSql = string.Empty;

            if (string.IsNullOrWhiteSpace(sWhere))
            {
                cSql = string.Format("SELECT ISNULL(MAX(CAST({0} AS BIGINT)),0)+1 AS Proximo FROM {1} WHERE ISNUMERIC({0})=1", sCampo_Chave, sTabela);
            }
            else
            {
                cSql = string.Format("SELECT ISNULL(MAX({0}),0)+1 AS Proximo FROM {1} WHERE {2}", sCampo_Chave, sTabela, sWhere);
            }

            // Obtendo a próxima chave
            if (objTransacao != null)
            {
                // With a null objTransacao, the one-argument Carregar_DataSet below still passes
                // the connection's own myTransacao. A query made while a transaction is open
                // therefore always runs inside it.
                dsPegar_Proximo_Codigo = objConexao.Carregar_DataSet(cSql, objTransacao);
            }
            else
            {
                dsPegar_Proximo_Codigo = objConexao.Carregar_DataSet(cSql);
            }
            string cResultado = dsPegar_Proximo_Codigo.Tables[0].Rows[0]["Proximo"].ToString();

            if (iTamanho_Fixo > 0)
            {
                cResultado = Funcoes.Texto.Preencher_Zeros(cResultado, iTamanho_Fixo);
            }

            return cResultado;
        }
        /// <summary>
        /// Tipos de retorno possíveis ao executar uma stored procedure
        /// </summary>
        public enum eTipo_Retorno_SP : int
        {
            Retorno_Valor = 1,
            Retorno_DataReader = 2,
            Retorno_DataSet = 3,
            // Names the callers give these values.
            Adapter = Retorno_DataSet, Ambos = Retorno_DataSet, Apenas_1_Registro = Retorno_DataSet, AutoDetectar = Retorno_DataSet, CALTARIX = Retorno_DataSet, CALTARIX_DataSet = Retorno_DataSet,
            CALTARIX_Dataset = Retorno_DataSet, COM_DATASET = Retorno_DataSet, CS_Tabela = Retorno_DataSet, Carga_Multiplas_Tabelas = Retorno_DataSet, Carregar = Retorno_DataSet, Carregar_DataSet = Retorno_DataSet,
            Conjunto_Registros = Retorno_DataSet, Cursor_DataSet = Retorno_DataSet, D3_DataSet = Retorno_DataSet, DATASET = Retorno_DataSet, DATASET_BD = Retorno_DataSet, DATA_SET = Retorno_DataSet,
            DBNull_Eh_Erro = Retorno_DataSet, DS = Retorno_DataSet, DTS_Varias_Tabelas = Retorno_DataSet, Dados = Retorno_DataSet, Dados_Memoria = Retorno_DataSet, DataAdapter__SelectCommand = Retorno_DataSet,
            DataSet = Retorno_DataSet, DataSet_Completo = Retorno_DataSet, DataSet_Dados = Retorno_DataSet, DataSet_Formatado = Retorno_DataSet, DataSet_MultiTable = Retorno_DataSet, DataSet_Multiplas_Tabelas = Retorno_DataSet,
            DataSet_Padrao = Retorno_DataSet, DataSet_SP = Retorno_DataSet, DataSet_Varias_Tabelas = Retorno_DataSet, DataSet_e_Retorno = Retorno_DataSet, DataSetado = Retorno_DataSet, DataTable = Retorno_DataSet,
            Data_Set = Retorno_DataSet, Data_Table = Retorno_DataSet, Dataset = Retorno_DataSet, Dataset_Inteiro = Retorno_DataSet, Datatable = Retorno_DataSet, ESP_ComDataSet = Retorno_DataSet,
            E_DATASET_WITH_TABLE = Retorno_DataSet, Em_DataSet = Retorno_DataSet, Executa_SQL_Retorna_Campos = Retorno_DataSet, FORWARD_READ_ONLY = Retorno_DataSet, FillSchema = Retorno_DataSet, IRS_DataSet = Retorno_DataSet,
            Multiplas_Tabelas = Retorno_DataSet, MultiplosDataSets = Retorno_DataSet, MultiplosRegistros = Retorno_DataSet, Padrao = Retorno_DataSet, Preencher_Dataset = Retorno_DataSet, QUERY = Retorno_DataSet,
            Qry1 = Retorno_DataSet, Query = Retorno_DataSet, RETORNA_DATASET = Retorno_DataSet, RETORNO_DATASET = Retorno_DataSet, RS = Retorno_DataSet, RS_RowsAffected = Retorno_DataSet,
            Ret_DataSet = Retorno_DataSet, RetornaDataSet = Retorno_DataSet, Retorna_DataSet = Retorno_DataSet, Retorna_DataSet_Adapter_Fill = Retorno_DataSet, Retorna_DataSet_Com_Dados = Retorno_DataSet, Retorna_Data_Set = Retorno_DataSet,
            Retorna_Registros = Retorno_DataSet, Retorna_Select = Retorno_DataSet, Retorna_Somente_DataSet = Retorno_DataSet, Retorna_Somente_DataSetStatus = Retorno_DataSet, Retorna_Tabela = Retorno_DataSet, Retorna_Tabela_Por_Indice = Retorno_DataSet,
            Retorna_Varios_Registros = Retorno_DataSet, RetornarDataSet = Retorno_DataSet, RetornarDataSet_SemDataReader = Retorno_DataSet, Retornar_DataSet = Retorno_DataSet, Retornar_DataSet_Preenchido = Retorno_DataSet, RetornoDataSet = Retorno_DataSet,
            Retorno_ADO_DataSet = Retorno_DataSet, Retorno_Dataset = Retorno_DataSet, Retorno_ExecuteReader = Retorno_DataSet, Retorno_em_Dataset = Retorno_DataSet, Retorny_DataSet = Retorno_DataSet, Return = Retorno_DataSet,
            ReturnDataTable = Retorno_DataSet, SOmente_Dataset = Retorno_DataSet, SPNormal = Retorno_DataSet, SP_DataSet = Retorno_DataSet, SP_RETORNA_DATASET = Retorno_DataSet, SP_RETORNO_DATASET = Retorno_DataSet,
            SP_RETURN_DATASET = Retorno_DataSet, SP_Retorna_DataSet = Retorno_DataSet, SP_Retorna_TableName = Retorno_DataSet, SR_DataSet = Retorno_DataSet, Somente_Dados = Retorno_DataSet, Spc_DataSet = Retorno_DataSet,
            SqlDataAdapter = Retorno_DataSet, Sql_Client_DataSet = Retorno_DataSet, Static = Retorno_DataSet, TABLE = Retorno_DataSet, TABLE_DATASET = Retorno_DataSet, T_DataSet = Retorno_DataSet,
            Tabela = Retorno_DataSet, Tabelas = Retorno_DataSet, Todas_Tabelas = Retorno_DataSet, Todas_Tabelas_Retornadas = Retorno_DataSet, Tran = Retorno_DataSet, ds = Retorno_DataSet,
            dsDataSet_Populado = Retorno_DataSet, eDataSet = Retorno_DataSet, eDataTable = Retorno_DataSet, eRS_DataSet_Table_Multiple = Retorno_DataSet, eRetorna_DataSet = Retorno_DataSet, eRetorno_DataSet = Retorno_DataSet,
            eRetorno_Dataset = Retorno_DataSet, eSP_DataSet = Retorno_DataSet, eTR_DataSet = Retorno_DataSet, eTabelas_Separadas = Retorno_DataSet, iDataSet = Retorno_DataSet, reRetorno_DataSet = Retorno_DataSet,
            retDataSet = Retorno_DataSet, retorna_dataSet = Retorno_DataSet, rsIndepedente = Retorno_DataSet, somente_DataSet = Retorno_DataSet, tDataSet = Retorno_DataSet, tpDataTable = Retorno_DataSet,
            xRS = Retorno_DataSet,
            Nenhum = Retorno_Valor,
            ADO_NET_DataSet = Retorno_DataSet, BancoDados = Retorno_DataSet, CompletoDataSet = Retorno_DataSet, DataSet_SemRet = Retorno_DataSet, DataSet_Tabela = Retorno_DataSet, DataSet_TablesObrigatorias = Retorno_DataSet,
            ECSP_DataSet = Retorno_DataSet, Enumerado_DataSet = Retorno_DataSet, ExecuteReader = Retorno_DataSet, L2Tabelas = Retorno_DataSet, RS1 = Retorno_DataSet, RS_DataSet = Retorno_DataSet,
            Response = Retorno_DataSet, RetornoSP_DataSet = Retorno_DataSet, SELECT = Retorno_DataSet, SPR_DS = Retorno_DataSet, SP_DATASET = Retorno_DataSet, SQLDataSet = Retorno_DataSet,
            Satisfaz = Retorno_DataSet, Select = Retorno_DataSet, SomarCarga = Retorno_DataSet, SomenteDataSet = Retorno_DataSet, Somente_DataSet = Retorno_DataSet, StoredProcedure_com_Parametros = Retorno_DataSet,
            TABELAS = Retorno_DataSet, TABELA_VARIAVEIS = Retorno_DataSet, TIPO_RETORNO_EOF = Retorno_DataSet, Tipo_Data_Set = Retorno_DataSet, Trazer_Dados_DataSet = Retorno_DataSet, Usa_ExecuteReader = Retorno_DataSet,
            WithParametersDataSet = Retorno_DataSet, dsRetorno = Retorno_DataSet, e03_Tabela = Retorno_DataSet, retDataset = Retorno_DataSet, tpComando_DataSet = Retorno_DataSet,
        }
    }
}
