/*
 * Represents one kaizen record and saves or loads it through stored procedures on the connection
 * held by the base class. Status, return type, department and pilot are kept as key strings, and
 * each becomes a loaded object only when its property is first read; setting one of those
 * properties keeps its key in step. Carregar fills the scalar fields from the first returned row
 * and then loads the team and the attached files, running one query per member or file. Salvar
 * inserts when ID is blank and takes the key the insert returns; otherwise it updates. Team,
 * conclusion and status changes use separate calls that write only to the database.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Exceptions;
using CALTARIX.Funcoes;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsKaizen : ClasseBase
    {

        /// <summary>
        /// A blank ID means the record has not been inserted. Salvar chooses between insert and
        /// update on this value, and Carregar and every team or status method throws when it is
        /// blank.
        /// </summary>
        private string myID = string.Empty;
        private string myTitulo = string.Empty;
        private string mySituacao_Atual = string.Empty;
        private string myMelhoria = string.Empty;
        /// <summary>
        /// Each foreign key is kept as a string beside its cached object. The getter loads the
        /// object from the key and the setter rewrites the key from the object, so Salvar reads
        /// only the keys.
        /// </summary>
        private string myKaize_piloto_empl_fkey = string.Empty;
        private clsFuncionario myPiloto = null;
        private string myKaize_dept_fkey = string.Empty;
        private clsDepartamento myDepartamento = null;
        /// <summary>
        /// DateTime.MinValue marks an unset date. Salvar sends the current time in place of a
        /// MinValue deadline, and _Carregar_Campos stores MinValue when the closing date column is
        /// blank.
        /// </summary>
        private DateTime myPrazo = DateTime.MinValue;
        private DateTime myData_Encerramento = DateTime.MinValue;
        private DateTime myData_Emissao = DateTime.MinValue;
        private string myKaize_kaitp_id = string.Empty;
        private clsKaizen_Tipo_Retorno myTipo_Retorno = null;
        private string myKaize_kaist_id = string.Empty;
        private clsKaizen_Status myStatus = null;
        private double myRetorno_Estimado = 0;
        private string myObservacoes = string.Empty;
        /// <summary>
        /// Both lists stay null until a Carregar finds a row, so a newly built or only saved
        /// instance returns null from Arquivos and Equipe.
        /// </summary>
        private List<clsKaizen_Arquivo> myArquivos;
        private List<clsFuncionario> myEquipe;

        public List<clsKaizen_Arquivo> Arquivos
        {
            get { return myArquivos; }
        }

        public clsKaizen_Status Status
        {
            get 
            {
                // The status loads once and the cached object is returned afterwards. A blank key
                // returns null without querying.
                if (myStatus == null && myKaize_kaist_id != string.Empty)
                {
                    // An open connection is shared with the lookup. Otherwise the lookup opens its
                    // own connection from the same connection string and closes it right after
                    // loading, so a property read leaves no connection open.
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
                return myStatus; 
            }
            set
            {
                // Assigning null also clears the key, and Salvar then sends an empty status id.
                myStatus = value;
                myKaize_kaist_id = (myStatus != null) ? myStatus.ID : string.Empty;
            }

        }

        public clsKaizen_Tipo_Retorno Tipo_Retorno
        {
            get
            {
                // This is the same lazy load as Status, keyed by the return type id.
                if (myTipo_Retorno == null && myKaize_kaitp_id != string.Empty)
                {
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
                // Clearing the return type makes Salvar send DBNull for @kaize_kaitp_id.
                myKaize_kaitp_id = (myTipo_Retorno != null) ? myTipo_Retorno.ID : string.Empty;
            }

        }

        public clsDepartamento Departamento
        {
            get 
            {
                // This is the same lazy load as Status, keyed by the department key.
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
                // Clearing the department makes Salvar send DBNull for @kaize_dept_fkey.
                myKaize_dept_fkey = (myDepartamento != null) ? myDepartamento.ID : string.Empty;
            }
        }

        public clsFuncionario Piloto
        {
            get 
            {
                // This is the same lazy load as Status, keyed by the pilot's employee key.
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
                // Clearing the pilot leaves an empty key, and Salvar sends it unchanged.
                myKaize_piloto_empl_fkey = (myPiloto != null) ? myPiloto.ID : string.Empty;
            }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Titulo
        {
            get { return myTitulo; }
            set { myTitulo = value; }
        }

        public string Situacao_Atual
        {
            get { return mySituacao_Atual; }
            set { mySituacao_Atual = value; }
        }

        public string Melhoria
        {
            get { return myMelhoria; }
            set { myMelhoria = value; }
        }

        /// <summary>
        /// A MinValue deadline is saved as the moment of the Salvar call, while this property keeps
        /// MinValue until the next Carregar.
        /// </summary>
        public DateTime Prazo
        {
            get { return myPrazo; }
            set { myPrazo = value; }
        }

        /// <summary>
        /// This date is only read from the database. Salvar sends no closing date, and
        /// Concluir_Processo does not update it in memory.
        /// </summary>
        public DateTime Data_Encerramento
        {
            get { return myData_Encerramento; }
            set { myData_Encerramento = value; }
        }

        public DateTime Data_Emissao
        {
            get { return myData_Emissao; }
            set { myData_Emissao = value; }
        }
            
        public double Retorno_Estimado
        {
            get { return myRetorno_Estimado; }
            set { myRetorno_Estimado = value; }
        }

        /// <summary>
        /// The list is read-only. Adicionar_Colaborador and Resetar_Equipe change only the
        /// database, so their effect shows here after the next Carregar.
        /// </summary>
        public List<clsFuncionario> Equipe
        {
            get { return myEquipe; }
        }

        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        public clsKaizen(clsSessao objSessao)
            : base(objSessao) { }

        public clsKaizen(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Passing an existing connection lets several objects work on one open connection, and the
        /// lazy getters then reuse it.
        /// </summary>
        public clsKaizen(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }

        public void Salvar()
        {
            EVRANO.Stored_Procedure objQuery = null;
            if (string.IsNullOrWhiteSpace(myID))
            {
                objQuery = new EVRANO.Stored_Procedure("sp_clsKaizen_Salvar_Inserir");
                objQuery.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                objQuery = new EVRANO.Stored_Procedure("sp_clsKaizen_Salvar_Atualizar");
                objQuery.Adicionar_Parametro("@kaize_id", System.Data.SqlDbType.Int, myID);
            }
            objQuery.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, mySessao.ID);
            objQuery.Adicionar_Parametro("@kaize_titulo", System.Data.SqlDbType.VarChar, myTitulo);
            objQuery.Adicionar_Parametro("@kaize_situacao_atual", System.Data.SqlDbType.VarChar, mySituacao_Atual);
            objQuery.Adicionar_Parametro("@kaize_melhoria", System.Data.SqlDbType.VarChar, myMelhoria);
            objQuery.Adicionar_Parametro("@kaize_piloto_empl_fkey", System.Data.SqlDbType.Char, myKaize_piloto_empl_fkey);
            // An empty optional key is sent as DBNull, so the column is stored as NULL and not as
            // an empty string.
            if (myKaize_dept_fkey != string.Empty)
                objQuery.Adicionar_Parametro("@kaize_dept_fkey", System.Data.SqlDbType.Char, myKaize_dept_fkey);
            else
                objQuery.Adicionar_Parametro("@kaize_dept_fkey", System.Data.SqlDbType.Char, DBNull.Value);
            if (myPrazo == DateTime.MinValue)
                objQuery.Adicionar_Parametro("@kaize_data_prazo", System.Data.SqlDbType.DateTime, DateTime.Now);
            else
                objQuery.Adicionar_Parametro("@kaize_data_prazo", System.Data.SqlDbType.DateTime, myPrazo);
            // The return type follows the same rule as the department: an empty key goes as
            // DBNull.
            if (myKaize_kaitp_id != string.Empty)
                objQuery.Adicionar_Parametro("@kaize_kaitp_id", System.Data.SqlDbType.Int, myKaize_kaitp_id);
            else
                objQuery.Adicionar_Parametro("@kaize_kaitp_id", System.Data.SqlDbType.Int, DBNull.Value);
            objQuery.Adicionar_Parametro("@kaize_kaist_id", System.Data.SqlDbType.Int, myKaize_kaist_id);
            objQuery.Adicionar_Parametro("@kaize_retorno_estimado", System.Data.SqlDbType.Decimal, myRetorno_Estimado);
            objQuery.Adicionar_Parametro("@kaize_observacoes", System.Data.SqlDbType.VarChar, myObservacoes);

            // Any failure is rethrown as the exception Erros.Traduzir_Erro builds. myID is not
            // assigned in that case, so a failed insert can be retried as an insert.
            try
            {
                myConexao.Executar_Stored_Procedure(objQuery);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // This runs only after an insert. The new key comes back through @chave: a return of
            // 57 makes ID "57", so the next Salvar on this instance runs the update procedure.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objQuery.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Carregar needs ID. It returns true when the procedure yields at least one row. With no
        /// rows it returns false and the fields keep their previous values. The DataSet is disposed
        /// before returning.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objQuery = new EVRANO.Stored_Procedure("sp_EVRANO_clsKaizen_Carregar_ID");
            objQuery.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQuery, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Only the first row of the first table is read.
            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objQuery.Retorno_DataSet);
            }

            Boolean bCarregado = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objQuery.Retorno_DataSet.Dispose();
            objQuery = null;
            return bCarregado;
        }

        /// <summary>
        /// Cached related objects are cleared so that their getters reload from the new keys and do
        /// not return objects that belong to an earlier record.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["kaize_id"].ToString();
            myTitulo = dsQry.Tables[0].Rows[0]["kaize_titulo"].ToString();
            mySituacao_Atual = dsQry.Tables[0].Rows[0]["kaize_situacao_atual"].ToString();
            myMelhoria = dsQry.Tables[0].Rows[0]["kaize_melhoria"].ToString();
            myKaize_piloto_empl_fkey = dsQry.Tables[0].Rows[0]["kaize_piloto_empl_fkey"].ToString();
            myPiloto = null;
            myKaize_dept_fkey = dsQry.Tables[0].Rows[0]["kaize_dept_fkey"].ToString();
            myDepartamento = null;
            myPrazo = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["kaize_data_prazo"]);
            // A NULL closing date becomes an empty string through ToString and is kept as
            // MinValue, so it never reaches Convert.ToDateTime.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["kaize_data_encerramento"].ToString()))
                myData_Encerramento = DateTime.MinValue;
            else 
                myData_Encerramento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["kaize_data_encerramento"]);
            myKaize_kaitp_id = dsQry.Tables[0].Rows[0]["kaize_kaitp_id"].ToString();
            myTipo_Retorno = null;
            myKaize_kaist_id = dsQry.Tables[0].Rows[0]["kaize_kaist_id"].ToString();
            myStatus = null;
            myRetorno_Estimado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["kaize_retorno_estimado"]);
            myData_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["kaize_data_emissao"]);
            myObservacoes = dsQry.Tables[0].Rows[0]["kaize_observacoes"].ToString();

            // Team and files need myID, which was just set from the row. Both run on this object's
            // connection.
            this._Carregar_Equipe();
            this._Carregar_Arquivos();
        }

        /// <summary>
        /// Each team member's employee record is loaded with its own Carregar on the shared
        /// connection, so a team of N members costs N+1 queries. Arquivos is reset to an empty list
        /// here and is then replaced by _Carregar_Arquivos. Errors are not translated.
        /// </summary>
        private void _Carregar_Equipe()
        {
            EVRANO.Stored_Procedure objQuery = new EVRANO.Stored_Procedure("sp_clsKaizen_Carregar_Equipe");
            objQuery.Adicionar_Parametro("@kaieq_kaize_id", System.Data.SqlDbType.Int, myID);

            myConexao.Carregar_Stored_Procedure(objQuery, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myArquivos = new List<clsKaizen_Arquivo>();
            myEquipe = new List<clsFuncionario>();
            foreach (DataRow linha in objQuery.Retorno_DataSet.Tables[0].Rows)
            {
                clsFuncionario objFunc = new clsFuncionario(this.mySessao, myConexao);
                objFunc.ID = linha["kaieq_empl_fkey"].ToString();
                objFunc.Carregar();
                myEquipe.Add(objFunc);
            }
        }

        /// <summary>
        /// Each attachment row becomes a clsKaizen_Arquivo loaded by its own query, so the file
        /// contents are read into memory as part of Carregar.
        /// </summary>
        private void _Carregar_Arquivos()
        {
            EVRANO.Stored_Procedure objQuery = new EVRANO.Stored_Procedure("sp_EVRANO_clsKaizen_Carregar_Arquivos");
            objQuery.Adicionar_Parametro("@kzarq_kaize_id", System.Data.SqlDbType.Int, myID);

            myConexao.Carregar_Stored_Procedure(objQuery, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myArquivos = new List<clsKaizen_Arquivo>();
            foreach (DataRow linha in objQuery.Retorno_DataSet.Tables[0].Rows)
            {
                clsKaizen_Arquivo objArquivo = new clsKaizen_Arquivo(this.mySessao, myConexao);
                // Kaizen must be set before Carregar, because clsKaizen_Arquivo.Carregar throws
                // when its kaizen key is blank. The setter copies this object's ID into that key.
                objArquivo.Kaizen = this;
                objArquivo.ID = linha["kzarq_arquivo_id"].ToString();
                objArquivo.Carregar();
                myArquivos.Add(objArquivo);
            }
        }

        /// <summary>
        /// One team row is inserted for the given employee. The Equipe list is not updated, and
        /// errors from the connection propagate untranslated.
        /// </summary>
        public void Adicionar_Colaborador(clsFuncionario objFuncionario)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objQuery = new EVRANO.Stored_Procedure("sp_clsKaizen_Adicionar_Colaborador");
            objQuery.Adicionar_Parametro("@kaieq_kaize_id", System.Data.SqlDbType.Int, myID);
            objQuery.Adicionar_Parametro("@kaieq_empl_fkey", System.Data.SqlDbType.Char, objFuncionario.ID);

            myConexao.Executar_Stored_Procedure(objQuery);
        }

        /// <summary>
        /// All team rows for this kaizen are deleted. Calling this and then Adicionar_Colaborador
        /// for each member replaces the stored team. The in-memory Equipe stays as it was until the
        /// next Carregar.
        /// </summary>
        public void Resetar_Equipe()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objQuery = new EVRANO.Stored_Procedure("sp_clsKaizen_Excluir_Colaboradores");
            objQuery.Adicionar_Parametro("@kaieq_kaize_id", System.Data.SqlDbType.Int, myID);

            myConexao.Executar_Stored_Procedure(objQuery);
        }

        /// <summary>
        /// Only the procedure runs. Status and Data_Encerramento on this instance keep their old
        /// values until the next Carregar.
        /// </summary>
        public void Concluir_Processo()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objQuery = new EVRANO.Stored_Procedure("sp_clsKaizen_Concluir_Processo");
            objQuery.Adicionar_Parametro("@kaize_id", System.Data.SqlDbType.Int, myID);

            myConexao.Executar_Stored_Procedure(objQuery);
        }

        /// <summary>
        /// The cached status is cleared and the new key is stored before the procedure runs, so the
        /// next Status read loads the status for ID_Situacao. If the procedure throws, the
        /// in-memory key already holds the new value.
        /// </summary>
        public void Atualiza_Situacao(string ID_Situacao)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objQuery = new EVRANO.Stored_Procedure("sp_clsKaizen_Atualiza_Situacao");
            objQuery.Adicionar_Parametro("@kaize_id", System.Data.SqlDbType.Int, myID);
            objQuery.Adicionar_Parametro("@Kaize_Kaist_id", System.Data.SqlDbType.Int, ID_Situacao);
            myStatus = null;
            myKaize_kaist_id = ID_Situacao;

            myConexao.Executar_Stored_Procedure(objQuery);
        }

    }
}
