/*
 * Holds one menu entry of a menu schema: its key, a classification that places it in the schema's
 * hierarchy, a target page, an alternative page, image settings, an icon and names per culture.
 * Linked pages and the schema are kept as key strings and turned into objects only on first read,
 * using an open connection or a temporary one. Their setters keep object and key in step. Carregar
 * reads the entry and its descriptions from two result tables, and Carregar_Por_Nome_Pagina finds
 * the key by page first and then calls it. Children are fetched lazily by classification and
 * schema, and each is loaded with its own Carregar on the shared connection.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsMenu : ClasseBase
    {
        /// <summary>
        /// Key sent by every insert, load and favorite call. It is not generated here, so callers
        /// set it before Inserir or Carregar.
        /// </summary>
        private Guid myID;
        /// <summary>
        /// Schema key as text. It is null on a new instance, which keeps Menu_Esquema from querying
        /// until a load or the setter fills it.
        /// </summary>
        private string myAwrmn_menes_id;
        /// <summary>
        /// Definir o ID do menu.
        /// </summary>
        public Guid ID
        {
            get => myID;
            set => myID = value;
        }
        /// <summary>
        /// Retornar as definições de nome e observações para cada idioma disposnível.
        /// </summary>
        public Dictionary<string, clsMenu_Descricao> Descricao
        {
            // Read-only, but Carregar replaces the whole dictionary, so a reference taken earlier
            // keeps the old descriptions.
            get => myDescricao;
        }
        /// <summary>
        /// Definir a classificação do menu. (Regerencia a posição dele em relação hierarquicamente aos outros menus do mesmo esquema.)
        /// </summary>
        public string Classificacao
        {
            // Also serves as the parent filter when Menus fetches children, together with the
            // schema key.
            get => myClassificacao;
            set => myClassificacao = value;
        }
        /// <summary>
        /// Definir para qual página o menu direcionará ao acionar.
        /// </summary>
        public clsPagina Pagina_Alvo
        {
            get
            {
                // Queries only when no page is cached and a page id is known. An empty or null id
                // leaves the result null.
                if (myPagina_Alvo == null && !String.IsNullOrWhiteSpace(myAwrmn_awrpg_id))
                {
                    // An open shared connection is reused. Otherwise the page gets a connection
                    // from the connection string, which is closed after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPagina_Alvo = new clsPagina(mySessao, myConexao);
                        myPagina_Alvo.ID = myAwrmn_awrpg_id;
                        myPagina_Alvo.Carregar();
                    }
                    else
                    {
                        myPagina_Alvo = new clsPagina(mySessao, myConexao.String_Conexao);
                        myPagina_Alvo.ID = myAwrmn_awrpg_id;
                        myPagina_Alvo.Carregar();
                        myPagina_Alvo.Conexao.Fechar();
                    }
                }
                return myPagina_Alvo;
            }
            set
            {
                myPagina_Alvo = value;
                // Keeps the id in step with the object. Assigning null clears the id, so the
                // getter will not reload a page.
                myAwrmn_awrpg_id = myPagina_Alvo?.ID;
            }
        }
        /// <summary>
        /// Definir a página que será aberta em casa de permissão de acesso limitada.
        /// </summary>
        public clsPagina Pagina_Alternativa
        {
            get
            {
                // Same lazy pattern as Pagina_Alvo, driven by the alternative page id.
                if (myPagina_Alternativa == null && !String.IsNullOrWhiteSpace(myAwrmn_alvo_alternativo_awrpg_id))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPagina_Alternativa = new clsPagina(mySessao, myConexao);
                        myPagina_Alternativa.ID = myAwrmn_alvo_alternativo_awrpg_id;
                        myPagina_Alternativa.Carregar();
                    }
                    else
                    {
                        myPagina_Alternativa = new clsPagina(mySessao, myConexao.String_Conexao);
                        myPagina_Alternativa.ID = myAwrmn_alvo_alternativo_awrpg_id;
                        myPagina_Alternativa.Carregar();
                        myPagina_Alternativa.Conexao.Fechar();
                    }
                }
                return myPagina_Alternativa;
            }
            set
            {
                myPagina_Alternativa = value;
                // Assigning null clears the id too.
                myAwrmn_alvo_alternativo_awrpg_id = myPagina_Alternativa?.ID;
            }
        }
        /// <summary>
        /// Definir o indice de imagens dos formulários Windows.
        /// </summary>
        public int Winforms_Imagem_Index
        {
            get => myWinforms_Imagem_Index;
            set => myWinforms_Imagem_Index = value;
        }
        /// <summary>
        /// Definir o nome da classe de estilo(CSS) da imagem(Web).
        /// </summary>
        public string Web_Imagem_CSS_Class
        {
            get => myWeb_Imagem_CSS_Class;
            set => myWeb_Imagem_CSS_Class = value;
        }
        /// <summary>
        /// Retornar os submenus de acordo com a classificação.
        /// </summary>
        public List<clsMenu> Menus
        {
            get
            {
                // The list is filled only while it is empty, so a menu without children queries
                // again on each read. Loaded children are appended to the same list.
                if (myMenus.Count == 0) Carregar_Menu_Filhos();
                return myMenus;
            }
        }
        /// <summary>
        /// Definir o esquema.
        /// </summary>
        public clsMenu_Esquema Menu_Esquema
        {
            get
            {
                // Unlike the page getters, this checks only for null, so once the schema key text
                // is set it must parse as a GUID.
                if (myMenu_Esquema == null && myAwrmn_menes_id != null)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMenu_Esquema = new clsMenu_Esquema(mySessao, myConexao);
                        myMenu_Esquema.ID = Guid.Parse(myAwrmn_menes_id);
                        myMenu_Esquema.Carregar();
                    }
                    else
                    {
                        myMenu_Esquema = new clsMenu_Esquema(mySessao, myConexao.String_Conexao);
                        myMenu_Esquema.ID = Guid.Parse(myAwrmn_menes_id);
                        myMenu_Esquema.Carregar();
                        myMenu_Esquema.Conexao.Fechar();
                    }
                }
                return myMenu_Esquema;
            }
            set
            {
                myMenu_Esquema = value;
                // Stores the schema key as text, or null when the schema is cleared.
                myAwrmn_menes_id = myMenu_Esquema?.ID.ToString();
            }
        }
        /// <summary>
        /// Identificador do icone exibido no menu. Se não informado, usado o icone padrão da página de destino.
        /// </summary>
        public string Icone_ID { get; set; } = string.Empty;

        #region Declarações Locais
        private Dictionary<string, clsMenu_Descricao> myDescricao = new Dictionary<string, clsMenu_Descricao>();
        private string myClassificacao = string.Empty;
        private clsPagina myPagina_Alvo = null;
        private string myAwrmn_awrpg_id = string.Empty;
        private clsPagina myPagina_Alternativa = null;
        private string myAwrmn_alvo_alternativo_awrpg_id = string.Empty;
        private int myWinforms_Imagem_Index = 0;
        private string myWeb_Imagem_CSS_Class = string.Empty;
        private List<clsMenu> myMenus = new List<clsMenu>();
        private clsMenu_Esquema myMenu_Esquema = null;
        #endregion Declarações Locais

        #region Construtor
        public clsMenu(clsSessao objSessao) : base(objSessao) { }
        public clsMenu(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsMenu(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtor

        /// <summary>
        /// Salvar o objeto em banco de dados.
        /// </summary>
        public void Inserir()
        {
            // Reads the cached schema object rather than the key string, so Menu_Esquema must have
            // been assigned or read before inserting. A null schema throws NullReferenceException.
            Stored_Procedure SP = new Stored_Procedure("sp_clsMenu_Inserir");
            SP.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, myID);
            SP.Adicionar_Parametro("@awrmn_menes_id", SqlDbType.UniqueIdentifier, myMenu_Esquema.ID);
            SP.Adicionar_Parametro("@awrmn_classificacao", SqlDbType.VarChar, myClassificacao);
            // Only cached page objects are sent. Carregar resets them, so unless Pagina_Alvo was
            // read or assigned since then, the insert sends NULL here.
            if (myPagina_Alvo != null) SP.Adicionar_Parametro("@awrmn_awrpg_id", SqlDbType.VarChar, myPagina_Alvo.ID);
            else SP.Adicionar_Parametro("@awrmn_awrpg_id", SqlDbType.VarChar, DBNull.Value);
            if (myPagina_Alternativa != null) SP.Adicionar_Parametro("@awrmn_alvo_alternativo_awrpg_id", SqlDbType.VarChar, myPagina_Alternativa.ID);
            else SP.Adicionar_Parametro("@awrmn_alvo_alternativo_awrpg_id", SqlDbType.VarChar, DBNull.Value);
            SP.Adicionar_Parametro("@awrmn_winform_imagem_index", SqlDbType.Int, myWinforms_Imagem_Index);
            // A blank CSS class is sent as NULL, whereas Icone_ID below is sent as it stands,
            // empty string included.
            if (!string.IsNullOrWhiteSpace(myWeb_Imagem_CSS_Class))
                SP.Adicionar_Parametro("@awrmn_web_imagem_css_class", SqlDbType.VarChar, myWeb_Imagem_CSS_Class);
            else
                SP.Adicionar_Parametro("@awrmn_web_imagem_css_class", SqlDbType.VarChar, DBNull.Value);
            SP.Adicionar_Parametro("@awrmn_icon_id", SqlDbType.VarChar, Icone_ID);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
                // Marked as loaded only after the procedure ran without error.
                myCarregado = true;
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        /// <summary>
        /// Carregar o menu.
        /// </summary>
        public bool Carregar()
        {
            // The procedure returns the menu row in the first table and its descriptions in the
            // second.
            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsMenu_Carregar_ID");
            SP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            // With no row, the fields keep their earlier values and the method returns false.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            // The descriptions are rebuilt even when no menu row came back, so an empty second
            // table leaves an empty dictionary.
            myDescricao = new Dictionary<string, clsMenu_Descricao>();
            foreach (DataRow dwAux in SP.Retorno_DataSet.Tables[1].Rows)
            {
                clsMenu_Descricao _Desc = new clsMenu_Descricao();
                _Desc.Nome = dwAux["awrmc_nome"].ToString();
                _Desc.Observacoes = dwAux["awrmc_observacoes"].ToString();
                // Keyed by culture id. Two rows with the same culture make Add throw
                // ArgumentException.
                myDescricao.Add(dwAux["awrmc_cultu_id"].ToString(), _Desc);
            }
            bool _Carregar = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            SP.Retorno_DataSet.Dispose();
            SP = null;
            return _Carregar;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // All fields come from the first row only.
            myID = Guid.Parse(dsQry.Tables[0].Rows[0]["awrmn_id"].ToString());
            myAwrmn_menes_id = dsQry.Tables[0].Rows[0]["awrmn_menes_id"].ToString();
            // Each cached related object is cleared next to its new key, so the lazy getters
            // reload for the ids just read.
            myMenu_Esquema = null;
            myClassificacao = dsQry.Tables[0].Rows[0]["awrmn_classificacao"].ToString();
            myAwrmn_awrpg_id = dsQry.Tables[0].Rows[0]["awrmn_awrpg_id"].ToString();
            myPagina_Alvo = null;
            myAwrmn_alvo_alternativo_awrpg_id = dsQry.Tables[0].Rows[0]["awrmn_alvo_alternativo_awrpg_id"].ToString();
            myPagina_Alternativa = null;
            // Read through Convert.ToInt16, so the value must fit a short: 12 becomes 12, while
            // 40000 throws OverflowException.
            myWinforms_Imagem_Index = Convert.ToInt16(dsQry.Tables[0].Rows[0]["awrmn_winform_imagem_index"]);
            myWeb_Imagem_CSS_Class = dsQry.Tables[0].Rows[0]["awrmn_web_imagem_css_class"].ToString();
            Icone_ID = dsQry.Tables[0].Rows[0]["awrmn_icon_id"].ToString();
        }

        /// <summary>
        /// Carrega os menus filhos do menu atual.
        /// </summary>
        private void Carregar_Menu_Filhos()
        {
            // Children are requested with this menu's classification as parent and with its schema
            // key. The schema key must already be set, since Guid.Parse throws on null.
            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsMenu_Carregar_Menu_Filhos");
            SP.Adicionar_Parametro("@Classificacao_Pai", SqlDbType.VarChar, myClassificacao);
            SP.Adicionar_Parametro("@awrmn_menes_id", SqlDbType.UniqueIdentifier, Guid.Parse(myAwrmn_menes_id));
            // Not wrapped in a try, so database errors reach the caller without
            // Erros.Traduzir_Erro.
            myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            foreach (DataRow drwAux in SP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each child gets no session, shares this connection and runs its own Carregar, so
                // N children cost N+1 queries. Grandchildren load only when a child's Menus is
                // read.
                clsMenu clsMenu_Aux = new clsMenu(null, myConexao);
                clsMenu_Aux.ID = Guid.Parse(drwAux["awrmn_id"].ToString());
                clsMenu_Aux.Carregar();
                myMenus.Add(clsMenu_Aux);
            }
        }
        /// <summary>
        /// Carregar o objeto menu especificando o nome da página a qual ele está associada.
        /// </summary>
        /// <param name="sNome_Pagina">Nome da página associada a página.</param>
        public bool Carregar_Por_Nome_Pagina(string sNome_Pagina, string sNamespace)
        {
            Stored_Procedure SP = new Stored_Procedure("sp_clsMenu_Carregar_Por_Nome_Pagina");
            SP.Adicionar_Parametro("@awrpg_pagina", SqlDbType.VarChar, sNome_Pagina);
            SP.Adicionar_Parametro("@awrpg_namespace", SqlDbType.VarChar, sNamespace);
            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
            // Only the first match is used. Its key replaces myID and the full load runs, while no
            // match returns false and leaves the fields alone.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myID = Guid.Parse(SP.Retorno_DataSet.Tables[0].Rows[0]["awrmn_id"].ToString());
                return Carregar();
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Inserir a descrição do menu em determinada cultura.
        /// </summary>
        /// <param name="objMenu_Descricao">Objeto com os dados da descrição.</param>
        /// <param name="objCultura">Objeto com os dados da cultura.</param>
        public void Inserir_Descricao(clsMenu_Descricao objMenu_Descricao, clsCultura objCultura)
        {
            // Writes one description row for this menu key. The in-memory Descricao dictionary is
            // not updated until the next Carregar.
            Stored_Procedure SP = new Stored_Procedure("sp_clsMenu_Inserir_Descricao");
            SP.Adicionar_Parametro("@awrmc_awrmn_id", SqlDbType.UniqueIdentifier, myID);
            SP.Adicionar_Parametro("@awrmc_cultu_id", SqlDbType.VarChar, objCultura.ID);
            SP.Adicionar_Parametro("@awrmc_nome", SqlDbType.VarChar, objMenu_Descricao.Nome);
            SP.Adicionar_Parametro("@awrmc_observacoes", SqlDbType.VarChar, objMenu_Descricao.Observacoes);
            myConexao.Executar_Stored_Procedure(SP);
        }

        /// <summary>
        /// Adiciona o menu como favorito para o usuário.
        /// </summary>
        /// <param name="objUsuario">Objeto do Usuario para gravar o menu como favorito.</param>
        public void Adicionar_Favorito(clsUsuario objUsuario)
        {
            Stored_Procedure SP = new Stored_Procedure("sp_clsMenu_Adicionar_Favorito");
            // The user id goes as fixed-length text and the menu key as a GUID. The same pair
            // identifies the favorite in the remove and check calls.
            SP.Adicionar_Parametro("@mnfav_cuse_fkey", SqlDbType.Char, objUsuario.ID);
            SP.Adicionar_Parametro("@mnfav_awrmn_id", SqlDbType.UniqueIdentifier, myID);
            myConexao.Executar_Stored_Procedure(SP);
        }

        /// <summary>
        /// Remove o menu como favorito para o usuário.
        /// </summary>
        /// <param name="objUsuario">Objeto do Usuario para remover o menu como favorito.</param>
        public void Remover_Favorito(clsUsuario objUsuario)
        {
            Stored_Procedure SP = new Stored_Procedure("sp_clsMenu_Remover_Favorito");
            SP.Adicionar_Parametro("@mnfav_cuse_fkey", SqlDbType.Char, objUsuario.ID);
            SP.Adicionar_Parametro("@mnfav_awrmn_id", SqlDbType.UniqueIdentifier, myID);
            myConexao.Executar_Stored_Procedure(SP);
        }

        /// <summary>
        /// Verifica se o menu é favorito do usuário.
        /// </summary>
        /// <param name="objUsuario">Objeto do Usuario para verificar o menu como favorito.</param>
        public bool Eh_Favorito(clsUsuario objUsuario)
        {
            Stored_Procedure SP = new Stored_Procedure("sp_clsMenu_Eh_Favorito");
            SP.Adicionar_Parametro("@mnfav_cuse_fkey", SqlDbType.Char, objUsuario.ID);
            SP.Adicionar_Parametro("@mnfav_awrmn_id", SqlDbType.UniqueIdentifier, myID);
            // The answer comes back as a bit output value, converted to bool after the call.
            SP.Adicionar_Parametro_Retorno("@Favorito", SqlDbType.Bit);
            myConexao.Executar_Stored_Procedure(SP);
            return Convert.ToBoolean(SP.Retorno_Valor);
        }
    }
}
