using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// Esquema dos Menus
/// </summary>
namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe de acesso da tabela de Esquema dos Menus.
    /// </summary>
    public class clsMenu_Esquema : ClasseBase
    {
        /// <summary>
        /// ID do esquema.
        /// </summary>
        private Guid myID;

        #region Propriedades públicas
        /// <summary>
        /// Definir o id do menu.
        /// </summary>
        public Guid ID
        {
            get => myID;
            set => myID = value;
        }
        /// <summary>
        /// Nome do Esquema.
        /// </summary>
        public string Nome
        {
            get => myNome;
            set => myNome = value;
        }
        /// <summary>
        /// Esquema usado pelo sistema Winforms.
        /// </summary>
        public bool Winforms
        {
            get => myWinforms;
            set => myWinforms = value;
        }
        /// <summary>
        /// Icone do esquema.
        /// </summary>
        public string Icone_ID
        {
            get => myIcone_ID;
            set => myIcone_ID = value;
        }
        /// <summary>
        /// Identificador vinculado.
        /// </summary>
        public string Menes_mnmod_id { get; set; }
        /// <summary>
        /// Menus associados ao esquema
        /// </summary>
        public List<clsMenu> Menus
        {
            get
            {
                // An empty list counts as not loaded, so a schema without menus re-queries on
                // every access.
                if (myMenus.Count == 0) Carregar_Menus();
                return myMenus;
            }
        }
        #endregion Propriedades públicas

        #region Declarações Locais
        private string myNome = string.Empty;
        private string myIcone_ID = string.Empty;
        private bool myWinforms = false;
        private List<clsMenu> myMenus = new List<clsMenu>();
        #endregion Declarações Locais

        #region Construtor
        public clsMenu_Esquema(clsSessao objSessao) : base(objSessao) { }
        public clsMenu_Esquema(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsMenu_Esquema(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtor

        /// <summary>
        /// Salvar o objeto em banco de dados.
        /// </summary>
        public void Inserir()
        {
            Stored_Procedure SP = new Stored_Procedure("sp_clsMenu_Esquema_Inserir");
            SP.Adicionar_Parametro("@menes_id", SqlDbType.UniqueIdentifier, myID);
            SP.Adicionar_Parametro("@menes_nome", SqlDbType.VarChar, myNome);
            SP.Adicionar_Parametro("@menes_winforms", SqlDbType.Bit, myWinforms);
            SP.Adicionar_Parametro("@menes_icon_id", SqlDbType.VarChar, myIcone_ID);
            // An empty or null link ID is sent as NULL; any other value must be a GUID string or
            // Guid.Parse throws.
            SP.Adicionar_Parametro("@menes_mnmod_id", SqlDbType.UniqueIdentifier, string.IsNullOrEmpty(Menes_mnmod_id) ? DBNull.Value : (object)Guid.Parse(Menes_mnmod_id));
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
                myCarregado = true;
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        /// <summary>
        /// Carregar o esquema de acordo com o ID definido na instância.
        /// </summary>
        public bool Carregar()
        {
            Stored_Procedure SP = new Stored_Procedure("sp_clsMenu_Esquema_Carregar_ID");
            SP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }
            // Returns false when the ID matches no schema; the fields then keep their earlier
            // values.
            bool _Carregar = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            SP.Retorno_DataSet.Dispose();
            SP = null;
            return _Carregar;
        }
        /// <summary>
        /// Carrega os campos do objeto a partir de um DataSet.
        /// </summary>
        /// <param name="dsQry">Informações para serem carregadas no objeto.</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = Guid.Parse(dsQry.Tables[0].Rows[0]["menes_id"].ToString());
            myNome = dsQry.Tables[0].Rows[0]["menes_nome"].ToString().Trim();
            // A direct cast, so a NULL menes_winforms throws an InvalidCastException.
            myWinforms = (bool)dsQry.Tables[0].Rows[0]["menes_winforms"];
            myIcone_ID = dsQry.Tables[0].Rows[0]["menes_icon_id"].ToString().Trim();
            // A NULL link column becomes an empty string, which Inserir sends back as NULL.
            Menes_mnmod_id = dsQry.Tables[0].Rows[0]["menes_mnmod_id"].ToString().Trim();
        }

        /// <summary>
        /// Carrega os menus de primeiro nível do esquema.
        /// </summary>
        private void Carregar_Menus()
        {
            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsMenu_Carregar_Menu_Filhos");
            // An empty parent classification selects the first-level menus of this schema.
            SP.Adicionar_Parametro("@Classificacao_Pai", SqlDbType.VarChar, string.Empty);
            SP.Adicionar_Parametro("@awrmn_menes_id", SqlDbType.UniqueIdentifier, myID);
            myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            foreach (DataRow drwAux in SP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each menu shares this connection without a session, and Carregar on each loads
                // its descriptions too.
                clsMenu clsMenu_Aux = new clsMenu(null, myConexao);
                clsMenu_Aux.ID = Guid.Parse(drwAux["awrmn_id"].ToString());
                clsMenu_Aux.Carregar();
                myMenus.Add(clsMenu_Aux);
            }
        }

        /// <summary>
        /// Resetar o esquema citado para o estado implementado.
        /// </summary>
        public void Resetar()
        {
            // The procedure alone decides what the schema is reset to; the cached menu list is not
            // cleared, so Menus may show the state before the reset.
            Stored_Procedure SP = new Stored_Procedure("sp_clsMenu_Esquema_Resetar");
            SP.Adicionar_Parametro("@menes_id", SqlDbType.UniqueIdentifier, myID);
            myConexao.Executar_Stored_Procedure(SP);
        }

        /// <summary>
        /// Pegar os menus + informações do usuário e cultura especificada.
        /// </summary>
        /// <param name="objConexao">Objeto de conexão.</param>
        /// <param name="sID_Esquema">Esquema a ser buscado.</param>
        /// <param name="sCultura">Cultura a ser pesquisada.</param>
        /// <param name="sID_Usuario">Id do usuário conectado.</param>
        /// <returns>Retorna o resultado da busca.</returns>
        public static DataSet Pegar_Menus_Completo(ConexaoSqlClient objConexao, string sID_Esquema, string sCultura, string sID_Usuario)
        {
            // A static helper that needs no instance; sID_Esquema must be a GUID string. The
            // DataSet is returned undisposed and belongs to the caller.
            Stored_Procedure SP = new Stored_Procedure("sp_clsMenu_Esquema_Pegar_Menus_Completo");
            SP.Adicionar_Parametro("@awrmn_menes_id", SqlDbType.UniqueIdentifier, Guid.Parse(sID_Esquema));
            SP.Adicionar_Parametro("@cultura", SqlDbType.VarChar, sCultura);
            SP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, sID_Usuario);
            objConexao.Carregar_Stored_Procedure(SP);
            return SP.Retorno_DataSet;
        }
    }
}
