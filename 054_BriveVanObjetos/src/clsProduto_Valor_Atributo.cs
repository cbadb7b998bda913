using System;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Representa um valor de atributo do produto.
    /// </summary>
    public class clsProduto_Valor_Atributo : ClasseBase
    {
        /// <summary>
        /// The ID is the only state this class holds. Carregar and Salvar do nothing, so the ID
        /// keeps whatever value a caller assigns, and the object is never marked as loaded.
        /// </summary>
        private string myID = String.Empty;
        /// <summary>
        /// ID do valor do atributo do produto.
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Instancia um objeto que representa um valor de um atributo do produto.
        /// </summary>
        /// <param name="objSessao">Sessão do usuário do sistema. Necessária para validações de acesso.</param>

        public clsProduto_Valor_Atributo(clsSessao objSessao)
            : base(objSessao)
        {
        }
        /// <summary>
        /// Instancia um objeto que representa um valor de um atributo do produto.
        /// </summary>
        /// <param name="objSessao">Sessão do usuário do sistema. Necessária para validações de acesso.</param>
        /// <param name="sString_Conexao">String de conexão com o banco de dados.</param>
        public clsProduto_Valor_Atributo(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        /// <summary>
        /// Instancia um objeto que representa um valor de um atributo do produto.
        /// </summary>
        /// <param name="objSessao">Sessão do usuário do sistema. Necessária para validações de acesso.</param>
        /// <param name="objConexao">Objeto ConexaoSqlClient com a conexão que será utilizada.</param>
        public clsProduto_Valor_Atributo(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Sem ação.
        /// </summary>
        public void Salvar()
        {
           

        }

        /// <summary>
        /// Sem ação.
        /// </summary>
        public void Carregar()
        {
            
        }


        
    }
}
