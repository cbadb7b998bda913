using CALTARIX;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Same session and connection handling as ClasseBase, without the loaded flag or the
    /// persistence methods.
    /// </summary>
    public abstract class ClasseBaseConexao
    {
        protected bool myFechar_Conexao;
        protected clsUsuario myUsuario;
        protected clsSessao mySessao;
        protected ConexaoSqlClient myConexao;

        /// <summary>
        /// Construtor que aceita objeto de sessão, sem abrir conexão
        /// </summary>
        public ClasseBaseConexao(clsSessao objSessao)
        {
            this.myFechar_Conexao = false;
            // Always true here, so the user comes from the session, or stays null when the session
            // is null.
            if (this.myUsuario == null)
                this.myUsuario = objSessao?.Usuario;
            this.mySessao = objSessao;
        }

        /// <summary>
        /// Construtor que aceita objeto de sessão e abre conexâo à string passada
        /// </summary>
        public ClasseBaseConexao(clsSessao objSessao, string sString_Conexao)
        {
            // Connection created from the string is owned by this instance and closed on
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
        public ClasseBaseConexao(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            // Caller-supplied connection is not closed by the finalizer.
            myConexao = objConexao;
            this.myFechar_Conexao = false;
            if (this.myUsuario == null)
                this.myUsuario = objSessao?.Usuario;
            this.mySessao = objSessao;
        }

        /// <summary>
        /// Destrutor que fecha o objeto de conexão de SqlClient quando aberto pela própria classe
        /// </summary>
        ~ClasseBaseConexao()
        {
            // Close failures on the finalizer thread are ignored so they cannot crash the process.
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
                // Reassigning the same connection is a no-op, which keeps it open.
                if (this.myConexao == value)
                    return;

                try
                {
                    // Only a connection this object created is closed. Any exception is ignored.
                    if (this.myFechar_Conexao)
                        this.myConexao.Fechar();
                }
                catch { }
                this.myConexao = null;
                this.myConexao = value;
                // The new connection is treated as caller-owned and is not closed by the
                // finalizer.
                this.myFechar_Conexao = false;
            }
        }
    }
}
