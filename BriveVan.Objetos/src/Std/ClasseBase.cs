/*
 * Provides two abstract bases for business objects. Each holds a session, the session's user and a
 * ConexaoSqlClient. ClasseBase adds a loaded flag and overridable Salvar, Excluir and Carregar
 * hooks; ClasseBaseConexao has neither. The constructor decides who owns the connection: given a
 * connection string, it creates a connection and marks it for the finalizer to close; given only a
 * session, or an existing connection, closing is left to the caller. Derived classes use myConexao
 * directly for their stored-procedure calls and set myCarregado after a successful load or insert.
 */
using System.Data.SqlClient;
using CALTARIX.Std;
using CALTARIX.Exceptions.Std;

namespace BriveVan.Objetos.Std
{
    public abstract class ClasseBase
    {
        /// <summary>
        /// True only when this instance built its own connection from a string; the finalizer
        /// closes the connection only in that case, and the Conexao setter resets it to false.
        /// </summary>
        protected bool myFechar_Conexao;

        protected clsUsuario myUsuario;
        protected clsSessao mySessao;
        protected ConexaoSqlClient myConexao;

        public bool Carregado
        {
            get
            {
                return myCarregado;
            }
        }

        /// <summary>
        /// Derived classes set this after a row has been read or a new key returned; nothing here
        /// sets it back to false.
        /// </summary>
        protected bool myCarregado = false;

        /// <summary>
        /// No connection is created, so myConexao stays null until the Conexao setter assigns one.
        /// </summary>
        public ClasseBase(clsSessao objSessao)
        {
            myFechar_Conexao = false;
            // A null session leaves myUsuario null rather than throwing, through the
            // null-conditional access.
            if (myUsuario == null)
                myUsuario = objSessao?.Usuario;

            mySessao = objSessao;
        }

        public ClasseBase(clsSessao objSessao, string sString_Conexao)
        {
            myConexao = new ConexaoSqlClient(sString_Conexao);
            myFechar_Conexao = true;
            if (myUsuario == null)
                myUsuario = objSessao?.Usuario;

            mySessao = objSessao;
        }

        public ClasseBase(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            myConexao = objConexao;
            myFechar_Conexao = false;
            if (myUsuario == null)
                myUsuario = objSessao?.Usuario;
            mySessao = objSessao;
        }

        /// <summary>
        /// Runs on the garbage collector's finalizer thread at an unspecified time; any exception
        /// from Fechar is discarded so that finalization itself cannot fail.
        /// </summary>
        ~ClasseBase()
        {
            if (myFechar_Conexao)
            {
                try
                {
                    myConexao.Fechar();
                }
                catch
                {
                }
            }
        }

        public ConexaoSqlClient Conexao
        {
            get
            {
                return myConexao;
            }
            // Closes whatever connection was held before, whether it was created here or passed
            // in, and discards any error from that, including the one raised when no connection
            // was held. It then adopts the new connection as not owned, so the finalizer will
            // leave it open.
            set
            {
                try
                {
                    myConexao.Fechar();
                }
                catch
                {
                }
                myConexao = null;

                myConexao = value;
                myFechar_Conexao = false;
            }
        }

        public enum eCarregar_Persistencia_Por
        {
            ID,
            Codigo
        }

        protected virtual void Salvar()
        {
        }
        protected virtual void Excluir()
        {
        }
        protected virtual bool Carregar()
        {
            return false;
        }
    }

    /// <summary>
    /// Same connection and user handling as ClasseBase, without the loaded flag or the persistence
    /// hooks.
    /// </summary>
    public abstract class ClasseBaseConexao
    {
        protected bool myFechar_Conexao;

        protected clsUsuario myUsuario;
        protected clsSessao mySessao;
        protected ConexaoSqlClient myConexao;

        public ClasseBaseConexao(clsSessao objSessao)
        {
            myFechar_Conexao = false;
            if (myUsuario == null)
                myUsuario = objSessao?.Usuario;

            mySessao = objSessao;
        }

        public ClasseBaseConexao(clsSessao objSessao, string sString_Conexao)
        {
            myConexao = new ConexaoSqlClient(sString_Conexao);
            myFechar_Conexao = true;
            if (myUsuario == null)
                myUsuario = objSessao?.Usuario;

            mySessao = objSessao;
        }

        public ClasseBaseConexao(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            myConexao = objConexao;
            myFechar_Conexao = false;
            if (myUsuario == null)
                myUsuario = objSessao?.Usuario;
            mySessao = objSessao;
        }

        ~ClasseBaseConexao()
        {
            if (myFechar_Conexao)
            {
                try
                {
                    myConexao.Fechar();
                }
                catch
                {
                }
            }
        }

        public ConexaoSqlClient Conexao
        {
            get
            {
                return myConexao;
            }
            set
            {
                try
                {
                    myConexao.Fechar();
                }
                catch
                {
                }
                myConexao = null;

                myConexao = value;
                myFechar_Conexao = false;
            }
        }
    }
}
