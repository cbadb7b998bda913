/*
 * Reads one campaign record by its ID through a stored procedure and exposes its start and end
 * dates, its name and three dispatch flags. It also gives access to the sessions that created and
 * last changed the record. Carregar checks the ID, runs the procedure into a DataSet and passes
 * the first row to _Carregar_Campos. _Carregar_Campos fills the fields, stores only the keys of
 * the two sessions and clears any cached session objects. Alteracao_Sessao and Criacao_Sessao then
 * build a clsSessao from those keys the first time they are read, reusing this object's connection
 * when it is open.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    //------------------------------------------------------------------
    // Classe: SAC Campanha
    // Descrição: Representa uma campanha de CRM, pesquisa de satisfação, comunicados e afins.
    // Data: 09/08/0018
    //------------------------------------------------------------------
    public class clsSAC_Campanha : ClasseBase
    {
        #region "Atributos"
        /// <summary>
        /// Campaign key kept as text; Carregar refuses a blank value and sends it to the procedure
        /// typed as SqlDbType.Int.
        /// </summary>
        private String myID = String.Empty;
        /// <summary>
        /// Both dates stay DateTime.MinValue until a load; Data_Termino also keeps its current
        /// value when the row's end date is null.
        /// </summary>
        private DateTime myData_Inicio = DateTime.MinValue;
        private DateTime myData_Termino = DateTime.MinValue;
        private String myNome = String.Empty;
        /// <summary>
        /// The three dispatch flags come straight from the row's bit columns in _Carregar_Campos
        /// and carry no logic of their own here.
        /// </summary>
        private bool myDisparar_Email = false;
        private bool myDisparar_SMS = false;
        private bool myDisparar_ERP = false;
        /// <summary>
        /// Key of the creation session as read from the row; Criacao_Sessao builds the session from
        /// it, and an empty key makes that getter return null.
        /// </summary>
        private String saccp_criacao_sessa_id = String.Empty;
        /// <summary>
        /// Cache for Criacao_Sessao; null means the session has not been built yet, and
        /// _Carregar_Campos resets it so that a newly loaded key is used.
        /// </summary>
        private clsSessao myCriacao_Sessao = null;
        /// <summary>
        /// Key of the change session, handled the same way as the creation key but read by
        /// Alteracao_Sessao.
        /// </summary>
        private String saccp_alteracao_sessa_id = String.Empty;
        private clsSessao myAlteracao_Sessao = null;
        #endregion

        #region "Propriedades"

        public clsSessao Alteracao_Sessao
        {
            // Loads the session at most once per cached value: the first read with a non-empty key
            // builds and loads a clsSessao and keeps it, and later reads return that same object
            // without going to the database.
            get
            {
                if (myAlteracao_Sessao == null)
                {
                    if (saccp_alteracao_sessa_id != String.Empty)
                    {
                        // An open connection is handed on, so the session load runs on it; a
                        // closed one is not opened here, and the session gets its own connection
                        // from the connection string instead.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myAlteracao_Sessao = new clsSessao(myUsuario, myConexao);
                            myAlteracao_Sessao.ID = saccp_alteracao_sessa_id;
                            myAlteracao_Sessao.Carregar();
                        }
                        else
                        {
                            myAlteracao_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                            myAlteracao_Sessao.ID = saccp_alteracao_sessa_id;
                            myAlteracao_Sessao.Carregar();
                            // Closes only the connection the session opened for this load, leaving
                            // this campaign's own connection as it was.
                            myAlteracao_Sessao.Conexao.Fechar();
                        }
                    }
                }
                return myAlteracao_Sessao;
            }
        }
        public clsSessao Criacao_Sessao
        {
            // Works the same way as Alteracao_Sessao, keyed by the creation session key instead.
            get
            {
                if (myCriacao_Sessao == null)
                {
                    if (saccp_criacao_sessa_id != String.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCriacao_Sessao = new clsSessao(myUsuario, myConexao);
                            myCriacao_Sessao.ID = saccp_criacao_sessa_id;
                            myCriacao_Sessao.Carregar();
                        }
                        else
                        {
                            myCriacao_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                            myCriacao_Sessao.ID = saccp_criacao_sessa_id;
                            myCriacao_Sessao.Carregar();
                            myCriacao_Sessao.Conexao.Fechar();
                        }
                    }
                }
                return myCriacao_Sessao;
            }
        }
        //------------------------------------------------------------------
        /// <summary>
        /// ID da campanha
        /// </summary>
        //------------------------------------------------------------------
        public String ID
        {
            get { return myID; }
            set { myID = value; }
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Data de inicio da campanha
        /// </summary>
        //------------------------------------------------------------------
        public DateTime Data_Inicio
        {
            get { return myData_Inicio; }
            set { myData_Inicio = value; }
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Data de termino da campanha
        /// </summary>
        //------------------------------------------------------------------
        public DateTime Data_Termino
        {
            get { return myData_Termino; }
            set { myData_Termino = value; }
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Nome da campanha
        /// </summary>
        //------------------------------------------------------------------
        public String Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Indica se a campanha deve ser disparada por email
        /// </summary>
        //------------------------------------------------------------------
        public bool Disparar_Email
        {
            get { return myDisparar_Email; }
            set { myDisparar_Email = value; }
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Indica se a campanha deve ser disparada por SMS
        /// </summary>
        //------------------------------------------------------------------
        public bool Disparar_SMS
        {
            get { return myDisparar_SMS; }
            set { myDisparar_SMS = value; }
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Indica se a campanha deve ser disparada por ERP
        /// </summary>
        //------------------------------------------------------------------
        public bool Disparar_ERP
        {
            get { return myDisparar_ERP; }
            set { myDisparar_ERP = value; }
        }
        #endregion

        #region "Construtores"
        //------------------------------------------------------------------
        /// <summary>
        /// Construtor com sessão, utiliza a conexão default
        /// </summary>
        /// <param name="objSessao">Sessão utilizada no objeto.</param>
        //------------------------------------------------------------------
        public clsSAC_Campanha(clsSessao objSessao)
            : base(objSessao)
        {
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Construtor com sessão, já abre a conexão passada por parametro
        /// </summary>
        /// <param name="objSessao">Sessão utilizada no objeto.</param>
        /// <param name="sString_Conexao">String de conexão para uso a parte</param>
        //------------------------------------------------------------------
        public clsSAC_Campanha(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Construtor com sessão, utiliza a conexão passada por parametro
        /// </summary>
        /// <param name="objSessao">Sessão utilizada no objeto.</param>
        /// <param name="objConexao">Conexão utilizada no objeto (Para usar várias instancia em uma transação)</param>
        //------------------------------------------------------------------
        public clsSAC_Campanha(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "Métodos Públicos"

        //------------------------------------------------------------------
        /// <summary>
        /// Função para carregar o objeto por ID.
        /// (Atenção: Inicialize a classe com uma sessão fora apenas pela string de conexão)
        /// </summary>
        /// <returns>True: Possui Informações Carregadas; False: Sem informações</returns>
        //------------------------------------------------------------------
        public Boolean Carregar()
        {
            // A blank or whitespace ID fails before any database work, raised through
            // Erros.Traduzir_Erro like the procedure errors below.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure objProc = new Stored_Procedure("sp_clsSAC_Campanha_Carregar_ID");
            objProc.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                // Fills objProc.Retorno_DataSet, which the following steps read; any failure is
                // rethrown through Erros.Traduzir_Erro, so callers see the translated exception.
                myConexao.Carregar_Stored_Procedure(objProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw (Erros.Traduzir_Erro(exErro));
            }

            // With no rows the fields are left untouched, so a lookup that finds nothing does not
            // clear a campaign loaded earlier.
            if (objProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            { //Carregar Informacoes
                _Carregar_Campos(objProc.Retorno_DataSet);
            }

            // True only when the procedure returned at least one row; if it returns several, only
            // the first was copied.
            bool Retorno = objProc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once the fields have been copied out, so this object keeps
            // nothing of the result.
            objProc.Retorno_DataSet.Dispose();
            objProc = null;
            return Retorno;
        }
        #endregion

        #region "Métodos Privados"
        //------------------------------------------------------------------
        /// <summary>
        /// Função para carregar os objeto baseado num DataSet
        /// </summary>
        /// <param name="dsQry">DataSet</param>
        //------------------------------------------------------------------
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Set before any column is read, so it is already true if one of the conversions below
            // throws.
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["saccp_id"].ToString();
            // The start date has no null check, so the row must carry one; Convert.ToDateTime
            // throws on DBNull.
            myData_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["saccp_data_inicio"]);
            // A null end date leaves myData_Termino as it is: MinValue on a fresh object, or the
            // end date from an earlier load on a reused one.
            if (dsQry.Tables[0].Rows[0]["saccp_data_termino"] != DBNull.Value)
            {
                myData_Termino = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["saccp_data_termino"]);
            }
            myNome = dsQry.Tables[0].Rows[0]["saccp_nome"].ToString();
            // Each flag is converted without a null check, so a DBNull in any of these columns
            // makes Convert.ToBoolean throw.
            myDisparar_Email = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["saccp_disparo_email"]);
            myDisparar_SMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["saccp_disparo_sms"]);
            myDisparar_ERP = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["saccp_disparo_erp"]);
            // Only the key is stored; clearing the cached session on the next line makes
            // Criacao_Sessao build it again for this key.
            saccp_criacao_sessa_id = dsQry.Tables[0].Rows[0]["saccp_criacao_sessa_id"].ToString();
            myCriacao_Sessao = null;
            // Same pairing for the change session: new key, cleared cache, rebuilt on the next
            // read of Alteracao_Sessao.
            saccp_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["saccp_alteracao_sessa_id"].ToString();
            myAlteracao_Sessao = null;
        }

        #endregion
    }
}
