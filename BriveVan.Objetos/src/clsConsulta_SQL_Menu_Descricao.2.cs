using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    ///Classe para salvar as descrições contendo as culturas para prover as descrições
    ///conforme a cultura do usuário
    ///</summary>
    public class clsConsulta_SQL_Menu_Descricao : ClasseBase
    {

        #region "Variaveis Locais"
        private string myNome = string.Empty;
        private string myObservacoes = string.Empty;
        private string mySqlmd_cultu_id = string.Empty;
        private clsCultura myCultura = null;
        private string mySqlmd_sqlqm_id = string.Empty;
        private clsConsulta_SQL_Menu myConsulta_SQL_Menu = null;
        #endregion
        #region "Propriedades"

        /// <summary>
        /// Comportamento inesperado pode ocorrer se você estiver acessando essa propriedade quando a conexão esv
        /// fechada e há mais registros no cursor. No caso de acessar a propriedade com banco de dados fechado,
        /// caso haja registros no cursor, será instanciado o objeto que traz o registro e a conexão será fechada
        /// automaticamente ao final da propriedade, com isso é possível zerar os registros do cursor de acordo
        /// com o bloco da "Função" que o programador utiliza.
        /// </summary>
        public clsConsulta_SQL_Menu Consulta_SQL_Menu
        {
            get
            {
                // Loads lazily from the stored menu ID. After the setter receives null, the ID
                // becomes null rather than empty, so this check passes and a load is tried with a
                // null ID.
                if (myConsulta_SQL_Menu == null && mySqlmd_sqlqm_id != string.Empty)
                {
                    // An open shared connection is reused; otherwise a private one is opened and
                    // closed again right after the load.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConsulta_SQL_Menu = new clsConsulta_SQL_Menu(mySessao, myConexao);
                        myConsulta_SQL_Menu.ID = mySqlmd_sqlqm_id;
                        myConsulta_SQL_Menu.Carregar();
                    }
                    else
                    {
                        myConsulta_SQL_Menu = new clsConsulta_SQL_Menu(mySessao, myConexao.String_Conexao);
                        myConsulta_SQL_Menu.ID = mySqlmd_sqlqm_id;
                        myConsulta_SQL_Menu.Carregar();
                        myConsulta_SQL_Menu.Conexao.Fechar();
                    }
                }

                return myConsulta_SQL_Menu;
            }
            set
            {
                myConsulta_SQL_Menu = value;
                // The ID is copied when the value is set. An ID assigned to that menu later, as
                // _Salvar does, is not seen by this field, but Salvar reads Consulta_SQL_Menu.ID
                // directly.
                mySqlmd_sqlqm_id = myConsulta_SQL_Menu?.ID;
            }
        }

        /// <summary>
        /// Comportamento inesperado pode ocorrer se você estiver acessando essa propriedade quando a conexão esv
        /// fechada e há mais registros no cursor. No caso de acessar a propriedade com banco de dados fechado,
        /// caso haja registros no cursor, será instanciado o objeto que traz o registro e a conexão será fechada
        /// automaticamente ao final da propriedade, com isso é possível zerar os registros do cursor de acordo
        /// com o bloco da "Função" que o programador utiliza.
        /// </summary>
        public clsCultura Cultura
        {
            get
            {
                if (myCultura == null && mySqlmd_cultu_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCultura = new clsCultura(mySessao, myConexao);
                        myCultura.ID = mySqlmd_cultu_id;
                        myCultura.Carregar();
                    }
                    else
                    {
                        myCultura = new clsCultura(mySessao, myConexao.String_Conexao);
                        myCultura.ID = mySqlmd_cultu_id;
                        myCultura.Carregar();
                        myCultura.Conexao.Fechar();
                    }
                }

                return myCultura;
            }
            set
            {
                myCultura = value;
                // Keeps the culture ID in step with the object; null clears it to null.
                mySqlmd_cultu_id = myCultura?.ID;
            }
        }

        /// <summary>
        /// Seta a propriedade Nome Menu conforme a cultura
        /// </summary>
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        /// <summary>
        /// Seta a propriedade Observações para o Menu conforme a cultura
        /// </summary>
        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }
        #endregion
        #region "Construtores"
        /// <summary>
        /// Construtor responsável por iniciar as classes necessárias e carregar as propriedades com a sessão de usuário
        /// </summary>
        /// <param name="objSessao">Sessão de usuário para realizar as validações necessárias</param>
        public clsConsulta_SQL_Menu_Descricao(clsSessao objSessao) : base(objSessao)
        {
        }
        /// <summary>
        /// Construtor responsável por iniciar as classes necessárias e carregar as propriedades com a sessão de usuário
        /// </summary>
        /// <param name="objSessao">Sessão de usuário para realizar as validações necessárias</param>
        public clsConsulta_SQL_Menu_Descricao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        /// <summary>
        /// Construtor responsável por iniciar as classes necessárias e carregar as propriedades com a sessão de usuário
        /// </summary>
        /// <param name="objSessao">Sessão de usuário para realizar as validações necessárias</param>
        public clsConsulta_SQL_Menu_Descricao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion
        #region "Públicos"

        /// <summary>
        /// Salvar a descrição para o Menu criado
        /// </summary>
        public void Salvar()
        {
            var smSQL = new Stored_Procedure("sp_EVRANO_clsConsulta_SQL_Menu_Descricao_Salvar_Inserir");

            // Both references must be set before saving: through the getter, Consulta_SQL_Menu.ID
            // must parse as a GUID and Cultura must not be null.
            smSQL.Adicionar_Parametro("@sqlmd_sqlqm_id", SqlDbType.UniqueIdentifier, Guid.Parse(Consulta_SQL_Menu.ID));
            smSQL.Adicionar_Parametro("@sqlmd_cultu_id", SqlDbType.VarChar, Cultura.ID);
            smSQL.Adicionar_Parametro("@sqlmd_nome", SqlDbType.VarChar, myNome);
            smSQL.Adicionar_Parametro("@sqlmd_observacoes", SqlDbType.VarChar, myObservacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(smSQL);
                myCarregado = true;
            }
            catch (Exception Excecao)
            {
                throw Erros.Traduzir_Erro(Excecao);
            }
        }
        #endregion
    }
}
