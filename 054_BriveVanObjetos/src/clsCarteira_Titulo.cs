/*
 * Lists title portfolios through the static Carregar_Todos, which runs a stored procedure on a
 * connection the caller passes in. Instances only hold an ID string kept in a private backing
 * field.
 */
using EVRANO;
using System;
using System.Data;

namespace BriveVan.Objetos
{ 
    /// <summary>
    /// Objeto que representa uma Carteira de Título que esta armazenada no BAANCO DE DADOS.
    /// </summary>
    public class clsCarteira_Titulo : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// ID da Carteira do Título.
        /// </summary>
        public string ID {
            get { return myID; }
            set { myID = value; }
        }
        private string myID = String.Empty;
        #endregion

        #region Construtores

        public clsCarteira_Titulo(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsCarteira_Titulo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsCarteira_Titulo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region "Métodos"

        public void Salvar()
        {

        }


        public void Carregar()
        {

        }

        /// <summary>
        /// There is no try/catch here, so database errors reach the caller without going through
        /// Erros.Traduzir_Erro. The returned DataSet is not disposed in this method, so the caller
        /// owns it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure spCarregar_Todos = new Stored_Procedure("sp_clsCarteira_Titulo_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(spCarregar_Todos);
            return spCarregar_Todos.Retorno_DataSet;
        }

        #endregion
    }
}
