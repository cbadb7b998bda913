/*
 * Holds an accountant's registration data, contact details and address as plain properties, with
 * no persistence of its own. clsFilial creates one per branch, fills it from the branch row and
 * writes its fields back through the branch's stored procedures. The connection-taking
 * constructors give the inner clsEndereco the same connection source. The session-only constructor
 * creates no address, so Endereco stays null until it is assigned.
 */
using CALTARIX.Std;
using CALTARIX.Std.Funcoes;
using CALTARIX.Exceptions.Std;
using System.Data.SqlClient;

namespace BriveVan.Objetos.Std
{
    public class clsContabilista : ClasseBase
    {
        public clsContabilista(clsSessao objSessao) :
            base(objSessao)
        {
        }

        /// <summary>
        /// The accountant and its address each hold a separate ConexaoSqlClient, both built from
        /// the same string, and this instance is marked to close its own one.
        /// </summary>
        public clsContabilista(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {
            myEndereco = new clsEndereco(objSessao, sString_Conexao);
        }

        /// <summary>
        /// The address receives the same connection object, and this instance is not marked to
        /// close it, so its lifetime stays with the caller.
        /// </summary>
        public clsContabilista(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {
            myEndereco = new clsEndereco(objSessao, objConexao);
        }

        private string myID = string.Empty;
        private string myNome = string.Empty;
        private string myCPF = string.Empty;
        private string myCRC = string.Empty;
        private string myCNPJ = string.Empty;
        /// <summary>
        /// Null unless a connection-taking constructor or the Endereco setter supplies one; any
        /// code that reads Endereco.CEP or the other address fields needs it set first.
        /// </summary>
        private clsEndereco myEndereco = null;
        private string myFone = string.Empty;
        private string myFAX = string.Empty;
        private string myEmail = string.Empty;

        public string Nome
        {
            set
            {
                myNome = value;
            }
            get
            {
                return myNome;
            }
        }

        public string CPF
        {
            set
            {
                myCPF = value;
            }
            get
            {
                return myCPF;
            }
        }

        public string CRC
        {
            set
            {
                myCRC = value;
            }
            get
            {
                return myCRC;
            }
        }

        public string CNPJ
        {
            set
            {
                myCNPJ = value;
            }
            get
            {
                return myCNPJ;
            }
        }

        public clsEndereco Endereco
        {
            set
            {
                myEndereco = value;
            }
            get
            {
                return myEndereco;
            }
        }

        public string Fone
        {
            set
            {
                myFone = value;
            }
            get
            {
                return myFone;
            }
        }

        public string FAX
        {
            set
            {
                myFAX = value;
            }
            get
            {
                return myFAX;
            }
        }

        public string Email
        {
            set
            {
                myEmail = value;
            }
            get
            {
                return myEmail;
            }
        }

        public string ID
        {
            set
            {
                myID = value;
            }
            get
            {
                return myID;
            }
        }

        private void Salvar()
        {

        }

        private void Carregar()
        {

        }
    }
}
