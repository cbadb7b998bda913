#region Usings

using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;
using System.Data.SqlClient;
using CALTARIX.Std.Extensions;
#endregion

namespace BriveVan.Objetos
{
    /// <summary>
    /// clsPedido_Venda_Solicitacao_Status
    /// </summary>
    public class clsPedido_Venda_Solicitacao_Status : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// int ID
        /// </summary>
        public int ID
        {
            // int.MinValue is the default and means no status has been assigned.
            get;
            set;
        } = Int32.MinValue;


        /// <summary>
        /// string Nome
        /// </summary>
        public string Nome
        {
            get;
            set;
        } = string.Empty;
        #endregion

        #region Construtores

        /// <summary>
        /// A classe Pedido_Venda_Solicitacao_Status possui vários construtores.  
        ///  Esse construtor apenas insere os valores padrões.
        /// </summary>
        /// <param name="objSessao">Contém a sessão aberta entre o programa e o banco de dados.</param>
        public clsPedido_Venda_Solicitacao_Status(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="objSessao">Contém a sessão aberta entre o programa e o banco de dados.</param>
        /// <param name="sString_Conexao">String que será utilizada para buscar a conexão aberta com o banco de dados.</param>
        public clsPedido_Venda_Solicitacao_Status(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="objSessao">Contém a sessão aberta entre o programa e o banco de dados.</param>
        /// <param name="objConexao">Conexão aberta com o banco de dados que será utilizada para buscar os dados relacionados a classe.</param>
        public clsPedido_Venda_Solicitacao_Status(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Método responsávl por salvar as alterações realizadas na variável.
        /// </summary>
        public void Salvar()
        {
        }

        /// <summary>
        /// Método responsável por carregar as variáveis da classe.
        /// </summary>
        public void Carregar()
        {
        }


        /// <summary>
        /// Método carregar as informações de todos os itens.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // Static, so it runs on the connection passed in, not on an instance's connection. The
            // returned DataSet is not disposed here; the caller owns it.
            Stored_Procedure stpLoad = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Status_Carregar_Todos");
            // No Erros.Traduzir_Erro wrapping is done here, so exceptions from the call propagate
            // as raised.
            objConexao.Carregar_Stored_Procedure(stpLoad);

            return stpLoad.Retorno_DataSet;
        }

        /// <summary>
        /// Método carregar as informações de todos os itens.
        /// </summary>
        public static DataSet Carregar_Todos_Customizados(ConexaoSqlClient objConexao)
        {
            // Same pattern as Carregar_Todos, with a separate procedure; the caller owns the
            // returned DataSet.
            Stored_Procedure stpLoad = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Status_Carregar_Todos_Customizados");
            objConexao.Carregar_Stored_Procedure(stpLoad);

            return stpLoad.Retorno_DataSet;
        }
        #endregion
    }
}
