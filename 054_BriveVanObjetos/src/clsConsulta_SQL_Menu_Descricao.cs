/*
 * Holds the name and observations of a menu in one culture, links to that menu and to the culture,
 * and inserts itself through a stored procedure. Both links work the same way: a key string plus a
 * cached object. The getter loads the object from the key on first read, and the setter stores the
 * object and copies its ID into the key. Salvar reads both links, so it can trigger those loads.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIXLib;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using BriveVan.Objetos;

namespace BriveVan.Objetos
{
    public class clsConsulta_SQL_Menu_Descricao : ClasseBase
    {
        /// <summary>
        /// Culture key; empty means no culture has been set or loaded, which keeps the getter from
        /// querying.
        /// </summary>
        private string mySqlmd_cultu_id = string.Empty;
        private clsCultura myCultura = null;
        public clsCultura Cultura
        {
            get {
                if ( myCultura == null && mySqlmd_cultu_id != string.Empty ) {
                    // Reuses an open connection; otherwise it opens a private one from the
                    // connection string and closes it after Carregar.
                    if ( myConexao.Estado_Conexao == ConnectionState.Open ) {
                        myCultura = new clsCultura( mySessao, myConexao );
                        myCultura.ID = mySqlmd_cultu_id;
                        myCultura.Carregar();
                    } else {
                        myCultura = new clsCultura( mySessao, myConexao.String_Conexao );
                        myCultura.ID = mySqlmd_cultu_id;
                        myCultura.Carregar();
                        myCultura.Conexao.Fechar();
                    }
                }
                return myCultura;
            }
            // Setting keeps the key in step with the object, so a later read returns this object
            // without a query.
            set { myCultura = value; mySqlmd_cultu_id = myCultura?.ID; }
        }

        private string mySqlmd_sqlqm_id = string.Empty;
        private clsConsulta_SQL_Menu myConsulta_SQL_Menu = null;
        public clsConsulta_SQL_Menu Consulta_SQL_Menu
        {
            get {
                if ( myConsulta_SQL_Menu == null && mySqlmd_sqlqm_id != string.Empty ) {
                    if ( myConexao.Estado_Conexao == ConnectionState.Open ) {
                        myConsulta_SQL_Menu = new clsConsulta_SQL_Menu( mySessao, myConexao );
                        myConsulta_SQL_Menu.ID = mySqlmd_sqlqm_id;
                        myConsulta_SQL_Menu.Carregar();
                    } else {
                        myConsulta_SQL_Menu = new clsConsulta_SQL_Menu( mySessao, myConexao.String_Conexao );
                        myConsulta_SQL_Menu.ID = mySqlmd_sqlqm_id;
                        myConsulta_SQL_Menu.Carregar();
                        myConsulta_SQL_Menu.Conexao.Fechar();
                    }
                }
                return myConsulta_SQL_Menu;
            }
            // Setting stores the object directly, so a menu that holds only an ID, as _Salvar in
            // clsConsulta_SQL_Menu supplies, is used without being loaded.
            set { myConsulta_SQL_Menu = value; mySqlmd_sqlqm_id = myConsulta_SQL_Menu?.ID; }
        }

        private string myNome = string.Empty;
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        private string myObservacoes = string.Empty;
        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        public clsConsulta_SQL_Menu_Descricao( clsSessao objSessao ) : base( objSessao ) { }
        public clsConsulta_SQL_Menu_Descricao( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao ) { }
        public clsConsulta_SQL_Menu_Descricao( clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao ) : base( objSessao, objConexao ) { }

        /// <summary>
        /// Inserts one description row. Consulta_SQL_Menu and Cultura must both resolve to objects,
        /// either set directly or loadable from their keys. The menu ID must be GUID text, while
        /// the culture ID is sent as plain text. It runs on this object's connection, so it joins
        /// any transaction open there.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSp = new Stored_Procedure( "sp_EVRANO_clsConsulta_SQL_Menu_Descricao_Salvar_Inserir" );
            objSp.Adicionar_Parametro( "@sqlmd_sqlqm_id", SqlDbType.UniqueIdentifier, Guid.Parse( Consulta_SQL_Menu.ID ) );
            objSp.Adicionar_Parametro( "@sqlmd_cultu_id", SqlDbType.VarChar, Cultura.ID );
            objSp.Adicionar_Parametro( "@sqlmd_nome", SqlDbType.VarChar, myNome );
            objSp.Adicionar_Parametro( "@sqlmd_observacoes", SqlDbType.VarChar, myObservacoes );
            try {
                myConexao.Executar_Stored_Procedure( objSp );
                myCarregado = true;
            } catch ( Exception exErro ) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( exErro );
            }

        }
    }
}
