using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    ///Classe genérica para criação de um menu Pai, relaciona menu Filhos através da classe
    ///clsConsulta_SQL
    ///</summary>
    public class clsConsulta_SQL_Menu : ClasseBase
    {
        /// <summary>
        /// The same text is cnt_Esquema_Procedimentos_Automacao in clsConsulta_SQL_Menu_Esquema, so
        /// comparing these IDs across the two classes matches.
        /// </summary>
        public const string cntID_Menu_Disparador = "AAAAAAAA-AAAA-AAAA-AAAA-000000000001";
        public const string cntID_Menu_Importador = "AAAAAAAA-AAAA-AAAA-AAAA-000000000002";

        #region "Variaveis Locais"
        private string myID;
        private Dictionary<string, clsConsulta_SQL_Menu_Descricao> myDescricao = new Dictionary<string, clsConsulta_SQL_Menu_Descricao>();
        private List<clsConsulta_SQL_Menu> myMenus = new List<clsConsulta_SQL_Menu>();
        private clsConsulta_SQL_Menu_Esquema myMenu_SQL_Esquema = null;
        private string mySqlqm_pai_sqlqm_id = string.Empty;
        private clsConsulta_SQL_Menu myMenu_Pai = null;
        private string mySqlqm_sqles_id = null;
        #endregion

        #region "Propriedades"

        /// <summary>
        /// Comportamento inesperado pode ocorrer se você estiver acessando essa propriedade quando a conexão esv
        /// fechada e há mais registros no cursor. No caso de acessar a propriedade com banco de dados fechado,
        /// caso haja registros no cursor, será instanciado o objeto que traz o registro e a conexão será fechada
        /// automaticamente ao final da propriedade, com isso é possível zerar os registros do cursor de acordo
        /// com o bloco da "Função" que o programador utiliza.
        /// </summary>
        public clsConsulta_SQL_Menu Menu_Pai
        {
            get
            {
                // Loads on first read only; afterwards the cached parent is returned even if the
                // parent ID changes. A menu with no parent keeps the empty string and this
                // returns null.
                if (myMenu_Pai == null && mySqlqm_pai_sqlqm_id != string.Empty)
                {
                    // With the shared connection open, the parent loads on it and it is left open.
                    // Otherwise the parent gets its own connection from the connection string and
                    // closes it after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMenu_Pai = new clsConsulta_SQL_Menu(mySessao, myConexao);
                        myMenu_Pai.ID = mySqlqm_pai_sqlqm_id;
                        myMenu_Pai.Carregar();
                    }
                    else
                    {
                        myMenu_Pai = new clsConsulta_SQL_Menu(mySessao, myConexao.String_Conexao);
                        myMenu_Pai.ID = mySqlqm_pai_sqlqm_id;
                        myMenu_Pai.Carregar();
                        myMenu_Pai.Conexao.Fechar();
                    }
                }

                return myMenu_Pai;
            }
        }

        /// <summary>
        /// Comportamento inesperado pode ocorrer se você estiver acessando essa propriedade quando a conexão esv
        /// fechada e há mais registros no cursor. No caso de acessar a propriedade com banco de dados fechado,
        /// caso haja registros no cursor, será instanciado o objeto que traz o registro e a conexão será fechada
        /// automaticamente ao final da propriedade, com isso é possível zerar os registros do cursor de acordo
        /// com o bloco da "Função" que o programador utiliza.
        /// </summary>
        public clsConsulta_SQL_Menu_Esquema Menu_SQL_Esquema
        {
            get
            {
                // Stays null until _Carregar_Campos has set the scheme ID. Guid.Parse throws if
                // the stored text is not a GUID.
                if (myMenu_SQL_Esquema == null && mySqlqm_sqles_id != null)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMenu_SQL_Esquema = new clsConsulta_SQL_Menu_Esquema(mySessao, myConexao);
                        myMenu_SQL_Esquema.ID = Guid.Parse(mySqlqm_sqles_id);
                        myMenu_SQL_Esquema.Carregar();
                    }
                    else
                    {
                        myMenu_SQL_Esquema = new clsConsulta_SQL_Menu_Esquema(mySessao, myConexao.String_Conexao);
                        myMenu_SQL_Esquema.ID = Guid.Parse(mySqlqm_sqles_id);
                        myMenu_SQL_Esquema.Carregar();
                        myMenu_SQL_Esquema.Conexao.Fechar();
                    }
                }

                return myMenu_SQL_Esquema;
            }
        }

        /// <summary>
        /// Carrega os menus filhos na primeira vez em que a lista estiver vazia
        /// </summary>
        public List<clsConsulta_SQL_Menu> Menus
        {
            get
            {
                // An empty list counts as "not loaded". So a menu with no children queries the
                // database on every read, and a list the caller empties is filled again.
                if (myMenus.Count == 0)
                    Carregar_Menu_Filhos();

                return myMenus;
            }
        }

        /// <summary>
        /// Descrições do menu indexadas pela cultura
        /// </summary>
        public Dictionary<string, clsConsulta_SQL_Menu_Descricao> Descricao
        {
            get
            {
                return myDescricao;
            }
        }

        /// <summary>
        /// Seta o ID caso queria que a classe carregue os registro a partir do ID para posterior utilização
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        #endregion
        #region "Construtores"
        /// <summary>
        /// Construtor responsável por iniciar as classes necessárias e carregar as propriedades com a sessão de usuário
        /// </summary>
        /// <param name="objSessao">Sessão de usuário para realizar as validações necessárias</param>
        public clsConsulta_SQL_Menu(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor responsável por iniciar as classes necessárias e carregar as propriedades com a sessão de usuário
        /// </summary>
        /// <param name="objSessao">Sessão de usuário para realizar as validações necessárias</param>
        public clsConsulta_SQL_Menu(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor responsável por iniciar as classes necessárias e carregar as propriedades com a sessão de usuário
        /// </summary>
        /// <param name="objSessao">Sessão de usuário para realizar as validações necessárias</param>
        public clsConsulta_SQL_Menu(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion
        #region "Públicos"
        /// <summary>
        /// Salva Menu com base no esquema para criar um Menu principal
        /// </summary>
        /// <param name="objMenu_Esquema">clsMenu_SQL_Esquema para relacionar o Menu com o Esquema</param>
        public void Salvar(clsConsulta_SQL_Menu_Esquema objMenu_Esquema)
        {
            if (objMenu_Esquema == null)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objMenu_Esquema"));
            }

            // Null parent and null owner make a top-level menu with no owner; both are sent to the
            // procedure as DBNull.
            _Salvar(objMenu_Esquema, null, null);
        }

        /// <summary>
        /// Salva Menu com base no esquema para criar um Menu principal
        /// </summary>
        /// <param name="objMenu_Esquema">clsMenu_SQL_Esquema para relacionar o Menu com o Esquema</param>
        /// <param name="objMenu_Pai">clsMenu_SQL para informar qual o Menu Pai deste Menu</param>
        public void Salvar(clsConsulta_SQL_Menu_Esquema objMenu_Esquema, clsConsulta_SQL_Menu objMenu_Pai)
        {
            if (objMenu_Esquema == null)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objMenu_Esquema"));
            }

            // A parent without an ID is rejected here because _Salvar passes the ID to Guid.Parse.
            if (objMenu_Pai == null || string.IsNullOrWhiteSpace(objMenu_Pai.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objMenu_Pai"));
            }

            _Salvar(objMenu_Esquema, objMenu_Pai, null);
        }

        /// <summary>
        /// Salva Menu com base no esquema para criar um Menu principal
        /// </summary>
        /// <param name="objMenu_Esquema">clsMenu_SQL_Esquema para relacionar o Menu com o Esquema</param>
        /// <param name="objUsuario_Proprietario">clsUsuario para informar qual o proprietário deste Menu</param>
        public void Salvar(clsConsulta_SQL_Menu_Esquema objMenu_Esquema, clsUsuario objUsuario_Proprietario)
        {
            if (objMenu_Esquema == null)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objMenu_Esquema"));
            }

            // Owner without a parent: the menu sits at the top level of the scheme but belongs to
            // one user.
            _Salvar(objMenu_Esquema, null, objUsuario_Proprietario);
        }

        /// <summary>
        /// Salva Menu com base no esquema para criar um Menu principal
        /// </summary>
        /// <param name="objMenu_Esquema">clsMenu_SQL_Esquema para relacionar o Menu com o Esquema</param>
        /// <param name="objMenu_Pai">clsMenu_SQL para informar qual o Menu Pai deste Menu</param>
        /// <param name="objUsuario_Proprietario">clsUsuario para informar qual o proprietário deste Menu</param>
        public void Salvar(clsConsulta_SQL_Menu_Esquema objMenu_Esquema, clsConsulta_SQL_Menu objMenu_Pai, clsUsuario objUsuario_Proprietario)
        {
            if (objMenu_Esquema == null)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objMenu_Esquema"));
            }

            if (objMenu_Pai == null || string.IsNullOrWhiteSpace(objMenu_Pai.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objMenu_Pai"));
            }

            _Salvar(objMenu_Esquema, objMenu_Pai, objUsuario_Proprietario);
        }

        /// <summary>
        /// Carregar um menu apartir do ID informado
        /// </summary>
        public bool Carregar()
        {
            // ID must be set first; Guid.Parse below throws FormatException for text that is not a
            // GUID.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var smSQL = new Stored_Procedure("sp_EVRANO_clsMenu_SQL_Carregar_ID");
            smSQL.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID));

            try
            {
                myConexao.Carregar_Stored_Procedure(smSQL);

            }
            catch (Exception Excecao)
            {
                throw Erros.Traduzir_Erro(Excecao);
            }

            // Returns false when no row matches and leaves the fields as they were; a missing ID
            // does not throw.
            if (smSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(smSQL.Retorno_DataSet);
            }

            var lRet = smSQL.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // Guid.Parse fails before the procedure runs, so that error is not passed through
            // Erros.Traduzir_Erro.
            smSQL.Retorno_DataSet.Dispose();
            smSQL = null;

            return lRet;
        }

        /// <summary>
        /// Renomear nome da pasta, e sua descrição conforme cultura
        /// </summary>
        /// <param name="sNome">Nome que será atribuido ao Menu</param>
        public void Renomear(string sNome)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (string.IsNullOrWhiteSpace(sNome))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
            }

            var smSQL = new Stored_Procedure("sp_EVRANO_clsConsulta_SQL_Menu_Renomear");
            smSQL.Adicionar_Parametro("@sqlqm_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID));
            // The name is trimmed, e.g. "  Vendas " is saved as "Vendas".
            smSQL.Adicionar_Parametro("@Nome", System.Data.SqlDbType.VarChar, sNome.Trim());

            try
            {
                myConexao.Executar_Stored_Procedure(smSQL);
            }
            catch (Exception Excecao)
            {
                throw Erros.Traduzir_Erro(Excecao);
            }

            // Only the in-memory copy changes, and every culture gets the same name, because the
            // procedure takes one name for the whole menu.
            foreach (var rod in myDescricao)
            {
                rod.Value.Nome = sNome.Trim();
            }
        }

        /// <summary>
        /// Verifica se existe algum menu com mesmo nome caso o menu esteja dentro
        /// de um menu Pai, o menu Pai é considerado
        /// </summary>
        /// <param name="sNome">Nome do menu a ser verificado</param>
        public bool Nome_Duplicado(string sNome, clsConsulta_SQL_Menu_Esquema objMenu_Esquema, clsConsulta_SQL_Menu objMenu_Pai, clsUsuario objUsuario_Proprietario)
        {
            if (string.IsNullOrWhiteSpace(sNome))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
            }

            var smSQL = new Stored_Procedure("sp_EVRANO_clsConsulta_SQL_Menu_Nome_Duplicado");
            smSQL.Adicionar_Parametro("@Nome", System.Data.SqlDbType.VarChar, sNome.Trim());

            // With an ID, the procedure gets only the menu's own ID and the name; scheme, parent
            // and owner are ignored. Otherwise the check runs against the siblings in the given
            // scheme, parent and owner.
            if (!string.IsNullOrWhiteSpace(myID))
            {
                smSQL.Adicionar_Parametro("@sqlqm_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID));
            }
            else
            {
                if (objMenu_Esquema == null)
                {
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objMenu_Esquema"));
                }

                smSQL.Adicionar_Parametro("@sqlqm_sqles_id", System.Data.SqlDbType.UniqueIdentifier, objMenu_Esquema.ID);

                if (objMenu_Pai != null && !string.IsNullOrWhiteSpace(objMenu_Pai.ID))
                {
                    smSQL.Adicionar_Parametro("@sqlqm_pai_sqlqm_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objMenu_Pai.ID));
                }
                else
                {
                    // A null parent or a parent with a blank ID both mean top level here. Salvar,
                    // by contrast, rejects a blank parent ID.
                    smSQL.Adicionar_Parametro("@sqlqm_pai_sqlqm_id", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);
                }

                if (objUsuario_Proprietario != null)
                {
                    smSQL.Adicionar_Parametro("@sqlqm_cuse_fkey", System.Data.SqlDbType.Char, objUsuario_Proprietario.ID);
                }
                else
                {
                    smSQL.Adicionar_Parametro("@sqlqm_cuse_fkey", System.Data.SqlDbType.Char, DBNull.Value);
                }
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(smSQL);
            }
            catch (Exception Excecao)
            {
                throw Erros.Traduzir_Erro(Excecao);
            }

            // Expects one row with a "Duplicados" count. Any count above zero means the name is
            // taken, e.g. 1 gives true.
            return Convert.ToInt32(smSQL.Retorno_DataSet.Tables[0].Rows[0]["Duplicados"]) > 0;
        }

        /// <summary>
        /// Exclui um Menu apenas se ele não possuir nenhuma consulta
        /// existente
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var smSQL = new Stored_Procedure("sp_EVRANO_clsConsulta_SQL_Menu_Excluir");

            smSQL.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID));

            try
            {
                myConexao.Executar_Stored_Procedure(smSQL);
            }
            catch (Exception Excecao)
            {
                throw Erros.Traduzir_Erro(Excecao);
            }
        }

        /// <summary>
        /// Pegar todas as consultas SQL relacionadas a esse Menu
        /// </summary>
        public List<clsConsulta_SQL> Pegar_Consultas_SQL()
        {
            var myConsultas_SQL = new List<clsConsulta_SQL>();

            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var smSQL = new Stored_Procedure("sp_EVRANO_clsConsulta_SQL_Menu_Pegar_Consultas_SQL");
            smSQL.Adicionar_Parametro("@sqlqr_sqlqm_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID));

            // This call is outside try/catch, so database errors reach the caller untranslated.
            myConexao.Carregar_Stored_Procedure(smSQL);

            foreach (DataRow row in smSQL.Retorno_DataSet.Tables[0].Rows)
            {
                var myConsulta_SQL = new clsConsulta_SQL(mySessao, myConexao);
                // Only the ID is set on each query; nothing else is loaded.
                myConsulta_SQL.ID = row["sqlqr_id"].ToString();
                myConsultas_SQL.Add(myConsulta_SQL);
            }

            return myConsultas_SQL;
        }

        #endregion
        #region "Privados"
        /// <summary>
        /// Salva Menu no banco de dados após validação primária
        /// </summary>
        /// <param name="objMenu_Esquema">clsMenu_SQL_Esquema para relacionar o Menu com o Esquema</param>
        /// <param name="objMenu_Pai">clsMenu_SQL para informar qual o Menu Pai deste Menu</param>
        /// <param name="objUsuario_Proprietario">clsUsuario para informar qual o proprietário deste Menu</param>
        private void _Salvar(clsConsulta_SQL_Menu_Esquema objMenu_Esquema, clsConsulta_SQL_Menu objMenu_Pai, clsUsuario objUsuario_Proprietario)
        {
            // A new GUID is made on every save, so calling Salvar twice on one object inserts two
            // menus. The ID is assigned before the insert, so it stays set even if the insert
            // fails.
            myID = Guid.NewGuid().ToString();
            var smSQL = new Stored_Procedure("sp_EVRANO_clsConsulta_SQL_Menu_Salvar_Inserir");
            smSQL.Adicionar_Parametro("@sqlqm_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID));
            smSQL.Adicionar_Parametro("@sqlqm_sqles_id", SqlDbType.UniqueIdentifier, objMenu_Esquema.ID);

            if (objMenu_Pai != null)
            {
                smSQL.Adicionar_Parametro("@sqlqm_pai_sqlqm_id", SqlDbType.UniqueIdentifier, Guid.Parse(objMenu_Pai.ID));
            }
            else
            {
                smSQL.Adicionar_Parametro("@sqlqm_pai_sqlqm_id", SqlDbType.UniqueIdentifier, DBNull.Value);
            }

            if (objUsuario_Proprietario != null)
            {
                smSQL.Adicionar_Parametro("@sqlqm_cuse_fkey", SqlDbType.Char, objUsuario_Proprietario.ID);
            }
            else
            {
                smSQL.Adicionar_Parametro("@sqlqm_cuse_fkey", SqlDbType.Char, DBNull.Value);
            }

            bool bTransacao_Aberta = false;
            try
            {
                // The menu row and all description rows are written in one transaction, so no
                // description points to a menu that was not saved. The catch rolls it back before
                // translating the error.
                myConexao.Transacao_Begin();
                bTransacao_Aberta = true;
                myConexao.Executar_Stored_Procedure(smSQL);

                // Salva dados dos descritivo
                foreach (var rod in myDescricao)
                {
                    // Built and never used; the culture saved comes from rod.Value.Cultura, not
                    // from the dictionary key.
                    var myCultura = new clsCultura(mySessao);
                    myCultura.ID = rod.Key; // Cultura

                    // This local hides the field myDescricao inside the loop. Each description is
                    // saved on the shared connection so it joins the open transaction.
                    var myDescricao = new clsConsulta_SQL_Menu_Descricao(mySessao, myConexao);
                    myDescricao.Consulta_SQL_Menu = new clsConsulta_SQL_Menu(null);
                    myDescricao.Consulta_SQL_Menu.ID = myID;
                    myDescricao.Cultura = new clsCultura(null);
                    myDescricao.Cultura.ID = rod.Value.Cultura.ID;
                    myDescricao.Nome = rod.Value.Nome;
                    myDescricao.Observacoes = rod.Value.Observacoes;
                    myDescricao.Salvar();
                }

                myConexao.Transacao_Commit(false);
                bTransacao_Aberta = false;
                myCarregado = true;
            }
            catch (Exception Excecao)
            {
                if (bTransacao_Aberta)
                    myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(Excecao);
            }
        }

        /// <summary>
        /// Carregar os campos caso o ID esteja Setado na classe, faz a carga dos campos
        /// </summary>
        /// <param name="dsQry">Dataset contendo o result set da consulta</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // Table 0 holds the menu row; table 1 holds one description row per culture, keyed by
            // culture ID. A repeated culture ID would make Add throw.
            myID = dsQry.Tables[0].Rows[0]["sqlqm_id"].ToString();
            mySqlqm_sqles_id = dsQry.Tables[0].Rows[0]["sqlqm_sqles_id"].ToString();
            mySqlqm_pai_sqlqm_id = dsQry.Tables[0].Rows[0]["sqlqm_pai_sqlqm_id"].ToString();
            // Clears the cached parent so Menu_Pai reads again after a reload.
            myMenu_Pai = null;

            myDescricao = new Dictionary<string, clsConsulta_SQL_Menu_Descricao>();
            foreach (DataRow row in dsQry.Tables[1].Rows)
            {
                // The descriptions built here get no Cultura; only the dictionary key holds the
                // culture ID.
                var myDescricao = new clsConsulta_SQL_Menu_Descricao(mySessao);
                myDescricao.Nome = row["sqlmd_nome"].ToString();
                myDescricao.Observacoes = row["sqlmd_observacoes"].ToString();
                this.myDescricao.Add(row["sqlmd_cultu_id"].ToString(), myDescricao);
            }
        }

        /// <summary>
        /// Carrega os menus filhos, relacionado a um menu carregado
        /// </summary>
        private void Carregar_Menu_Filhos()
        {
            var smSQL = new Stored_Procedure("sp_EVRANO_clsMenu_SQL_Carregar_Menu_Filhos");
            smSQL.Adicionar_Parametro("@sqlqm_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID));
            smSQL.Adicionar_Parametro("@sqlqm_sqles_id", SqlDbType.UniqueIdentifier, Guid.Parse(mySqlqm_sqles_id));
            // Only the user scheme filters children by the session user; the system and company
            // schemes pass DBNull and so are shared.
            if (Guid.Parse(mySqlqm_sqles_id) == Guid.Parse(clsConsulta_SQL_Menu_Esquema.cnt_Esquema_Usuario))
                smSQL.Adicionar_Parametro("@sqlqm_cuse_fkey", SqlDbType.Char, myUsuario.ID);
            else
                smSQL.Adicionar_Parametro("@sqlqm_cuse_fkey", SqlDbType.Char, DBNull.Value);
            myConexao.Carregar_Stored_Procedure(smSQL);

            foreach (DataRow row in smSQL.Retorno_DataSet.Tables[0].Rows)
            {
                var objMenu = new clsConsulta_SQL_Menu(mySessao, myConexao);
                objMenu.ID = row["sqlqm_id"].ToString();
                // Each child runs its own Carregar, so loading N children makes N+1 database
                // calls. Their Menus lists load only when read.
                objMenu.Carregar();
                myMenus.Add(objMenu);
            }
        }
        #endregion
    }
}
