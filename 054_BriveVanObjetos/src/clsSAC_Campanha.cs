/*
 * Loads a clsSAC_Campanha record by ID: its start and end dates, name and the email, SMS and ERP
 * dispatch flags. Carregar runs sp_clsSAC_Campanha_Carregar_ID, and when a row comes back
 * _Carregar_Campos copies its first row into the fields and stores the ids of the creating and
 * last-changing sessions. Those sessions are loaded only when their properties are first read,
 * then cached. Nothing here writes the record back.
 */
using CALTARIX.Exceptions;

using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsSAC_Campanha : ClasseBase
    {
        private string myID = string.Empty;
        private System.DateTime myData_Inicio = System.DateTime.MinValue;
        private System.DateTime myData_Termino = System.DateTime.MinValue;
        private string myNome = string.Empty;
        private bool myDisparar_Email = false;
        private bool myDisparar_SMS = false;
        private bool myDisparar_ERP = false;

        /// <summary>
        /// Session ids read from the record; the matching objects are loaded on first access and
        /// cleared whenever the record is reloaded.
        /// </summary>
        private string mySaccp_criacao_sessa_id = string.Empty;
        private clsSessao myCriacao_Sessao = null;
        private string mySaccp_alteracao_sessa_id = string.Empty;
        private clsSessao myAlteracao_Sessao = null;


        public clsSessao Alteracao_Sessao
        {
            get
            {
                // Read-only property that loads only when no object is cached and an id is known.
                // An open shared connection is reused; otherwise the session opens its own
                // connection from the connection string and closes it once loaded, leaving the
                // shared connection as it was.
                if (myAlteracao_Sessao == null && mySaccp_alteracao_sessa_id != string.Empty)
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlteracao_Sessao = new clsSessao(myUsuario, myConexao);
                        myAlteracao_Sessao.ID = mySaccp_alteracao_sessa_id;
                        myAlteracao_Sessao.Carregar();
                    }
                    else
                    {
                        myAlteracao_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        myAlteracao_Sessao.ID = mySaccp_alteracao_sessa_id;
                        myAlteracao_Sessao.Carregar();
                        myAlteracao_Sessao.Conexao.Fechar();
                    }
                return myAlteracao_Sessao;
            }
        }

        public clsSessao Criacao_Sessao
        {
            get
            {
                // Same load-on-first-read as Alteracao_Sessao, keyed by the creation session id.
                if (myCriacao_Sessao == null && mySaccp_criacao_sessa_id != string.Empty)
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCriacao_Sessao = new clsSessao(myUsuario, myConexao);
                        myCriacao_Sessao.ID = mySaccp_criacao_sessa_id;
                        myCriacao_Sessao.Carregar();
                    }
                    else
                    {
                        myCriacao_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        myCriacao_Sessao.ID = mySaccp_criacao_sessa_id;
                        myCriacao_Sessao.Carregar();
                        myCriacao_Sessao.Conexao.Fechar();
                    }
                return myCriacao_Sessao;
            }
        }

        public string ID { get => myID; set => myID = value; }
        public DateTime Data_Inicio { get => myData_Inicio; set => myData_Inicio = value; }
        public DateTime Data_Termino { get => myData_Termino; set => myData_Termino = value; }
        public string Nome { get => myNome; set => myNome = value; }
        public bool Disparar_Email { get => myDisparar_Email; set => myDisparar_Email = value; }
        public bool Disparar_SMS { get => myDisparar_SMS; set => myDisparar_SMS = value; }
        public bool Disparar_ERP { get => myDisparar_ERP; set => myDisparar_ERP = value; }


        public clsSAC_Campanha(clsSessao objSessao) : base(objSessao) { }
        public clsSAC_Campanha(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsSAC_Campanha(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public bool Carregar()
        {
            // A blank ID is rejected before the procedure runs; otherwise the ID string is passed
            // as the Int parameter @ID.
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsSAC_Campanha_Carregar_ID");
            sp.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exception)
            {
                // Database errors are rethrown through Erros.Traduzir_Erro.
                throw Erros.Traduzir_Erro(exception);
            }

            // Returns true only when a row came back; with no row the fields keep their current
            // values. The DataSet is disposed in both cases.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(sp.Retorno_DataSet);

            bool retorno = (sp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            sp.Retorno_DataSet.Dispose();
            sp = null;

            return retorno;
        }

        /// <summary>
        /// Copies the first row of the first table and marks the object loaded.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["saccp_id"].ToString();
            myData_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["saccp_data_inicio"]);
            // The end date may be null in the database; then it is skipped and keeps its current
            // value, DateTime.MinValue on a fresh object.
            if (dsQry.Tables[0].Rows[0]["saccp_data_termino"] != DBNull.Value)
                myData_Termino = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["saccp_data_termino"]);
            myNome = dsQry.Tables[0].Rows[0]["saccp_nome"].ToString();
            // Dispatch flags come from the saccp_disparo_* columns.
            myDisparar_Email = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["saccp_disparo_email"]);
            myDisparar_SMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["saccp_disparo_sms"]);
            myDisparar_ERP = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["saccp_disparo_erp"]);

            mySaccp_criacao_sessa_id = dsQry.Tables[0].Rows[0]["saccp_criacao_sessa_id"].ToString();
            myCriacao_Sessao = null;
            mySaccp_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["saccp_alteracao_sessa_id"].ToString();
            myAlteracao_Sessao = null;
        }
    }
}
