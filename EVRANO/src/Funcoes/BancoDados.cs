/*
 * Wraps ADO.NET access for SQL Server (SqlClient) and OLE DB behind static helpers that open
 * connections, run text commands or stored procedures, fill DataSets, open readers and fetch a
 * single field. A separate helper turns database nulls and blank strings into a default value.
 * Each nested class keeps one static connection string, set by its constructor (or by the OleDb
 * String_Conexao property), and most helpers fall back to it when the caller passes a null
 * connection. The many public overloads only fill in defaults and funnel into one private worker
 * per operation. That worker opens a connection when needed, builds and runs the command, and
 * disposes the command, and the connection if asked, in a finally block. Connections travel by
 * ref, so a connection opened inside a call lands in the caller's variable, and that variable is
 * set back to null when the call disposes it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace EVRANO.Funcoes
{
    /// <summary>
    /// Outer container: the value-normalising helper sits at this level, while SqlClient and OLE DB
    /// access live in the nested Sql and OleDb classes, each with its own static connection string.
    /// </summary>
    public class BancoDados
    {
        /// <summary>
        /// Normalises a database value, returning string.Empty for null, DBNull, blank strings or
        /// values that the VB comparison treats as equal to null; see _Ajustar_Valor.
        /// </summary>
        public static object Ajustar_Valor(object Valor)
        {
            return _Ajustar_Valor(Valor, string.Empty);
        }
        /// <summary>
        /// Same as the one-argument overload but with a caller-chosen fallback, e.g.
        /// Ajustar_Valor(row["Qtd"], 0) gives 0 instead of an empty string when the column is
        /// DBNull.
        /// </summary>
        public static object Ajustar_Valor(object Valor, object RetornoPadrao)
        {
            return _Ajustar_Valor(Valor, RetornoPadrao);
        } 

        /// <summary>
        /// Shared worker: checks null, then DBNull, then string, then anything else, returning
        /// RetornoPadrao for anything that counts as empty and the value itself otherwise. Strings
        /// come back trimmed, so "  abc " yields "abc" and "   " yields the fallback.
        /// </summary>
        private static object _Ajustar_Valor(object objValor, object RetornoPadrao)
        {
            if (objValor == null)
                return RetornoPadrao;

            // Column values read from a DataRow or reader are DBNull.Value rather than null when
            // the database holds NULL, so this is the check that catches database nulls.
            if (objValor.Equals(DBNull.Value))
                return RetornoPadrao;

            if(objValor is string)
            {
                // Whitespace-only strings count as empty; other strings are returned trimmed as a
                // new string rather than as the original object.
                if (string.IsNullOrWhiteSpace(Convert.ToString(objValor)))
                	return RetornoPadrao;
                else
                    return objValor.ToString().Trim();
            }
            else
            {
                // Non-string values go through the VB runtime comparison against null, under which
                // a value equal to its type's default, such as numeric 0, also compares equal, so
                // Ajustar_Valor(0, -1) returns -1 rather than 0.
                if (Operators.ConditionalCompareObjectEqual(objValor, null, false))
                    return RetornoPadrao;
                else
                    return objValor;
            }

        }

        /// <summary>
        /// SQL Server access through SqlClient. Every member except the two server-query helpers is
        /// static, and the connection string they fall back to is a single static field, so the
        /// most recently constructed Sql instance decides which database every no-connection call
        /// uses.
        /// </summary>
        public class Sql
        {
            // ======================================================================================
            // TimeOut do comando por padrão: 2 minutos
            // ======================================================================================
            public const int cntCommandTimeoutDefault = 120;

            /// <summary>
            /// Shared fallback connection string, written only by the constructor; being static, it
            /// is common to all instances and threads.
            /// </summary>
            protected static string mvarString_Conexao;

            /// <summary>
            /// Selects how Executar_Stored_Procedure delivers the result: an affected-row count
            /// plus an output value, an open reader, or a filled DataSet.
            /// </summary>
            public enum eTipo_Retorno_SP
            {
                /// <summary>
                /// ExecuteNonQuery mode: fills Registros_Afetados and, when a return parameter is
                /// defined, Retorno_Valor.
                /// </summary>
                Retorno_Valor = 1,
                /// <summary>
                /// ExecuteReader mode: leaves an open reader in Retorno_SqlDataReader, so the
                /// connection must stay open after the call.
                /// </summary>
                Retorno_DataReader = 2,
                /// <summary>
                /// Fills Retorno_DataSet through a data adapter; Registros_Afetados is set to 0 in
                /// this mode.
                /// </summary>
                Retorno_DataSet = 3,
            }

            /// <summary>
            /// Overwrites the shared static connection string; the instance itself holds no state
            /// of its own.
            /// </summary>
            public Sql(string sString_Conexao) => mvarString_Conexao = sString_Conexao;

            /// <summary>
            /// Reads the server's current time via GETDATE on the caller's connection, or returns
            /// DateTime.MinValue if no row comes back. The connection must be non-null because
            /// Carregar_DataSet does not open one itself.
            /// </summary>
            public DateTime Pegar_Data_Servidor(ref SqlConnection objConexao)
            {
                DataSet ds = new DataSet();

                var sSql = "SELECT GETDATE() AS Data_Hora";

                ds = Carregar_DataSet(sSql, ref objConexao);

                if (ds.Tables[0].Rows.Count > 0)
                    return Convert.ToDateTime(ds.Tables[0].Rows[0][0]);
                else
                    return DateTime.MinValue;
            }

            /// <summary>
            /// Returns the name of the database the caller's connection is currently using, via
            /// db_name(), or an empty string when no row comes back; the same non-null connection
            /// rule applies as for Pegar_Data_Servidor.
            /// </summary>
            public string Pegar_Nome_Banco_Dados_Servidor(ref SqlConnection objConexao)
            {
                DataSet ds = new DataSet();

                string sSql = "SELECT db_name() AS Nome_DB";

                ds = Carregar_DataSet(sSql, ref objConexao);

                if (ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0].Rows[0][0].ToString();
                else
                    return string.Empty;
            }

            /// <summary>
            /// Creates and opens a new SqlConnection, using the shared string when the argument is
            /// empty. The caller owns the returned connection and must dispose it.
            /// </summary>
            public static SqlConnection Abrir_Conexao(string sString_Conexao = "")
            {
                SqlConnection objConexao;

                // Only an exact empty string selects the shared fallback; the workers below pass
                // mvarString_Conexao itself, which reaches the same connection string either way.
                if (sString_Conexao == string.Empty)
                {
                    objConexao = new SqlConnection(mvarString_Conexao);
                }
                else
                {
                    objConexao = new SqlConnection(sString_Conexao);
                }

                try
                {
                    objConexao.Open();
                }
                catch (Exception Err)
                {
                    // A bare throw rethrows the original exception with its stack trace intact, so
                    // callers see the Open failure unchanged; the same pattern recurs in the
                    // workers below.
                    throw;
                }

                return objConexao;
            }


            // ======================================================================================
            // Carregar_Stored_Procedure
            //        (Parametros: Stored Procedures)
            // ======================================================================================

            public static void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, ref SqlConnection objConexao, bool bCloseConnOnEnd, eTipo_Retorno_SP Tipo_Retorno_SP)
            {
                // Runs the Stored_Procedure description on the caller's connection with no
                // transaction, and bCloseConnOnEnd decides whether that connection is disposed
                // afterwards. The worker forces CommandType.StoredProcedure whatever is passed
                // here.
                SqlTransaction objTransaction = null;
                Executar_Stored_Procedure(objStored_Procedure, ref objConexao, bCloseConnOnEnd, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure, Tipo_Retorno_SP);
            }
            /// <summary>
            /// Keeps the caller's connection open afterwards, which a Retorno_DataReader call needs
            /// because the reader still reads from that connection.
            /// </summary>
            public static void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, ref SqlConnection objConexao, eTipo_Retorno_SP Tipo_Retorno_SP)
            {
                SqlTransaction objTransaction = null;
                Executar_Stored_Procedure(objStored_Procedure, ref objConexao, false, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure, Tipo_Retorno_SP);
            }

            /// <summary>
            /// Enlists the call in the caller's transaction and never closes the connection here,
            /// leaving commit or rollback to the caller on that same connection.
            /// </summary>
            public static void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, ref SqlConnection objConexao, SqlTransaction objTransaction, eTipo_Retorno_SP Tipo_Retorno_SP) => Executar_Stored_Procedure(objStored_Procedure, ref objConexao, false, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure, Tipo_Retorno_SP);

            /// <summary>
            /// objConexao starts null, so the worker opens a connection of its own from the shared
            /// string; bCloseConnOnEnd decides whether it is disposed at the end.
            /// </summary>
            public static void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, bool bCloseConnOnEnd, eTipo_Retorno_SP Tipo_Retorno_SP)
            {
                SqlConnection objConexao = null;
                SqlTransaction objTransaction = null;
                Executar_Stored_Procedure(objStored_Procedure, ref objConexao, bCloseConnOnEnd, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure, Tipo_Retorno_SP);
            }
            /// <summary>
            /// Opens its own connection and derives the close flag from the return type. For a
            /// value or DataSet the connection is disposed at the end; for Retorno_DataReader it
            /// stays open so the reader in Retorno_SqlDataReader can still be read.
            /// </summary>
            public static void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, eTipo_Retorno_SP Tipo_Retorno_SP)
            {
                SqlConnection objConexao = null;
                SqlTransaction objTransaction = null;
                Executar_Stored_Procedure(objStored_Procedure, ref objConexao, Tipo_Retorno_SP != eTipo_Retorno_SP.Retorno_DataReader, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure, Tipo_Retorno_SP);
            }

            /// <summary>
            /// Takes the connection from the transaction, because SqlClient requires a command's
            /// transaction to belong to its connection. With a null transaction objConexao is null,
            /// and the worker opens a connection from the shared string.
            /// </summary>
            public static void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction, eTipo_Retorno_SP Tipo_Retorno_SP)
            {
                SqlConnection objConexao = objTransaction?.Connection;
                Executar_Stored_Procedure(objStored_Procedure, ref objConexao, false, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure, Tipo_Retorno_SP);
            }



            // ======================================================================================
            // Executar_Stored_Procedure
            //        (Parametros: Stored Procedures)
            // ======================================================================================
            public static void Executar_Stored_Procedure(string sSP, ref SqlConnection objConexao, bool bCloseConnOnEnd, SqlTransaction objTransaction, int iCommandTimeout) => _Executar_Sql(sSP, ref objConexao, bCloseConnOnEnd, ref objTransaction, iCommandTimeout, CommandType.StoredProcedure);
            /// <summary>
            /// The name-only Executar_Stored_Procedure overloads run a procedure without parameters
            /// and discard its result, via _Executar_Sql with CommandType.StoredProcedure. They
            /// differ only in the connection, close flag, transaction and timeout they pass.
            /// </summary>
            public static void Executar_Stored_Procedure(string sSP, ref SqlConnection objConexao, bool bCloseConnOnEnd)
            {
                SqlTransaction objTransaction = null;
                _Executar_Sql(sSP, ref objConexao, bCloseConnOnEnd, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure);
            }
            /// <summary>
            /// Uses the caller's connection and leaves it open.
            /// </summary>
            public static void Executar_Stored_Procedure(string sSP, ref SqlConnection objConexao)
            {
                SqlTransaction objTransaction = null;
                _Executar_Sql(sSP, ref objConexao, false, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure);
            }
            public static void Executar_Stored_Procedure(string sSP, ref SqlConnection objConexao, SqlTransaction objTransaction) => _Executar_Sql(sSP, ref objConexao, false, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure);
            public static void Executar_Stored_Procedure(string sSP, bool bCloseConnOnEnd)
            {
                SqlConnection objConexao = null;
                SqlTransaction objTransaction = null;
                _Executar_Sql(sSP, ref objConexao, bCloseConnOnEnd, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure);
            }
            /// <summary>
            /// Self-contained call: opens a connection from the shared string and always disposes
            /// it when done.
            /// </summary>
            public static void Executar_Stored_Procedure(string sSP)
            {
                SqlConnection objConexao = null;
                SqlTransaction objTransaction = null;
                _Executar_Sql(sSP, ref objConexao, true, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure);
            }
            /// <summary>
            /// With a transaction, runs on its connection and leaves that connection open for
            /// commit or rollback. With null, it opens a connection itself and closes it, since
            /// objTransaction == null is the close flag.
            /// </summary>
            public static void Executar_Stored_Procedure(string sSP, SqlTransaction objTransaction)
            {
                SqlConnection objConexao = objTransaction?.Connection;
                _Executar_Sql(sSP, ref objConexao, objTransaction == null, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure);
            }

            /// <summary>
            /// Worker behind every Carregar_Stored_Procedure overload. It builds a command from
            /// Nome_Procedure, adds each Parametros entry as an input and then Parametro_Retorno,
            /// if set, as an output. It then runs the command in the mode Tipo_Retorno_SP selects
            /// and writes the results back onto objStored_Procedure.
            /// </summary>
            public static void Executar_Stored_Procedure(Stored_Procedure objStored_Procedure, [Optional, DefaultParameterValue(null)] ref SqlConnection objConn, [Optional, DefaultParameterValue(false)] bool bCloseConnOnEnd, [Optional, DefaultParameterValue(null)] ref SqlTransaction objTransaction, int iCommandTimeout = cntCommandTimeoutDefault, CommandType eCommandType = CommandType.Text, eTipo_Retorno_SP Tipo_Retorno_SP = eTipo_Retorno_SP.Retorno_Valor)
            {
                // A null connection is replaced by a new one from the shared string and, being
                // ref, handed back to the caller, who owns it unless bCloseConnOnEnd disposes it.
                if (objConn == null)
                {
                    objConn = Abrir_Conexao(mvarString_Conexao);
                }

                SqlCommand objCommand = new SqlCommand(objStored_Procedure.Nome_Procedure, objConn, objTransaction);

                objCommand.CommandTimeout = iCommandTimeout;
                // Always StoredProcedure whatever eCommandType holds, so Nome_Procedure must be a
                // procedure name, not SQL text.
                objCommand.CommandType = CommandType.StoredProcedure;

                // For stored procedures SqlClient sends parameters by name, so their order in
                // Parametros does not matter to the server; each one is input only.
                foreach (Stored_Procedure_Parametro objParametro in objStored_Procedure.Parametros)
                {
                    var objParametro_SP = new SqlParameter(objParametro.Nome_Parametro, objParametro.Tipo_Dados);

                    objParametro_SP.Direction = ParameterDirection.Input;
                    // The SqlDbType is fixed by Tipo_Dados in the constructor, so the value is not
                    // used to infer the parameter's type.
                    objParametro_SP.SqlValue = objParametro.Valor;

                    objCommand.Parameters.Add(objParametro_SP);
                }

                // Declared outside the if so the output value can be read back after execution.
                SqlParameter objParametro_Retorno = null;

                if (objStored_Procedure.Parametro_Retorno != null)
                {
                    objParametro_Retorno = new SqlParameter(objStored_Procedure.Parametro_Retorno.Nome_Parametro, objStored_Procedure.Parametro_Retorno.Tipo_Dados);

                    objParametro_Retorno.Direction = ParameterDirection.Output;

                    // Size is set only for a positive Tamanho; variable-length output types such
                    // as nvarchar need it, while fixed-size types like int can leave it at 0.
                    if (objStored_Procedure.Parametro_Retorno.Tamanho > 0)
                    {
                        objParametro_Retorno.Size = objStored_Procedure.Parametro_Retorno.Tamanho;
                    }

                    objCommand.Parameters.Add(objParametro_Retorno);
                }

                try
                {
                    // Exactly one branch runs; an enum value outside 1 to 3 executes nothing and
                    // leaves the result properties untouched.
                    if (Tipo_Retorno_SP == eTipo_Retorno_SP.Retorno_Valor)
                    {
                        // Rows affected as reported by the server, or -1 when the procedure runs
                        // with SET NOCOUNT ON or changes no rows through DML.
                        objStored_Procedure.Registros_Afetados = objCommand.ExecuteNonQuery();

                        if (objStored_Procedure.Parametro_Retorno != null)
                        {
                            // Output values are filled only once execution completes, which is why
                            // this read follows ExecuteNonQuery; the reader and DataSet branches
                            // do not read the output value at all.
                            objStored_Procedure.Retorno_Valor = objParametro_Retorno.Value;
                        }
                    }
                    else if (Tipo_Retorno_SP == eTipo_Retorno_SP.Retorno_DataReader)
                    {
                        // The reader stays open on objConn and the caller must close it. Callers
                        // should pass bCloseConnOnEnd false, since the finally block would
                        // otherwise dispose the connection the reader depends on.
                        objStored_Procedure.Retorno_SqlDataReader = objCommand.ExecuteReader();

                        objStored_Procedure.Registros_Afetados = 0;
                    }
                    else if (Tipo_Retorno_SP == eTipo_Retorno_SP.Retorno_DataSet)
                    {
                        SqlDataAdapter objAdapter = new SqlDataAdapter();

                        objAdapter.SelectCommand = objCommand;

                        // Fill adds to the existing Retorno_DataSet, so that property must be
                        // non-null; a procedure returning several result sets produces several
                        // tables.
                        objAdapter.Fill(objStored_Procedure.Retorno_DataSet);

                        objStored_Procedure.Registros_Afetados = 0;
                    }

                }
                catch (Exception Err)
                {
                    // Rethrows only; the finally block still disposes the command and, when
                    // requested, the connection before the exception reaches the caller.
                    throw;
                }
                finally
                {
                    objCommand.Dispose();
                    objCommand = null;

                    // Disposing closes the connection, and any uncommitted transaction on it is
                    // rolled back; setting the ref to null tells the caller the connection is
                    // gone.
                    if (bCloseConnOnEnd == true)
                    {
                        objConn.Dispose();
                        objConn = null;
                    }
                }
            }

            // ======================================================================================
            //  Executa um comando SQL
            // ======================================================================================
            public static void Executar_Sql(string sSql, ref SqlConnection objConexao, bool bCloseConnOnEnd, ref SqlTransaction objTransaction, int iCommandTimeout) => _Executar_Sql(sSql, ref objConexao, bCloseConnOnEnd, ref objTransaction, iCommandTimeout);
            /// <summary>
            /// The Executar_Sql overloads run a text command with ExecuteNonQuery and discard the
            /// row count. They differ only in connection, close flag and transaction, and all end
            /// in _Executar_Sql with CommandType.Text.
            /// </summary>
            public static void Executar_Sql(string sSql, ref SqlConnection objConexao, bool bCloseConnOnEnd)
            {
                SqlTransaction objTransaction = null;
                _Executar_Sql(sSql, ref objConexao, bCloseConnOnEnd, ref objTransaction, cntCommandTimeoutDefault);
            }
            public static void Executar_Sql(string sSql, ref SqlConnection objConexao)
            {
                SqlTransaction objTransaction = null;
                _Executar_Sql(sSql, ref objConexao, false, ref objTransaction, cntCommandTimeoutDefault);
            }
            /// <summary>
            /// The transaction is passed by ref, but _Executar_Sql never assigns it, so the
            /// caller's transaction variable is left as it was.
            /// </summary>
            public static void Executar_Sql(string sSql, ref SqlConnection objConexao, ref SqlTransaction objTransaction) => _Executar_Sql(sSql, ref objConexao, false, ref objTransaction, cntCommandTimeoutDefault);
            public static void Executar_Sql(string sSql, bool bCloseConnOnEnd)
            {
                SqlConnection objConexao = null;
                SqlTransaction objTransaction = null;
                _Executar_Sql(sSql, ref objConexao, bCloseConnOnEnd, ref objTransaction, cntCommandTimeoutDefault);
            }
            /// <summary>
            /// Opens and disposes its own connection around the single statement.
            /// </summary>
            public static void Executar_Sql(string sSql)
            {
                SqlConnection objConexao = null;
                SqlTransaction objTransaction = null;
                _Executar_Sql(sSql, ref objConexao, true, ref objTransaction, cntCommandTimeoutDefault);
            }
            /// <summary>
            /// Runs inside the given transaction on that transaction's connection and leaves it
            /// open; a null transaction makes it open and close a connection of its own.
            /// </summary>
            public static void Executar_Sql(string sSql, ref SqlTransaction objTransaction)
            {
                SqlConnection objConexao = objTransaction?.Connection;
                _Executar_Sql(sSql, ref objConexao, objTransaction == null, ref objTransaction, cntCommandTimeoutDefault);
            }
            /// <summary>
            /// Shared worker for Executar_Sql and the name-only Executar_Stored_Procedure
            /// overloads. It opens a connection if none is given and runs sSql with ExecuteNonQuery
            /// using the given timeout and command type. Afterwards it disposes the command and, if
            /// bCloseConnOnEnd, the connection, even when execution throws.
            /// </summary>
            private static void _Executar_Sql(string sSql, ref SqlConnection objConn, bool bCloseConnOnEnd, ref SqlTransaction objTransaction, int iCommandTimeout = cntCommandTimeoutDefault, CommandType eCommandType = CommandType.Text)
            {
                // The new connection flows back through the ref parameter, which is how callers of
                // the ref overloads receive it.
                if (objConn == null)
                    objConn = Abrir_Conexao(mvarString_Conexao);

                // The transaction, if any, must belong to objConn, or SqlClient rejects the
                // command.
                SqlCommand objCommand = new SqlCommand(sSql, objConn, objTransaction);

                // Timeout in seconds; the default of 120 comes from cntCommandTimeoutDefault, and
                // 0 would mean no limit.
                objCommand.CommandTimeout = iCommandTimeout;
                objCommand.CommandType = eCommandType;

                try
                {
                    objCommand.ExecuteNonQuery();
                }
                catch (Exception Err)
                {
                    throw;
                }
                finally
                {
                    objCommand.Dispose();
                    objCommand = null;

                    // The connection is disposed and the caller's variable nulled only on request,
                    // so shared or transactional connections survive the call.
                    if (bCloseConnOnEnd == true)
                    {
                        objConn.Dispose();
                        objConn = null;
                    }
                }
            }


            // ======================================================================================
            // DataSet
            //        (Parametros: SQLString e SqlConnection)
            // ======================================================================================
            public static DataSet Carregar_DataSet(string sSql, ref SqlConnection objConexao, SqlTransaction objTransacao)
            {
                // Fills a new DataSet from sSql on the caller's connection inside the given
                // transaction, which may be null.
                return _Carregar_DataSet(sSql, ref objConexao, objTransacao);
            }

            public static DataSet Carregar_DataSet(string sSql, ref SqlConnection objConexao)
            {
                // No transaction. While the connection has a pending local transaction, SqlClient
                // refuses commands that do not carry it, so use the overload above in that case.
                return _Carregar_DataSet(sSql, ref objConexao, null);
            }

            /// <summary>
            /// Unlike the other workers this one never opens a connection, so objConexao must be
            /// non-null. The adapter opens a closed connection for the fill and closes it again,
            /// and leaves an already open one open. Each result set in the batch becomes a table
            /// named Table, Table1 and so on.
            /// </summary>
            private static DataSet _Carregar_DataSet(string sSql, ref SqlConnection objConexao, SqlTransaction objTransacao)
            {
                SqlDataAdapter objAdapter;

                DataSet ds = new DataSet();
                SqlCommand objCommand = new SqlCommand();

                objCommand.Transaction = objTransacao;
                objCommand.CommandText = sSql;
                objCommand.Connection = objConexao;
                objCommand.CommandTimeout = 0; // Sem Timeout

                objAdapter = new SqlDataAdapter(objCommand);

                objAdapter.Fill(ds);

                objAdapter.Dispose();
                objAdapter = null;

                return ds;
            }


            // ======================================================================================
            // DataReader
            //        (Parametros: SQLString e SqlConnection)
            // ======================================================================================
            public static SqlDataReader Abrir_DataReader(string sSql, ref SqlConnection objConn, CommandBehavior eCommandBehavior, bool bAutoRead) => _Abrir_DataReader(sSql, ref objConn, eCommandBehavior, bAutoRead, CommandType.Text);
            /// <summary>
            /// The Abrir_DataReader overloads return a reader over sSql. Unless bAutoRead is passed
            /// as false, the reader is already positioned on the first row when returned.
            /// </summary>
            public static SqlDataReader Abrir_DataReader(string sSql, ref SqlConnection objConn, CommandBehavior eCommandBehavior) => _Abrir_DataReader(sSql, ref objConn, eCommandBehavior, true, CommandType.Text);
            /// <summary>
            /// Default behaviour: closing the reader leaves the caller's connection open.
            /// </summary>
            public static SqlDataReader Abrir_DataReader(string sSql, ref SqlConnection objConn) => _Abrir_DataReader(sSql, ref objConn, CommandBehavior.Default, true, CommandType.Text);
            /// <summary>
            /// Opens its own connection and uses CommandBehavior.CloseConnection because the reader
            /// is the caller's only handle to that connection; closing the reader then closes it.
            /// </summary>
            public static SqlDataReader Abrir_DataReader(string sSql)
            {
                SqlConnection objConn = null;
                return _Abrir_DataReader(sSql, ref objConn, CommandBehavior.CloseConnection, true, CommandType.Text);
            }

            /// <summary>
            /// Worker for all reader overloads: opens a connection when none is given, returns it
            /// via ref, executes with the requested behaviour and, when bAutoRead, calls Read once.
            /// The Read result is not kept, so on an empty result the reader has no current row and
            /// callers must check HasRows before reading fields.
            /// </summary>
            private static SqlDataReader _Abrir_DataReader(string sComando, ref SqlConnection objConn, CommandBehavior eCommandBehavior, bool bAutoRead, CommandType eCommandType)
            {
                SqlCommand objCommand;
                SqlDataReader objDataReader = null;

                if (objConn == null)
                {
                    objConn = Abrir_Conexao(mvarString_Conexao);
                }

                try
                {
                    // No transaction is attached, so this cannot run on a connection with a
                    // pending local transaction.
                    objCommand = new SqlCommand(sComando, objConn);

                    objDataReader = objCommand.ExecuteReader(eCommandBehavior);

                    objCommand.CommandType = eCommandType;
                    
                    if (bAutoRead)
                        objDataReader.Read();

                    // Disposing the command does not close the reader already obtained from it;
                    // the reader keeps running on objConn.
                    objCommand.Dispose();
                    objCommand = null;
                }
                catch (Exception Err)
                {
                    throw;
                }

                return objDataReader;
            }


            // ======================================================================================
            // Stored Procedures: DataReader
            //        (Parametros: SQLString e SqlConnection)
            // ======================================================================================
            public static SqlDataReader Abrir_DataReader_SP(string sStoredProcedure, ref SqlConnection objConn, CommandBehavior eCommandBehavior, bool bAutoRead) => _Abrir_DataReader(sStoredProcedure, ref objConn, eCommandBehavior, bAutoRead, CommandType.StoredProcedure);
            /// <summary>
            /// The Abrir_DataReader_SP overloads mirror Abrir_DataReader, with the same connection,
            /// behaviour and read-ahead defaults, but hand CommandType.StoredProcedure to the
            /// worker.
            /// </summary>
            public static SqlDataReader Abrir_DataReader_SP(string sStoredProcedure, ref SqlConnection objConn, CommandBehavior eCommandBehavior) => _Abrir_DataReader(sStoredProcedure, ref objConn, eCommandBehavior, true, CommandType.StoredProcedure);
            public static SqlDataReader Abrir_DataReader_SP(string sStoredProcedure, ref SqlConnection objConn) => _Abrir_DataReader(sStoredProcedure, ref objConn, CommandBehavior.Default, true, CommandType.StoredProcedure);
            /// <summary>
            /// Uses its own connection, which is closed together with the reader through
            /// CommandBehavior.CloseConnection.
            /// </summary>
            public static SqlDataReader Abrir_DataReader_SP(string sStoredProcedure)
            {
                SqlConnection objConn = null;
                return _Abrir_DataReader(sStoredProcedure, ref objConn, CommandBehavior.CloseConnection, true, CommandType.StoredProcedure);
            }


            // ======================================================================================
            // Pegar_Campo
            //        (Parametros: SQLString e SqlConnection)
            // ======================================================================================
            public static object Pegar_Campo(string sSql, ref SqlConnection objConn, ref SqlTransaction objTransacao)
            {
                // Returns the first column of the first row as a raw object, so a database NULL
                // arrives as DBNull.Value, while an empty result gives string.Empty instead.
                // Ajustar_Valor normalises both cases to one fallback.
                DataSet ds = Carregar_DataSet(sSql, ref objConn, objTransacao);

                if (ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0].Rows[0][0];
                else
                    return string.Empty;
            }

            /// <summary>
            /// Convenience overload without a transaction.
            /// </summary>
            public static object Pegar_Campo(string sSql, ref SqlConnection objConn)
            {
                SqlTransaction objTransacao = null;
                return Pegar_Campo(sSql, ref objConn, ref objTransacao);
            }

            public static object Pegar_Campo(string sCampo, string sTabela, string sWhereField, string sWhereValue, string sComplemento, ref SqlConnection objConn, ref SqlTransaction objTransacao, bool bWhereField_Is_String = true)
            {
                string sSql = "SELECT TOP 1 " + sCampo;

                sSql = sSql + " FROM " + sTabela;

                // String mode passes the value through Texto.Duplicar_Aspa and writes it between
                // single quotes; the other mode leaves a @Valor_Where placeholder that is bound
                // below.
                if (bWhereField_Is_String)
                    sSql = sSql + " WHERE " + sWhereField + " = '" + Texto.Duplicar_Aspa(sWhereValue) + "'";
                else
                    sSql = sSql + " WHERE " + sWhereField + " = @Valor_Where";

                // sComplemento is appended after the WHERE condition, so it must fit there, such
                // as AND ... or ORDER BY ....
                if (!string.IsNullOrWhiteSpace(sComplemento))
                    sSql = sSql + " " + sComplemento;

                // In string mode the query text is complete, so the plain-SQL overload runs it.
                if (bWhereField_Is_String)
                    return Pegar_Campo(sSql, ref objConn, ref objTransacao);

                DataSet ds = new DataSet();

                using (SqlCommand objCommand = new SqlCommand(sSql, objConn, objTransacao))
                {
                    objCommand.CommandTimeout = 0; // Sem Timeout
                    // A null value is sent as DBNull, so the condition becomes = NULL, which
                    // matches no rows under default ANSI_NULLS. AddWithValue sends the string as
                    // nvarchar, and the server converts it to the column's type.
                    objCommand.Parameters.AddWithValue("@Valor_Where", (object)sWhereValue ?? DBNull.Value);

                    using (SqlDataAdapter objAdapter = new SqlDataAdapter(objCommand))
                    {
                        objAdapter.Fill(ds);
                    }
                }

                // Same empty-result rule as the plain-SQL overload: string.Empty when no row
                // matches.
                if (ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0].Rows[0][0];
                else
                    return string.Empty;
            }

            /// <summary>
            /// Same query builder without a transaction.
            /// </summary>
            public static object Pegar_Campo(string sCampo, string sTabela, string sWhereField, string sWhereValue, string sComplemento, ref SqlConnection objConn, bool bWhereField_Is_String = true)
            {
                SqlTransaction objTransacao = null;

                return Pegar_Campo(sCampo, sTabela, sWhereField, sWhereValue, sComplemento, ref objConn, ref objTransacao, bWhereField_Is_String);
            }
            
            // Tratamento do texto para pesquisa
            public static string Pegar_Acento_Inteligente_WHERE_SQL(string sTexto_Buscado)
            {
                // Turns search text into an accent-insensitive pattern by replacing every vowel
                // and C, accented or not, with a bracket class listing all its variants, the form
                // SQL Server LIKE patterns accept. Uppercasing first means only uppercase forms
                // need handling. Example: "joão" becomes J[OÕÓÒÔÖ][AÃÁÀÂÄ][OÕÓÒÔÖ].
                sTexto_Buscado = sTexto_Buscado.ToUpper();

                // Chr(255) serves as a temporary marker below, so any occurrence already in the
                // input is first turned into a space; otherwise it would be expanded into the A
                // class.
                sTexto_Buscado = sTexto_Buscado.Replace(Conversions.ToString(Strings.Chr(255)), Strings.Space(1));

                // Tratamento inteligente para pesquisas acentuadas
                sTexto_Buscado = sTexto_Buscado.Replace("A", Conversions.ToString(Strings.Chr(255)));  //Tratando a [a, ã, á, à, â, ä]
                // Each letter family is first collapsed into the marker and only then expanded
                // into its class. Replacing A directly with [AÃÁÀÂÄ] and then replacing Ã would
                // rewrite the Ã inside the class just inserted.
                sTexto_Buscado = sTexto_Buscado.Replace("Ã", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("Á", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("À", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("Â", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("Ä", Conversions.ToString(Strings.Chr(255)));
                // Expansion must happen before the next family reuses the marker, or the A and E
                // letters would end up in one class.
                sTexto_Buscado = sTexto_Buscado.Replace(Conversions.ToString(Strings.Chr(255)), "[AÃÁÀÂÄ]");
                sTexto_Buscado = sTexto_Buscado.Replace("E", Conversions.ToString(Strings.Chr(255)));   //Tratando a [e, é, è, ê, ë]
                sTexto_Buscado = sTexto_Buscado.Replace("É", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("È", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("Ê", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("Ë", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace(Conversions.ToString(Strings.Chr(255)), "[EÉÈÊË]");
                sTexto_Buscado = sTexto_Buscado.Replace("I", Conversions.ToString(Strings.Chr(255)));   //Tratando a [i, í, ì, î, ï]
                sTexto_Buscado = sTexto_Buscado.Replace("Í", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("Ì", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("Î", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("Ï", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace(Conversions.ToString(Strings.Chr(255)), "[IÍÌÎÏ]");
                sTexto_Buscado = sTexto_Buscado.Replace("O", Conversions.ToString(Strings.Chr(255)));   //Tratando a [o, õ, ó, ò, ô, ö]
                sTexto_Buscado = sTexto_Buscado.Replace("Õ", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("Ó", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("Ò", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("Ô", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("Ö", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace(Conversions.ToString(Strings.Chr(255)), "[OÕÓÒÔÖ]");
                sTexto_Buscado = sTexto_Buscado.Replace("U", Conversions.ToString(Strings.Chr(255)));   //Tratando a [u, ú, ù, û, ü]
                sTexto_Buscado = sTexto_Buscado.Replace("Ú", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("Ù", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("Û", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace("Ü", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace(Conversions.ToString(Strings.Chr(255)), "[UÚÙÛÜ]");
                // The families are ordered so that no class already inserted holds a letter of a
                // later family; for example [OÕÓÒÔÖ] contains no U or C. This keeps earlier
                // classes from being rewritten, and C and Ç come last.
                sTexto_Buscado = sTexto_Buscado.Replace("C", Conversions.ToString(Strings.Chr(255)));   //Tratando a [c, ç]
                sTexto_Buscado = sTexto_Buscado.Replace("Ç", Conversions.ToString(Strings.Chr(255)));
                sTexto_Buscado = sTexto_Buscado.Replace(Conversions.ToString(Strings.Chr(255)), "[CÇ]");

                // All other characters, including spaces and LIKE wildcards, pass through
                // unchanged apart from uppercasing, so the caller adds any % around the pattern.
                return sTexto_Buscado;
            }

            // ======================================================================================
            // Funções Úteis Personalizadas
            // ======================================================================================
            private static string Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, string sTabela, string sCampo_Chave, string sWhere)
            {
                // Overload with a caller-supplied filter, reachable only inside Sql.
                return _Pegar_Proximo_Codigo(objConexao, sTabela, sCampo_Chave, sWhere);
            }

            /// <summary>
            /// Public entry point: the next code over the whole table, counting only rows whose key
            /// is numeric.
            /// </summary>
            public static string Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, string sTabela, string sCampo_Chave)
            {
                return _Pegar_Proximo_Codigo(objConexao, sTabela, sCampo_Chave, string.Empty);
            }

            /// <summary>
            /// Computes MAX(key)+1 on the server and returns it as a string. ISNULL turns an empty
            /// or fully filtered table into 0, so the first code is "1". With keys 1, 2 and 7 the
            /// result is "8", so gaps are not reused.
            /// </summary>
            private static string _Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, string sTabela, string sCampo_Chave, string sWhere)
            {
                DataSet ds = new DataSet();

                string sSql = string.Empty;

                // Without a filter, ISNUMERIC keeps non-numeric keys out of MAX. A supplied sWhere
                // replaces that condition entirely, so it has to exclude non-numeric keys itself.
                if (string.IsNullOrWhiteSpace(sWhere))
                    sSql = string.Format("SELECT ISNULL(MAX({0}),0)+1 AS Proximo FROM {1} WHERE ISNUMERIC({0})=1", sCampo_Chave, sTabela);
                else
                {
                    sSql = string.Format("SELECT ISNULL(MAX({0}),0)+1 AS Proximo FROM {1} WHERE {2}", sCampo_Chave, sTabela, sWhere);
                }

                // Runs through the ConexaoSqlClient instance passed in, not through the static
                // helpers of this class.
                ds = objConexao.Carregar_DataSet(sSql);

                // An aggregate without GROUP BY always yields exactly one row, so Rows[0] exists
                // whenever the query succeeds.
                return ds.Tables[0].Rows[0]["Proximo"].ToString();
            }

        }

        /// <summary>
        /// OLE DB counterpart of Sql with the same method shapes, its own static connection string
        /// and a 45-second default timeout. Procedure descriptions use Stored_Procedure_OleDb, and
        /// readers come back as OleDbDataReader.
        /// </summary>
        public class OleDb
        {
            // ======================================================================================
            // TimeOut do comando por padrão: 45 segundos
            // ======================================================================================
            public const int cntCommandTimeoutDefault = 45;

            /// <summary>
            /// Separate from Sql's field, so configuring one provider does not affect the other.
            /// </summary>
            protected static string mvarString_Conexao;

            /// <summary>
            /// Same three result modes as Sql.eTipo_Retorno_SP, but it is a distinct type, so
            /// values of one enum cannot be passed to the other class.
            /// </summary>
            public enum eTipo_Retorno_SP
            {
                Retorno_Valor = 1,
                Retorno_DataReader = 2,
                Retorno_DataSet = 3,
            }

            /// <summary>
            /// Sets the shared string through the static property, so, as in Sql, the latest
            /// instance wins.
            /// </summary>
            public OleDb(string sString_Conexao) => String_Conexao = sString_Conexao;

            /// <summary>
            /// Static read and write access to the shared string without constructing an instance.
            /// </summary>
            public static string String_Conexao { get => mvarString_Conexao; set => mvarString_Conexao = value; }

            // ======================================================================================
            // Abrir_Conexao
            // ======================================================================================
            public static OleDbConnection Abrir_Conexao(string sStringConexao = "")
            {
                // Same rules as Sql.Abrir_Conexao: an empty argument means the shared string, the
                // caller owns the opened connection, and Open failures are rethrown.
                OleDbConnection objConexao;

                if (sStringConexao == string.Empty)
                {
                    objConexao = new OleDbConnection(mvarString_Conexao);
                }
                else
                {
                    objConexao = new OleDbConnection(sStringConexao);
                }

                try
                {
                    objConexao.Open();
                }
                catch (Exception Err)
                {
                    // Clearing the local has no effect on the caller, which receives only the
                    // exception.
                    objConexao = null;
                    throw;
                }

                return objConexao;
            }

            // ======================================================================================
            // DataSet
            //        (Parametros: SQLString e SqlConnection)
            // ======================================================================================
            public static DataSet Carregar_DataSet(string sSql, ref OleDbConnection objConexao, OleDbTransaction objTransacao)
            {
                // Fills on the caller's connection inside the given transaction.
                return _Carregar_DataSet(sSql, ref objConexao, objTransacao);
            }

            public static DataSet Carregar_DataSet(string sSql, ref OleDbConnection objConexao)
            {
                // Fills on the caller's connection with no transaction.
                return _Carregar_DataSet(sSql, ref objConexao, null);
            }

            /// <summary>
            /// Same as Sql._Carregar_DataSet except that no CommandTimeout is set, so the
            /// OleDbCommand default applies rather than an unlimited wait; objConexao must be
            /// non-null.
            /// </summary>
            private static DataSet _Carregar_DataSet(string sSql, ref OleDbConnection objConexao, OleDbTransaction objTransacao)
            {
                OleDbDataAdapter objAdapter;

                DataSet ds = new DataSet();
                OleDbCommand objCommand = new OleDbCommand();

                objCommand.Transaction = objTransacao;
                objCommand.CommandText = sSql;
                objCommand.Connection = objConexao;

                objAdapter = new OleDbDataAdapter(objCommand);

                objAdapter.Fill(ds);

                objAdapter.Dispose();
                objAdapter = null;

                return ds;
            }

            // ======================================================================================
            // Stored procedures
            //        (Parametros: Stored Procedures)
            // ======================================================================================
            
            public static void Carregar_Stored_Procedure(Stored_Procedure_OleDb objStored_Procedure, ref OleDbConnection objConexao, bool bCloseConnOnEnd, eTipo_Retorno_SP Tipo_Retorno_SP)
            {
                // The Carregar_Stored_Procedure overloads mirror the Sql ones, with the same
                // connection, close and transaction rules, ending in Executar_Stored_Procedure
                // with the 45-second cntCommandTimeoutDefault.
                OleDbTransaction objTransaction = null;
                Executar_Stored_Procedure(objStored_Procedure, ref objConexao, bCloseConnOnEnd, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure, Tipo_Retorno_SP);
            }
            public static void Carregar_Stored_Procedure(Stored_Procedure_OleDb objStored_Procedure, ref OleDbConnection objConexao, eTipo_Retorno_SP Tipo_Retorno_SP)
            {
                OleDbTransaction objTransaction = null;
                Executar_Stored_Procedure(objStored_Procedure, ref objConexao, false, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure, Tipo_Retorno_SP);
            }

            public static void Carregar_Stored_Procedure(Stored_Procedure_OleDb objStored_Procedure, ref OleDbConnection objConexao, OleDbTransaction objTransaction, eTipo_Retorno_SP Tipo_Retorno_SP) => Executar_Stored_Procedure(objStored_Procedure, ref objConexao, false, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure, Tipo_Retorno_SP);

            public static void Carregar_Stored_Procedure(Stored_Procedure_OleDb objStored_Procedure, bool bCloseConnOnEnd, eTipo_Retorno_SP Tipo_Retorno_SP)
            {
                OleDbConnection objConexao = null;
                OleDbTransaction objTransaction = null;
                Executar_Stored_Procedure(objStored_Procedure, ref objConexao, bCloseConnOnEnd, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure, Tipo_Retorno_SP);
            }
            /// <summary>
            /// As in Sql, the connection is kept open only for Retorno_DataReader, so the reader in
            /// Retorno_OleDbDataReader remains readable.
            /// </summary>
            public static void Carregar_Stored_Procedure(Stored_Procedure_OleDb objStored_Procedure, eTipo_Retorno_SP Tipo_Retorno_SP)
            {
                OleDbConnection objConexao = null;
                OleDbTransaction objTransaction = null;
                Executar_Stored_Procedure(objStored_Procedure, ref objConexao, Tipo_Retorno_SP != eTipo_Retorno_SP.Retorno_DataReader, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure, Tipo_Retorno_SP);
            }

            /// <summary>
            /// Runs on the transaction's connection; a null transaction leads the worker to open a
            /// connection from the shared string.
            /// </summary>
            public static void Carregar_Stored_Procedure(Stored_Procedure_OleDb objStored_Procedure, OleDbTransaction objTransaction, eTipo_Retorno_SP Tipo_Retorno_SP)
            {
                OleDbConnection objConexao = objTransaction?.Connection;
                Executar_Stored_Procedure(objStored_Procedure, ref objConexao, false, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure, Tipo_Retorno_SP);
            }

            // ======================================================================================
            // Executar_Stored_Procedure
            //        (Parametros: Stored Procedures)
            // ======================================================================================
            public static void Executar_Stored_Procedure(string sSP, ref OleDbConnection objConexao, bool bCloseConnOnEnd, OleDbTransaction objTransaction, int iCommandTimeout) => _Executar_Sql(sSP, ref objConexao, bCloseConnOnEnd, ref objTransaction, iCommandTimeout, CommandType.StoredProcedure);
            /// <summary>
            /// Name-only procedure runs, mirroring the Sql overloads, through _Executar_Sql.
            /// </summary>
            public static void Executar_Stored_Procedure(string sSP, ref OleDbConnection objConexao, bool bCloseConnOnEnd)
            {
                OleDbTransaction objTransaction = null;
                _Executar_Sql(sSP, ref objConexao, bCloseConnOnEnd, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure);
            }
            public static void Executar_Stored_Procedure(string sSP, ref OleDbConnection objConexao)
            {
                OleDbTransaction objTransaction = null;
                _Executar_Sql(sSP, ref objConexao, false, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure);
            }
            public static void Executar_Stored_Procedure(string sSP, ref OleDbConnection objConexao, OleDbTransaction objTransaction) => _Executar_Sql(sSP, ref objConexao, false, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure);
            public static void Executar_Stored_Procedure(string sSP, bool bCloseConnOnEnd)
            {
                OleDbConnection objConexao = null;
                OleDbTransaction objTransaction = null;
                _Executar_Sql(sSP, ref objConexao, bCloseConnOnEnd, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure);
            }
            public static void Executar_Stored_Procedure(string sSP)
            {
                OleDbConnection objConexao = null;
                OleDbTransaction objTransaction = null;
                _Executar_Sql(sSP, ref objConexao, true, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure);
            }
            /// <summary>
            /// Closes the connection only when it opened one itself, that is, when no transaction
            /// was given.
            /// </summary>
            public static void Executar_Stored_Procedure(string sSP, OleDbTransaction objTransaction)
            {
                OleDbConnection objConexao = objTransaction?.Connection;
                _Executar_Sql(sSP, ref objConexao, objTransaction == null, ref objTransaction, cntCommandTimeoutDefault, CommandType.StoredProcedure);
            }

            /// <summary>
            /// Same flow as Sql.Executar_Stored_Procedure, with the procedure name read from
            /// Stored_Procedure and parameter values assigned through Value.
            /// </summary>
            public static void Executar_Stored_Procedure(Stored_Procedure_OleDb objStored_Procedure, [Optional, DefaultParameterValue(null)] ref OleDbConnection objConn, [Optional, DefaultParameterValue(false)] bool bCloseConnOnEnd, [Optional, DefaultParameterValue(null)] ref OleDbTransaction objTransaction, int iCommandTimeout = cntCommandTimeoutDefault, CommandType eCommandType = CommandType.Text, eTipo_Retorno_SP Tipo_Retorno_SP = eTipo_Retorno_SP.Retorno_Valor)
            {
                if (objConn == null)
                {
                    objConn = Abrir_Conexao(mvarString_Conexao);
                }

                OleDbCommand objCommand = new OleDbCommand(objStored_Procedure.Stored_Procedure, objConn, objTransaction);

                objCommand.CommandTimeout = iCommandTimeout;
                objCommand.CommandType = CommandType.StoredProcedure;

                // OLE DB binds procedure parameters by position, not by name, so Parametros must
                // list them in the procedure's declared order, followed by the return parameter
                // added below.
                foreach (Stored_Procedure_Parametro_OleDb objParametro in objStored_Procedure.Parametros)
                {
                    var objParametro_SP = new OleDbParameter(objParametro.Nome_Parametro, objParametro.Tipo_Dados);

                    objParametro_SP.Direction = ParameterDirection.Input;
                    objParametro_SP.Value = objParametro.Valor;

                    objCommand.Parameters.Add(objParametro_SP);
                }

                OleDbParameter objParametro_Retorno = null;

                if (objStored_Procedure.Parametro_Retorno != null)
                {
                    objParametro_Retorno = new OleDbParameter(objStored_Procedure.Parametro_Retorno.Nome_Parametro, objStored_Procedure.Parametro_Retorno.Tipo_Dados);

                    objParametro_Retorno.Direction = ParameterDirection.Output;

                    // Size is set only for a positive Tamanho, as in the SqlClient version, since
                    // variable-length outputs need it.
                    if (objStored_Procedure.Parametro_Retorno.Tamanho > 0)
                    {
                        objParametro_Retorno.Size = objStored_Procedure.Parametro_Retorno.Tamanho;
                    }

                    objCommand.Parameters.Add(objParametro_Retorno);
                }

                try
                {
                    // One branch per result mode, as in the Sql version.
                    if (Tipo_Retorno_SP == eTipo_Retorno_SP.Retorno_Valor)
                    {
                        objStored_Procedure.Registros_Afetados = objCommand.ExecuteNonQuery();

                        if (objStored_Procedure.Parametro_Retorno != null)
                        {
                            objStored_Procedure.Retorno_Valor = objParametro_Retorno.Value;
                        }
                    }
                    else if (Tipo_Retorno_SP == eTipo_Retorno_SP.Retorno_DataReader)
                    {
                        // An open reader is left on objConn; the caller closes it and must not
                        // have asked for bCloseConnOnEnd.
                        objStored_Procedure.Retorno_OleDbDataReader = objCommand.ExecuteReader();

                        objStored_Procedure.Registros_Afetados = 0;
                    }
                    else if (Tipo_Retorno_SP == eTipo_Retorno_SP.Retorno_DataSet)
                    {
                        OleDbDataAdapter objAdapter = new OleDbDataAdapter();

                        objAdapter.SelectCommand = objCommand;

                        // Retorno_DataSet must be non-null, and each result set adds a table.
                        objAdapter.Fill(objStored_Procedure.Retorno_DataSet);

                        objStored_Procedure.Registros_Afetados = 0;
                    }

                }
                catch (Exception Err)
                {
                    throw;
                }
                finally
                {
                    objCommand.Dispose();
                    objCommand = null;

                    // Disposing closes the connection and sets the caller's variable to null.
                    if (bCloseConnOnEnd == true)
                    {
                        objConn.Dispose();
                        objConn = null;
                    }
                }
            }
            // ======================================================================================
            //  Executa um comando SQL
            // ======================================================================================
            public static void Executar_Sql(string sSql, ref OleDbConnection objConexao, bool bCloseConnOnEnd, ref OleDbTransaction objTransaction, int iCommandTimeout) => _Executar_Sql(sSql, ref objConexao, bCloseConnOnEnd, ref objTransaction, iCommandTimeout);
            /// <summary>
            /// The Executar_Sql overloads mirror the Sql ones, with a 45-second default timeout.
            /// </summary>
            public static void Executar_Sql(string sSql, ref OleDbConnection objConexao, bool bCloseConnOnEnd)
            {
                OleDbTransaction objTransaction = null;
                _Executar_Sql(sSql, ref objConexao, bCloseConnOnEnd, ref objTransaction, cntCommandTimeoutDefault);
            }
            public static void Executar_Sql(string sSql, ref OleDbConnection objConexao)
            {
                OleDbTransaction objTransaction = null;
                _Executar_Sql(sSql, ref objConexao, false, ref objTransaction, cntCommandTimeoutDefault);
            }
            public static void Executar_Sql(string sSql, ref OleDbConnection objConexao, ref OleDbTransaction objTransaction) => _Executar_Sql(sSql, ref objConexao, false, ref objTransaction, cntCommandTimeoutDefault);
            public static void Executar_Sql(string sSql, bool bCloseConnOnEnd)
            {
                OleDbConnection objConexao = null;
                OleDbTransaction objTransaction = null;
                _Executar_Sql(sSql, ref objConexao, bCloseConnOnEnd, ref objTransaction, cntCommandTimeoutDefault);
            }
            public static void Executar_Sql(string sSql)
            {
                OleDbConnection objConexao = null;
                OleDbTransaction objTransaction = null;
                _Executar_Sql(sSql, ref objConexao, true, ref objTransaction, cntCommandTimeoutDefault);
            }
            /// <summary>
            /// Uses the transaction's connection, which is closed only when no transaction was
            /// given.
            /// </summary>
            public static void Executar_Sql(string sSql, ref OleDbTransaction objTransaction)
            {
                OleDbConnection objConexao = objTransaction?.Connection;
                _Executar_Sql(sSql, ref objConexao, objTransaction == null, ref objTransaction, cntCommandTimeoutDefault);
            }

            /// <summary>
            /// Same worker as Sql._Executar_Sql, using OLE DB types.
            /// </summary>
            private static void _Executar_Sql(string sSql, ref OleDbConnection objConn, bool bCloseConnOnEnd, ref OleDbTransaction objTransaction, int iCommandTimeout = cntCommandTimeoutDefault, CommandType eCommandType = CommandType.Text)
            {
                if (objConn == null)
                    objConn = Abrir_Conexao(mvarString_Conexao);

                OleDbCommand objCommand = new OleDbCommand(sSql, objConn, objTransaction);

                // Timeout in seconds: 45 unless a caller passes another value.
                objCommand.CommandTimeout = iCommandTimeout;
                objCommand.CommandType = eCommandType;

                try
                {
                    objCommand.ExecuteNonQuery();
                }
                catch (Exception Err)
                {
                    throw;
                }
                finally
                {
                    objCommand.Dispose();
                    objCommand = null;

                    if (bCloseConnOnEnd == true)
                    {
                        objConn.Dispose();
                        objConn = null;
                    }
                }
            }

            // ======================================================================================
            // DataReader
            //        (Parametros: SQLString e SqlConnection)
            // ======================================================================================
            public static OleDbDataReader Abrir_DataReader(string sSql, ref OleDbConnection objConn, CommandBehavior eCommandBehavior, bool bAutoRead) => _Abrir_DataReader(sSql, ref objConn, eCommandBehavior, bAutoRead);
            /// <summary>
            /// Unlike Sql, the OLE DB reader worker takes no command type, so these overloads
            /// always run sSql as text.
            /// </summary>
            public static OleDbDataReader Abrir_DataReader(string sSql, ref OleDbConnection objConn, CommandBehavior eCommandBehavior) => _Abrir_DataReader(sSql, ref objConn, eCommandBehavior);
            public static OleDbDataReader Abrir_DataReader(string sSql, ref OleDbConnection objConn) => _Abrir_DataReader(sSql, ref objConn);
            /// <summary>
            /// Uses its own connection, which is closed when the reader is closed through
            /// CommandBehavior.CloseConnection.
            /// </summary>
            public static OleDbDataReader Abrir_DataReader(string sSql)
            {
                OleDbConnection objConn = null;
                return _Abrir_DataReader(sSql, ref objConn, CommandBehavior.CloseConnection);
            }

            /// <summary>
            /// Opens a connection when needed, executes with the requested behaviour and reads the
            /// first row when bAutoRead. As with SqlClient, an empty result leaves no current row,
            /// so check HasRows first; the reader keeps objConn busy until it is closed.
            /// </summary>
            private static OleDbDataReader _Abrir_DataReader(string sSql, ref OleDbConnection objConn, CommandBehavior eCommandBehavior = CommandBehavior.Default, bool bAutoRead = true)
            {
                OleDbCommand objCommand;
                OleDbDataReader objDataReader = null;

                if (objConn == null)
                {
                    objConn = Abrir_Conexao(mvarString_Conexao);
                }

                try
                {
                    objCommand = new OleDbCommand(sSql, objConn);

                    objDataReader = objCommand.ExecuteReader(eCommandBehavior);

                    if (bAutoRead)
                        objDataReader.Read();
                }
                catch (Exception Err)
                {
                    throw;
                }

                return objDataReader;
            }

            // ======================================================================================
            // Pegar_Campo
            //        (Parametros: SQLString e SqlConnection)
            // ======================================================================================
            public static object Pegar_Campo(string sSql, ref OleDbConnection objConn, ref OleDbTransaction objTransacao)
            {
                // Returns the first field of the first row: DBNull for a database NULL, and
                // string.Empty when there is no row.
                DataSet ds = Carregar_DataSet(sSql, ref objConn, objTransacao);

                if (ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0].Rows[0][0];
                else
                    return string.Empty;
            }

            public static object Pegar_Campo(string sSql, ref OleDbConnection objConn)
            {
                OleDbTransaction objTransacao = null;
                return Pegar_Campo(sSql, ref objConn, ref objTransacao);
            }

            /// <summary>
            /// Builds the same TOP 1 query as Sql.Pegar_Campo, but uses the OLE DB positional ?
            /// placeholder in non-string mode.
            /// </summary>
            public static object Pegar_Campo(string sCampo, string sTabela, string sWhereField, string sWhereValue, string sComplemento, ref OleDbConnection objConn, ref OleDbTransaction objTransacao, bool bWhereField_Is_String = true)
            {
                string sSql = "SELECT TOP 1 " + sCampo;

                sSql = sSql + " FROM " + sTabela;

                // String mode writes the quoted value into the text; otherwise a ? marker is bound
                // below.
                if (bWhereField_Is_String)
                    sSql = sSql + " WHERE " + sWhereField + " = '" + Texto.Duplicar_Aspa(sWhereValue) + "'";
                else
                    sSql = sSql + " WHERE " + sWhereField + " = ?";

                if (!string.IsNullOrWhiteSpace(sComplemento))
                    sSql = sSql + " " + sComplemento;

                if (bWhereField_Is_String)
                    return Pegar_Campo(sSql, ref objConn, ref objTransacao);

                DataSet ds = new DataSet();

                // No CommandTimeout is set here, unlike the SqlClient version, so the provider
                // default applies.
                using (OleDbCommand objCommand = new OleDbCommand(sSql, objConn, objTransacao))
                {
                    // OLE DB matches ? markers by position, so the name Valor_Where is only a
                    // label; a null value becomes DBNull.
                    objCommand.Parameters.AddWithValue("Valor_Where", (object)sWhereValue ?? DBNull.Value);

                    using (OleDbDataAdapter objAdapter = new OleDbDataAdapter(objCommand))
                    {
                        objAdapter.Fill(ds);
                    }
                }

                if (ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0].Rows[0][0];
                else
                    return string.Empty;
            }

            /// <summary>
            /// Same query builder without a transaction.
            /// </summary>
            public static object Pegar_Campo(string sCampo, string sTabela, string sWhereField, string sWhereValue, string sComplemento, ref OleDbConnection objConn, bool bWhereField_Is_String = true)
            {
                OleDbTransaction objTransacao = null;

                return Pegar_Campo(sCampo, sTabela, sWhereField, sWhereValue, sComplemento, ref objConn, ref objTransacao, bWhereField_Is_String);
            }
        }
    }
}
