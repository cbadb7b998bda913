/*
 * Base for persistent objects: holds the session, its user, a SQL connection and a loaded flag. A
 * connection created here from a connection string is owned and closed by the finalizer; one
 * passed in or assigned later is not.
 */
namespace BriveVan.Objetos
{
    public abstract class ClasseBase
    {
        /// <summary>
        /// True only after the connection-string constructor; it decides whether the finalizer
        /// closes the connection.
        /// </summary>
        protected bool myFechar_Conexao;
        public bool Carregado { get { return myCarregado; } }
        /// <summary>
        /// Stays false until a subclass sets it after a successful load or insert.
        /// </summary>
        protected bool myCarregado = false;

        protected clsUsuario myUsuario;
        protected clsSessao mySessao;
        protected EVRANO.ConexaoSqlClient myConexao;

        public ClasseBase(clsSessao objSessao)
        {
            myFechar_Conexao = false;
            // A null session leaves both the user and the session null.
            if (myUsuario == null)
                myUsuario = objSessao?.Usuario;
            mySessao = objSessao;
        }

        public ClasseBase(clsSessao objSessao, string sString_Conexao)
        {
            myConexao = new EVRANO.ConexaoSqlClient(sString_Conexao);
            myFechar_Conexao = true;
            if (myUsuario == null)
                myUsuario = objSessao?.Usuario;
            mySessao = objSessao;
        }

        public ClasseBase(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao)
        {
            myConexao = objConexao;
            myFechar_Conexao = false;
            if (myUsuario == null)
                myUsuario = objSessao?.Usuario;
            mySessao = objSessao;
        }

        ~ClasseBase()
        {
            if (myFechar_Conexao)
            {
                try
                {
                    myConexao.Fechar();
                }
                catch { }
            }
        }

        public EVRANO.ConexaoSqlClient Conexao
        {
            get { return myConexao; }
            set
            {
                // Closes the current connection even when another object passed it in, and
                // discards any error from closing.
                try
                {
                    if (myConexao != null)
                        myConexao.Fechar();
                }
                catch { }
                myConexao = null;
                myConexao = value;
                // The new connection counts as the caller's, so the finalizer will not close it.
                myFechar_Conexao = false;
            }
        }

        /// <summary>
        /// Subclasses hide these with new, so a call through a ClasseBase reference reaches these
        /// empty defaults.
        /// </summary>
        protected virtual void Salvar() { }
        protected virtual void Excluir() { }
        protected virtual bool Carregar() { return false; }

        public enum eCarregar_Persistencia_Por { ID, Codigo }
    }
}
