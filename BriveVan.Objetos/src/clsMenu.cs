/*
 * Represents one menu entry of a menu schema, with its target and alternative pages,
 * classification, image settings and per-culture descriptions, and reads and writes it through
 * stored procedures on the inherited connection. Carregar fetches the entry and its descriptions
 * by ID. _Carregar_Campos stores the schema and page ids and drops any cached objects, so the
 * Menu_Esquema, Pagina_Alvo and Pagina_Alternativa getters load those objects lazily on first
 * access. Menus builds child entries by asking for entries whose parent classification is this
 * one's, and loads each child with its own Carregar. Inserir, Inserir_Descricao and the favorite
 * methods write rows keyed by ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsMenu : ClasseBase
    {
        private Guid myID;
        private clsPagina myPagina_Alvo;
        private clsPagina myPagina_Alternativa;
        private clsMenu_Esquema myMenu_Esquema;
        public clsMenu_Esquema Menu_Esquema
        {
            get
            {
                // The schema id is null until _Carregar_Campos or the setter assigns it, so an
                // entry with no schema returns null rather than querying. An open connection is
                // reused; otherwise a fresh object opens its own connection from the connection
                // string, loads, and closes it.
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
            // Assigning keeps the stored id in step with the object; assigning null also clears
            // the id, so the getter will not reload.
            set { myMenu_Esquema = value; myAwrmn_menes_id = myMenu_Esquema?.ID.ToString(); }
        }
        public List<clsMenu> Menus
        {
            get
            {
                // Children are fetched only while the list is empty, so an entry with no children
                // queries again on every access. Once filled, the list is not refreshed by
                // Carregar.
                if (myMenus.Count == 0)
                    Carregar_Menu_Filhos();

                return myMenus;
            }
        }

        public clsPagina Pagina_Alternativa
        {
            get
            {
                // Same lazy load as Pagina_Alvo, driven by the alternative page id; a blank id
                // means there is no alternative page.
                if (myPagina_Alternativa == null && !string.IsNullOrWhiteSpace(myAwrmn_alvo_alternativo_awrpg_id))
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
                myAwrmn_alvo_alternativo_awrpg_id = myPagina_Alternativa?.ID;
            }
        }

        public clsPagina Pagina_Alvo
        {
            get
            {
                // Loads the target page only when none is cached and a page id is stored;
                // _Carregar_Campos clears the cache, so a reload picks up a changed id.
                if (myPagina_Alvo == null && !string.IsNullOrWhiteSpace(myAwrmn_awrpg_id))
                {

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
            // The setter records the page's ID, or null for no page, so the getter and the stored
            // key agree.
            set { myPagina_Alvo = value; myAwrmn_awrpg_id = myPagina_Alvo?.ID; }
        }

        public Guid ID
        {
            get => myID;
            set => myID = value;
        }

        private Dictionary<string, clsMenu_Descricao> myDescricao = new Dictionary<string, clsMenu_Descricao>();
        /// <summary>
        /// The property only exposes the dictionary, but Carregar replaces it with a new one, so a
        /// reference taken before a reload keeps the old descriptions.
        /// </summary>
        public Dictionary<string, clsMenu_Descricao> Descricao => myDescricao;

        private string myClassificacao = string.Empty;
        public string Classificacao
        {
            get => myClassificacao;
            set => myClassificacao = value;
        }

        /// <summary>
        /// Page ids as stored in the row; a null column arrives as an empty string, which the page
        /// getters treat as no page.
        /// </summary>
        private string myAwrmn_awrpg_id = string.Empty;
        private string myAwrmn_alvo_alternativo_awrpg_id = string.Empty;

        private string myWeb_Imagem_CSS_Class = string.Empty;
        public string Web_Imagem_CSS_Class
        {
            get => myWeb_Imagem_CSS_Class;
            set => myWeb_Imagem_CSS_Class = value;
        }

        private int myWinforms_Imagem_Index;
        public int Winforms_Imagem_Index
        {
            get => myWinforms_Imagem_Index;
            set => myWinforms_Imagem_Index = value;
        }

        /// <summary>
        /// Schema id as text. Unlike the page ids, which start empty, it stays null until loaded or
        /// set.
        /// </summary>
        private string myAwrmn_menes_id;
        private List<clsMenu> myMenus = new List<clsMenu>();

        private string myIcone_ID = string.Empty;
        public string Icone_ID
        {
            get => myIcone_ID;
            set => myIcone_ID = value;
        }

        #region Construtor        
        public clsMenu(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsMenu(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsMenu(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos Públicos

        public void Inserir()
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsMenu_Inserir");

            objSP.Adicionar_Parametro("@awrmn_id", SqlDbType.UniqueIdentifier, myID, false);
            // Uses the cached schema object rather than the stored id, so Menu_Esquema must be set
            // or already fetched before Inserir; a null schema throws here.
            objSP.Adicionar_Parametro("@awrmn_menes_id", SqlDbType.UniqueIdentifier, myMenu_Esquema.ID, false);
            objSP.Adicionar_Parametro("@awrmn_classificacao", SqlDbType.VarChar, myClassificacao, false);

            // Pages are also read from the cached objects. An entry loaded by Carregar sends
            // DBNull for its pages unless the page properties were set or read first, since
            // _Carregar_Campos clears them.
            if (myPagina_Alvo != null)
                objSP.Adicionar_Parametro("@awrmn_awrpg_id", SqlDbType.VarChar, myPagina_Alvo.ID, false);
            else
                objSP.Adicionar_Parametro("@awrmn_awrpg_id", SqlDbType.VarChar, DBNull.Value, false);

            if (myPagina_Alternativa != null)
                objSP.Adicionar_Parametro("@awrmn_alvo_alternativo_awrpg_id", SqlDbType.VarChar, myPagina_Alternativa.ID, false);
            else
                objSP.Adicionar_Parametro("@awrmn_alvo_alternativo_awrpg_id", SqlDbType.VarChar, DBNull.Value, false);

            objSP.Adicionar_Parametro("@awrmn_winform_imagem_index", SqlDbType.Int, myWinforms_Imagem_Index, false);

            // A blank CSS class is sent as DBNull, while an empty icon id is sent as an empty
            // string.
            if (!string.IsNullOrWhiteSpace(myWeb_Imagem_CSS_Class))
                objSP.Adicionar_Parametro("@awrmn_web_imagem_css_class", SqlDbType.VarChar, myWeb_Imagem_CSS_Class, false);
            else
                objSP.Adicionar_Parametro("@awrmn_web_imagem_css_class", SqlDbType.VarChar, DBNull.Value, false);

            objSP.Adicionar_Parametro("@awrmn_icon_id", SqlDbType.VarChar, myIcone_ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // The entry is marked loaded only after the procedure succeeds; any failure goes
                // through Erros.Traduzir_Erro.
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        public bool Carregar()
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsMenu_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // The first table holds the entry itself and the second its descriptions, one row per
            // culture.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            // Descriptions are rebuilt even when no entry row came back, keyed by culture id; a
            // repeated culture id makes Dictionary.Add throw.
            myDescricao = new Dictionary<string, clsMenu_Descricao>();
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[1].Rows)
            {
                clsMenu_Descricao objDescricao = new clsMenu_Descricao();
                objDescricao.Nome = dr["awrmc_nome"].ToString();
                objDescricao.Observacoes = dr["awrmc_observacoes"].ToString();

                myDescricao.Add(dr["awrmc_cultu_id"].ToString(), objDescricao);
            }

            // The result says only whether the entry row exists, not whether any description did.
            bool lExiste = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return lExiste;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = Guid.Parse(dsQry.Tables[0].Rows[0]["awrmn_id"].ToString());
            myAwrmn_menes_id = dsQry.Tables[0].Rows[0]["awrmn_menes_id"].ToString();
            // Each cached object is dropped next to the id it depends on, so the lazy getters load
            // the objects that match the new row.
            myMenu_Esquema = null;
            myClassificacao = dsQry.Tables[0].Rows[0]["awrmn_classificacao"].ToString();
            myAwrmn_awrpg_id = dsQry.Tables[0].Rows[0]["awrmn_awrpg_id"].ToString();
            myPagina_Alvo = null;
            myAwrmn_alvo_alternativo_awrpg_id = dsQry.Tables[0].Rows[0]["awrmn_alvo_alternativo_awrpg_id"].ToString();
            myPagina_Alternativa = null;
            // The value is read through Int16, so a stored index outside -32768..32767 throws
            // OverflowException even though the field is an int.
            myWinforms_Imagem_Index = Convert.ToInt16(dsQry.Tables[0].Rows[0]["awrmn_winform_imagem_index"]);
            myWeb_Imagem_CSS_Class = dsQry.Tables[0].Rows[0]["awrmn_web_imagem_css_class"].ToString();
            myIcone_ID = dsQry.Tables[0].Rows[0]["awrmn_icon_id"].ToString();
        }

        private void Carregar_Menu_Filhos()
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsMenu_Carregar_Menu_Filhos");

            // Children are the entries of the same schema whose parent classification equals this
            // entry's classification.
            objSP.Adicionar_Parametro("@Classificacao_Pai", SqlDbType.VarChar, myClassificacao, false);
            objSP.Adicionar_Parametro("@awrmn_menes_id", SqlDbType.UniqueIdentifier, Guid.Parse(myAwrmn_menes_id), false);
            myConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each child is built with no session, shares this entry's connection and runs its
                // own Carregar, so loading N children costs one query for the list plus N more.
                clsMenu objMenu = new clsMenu(null, myConexao);
                objMenu.ID = Guid.Parse(dr["awrmn_id"].ToString());
                objMenu.Carregar();

                myMenus.Add(objMenu);
            }
        }

        /// <summary>
        /// Finds the entry linked to a page by page name and namespace. Only the first matching row
        /// is used; its id is loaded through Carregar, whose result is returned. With no match the
        /// method returns false and leaves the object unchanged.
        /// </summary>
        public bool Carregar_Por_Nome_Pagina(string sNome_Pagina, string sNamespace)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsMenu_Carregar_Por_Nome_Pagina");
            objSP.Adicionar_Parametro("@awrpg_pagina", SqlDbType.VarChar, sNome_Pagina, false);
            objSP.Adicionar_Parametro("@awrpg_namespace", SqlDbType.VarChar, sNamespace, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myID = Guid.Parse(objSP.Retorno_DataSet.Tables[0].Rows[0]["awrmn_id"].ToString());
                return Carregar();
            }

            return false;
        }

        public void Inserir_Descricao(clsMenu_Descricao objMenu_Descricao, clsCultura objCultura)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsMenu_Inserir_Descricao");

            // Adds the description for one culture under this entry's ID; exceptions from the
            // connection reach the caller as they are thrown.
            objSP.Adicionar_Parametro("@awrmc_awrmn_id", SqlDbType.UniqueIdentifier, myID, false);
            objSP.Adicionar_Parametro("@awrmc_cultu_id", SqlDbType.VarChar, objCultura.ID, false);
            objSP.Adicionar_Parametro("@awrmc_nome", SqlDbType.VarChar, objMenu_Descricao.Nome, false);
            objSP.Adicionar_Parametro("@awrmc_observacoes", SqlDbType.VarChar, objMenu_Descricao.Observacoes, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        public void Adicionar_Favorito(clsUsuario objUsuario)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsMenu_Adicionar_Favorito");

            // The user id is sent as Char, and a favorite is identified by the pair of user and
            // entry ID.
            objSP.Adicionar_Parametro("@mnfav_cuse_fkey", SqlDbType.Char, objUsuario.ID, false);
            objSP.Adicionar_Parametro("@mnfav_awrmn_id", SqlDbType.UniqueIdentifier, myID, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        public void Remover_Favorito(clsUsuario objUsuario)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsMenu_Remover_Favorito");

            objSP.Adicionar_Parametro("@mnfav_cuse_fkey", SqlDbType.Char, objUsuario.ID, false);
            objSP.Adicionar_Parametro("@mnfav_awrmn_id", SqlDbType.UniqueIdentifier, myID, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        public bool Eh_Favorito(clsUsuario objUsuario)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsMenu_Eh_Favorito");

            objSP.Adicionar_Parametro("@mnfav_cuse_fkey", SqlDbType.Char, objUsuario.ID, false);
            objSP.Adicionar_Parametro("@mnfav_awrmn_id", SqlDbType.UniqueIdentifier, myID, false);

            // The procedure reports its answer through the @Favorito return parameter, which is
            // read back as Retorno_Valor.
            objSP.Adicionar_Parametro_Retorno("@Favorito", SqlDbType.Bit);

            myConexao.Executar_Stored_Procedure(objSP);

            return Convert.ToBoolean(objSP.Retorno_Valor);
        }
        #endregion
    }

    /// <summary>
    /// Name and notes of a menu entry in one culture, held in clsMenu.Descricao under the culture
    /// id.
    /// </summary>
    public class clsMenu_Descricao
    {
        private string myNome = string.Empty;
        public string Nome
        {
            get => myNome;
            set => myNome = value;
        }

        private string myObservacoes = string.Empty;
        public string Observacoes
        {
            get => myObservacoes;
            set => myObservacoes = value;
        }
    }
}
