using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace CALTARIX
{
    public class ConexaoSqlClient
    {
        public const int cntCommandTimeoutDefault = 120;

        #region Diagnóstico de Pool / Vazamento de Conexão

        // Limite de conexões vivas acima do qual a biblioteca força a limpeza do pool
        public const int cntLimite_Pool_Alerta = 70;
        // Faixas de alerta de pico registradas no log (Debug.WriteLine + arquivo)
        private static readonly int[] cntFaixas_Alerta_Pico = new int[] { 50, 70, 90 };

        // Contadores estáticos compartilhados por todas as instâncias da biblioteca
        private static int myConexoes_Vivas = 0;
        private static int myPico_Conexoes_Vivas = 0;
        private static int myTotal_Limpezas_Pool = 0;
        private static int myFaixa_Pico_Registrada = 0;
        private static DateTime myData_Ultima_Limpeza_Pool = DateTime.MinValue;
        private static readonly object myTrava_Log = new object();

        /// <summary>
        /// Conexões SqlClient atualmente vivas (abertas e não fechadas)
        /// </summary>
        public static int Conexoes_Vivas { get { return myConexoes_Vivas; } }

        /// <summary>
        /// Maior quantidade de conexões vivas já registrada desde o início da execução
        /// </summary>
        public static int Pico_Conexoes_Vivas { get { return myPico_Conexoes_Vivas; } }

        /// <summary>
        /// Quantidade de vezes que SqlConnection.ClearAllPools() foi acionado pela biblioteca
        /// </summary>
        public static int Total_Limpezas_Pool { get { return myTotal_Limpezas_Pool; } }

        /// <summary>
        /// Data/hora da última limpeza de pool acionada pela biblioteca (MinValue se nunca ocorreu)
        /// </summary>
        public static DateTime Data_Ultima_Limpeza_Pool { get { return myData_Ultima_Limpeza_Pool; } }

        // Caminho do arquivo de log onde os alertas de pool são gravados (pode ser alterado pelo chamador)
        public static string Arquivo_Log_Pool { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "SylaVia_Pool.log");

        /// <summary>
        /// Monta uma string com o diagnóstico atual do pool de conexões
        /// </summary>
        public static string Diagnostico_Pool()
        {
            return string.Format("Conexões vivas: {0} | Pico: {1} | ", myConexoes_Vivas, myPico_Conexoes_Vivas)
                 + string.Format("Limite de alerta: {0} | Limpezas de pool: {1}", cntLimite_Pool_Alerta, myTotal_Limpezas_Pool)
                 + (myData_Ultima_Limpeza_Pool == DateTime.MinValue ? string.Empty : string.Format(" | Última: {0:dd/MM/yyyy HH:mm:ss}", myData_Ultima_Limpeza_Pool));
        }

        /// <summary>
        /// Registra um alerta do pool, tanto no Debug quanto no arquivo de log configurado
        /// </summary>
        private static void _Registrar_Log_Pool(string sMensagem)
        {
            string sLinha = string.Format("{0:dd/MM/yyyy HH:mm:ss} | {1}", DateTime.Now, sMensagem);
            System.Diagnostics.Debug.WriteLine("SylaVia.Std: " + sLinha);
            try
            {
                string sArquivo = Arquivo_Log_Pool;
                if (string.IsNullOrWhiteSpace(sArquivo)) return;
                lock (myTrava_Log)
                {
                    System.IO.File.AppendAllText(sArquivo, sLinha + System.Environment.NewLine, new UTF8Encoding(true));
                }
            }
            catch
            {
                // Falha ao gravar o log jamais pode derrubar a aplicação
            }
        }

        /// <summary>
        /// Verifica se o pico de conexões vivas atingiu alguma faixa de alerta ainda não registrada
        /// </summary>
        private static void _Verificar_Faixa_Pico(int iConexoes_Vivas)
        {
            if (iConexoes_Vivas <= myFaixa_Pico_Registrada) return;
            // Registra cada faixa de alerta ultrapassada pelo pico atual (sem repetir faixas já registradas)
            for (int i = 0; i < cntFaixas_Alerta_Pico.Length; i++)
            {
                int iFaixa = cntFaixas_Alerta_Pico[i];
                if (iConexoes_Vivas >= iFaixa && myFaixa_Pico_Registrada < iFaixa)
                {
                    myFaixa_Pico_Registrada = iFaixa;
                    _Registrar_Log_Pool(string.Format("ALERTA: conexões vivas atingiram {0}. Provável vazamento de conexão. {1}", iFaixa, Diagnostico_Pool()));
                }
            }
        }

        #endregion

        // Contador interno de quantas vezes Transacao_Begin foi chamado
        private int myContador_Transacoes = 0;

        // Cada conexão pode ter transações abertas dependendo de como estamos trabalhando
        public SqlTransaction Transacao { get { return myTransacao; } }
        public int CommandTimeout { get; set; }
        public int Contador_Transacoes { get { return myContador_Transacoes; } }
        public bool Em_Transacao
        {
            get
            {
                if (myTransacao != null) return true;
                return false;
            }
        }

        public bool IS_CALTARIX_Admin { get; set; } = false;

        // Armazena o último meio de conexão usada por esta instância
        public SqlConnection Conexao { get { return myConexao; } }
        private SqlConnection myConexao;
        
        // Transações com diferntes níveis de isolamento
        private SqlTransaction myTransacao;

        private string myString_Conexao = string.Empty;

        public string String_Conexao { get { return myString_Conexao; } }

        public ConnectionState Estado_Conexao
        {
            get
            {
                if (myConexao == null) return ConnectionState.Closed;
                return myConexao.State;
            }
        }

        public Dictionary<string, object> CALTARIX_SESSION_CONTEXT { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Biblioteca de acesso a dados do SQL Server conhecida como SylaVia.Std
        /// </summary>
        /// <param name="sStringConexao">String de Conexão externa ao objeto</param>
        public ConexaoSqlClient(string sStringConexao)
        {
            myString_Conexao = sStringConexao;
            myConexao = Abrir_Conexao();
            _Contabilizar_Conexao_Viva();
            CommandTimeout = cntCommandTimeoutDefault;
        }

        /// <summary>
        /// Biblioteca de acesso a dados do SQL Server conhecida como SylaVia.Std
        /// </summary>
        /// <param name="objConn">Conexão SqlConnection</param>
        public ConexaoSqlClient(SqlConnection objConn)
        {
            myString_Conexao = objConn.ConnectionString;
            myConexao = objConn;
            _Contabilizar_Conexao_Viva();
            CommandTimeout = cntCommandTimeoutDefault;
        }

        // Segurança: Caso a pessoa tenha esquecido a conexão aberta, vamos fazer o favor de fechar por ela
        ~ConexaoSqlClient()
        {
            try
            {
                Fechar();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Incrementa o contador global de conexões vivas toda vez que myConexao recebe uma nova conexão
        /// </summary>
        private void _Contabilizar_Conexao_Viva()
        {
            if (myConexao == null) return;
            int iViva = System.Threading.Interlocked.Increment(ref myConexoes_Vivas);
            if (iViva > myPico_Conexoes_Vivas) myPico_Conexoes_Vivas = iViva;
            _Verificar_Faixa_Pico(iViva);
        }
        
        /// <summary>
        /// Abrir uma conexão usando a string de conexão da instância da classe atual
        /// </summary>
        /// <returns>SqlConnection</returns>
        public SqlConnection Abrir_Conexao()
        {
            return Abrir_Conexao(string.Empty);
        }
        
        /// <summary>
        /// Abre uma conexão a partir de uma string de conexão informada
        /// </summary>
        /// <param name="sString_Conexao">String de Conexão específica</param>
        /// <returns>SqlConnection</returns>
        public SqlConnection Abrir_Conexao(string sString_Conexao)
		{
            string s_Conn = string.IsNullOrWhiteSpace(sString_Conexao) ? myString_Conexao : sString_Conexao;
            SqlConnection odbConexao = new SqlConnection(s_Conn);

            try
            {
                odbConexao.Open();
            }
            catch (InvalidOperationException)
            {
                // O pool de conexões está saturado: descarta a conexão, limpa o pool
                // e faz uma nova tentativa de abertura.
                try
                {
                    odbConexao.Dispose();
                }
                catch
                {
                }

                _Limpar_Pool();
                odbConexao = new SqlConnection(s_Conn);
                odbConexao.Open();
            }

            return odbConexao;
        }

        /// <summary>
        /// Cria uma variável oculta entre as partes distintas da sessão de banco de dados que pode ser usada pela Trigger ou qualquer outra estrutura de banco para ler algum dado.
        /// O valor pode ser obtido na base de dados através do comando: SESSION_CONTEXT(N'chave')
        /// </summary>
        /// <param name="type">Tipo do Dado</param>
        /// <param name="nome">Nome da Variável que será criada no Database Engine. Não pode ter espaço</param>
        /// <param name="valor">Valor que será atribuído</param>
        /// <returns>Retorna um objeto Exception ou null em caso de êxito</returns>
        public Exception Adicionar_Session_Context(SqlDbType type, string nome, object valor)
        {
            try
            {
                SqlCommand command;
                using (command = myConexao.CreateCommand())
                {
                    command.CommandText = "EXEC sys.sp_set_session_context @key=@key, @value=@value, @read_only=0;";
                    command.Parameters.Add("@key", SqlDbType.NVarChar, 128).Value = nome;
                    command.Parameters.Add("@value", type).Value = valor;
                    command.ExecuteNonQuery();                    
                    CALTARIX_SESSION_CONTEXT[nome] = valor;
                }
                return null;        
            }
            catch (Exception)
            {
                throw;
            }            
        }

        /// <summary>
        /// Fecha uma conexão ao banco de dados ativa.
        /// </summary>
		public void Fechar()
		{
            if (myContador_Transacoes > 0) throw new Exception($"SylaVia.Std: Existem {myContador_Transacoes} transações abertas");
            if (myConexao != null)
            {
                try
                {
                    try
                    {
                        myConexao.Close();
                        myConexao.Dispose();
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    myConexao = null;
                    System.Threading.Interlocked.Decrement(ref myConexoes_Vivas);
                    // Ao ultrapassar o limite de alerta, força a limpeza do pool
                    if (myConexoes_Vivas > cntLimite_Pool_Alerta) _Limpar_Pool();
                }
            }
		}

        /// <summary>
        /// Remove todas as conexões ociosas do pool do ADO.NET para desbloquear novos acessos
        /// </summary>
        private static void _Limpar_Pool()
        {
            try
            {
                SqlConnection.ClearAllPools();
                System.Threading.Interlocked.Increment(ref myTotal_Limpezas_Pool);
                myData_Ultima_Limpeza_Pool = DateTime.Now;
                _Registrar_Log_Pool("LIMPEZA DE POOL acionada. " + Diagnostico_Pool());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Faz o Rollback em todas as transações abertas não terminadas e fecha a conexão aberta.
        /// </summary>
		public void Fechar_e_Rollback()
		{
            // Manda fazer Rollback em todas as transações que não foram terminadas...
            try
            {
                for (int i = myContador_Transacoes, j = 1; j <= i; j++)
                {
                    Transacao_Rollback();
                }
            }
            catch
            {
                // A conexão será fechada de qualquer forma; o servidor desfaz o que ficou pendente
                myContador_Transacoes = 0;
                myTransacao = null;
            }

			// E depois fecha
			Fechar();
		}
        
        /// <summary>
        /// Inicia uma transação com o nível de isolamento padrão
        /// </summary>
        public void Transacao_Begin()
        {
            // Se a transação ainda não foi inicializada
            if (myTransacao == null) myTransacao = myConexao.BeginTransaction();
            myContador_Transacoes++;
        }

        /// <summary>
        /// Inicia uma transação com o nível de isolamento indicado
        /// </summary>
        public void Transacao_Begin(IsolationLevel eIsolation_Level)
        {
            // Se a transação ainda não foi inicializada
            if (myTransacao == null) myTransacao = myConexao.BeginTransaction(eIsolation_Level);
            myContador_Transacoes++;
        }

        /// <summary>
        /// Confirma as alterações e encerra uma transação aberta
        /// </summary>
        /// <param name="bIgnorarErro">True para que caso ocorra erro no commit da transação de banco de dados não seja exibida uma exceção e ignorado qualquer erro</param>
        /// <remarks>IMPORTANTE: Com bIgnorarErro igual a true, erros são ignorados e a transação aberta é removida mesmo quando ocorre erro.</remarks>
        public void Transacao_Commit(bool bIgnorarErro = false)
        {
            // Se ainda não temos uma transação aberta
            if (myContador_Transacoes == 0) throw new Exception("SylaVia.Std: A fila de transações associada a esta conexão está vazia");

            // Se a transação Master está sendo confirmada, todas as outras foram confirmadas também em chamadas posteriores, então encerramos
            if (myContador_Transacoes == 1)
            {
                if (!bIgnorarErro)
                {
                    // Confirmando a transação
                    myTransacao.Commit();
                    // Limpando o identificador para a próxima transação
                    myTransacao = null;
                }
                else
                {
                    try
                    {
                        // Confirmando a transação
                        myTransacao.Commit();
                    }
                    catch
                    {

                    }
                    finally
                    {
                        // Limpando o identificador para a próxima transação
                        myTransacao = null;
                    }
                }
            }

            myContador_Transacoes--;
        }

        /// <summary>
        /// Desfaz as alterações e encerra uma transação aberta
        /// </summary>
        public void Transacao_Rollback()
        {
            // Se ainda não temos uma transação aberta
            if (myContador_Transacoes == 0) throw new Exception("SylaVia.Std: A fila de transações associada a esta conexão está vazia");

            // Se a transação Master está sendo desfeita, todas as outras foram desfeitas também em chamadas posteriores, então encerramos
            if (myContador_Transacoes == 1)
            {
                // Desfazendo a transação
                myTransacao.Rollback();
                // Limpando o identificador para a próxima transação
                myTransacao = null;
            }

            myContador_Transacoes--;
        }

        /// <summary>
        /// Executar um comando SQL usando a transação informada
        /// </summary>
        /// <param name="sSql">Comando SQL</param> 
        /// <param name="objTransaction">Transação Atual</param>
        /// <param name="iCommandTimeout">Tempo de vida do comando</param>
        public void Executar_Sql(string sSql, SqlTransaction objTransaction, int iCommandTimeout)
        {
            Executar_Sql(sSql, objTransaction, iCommandTimeout, CommandType.Text);
        }

        /// <summary>
        /// Executar um comando SQL usando a transação atual e tempo de vida longo de execução
        /// </summary>
        /// <param name="sSql">Comando SQL</param>            
        public void Executar_Sql(string sSql)
        {
            Executar_Sql(sSql, myTransacao, cntCommandTimeoutDefault, CommandType.Text);
        }

        /// <summary>
        /// Executar um comando SQL usando a transação informada.
        /// </summary>
        /// <param name="sSql">Comando SQL</param> 
        /// <param name="objTransaction">Transação Atual</param>
        public void Executar_Sql(string sSql, SqlTransaction objTransaction)
        {
            Executar_Sql(sSql, objTransaction, cntCommandTimeoutDefault, CommandType.Text);
        }

        /// <summary>
        /// Exeuta um comando SQL e ignora se ela gera algum retorno
        /// </summary>
        /// <param name="sSql">Comando SQL</param>
        /// <param name="objTransaction">Transação Atual</param>
        /// <param name="iCommandTimeout">Segundos para Timeout</param>
        public void Executar_Sql(string sSql, SqlTransaction objTransaction, int iCommandTimeout, CommandType eCommandType)
		{
			SqlCommand command = new SqlCommand(sSql, myConexao, objTransaction);
            command.CommandTimeout = iCommandTimeout;
            command.CommandType = eCommandType;
            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                command.Dispose();
            }
		}

        
        /// <summary>
        /// Retorna o próxima referência numérica para uma tabela e campo informados
        /// </summary>
        /// <param name="sTabela">Tabela</param>
        /// <param name="sCampo_Chave">Campo Chave</param>
        /// <param name="sWhere">Onde buscar</param>
        /// <param name="iTamanho_Fixo">Quantos dígitos vai ter a string gerada</param>
        /// <returns>String</returns>
        private string Pegar_Proximo_Codigo(string sTabela, string sCampo_Chave, string sWhere, int iTamanho_Fixo = 0)
        {
            return _Pegar_Proximo_Codigo(this, sTabela, sCampo_Chave, sWhere, iTamanho_Fixo, myTransacao);
        }

        /// <summary>
        /// Retorna o próxima referência numérica para uma tabela e campo informados
        /// </summary>
        /// <param name="sTabela">Tabela</param>
        /// <param name="sCampo_Chave">Campo Chave</param>
        /// <param name="iTamanho_Fixo">Quantos dígitos vai ter a string gerada</param>
        /// <returns>String</returns>
        public string Pegar_Proximo_Codigo(string sTabela, string sCampo_Chave, int iTamanho_Fixo = 0)
        {
            return _Pegar_Proximo_Codigo(this, sTabela, sCampo_Chave, string.Empty, iTamanho_Fixo, myTransacao);
        }

        public SqlDataReader Abrir_DataReader(string sSql, SqlConnection objConn, CommandBehavior eCommandBehavior, bool bAutoRead)
        {
            return _Abrir_DataReader(sSql, objConn, eCommandBehavior, bAutoRead, CommandType.Text);
        }

        public SqlDataReader Abrir_DataReader(string sSql, SqlConnection objConn, CommandBehavior eCommandBehavior)
        {
            return _Abrir_DataReader(sSql, objConn, eCommandBehavior, true, CommandType.Text);
        }

        public SqlDataReader Abrir_DataReader(string sSql, SqlConnection objConn)
        {
            return _Abrir_DataReader(sSql, objConn, CommandBehavior.Default, true, CommandType.Text);
        }

        public SqlDataReader Abrir_DataReader(string sSql)
        {
            return _Abrir_DataReader(sSql, null, CommandBehavior.Default, true, CommandType.Text);
        }

        private SqlDataReader _Abrir_DataReader(string sComando, SqlConnection objConn, CommandBehavior eCommandBehavior, bool bAutoRead, CommandType eCommandType)
        {
            SqlCommand objCommand;
            SqlDataReader objReader = null;

            bool bConexao_Local = false;
            if (objConn == null)
            {
                objConn = Abrir_Conexao(myString_Conexao);
                bConexao_Local = true;
                // A conexão aberta aqui é fechada junto com o DataReader
                eCommandBehavior |= CommandBehavior.CloseConnection;
            }

            try
            {
                // Cria o Command Object
                objCommand = new SqlCommand(sComando, objConn);
                // Executa o comando SQL e retorna o ponteiro para o DataReader
                objReader = objCommand.ExecuteReader(eCommandBehavior);
                // Especifica o tipo de comando
                objCommand.CommandType = eCommandType;
                // Avança o ponteiro para aapontar o primeiro registro do DataReader já estando pronto para o uso
                if (bAutoRead) objReader.Read();
                // Limpa o objeto da memória
                objCommand.Dispose();
            }
            catch
            {
                if (bConexao_Local) objConn.Dispose();
                throw;
            }

            return objReader;
        }

        /// <summary>
        /// Encapsula um SQL e coloca os dados do BD dentro de um objeto DataSet usando a transação atual
        /// </summary>
        /// <param name="sSql">Consulta SQL</param>
        /// <returns>DataSet</returns>
        public DataSet Carregar_DataSet(string sSql)
        {
            return Carregar_DataSet(sSql, myTransacao);
        }

        /// <summary>
        /// Encapsula um SQL e coloca os dados do BD dentro de um objeto DataSet usando a transação informada
        /// </summary>
        /// <param name="sSql">Consulta SQL</param>
        /// <param name="objTransacao">Transação</param>
        /// <returns>DataSet</returns>
        public DataSet Carregar_DataSet(string sSql, SqlTransaction objTransacao)
        {
            SqlDataAdapter comando;
            DataSet conj = new DataSet();
            SqlCommand objCommand = new SqlCommand();
            objCommand.Transaction = objTransacao;
            objCommand.CommandText = sSql;
            objCommand.Connection = myConexao;
            objCommand.CommandTimeout = 0;
            comando = new SqlDataAdapter(objCommand);
            comando.Fill(conj);
            comando.Dispose();
            return conj;
        }

        /// <summary>
        /// Pega a data e hora atuais do servidor do SQL Server usando a transação atual
        /// </summary>
        /// <returns>DateTime ou DateTime.MinValue quando não houver registro</returns>
        public DateTime Pegar_Data_Servidor()
        {
            return Pegar_Data_Servidor(myTransacao);
        }

        /// <summary>
        /// Pega a data e hora atuais do servidor do SQL Server usando uma transação informada
        /// </summary>
        /// <returns>DateTime ou DateTime.MinValue quando não houver registro</returns>
        public DateTime Pegar_Data_Servidor(SqlTransaction objTransacao)
        {
            DataSet ds = this.Carregar_DataSet("SELECT GETDATE() AS Data_Hora", objTransacao);
            if (ds.Tables[0].Rows.Count > 0) return Convert.ToDateTime(ds.Tables[0].Rows[0][0]);
            return DateTime.MinValue;
        }

        /// <summary>
        /// Pega o nome do banco de dados atualmente conectado
        /// </summary>
        /// <returns>String ou string vazio quando não houver registro</returns>
        public string Pegar_Nome_Banco_Dados_Servidor()
        {
            return Pegar_Nome_Banco_Dados_Servidor(myTransacao);
        }

        /// <summary>
        /// Pega o nome do banco de dados atualmente conectado usando a transação informada
        /// </summary>
        /// <returns>String ou string vazio quando não houver registro</returns>
        public string Pegar_Nome_Banco_Dados_Servidor(SqlTransaction objTransacao)
        {
            DataSet ds = this.Carregar_DataSet("SELECT db_name() AS Nome_DB", objTransacao);
            if (ds.Tables[0].Rows.Count > 0) return ds.Tables[0].Rows[0][0].ToString();
            return string.Empty;
        }

        /// <summary>
        /// Pega a lista de bancos de dados do SQL Server usando a transação atual
        /// </summary>
        /// <param name="bApenasNome">False para pegar todos os campos</param>
        /// <returns>DataSet</returns>
        public DataSet Pegar_Lista_Banco_Dados(bool bApenasNome = true)
        {
            return Pegar_Lista_Banco_Dados(myTransacao, bApenasNome);
        }

        /// <summary>
        /// Pega a lista de bancos de dados do SQL Server usando a transação informada
        /// </summary>
        /// <param name="bApenasNome">False para pegar todos os campos</param>
        /// <returns>DataSet</returns>
        public DataSet Pegar_Lista_Banco_Dados(SqlTransaction objTransacao, bool bApenasNome = true)
        {
            if(bApenasNome) return this.Carregar_DataSet("SELECT 0 AS Icone, name FROM sys.databases ORDER BY name", objTransacao);
            return this.Carregar_DataSet("SELECT 0 AS Icone, * FROM sys.databases ORDER BY name", objTransacao);
        }

        /// <summary>
        /// Pega a a lista de tabelas do banco de dados atual usando a transação atual
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet Pegar_Lista_Tabelas()
        {
            return Pegar_Lista_Tabelas(myTransacao);
        }

        /// <summary>
        /// Pega a a lista de tabelas do banco de dados atual usando a transação informada
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet Pegar_Lista_Tabelas(SqlTransaction objTransacao)
        {
            return this.Carregar_DataSet("SELECT 0 AS Icone, TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE' ORDER BY TABLE_NAME", objTransacao);
        }

        /// <summary>
        /// Pega a lista de todos os campos de todas as tabelas do banco de dados atual usando a transação atual
        /// </summary>
        /// <param name="bResumido">True para pegar apenas as colunas nome, tipo, tamanho e null</param>
        /// <returns>DataSet</returns>
        public DataSet Pegar_Lista_Campos(bool bResumido = false)
        {
            return this.Pegar_Lista_Campos(string.Empty, bResumido);
        }

        /// <summary>
        /// Pega a lista de todos os campos da tabela informada usando a transação atual
        /// </summary>
        /// <param name="sTabela">Nome da Tabela</param>
        /// <param name="bResumido">True para pegar apenas as colunas nome, tipo, tamanho e null</param>
        /// <returns></returns>
        public DataSet Pegar_Lista_Campos(string sTabela, bool bResumido = false)
        {
            StringBuilder sbSQL = new StringBuilder();

            if (bResumido)
            {
                sbSQL.Append("SELECT");
                sbSQL.Append("    X.COLUMN_NAME,");
                sbSQL.Append("    X.DATA_TYPE_AJUSTADO + ' ' + X.IS_NULLABLE_AJUSTADO AS DATA_TYPE ");
                sbSQL.Append("FROM(");
                sbSQL.Append("    SELECT");
                sbSQL.Append("        COLUMN_NAME,");
                sbSQL.Append("        UPPER(CASE");
                sbSQL.Append("            WHEN NOT CHARACTER_MAXIMUM_LENGTH IS NULL THEN DATA_TYPE + '(' + CAST(CHARACTER_MAXIMUM_LENGTH AS VARCHAR(10)) + ')'");
                sbSQL.Append("            WHEN(UPPER(DATA_TYPE) = 'NUMERIC' OR UPPER(DATA_TYPE) = 'DECIMAL') THEN DATA_TYPE + '(' + CAST(NUMERIC_PRECISION AS VARCHAR(10)) + ',' + CAST(NUMERIC_SCALE AS VARCHAR(10)) + ')'");
                sbSQL.Append("            ELSE DATA_TYPE");
                sbSQL.Append("        END) AS DATA_TYPE_AJUSTADO,");
                sbSQL.Append("        CASE");
                sbSQL.Append("            WHEN IS_NULLABLE = 'YES' THEN 'NULL'");
                sbSQL.Append("            ELSE 'NOT NULL'");
                sbSQL.Append("        END AS IS_NULLABLE_AJUSTADO,");
                sbSQL.Append("        ORDINAL_POSITION");
                sbSQL.Append("    FROM INFORMATION_SCHEMA.COLUMNS");
                if (!string.IsNullOrWhiteSpace(sTabela)) sbSQL.Append("    WHERE TABLE_NAME = '" + sTabela.Replace("'", "''") + "'");
                sbSQL.Append(") AS X ");
                sbSQL.Append("ORDER BY X.ORDINAL_POSITION");
            }
            else
            {
                if(string.IsNullOrWhiteSpace(sTabela)) 
                    sbSQL.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS ORDER BY ORDINAL_POSITION");
                else 
                    sbSQL.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + sTabela.Replace("'", "''") + "' ORDER BY ORDINAL_POSITION");
            }

            return this.Carregar_DataSet(sbSQL.ToString());
        }

        /// <summary>
        /// Executa o comando SQL "SELECT SERVERPROPERTY('ServerName')" usando a transação atual e retorna seu valor.
        /// SQL Server sintaxe: Exibe o nome do servidor, incluindo o nome da instância
        /// </summary>
        public string Pegar_SERVERPROPERTY_ServerName()
        {
            return Carregar_DataSet("SELECT SERVERPROPERTY('ServerName')").Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// Executa o comando SQL "SELECT @@SERVICENAME" usando a transação atual e retorna seu valor
        /// SQL Server sintaxe: Nome do serviço SQL Server 
        /// </summary>
        public string Pegar_VarGlobal_SERVICENAME()
        {
            return Carregar_DataSet("SELECT @@SERVICENAME").Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// Executa o comando SQL "SELECT @@LANGUAGE" usando a transação atual e retorna seu valor
        /// SQL Server sintaxe: Retorna o nome do idioma que está usando no momento
        /// </summary>
        public string Pegar_VarGlobal_LANGUAGE()
        {
            return Carregar_DataSet("SELECT @@LANGUAGE").Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// Executa o comando SQL "SELECT @@VERSION" usando a transação atual e retorna seu valor
        /// SQL Server sintaxe: Retorna uma string formatada com formação sobre o servidor.
        /// </summary>
        public string Pegar_VarGlobal_VERSION()
        {
            return Carregar_DataSet("SELECT @@VERSION").Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// Pega o histórico de backups de todos os bancos de dados do servidor usando a transação atual
        /// </summary>
        /// <param name="sDatabase">Opcional. Nome da base de dados</param>
        public DataSet Pegar_Historico_Backup(string sDatabase)
        {
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append("SELECT bs.database_name,");
            sbSQL.Append("    backuptype = CASE");
            sbSQL.Append("            WHEN bs.type = 'D'");
            sbSQL.Append("            AND bs.is_copy_only = 0 THEN 'Full Database'");
            sbSQL.Append("            WHEN bs.type = 'D'");
            sbSQL.Append("            AND bs.is_copy_only = 1 THEN 'Full Copy-Only Database'");
            sbSQL.Append("            WHEN bs.type = 'I' THEN 'Differential database backup'");
            sbSQL.Append("            WHEN bs.type = 'L' THEN 'Transaction Log'");
            sbSQL.Append("            WHEN bs.type = 'F' THEN 'File or filegroup'");
            sbSQL.Append("            WHEN bs.type = 'G' THEN 'Differential file'");
            sbSQL.Append("            WHEN bs.type = 'P' THEN 'Partial'");
            sbSQL.Append("            WHEN bs.type = 'Q' THEN 'Differential partial'");
            sbSQL.Append("        END + ' Backup',");
            sbSQL.Append("    CASE bf.device_type");
            sbSQL.Append("            WHEN 2 THEN 'Disk'");
            sbSQL.Append("            WHEN 5 THEN 'Tape'");
            sbSQL.Append("            WHEN 7 THEN 'Virtual device'");
            sbSQL.Append("            WHEN 9 THEN 'Azure Storage'");
            sbSQL.Append("            WHEN 105 THEN 'A permanent backup device'");
            sbSQL.Append("            ELSE 'Other Device'");
            sbSQL.Append("        END AS DeviceType,");
            sbSQL.Append("    bms.software_name AS backup_software,");
            sbSQL.Append("    bs.recovery_model,");
            sbSQL.Append("    bs.compatibility_level,");
            sbSQL.Append("    BackupStartDate = bs.Backup_Start_Date,");
            sbSQL.Append("    BackupFinishDate = bs.Backup_Finish_Date,");
            sbSQL.Append("    LatestBackupLocation = bf.physical_device_name,");
            sbSQL.Append("    backup_size_mb = CONVERT(decimal(10, 2), bs.backup_size / 1024./ 1024.),");
            sbSQL.Append("    compressed_backup_size_mb = CONVERT(decimal(10, 2), bs.compressed_backup_size / 1024./ 1024.),");
            sbSQL.Append("    database_backup_lsn,");
            sbSQL.Append("    checkpoint_lsn,");
            sbSQL.Append("    begins_log_chain,");
            sbSQL.Append("    bms.is_password_protected ");
            sbSQL.Append("FROM msdb.dbo.backupset bs ");
            sbSQL.Append("LEFT OUTER JOIN msdb.dbo.backupmediafamily bf ON bs.[media_set_id] = bf.[media_set_id] ");
            sbSQL.Append("INNER JOIN msdb.dbo.backupmediaset bms ON bs.[media_set_id] = bms.[media_set_id] ");
            if(!string.IsNullOrWhiteSpace(sDatabase)) sbSQL.Append("WHERE bs.database_name = '" + sDatabase.Replace("'", "''") + "' ");
            sbSQL.Append("ORDER BY bs.database_name ASC, bs.Backup_Start_Date DESC;");

            return this.Carregar_DataSet(sbSQL.ToString());
        }

        /// <summary>
        /// Pega a lista de transações ativas do banco de dados com session_id, Minutos Inteiro, Segundos e Minutos Fracionado
        /// </summary>
        public DataSet Pegar_Lista_Transacoes()
        {
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append("select");
            sbSQL.Append("    session_tran.session_id,");
            sbSQL.Append("    active_tran.transaction_begin_time,");
            sbSQL.Append("    datediff(minute, active_tran.transaction_begin_time, getdate()) AS Minutos_Inteiro,");
            sbSQL.Append("    datediff(second, active_tran.transaction_begin_time, getdate()) AS Segundos,");
            sbSQL.Append("    datediff(second, active_tran.transaction_begin_time, getdate()) / 60.0 AS Minutos_Fracionado ");
            sbSQL.Append("from sys.dm_tran_active_transactions as active_tran ");
            sbSQL.Append("inner join sys.dm_tran_session_transactions as session_tran on active_tran.transaction_id = session_tran.transaction_id");
            return this.Carregar_DataSet(sbSQL.ToString());
        }

        /// <summary>
        /// Pega a lista de processos do SQL Server
        /// </summary>
        public DataSet Pegar_Lista_Processos()
        {
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append("SELECT db_name(dbid) as db_name, cmd, * FROM master..sysProcesses ORDER BY db_name(dbid), spid");
            return this.Carregar_DataSet(sbSQL.ToString());
        }

        /// <summary>
        /// Retorna a lista de índices fragmentados no banco de dados atual
        /// </summary>
        /// <param name="bApenasFragmentados">False para pegar todos os índices, fragmentados ou não</param>
        public DataSet Pegar_Lista_Indices_Fragmentados(bool bApenasFragmentados = true)
        {
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append("SELECT ");
            sbSQL.Append("    OBJECT_NAME(ips.object_id) AS TableName,");
            sbSQL.Append("    ISNULL(i.name, '<TABLE HEAP>') AS IndexName,");
            sbSQL.Append("    ips.index_id,");
            sbSQL.Append("    ips.page_count,");
            sbSQL.Append("    ips.avg_fragmentation_in_percent ");
            sbSQL.Append("FROM");
            sbSQL.Append("    sys.dm_db_index_physical_stats(DB_ID(), NULL, NULL, NULL, 'LIMITED') AS ips ");
            sbSQL.Append("JOIN");
            sbSQL.Append("    sys.indexes AS i ON ips.object_id = i.object_id AND ips.index_id = i.index_id ");
            if(bApenasFragmentados)
            {
                sbSQL.Append("WHERE");
                sbSQL.Append("    ips.avg_fragmentation_in_percent > 0");
            }
            sbSQL.Append("ORDER BY");
            sbSQL.Append("    ips.avg_fragmentation_in_percent DESC");

            return this.Carregar_DataSet(sbSQL.ToString());
        }

        /// <summary>
        /// Carregar a Stored Procedure informada
        /// </summary>
        /// <param name="objStored_Procedure">Objeto Stored_Procedure</param>
        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure)
        {
            Executar_Stored_Procedure(objStored_Procedure, myTransacao, CommandTimeout, CommandType.StoredProcedure, eTipo_Retorno_SP.Retorno_DataSet);
        }

        /// <summary>
        /// Carregar a Stored Procedure informada
        /// </summary>
        /// <param name="objStored_Procedure">Objeto Stored_Procedure</param>
        /// <param name="objTransaction">Transação SQL</param>
        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction)
        {
            Executar_Stored_Procedure(objStored_Procedure, objTransaction, CommandTimeout, CommandType.StoredProcedure, eTipo_Retorno_SP.Retorno_DataSet);
        }

        /// <summary>
        /// Carregar a Stored Procedure informada
        /// </summary>
        /// <param name="objStored_Procedure">Objeto Stored_Procedure</param>
        /// <param name="Tipo_Retorno_SP">Tipo de Retorno. Valor, DataReader ou DataSet</param>
        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, eTipo_Retorno_SP Tipo_Retorno_SP)
        {
            Executar_Stored_Procedure(objStored_Procedure, myTransacao, CommandTimeout, CommandType.StoredProcedure, Tipo_Retorno_SP);
        }

        /// <summary>
        /// Carregar a Stored Procedure informada
        /// </summary>
        /// <param name="objStored_Procedure">Objeto Stored_Procedure</param>
        /// <param name="objTransaction">Transação SQL</param>
        /// <param name="Tipo_Retorno_SP">Tipo de Retorno. Valor, DataReader ou DataSet</param>
        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction, eTipo_Retorno_SP Tipo_Retorno_SP)
        {
            Executar_Stored_Procedure(objStored_Procedure, objTransaction, CommandTimeout, CommandType.StoredProcedure, Tipo_Retorno_SP);
        }

        /// <summary>
        /// Carregar a Stored Procedure informada
        /// </summary>
        /// <param name="objStored_Procedure">Objeto Stored_Procedure</param>
        /// <param name="objTransaction">Transação SQL</param>
        /// <param name="iCommandTimeout">Segundos para Timeout. Use ZERO (0) para Infinito.</param>
        /// <param name="Tipo_Retorno_SP">Tipo de Retorno. Valor, DataReader ou DataSet</param>
        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction, int iCommandTimeout, eTipo_Retorno_SP Tipo_Retorno_SP)
        {
            Executar_Stored_Procedure(objStored_Procedure, objTransaction, iCommandTimeout, CommandType.StoredProcedure, Tipo_Retorno_SP);
        }

        public void Executar_Stored_Procedure(string sSP)
        {
            Executar_Sql(sSP, myTransacao, CommandTimeout, CommandType.StoredProcedure);
        }

        public void Executar_Stored_Procedure(string sSP, SqlTransaction objTransaction)
        {
            Executar_Sql(sSP, objTransaction, CommandTimeout, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Executar uma Stored Procedure informada
        /// </summary>
        /// <param name="objStored_Procedure">Objeto Stored_Procedure</param>
        public void Executar_Stored_Procedure(Stored_Procedure objStored_Procedure)
        {
            Executar_Stored_Procedure(objStored_Procedure, myTransacao, CommandTimeout, System.Data.CommandType.StoredProcedure, eTipo_Retorno_SP.Retorno_Valor);
        }

        /// <summary>
        /// Executar uma Stored Procedure informada
        /// </summary>
        /// <param name="objStored_Procedure">Objeto Stored_Procedure</param>
        /// <param name="objTransaction">Transação SQL</param>
        public void Executar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction)
        {
            Executar_Stored_Procedure(objStored_Procedure, objTransaction, CommandTimeout, CommandType.StoredProcedure, eTipo_Retorno_SP.Retorno_Valor);
        }

        /// <summary>
        /// Executar uma Stored Procedure informada
        /// </summary>
        /// <param name="objStored_Procedure">Objeto Stored_Procedure</param>
        /// <param name="objTransaction">Transação SQL</param>
        /// <param name="iCommandTimeout">Segundos para Timeout. Use ZERO (0) para Infinito.</param>
        /// <param name="eCommandType">CommandType.StoredProcedure em geral</param>
        /// <param name="Tipo_Retorno_SP">Tipo de retorno esperado</param>
        public void Executar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction, int iCommandTimeout, CommandType eCommandType, eTipo_Retorno_SP Tipo_Retorno_SP)
        {
            // Define o nome da Stored Procedure a executar
            SqlCommand command = new SqlCommand(objStored_Procedure.Nome, myConexao, objTransaction);
            // Define o tempo limite para execução do comando
            command.CommandTimeout = iCommandTimeout;
            // Define que o comando será uma Stored Procedure
            command.CommandType = CommandType.StoredProcedure;

            // Cria os parametros de entrada que recebem os valores configurados no Stored_Procedure
            foreach (Stored_Procedure_Parametro objParametro in objStored_Procedure.Parametros)
            {
                SqlParameter parameter = new SqlParameter(objParametro.Nome_Parametro, objParametro.Tipo_Dados);
                parameter.Direction = ParameterDirection.Input;
                parameter.SqlValue = objParametro.Valor;
                command.Parameters.Add(parameter);
            }

            // Cria o parametro de retorno usando os dados configurados em Stored_Procedure
            SqlParameter retorno = null;
            if(objStored_Procedure.Parametro_Retorno != null)
            {
                retorno = new SqlParameter(objStored_Procedure.Parametro_Retorno.Nome_Parametro, objStored_Procedure.Parametro_Retorno.Tipo_Dados);
                retorno.Direction = ParameterDirection.Output;

                // Ajusta o tamanho do parâmetro caso ele seja informado
                if(objStored_Procedure.Parametro_Retorno.Tamanho > 0) retorno.Size = objStored_Procedure.Parametro_Retorno.Tamanho;

                command.Parameters.Add(retorno);
            }

            // Executa o comando
            try
            {
                // Retorna Valor
                if (Tipo_Retorno_SP == eTipo_Retorno_SP.Retorno_Valor)
                {
                    objStored_Procedure.Registros_Afetados = command.ExecuteNonQuery();
                    // Nem todos os Stored Procedures tem saída, por isso validamos se o usuário instanciou alguma antes de acessar
                    if(objStored_Procedure.Parametro_Retorno != null) objStored_Procedure.Retorno_Valor = retorno.Value;
                }
                // Retorna DataReader
                else if (Tipo_Retorno_SP == eTipo_Retorno_SP.Retorno_DataReader)
                {
                    objStored_Procedure.Retorno_SqlDataReader = command.ExecuteReader();
                    objStored_Procedure.Registros_Afetados = 0;
                }
                // Retorna DataSet
                else if (Tipo_Retorno_SP == eTipo_Retorno_SP.Retorno_DataSet)
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = command;
                    adapter.Fill(objStored_Procedure.Retorno_DataSet);
                    objStored_Procedure.Registros_Afetados = 0;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Libera o objeto da memória após seu uso
                command.Dispose();
            }
        }

        public enum eTipo_Retorno_SP
        {
            Retorno_Valor = 1,
            Retorno_DataReader = 2,
            Retorno_DataSet = 3
        }

        /// <summary>
        /// Executa o comando SQL informado e retorna o valor do campo 0, registro 0 do select
        /// </summary>
        /// <param name="sSql">Comando SQL a ser solicitado ao banco de dados</param>
        /// <param name="Retorno_Padrao_OnError">Se o comando der erro, retorn esse objeto. Exemplo: DBNull.Value, false, objeto com mensagem de erro, etc</param>
        /// <returns>Object</returns>
        public object Pegar_Campo(string sSql, object Retorno_Padrao_OnError = null)
        {
            try
            {
                return Pegar_Campo(sSql, myTransacao);
            }
            catch(Exception)
            {
                if (Retorno_Padrao_OnError == null) throw;
                else return Retorno_Padrao_OnError;
            }
        }

        /// <summary>
        /// Executa o comando SQL informado e retorna o valor do campo 0, registro 0 do select
        /// </summary>
        /// <param name="sSql">Comando SQL a ser solicitado ao banco de dados</param>
        /// <param name="objTransacao">Transação SQL Server</param>
        /// <returns>Object ou String.Empty em caso de dataset vazio</returns>
        public object Pegar_Campo(string sSql, SqlTransaction objTransacao)
        {
            DataSet rs = Carregar_DataSet(sSql, objTransacao);
            if (rs.Tables[0].Rows.Count > 0) return rs.Tables[0].Rows[0][0];
            return string.Empty;
        }
        
        /// <summary>
        /// Exibe um único valor de uma tabela e campo usando a transação atuais
        /// </summary>
        /// <param name="sCampo">Campo</param>
        /// <param name="sTabela">Tabela</param>
        /// <param name="sWhereField">Campo de Checagem</param>
        /// <param name="sWhereValue">Valor do Campo de Checagem</param>
        /// <param name="sComplemento">Complemento do Comando</param>
        /// <param name="bWhereField_Is_String">False para que o WheraField não receba aspas no WHERE</param>
        /// <returns>Object</returns>
        public object Pegar_Campo(string sCampo, string sTabela, string sWhereField, string sWhereValue, string sComplemento, bool bWhereField_Is_String = true)
        {
            return this.Pegar_Campo(sCampo, sTabela, sWhereField, sWhereValue, sComplemento, myTransacao, bWhereField_Is_String);
        }

        /// <summary>
        /// Exibe um único valor de uma tabela e campo atuais do banco
        /// </summary>
        /// <param name="sCampo">Campo</param>
        /// <param name="sTabela">Tabela</param>
        /// <param name="sWhereField">Campo de Checagem</param>
        /// <param name="sWhereValue">Valor do Campo de Checagem</param>
        /// <param name="sComplemento">Complemento do Comando</param>
        /// <param name="objTransacao">Transação SQL Server</param>
        /// <param name="bWhereField_Is_String">False para que o WheraField não receba aspas no WHERE</param>
        /// <returns>Object</returns>
        public object Pegar_Campo(string sCampo, string sTabela, string sWhereField, string sWhereValue, string sComplemento, SqlTransaction objTransacao, bool bWhereField_Is_String = true)
        {
            string sSql = "SELECT TOP 1 " + sCampo;
            sSql = sSql + " FROM " + sTabela;
            if (bWhereField_Is_String) sSql = sSql + " WHERE " + sWhereField + " = '" + Funcoes.Texto.Duplicar_Aspa(sWhereValue) + "'";
            else sSql = sSql + " WHERE " + sWhereField + " = " + sWhereValue;
            if (!string.IsNullOrWhiteSpace(sComplemento)) sSql = sSql + " " + sComplemento;
            return Pegar_Campo(sSql, objTransacao);
        }

        /// <summary>
        /// Retorna o próxima referência numérica para uma tabela e campo informados
        /// </summary>
        /// <param name="objConexao">ConexaoSqlClient</param>
        /// <param name="sTabela">Tabela</param>
        /// <param name="sCampo_Chave">Campo Chave</param>
        /// <param name="sWhere">Onde buscar</param>
        /// <param name="iTamanho_Fixo">Quantos dígitos vai ter a string gerada</param>
        /// <param name="objTransacao">Transação SQL</param>
        /// <returns>String</returns>
        private static string Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, string sTabela, string sCampo_Chave, string sWhere, int iTamanho_Fixo = 0, SqlTransaction objTransacao = null)
        {
            return _Pegar_Proximo_Codigo(objConexao, sTabela, sCampo_Chave, sWhere, iTamanho_Fixo, objTransacao);
        }

        /// <summary>
        /// Retorna o próxima referência numérica para uma tabela e campo informados
        /// </summary>
        /// <param name="objConexao">ConexaoSqlClient</param>
        /// <param name="sTabela">Tabela</param>
        /// <param name="sCampo_Chave">Campo Chave</param>
        /// <param name="iTamanho_Fixo">Quantos dígitos vai ter a string gerada</param>
        /// <param name="objTransacao">Transação SQL</param>
        /// <returns>String</returns>
        public static string Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, string sTabela, string sCampo_Chave, int iTamanho_Fixo = 0, SqlTransaction objTransacao = null)
        {
            return _Pegar_Proximo_Codigo(objConexao, sTabela, sCampo_Chave, string.Empty, iTamanho_Fixo, objTransacao);
        }

        private static string _Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, string sTabela, string sCampo_Chave, string sWhere, int iTamanho_Fixo, SqlTransaction objTransacao)
        {
            DataSet rs = new DataSet();
            string sSql = string.Empty;
            // Se não temos onde realizar a busca pelo último registro
            if (string.IsNullOrWhiteSpace(sWhere)) sSql = "SELECT ISNULL(MAX(" + sCampo_Chave + "),0)+1 AS Proximo FROM " + sTabela + " WHERE ISNUMERIC(" + sCampo_Chave + ")=1";
            else sSql = "SELECT ISNULL(MAX(" + sCampo_Chave + "),0)+1 AS Proximo FROM " + sTabela + " WHERE " + sWhere;

            if (objTransacao != null) rs = objConexao.Carregar_DataSet(sSql, objTransacao);
            else rs = objConexao.Carregar_DataSet(sSql);

            string sResposta = rs.Tables[0].Rows[0]["Proximo"].ToString();

            // Se o campo tem que ser preenchido de Zeros a esquerda
            if (iTamanho_Fixo > 0)
            {
                sResposta = CALTARIX.Funcoes.Texto.Preencher_Zeros(sResposta, iTamanho_Fixo);
            }

            return sResposta;
        }
    }
}
