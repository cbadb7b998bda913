using System;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Objeto representando Contabilistas.
    /// </summary>
    public class clsContabilista : ClasseBase
    {


        private string myID = String.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }


        private string myNome = String.Empty;
        /// <summary>
        /// CPF and CNPJ are stored exactly as given. No digit filtering or document validation is
        /// applied here.
        /// </summary>
        private string myCPF = String.Empty;
        private string myCRC = String.Empty;
        private string myCNPJ = String.Empty;
        /// <summary>
        /// Stays null when the object is built with the session-only constructor. The other two
        /// constructors create an empty clsEndereco, so callers must handle a null address.
        /// </summary>
        private clsEndereco myEndereco = null;
        private string myFone = String.Empty;
        private string myFAX = String.Empty;
        private string myEmail = String.Empty;

        /// <summary>
        /// Nome do contabilista.
        /// </summary>
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }


        /// <summary>
        /// CPF do contabilista.
        /// </summary>
        public string CPF
        {
            get { return myCPF; }
            set { myCPF = value; }
        }

        /// <summary>
        /// CRC do contabilista.
        /// </summary>
        public string CRC
        {
            get { return myCRC; }
            set { myCRC = value; }
        }

        /// <summary>
        /// CNPJ da empresa de contabilidade do contabilista.
        /// </summary>
        public string CNPJ
        {
            get { return myCNPJ; }
            set { myCNPJ = value; }
        }

        

        /// <summary>
        /// Endereço do contabilista.
        /// </summary>
        public clsEndereco Endereco
        {
            get { return myEndereco; }
            set { myEndereco = value; }
        }


        /// <summary>
        /// Telefone(s) do contabilista.
        /// </summary>
        public string Fone
        {
            get { return myFone; }
            set { myFone = value; }
        }

        /// <summary>
        /// FAX do contabilista.
        /// </summary>
        public string FAX
        {
            get { return myFAX; }
            set { myFAX = value; }
        }

        /// <summary>
        /// E-mail(s) de contato do contabilista.
        /// </summary>
        public string Email
        {
            get { return myEmail; }
            set { myEmail = value; }
        }

      

        /// <summary>
        /// Cria um novo objeto do tipo Contabilista.
        /// </summary>
        /// <param name="objSessao">Sessão do usuário. Necessária para validação de acesso.</param>
        public clsContabilista(clsSessao objSessao) : base(objSessao)
        {
            
        }

        /// <summary>
        /// Cria um novo objeto do tipo Contabilista
        /// </summary>
        /// <param name="objSessao">Sessão do usuário. Necessária para validação de acesso.</param>
        /// <param name="sString_Conexao">String de conexão com o banco de dados.</param>
        public clsContabilista(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
            // The address gets its own object, built from the same connection string.
            myEndereco = new clsEndereco(objSessao, sString_Conexao);
        }

        /// <summary>
        /// Cria um novo objeto do tipo Contabilista
        /// </summary>
        /// <param name="objSessao">Sessão do usuário. Necessária para validação de acesso.</param>
        /// <param name="objConexao">Objeto ConexaoSqlClient com a conexão que será utilizada.</param>
        public clsContabilista(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
            // The address receives the same connection object as the accountant.
            myEndereco = new clsEndereco(objSessao, objConexao);
        }

        /// <summary>
        /// Sem ação.
        /// </summary>
        private void Salvar()
        {
           

        }

        /// <summary>
        /// Sem ação.
        /// </summary>
        private void Carregar()
        {
            
        }

    }
}
