/*
 * Holds a customer-service campaign: its start and end dates, its name, three dispatch flags for
 * e-mail, SMS and ERP, and the ids of the sessions that created it and last changed it. Given ID,
 * Carregar runs the load procedure, and _Carregar_Campos copies the first returned row into the
 * fields. The two session properties are built lazily from the stored ids on first read. They stay
 * cached until the next load, which clears them. The other properties are plain read/write
 * wrappers over their fields.
 */
using System;

using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsSAC_Campanha : ClasseBase
    {
        #region "Variaveis Locais"
        private string myID = string.Empty;
        private DateTime myData_Inicio = DateTime.MinValue;
        private DateTime myData_Termino = DateTime.MinValue;
        private string myNome = string.Empty;
        private bool myDisparar_Email = false;
        private bool myDisparar_SMS = false;
        private bool myDisparar_ERP = false;

        /// <summary>
        /// This is the raw session id from the row. It is empty when the column is null, because
        /// DBNull.Value.ToString() yields an empty string, and an empty id makes Criacao_Sessao
        /// return null.
        /// </summary>
        private string mySaccp_criacao_sessa_id = string.Empty;
        private clsSessao myCriacao_Sessao = null;
        private string mySaccp_alteracao_sessa_id = string.Empty;
        private clsSessao myAlteracao_Sessao = null;
        #endregion

        #region "Propriedades"
        /// <summary>
        /// Loads the altering session only on first read and caches it. When this object's
        /// connection is open, the session shares it. Otherwise the session opens its own
        /// connection from the same connection string, and that connection is closed right after
        /// loading.
        /// </summary>
        public clsSessao Alteracao_Sessao
        {
            get
            {
                if (myAlteracao_Sessao == null && mySaccp_alteracao_sessa_id != string.Empty)
                {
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
                }
                return myAlteracao_Sessao;
            }
        }

        /// <summary>
        /// Uses the same lazy, cached load as Alteracao_Sessao, driven by the creation session id.
        /// </summary>
        public clsSessao Criacao_Sessao
        {
            get
            {
                if (myCriacao_Sessao == null && mySaccp_criacao_sessa_id != string.Empty)
                {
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
                }
                return myCriacao_Sessao;
            }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public DateTime Data_Inicio
        {
            get { return myData_Inicio; }
            set { myData_Inicio = value; }
        }

        public DateTime Data_Termino
        {
            get { return myData_Termino; }
            set { myData_Termino = value; }
        }
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }
        public bool Disparar_Email
        {
            get { return myDisparar_Email; }
            set { myDisparar_Email = value; }
        }
        public bool Disparar_SMS
        {
            get { return myDisparar_SMS; }
            set { myDisparar_SMS = value; }
        }
        public bool Disparar_ERP
        {
            get { return myDisparar_ERP; }
            set { myDisparar_ERP = value; }
        }
        #endregion

        #region "Construtores"
        public clsSAC_Campanha(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsSAC_Campanha(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsSAC_Campanha(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        public bool Carregar()
        {
            // Requires ID; a blank value fails before the procedure runs.
            if (string.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsSAC_Campanha_Carregar_ID");
            // The string ID is bound with SqlDbType.Int.
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // This is true only when a row was found; on false every field keeps its previous
            // value.
            bool bResposta = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bResposta;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["saccp_id"].ToString();
            myData_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["saccp_data_inicio"]);
            // The end date is optional. A null column leaves myData_Termino as it was, which is
            // DateTime.MinValue on a fresh object.
            if (dsQry.Tables[0].Rows[0]["saccp_data_termino"] != DBNull.Value) myData_Termino = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["saccp_data_termino"]);
            myNome = dsQry.Tables[0].Rows[0]["saccp_nome"].ToString();

            // Each flag column goes through Convert.ToBoolean, so the three Disparar properties
            // reflect the stored values directly.
            myDisparar_Email = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["saccp_disparo_email"]);
            myDisparar_SMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["saccp_disparo_sms"]);
            myDisparar_ERP = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["saccp_disparo_erp"]);

            mySaccp_criacao_sessa_id = dsQry.Tables[0].Rows[0]["saccp_criacao_sessa_id"].ToString();
            // Clearing the cached sessions makes the next read of Criacao_Sessao or
            // Alteracao_Sessao load the session for the newly read id rather than one cached from
            // an earlier load.
            myCriacao_Sessao = null;
            mySaccp_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["saccp_alteracao_sessa_id"].ToString();
            myAlteracao_Sessao = null;
        }
    }
}
