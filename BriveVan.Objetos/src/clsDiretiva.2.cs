/*
 * Represents one access directive, with ID, name and description, linked to a clsMenu through a
 * stored menu key, and loads or inserts it through stored procedures. Carregar copies the row into
 * fields, keeps only the menu key and clears any cached menu. The Menu getter then loads the menu
 * on first read: it reuses this connection when it is open, and otherwise gives the menu the
 * connection string and closes the menu's connection after loading. Setting Menu replaces the
 * cached object and its key together, and Inserir sends whichever one is present.
 * Excluir_Diretivas is static and runs its procedure, without parameters, on the connection it is
 * given.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa uma diretiva de bloqueio de acesso.
    /// </summary>
    public class clsDiretiva : ClasseBase
    {

        #region "Propriedades"

        public clsMenu Menu
        {
            get
            {
                // Loads only when nothing is cached and a key is stored. With an empty key the
                // getter returns null.
                if (myMenu == null && !string.IsNullOrEmpty(myDiret_awrmn_id))
                {
                    // An open connection is shared with the menu. Otherwise the menu gets its own
                    // connection from the string, which is closed right after Carregar so none is
                    // left open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMenu = new clsMenu(mySessao, myConexao);
                        // Guid.Parse throws FormatException if the stored key is not a GUID.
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

                // Keeps the key in step with the object. Assigning null sets the key to null,
                // which the getter and Inserir treat as no menu.
                myDiret_awrmn_id = myMenu?.ID.ToString();
            }
        }

        public string ID { get => myID; set => myID = value; }

        public string Nome { get => myNome; set => myNome = value; }

        public string Descricao { get => myDescricao; set => myDescricao = value; }

        #endregion "Propriedades"

        // Private members
        private string myID = string.Empty;
        private string myNome = string.Empty;
        private string myDescricao = string.Empty;

        /// <summary>
        /// The menu key as text. It is empty when no menu is linked, and is filled either from
        /// diret_awrmn_id on load or from an assigned menu.
        /// </summary>
        private string myDiret_awrmn_id = string.Empty;
        /// <summary>
        /// The cached menu. It stays null until Menu is first read or assigned.
        /// </summary>
        private clsMenu myMenu = null;

        /// <summary>
        /// Instancia um novo objeto clsDiretiva no servidor.
        /// </summary>
        public clsDiretiva(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Instanica um novo objeto clsDiretiva no servidor.
        /// </summary>
        /// <param name="sString_Conexao"></param>
        public clsDiretiva(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Instanica um novo objeto clsDiretiva no servidor.
        /// </summary>
        /// <param name="objConexao"></param>
        public clsDiretiva(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Carrega clsDiretiva do banco de dados.
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            // Blank or whitespace IDs are rejected before any call is made.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsDiretiva_Carregar_ID");
            oSP.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }

            bool bRetorno = (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return bRetorno;
        }
        /// <summary>
        /// Carrega os campos da diretiva a partir do DataSet.
        /// </summary>
        /// <param name="dsQry"></param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["diret_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["diret_nome"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["diret_descricao"].ToString();
            // A DBNull column becomes an empty string through ToString, which Menu and Inserir
            // read as no menu.
            myDiret_awrmn_id = dsQry.Tables[0].Rows[0]["diret_awrmn_id"].ToString();
            // Clearing the cache makes the next read of Menu load the menu matching this row's
            // key, not one left from an earlier state.
            myMenu = null;
        }

        /// <summary>
        /// Exclui todas as diretivas do banco de dados.
        /// </summary>
        /// <param name="objConexao"></param>
        public static void Excluir_Diretivas(ConexaoSqlClient objConexao)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsDiretiva_Excluir_Diretivas");

            // No parameters are sent, and errors propagate without translation.
            objConexao.Executar_Stored_Procedure(oSP);
        }

        public void Inserir()
        {
            // Only null is rejected here; an empty ID still reaches the procedure.
            if (myID == null)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsDiretiva_Inserir");
            oSP.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, myID, false);
            oSP.Adicionar_Parametro("@diret_nome", SqlDbType.VarChar, myNome, false);
            // The menu is sent if the object is already loaded or was assigned, or by its stored
            // ID when only that is known.
            if (myMenu != null || !string.IsNullOrEmpty(myDiret_awrmn_id)) oSP.Adicionar_Parametro("@diret_awrmn_id", SqlDbType.UniqueIdentifier, myMenu != null ? myMenu.ID : Guid.Parse(myDiret_awrmn_id), false); else oSP.Adicionar_Parametro("@diret_awrmn_id", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            oSP.Adicionar_Parametro("@diret_descricao", SqlDbType.VarChar, myDescricao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
                // myCarregado is set only after the procedure succeeds.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }

    }
}
