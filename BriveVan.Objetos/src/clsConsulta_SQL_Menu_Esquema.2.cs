using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    ///Classe genérica para criação de um esquema para  o menu, informando os tipos de menus que serão criados
    ///</summary>
    public class clsConsulta_SQL_Menu_Esquema : ClasseBase
    {
        /// <summary>
        /// Same GUID text as clsConsulta_SQL_Menu.cntID_Menu_Disparador.
        /// </summary>
        public const string cnt_Esquema_Procedimentos_Automacao = "AAAAAAAA-AAAA-AAAA-AAAA-000000000001";
        public const string cnt_Esquema_Sistema = "00000000-0000-0000-0000-000000000000";
        public const string cnt_Esquema_Empresa = "11111111-1111-1111-1111-111111111111";
        /// <summary>
        /// Menus in this scheme are filtered by the session user when children are loaded.
        /// </summary>
        public const string cnt_Esquema_Usuario = "22222222-2222-2222-2222-222222222222";

        #region "Variaveis Locais"
        private Guid myID;
        private Dictionary<string, clsConsulta_SQL_Menu_Descricao> myDescricao = new Dictionary<string, clsConsulta_SQL_Menu_Descricao>();
        private List<clsConsulta_SQL_Menu> myMenus = new List<clsConsulta_SQL_Menu>();
        #endregion
        #region "Propriedades"
        /// <summary>
        /// Descrições do esquema indexadas pela cultura
        /// </summary>
        public Dictionary<string, clsConsulta_SQL_Menu_Descricao> Descricao
        {
            get
            {
                return myDescricao;
            }
        }

        /// <summary>
        /// Carrega os menus do esquema na primeira vez em que a lista estiver vazia
        /// </summary>
        public List<clsConsulta_SQL_Menu> Menus
        {
            get
            {
                if (myMenus.Count == 0)
                    Carregar_Menus();

                return myMenus;
            }
        }

        /// <summary>
        /// Seta o ID caso queria que a classe carregue os registro a partir do ID para posterior utilização
        /// </summary>
        public Guid ID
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
        public clsConsulta_SQL_Menu_Esquema(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor responsável por iniciar as classes necessárias e carregar as propriedades com a sessão de usuário
        /// </summary>
        /// <param name="objSessao">Sessão de usuário para realizar as validações necessárias</param>
        public clsConsulta_SQL_Menu_Esquema(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        /// <summary>
        /// Construtor responsável por iniciar as classes necessárias e carregar as propriedades com a sessão de usuário
        /// </summary>
        /// <param name="objSessao">Sessão de usuário para realizar as validações necessárias</param>
        public clsConsulta_SQL_Menu_Esquema(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion
        #region "Privados"
        /// <summary>
        /// Salva o conteúdo do esquema Menu
        /// </summary>
        private void Salvar()
        {
        }

        /// <summary>
        /// Carregar um menu Esquema informado pelo ID.
        /// </summary>
        public bool Carregar()
        {
            // A Guid can never be null, so this check never throws. An unset ID is Guid.Empty,
            // which is the same as cnt_Esquema_Sistema.
            if (myID == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var smSQL = new Stored_Procedure("sp_EVRANO_clsMenu_SQL_Esquema_Carregar_ID");
            smSQL.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(smSQL);
            }
            catch (Exception Excecao)
            {
                throw Erros.Traduzir_Erro(Excecao);
            }

            // No matching row returns false and leaves the descriptions unchanged.
            if (smSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(smSQL.Retorno_DataSet);
            }

            var lRet = smSQL.Retorno_DataSet.Tables[0].Rows.Count > 0;

            smSQL.Retorno_DataSet.Dispose();
            smSQL = null;

            return lRet;
        }

        /// <summary>
        /// Carregar os campos relacionado ao esquema informado pelo ID.
        /// </summary>
        /// <param name="dsQry">Carrega campos apartir do dataset apresentado na propriedade.</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // Table 0 holds the scheme row, table 1 its descriptions per culture; a culture that
            // appears twice makes Add throw.
            myID = Guid.Parse(dsQry.Tables[0].Rows[0]["sqles_id"].ToString());

            myDescricao = new Dictionary<string, clsConsulta_SQL_Menu_Descricao>();
            foreach (DataRow row in dsQry.Tables[1].Rows)
            {
                var myDescricao = new clsConsulta_SQL_Menu_Descricao(mySessao);
                myDescricao.Nome = row["sqled_nome"].ToString();
                myDescricao.Observacoes = row["sqled_observacoes"].ToString();
                this.myDescricao.Add(row["sqled_cultu_id"].ToString(), myDescricao);
            }
        }

        /// <summary>
        /// Carrega os menus filhos, relacionado a um esquema carregado
        /// </summary>
        private void Carregar_Menus()
        {
            var smSQL = new Stored_Procedure("sp_EVRANO_clsMenu_SQL_Carregar_Menu_Filhos");
            // A DBNull menu ID asks the procedure for the scheme's top-level menus, not the
            // children of one menu.
            smSQL.Adicionar_Parametro("@sqlqm_id", SqlDbType.VarChar, DBNull.Value);
            smSQL.Adicionar_Parametro("@sqlqm_sqles_id", SqlDbType.UniqueIdentifier, myID);
            // Only the user scheme passes the session user, so each user sees their own root
            // menus.
            if (myID == Guid.Parse(cnt_Esquema_Usuario))
                smSQL.Adicionar_Parametro("@sqlqm_cuse_fkey", SqlDbType.Char, myUsuario.ID);
            else
                smSQL.Adicionar_Parametro("@sqlqm_cuse_fkey", SqlDbType.Char, DBNull.Value);
            myConexao.Carregar_Stored_Procedure(smSQL);

            // Like clsConsulta_SQL_Menu.Menus, an empty result sends the query again on the next
            // read.
            foreach (DataRow row in smSQL.Retorno_DataSet.Tables[0].Rows)
            {
                var objMenu = new clsConsulta_SQL_Menu(mySessao, myConexao);
                objMenu.ID = row["sqlqm_id"].ToString();
                objMenu.Carregar();
                myMenus.Add(objMenu);
            }
        }
        #endregion
    }
}
