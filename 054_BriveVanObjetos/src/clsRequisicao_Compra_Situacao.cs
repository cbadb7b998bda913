/*
 * Describes a purchase requisition status with a name and a display colour that defaults to white.
 * Only the static Carregar_Todos reads from the database: it runs a stored procedure on the given
 * connection and returns the resulting DataSet.
 */
using System.Drawing;
using System.Data;
using EVRANO;
using EVRANO.ConexaoSqlClient;
using CALTARIX.Std.Extensions;
using CALTARIX.UI;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsRequisicao_Compra_Situacao : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public Color Cor { get; set; } = Color.White;

        #region Construtores
        public clsRequisicao_Compra_Situacao(clsSessao objSessao) : base(objSessao) { }
        public clsRequisicao_Compra_Situacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRequisicao_Compra_Situacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        public bool Carregar() { return false; }
        public void Salvar() { }
        /// <summary>
        /// Errors from the procedure are not passed through Traduzir_Erro here. The returned
        /// DataSet is not disposed, so the caller holds it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure oCmd = new Stored_Procedure("sp_clsRequisicao_Compra_Situacao_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(oCmd);

            return oCmd.Retorno_DataSet;
        }
        #endregion
    }
}
