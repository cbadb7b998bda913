using System;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa o Valor de um Atributo para um determinado Produto
    /// </summary>
    public class clsProduto_Valor_Atributo : ClasseBase
    {
        #region "Propriedades"
        /// <summary>
        /// Código único do registro no Banco de dados
        /// </summary>
        public string ID
        {
            get { return this.myID; }
            set { this.myID = value; }
        }
        /// <summary>
        /// Starts as an empty string, not null, so a new instance reports an empty ID until one is
        /// assigned.
        /// </summary>
        private string myID = string.Empty;
        #endregion

        #region "Construtores"
        /// <summary>
        /// Inicializa uma instância desta classe
        /// </summary>
        /// <param name="objSessao">Objeto que representa a sessão no sistema</param>
        public clsProduto_Valor_Atributo(clsSessao objSessao) : base(objSessao)
        {
        }
        /// <summary>
        /// Inicializa uma instância desta classe
        /// </summary>
        /// <param name="objSessao">Objeto que representa a sessão no sistema</param>
        /// <param name="sString_Conexao">String de conexão</param>
        public clsProduto_Valor_Atributo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        /// <summary>
        /// Inicializa uma instância desta classe
        /// </summary>
        /// <param name="objSessao">Objeto que representa a sessão no sistema</param>
        /// <param name="objConexao">Objeto de conexão</param>
        public clsProduto_Valor_Atributo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "Métodos"
        /// <summary>
        /// Salva os dados da classe no Banco de dados
        /// </summary>
        public void Salvar()
        {
            
        }
        /// <summary>
        /// Carrega os dados da classe do Banco de dados
        /// </summary>
        public void Carregar()
        {
            
        }
        #endregion
    }
}
