/*
 * Holds a culture's ID and name, both starting as empty strings, on top of ClasseBase. The three
 * constructors pass to the base class either a session alone, a session with a connection string,
 * or a session with an existing ConexaoSqlClient.
 */
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCultura : ClasseBase
    {
        #region Atributos
        private string myID        = string.Empty;
        private string myNome      = string.Empty;

        public string Nome         { get { return myNome; }       set { myNome = value; } }
        public string ID           { get { return myID; }         set { myID = value; } }
        #endregion

        #region Construtor

        public clsCultura(clsSessao objSessao) : base(objSessao) { }

        public clsCultura(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsCultura(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos
        private void Salvar()
        {
        }

        public void Carregar()
        {
        }
        #endregion
    }
}
