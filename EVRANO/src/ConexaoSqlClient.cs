/*
 * Wraps one SqlConnection for SQL Server work. It forwards queries, commands, stored procedures
 * and data readers to the static helpers of the Sql base class, passing this object's connection
 * (unless a caller passes its own to Executar_Sql), its current transaction (unless one is given)
 * and its command timeout. Transactions nest by counting: only the first Begin opens a real
 * SqlTransaction, and only the Commit or Rollback that takes the count from one to zero ends it,
 * so calls must be paired. Fechar refuses to close while the count is above zero, whereas
 * Fechar_e_Rollback unwinds every level first. Further helpers run a GO-separated script file in
 * one transaction, read the server date and database name, compute a table's next numeric key, and
 * encrypt or decrypt text with a SQL Server passphrase.
 */
using System;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data.SqlClient;
using static EVRANO.Funcoes.BancoDados;
using static EVRANO.Funcoes.BancoDados.Sql;

namespace EVRANO
{
    public class ConexaoSqlClient : Sql
    {

        /// <summary>
        /// Keeps the connection string in mvarString_Conexao, which String_Conexao returns, and
        /// starts the command timeout at 120 seconds.
        /// </summary>
        public ConexaoSqlClient(string sStringConexao) : base(sStringConexao) 
        {
            myContador_Transacoes = 0;
            myIS_CALTARIX_Admin = false;

            mvarString_Conexao = sStringConexao;
            myConexao = Sql.Abrir_Conexao("");
            myCommandTimeout = 120;
            // Turns IS_CALTARIX_Admin on only when the connection string contains both one
            // specific Data Source entry and one specific Initial Catalog entry. With the
            // non-short-circuit & both IndexOf calls always run, which only costs time.
            if ((mvarString_Conexao.IndexOf("Data Source=sqlhost.database.example;") >= 0) & (mvarString_Conexao.IndexOf("Initial Catalog=CALTARIX_EVRANO_AZURE;") >= 0))
                IS_CALTARIX_Admin = true;
        }

        /// <summary>
        /// Adopts an existing connection instead of opening one. The admin check on the connection
        /// string is not made here, so IS_CALTARIX_Admin stays false until a caller sets it. The
        /// ref parameter is only read; the caller's variable is left unchanged.
        /// </summary>
        public ConexaoSqlClient(ref SqlConnection objConn) : base(objConn.ConnectionString)
        {
            myContador_Transacoes = 0;
            myIS_CALTARIX_Admin = false;

            mvarString_Conexao = objConn.ConnectionString;
            myConexao = objConn;
            myCommandTimeout = 120;
        }



        #region Global Variables

        /// <summary>
        /// Timeout, in seconds, handed to every call routed through the Sql helpers from this
        /// object; Executar_Script raises it to 600.
        /// </summary>
        private int myCommandTimeout;
        private SqlConnection myConexao;
        private string mvarString_Conexao;
        /// <summary>
        /// The single real transaction shared by all nested levels; kept null while no level is
        /// open.
        /// </summary>
        private SqlTransaction myTransacao;
        /// <summary>
        /// Number of Transacao_Begin calls not yet matched by a Transacao_Commit or
        /// Transacao_Rollback.
        /// </summary>
        private int myContador_Transacoes;

        private bool myIS_CALTARIX_Admin;

        #endregion

        #region Propriedades

        public bool IS_CALTARIX_Admin
        {
            get
            {
                return myIS_CALTARIX_Admin;
            }
            set
            {
                myIS_CALTARIX_Admin = value;
            }
        }
        public SqlTransaction Transacoes
        {
            get
            {
                return myTransacao;
            }
        }

        /// <summary>
        /// True exactly while the shared transaction exists, which, when only these methods change
        /// it, is while Contador_Transacoes is above zero.
        /// </summary>
        public bool Em_Transacao
        {
            get
            {
                if (myTransacao != null)
                    return true;
                else
                {
                    return false;
                }
            }
        }

        public string String_Conexao
        {
            get
            {
                return mvarString_Conexao;
            }
        }
        public SqlConnection Conexao
        {
            get
            {
                return myConexao;
            }
        }
        public int CommandTimeout
        {
            get
            {
                return myCommandTimeout;
            }
            set
            {
                myCommandTimeout = value;
            }
        }
        /// <summary>
        /// Reports Closed also after Fechar or Fechar_e_Rollback has set the connection to null.
        /// </summary>
        public ConnectionState Estado_Conexao
        {
            get
            {
                if (myConexao == null)
                    return ConnectionState.Closed;
                else
                {
                    return myConexao.State;
                }
            }
        }

        public int Contador_Transacoes
        {
            get
            {
                return myContador_Transacoes;
            }
        }


        #endregion

        #region Gerenciamento da Conexão

        public void Fechar()
        {

            // Throws before touching the connection, so every open level must be committed or
            // rolled back first; with two levels open the message reports 2.
            if (myContador_Transacoes > 0)
                throw new Exception(string.Format("SOLDELIN: Existem {0} transações abertas", myContador_Transacoes));

            if (!Information.IsNothing(myConexao))
            {
                // Errors from Close or Dispose are ignored so that the finally block always runs.
                try
                {
                    myConexao.Close();
                    myConexao.Dispose();
                }
                catch (Exception)
                {
                }
                finally
                {
                    try
                    {
                        // ClearAllPools empties the idle pooled connections of every connection
                        // string in the process, not only this one's, so later opens anywhere must
                        // build new physical connections.
                        SqlConnection.ClearAllPools();
                    }
                    catch (Exception)
                    {
                    }
                    // Nulling the field makes a second Fechar do nothing and makes Estado_Conexao
                    // report Closed.
                    myConexao = null;
                }
            }
        }

        public void Fechar_e_Rollback()
        {
            try
            {
                int i;
                // The count is read once because each Transacao_Rollback lowers it. With three
                // levels open the loop runs three times, and only the last call rolls back the
                // real transaction. Errors are swallowed so the connection is still closed.
                var loopTo = (int)myContador_Transacoes;
                for (i = 1; i <= loopTo; i++)
                    Transacao_Rollback();
            }
            catch (Exception)
            {
            }

            if (!Information.IsNothing(myConexao))
            {
                try
                {
                    myConexao.Close();
                    myConexao.Dispose();
                }
                catch (Exception)
                {
                }
                finally
                {
                    try
                    {
                        SqlConnection.ClearAllPools();
                    }
                    catch (Exception)
                    {
                    }
                    myConexao = null;
                }
            }
        }

        #endregion

        #region Transações

        public void Transacao_Begin()
        {
            // Only the outermost call opens a real transaction; nested calls reuse it. The
            // connection must already be open.
            if (myTransacao == null)
                myTransacao = myConexao.BeginTransaction();
            myContador_Transacoes += 1;
        }

        public void Transacao_Begin(IsolationLevel eIsolation_Level)
        {
            // The isolation level takes effect only when this call opens the real transaction;
            // nested calls ignore it.
            if (myTransacao == null)

                myTransacao = myConexao.BeginTransaction(eIsolation_Level);
            myContador_Transacoes += 1;
        }

        public void Transacao_Commit(bool bIgnorarErro=false)
        {
            // Committing with no open level is an error, not a no-op.
            if (myContador_Transacoes == 0)
                throw new Exception("SOLDELIN: A fila de transações associada a esta conexão está vazia");

            // Only the last open level commits. With Begin, Begin, Commit the count drops from 2
            // to 1 and nothing is committed yet; the second Commit commits all the work.
            if (myContador_Transacoes == 1)
                if (!bIgnorarErro)
                {
                    myTransacao.Commit();
                    myTransacao = null;
                }
                else
                {
                    // With bIgnorarErro the commit error is swallowed, but the field is still
                    // cleared so that the field and the counter stay consistent.
                    try
                    {
                        myTransacao.Commit();
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        myTransacao = null;
                    }
                }
            myContador_Transacoes -= 1;
        }

        public void Transacao_Rollback()
        {
            if (myContador_Transacoes == 0)
                throw new Exception("SOLDELIN: A fila de transações associada a esta conexão está vazia");

            // An inner rollback only lowers the counter, and its work stays pending in the shared
            // transaction. With Begin, Begin, Rollback, Commit, the final Commit commits the work
            // of both levels.
            if (myContador_Transacoes == 1)
            {
                myTransacao.Rollback();
                myTransacao = null;
            }
            myContador_Transacoes -= 1;
        }

        /// <summary>
        /// Shadows the Sql enum of the same name. The overloads below cast to Sql.eTipo_Retorno_SP
        /// by numeric value, so 2 and 3 must mean the same there. Every alias listed below equals
        /// Retorno_DataSet.
        /// </summary>
        public enum eTipo_Retorno_SP
        {
            Retorno_DataReader = 2,
            Retorno_DataSet = 3,
            // Names the callers give these values.
            ADO_NET_DataSet = Retorno_DataSet, BancoDados = Retorno_DataSet, CompletoDataSet = Retorno_DataSet, DATASET = Retorno_DataSet, Dados = Retorno_DataSet, DataSet = Retorno_DataSet,
            DataSet_SemRet = Retorno_DataSet, DataSet_Tabela = Retorno_DataSet, DataSet_TablesObrigatorias = Retorno_DataSet, DataTable = Retorno_DataSet, Data_Set = Retorno_DataSet, Dataset = Retorno_DataSet,
            ECSP_DataSet = Retorno_DataSet, Enumerado_DataSet = Retorno_DataSet, ExecuteReader = Retorno_DataSet, L2Tabelas = Retorno_DataSet, Query = Retorno_DataSet, RS = Retorno_DataSet,
            RS1 = Retorno_DataSet, RS_DataSet = Retorno_DataSet, Response = Retorno_DataSet, Ret_DataSet = Retorno_DataSet, Retorna_DataSet = Retorno_DataSet, Retornar_DataSet = Retorno_DataSet,
            RetornoDataSet = Retorno_DataSet, RetornoSP_DataSet = Retorno_DataSet, SELECT = Retorno_DataSet, SPR_DS = Retorno_DataSet, SP_DATASET = Retorno_DataSet, SQLDataSet = Retorno_DataSet,
            Satisfaz = Retorno_DataSet, Select = Retorno_DataSet, SomarCarga = Retorno_DataSet, SomenteDataSet = Retorno_DataSet, Somente_DataSet = Retorno_DataSet, StoredProcedure_com_Parametros = Retorno_DataSet,
            TABELAS = Retorno_DataSet, TABELA_VARIAVEIS = Retorno_DataSet, TIPO_RETORNO_EOF = Retorno_DataSet, Tabela = Retorno_DataSet, Tabelas = Retorno_DataSet, Tipo_Data_Set = Retorno_DataSet,
            Trazer_Dados_DataSet = Retorno_DataSet, Usa_ExecuteReader = Retorno_DataSet, WithParametersDataSet = Retorno_DataSet, dsRetorno = Retorno_DataSet, e03_Tabela = Retorno_DataSet, retDataSet = Retorno_DataSet,
            retDataset = Retorno_DataSet, tpComando_DataSet = Retorno_DataSet,
        }

        /// <summary>
        /// These Carregar overloads use the current shared transaction unless one is passed, and
        /// they default to a DataSet result and to keeping the connection open.
        /// </summary>
        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, bool bCloseConnOnEnd, eTipo_Retorno_SP Tipo_Retorno)
        {
            _Executar_Stored_Procedure(ref objStored_Procedure, bCloseConnOnEnd, myTransacao, myCommandTimeout, CommandType.StoredProcedure, (Sql.eTipo_Retorno_SP) Tipo_Retorno);
        }

        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, eTipo_Retorno_SP Tipo_Retorno)
        {
            _Executar_Stored_Procedure(ref objStored_Procedure, false, myTransacao, myCommandTimeout, CommandType.StoredProcedure, (Sql.eTipo_Retorno_SP)Tipo_Retorno);
        }

        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure)
        {
            _Executar_Stored_Procedure(ref objStored_Procedure, false, myTransacao, myCommandTimeout, CommandType.StoredProcedure, Sql.eTipo_Retorno_SP.Retorno_DataSet);
        }

        public void Carregar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction, eTipo_Retorno_SP Tipo_Retorno)
        {
            _Executar_Stored_Procedure(ref objStored_Procedure, false, objTransaction, myCommandTimeout, CommandType.StoredProcedure, (Sql.eTipo_Retorno_SP)Tipo_Retorno);
        }

        /// <summary>
        /// Uses Sql.eTipo_Retorno_SP.Retorno_Valor, which has no counterpart in this class's own
        /// enum.
        /// </summary>
        public void Executar_Stored_Procedure(Stored_Procedure objStored_Procedure, bool bCloseConnOnEnd)
        {
            _Executar_Stored_Procedure(ref objStored_Procedure, bCloseConnOnEnd, myTransacao, myCommandTimeout, CommandType.StoredProcedure, Sql.eTipo_Retorno_SP.Retorno_Valor);
        }

        public void Executar_Stored_Procedure(Stored_Procedure objStored_Procedure)
        {
            _Executar_Stored_Procedure(ref objStored_Procedure, false, myTransacao, myCommandTimeout, CommandType.StoredProcedure, Sql.eTipo_Retorno_SP.Retorno_Valor);
        }

        public void Executar_Stored_Procedure(Stored_Procedure objStored_Procedure, SqlTransaction objTransaction)
        {
            _Executar_Stored_Procedure(ref objStored_Procedure, false, objTransaction, myCommandTimeout, CommandType.StoredProcedure, Sql.eTipo_Retorno_SP.Retorno_Valor);
        }

        /// <summary>
        /// The string overloads pass a null connection, which makes _Executar_Sql fall back to this
        /// object's connection.
        /// </summary>
        public void Executar_Stored_Procedure(string sSP, bool bCloseConnOnEnd)
        {
            string f = sSP;
            SqlConnection d = null;
            _Executar_Sql(f, ref d, bCloseConnOnEnd, myTransacao, myCommandTimeout, CommandType.StoredProcedure);
        }

        public void Executar_Stored_Procedure(string sSP)
        {
            string f = sSP;
            SqlConnection d = null;
            _Executar_Sql(f, ref d, false, myTransacao, myCommandTimeout, CommandType.StoredProcedure);
        }

        public void Executar_Stored_Procedure(string sSP, SqlTransaction objTransaction)
        {
            string f = sSP;
            SqlConnection d = null;
            _Executar_Sql(f, ref d, false, objTransaction, myCommandTimeout, CommandType.StoredProcedure);
        }

        private void _Executar_Stored_Procedure(ref Stored_Procedure objStored_Procedure, bool bCloseConnOnEnd, SqlTransaction objTransaction, int iCommandTimeout, System.Data.CommandType eCommandType, Sql.eTipo_Retorno_SP Tipo_Retorno)
        {
            try
            {
                // Passing myConexao by ref means any new reference the helper assigns lands in
                // this object's field. A bare throw rethrows without resetting the stack trace.
                Sql.Executar_Stored_Procedure(objStored_Procedure, ref myConexao, bCloseConnOnEnd, ref objTransaction, iCommandTimeout, eCommandType, Tipo_Retorno);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void Executar_Sql(string sSql, ref SqlConnection objConexao, bool bCloseConnOnEnd)
        {
            _Executar_Sql(sSql, ref objConexao, bCloseConnOnEnd, myTransacao, myCommandTimeout, CommandType.Text);
        }

        public void Executar_Sql(string sSql, ref SqlConnection objConexao)
        {
            _Executar_Sql(sSql, ref objConexao, false, myTransacao, myCommandTimeout, CommandType.Text);
        }

        public void Executar_Sql(string sSql, ref SqlConnection objConexao, SqlTransaction objTransaction)
        {
            _Executar_Sql(sSql, ref objConexao, false, objTransaction, myCommandTimeout, CommandType.Text);
        }

        public void Executar_Sql(string sSql, bool bCloseConnOnEnd)
        {
            string f = sSql;
            SqlConnection d = null;
            _Executar_Sql(f, ref d, bCloseConnOnEnd, myTransacao, myCommandTimeout, CommandType.Text);
        }

        public void Executar_Sql(string sSql)
        {
            string f = sSql;
            SqlConnection d = null;
            _Executar_Sql(f, ref d, false, myTransacao, myCommandTimeout, CommandType.Text);
        }

        public void Executar_Sql(string sSql, SqlTransaction objTransaction)
        {
            string f = sSql;
            SqlConnection d = null;
            _Executar_Sql(f, ref d, false, objTransaction, myCommandTimeout, CommandType.Text);
        }

        private void _Executar_Sql(string sSql, ref SqlConnection objConn, bool bCloseConnOnEnd, SqlTransaction objTransaction, int iCommandTimeout, System.Data.CommandType eCommandType)
        {
            try
            {
                // A null connection selects this object's own. Otherwise the caller's variable is
                // passed by ref, so the Executar_Sql overloads that take one see any reference the
                // helper assigns.
                if (objConn == null)
                    Sql.Executar_Sql(sSql, ref myConexao, bCloseConnOnEnd, ref objTransaction, iCommandTimeout);
                else
                {
                    Sql.Executar_Sql(sSql, ref objConn, bCloseConnOnEnd, ref objTransaction, iCommandTimeout);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        
        /// <summary>
        /// The shorter overloads default bAutoRead to true and the behavior to
        /// CommandBehavior.Default; the reader is opened on this object's connection.
        /// </summary>
        public SqlDataReader Abrir_DataReader(string sSql, CommandBehavior eCommandBehavior, bool bAutoRead)
        {
            return _Abrir_DataReader(sSql, eCommandBehavior, bAutoRead);
        }

        public SqlDataReader Abrir_DataReader(string sSql, CommandBehavior eCommandBehavior)
        {
            return _Abrir_DataReader(sSql, eCommandBehavior, true);
        }

        public SqlDataReader Abrir_DataReader(string sSql)
        {
            return _Abrir_DataReader(sSql, CommandBehavior.Default, true);
        }

        private SqlDataReader _Abrir_DataReader(string sSql, CommandBehavior eCommandBehavior, bool bAutoRead)
        {
            try
            {
                return Sql.Abrir_DataReader(sSql, ref myConexao, eCommandBehavior, bAutoRead);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the query in the given transaction rather than the shared one.
        /// </summary>
        public DataSet Carregar_DataSet(string sSql, SqlTransaction objTransacao)
        {
            try
            {
                return Sql.Carregar_DataSet(sSql, ref myConexao, objTransacao);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public DataSet Carregar_DataSet(string sSql)
        {
            try
            {
                return Sql.Carregar_DataSet(sSql, ref myConexao, myTransacao);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// The helper receives the field, table, filter value and complement; bWhereField_Is_String
        /// defaults to true, and both the connection and the transaction go by ref.
        /// </summary>
        public object Pegar_Campo(string sCampo, string sTabela, string sWhereField, string sWhereValue, string sComplemento, bool bWhereField_Is_String = true)
        {
            try
            {
                return Sql.Pegar_Campo(sCampo, sTabela, sWhereField, sWhereValue, sComplemento, ref myConexao, ref myTransacao, bWhereField_Is_String);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public object Pegar_Campo(string sSql, object Retorno_Padrao_OnError = null)
        {
            object xRetorno;
            try
            {
                xRetorno = Sql.Pegar_Campo(sSql, ref myConexao, ref myTransacao);
            }
            catch (Exception ex)
            {
                // With no fallback the error is rethrown. With Pegar_Campo(sql, 0), a failing
                // query returns 0 instead.
                if (Retorno_Padrao_OnError == null)
                    throw;
                xRetorno = Retorno_Padrao_OnError;
            }
            return xRetorno;
        }

        /// <summary>
        /// https://docs.microsoft.com/en-us/dotnet/api/system.io.file.opentext?view=netframework-4.8
        /// </summary>
        /// <param name="sArquivo_SQL"></param>
        /// <returns></returns>
        public bool Executar_Script(string sArquivo_SQL)
        {
            System.IO.StreamReader objSR;

            try
            {
                // The file must be opened before the transaction begins, so an unreadable path
                // throws with no level opened.
                objSR = System.IO.File.OpenText(sArquivo_SQL);
            }
            catch (Exception ex)
            {
                throw;
            }

            // The field is not restored afterwards, so later commands on this object also use 600
            // seconds.
            myCommandTimeout = 600; // 10 minutos 
            // The whole script runs as one transaction level. Inside an outer level, the final
            // commit and any rollback only adjust the counter, and the outer caller decides the
            // outcome.
            Transacao_Begin();

            string sSql;
            string sBatch = string.Empty;
            sSql = string.Empty;
            while (!objSR.EndOfStream)
            {
                sSql = objSR.ReadLine().Trim();
                // A line holding only GO, in any letter case, ends a batch. A file of CREATE TABLE
                // lines, then GO, then INSERT lines, then GO, runs two batches.
                if (sSql.Trim().ToUpper() == "GO")
                {
                    try
                    {
                        // Transacoes hands the shared transaction to each batch so that all
                        // batches belong to one unit.
                        Executar_Sql(sBatch, Transacoes);
                        sBatch = string.Empty;
                    }
                    catch (Exception ex)
                    {
                        // Rolls back this script's level, closes the reader, and rethrows the
                        // batch error.
                        Transacao_Rollback();
                        try
                        {
                            objSR.Close();
                            objSR = null;
                        }
                        catch (Exception)
                        {
                        }
                        throw;
                    }
                }
                else
                {
                    // Blank lines are dropped; the other lines are trimmed and joined with
                    // newlines.
                    if (sSql != string.Empty)
                        sBatch += sSql + Environment.NewLine;
                }
            }

            // Text left after the last GO means the file does not end with a terminator, so
            // everything already run is rolled back and an error is raised.
            if (sBatch != string.Empty)
            {
                Transacao_Rollback();
                objSR.Close();
                objSR = null;
                throw new Exception("Arquivo SQL não possui terminador GO");
            }

            Transacao_Commit();

            objSR.Close();
            objSR = null;

            return true;
        }

        /// <summary>
        /// Pega a data atual do SQL Server
        /// </summary>
        /// <returns></returns>
        public DateTime Pegar_Data_Servidor()
        {
            return _Pegar_Data_Servidor(myTransacao);
        }

        /// <summary>
        /// Pega a data atual do SQL Server
        /// </summary>
        /// <param name="objTransacao">Transação em curso</param>
        /// <returns></returns>
        public DateTime Pegar_Data_Servidor(SqlTransaction objTransacao)
        {
            return _Pegar_Data_Servidor(objTransacao);
        }

        /// <summary>
        /// Pega a data atual do SQL Server
        /// </summary>
        /// <param name="objTransacao">Transação em curso</param>
        /// <returns></returns>
        private DateTime _Pegar_Data_Servidor(SqlTransaction objTransacao)
        {
            System.Data.DataSet Dset;
            DateTime vRetorno;

            // GETDATE returns the database server's clock, not the client's.
            string sSQL = "SELECT GETDATE() AS Data_Hora";

            Dset = Carregar_DataSet(sSQL, objTransacao);

            // Returns DateTime.MinValue when the query yields no row.
            if (Dset.Tables[0].Rows.Count > 0)
                vRetorno = System.Convert.ToDateTime(Dset.Tables[0].Rows[0][0]);
            else
            {
                vRetorno = DateTime.MinValue;
            }

            Dset.Dispose();

            return vRetorno;
        }

        /// <summary>
        /// Pega o nome do banco de dados atual do SQL Server
        /// </summary>
        /// <returns></returns>
        public string Pegar_Nome_Banco_Dados_Servidor(SqlTransaction objTransacao)
        {
            return _Pegar_Nome_Banco_Dados_Servidor(objTransacao);
        }

        /// <summary>
        /// Pega o nome do banco de dados atual do SQL Server
        /// </summary>
        /// <returns></returns>
        public string Pegar_Nome_Banco_Dados_Servidor()
        {
            return _Pegar_Nome_Banco_Dados_Servidor(myTransacao);
        }

        /// <summary>
        /// Pega o nome do banco de dados atual do SQL Server
        /// </summary>
        /// <param name="objTransacao">Transação em curso</param>
        /// <returns></returns>
        private string _Pegar_Nome_Banco_Dados_Servidor(SqlTransaction objTransacao)
        {
            System.Data.DataSet Dset;

            // db_name() names the database the connection is currently using, which can differ
            // from the catalog in the connection string after a USE.
            string sSQL = "SELECT db_name() AS Nome_DB";

            Dset = Carregar_DataSet(sSQL, objTransacao);

            // Returns an empty string when the query yields no row.
            if (Dset.Tables[0].Rows.Count > 0)
                return Conversions.ToString(Dset.Tables[0].Rows[0][0]);
            else
            {
                return string.Empty;
            }
        }

        public string Pegar_Proximo_Codigo(string sTabela, string sCampo_Chave)
        {
            return _Pegar_Proximo_Codigo(sTabela, sCampo_Chave, string.Empty, 0, myTransacao);
        }

        public string Pegar_Proximo_Codigo(string sTabela, string sCampo_Chave, int iTamanho_Fixo)
        {
            return _Pegar_Proximo_Codigo(sTabela, sCampo_Chave, string.Empty, iTamanho_Fixo, myTransacao);
        }

        public string Pegar_Proximo_Codigo(string sTabela, string sCampo_Chave, string sWhere)
        {
            return _Pegar_Proximo_Codigo(sTabela, sCampo_Chave, sWhere, 0, myTransacao);
        }

        public string Pegar_Proximo_Codigo(string sTabela, string sCampo_Chave, string sWhere, int iTamanho_Fixo)
        {
            return _Pegar_Proximo_Codigo(sTabela, sCampo_Chave, sWhere, iTamanho_Fixo, myTransacao);
        }

        private string _Pegar_Proximo_Codigo(string sTabela, string sCampo_Chave, string sWhere, int iTamanho_Fixo, SqlTransaction objTransacao)
        {

            System.Data.DataSet tdDset = new DataSet();
            string xSQL = string.Empty;

            // Only values that ISNUMERIC accepts take part. For keys '7', '12' and 'ABC', 'ABC' is
            // skipped and the result is 13. An empty table or no numeric keys gives
            // ISNULL(...,0)+1 = 1. A non-empty sWhere is appended with AND.
            if (string.IsNullOrWhiteSpace(sWhere))
                xSQL = string.Format("SELECT ISNULL(MAX(CAST({0} AS INT)),0)+1 AS Proximo FROM {1} WHERE ISNUMERIC({0}) = 1", sCampo_Chave, sTabela);
            else
            {
                xSQL = string.Format("SELECT ISNULL(MAX(CAST({0} AS INT)),0)+1 AS Proximo FROM {1} WHERE ISNUMERIC({0}) = 1 AND {2}", sCampo_Chave, sTabela, sWhere);
            }

            tdDset = Carregar_DataSet(xSQL, objTransacao);

            // An aggregate with no GROUP BY always returns exactly one row, so row 0 is read
            // without a count check.
            var xRetorno = tdDset.Tables[0].Rows[0]["Proximo"].ToString();

            // A width above zero hands the code to Texto.Preencher_Zeros with that width; zero
            // leaves the plain number.
            if (iTamanho_Fixo > 0)
                xRetorno = EVRANO.Funcoes.Texto.Preencher_Zeros(xRetorno, iTamanho_Fixo);

            tdDset.Dispose();
            return xRetorno;
        }

        public string SQL_ENCRYPTBYPASSPHRASE(string sChave, string sTexto)
        {

            // Quotes are doubled to keep each value inside its literal, and null becomes empty.
            // Style 1 converts the encrypted bytes into a 0x-prefixed hex string. The literal has
            // no N prefix, so the text is encrypted as varchar.
            string xSQL = string.Format("SELECT CONVERT(VARCHAR(MAX), ENCRYPTBYPASSPHRASE('{0}', '{1}'), 1) AS Resultado", (sChave ?? string.Empty).Replace("'", "''"), (sTexto ?? string.Empty).Replace("'", "''"));

            System.Data.DataSet tdDset = Carregar_DataSet(xSQL);

            if (tdDset.Tables[0].Rows.Count > 0)
                return tdDset.Tables[0].Rows[0]["Resultado"].ToString();
            else
            {
                return string.Empty;
            }
        }

        public string SQL_DECRYPTBYPASSPHRASE(string sChave, string sTexto_Criptografado)
        {

            // CONVERT with style 1 parses the 0x hex string back into bytes. DECRYPTBYPASSPHRASE
            // returns NULL for a wrong passphrase, which ISNULL turns into an empty string. The
            // cast to VARCHAR matches the varchar literal that SQL_ENCRYPTBYPASSPHRASE encrypts.
            string xSQL = string.Format(@"SELECT ISNULL(CAST(DECRYPTBYPASSPHRASE('{0}', CONVERT(VARBINARY(MAX), '{1}', 1)) AS VARCHAR(MAX)), '') AS Resultado", (sChave ?? string.Empty).Replace("'", "''"), (sTexto_Criptografado ?? string.Empty).Replace("'", "''"));
            System.Data.DataSet tdDset = Carregar_DataSet(xSQL);

            if (tdDset.Tables[0].Rows.Count > 0)
                return tdDset.Tables[0].Rows[0]["Resultado"].ToString();
            else
            {
                return string.Empty;
            }
        }

        #endregion

    }
}
