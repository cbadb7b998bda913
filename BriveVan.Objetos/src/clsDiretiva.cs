/*
 * Loads and inserts a single directive record through stored procedures, keeping its ID, name,
 * description and the ID of an associated menu as plain strings. Carregar fills the fields from
 * the first returned row and clears any cached menu. The Menu property then builds a clsMenu from
 * the stored menu ID the first time it is read. Setting Menu replaces both the cached object and
 * the stored ID, which Inserir sends as a uniqueidentifier, or as DBNull when neither is present.
 * Excluir_Diretivas is a separate static call that runs a parameterless procedure on the
 * connection it is given.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsDiretiva : ClasseBase
    {
        private string myID = string.Empty;

        private string myNome = string.Empty;

        private string myDescricao = string.Empty;

        /// <summary>
        /// Menu ID kept as text; it is what survives a load, while myMenu is only a cache built
        /// from it. It must parse as a Guid whenever Menu is read or Inserir uses it, or Guid.Parse
        /// throws FormatException.
        /// </summary>
        private string myDiret_awrmn_id = string.Empty;

        private clsMenu myMenu;

        public clsMenu Menu
        {
            get
            {
                // The menu is loaded lazily, only when nothing is cached and a menu ID is stored.
                // With no stored ID the getter returns whatever was last set, which may be null.
                if (myMenu == null && !string.IsNullOrEmpty(myDiret_awrmn_id))
                {
                    // An open connection is shared with the menu so the load runs on it. Otherwise
                    // the menu gets its own connection from the connection string, and that
                    // connection is closed right after loading so none stays open behind the
                    // cached object.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMenu = new clsMenu(mySessao, myConexao);
                        myMenu.ID = Guid.Parse(myDiret_awrmn_id);
                        myMenu.Carregar();
                    }
                    else
                    {
                        myMenu = new clsMenu(mySessao, myConexao.String_Conexao);
                        myMenu.ID = Guid.Parse(myDiret_awrmn_id);
                        myMenu.Carregar();
                        myMenu.Conexao.Fechar();
                    }
                }

                return myMenu;
            }

            set
            {
                myMenu = value;
                // A null menu leaves the stored ID null, so a later Menu read returns null and
                // Inserir sends DBNull for the menu.
                myDiret_awrmn_id = myMenu?.ID.ToString();
            }
        }

        public string ID
        {
            get
            {
                return myID;
            }

            set
            {
                myID = value;
            }
        }

        public string Nome
        {
            get
            {
                return myNome;
            }

            set
            {
                myNome = value;
            }
        }

        public string Descricao
        {
            get
            {
                return myDescricao;
            }

            set
            {
                myDescricao = value;
            }
        }

        public clsDiretiva(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsDiretiva(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsDiretiva(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns true and fills the fields when the procedure returns at least one row; with no
        /// rows the current field values are left as they were and false is returned.
        /// </summary>
        public bool Carregar()
        {
            // A null, empty or whitespace ID is rejected with the translated required-field error
            // before the database is touched.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure cmm = new CALTARIX.Stored_Procedure("sp_clsDiretiva_Carregar_ID");
            cmm.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, myID, false);

            try
            {
                // Any failure here, including a connection error, is rethrown after passing
                // through Erros.Traduzir_Erro.
                myConexao.Carregar_Stored_Procedure(cmm, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (cmm.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cmm.Retorno_DataSet);
            }

            bool ret = cmm.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result set is released once the row has been copied into the fields.
            cmm.Retorno_DataSet.Dispose();
            cmm = null;

            return ret;
        }

        /// <summary>
        /// Only row 0 of table 0 is read; any further rows are ignored. Clearing myMenu makes the
        /// next Menu read rebuild from the freshly loaded menu ID instead of returning a menu
        /// cached for earlier data.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["diret_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["diret_nome"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["diret_descricao"].ToString();
            myDiret_awrmn_id = dsQry.Tables[0].Rows[0]["diret_awrmn_id"].ToString();
            myMenu = null;
        }

        /// <summary>
        /// Runs on the connection passed in rather than on an instance's connection, and its
        /// exceptions reach the caller without passing through Erros.Traduzir_Erro.
        /// </summary>
        public static void Excluir_Diretivas(CALTARIX.ConexaoSqlClient objConexao)
        {
            CALTARIX.Stored_Procedure cmm = new CALTARIX.Stored_Procedure("sp_clsDiretiva_Excluir_Diretivas");
            objConexao.Executar_Stored_Procedure(cmm);
        }

        public void Inserir()
        {
            // Only null is rejected here; an empty ID passes this check and is sent as it is.
            if (myID == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure cmm = new CALTARIX.Stored_Procedure("sp_clsDiretiva_Inserir");

            cmm.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, myID, false);
            cmm.Adicionar_Parametro("@diret_nome", SqlDbType.VarChar, myNome, false);
            // The menu ID is sent when a menu object is held or a menu ID is stored. After
            // Carregar, myMenu stays null until Menu is read, so the stored ID is used.
            if (myMenu != null || !string.IsNullOrEmpty(myDiret_awrmn_id))
            {
                cmm.Adicionar_Parametro("@diret_awrmn_id", SqlDbType.UniqueIdentifier, myMenu != null ? myMenu.ID : Guid.Parse(myDiret_awrmn_id), false);
            }
            else
            {
                cmm.Adicionar_Parametro("@diret_awrmn_id", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }

            cmm.Adicionar_Parametro("@diret_descricao", SqlDbType.VarChar, myDescricao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(cmm);
                // myCarregado is set only after the procedure returns without error.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
