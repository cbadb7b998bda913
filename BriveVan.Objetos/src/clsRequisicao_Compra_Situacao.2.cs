/*
 * Holds one status entry (id, name and a display colour that defaults to white). The static
 * Carregar_Todos fetches the status list as a DataSet through a stored procedure on a connection
 * the caller supplies.
 */
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsRequisicao_Compra_Situacao : ClasseBase
    {
        #region Propriedades
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public System.Drawing.Color Cor { get; set; } = System.Drawing.Color.White;

        #endregion Propriedades

        #region Construtores
        public clsRequisicao_Compra_Situacao(clsSessao objSessao) : base(objSessao) { }
        public clsRequisicao_Compra_Situacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRequisicao_Compra_Situacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion Construtores

        #region Métodos

        #region Públicos
        public bool Carregar()
        {
            return false;
        }

        public void Salvar()
        {

        }

        #endregion Públicos

        #region Estáticos
        /// <summary>
        /// Works without an instance because the caller provides the connection. The returned
        /// DataSet is handed to the caller for use and disposal. Errors are not wrapped by
        /// Erros.Traduzir_Erro, so they propagate as raised.
        /// </summary>
        public static System.Data.DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsRequisicao_Compra_Situacao_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objQry);
            return objQry.Retorno_DataSet;
        }

        #endregion Estáticos

        #endregion Métodos
    }
}
