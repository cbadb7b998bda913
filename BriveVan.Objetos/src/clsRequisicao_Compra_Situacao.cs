using System.Data;
using System.Drawing;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Descrição: Classe de objeto Situação de Requisição de Compras
    /// </summary>
    public class clsRequisicao_Compra_Situacao : ClasseBase
    {
        //Propriedades
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        /// <summary>
        /// White is only the default, because nothing in this class fills Cor from the database.
        /// </summary>
        public System.Drawing.Color Cor { get; set; } = Color.White;
        
        
        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        /// <param name="objSessao"></param>
        public clsRequisicao_Compra_Situacao(clsSessao objSessao) : base(objSessao)
        {
        
        }

        /// <summary>
        /// Construtor alternativo da classe
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsRequisicao_Compra_Situacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// Construtor alternativo da classe
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsRequisicao_Compra_Situacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Método para carregar o registro pelo código
        /// </summary>
        public bool Carregar()
        {
            return false;
        }

        /// <summary>
        /// Método para Salvar as informações da classe
        /// </summary>
        public void Salvar()
        {
           
        }

        /// <summary>
        /// Método estático para listar os registros de situações
        /// </summary>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // Static method: it runs on the connection passed in. The caller receives the DataSet
            // and is responsible for disposing it. Errors from the procedure are not passed
            // through Erros.Traduzir_Erro here.
            Stored_Procedure stpQry_Email = new Stored_Procedure("sp_clsRequisicao_Compra_Situacao_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(stpQry_Email);
            return stpQry_Email.Retorno_DataSet;
        }
    }
}
