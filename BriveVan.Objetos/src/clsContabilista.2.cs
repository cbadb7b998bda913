/*
 * Holds an accountant's registration and contact data as plain strings plus an address object,
 * tied to a session and optionally a database connection through ClasseBase. The constructor
 * chosen decides whether an address exists: only the two constructors that take a connection build
 * one, and it shares that connection.
 */
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsContabilista : ClasseBase
    {
        #region Variáveis
        /// <summary>
        /// Every string field starts as an empty string, so the getters return empty rather than
        /// null until a caller assigns null.
        /// </summary>
        private string myID = string.Empty;

		private string myNome = string.Empty;
		private string myCPF = string.Empty;
		private string myCRC = string.Empty;
		private string myCNPJ = string.Empty;
		/// <summary>
		/// Stays null when the object is built with only a session, so callers must check Endereco
		/// before using it.
		/// </summary>
		private clsEndereco myEndereco = null;
		private string myFone = string.Empty;
		private string myFAX = string.Empty;
		private string myEmail = string.Empty;
		#endregion

		#region Propriedades
		/// <summary>
		/// This setter and the ones below store the value unchanged, with no format check on CPF,
		/// CNPJ, CRC or Email.
		/// </summary>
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

		public string CPF
		{
			get
			{
				return myCPF;
			}
			set
			{
				myCPF = value;
			}
		}

		public string CRC
		{
			get
			{
				return myCRC;
			}
			set
			{
				myCRC = value;
			}
		}

		public string CNPJ
		{
			get
			{
				return myCNPJ;
			}
			set
			{
				myCNPJ = value;
			}
		}

		public clsEndereco Endereco
		{
			get
			{
				return myEndereco;
			}
			set
			{
				myEndereco = value;
			}
		}

		public string Fone
		{
			get
			{
				return myFone;
			}
			set
			{
				myFone = value;
			}
		}

		public string FAX
		{
			get
			{
				return myFAX;
			}
			set
			{
				myFAX = value;
			}
		}

		public string Email
		{
			get
			{
				return myEmail;
			}
			set
			{
				myEmail = value;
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
        #endregion

        #region Construtor
        public clsContabilista(clsSessao objSessao)
         : base(objSessao)
        { }

		public clsContabilista(clsSessao objSessao, string sString_Conexao)
		: base(objSessao, sString_Conexao)
		{
			// Runs after the base constructor has finished, so it hands the address the base's
			// myConexao rather than the raw connection string.
			myEndereco = new clsEndereco(objSessao, myConexao);
		}

        public clsContabilista(clsSessao objSessao, ConexaoSqlClient objConexao)
          : base(objSessao, objConexao)
        {
            // Passes the same connection object, so the address and this object work over one
            // connection.
            myEndereco = new clsEndereco(objSessao, objConexao);
        }
        #endregion
        #region Métodos
        private void Salvar()
		{ }

		private void Carregar()
		{ }
		#endregion
    }
}
