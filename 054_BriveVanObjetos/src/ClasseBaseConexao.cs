/*
 * Same session, user and connection handling as ClasseBase, without the loaded flag or persistence
 * hooks. The connection-string constructor owns its connection and the finalizer closes it; a
 * passed-in or assigned connection is left to the caller.
 */
namespace BriveVan.Objetos
{
    public abstract class ClasseBaseConexao
    {
        protected bool myFechar_Conexao;

        protected clsUsuario myUsuario;
        protected clsSessao mySessao;
        protected EVRANO.ConexaoSqlClient myConexao;

        public ClasseBaseConexao(clsSessao objSessao)
        {
            myFechar_Conexao = false;
            if (myUsuario == null)
                myUsuario = objSessao?.Usuario;
            mySessao = objSessao;
        }

        public ClasseBaseConexao(clsSessao objSessao, string sString_Conexao)
        {
            myConexao = new EVRANO.ConexaoSqlClient(sString_Conexao);
            myFechar_Conexao = true;
            if (myUsuario == null)
                myUsuario = objSessao?.Usuario;
            mySessao = objSessao;
        }

        public ClasseBaseConexao(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao)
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
                catch { }
            }
        }

        public EVRANO.ConexaoSqlClient Conexao
        {
            get { return myConexao; }
            set
            {
                // With no current connection the call throws and the empty catch discards it, so
                // assigning to an object built with only a session still works.
                try
                {
                    myConexao.Fechar();
                } catch { }
                myConexao = null;
                myConexao = value;
                myFechar_Conexao = false;
            }
        }
    }
}
