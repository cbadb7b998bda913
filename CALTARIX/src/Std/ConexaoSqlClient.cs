using System;
using System.IO;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

/// <summary>
/// <para>Biblioteca para manipulación de dados com ADO.NET</para>
/// </summary>
namespace CALTARIX.Std
{
    /// <summary>
    /// Classe de conexão com Sql Server
    /// <para>Linguagem C#</para>
    /// </summary>
    public class ConexaoSqlClient
    {
        /// <summary>
        /// Tipos de retorno para Carregar_Stored_Procedure
        /// <para>Retorno_Valor</para>
        /// <para>Retorno_DataReader</para>
        /// <para>Retorno_DataSet</para>
        /// </summary>
        public enum eTipo_Retorno_SP : int
        {
            /// <summary>
            /// Apenas o Valor do parâmetro de retorno
            /// </summary>
            Retorno_Valor = 1,
            /// <summary>
            /// SqlDataReader
            /// </summary>
            Retorno_DataReader = 2,
            /// <summary>
            /// DataSet
            /// </summary>
            Retorno_DataSet = 3,
            // Names the callers give these values.
            DATASET = Retorno_DataSet, DataSet = Retorno_DataSet, SQLDataSet = Retorno_DataSet, Tipo_Data_Set = Retorno_DataSet, retDataSet = Retorno_DataSet,
        }

        /// <summary>
        /// Tempo de comando.
        /// <para>Por default = 120 segundos</para>
        /// </summary>
        public Int32 CommandTimeout { get; set; }
        /// <summary>
        /// Valor default para Command Timeout em segundos
        /// </summary>
        public const Int32 cntCommandTimeoutDefault = 120;
        private String myString_Conexao = String.Empty;

        private SqlConnection myConexao = null;
        private SqlTransaction myTransacao = null;

        /// <summary>
        /// Verdadeiro indica que este usuário é administrador do sistema
        /// </summary>
        public Boolean IS_CALTARIX_Admin { get; set; } = false;

        // Construtor
        /// <summary>
        /// Cria a conexão
        /// </summary>
        /// <param name="sStringConexao">String de conexão com o Sql_Server</param>
        public ConexaoSqlClient(String sStringConexao)
        {
            myString_Conexao = sStringConexao;
            myConexao = Abrir_Conexao();
            this.CommandTimeout = cntCommandTimeoutDefault;
        }
        /// <summary>
        /// Cria a conexão
        /// </summary>
        /// <param name="objConn">Conexão com o Sql_Server</param>
        public ConexaoSqlClient(SqlConnection objConn)
        {
            myString_Conexao = objConn.ConnectionString;
            myConexao = objConn;
            this.CommandTimeout = cntCommandTimeoutDefault;
        }
        // Finalizador
        /// <summary>
        /// Finaliza a conexão
        /// </summary>
        ~ConexaoSqlClient()
        {
            Fechar();
        }
        // Propriedades
        /// <summary>
        /// Conexão com o Sql Server
        /// </summary>
        public SqlConnection Conexao { get { return myConexao; } }

        /// <summary>
        /// Transação do Sql Server.
        /// <para>Veja também Contador_Transacoes e Em_Transacao</para>
        /// </summary>
        public SqlTransaction Transacao { get { return myTransacao; } }
        private Int32 myContador_Transacoes = 0;
        private Boolean myTransacao_Desfeita = false;
        /// <summary>
        /// Quantidade de transações abertas na conexão.
        /// <para>Veja também Transacao e Em_Transacao</para>
        /// </summary>
        public Int32 Contador_Transacoes { get { return myContador_Transacoes; } }
        /// <summary>
        /// Verdadeiro indica que a conexão está em modo transacional.
        /// <para>Veja também Transacao e Contador_Transacoes</para>
        /// </summary>
        public Boolean Em_Transacao
        {
            get
            {
                if (myTransacao != null)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// String de Conexão com o Sql_Server
        /// </summary>
        public String String_Conexao
        {
            get
            {
                return myString_Conexao;
            }
        }
        /// <summary>
        /// Estado da conexão
        /// </summary>
        public ConnectionState Estado_Conexao
        {
            get
            {
                if (myConexao == null)
                    return ConnectionState.Closed;
                else
                    return myConexao.State;
            }
        }

        // Conexao

        /// <summary>
        /// Cria a conexão
        /// </summary>
        /// <returns></returns>
        public SqlConnection Abrir_Conexao()
        {
            return Abrir_Conexao(String.Empty);
        }
        /// <summary>
        /// Cria a conexão
        /// </summary>
        /// <param name="sString_Conexao">String de conexão com o Sql_Server</param>
        /// <returns></returns>
        public SqlConnection Abrir_Conexao(String sString_Conexao)
        {
            SqlConnection objConexao;

            if (String.IsNullOrWhiteSpace(sString_Conexao))
                objConexao = new SqlConnection(myString_Conexao);
            else
                objConexao = new SqlConnection(sString_Conexao);

            try
            {
                objConexao.Open();
            }
            catch 
            {
                throw;
            }
            return objConexao;
        }
        /// <summary>
        /// Fecha a conexão
        /// </summary>
        public void Fechar()
        {
            if (myContador_Transacoes > 0)
                throw new Exception(String.Format("CALTARIXLib.Std: Existem {0} transações abertas", myContador_Transacoes));

            if (myConexao != null)
            {
                try
                {
                    myConexao.Close();
                    myConexao.Dispose();
                }
                catch { };
                try
                {
                    SqlConnection.ClearAllPools();
                }
                catch { };
                myConexao = null;
            }
        }

        // Transacao
        /// <summary>
        /// Inicia transação na conexão
        /// </summary>
        public void Transacao_Begin()
        {
            if (myTransacao == null)
                myTransacao = myConexao.BeginTransaction();

            myContador_Transacoes++;
        }
        /// <summary>
        /// Inicia transação na conexão
        /// </summary>
        /// <param name="eIsolation_Level">Nivel de isolamento</param>
        public void Transacao_Begin(IsolationLevel eIsolation_Level)
        {
            if (myTransacao == null)
                myTransacao = myConexao.BeginTransaction(eIsolation_Level);

            myContador_Transacoes++;
        }
        /// <summary>
        /// Confirma as alterações da transação
        /// </summary>
        public void Transacao_Commit()
        {
            if (myContador_Transacoes == 0)
                throw new Exception("CALTARIXLib.Std: A fila de transações associada a esta conexão está vazia");

            if (myContador_Transacoes == 1)
            {
                if (myTransacao_Desfeita)
                    myTransacao.Rollback();
                else
                    myTransacao.Commit();
                myTransacao = null;
                myTransacao_Desfeita = false;
            }
            myContador_Transacoes--;
        }
        /// <summary>
        /// Desfaz alterações da transação
        /// </summary>
        public void Transacao_Rollback()
        {
            if (myContador_Transacoes == 0)
                throw new Exception("CALTARIXLib.Std: A fila de transações associada a esta conexão está vazia");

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

        // Processamento

        /// <summary>
        /// Executa uma SQL
        /// </summary>
        /// <param name="sSql">SQL</param>
        /// <param name="objTransaction">Transação</param>
        /// <param name="iCommandTimeout">Timeout do comando</param>
        public void Executar_Sql(String sSql, SqlTransaction objTransaction, Int32 iCommandTimeout)
        {
            Executar_Sql(sSql, objTransaction, iCommandTimeout, CommandType.Text);
        }
        /// <summary>
        /// Executa uma SQL
        /// </summary>
        /// <param name="sSql"></param>
        public void Executar_Sql(String sSql)
        {
            Executar_Sql(sSql, myTransacao, cntCommandTimeoutDefault, CommandType.Text);
        }
        /// <summary>
        /// Executa uma SQL
        /// </summary>
        /// <param name="sSql"></param>
        /// <param name="objTransaction">Transação</param>
        public void Executar_Sql(String sSql, SqlTransaction objTransaction)
        {
            Executar_Sql(sSql, objTransaction, cntCommandTimeoutDefault, CommandType.Text);
        }
        /// <summary>
        /// Executa uma SQL
        /// </summary>
        /// <param name="sSql"></param>
        /// <param name="objTransaction">Transação</param>
        /// <param name="iCommandTimeout">Timeout do comando</param>
        /// <param name="eCommandType">Tipo de comando</param>
        public void Executar_Sql(String sSql, SqlTransaction objTransaction, Int32 iCommandTimeout, CommandType eCommandType)
        {
            SqlCommand objCommand = new SqlCommand(sSql, myConexao, objTransaction);

            objCommand.CommandTimeout = iCommandTimeout;
            objCommand.CommandType = eCommandType;
            try
            {
                objCommand.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                objCommand.Dispose();
            }
        }
        /// <summary>
        /// Cria SqlDataReader
        /// <para>Exemplo de uso: Conexao.Abrir_DataReader("SELECT * FROM CIDADE", Conexao.Conexao, CommandBehavior.CloseConnection, true);</para>
        /// </summary>
        /// <param name="sSql">Comando SELECT</param>
        /// <param name="objConn">Conexão</param>
        /// <param name="eCommandBehavior">Comportamento de conexão. Obs: Recomenda-se utilizar o parametro CommandBehavior.CloseConnection quando a conexão for sem transação</param>
        /// <param name="bAutoRead">Se verdadeiro indica que é necessário chamar o método Read() logo após a abertura do DataReader</param>
        /// <returns>Retorna um SqlDataReader</returns>
        public SqlDataReader Abrir_DataReader(String sSql, SqlConnection objConn, CommandBehavior eCommandBehavior, Boolean bAutoRead)
        {
            return _Abrir_DataReader(sSql, objConn, eCommandBehavior, bAutoRead, CommandType.Text);
        }
        /// <summary>
        /// Cria SqlDataReader
        /// <para>Exemplo de uso: Conexao.Abrir_DataReader("SELECT * FROM CIDADE", Conexao.Conexao, CommandBehavior.CloseConnection);</para>
        /// </summary>
        /// <param name="sSql">Comando SELECT</param>
        /// <param name="objConn">Conexão</param>
        /// <param name="eCommandBehavior">Comportamento de conexão. Obs: Recomenda-se utilizar o parametro CommandBehavior.CloseConnection quando a conexão for sem transação</param>
        /// <returns>Retorna um SqlDataReader</returns>
        public SqlDataReader Abrir_DataReader(String sSql, SqlConnection objConn, CommandBehavior eCommandBehavior)
        {
            return _Abrir_DataReader(sSql, objConn, eCommandBehavior, true, CommandType.Text);
        }
        /// <summary>
        /// Cria SqlDataReader
        /// <para>Exemplo de uso: Conexao.Abrir_DataReader("SELECT * FROM CIDADE", Conexao.Conexao);</para>
        /// <para>Assume o default para "eCommandBehavior (.Default)"</para>
        /// </summary>
        /// <param name="sSql">Comando SELECT</param>
        /// <param name="objConn">Conexão</param>
        /// <returns>Retorna um SqlDataReader</returns>
        public SqlDataReader Abrir_DataReader(String sSql, SqlConnection objConn)
        {
            return _Abrir_DataReader(sSql, objConn, CommandBehavior.Default, true, CommandType.Text);
        }
        /// <summary>
        /// Cria SqlDataReader
        /// <para>Exemplo de uso: Conexao.Abrir_DataReader("SELECT * FROM CIDADE");</para>
        /// </summary>
        /// <param name="sSql"></param>
        /// <returns>Retorna um SqlDataReader</returns>
        public SqlDataReader Abrir_DataReader(String sSql)
        {
            return _Abrir_DataReader(sSql, null, CommandBehavior.Default, true, CommandType.Text);
        }

        private SqlDataReader _Abrir_DataReader(String sComando, SqlConnection objConn, CommandBehavior eCommandBehavior, Boolean bAutoRead, CommandType eCommandType)
        {
            SqlCommand objCommand;
            SqlDataReader objSqlDataReader = null;

            Boolean bConexao_Interna = false;
            if (objConn == null)
            {
                objConn = Abrir_Conexao(myString_Conexao);
                eCommandBehavior |= CommandBehavior.CloseConnection;
                bConexao_Interna = true;
            }
            try
            {
                objCommand = new SqlCommand(sComando, objConn);

                objSqlDataReader = objCommand.ExecuteReader(eCommandBehavior);
                objCommand.CommandType = eCommandType;

                if (bAutoRead)
                    objSqlDataReader.Read();

                objCommand.Dispose();
            }
            catch
            {
                if (bConexao_Interna)
                    objConn.Dispose();
                throw;
            }
            return objSqlDataReader;
        }
        /// <summary>
        /// Cria DataSet
        /// </summary>
        /// <param name="sSql">Comando SELECT</param>
        /// <returns>Retorna um DataSet</returns>
        public DataSet Carregar_DataSet(String sSql)
        {
            return Carregar_DataSet(sSql, myTransacao);
        }
        /// <summary>
        /// Cria DataSet
        /// </summary>
        /// <param name="sSql">Comando SELECT</param>
        /// <param name="objTransacao">Transação do Sql_Server</param>
        /// <returns>Retorna um DataSet</returns>
        public DataSet Carregar_DataSet(String sSql, SqlTransaction objTransacao)
        {
            SqlDataAdapter objSqlDataAdapter;
            DataSet myDataSet = new DataSet();
            SqlCommand objCommand = new SqlCommand();

            objCommand.Transaction = objTransacao;
            objCommand.CommandText = sSql;
            objCommand.Connection = this.myConexao;
            objCommand.CommandTimeout = 0;

            objSqlDataAdapter = new SqlDataAdapter(objCommand);
            objSqlDataAdapter.Fill(myDataSet);
            objSqlDataAdapter.Dispose();
            return myDataSet;
        }

        /// <summary>
        /// Retorna a data do servidor Sql Server
        /// </summary>
        /// <returns>Data do servidor</returns>
        public DateTime Pegar_Data_Servidor()
        {
            return Pegar_Data_Servidor(myTransacao);
        }

        /// <summary>
        /// Retorna a data do servidor Sql Server
        /// </summary>
        /// <param name="objTransacao">Transacao Sql Server</param>
        /// <returns>Data do servidor</returns>
        public DateTime Pegar_Data_Servidor(SqlTransaction objTransacao)
        {
            DataSet objDS = Carregar_DataSet("SELECT GETDATE() AS Data_Hora", objTransacao);
            if (objDS.Tables[0].Rows.Count > 0)
                return Convert.ToDateTime(objDS.Tables[0].Rows[0][0]);
            else
                return DateTime.MinValue;
        }

        /// <summary>
        /// Retorna o nome do banco de dados
        /// </summary>
        /// <returns>Nome do Banco de Dados</returns>
        public String Pegar_Nome_Banco_Dados_Servidor()
        {
            return Pegar_Nome_Banco_Dados_Servidor(myTransacao);
        }

        /// <summary>
        /// Retorna o nome do banco de dados
        /// </summary>
        /// <param name="objTransacao">Transacao Sql Server</param>
        /// <returns>Nome do Banco de Dados</returns>
        public String Pegar_Nome_Banco_Dados_Servidor(SqlTransaction objTransacao)
        {
            DataSet objDS = Carregar_DataSet("SELECT db_name() AS Nome_DB", objTransacao);
            if (objDS.Tables[0].Rows.Count > 0)
                return objDS.Tables[0].Rows[0][0].ToString();
            else
                return String.Empty;
        }

        /// <summary>
        /// Retorna a lista de banco de dados existentes no servidor
        /// </summary>
        /// <param name="bApenasNome">Verdadeiro indica que somente nome será carregado; falso retorna todos os campos</param>
        /// <returns>Lista de Bancos de Dados</returns>
        public DataSet Pegar_Lista_Banco_Dados(Boolean bApenasNome = true)
        {
            return Pegar_Lista_Banco_Dados(myTransacao, bApenasNome);
        }

        /// <summary>
        /// Retorna a lista de banco de dados existentes no servidor
        /// </summary>
        /// <param name="objTransacao">Transacao Sql Server</param>
        /// <param name="bApenasNome">Verdadeiro indica que somente nome será carregado; falso retorna todos os campos</param>
        /// <returns>Lista de Bancos de Dados</returns>
        public DataSet Pegar_Lista_Banco_Dados(SqlTransaction objTransacao, Boolean bApenasNome = true)
        {
            if (bApenasNome)
                return Carregar_DataSet("SELECT 0 AS Icone, name FROM sys.databases ORDER BY name", objTransacao);
            else
                return Carregar_DataSet("SELECT 0 AS Icone, * FROM sys.databases ORDER BY name", objTransacao);
        }

        /// <summary>
        /// Retorna a lista de tabelas existentes no servidor
        /// </summary>
        /// <returns>Lista de Tabelas</returns>
        public DataSet Pegar_Lista_Tabelas()
        {
            return Pegar_Lista_Tabelas(myTransacao);
        }

        /// <summary>
        /// Retorna a lista de tabelas existentes no servidor
        /// </summary>
        /// <param name="objTransacao">Transacao Sql Server</param>
        /// <returns>Lista de Tabelas</returns>
        public DataSet Pegar_Lista_Tabelas(SqlTransaction objTransacao)
        {
            return Carregar_DataSet("SELECT 0 AS Icone, TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE' ORDER BY TABLE_NAME", objTransacao);
        }

        /// <summary>
        /// Retorna a lista de campos existentes em todas as tabelas do servidor
        /// </summary>
        /// <param name="bResumido">Verdadeiro indica que somente as colunas mais significativas serão carregadas; falso retorna todos os campos que existem</param>
        /// <returns>Lista de Campos</returns>
        public DataSet Pegar_Lista_Campos(Boolean bResumido = false)
        {
            return Pegar_Lista_Campos(String.Empty, bResumido);
        }

        /// <summary>
        /// Retorna a lista de campos existentes em uma determinada tabelas do servidor
        /// </summary>
        /// <param name="sTabela">Nome da tabela</param>
        /// <param name="bResumido">Verdadeiro indica que somente as colunas mais significativas serão carregadas; falso retorna todos os campos que existem</param>
        /// <returns>Lista de Campos</returns>
        public DataSet Pegar_Lista_Campos(String sTabela, Boolean bResumido = false)
        {
            StringBuilder objSql = new StringBuilder();
            
            if (bResumido)
            {
                objSql.Append("SELECT"); 
                objSql.Append("    X.COLUMN_NAME,");
                objSql.Append("    X.DATA_TYPE_AJUSTADO + ' ' + X.IS_NULLABLE_AJUSTADO AS DATA_TYPE ");
                objSql.Append("FROM(");
                objSql.Append("    SELECT");
                objSql.Append("        COLUMN_NAME,");
                objSql.Append("        UPPER(CASE");
                objSql.Append("            WHEN NOT CHARACTER_MAXIMUM_LENGTH IS NULL THEN DATA_TYPE + '(' + CAST(CHARACTER_MAXIMUM_LENGTH AS VARCHAR(10)) + ')'");
                objSql.Append("            WHEN(UPPER(DATA_TYPE) = 'NUMERIC' OR UPPER(DATA_TYPE) = 'DECIMAL') THEN DATA_TYPE + '(' + CAST(NUMERIC_PRECISION AS VARCHAR(10)) + ',' + CAST(NUMERIC_SCALE AS VARCHAR(10)) + ')'");
                objSql.Append("            ELSE DATA_TYPE");
                objSql.Append("        END) AS DATA_TYPE_AJUSTADO,");
                objSql.Append("        CASE");
                objSql.Append("            WHEN IS_NULLABLE = 'YES' THEN 'NULL'");
                objSql.Append("            ELSE 'NOT NULL'");
                objSql.Append("        END AS IS_NULLABLE_AJUSTADO,");
                objSql.Append("        ORDINAL_POSITION");
                objSql.Append("    FROM INFORMATION_SCHEMA.COLUMNS");
                if (!String.IsNullOrWhiteSpace(sTabela))
                    objSql.Append("    WHERE TABLE_NAME = '" + sTabela.Replace("'", "''") + "'");
                objSql.Append(") AS X ");
                objSql.Append("ORDER BY X.ORDINAL_POSITION");
            }
            else
            {
                if (String.IsNullOrWhiteSpace(sTabela))
                    objSql.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS ORDER BY ORDINAL_POSITION");
                else
                    objSql.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + sTabela.Replace("'", "''") + "' ORDER BY ORDINAL_POSITION");
            }
            return Carregar_DataSet(objSql.ToString());
        }

        /// <summary>
        /// Retorna comando: SELECT SERVERPROPERTY('ServerName')
        /// </summary>
        /// <returns></returns>
        public String Pegar_SERVERPROPERTY_ServerName()
        {
            return Carregar_DataSet("SELECT SERVERPROPERTY('ServerName')").Tables[0].Rows[0][0].ToString();
        }
        /// <summary>
        /// Retorna comando: SELECT @@SERVICENAME
        /// </summary>
        /// <returns></returns>
        public String Pegar_VarGlobal_SERVICENAME()
        {
            return Carregar_DataSet("SELECT @@SERVICENAME").Tables[0].Rows[0][0].ToString();
        }
        /// <summary>
        /// Retorna comando: SELECT @@LANGUAGE
        /// </summary>
        /// <returns></returns>
        public String Pegar_VarGlobal_LANGUAGE()
        {
            return Carregar_DataSet("SELECT @@LANGUAGE").Tables[0].Rows[0][0].ToString();
        }
        /// <summary>
        /// Retorna comando: SELECT @@VERSION
        /// </summary>
        /// <returns></returns>
        public String Pegar_VarGlobal_VERSION()
        {
            return Carregar_DataSet("SELECT @@VERSION").Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// Retorna histórico de backup dos bancos de dados
        /// </summary>
        /// <param name="sDatabase">Nome do banco de dados</param>
        /// <returns>DataSet</returns>
        public DataSet Pegar_Historico_Backup(String sDatabase)
        {
            StringBuilder objSql = new StringBuilder();

            objSql.Append("SELECT bs.database_name,");
            objSql.Append("    backuptype = CASE");
            objSql.Append("            WHEN bs.type = 'D'");
            objSql.Append("            AND bs.is_copy_only = 0 THEN 'Full Database'"); 
            objSql.Append("            WHEN bs.type = 'D'");
            objSql.Append("            AND bs.is_copy_only = 1 THEN 'Full Copy-Only Database'"); 
            objSql.Append("            WHEN bs.type = 'I' THEN 'Differential database backup'"); 
            objSql.Append("            WHEN bs.type = 'L' THEN 'Transaction Log'"); 
            objSql.Append("            WHEN bs.type = 'F' THEN 'File or filegroup'"); 
            objSql.Append("            WHEN bs.type = 'G' THEN 'Differential file'"); 
            objSql.Append("            WHEN bs.type = 'P' THEN 'Partial'"); 
            objSql.Append("            WHEN bs.type = 'Q' THEN 'Differential partial'"); 
            objSql.Append("        END + ' Backup',"); 
            objSql.Append("    CASE bf.device_type");
            objSql.Append("            WHEN 2 THEN 'Disk'");
            objSql.Append("            WHEN 5 THEN 'Tape'");
            objSql.Append("            WHEN 7 THEN 'Virtual device'");
            objSql.Append("            WHEN 9 THEN 'Azure Storage'");
            objSql.Append("            WHEN 105 THEN 'A permanent backup device'");
            objSql.Append("            ELSE 'Other Device'");
            objSql.Append("        END AS DeviceType,");
            objSql.Append("    bms.software_name AS backup_software,");
            objSql.Append("    bs.recovery_model,");
            objSql.Append("    bs.compatibility_level,");
            objSql.Append("    BackupStartDate = bs.Backup_Start_Date,"); 
            objSql.Append("    BackupFinishDate = bs.Backup_Finish_Date,"); 
            objSql.Append("    LatestBackupLocation = bf.physical_device_name,"); 
            objSql.Append("    backup_size_mb = CONVERT(decimal(10, 2), bs.backup_size / 1024./ 1024.),"); 
            objSql.Append("    compressed_backup_size_mb = CONVERT(decimal(10, 2), bs.compressed_backup_size / 1024./ 1024.),"); 
            objSql.Append("    database_backup_lsn,"); 
            objSql.Append("    checkpoint_lsn,"); 
            objSql.Append("    begins_log_chain,"); 
            objSql.Append("    bms.is_password_protected ");
            objSql.Append("FROM msdb.dbo.backupset bs "); 
            objSql.Append("LEFT OUTER JOIN msdb.dbo.backupmediafamily bf ON bs.[media_set_id] = bf.[media_set_id] "); 
            objSql.Append("INNER JOIN msdb.dbo.backupmediaset bms ON bs.[media_set_id] = bms.[media_set_id] "); 
            if (!String.IsNullOrWhiteSpace(sDatabase))
                objSql.Append("WHERE bs.database_name = '" + sDatabase.Replace("'", "''") + "' ");
            objSql.Append("ORDER BY bs.database_name ASC, bs.Backup_Start_Date DESC;");

            return Carregar_DataSet(objSql.ToString());
        }

        /// <summary>
        /// Retorna transações pendentes
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet Pegar_Lista_Transacoes()
        {
            StringBuilder objSql = new StringBuilder();

            objSql.Append("select"); 
            objSql.Append("    session_tran.session_id,"); 
            objSql.Append("    active_tran.transaction_begin_time,"); 
            objSql.Append("    datediff(minute, active_tran.transaction_begin_time, getdate()) AS Minutos_Inteiro,"); 
            objSql.Append("    datediff(second, active_tran.transaction_begin_time, getdate()) AS Segundos,"); 
            objSql.Append("    datediff(second, active_tran.transaction_begin_time, getdate()) / 60.0 AS Minutos_Fracionado "); 
            objSql.Append("from sys.dm_tran_active_transactions as active_tran "); 
            objSql.Append("inner join sys.dm_tran_session_transactions as session_tran on active_tran.transaction_id = session_tran.transaction_id");
            return Carregar_DataSet(objSql.ToString());
        }

        /// <summary>
        /// Retorna processos em execução
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet Pegar_Lista_Processos()
        {
            StringBuilder objSql = new StringBuilder();

            objSql.Append("SELECT db_name(dbid) as db_name, cmd, * FROM master..sysProcesses ORDER BY db_name(dbid), spid");
            return Carregar_DataSet(objSql.ToString());
        }

        /// <summary>
        /// Retorna lista de índices fragmentados
        /// </summary>
        /// <param name="bApenasFragmentados">Verdadeiro força carregar apenas índices fragmentados</param>
        /// <returns>DataSet</returns>
        public DataSet Pegar_Lista_Indices_Fragmentados(Boolean bApenasFragmentados = true)
        {
            StringBuilder objSql = new StringBuilder();

            objSql.Append("SELECT "); 
            objSql.Append("    OBJECT_NAME(ips.object_id) AS TableName,");
            objSql.Append("    ISNULL(i.name, '<TABLE HEAP>') AS IndexName,");
            objSql.Append("    ips.index_id,");
            objSql.Append("    ips.page_count,");
            objSql.Append("    ips.avg_fragmentation_in_percent "); 
            objSql.Append("FROM");
            objSql.Append("    sys.dm_db_index_physical_stats(DB_ID(), NULL, NULL, NULL, 'LIMITED') AS ips "); 
            objSql.Append("JOIN");
            objSql.Append("    sys.indexes AS i ON ips.object_id = i.object_id AND ips.index_id = i.index_id "); 

            if (bApenasFragmentados)
            {
                objSql.Append("WHERE");
                objSql.Append("    ips.avg_fragmentation_in_percent > 0");
            }

            objSql.Append("ORDER BY");
            objSql.Append("    ips.avg_fragmentation_in_percent DESC");

            return Carregar_DataSet(objSql.ToString());
        }

        // Stored Procedures

        /// <summary>
        /// Executa uma Procedure com informação padrão na conexão
        /// <para>Tempo de Comando: ConexaoSqlClient.cntCommandTimeoutDefault</para>
        /// <para>Tipo de Retorno: ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet</para>
        /// </summary>
        /// <param name="objStored_Procedure">Classe Stored_Procedure</param>
        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure)
        {
            Executar_Stored_Procedure(objStored_Procedure, myTransacao, this.CommandTimeout, CommandType.StoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
        }
        /// <summary>
        /// Executa uma Procedure com informação padrão na conexão
        /// <para>Tempo de Comando: ConexaoSqlClient.cntCommandTimeoutDefault</para>
        /// <para>Tipo de Retorno: ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet</para>
        /// </summary>
        /// <param name="objStored_Procedure">Classe Stored_Procedure</param>
        /// <param name="objTransaction">Transação - Se passado null, será usado a transação do objeto Conexao (veja a propriedade Conexao.Transacao</param>
        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction)
        {
            Executar_Stored_Procedure(objStored_Procedure, objTransaction, this.CommandTimeout, CommandType.StoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
        }
        /// <summary>
        /// Executa uma Procedure com informação padrão na conexão
        /// <para>Tempo de Comando: ConexaoSqlClient.cntCommandTimeout</para>
        /// </summary>
        /// <param name="objStored_Procedure">Classe Stored_Procedure</param>
        /// <param name="Tipo_Retorno_SP">Tipo de Retorno</param>
        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, eTipo_Retorno_SP Tipo_Retorno_SP )
        {
            Executar_Stored_Procedure(objStored_Procedure, myTransacao, this.CommandTimeout, CommandType.StoredProcedure, Tipo_Retorno_SP);
        }
        /// <summary>
        /// Executa uma Procedure com informação padrão na conexão
        /// <para>Tempo de Comando: ConexaoSqlClient.cntCommandTimeoutDefault</para>
        /// </summary>
        /// <param name="objStored_Procedure">Classe Stored_Procedure</param>
        /// <param name="objTransaction">Transação - Se passado null, será usado a transação do objeto Conexao (veja a propriedade Conexao.Transacao</param>
        /// <param name="Tipo_Retorno_SP">Tipo de Retorno</param>
        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction, eTipo_Retorno_SP Tipo_Retorno_SP)
        {
            Executar_Stored_Procedure(objStored_Procedure, objTransaction, this.CommandTimeout, CommandType.StoredProcedure, Tipo_Retorno_SP);
        }
        /// <summary>
        /// Executa uma Procedure com informação padrão na conexão
        /// </summary>
        /// <param name="objStored_Procedure">Classe Stored_Procedure</param>
        /// <param name="objTransaction">Transação - Se passado null, será usado a transação do objeto Conexao (veja a propriedade Conexao.Transacao</param>
        /// <param name="iCommandTimeout">Time Out do comando</param>
        /// <param name="Tipo_Retorno_SP">Tipo de Retorno</param>
        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction, Int32 iCommandTimeout, eTipo_Retorno_SP Tipo_Retorno_SP)
        {
            Executar_Stored_Procedure(objStored_Procedure, objTransaction, iCommandTimeout, CommandType.StoredProcedure, Tipo_Retorno_SP);
        }
        /// <summary>
        /// Executa uma Procedure
        /// </summary>
        /// <param name="sSP">Nome da Procedure</param>
        public void Executar_Stored_Procedure(String sSP)
        {
            Executar_Sql(sSP, myTransacao, this.CommandTimeout, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Executa uma Procedure
        /// </summary>
        /// <param name="sSP">Nome da Procedure</param>
        /// <param name="objTransaction">Transação - Se passado null, será usado a transação do objeto Conexao (veja a propriedade Conexao.Transacao</param>
        public void Executar_Stored_Procedure(String sSP, SqlTransaction objTransaction)
        {
            Executar_Sql(sSP, objTransaction, this.CommandTimeout, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Executa uma Procedure
        /// <para>Tipo de Retorno: ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet</para>
        /// </summary>
        /// <param name="objStored_Procedure">Classe Stored_Procedure</param>
        public void Executar_Stored_Procedure(Stored_Procedure objStored_Procedure)
        {
            Executar_Stored_Procedure(objStored_Procedure, myTransacao, this.CommandTimeout, CommandType.StoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
        }
        /// <summary>
        /// Executa uma Procedure
        /// <para>Tipo de Retorno: ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet</para>
        /// </summary>
        /// <param name="objStored_Procedure">Classe Stored_Procedure</param>
        /// <param name="objTransaction">Transação - Se passado null, será usado a transação do objeto Conexao (veja a propriedade Conexao.Transacao</param>
        public void Executar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction)
        {
            Executar_Stored_Procedure(objStored_Procedure, objTransaction, this.CommandTimeout, CommandType.StoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
        }
        /// <summary>
        /// Executa uma Procedure
        /// </summary>
        /// <param name="objStored_Procedure">Classe Stored_Procedure</param>
        /// <param name="objTransaction">Transação - Se passado null, será usado a transação do objeto Conexao (veja a propriedade Conexao.Transacao</param>
        /// <param name="iCommandTimeout">Time Out do comando</param>
        /// <param name="eCommandType">Tipo do comando</param>
        /// <param name="Tipo_Retorno_SP">Tipo de Retorno</param>
        public void Executar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction, Int32 iCommandTimeout, CommandType eCommandType, eTipo_Retorno_SP Tipo_Retorno_SP)
        {
            SqlCommand objCommand = new SqlCommand(objStored_Procedure.Nome, myConexao, objTransaction);

            objCommand.CommandTimeout = iCommandTimeout;
            objCommand.CommandType = CommandType.StoredProcedure;
            foreach (Stored_Procedure_Parametro objParametro in objStored_Procedure.Parametros)
            {
                SqlParameter myParemetro = new SqlParameter(objParametro.Nome_Parametro, objParametro.Tipo_Dados);

                myParemetro.Direction = ParameterDirection.Input;
                myParemetro.SqlValue = objParametro.Valor;
                objCommand.Parameters.Add(myParemetro);
            }
            SqlParameter myParemetro_Retorno = null;
            if (objStored_Procedure.Parametro_Retorno != null)
            {
                myParemetro_Retorno = new SqlParameter(objStored_Procedure.Parametro_Retorno.Nome_Parametro, objStored_Procedure.Parametro_Retorno.Tipo_Dados);
                myParemetro_Retorno.Direction = ParameterDirection.Output;
                if (objStored_Procedure.Parametro_Retorno.Tamanho > 0)
                    myParemetro_Retorno.Size = objStored_Procedure.Parametro_Retorno.Tamanho;
                objCommand.Parameters.Add(myParemetro_Retorno);
            }
            try
            {
                if (Tipo_Retorno_SP == ConexaoSqlClient.eTipo_Retorno_SP.Retorno_Valor)
                {
                    objStored_Procedure.Registros_Afetados = objCommand.ExecuteNonQuery();
                    if (objStored_Procedure.Parametro_Retorno != null)
                        objStored_Procedure.Retorno_Valor = myParemetro_Retorno.Value;
                }
                else if (Tipo_Retorno_SP == ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataReader)
                {
                    objStored_Procedure.Retorno_SqlDataReader = objCommand.ExecuteReader();
                    objStored_Procedure.Registros_Afetados = 0;
                }
                else if (Tipo_Retorno_SP == ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet)
                {
                    SqlDataAdapter SqlDataAdapter = new SqlDataAdapter();
                    SqlDataAdapter.SelectCommand = objCommand;
                    SqlDataAdapter.Fill(objStored_Procedure.Retorno_DataSet);
                    objStored_Procedure.Registros_Afetados = 0;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                objCommand.Dispose();
            }
        }

        // Utilidades

        /// <summary>
        /// Retorna o valor do primeiro campo do primeiro registro da SQL
        /// <para>Obs: Este método funciona com a transação definida neste objeto de conexão</para>
        /// </summary>
        /// <param name="sSql">Comando SQl de SELECT</param>
        /// <returns>Valor do primeiro campo do primeiro registro</returns>
        public object Pegar_Campo(String sSql)
        {
            return Pegar_Campo(sSql, myTransacao);
        }
        /// <summary>
        /// Retorna o valor do primeiro campo do primeiro registro da SQL
        /// </summary>
        /// <param name="sSql">Comando SQl de SELECT</param>
        /// <param name="objTransacao">Transação</param>
        /// <returns>Valor do primeiro campo do primeiro registro</returns>
        public object Pegar_Campo(String sSql, SqlTransaction objTransacao)
        {
            DataSet objDataSet = Carregar_DataSet(sSql, objTransacao);
            if (objDataSet.Tables[0].Rows.Count > 0)
                return objDataSet.Tables[0].Rows[0][0];
            else
                return String.Empty;
        }

        /// <summary>
        /// Retorna o valor de um campo no Sql Server
        /// <para>Obs: Este método funciona com a transação definida neste objeto de conexão</para>
        /// </summary>
        /// <param name="sCampo">Nome do campo</param>
        /// <param name="sTabela">Nome da tabela</param>
        /// <param name="sWhereField">Nome do campo do WHERE</param>
        /// <param name="sWhereValue">Valor do campo</param>
        /// <param name="sComplemento">Complemento de SQL</param>
        /// <param name="bWhereField_Is_String">Verdadeiro indica que campo do WHERE é obrigatóriamente String; Falso indica campo do tipo Numérico</param>
        /// <returns>Valor do do campo</returns>
        public object Pegar_Campo(String sCampo, String sTabela, String sWhereField, String sWhereValue, String sComplemento, Boolean bWhereField_Is_String = true)
        {
            return Pegar_Campo(sCampo, sTabela, sWhereField, sWhereValue, sComplemento, myTransacao, bWhereField_Is_String);
        }
        /// <summary>
        /// Retorna o valor de um campo no Sql Server
        /// </summary>
        /// <param name="sCampo">Nome do campo</param>
        /// <param name="sTabela">Nome da tabela</param>
        /// <param name="sWhereField">Nome do campo do WHERE</param>
        /// <param name="sWhereValue">Valor do campo</param>
        /// <param name="sComplemento">Complemento de SQL</param>
        /// <param name="bWhereField_Is_String">Verdadeiro indica que campo do WHERE é obrigatóriamente String; Falso indica campo do tipo Numérico</param>
        /// <param name="objTransacao">Transação</param>
        /// <returns>Valor do do campo</returns>
        public object Pegar_Campo(String sCampo, String sTabela, String sWhereField, String sWhereValue, String sComplemento, SqlTransaction objTransacao, Boolean bWhereField_Is_String = true)
        {
            String sSql;

            sSql = "SELECT TOP 1 " + sCampo;
            sSql = sSql + " FROM " + sTabela;
            if (bWhereField_Is_String)
                sSql = sSql + " WHERE " + sWhereField + " = '" + Funcoes.Textos.Duplicar_Aspa(sWhereValue) + "'";
            else
                sSql = sSql + " WHERE " + sWhereField + " = " + Decimal.Parse(sWhereValue, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            if (!String.IsNullOrWhiteSpace(sComplemento))
                sSql = sSql + " " + sComplemento;
            return Pegar_Campo(sSql, objTransacao);
        }

        /// <summary>
        /// Retorna o próximo código do campo do tipo nárérico em uma determinada tabela
        /// </summary>
        /// <param name="objConexao">Conexão Sql Server</param>
        /// <param name="sTabela">Tabela</param>
        /// <param name="sCampo_Chave">Campo Chave</param>
        /// <param name="sWhere">Condição do Where</param>
        /// <returns>Próximo Código</returns>
        static private String Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, String sTabela, String sCampo_Chave, String sWhere)
        {
            return _Pegar_Proximo_Codigo(objConexao, sTabela, sCampo_Chave, sWhere);
        }
        /// <summary>
        /// Retorna o próximo código do campo do tipo nárérico em uma determinada tabela
        /// </summary>
        /// <param name="objConexao">Conexão Sql Server</param>
        /// <param name="sTabela">Tabela</param>
        /// <param name="sCampo_Chave">Campo Chave</param>
        /// <returns>Próximo Código</returns>
        static public String Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, String sTabela, String sCampo_Chave)
        {
            return _Pegar_Proximo_Codigo(objConexao, sTabela, sCampo_Chave, String.Empty);
        }

        static private String _Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, String sTabela, String sCampo_Chave, String sWhere)
        {
            DataSet myDataSet = new DataSet();
            String sSql = String.Empty;

            if (String.IsNullOrWhiteSpace(sWhere))
                sSql = string.Format("SELECT ISNULL(MAX(CAST({0} AS BIGINT)),0)+1 AS Proximo FROM {1} WHERE ISNUMERIC({0})=1", sCampo_Chave, sTabela);
            else
                sSql = String.Format("SELECT ISNULL(MAX({0}),0)+1 AS Proximo FROM {1} WHERE {2}", sCampo_Chave, sTabela, sWhere);

            myDataSet = objConexao.Carregar_DataSet(sSql);
            return myDataSet.Tables[0].Rows[0]["Proximo"].ToString();
        }
    }
}
