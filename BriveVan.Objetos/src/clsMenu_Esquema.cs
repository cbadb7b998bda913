/*
 * Represents a menu schema, the container that menu entries point to through their schema id, and
 * reads or writes it with stored procedures on the inherited connection. Carregar fills the fields
 * by ID, Inserir writes them, and Resetar runs a reset procedure for the schema. Menus loads the
 * top-level entries by calling the same child-entry procedure clsMenu uses, with an empty parent
 * classification. The static Pegar_Menus_Completo returns a full menu data set for a schema,
 * culture and user, on a connection the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsMenu_Esquema : ClasseBase
    {
        private Guid myID;
        public Guid ID
        {
            get => myID;
            set => myID = value;
        }

        private string myNome = string.Empty;
        public string Nome
        {
            get => myNome;
            set => myNome = value;
        }

        private bool myWinforms;
        public bool Winforms
        {
            get => myWinforms;
            set => myWinforms = value;
        }

        private string myIcone_ID = string.Empty;
        public string Icone_ID
        {
            get => myIcone_ID;
            set => myIcone_ID = value;
        }

        /// <summary>
        /// Optional id kept as text; when it is null or empty, Inserir sends DBNull.
        /// </summary>
        public string Menes_mnmod_id { get; set; }

        private List<clsMenu> myMenus = new List<clsMenu>();
        public List<clsMenu> Menus
        {
            get
            {
                // Entries are fetched only while the list is empty, so a schema without entries
                // queries again on each access.
                if (myMenus.Count == 0)
                    Carregar_Menus();

                return myMenus;
            }
        }

        #region Construtor        
        public clsMenu_Esquema(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsMenu_Esquema(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsMenu_Esquema(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos Públicos

        private void Salvar()
        {
        }

        public void Inserir()
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsMenu_Esquema_Inserir");

            objSP.Adicionar_Parametro("@menes_id", SqlDbType.UniqueIdentifier, myID, false);
            objSP.Adicionar_Parametro("@menes_nome", SqlDbType.VarChar, myNome, false);
            objSP.Adicionar_Parametro("@menes_winforms", SqlDbType.Bit, myWinforms, false);
            objSP.Adicionar_Parametro("@menes_icon_id", SqlDbType.VarChar, myIcone_ID, false);
            // A non-empty value must parse as a GUID. A null column loaded by _Carregar_Campos
            // becomes an empty string, which maps back to DBNull here.
            objSP.Adicionar_Parametro("@menes_mnmod_id", SqlDbType.UniqueIdentifier, string.IsNullOrEmpty(Menes_mnmod_id) ? DBNull.Value : (object)Guid.Parse(Menes_mnmod_id), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        public bool Carregar()
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsMenu_Esquema_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            bool lExiste = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return lExiste;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = Guid.Parse(dsQry.Tables[0].Rows[0]["menes_id"].ToString());
            myNome = dsQry.Tables[0].Rows[0]["menes_nome"].ToString().Trim();
            // The column is cast directly, so it must hold a non-null bit value; the text fields
            // are trimmed before they are stored.
            myWinforms = (bool)dsQry.Tables[0].Rows[0]["menes_winforms"];
            myIcone_ID = dsQry.Tables[0].Rows[0]["menes_icon_id"].ToString().Trim();
            Menes_mnmod_id = dsQry.Tables[0].Rows[0]["menes_mnmod_id"].ToString().Trim();
        }

        private void Carregar_Menus()
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsMenu_Carregar_Menu_Filhos");

            // An empty parent classification selects the schema's top-level entries; each one is
            // then loaded with its own Carregar on this schema's connection.
            objSP.Adicionar_Parametro("@Classificacao_Pai", SqlDbType.VarChar, string.Empty, false);
            objSP.Adicionar_Parametro("@awrmn_menes_id", SqlDbType.UniqueIdentifier, myID, false);
            myConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsMenu objMenu = new clsMenu(null, myConexao);
                objMenu.ID = Guid.Parse(dr["awrmn_id"].ToString());
                objMenu.Carregar();

                myMenus.Add(objMenu);
            }
        }

        public void Resetar()
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsMenu_Esquema_Resetar");
            objSP.Adicionar_Parametro("@menes_id", SqlDbType.UniqueIdentifier, myID, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Needs no loaded instance. The schema id must be a GUID string, and the returned DataSet
        /// is not disposed here, so the caller owns it.
        /// </summary>
        public static DataSet Pegar_Menus_Completo(CALTARIX.ConexaoSqlClient objConexao, string sID_Esquema, string sCultura, string sID_Usuario)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsMenu_Esquema_Pegar_Menus_Completo");

            objSP.Adicionar_Parametro("@awrmn_menes_id", SqlDbType.UniqueIdentifier, Guid.Parse(sID_Esquema), false);
            objSP.Adicionar_Parametro("@cultura", SqlDbType.VarChar, sCultura, false);
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, sID_Usuario, false);

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }
        #endregion
    }
}
