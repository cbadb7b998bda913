using System;
using System.Data;
using System.Data.SqlClient;
using EVRANO;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Menus;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe para manipular a tabela de diretivas
    /// </summary>
    public class clsDiretiva : ClasseBase
    {
        /// <summary>
        /// Retorna ou define o menu
        /// </summary>
        public clsMenu Menu
        {
            get
            {
                // A DBNull diret_awrmn_id loads as an empty string, so Menu stays null without a
                // query.
                if (myMenu == null && myDiret_awrmn_id != string.Empty)
                {
                    // An open connection is reused so the load runs on the caller's connection,
                    // transaction included. Otherwise a new connection is made from the connection
                    // string and closed after the load.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMenu = new clsMenu(mySessao, myConexao);

                        // Guid.Parse throws FormatException if the stored id is not a GUID.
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

                // The menu is loaded once and cached until _Carregar_Campos clears it.
                return myMenu;
            }
            set
            {
                myMenu = value;

                // Keeps the stored menu id in step with the menu object.
                myDiret_awrmn_id = myMenu?.ID.ToString() ?? string.Empty;
            }
        }

        /// <summary>
        /// Retorna ou define o ID da diretiva
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Retorna ou define o nome da diretiva
        /// </summary>
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        /// <summary>
        /// Retorna ou define a descrição da diretiva
        /// </summary>
        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        private string myID = string.Empty;
        private string myNome = string.Empty;
        private string myDescricao = string.Empty;
        private string myDiret_awrmn_id = string.Empty;
        private clsMenu myMenu = null;

        /// <summary>
        /// Criar o Objeto
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        public clsDiretiva(clsSessao objSessao)
            : base(objSessao)
        {
        }

        /// <summary>
        /// Criar o Objeto
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        /// <param name="sString_Conexao">String de conexão do objeto</param>
        public clsDiretiva(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Criar o Objeto
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        /// <param name="objConexao">Objeto de conexão</param>
        public clsDiretiva(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Carregar uma diretiva
        /// </summary>
        /// <returns>Retorna se foi carregado</returns>
        public bool Carregar()
        {
            //Validar o ID
            if (string.IsNullOrWhiteSpace(myID))
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));

            //Pegar os dados
            Stored_Procedure spQry = new Stored_Procedure("sp_clsDiretiva_Carregar_ID");
            // The key is sent as VarChar.
            spQry.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spQry, ConexaoSqlClient.eTipo_Retorno_SP.Dados);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            //Se encontrou pega os dados
            if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(spQry.Retorno_DataSet);

            //Retornar se encontrou
            bool Retorno = spQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spQry.Retorno_DataSet.Dispose();
            spQry = null;

            return Retorno;
        }

        /// <summary>
        /// Carregar os dados da diretiva e colocar nas variáveis
        /// </summary>
        /// <param name="dsQry">Dados da diretiva</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            //Carregar o ID
            myID = dsQry.Tables[0].Rows[0]["diret_id"].ToString();

            //Carregar o nome
            myNome = dsQry.Tables[0].Rows[0]["diret_nome"].ToString();

            //Carregar a descrição
            myDescricao = dsQry.Tables[0].Rows[0]["diret_descricao"].ToString();

            //Carregar o menu
            myDiret_awrmn_id = dsQry.Tables[0].Rows[0]["diret_awrmn_id"].ToString();
            // Clearing the cache makes the next Menu read load the menu for the new id.
            myMenu = null;
        }

        /// <summary>
        /// Excluir as diretivas
        /// </summary>
        public static void Excluir_Diretivas(ConexaoSqlClient objConexao)
        {
            // Runs with no parameters on the caller's connection. Errors are not translated.
            Stored_Procedure spQry = new Stored_Procedure("sp_clsDiretiva_Excluir_Diretivas");
            objConexao.Executar_Stored_Procedure(spQry);
        }

        /// <summary>
        /// Inserir uma diretiva
        /// </summary>
        public void Inserir()
        {
            //Validar o ID
            if (myID == null)
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));

            //Inserir a diretiva
            Stored_Procedure spQry = new Stored_Procedure("sp_clsDiretiva_Inserir");
            // Only a null ID was rejected above, so an empty string reaches the procedure.
            // Carregar, by contrast, rejects blank IDs.
            spQry.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, myID, false);
            spQry.Adicionar_Parametro("@diret_nome", SqlDbType.VarChar, myNome, false);
            // The cached menu object is used when held, otherwise the stored menu id, so a loaded
            // diretiva whose Menu was never read keeps its menu.
            if (myMenu != null || !string.IsNullOrEmpty(myDiret_awrmn_id))
                spQry.Adicionar_Parametro("@diret_awrmn_id", SqlDbType.UniqueIdentifier, myMenu != null ? myMenu.ID : Guid.Parse(myDiret_awrmn_id), false);
            else
                spQry.Adicionar_Parametro("@diret_awrmn_id", SqlDbType.UniqueIdentifier, System.DBNull.Value, false);
            spQry.Adicionar_Parametro("@diret_descricao", SqlDbType.VarChar, myDescricao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spQry);
                // Carregado is set only after the procedure succeeds.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }
    }
}
