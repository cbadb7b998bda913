using CALTARIX;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe base com construtores iniciais para classes de negócio, bem como destrutor de
    /// controle de conexões de banco de dados
    /// </summary>
    public abstract class ClasseBase
    {
        /// <summary>
        /// True only when this instance built its own connection from a connection string; the
        /// finalizer closes the connection only in that case.
        /// </summary>
        protected bool myFechar_Conexao;
        protected clsUsuario myUsuario;
        protected clsSessao mySessao;
        protected ConexaoSqlClient myConexao;
        public bool Carregado
        { get { return myCarregado; } }
        protected bool myCarregado = false;

        /// <summary>
        /// Construtor que aceita objeto de sessão, sem abrir conexão
        /// </summary>
        public ClasseBase(clsSessao objSessao)
        {
            this.myFechar_Conexao = false;
            // Always true inside a constructor, so the user is taken from the session; a null
            // session leaves the user null.
            if (this.myUsuario == null)
                this.myUsuario = objSessao?.Usuario;
            this.mySessao = objSessao;
        }

        /// <summary>
        /// Construtor que aceita objeto de sessão e abre conexâo à string passada
        /// </summary>
        public ClasseBase(clsSessao objSessao, string sString_Conexao)
        {
            // This instance owns the connection it creates here, so it is marked to be closed on
            // finalization.
            myConexao = new ConexaoSqlClient(sString_Conexao);
            this.myFechar_Conexao = true;
            if (this.myUsuario == null)
                this.myUsuario = objSessao?.Usuario;
            this.mySessao = objSessao;
        }

        /// <summary>
        /// Construtor que aceita conexão passada nos parâmetros. 
        /// Método mais recomendado de uso para classes de negócio que 
        /// sempre devem ter um objeto de conexão de SqlClient.
        /// </summary>
        public ClasseBase(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            // A connection passed in belongs to the caller and is never closed by this instance's
            // finalizer.
            myConexao = objConexao;
            this.myFechar_Conexao = false;
            if (this.myUsuario == null)
                this.myUsuario = objSessao?.Usuario;
            this.mySessao = objSessao;
        }

        /// <summary>
        /// Destrutor que fecha o objeto de conexão de SqlClient quando aberto pela própria classe
        /// </summary>
        ~ClasseBase()
        {
            // Runs on the finalizer thread at an unpredictable time; any failure while closing is
            // swallowed so it cannot end the process.
            if (this.myFechar_Conexao)
            {
                try
                {
                    this.myConexao.Fechar();
                }
                catch { }
            }
        }

        /// <summary>
        /// Propriedade que define o objeto de controle de SqlClient da conexão com 
        /// o banco no SQL Server.
        /// </summary>
        public ConexaoSqlClient Conexao
        {
            get
            {
                return this.myConexao;
            }
            set
            {
                // Assigning the same connection again must not close it, or the object would keep
                // a closed connection.
                if (this.myConexao == value)
                    return;

                try
                {
                    // The old connection is closed only when this object created it.
                    if (this.myFechar_Conexao && this.myConexao != null)
                        this.myConexao.Fechar();
                }
                catch { }
                this.myConexao = null;
                this.myConexao = value;
                // After a swap the new connection is treated as caller-owned and is not closed by
                // the finalizer.
                this.myFechar_Conexao = false;
            }
        }

        #region "Métodos de persistência"

        /// <summary>
        /// Selects whether persistence loads by ID or by code.
        /// </summary>
        public enum eCarregar_Persistencia_Por
        {
            ID,
            Codigo
        }


        protected virtual void Salvar()
        { }

        protected virtual void Excluir()
        { }

        /// <summary>
        /// Default load reports that nothing was loaded; subclasses override to load their own
        /// data.
        /// </summary>
        protected virtual bool Carregar()
        { return false; }

        public void Descarregar()
        {
            // Only clears the loaded flag; property values keep their current contents.
            this.myCarregado = false;
        }

        #endregion

    }
}
