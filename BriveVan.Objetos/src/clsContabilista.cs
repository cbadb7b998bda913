/*
 * Holds an accountant's identity and contact data (name, CPF, CRC, CNPJ, phone, fax, e-mail and an
 * address object), all exposed through plain get/set properties over fields that start empty. The
 * constructors that take a connection string or a connection also create the address with the same
 * session and connection, so the address works on the accountant's connection. The constructor
 * that takes only a session leaves Endereco null until it is assigned.
 */
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>Define o objeto Contabilista e suas operações.</summary>
	public class clsContabilista: ClasseBase
    {
        #region Variáveis

        /// <summary>
        /// Key of the record as text; it starts empty and changes only through the ID property.
        /// </summary>
        private string myID = string.Empty;
        private string myNome = string.Empty;
        private string myCPF = string.Empty;
        private string myCRC = string.Empty;
        private string myCNPJ= string.Empty;
        /// <summary>
        /// Stays null after the constructor that takes only a session; the other constructors fill
        /// it, and the Endereco setter can replace it or clear it.
        /// </summary>
        private clsEndereco myEndereco = null;        
        private string myFone = string.Empty;
        private string myFAX = string.Empty;
        private string myEmail = string.Empty;

        #endregion

        #region Propriedades

        /// <summary>Retorna ou atribui Nome.</summary>
		public string Nome
        {
            get
            {
                return this.myNome;
            }
            set
            {
                this.myNome = value;
            }
        }

        /// <summary>Retorna ou atribui CPF.</summary>
		public string CPF
        {
            get
            {
                return this.myCPF;
            }
            set
            {
                this.myCPF = value;
            }
        }

        /// <summary>Retorna ou atribui CRC.</summary>
		public string CRC
        {
            get
            {
                return this.myCRC;
            }
            set
            {
                this.myCRC = value;
            }
        }

        /// <summary>Retorna ou atribui CNPJ.</summary>
		public string CNPJ
        {
            get
            {
                return this.myCNPJ;
            }
            set
            {
                this.myCNPJ = value;
            }
        }

        /// <summary>Retorna ou atribui Endereco.</summary>
		public clsEndereco Endereco
        {
            get
            {
                return this.myEndereco;
            }
            set
            {
                this.myEndereco = value;
            }
        }

        /// <summary>Retorna ou atribui Fone.</summary>
		public string Fone
        {
            get
            {
                return this.myFone;
            }
            set
            {
                this.myFone = value;
            }
        }

        /// <summary>Retorna ou atribui FAX.</summary>
		public string FAX
        {
            get
            {
                return this.myFAX;
            }
            set
            {
                this.myFAX = value;
            }
        }

        /// <summary>Retorna ou atribui Email.</summary>
		public string Email
        {
            get
            {
                return this.myEmail;
            }
            set
            {
                this.myEmail = value;
            }
        }

        /// <summary>Retorna ou atribui ID.</summary>
		public string ID
        {
            get
            {
                return this.myID;
            }
            set
            {
                this.myID = value;
            }
        }

        #endregion
        #region Construtores

        /// <summary>Construtor da Classe</summary>
        public clsContabilista(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsContabilista(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            // Passes this.myConexao, the connection held once the base constructor has run, rather
            // than the string itself, so the accountant and its address share one connection
            // object.
            this.myEndereco = new clsEndereco(objSessao, this.myConexao);
        }

        public clsContabilista(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            // The caller's connection is handed on unchanged, so the address uses the very same
            // connection object as this instance.
            this.myEndereco = new clsEndereco(objSessao, objConexao);
        }

        #endregion
        #region SP: Salvar/Excluir

        private void Salvar()
        {
        }

        #endregion
        #region SP: Carregar
        private void Carregar()
        {
        }
        #endregion
    }
}
