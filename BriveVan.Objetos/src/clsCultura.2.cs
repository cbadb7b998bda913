/*
 * Holds a culture's ID and Nome as plain get/set properties over private fields. Like the other
 * ClasseBase objects, it is constructed from a session, optionally with a connection string or an
 * existing ConexaoSqlClient.
 */
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCultura : ClasseBase
    {
        private string myID = string.Empty;
        private string myNome = string.Empty;

        public string Nome
        {
            get
            {
                return myNome;
            }
            set
            {
                myNome = value;
            }
        }

        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        /// <summary>
        /// Each constructor only forwards its arguments to ClasseBase.
        /// </summary>
        public clsCultura(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCultura(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCultura(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {

        }

        public void Carregar()
        {
        }
    }
}
