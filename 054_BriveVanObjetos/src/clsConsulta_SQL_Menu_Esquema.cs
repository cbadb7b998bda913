/*
 * Represents a scheme that groups menus. It loads the scheme row and its per-culture descriptions
 * by GUID, and lazily loads the menus under it. Carregar_Menus calls the same child procedure as
 * clsConsulta_SQL_Menu but with no parent menu ID, then loads each returned menu through that
 * menu's own Carregar on this connection. When this is the user scheme, the current user's ID is
 * sent with the query.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIXLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;

namespace BriveVan.Objetos
{
    public class clsConsulta_SQL_Menu_Esquema : ClasseBase
    {
        /// <summary>
        /// Fixed scheme IDs in GUID text. cnt_Esquema_Usuario is parsed and compared here and in
        /// clsConsulta_SQL_Menu to decide whether the user ID goes into the menu query.
        /// </summary>
        public const string cnt_Esquema_Sistema = "00000000-0000-0000-0000-000000000000";
        public const string cnt_Esquema_Empresa = "11111111-1111-1111-1111-111111111111";
        public const string cnt_Esquema_Usuario = "22222222-2222-2222-2222-222222222222";

        /// <summary>
        /// Unlike the menu class, the key is a Guid and is passed to the procedures without
        /// parsing.
        /// </summary>
        private Guid myID;
        public Guid ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private Dictionary<string, clsConsulta_SQL_Menu_Descricao> myDescricao = new Dictionary<string, clsConsulta_SQL_Menu_Descricao>();
        public Dictionary<string, clsConsulta_SQL_Menu_Descricao> Descricao
        {
            get { return myDescricao; }
        }

        /// <summary>
        /// Menus under this scheme, loaded on first read. An empty list counts as not loaded, so a
        /// scheme with no menus queries again on each read.
        /// </summary>
        private List<clsConsulta_SQL_Menu> myMenus = new List<clsConsulta_SQL_Menu>();
        public List<clsConsulta_SQL_Menu> Menus
        {
            get {
                if ( myMenus.Count == 0 ) Carregar_Menus();
                return myMenus;
            }
        }

        public clsConsulta_SQL_Menu_Esquema( clsSessao objSessao ) : base( objSessao ) { }
        public clsConsulta_SQL_Menu_Esquema( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao ) { }
        public clsConsulta_SQL_Menu_Esquema( clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao ) : base( objSessao, objConexao ) { }

        private void Salvar()
        {

        }

        /// <summary>
        /// Returns true and fills the fields when the scheme row exists; with no row, the fields
        /// are left as they were.
        /// </summary>
        public bool Carregar()
        {
            if ( myID == null ) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
            }

            Stored_Procedure objSp = new Stored_Procedure( "sp_EVRANO_clsMenu_SQL_Esquema_Carregar_ID" );
            objSp.Adicionar_Parametro( "@ID", SqlDbType.UniqueIdentifier, myID );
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
        /// Table 0 gives the scheme row and table 1 gives the descriptions keyed by culture ID. The
        /// dictionary is replaced on each load, and a repeated culture in table 1 makes Add throw.
        /// </summary>
        private void _Carregar_Campos( DataSet dsQry )
        {
            myCarregado = true;
            myID = Guid.Parse( dsQry.Tables[0].Rows[0]["sqles_id"].ToString() );

            myDescricao = new Dictionary<string, clsConsulta_SQL_Menu_Descricao>();
            foreach ( DataRow drwAux in dsQry.Tables[1].Rows ) {
                clsConsulta_SQL_Menu_Descricao objDescricao = new clsConsulta_SQL_Menu_Descricao( mySessao );
                objDescricao.Nome = drwAux["sqled_nome"].ToString();
                objDescricao.Observacoes = drwAux["sqled_observacoes"].ToString();
                myDescricao.Add( drwAux["sqled_cultu_id"].ToString(), objDescricao );
            }
        }

        private void Carregar_Menus()
        {
            Stored_Procedure objSp = new Stored_Procedure( "sp_EVRANO_clsMenu_SQL_Carregar_Menu_Filhos" );
            objSp.Adicionar_Parametro( "@sqlqm_id", SqlDbType.VarChar, DBNull.Value );
            objSp.Adicionar_Parametro( "@sqlqm_sqles_id", SqlDbType.UniqueIdentifier, myID );
            if ( myID == Guid.Parse( cnt_Esquema_Usuario ) )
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
    }
}
