using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Código da classe de Acerto Financeiro
    /// </summary>
    public class clsAcerto_Financeiro : ClasseBase
    {

        #region "Atributos"

        /// <summary>
        /// Empty rather than null by default.
        /// </summary>
        private string myID = string.Empty;

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }


        #endregion

        #region "Construtores"
        /// <summary>
        /// Construtor que aceita objeto de sessão, sem abrir conexão
        /// </summary>
        public clsAcerto_Financeiro(clsSessao objSessao) : base(objSessao)
        { }
        /// <summary>
        /// Construtor que aceita objeto de sessão e abre conexâo à string passada
        /// </summary>
        public clsAcerto_Financeiro(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        /// <summary>
        /// Construtor que aceita conexão passada nos parâmetros. 
        /// Método mais recomendado de uso para classes de negócio que 
        /// sempre devem ter um objeto de conexão de SqlClient.
        /// </summary>
        public clsAcerto_Financeiro(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        #endregion

        #region "Métodos"

        /// <summary>
        /// Método de salvamento do Acerto Financeiro, ainda sem implementação.
        /// </summary>
        public void Salvar()
        { }
        /// <summary>
        /// Método de carga do Acerto Financeiro, ainda sem implementação.
        /// </summary>
        public void Carregar()
        { }
        #endregion

    }

}
