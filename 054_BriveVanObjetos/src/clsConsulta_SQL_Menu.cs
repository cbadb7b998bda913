/*
 * Represents one node in a tree of menus that group SQL queries. It loads the node row and its
 * per-culture descriptions through stored procedures, inserts new nodes, deletes them and lists
 * the queries attached to a node. The lazy properties Menu_SQL_Esquema, Menu_Pai and Menus read
 * keys that _Carregar_Campos fills, so Carregar must run before they can resolve anything. Related
 * objects share this object's connection when it is open; otherwise they open their own from the
 * connection string and close it after loading. _Salvar writes the node and every entry of
 * Descricao in one transaction.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIXLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using BriveVan.Objetos;

namespace BriveVan.Objetos
{
    public class clsConsulta_SQL_Menu : ClasseBase
    {
        /// <summary>
        /// Fixed menu IDs kept in the GUID text form that ID and Guid.Parse expect.
        /// </summary>
        public const string cntID_Menu_Disparador = "AAAAAAAA-AAAA-AAAA-AAAA-000000000001";
        public const string cntID_Menu_Importador = "AAAAAAAA-AAAA-AAAA-AAAA-000000000002";

        /// <summary>
        /// Menu key as GUID text. Carregar, Excluir, Pegar_Consultas_SQL and Carregar_Menu_Filhos
        /// all Guid.Parse it, so it must hold a valid GUID string, and _Salvar overwrites it with a
        /// newly generated one.
        /// </summary>
        private string myID;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Scheme key. It stays null until _Carregar_Campos fills it, so Menu_SQL_Esquema returns
        /// null on an object that was never loaded, and Carregar_Menu_Filhos cannot parse it.
        /// </summary>
        private string mySqlqm_sqles_id;
        private clsConsulta_SQL_Menu_Esquema myMenu_SQL_Esquema = null;
        public clsConsulta_SQL_Menu_Esquema Menu_SQL_Esquema
        {
            get {
                // Loads the scheme once and caches it; later reads return the cached object
                // without another query.
                if ( myMenu_SQL_Esquema == null && mySqlqm_sqles_id != null ) {
                    // With an open connection the scheme shares it; otherwise it opens its own
                    // from the connection string and closes it after Carregar, so no extra
                    // connection stays open.
                    if ( myConexao.Estado_Conexao == ConnectionState.Open ) {
                        myMenu_SQL_Esquema = new clsConsulta_SQL_Menu_Esquema( mySessao, myConexao );
                        myMenu_SQL_Esquema.ID = Guid.Parse( mySqlqm_sqles_id );
                        myMenu_SQL_Esquema.Carregar();
                    } else {
                        myMenu_SQL_Esquema = new clsConsulta_SQL_Menu_Esquema( mySessao, myConexao.String_Conexao );
                        myMenu_SQL_Esquema.ID = Guid.Parse( mySqlqm_sqles_id );
                        myMenu_SQL_Esquema.Carregar();
                        myMenu_SQL_Esquema.Conexao.Fechar();
                    }
                }
                return myMenu_SQL_Esquema;
            }
        }

        /// <summary>
        /// Parent key, where an empty string means no parent. A DBNull parent column also lands
        /// here as empty because DBNull.ToString() yields an empty string, so a root menu returns
        /// null from Menu_Pai.
        /// </summary>
        private string mySqlqm_pai_sqlqm_id = string.Empty;
        private clsConsulta_SQL_Menu myMenu_Pai = null;
        public clsConsulta_SQL_Menu Menu_Pai
        {
            get {
                if ( myMenu_Pai == null && mySqlqm_pai_sqlqm_id != string.Empty ) {
                    // Same connection rule as Menu_SQL_Esquema: share an open connection,
                    // otherwise open a private one and close it after loading.
                    if ( myConexao.Estado_Conexao == ConnectionState.Open ) {
                        myMenu_Pai = new clsConsulta_SQL_Menu( mySessao, myConexao );
                        myMenu_Pai.ID = mySqlqm_pai_sqlqm_id;
                        myMenu_Pai.Carregar();
                    } else {
                        myMenu_Pai = new clsConsulta_SQL_Menu( mySessao, myConexao.String_Conexao );
                        myMenu_Pai.ID = mySqlqm_pai_sqlqm_id;
                        myMenu_Pai.Carregar();
                        myMenu_Pai.Conexao.Fechar();
                    }
                }
                return myMenu_Pai;
            }
        }

        /// <summary>
        /// Child menus, filled lazily. An empty list is taken to mean not yet loaded, so for a menu
        /// with no children each read of Menus runs the query again.
        /// </summary>
        private List<clsConsulta_SQL_Menu> myMenus = new List<clsConsulta_SQL_Menu>();
        public List<clsConsulta_SQL_Menu> Menus
        {
            get {
                if ( myMenus.Count == 0 )
                    Carregar_Menu_Filhos();
                return myMenus;
            }
        }

        /// <summary>
        /// Descriptions keyed by culture ID. Callers fill it before Salvar, and _Carregar_Campos
        /// replaces it with a new dictionary on each load.
        /// </summary>
        private Dictionary<string, clsConsulta_SQL_Menu_Descricao> myDescricao = new Dictionary<string, clsConsulta_SQL_Menu_Descricao>();
        public Dictionary<string, clsConsulta_SQL_Menu_Descricao> Descricao
        {
            get { return myDescricao; }
        }

        public clsConsulta_SQL_Menu( clsSessao objSessao ) : base( objSessao ) { }
        public clsConsulta_SQL_Menu( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao ) { }
        /// <summary>
        /// This overload takes a caller's connection, so the new object works on that same
        /// connection and any transaction open on it.
        /// </summary>
        public clsConsulta_SQL_Menu( clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao ) : base( objSessao, objConexao ) { }

        /// <summary>
        /// Saves a root menu with no owner; only the scheme is required.
        /// </summary>
        public void Salvar( clsConsulta_SQL_Menu_Esquema objMenu_Esquema )
        {
            if ( objMenu_Esquema == null ) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new ParametroInvalido_Exception( "objMenu_Esquema" ) ); }
            _Salvar( objMenu_Esquema, null, null );
        }

        /// <summary>
        /// Saves a child menu. The parent must be given and must already carry an ID, which _Salvar
        /// parses as a GUID.
        /// </summary>
        public void Salvar( clsConsulta_SQL_Menu_Esquema objMenu_Esquema, clsConsulta_SQL_Menu objMenu_Pai )
        {
            if ( objMenu_Esquema == null ) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new ParametroInvalido_Exception( "objMenu_Esquema" ) ); }
            if ( objMenu_Pai == null || string.IsNullOrWhiteSpace( objMenu_Pai.ID ) ) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new ParametroInvalido_Exception( "objMenu_Pai" ) ); }
            _Salvar( objMenu_Esquema, objMenu_Pai, null );
        }

        /// <summary>
        /// Saves a root menu owned by a user. A null user is allowed and is stored as DBNull.
        /// </summary>
        public void Salvar( clsConsulta_SQL_Menu_Esquema objMenu_Esquema, clsUsuario objUsuario_Proprietario )
        {
            if ( objMenu_Esquema == null ) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new ParametroInvalido_Exception( "objMenu_Esquema" ) ); }

            _Salvar( objMenu_Esquema, null, objUsuario_Proprietario );
        }

        public void Salvar( clsConsulta_SQL_Menu_Esquema objMenu_Esquema, clsConsulta_SQL_Menu objMenu_Pai, clsUsuario objUsuario_Proprietario )
        {
            if ( objMenu_Esquema == null ) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new ParametroInvalido_Exception( "objMenu_Esquema" ) ); }
            if ( objMenu_Pai == null || string.IsNullOrWhiteSpace( objMenu_Pai.ID ) ) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new ParametroInvalido_Exception( "objMenu_Pai" ) ); }
            _Salvar( objMenu_Esquema, objMenu_Pai, objUsuario_Proprietario );
        }

        /// <summary>
        /// Inserts a new row. Each call creates a fresh GUID for myID, so calling Salvar twice on
        /// the same object inserts two menus rather than updating one. An optional parent or owner
        /// that is null goes to the procedure as DBNull.
        /// </summary>
        private void _Salvar( clsConsulta_SQL_Menu_Esquema objMenu_Esquema, clsConsulta_SQL_Menu objMenu_Pai, clsUsuario objUsuario_Proprietario )
        {
            myID = Guid.NewGuid().ToString();
            Stored_Procedure objSp = new Stored_Procedure( "sp_EVRANO_clsConsulta_SQL_Menu_Salvar_Inserir" );
            objSp.Adicionar_Parametro( "@sqlqm_id", SqlDbType.UniqueIdentifier, Guid.Parse( myID ) );
            objSp.Adicionar_Parametro( "@sqlqm_sqles_id", SqlDbType.UniqueIdentifier, objMenu_Esquema.ID );
            if ( objMenu_Pai != null )
                objSp.Adicionar_Parametro( "@sqlqm_pai_sqlqm_id", SqlDbType.UniqueIdentifier, Guid.Parse( objMenu_Pai.ID ) );
            else
                objSp.Adicionar_Parametro( "@sqlqm_pai_sqlqm_id", SqlDbType.UniqueIdentifier, DBNull.Value );

            if ( objUsuario_Proprietario != null )
                objSp.Adicionar_Parametro( "@sqlqm_cuse_fkey", SqlDbType.Char, objUsuario_Proprietario.ID );
            else
                objSp.Adicionar_Parametro( "@sqlqm_cuse_fkey", SqlDbType.Char, DBNull.Value );

            // Tracks whether a transaction is open, so the catch rolls back only after
            // Transacao_Begin has succeeded and not after Transacao_Commit. A failure inside Begin
            // itself is only translated and rethrown.
            bool bTransacao_Aberta = false;
            try {
                myConexao.Transacao_Begin();
                bTransacao_Aberta = true;
                myConexao.Executar_Stored_Procedure( objSp );

                // Each description is inserted on the same connection inside the transaction, so a
                // failing description also rolls back the menu row.
                foreach ( KeyValuePair<string, clsConsulta_SQL_Menu_Descricao> kvp in myDescricao ) {
                    clsCultura objCultura = new clsCultura( mySessao ) { ID = kvp.Key };
                    clsConsulta_SQL_Menu_Descricao objDescricao = new clsConsulta_SQL_Menu_Descricao( mySessao, myConexao );
                    // This menu reference carries only the new ID and a null session. Setting it
                    // through the property fills the cached object, so the description's getter
                    // returns it without trying to load it from the database.
                    objDescricao.Consulta_SQL_Menu = new clsConsulta_SQL_Menu( null ) { ID = myID };
                    // The culture ID comes from the stored description's Cultura, not from the
                    // dictionary key, so every value in Descricao needs its Cultura set before
                    // saving.
                    objDescricao.Cultura = new clsCultura( null ) { ID = kvp.Value.Cultura.ID };
                    objDescricao.Nome = kvp.Value.Nome;
                    objDescricao.Observacoes = kvp.Value.Observacoes;
                    objDescricao.Salvar();
                }

                myConexao.Transacao_Commit();
                bTransacao_Aberta = false;

                myCarregado = true;
            } catch ( Exception exErro ) {
                if ( bTransacao_Aberta )
                    myConexao.Transacao_Rollback();
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( exErro );
            }
        }

        /// <summary>
        /// Loads the menu by ID and returns true when the row exists; with no row, the fields keep
        /// their previous values and false is returned. A blank ID throws before any query runs,
        /// and a non-GUID ID throws from Guid.Parse outside the translated try.
        /// </summary>
        public bool Carregar()
        {
            if ( string.IsNullOrWhiteSpace( myID ) ) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
            }

            Stored_Procedure objSp = new Stored_Procedure( "sp_EVRANO_clsMenu_SQL_Carregar_ID" );
            objSp.Adicionar_Parametro( "@ID", SqlDbType.UniqueIdentifier, Guid.Parse( myID ) );
            try {
                myConexao.Carregar_Stored_Procedure( objSp );
            } catch ( Exception exErro ) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( exErro );
            }

            if ( objSp.Retorno_DataSet.Tables[0].Rows.Count > 0 ) {
                _Carregar_Campos( objSp.Retorno_DataSet );
            }

            bool bRetorno = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSp.Retorno_DataSet.Dispose();
            objSp = null;

            return bRetorno;
        }

        /// <summary>
        /// Expects table 0 to hold the menu row and table 1 to hold one row per culture
        /// description. Resetting myMenu_Pai makes the parent reload against the new parent key.
        /// Culture IDs become dictionary keys, so a repeated culture in table 1 makes Add throw.
        /// </summary>
        private void _Carregar_Campos( DataSet dsQry )
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["sqlqm_id"].ToString();
            mySqlqm_sqles_id = dsQry.Tables[0].Rows[0]["sqlqm_sqles_id"].ToString();
            mySqlqm_pai_sqlqm_id = dsQry.Tables[0].Rows[0]["sqlqm_pai_sqlqm_id"].ToString();
            myMenu_Pai = null;

            myDescricao = new Dictionary<string, clsConsulta_SQL_Menu_Descricao>();
            foreach ( DataRow drwAux in dsQry.Tables[1].Rows ) {
                clsConsulta_SQL_Menu_Descricao objDescricao = new clsConsulta_SQL_Menu_Descricao( mySessao );
                objDescricao.Nome = drwAux["sqlmd_nome"].ToString();
                objDescricao.Observacoes = drwAux["sqlmd_observacoes"].ToString();
                myDescricao.Add( drwAux["sqlmd_cultu_id"].ToString(), objDescricao );
            }
        }

        private void Carregar_Menu_Filhos()
        {
            Stored_Procedure objSp = new Stored_Procedure( "sp_EVRANO_clsMenu_SQL_Carregar_Menu_Filhos" );
            objSp.Adicionar_Parametro( "@sqlqm_id", SqlDbType.UniqueIdentifier, Guid.Parse( myID ) );
            objSp.Adicionar_Parametro( "@sqlqm_sqles_id", SqlDbType.UniqueIdentifier, Guid.Parse( mySqlqm_sqles_id ) );
            if ( Guid.Parse( mySqlqm_sqles_id ) == Guid.Parse( clsConsulta_SQL_Menu_Esquema.cnt_Esquema_Usuario ) )
                objSp.Adicionar_Parametro( "@sqlqm_cuse_fkey", SqlDbType.Char, myUsuario.ID );
            else
                objSp.Adicionar_Parametro( "@sqlqm_cuse_fkey", SqlDbType.Char, DBNull.Value );

            myConexao.Carregar_Stored_Procedure( objSp );
            foreach ( DataRow drwAux in objSp.Retorno_DataSet.Tables[0].Rows ) {
                clsConsulta_SQL_Menu objMenu = new clsConsulta_SQL_Menu( mySessao, myConexao );
                objMenu.ID = drwAux["sqlqm_id"].ToString();
                objMenu.Carregar();
                myMenus.Add( objMenu );
            }
        }

        /// <summary>
        /// Deletes the row by ID. The object's fields and any loaded children stay as they were.
        /// </summary>
        public void Excluir()
        {
            if ( string.IsNullOrWhiteSpace( myID ) ) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
            }

            Stored_Procedure objSp = new Stored_Procedure( "sp_EVRANO_clsConsulta_SQL_Menu_Excluir" );
            objSp.Adicionar_Parametro( "@ID", SqlDbType.UniqueIdentifier, Guid.Parse( myID ) );
            try {
                myConexao.Executar_Stored_Procedure( objSp );
            } catch ( Exception exErro ) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( exErro );
            }
        }

        /// <summary>
        /// Returns one clsConsulta_SQL per row, holding only its ID and this connection; callers
        /// must load each one before reading other data. The ID check comes before the query.
        /// </summary>
        public List<clsConsulta_SQL> Pegar_Consultas_SQL()
        {
            List<clsConsulta_SQL> lstRetorno = new List<clsConsulta_SQL>();
            if ( string.IsNullOrWhiteSpace( myID ) ) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) ); }
            Stored_Procedure objSp = new Stored_Procedure( "sp_EVRANO_clsConsulta_SQL_Menu_Pegar_Consultas_SQL" );
            objSp.Adicionar_Parametro( "@sqlqr_sqlqm_id", SqlDbType.UniqueIdentifier, Guid.Parse( myID ) );
            myConexao.Carregar_Stored_Procedure( objSp );

            foreach ( DataRow drwAux in objSp.Retorno_DataSet.Tables[0].Rows ) {
                clsConsulta_SQL objConsulta_SQL = new clsConsulta_SQL( mySessao, myConexao );
                objConsulta_SQL.ID = drwAux["sqlqr_id"].ToString();
                lstRetorno.Add( objConsulta_SQL );
            }
            return lstRetorno;
        }

    }
}
