using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe para Status da Solicitação (clsPedido_Venda_Solicitacao_Status)
    /// </summary>
    public class clsPedido_Venda_Solicitacao_Status : ClasseBase
    {
        /// <summary>
        ///  Identificador do Status da Solicitação 
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        ///  Nome 
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Construtor
        /// </summary>
        public clsPedido_Venda_Solicitacao_Status(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        public clsPedido_Venda_Solicitacao_Status(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        public clsPedido_Venda_Solicitacao_Status(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Salvar
        /// </summary>
        public void Salvar()
        {
        }

        /// <summary>
        /// Carregar
        /// </summary>
        public void Carregar()
        {

        }

        /// <summary>
        /// Carregar todos status
        /// </summary>
        public static System.Data.DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // Static call that loads every status row through the given connection, with no
            // parameters.
            Stored_Procedure spQry = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Status_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(spQry);

            // The DataSet is returned undisposed; the caller owns it and must dispose it.
            return spQry.Retorno_DataSet;
        }
        
        /// <summary>
        /// Carregar todos status customizados para o atmos
        /// </summary>
        public static System.Data.DataSet Carregar_Todos_Customizados(ConexaoSqlClient objConexao)
        {
            // Loads only the custom statuses, using the same pattern as Carregar_Todos.
            Stored_Procedure spQry = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Status_Carregar_Todos_Customizados");

            objConexao.Carregar_Stored_Procedure(spQry);

            return spQry.Retorno_DataSet;
        }
    }
}
