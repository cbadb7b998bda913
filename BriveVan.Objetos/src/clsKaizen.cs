/*
 * Maps one kaizen row to an object and back through stored procedures on the connection held by
 * ClasseBase. Scalar columns live in fields. The related pilot, department, return type and status
 * are kept as raw keys and turned into objects only when their property is read while the cached
 * object is null. Carregar fills the fields from the first row and clears the cached related
 * objects so they reload from the new keys. It then loads the team and the attached files with one
 * query per row. Salvar inserts when ID is blank and takes the new key back from the procedure,
 * otherwise it updates; the team and status helpers need a saved ID.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsKaizen : ClasseBase
    {
        // Variaveis
        #region Variaveis
        private string myID = string.Empty;
        private string myTitulo = string.Empty;
        private string mySituacao_Atual = string.Empty;
        private string myMelhoria = string.Empty;
        /// <summary>
        /// Raw key for the pilot. Salvar sends it as it stands, even when empty, unlike the
        /// department and return-type keys, which become DBNull when empty.
        /// </summary>
        private string myKaize_piloto_empl_fkey = string.Empty;
        private clsFuncionario myPiloto = null;
        private string myKaize_dept_fkey = string.Empty;
        private clsDepartamento myDepartamento = null;
        /// <summary>
        /// DateTime.MinValue marks an unset date. Salvar replaces an unset deadline with the
        /// current time, and _Carregar_Campos uses MinValue for a blank closing date.
        /// </summary>
        private DateTime myPrazo = DateTime.MinValue;
        private DateTime myData_Encerramento = DateTime.MinValue;
        private DateTime myData_Emissao = DateTime.MinValue;
        private string myKaize_kaitp_id = string.Empty;
        private clsKaizen_Tipo_Retorno myTipo_Retorno = null;
        private string myKaize_kaist_id = string.Empty;
        private clsKaizen_Status myStatus = null;
        /// <summary>
        /// Null until Carregar runs, so Arquivos returns null on a new or just-inserted object.
        /// </summary>
        private List<clsKaizen_Arquivo> myArquivos;
        private decimal myRetorno_Estimado = 0;
        /// <summary>
        /// Like myArquivos, this is null until Carregar. Adicionar_Colaborador and Resetar_Equipe
        /// change only the stored team, not this list.
        /// </summary>
        private List<clsFuncionario> myEquipe;
        private string myObservacoes = string.Empty;
        #endregion

        // Propriedades
        #region Propriedades
        public List<clsKaizen_Arquivo> Arquivos { get { return myArquivos; } }
        public clsKaizen_Status Status
        {
            get
            {
                // Lazy load runs only while the cached object is null and a key is set. After a
                // setter receives null the key becomes empty, so no load is attempted.
                if (myStatus == null && myKaize_kaist_id != string.Empty)
                {
                    // An open shared connection is reused. Otherwise the child is built from the
                    // connection string and Fechar is called on the child's own connection after
                    // the load, leaving myConexao as it was.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myStatus = new clsKaizen_Status(mySessao, myConexao);
                        myStatus.ID = myKaize_kaist_id;
                        myStatus.Carregar();
                    }
                    else
                    {
                        myStatus = new clsKaizen_Status(mySessao, myConexao.String_Conexao);
                        myStatus.ID = myKaize_kaist_id;
                        myStatus.Carregar();
                        myStatus.Conexao.Fechar();
                    }
                }
                // Returns null when the key is empty, and also when the getter has not loaded
                // anything yet for an empty key.
                return myStatus;
            }
            set
            {
                myStatus = value;
                // Assigning a status whose ID is "3" sets the key to "3" for Salvar; the assigned
                // object is not loaded or checked here.
                myKaize_kaist_id = myStatus?.ID ?? string.Empty;
            }
        }
        public clsKaizen_Tipo_Retorno Tipo_Retorno
        {
            get
            {
                if (myTipo_Retorno == null && myKaize_kaitp_id != string.Empty)
                {
                    // Same two-path load as Status: reuse an open connection, or use a separate
                    // one built from the string and close it afterwards.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Retorno = new clsKaizen_Tipo_Retorno(mySessao, myConexao);
                        myTipo_Retorno.ID = myKaize_kaitp_id;
                        myTipo_Retorno.Carregar();
                    }
                    else
                    {
                        myTipo_Retorno = new clsKaizen_Tipo_Retorno(mySessao, myConexao.String_Conexao);
                        myTipo_Retorno.ID = myKaize_kaitp_id;
                        myTipo_Retorno.Carregar();
                        myTipo_Retorno.Conexao.Fechar();
                    }
                }
                return myTipo_Retorno;
            }
            set
            {
                myTipo_Retorno = value;
                // Salvar sends DBNull for this key only when it is exactly empty; a null value
                // leaves the key empty.
                myKaize_kaitp_id = myTipo_Retorno?.ID ?? string.Empty;
            }
        }
        public clsDepartamento Departamento
        {
            get
            {
                if (myDepartamento == null && myKaize_dept_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myDepartamento = new clsDepartamento(mySessao, myConexao);
                        myDepartamento.ID = myKaize_dept_fkey;
                        myDepartamento.Carregar();
                    }
                    else
                    {
                        myDepartamento = new clsDepartamento(mySessao, myConexao.String_Conexao);
                        myDepartamento.ID = myKaize_dept_fkey;
                        myDepartamento.Carregar();
                        myDepartamento.Conexao.Fechar();
                    }
                }
                return myDepartamento;
            }
            set
            {
                myDepartamento = value;
                // An empty key here makes Salvar send DBNull for the department.
                myKaize_dept_fkey = myDepartamento?.ID ?? string.Empty;
            }
        }
        public clsFuncionario Piloto
        {
            get
            {
                if (myPiloto == null && myKaize_piloto_empl_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myPiloto = new clsFuncionario(mySessao, myConexao);
                        myPiloto.ID = myKaize_piloto_empl_fkey;
                        myPiloto.Carregar();
                    }
                    else
                    {
                        myPiloto = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myPiloto.ID = myKaize_piloto_empl_fkey;
                        myPiloto.Carregar();
                        myPiloto.Conexao.Fechar();
                    }
                }
                return myPiloto;
            }
            set
            {
                myPiloto = value;
                myKaize_piloto_empl_fkey = myPiloto?.ID ?? string.Empty;
            }
        }
        public string ID { get => myID; set => myID = value; }
        public string Titulo { get => myTitulo; set => myTitulo = value; }
        public string Situacao_Atual { get => mySituacao_Atual; set => mySituacao_Atual = value; }
        public string Melhoria { get => myMelhoria; set => myMelhoria = value; }
        public DateTime Prazo { get => myPrazo; set => myPrazo = value; }
        public DateTime Data_Encerramento { get => myData_Encerramento; set => myData_Encerramento = value; }
        public DateTime Data_Emissao { get => myData_Emissao; set => myData_Emissao = value; }
        public decimal Retorno_Estimado { get => myRetorno_Estimado; set => myRetorno_Estimado = value; }
        public List<clsFuncionario> Equipe { get => myEquipe; }
        public string Observacoes { get => myObservacoes; set => myObservacoes = value; }
        #endregion

        // Construtor
        #region Construtor
        public clsKaizen(clsSessao objSessao) : base(objSessao) { }
        public clsKaizen(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsKaizen(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        // Métodos
        #region Métodos
        public void Salvar()
        {
            Stored_Procedure clsQuery;
            // A blank or whitespace ID means a new record: the insert procedure returns the new
            // key in @chave. Otherwise the existing ID goes in @kaize_id for the update procedure.
            if (string.IsNullOrWhiteSpace(myID))
            {
                clsQuery = new Stored_Procedure("sp_clsKaizen_Salvar_Inserir");
                clsQuery.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                clsQuery = new Stored_Procedure("sp_clsKaizen_Salvar_Atualizar");
                clsQuery.Adicionar_Parametro("@kaize_id", System.Data.SqlDbType.Int, myID, false);
            }
            clsQuery.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);
            clsQuery.Adicionar_Parametro("@kaize_titulo", System.Data.SqlDbType.VarChar, myTitulo, false);
            clsQuery.Adicionar_Parametro("@kaize_situacao_atual", System.Data.SqlDbType.VarChar, mySituacao_Atual, false);
            clsQuery.Adicionar_Parametro("@kaize_melhoria", System.Data.SqlDbType.VarChar, myMelhoria, false);
            clsQuery.Adicionar_Parametro("@kaize_piloto_empl_fkey", System.Data.SqlDbType.Char, myKaize_piloto_empl_fkey, false);
            // An empty department key is sent as DBNull rather than as an empty string.
            if (myKaize_dept_fkey != string.Empty)
                clsQuery.Adicionar_Parametro("@kaize_dept_fkey", System.Data.SqlDbType.Char, myKaize_dept_fkey, false);
            else
                clsQuery.Adicionar_Parametro("@kaize_dept_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            // An unset deadline is sent as DateTime.Now, but myPrazo itself stays MinValue until
            // the next Carregar reads the stored value back.
            if (myPrazo == DateTime.MinValue)
                clsQuery.Adicionar_Parametro("@kaize_data_prazo", System.Data.SqlDbType.DateTime, DateTime.Now, false);
            else
                clsQuery.Adicionar_Parametro("@kaize_data_prazo", System.Data.SqlDbType.DateTime, myPrazo, false);
            if (myKaize_kaitp_id != string.Empty)
                clsQuery.Adicionar_Parametro("@kaize_kaitp_id", System.Data.SqlDbType.Int, myKaize_kaitp_id, false);
            else
                clsQuery.Adicionar_Parametro("@kaize_kaitp_id", System.Data.SqlDbType.Int, DBNull.Value, false);
            // The status key and the remaining fields go as they are. The closing date, the issue
            // date and the team are not part of this call.
            clsQuery.Adicionar_Parametro("@kaize_kaist_id", System.Data.SqlDbType.Int, myKaize_kaist_id, false);
            clsQuery.Adicionar_Parametro("@kaize_retorno_estimado", System.Data.SqlDbType.Decimal, myRetorno_Estimado, false);
            clsQuery.Adicionar_Parametro("@kaize_observacoes", System.Data.SqlDbType.VarChar, myObservacoes, false);
            try
            {
                myConexao.Executar_Stored_Procedure(clsQuery);
            }
            catch (Exception ex)
            {
                // Failures are passed through Erros.Traduzir_Erro and its result is thrown. ID
                // stays blank after a failed insert, so calling Salvar again takes the insert path
                // again.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // ID is still blank here on the insert path, so this repeats the branch choice made
            // above. The key is read from the return parameter; for example, a returned 42 becomes
            // ID "42".
            if (string.IsNullOrWhiteSpace(myID))
            {
                this.myID = clsQuery.Retorno_Valor.ToString();
                myCarregado = true;
            }

        }
        public bool Carregar()
        {
            // A blank ID throws before any query runs.
            if (string.IsNullOrWhiteSpace(myID)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            bool bRetorno;
            Stored_Procedure clsQuery = new Stored_Procedure("sp_EVRANO_clsKaizen_Carregar_ID");
            clsQuery.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, this.myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(clsQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // Only the first row of the first table is read. With no row, the fields keep their
            // current values and false is returned.
            if (clsQuery.Retorno_DataSet.Tables[0].Rows.Count > 0) { _Carregar_Campos(clsQuery.Retorno_DataSet); }
            bRetorno = clsQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after _Carregar_Campos has copied the values and run
            // its own team and file queries.
            clsQuery.Retorno_DataSet.Dispose();
            clsQuery = null;
            return bRetorno;
        }
        /// <summary>
        /// Copies the row's columns into fields. It clears the four cached related objects so each
        /// getter loads again from the freshly read key.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            // ID is overwritten from the row, so it holds the key in the form the query returns
            // it.
            myID = dsQry.Tables[0].Rows[0]["kaize_id"].ToString();
            myTitulo = dsQry.Tables[0].Rows[0]["kaize_titulo"].ToString();
            mySituacao_Atual = dsQry.Tables[0].Rows[0]["kaize_situacao_atual"].ToString();
            myMelhoria = dsQry.Tables[0].Rows[0]["kaize_melhoria"].ToString();
            myKaize_piloto_empl_fkey = dsQry.Tables[0].Rows[0]["kaize_piloto_empl_fkey"].ToString();
            myPiloto = null;
            myKaize_dept_fkey = dsQry.Tables[0].Rows[0]["kaize_dept_fkey"].ToString();
            myDepartamento = null;
            // The deadline, issue date and estimated return are converted directly, so a DBNull in
            // those columns makes Convert throw.
            myPrazo = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["kaize_data_prazo"]);
            // A null closing date turns into an empty string through ToString and is stored as
            // DateTime.MinValue.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["kaize_data_encerramento"].ToString()))
                myData_Encerramento = DateTime.MinValue;
            else
                myData_Encerramento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["kaize_data_encerramento"]);
            myKaize_kaitp_id = dsQry.Tables[0].Rows[0]["kaize_kaitp_id"].ToString();
            myTipo_Retorno = null;
            myKaize_kaist_id = dsQry.Tables[0].Rows[0]["kaize_kaist_id"].ToString();
            myStatus = null;
            myRetorno_Estimado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["kaize_retorno_estimado"]);
            myData_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["kaize_data_emissao"]);
            myObservacoes = dsQry.Tables[0].Rows[0]["kaize_observacoes"].ToString();

            // The team and files are loaded after myID has been taken from the row, because both
            // queries filter by it.
            _Carregar_Equipe();
            _Carregar_Arquivos();
        }
        /// <summary>
        /// Runs one query for the team rows, then one Carregar per member on the shared connection,
        /// so a team of 5 costs 6 queries. These calls are not wrapped in Traduzir_Erro.
        /// </summary>
        private void _Carregar_Equipe()
        {
            Stored_Procedure clsQuery = new Stored_Procedure("sp_clsKaizen_Carregar_Equipe");
            clsQuery.Adicionar_Parametro("@kaieq_kaize_id", System.Data.SqlDbType.Int, myID, false);
            myConexao.Carregar_Stored_Procedure(clsQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myArquivos = new List<clsKaizen_Arquivo>();
            myEquipe = new List<clsFuncionario>();
            foreach (System.Data.DataRow dr in clsQuery.Retorno_DataSet.Tables[0].Rows)
            {
                clsFuncionario clsEquipe = new clsFuncionario(mySessao, myConexao);
                clsEquipe.ID = dr["kaieq_empl_fkey"].ToString();
                clsEquipe.Carregar();
                myEquipe.Add(clsEquipe);
            }
        }
        private void _Carregar_Arquivos()
        {
            Stored_Procedure clsQuery = new Stored_Procedure("sp_EVRANO_clsKaizen_Carregar_Arquivos");
            clsQuery.Adicionar_Parametro("@kzarq_kaize_id", System.Data.SqlDbType.Int, myID, false);
            myConexao.Carregar_Stored_Procedure(clsQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myArquivos = new List<clsKaizen_Arquivo>();
            foreach (System.Data.DataRow dr in clsQuery.Retorno_DataSet.Tables[0].Rows)
            {
                clsKaizen_Arquivo clsArquivo = new clsKaizen_Arquivo(mySessao, myConexao);
                // Kaizen is assigned before Carregar because clsKaizen_Arquivo.Carregar rejects an
                // empty kaizen key. That Carregar then clears the cached object and keeps only the
                // key.
                clsArquivo.Kaizen = this;
                clsArquivo.ID = dr["kzarq_arquivo_id"].ToString();
                clsArquivo.Carregar();
                myArquivos.Add(clsArquivo);
            }
        }
        public void Adicionar_Colaborador(clsFuncionario objFuncionario)
        {
            // Needs a saved kaizen. The member is written to the database only, and Equipe shows
            // the member only after the next Carregar.
            if (string.IsNullOrWhiteSpace(myID)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure clsQuery = new Stored_Procedure("sp_clsKaizen_Adicionar_Colaborador");
            clsQuery.Adicionar_Parametro("@kaieq_kaize_id", System.Data.SqlDbType.Int, myID, false);
            // Only the employee's ID is used, so the clsFuncionario object does not have to be
            // loaded.
            clsQuery.Adicionar_Parametro("@kaieq_empl_fkey", System.Data.SqlDbType.Char, objFuncionario.ID, false);
            myConexao.Executar_Stored_Procedure(clsQuery);
        }
        public void Resetar_Equipe()
        {
            if (string.IsNullOrWhiteSpace(myID)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            // Removes the stored team members for this kaizen without touching the in-memory
            // Equipe list.
            Stored_Procedure clsQuery = new Stored_Procedure("sp_clsKaizen_Excluir_Colaboradores");
            clsQuery.Adicionar_Parametro("@kaieq_kaize_id", System.Data.SqlDbType.Int, myID, false);
            myConexao.Executar_Stored_Procedure(clsQuery);
        }
        public void Concluir_Processo()
        {
            if (string.IsNullOrWhiteSpace(myID)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            // Only the ID is sent. Status and Data_Encerramento in memory stay as they were until
            // Carregar reads them again.
            Stored_Procedure clsQuery = new Stored_Procedure("sp_clsKaizen_Concluir_Processo");
            clsQuery.Adicionar_Parametro("@kaize_id", System.Data.SqlDbType.Int, myID, false);
            myConexao.Executar_Stored_Procedure(clsQuery);
        }
        public void Atualiza_Situacao(string ID_Situacao)
        {
            if (string.IsNullOrWhiteSpace(myID)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure clsQuery = new Stored_Procedure("sp_clsKaizen_Atualiza_Situacao");
            clsQuery.Adicionar_Parametro("@kaize_id", System.Data.SqlDbType.Int, myID, false);
            // ID_Situacao is sent in an Int parameter, so it has to be a numeric string.
            clsQuery.Adicionar_Parametro("@Kaize_Kaist_id", System.Data.SqlDbType.Int, ID_Situacao, false);
            // The cached status is dropped and the key replaced before the procedure runs, so the
            // next Status read loads the new status. If the call throws, the object already holds
            // the new key.
            myStatus = null;
            myKaize_kaist_id = ID_Situacao;
            myConexao.Executar_Stored_Procedure(clsQuery);
        }
        #endregion
    }
}
