using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios
{
    /// <summary>
    /// Base of the business classes that are built from a session ID and a connection string
    /// (their callers pass GlobalUtil.Sessao.Sessao_Atual.ID and GlobalUtil.Logon.String_Conexao).
    /// Each operation opens its own connection from myString_Conexao.
    /// </summary>
    public abstract class ClasseBaseNegocios
    {
        protected clsSessao mySessao;
        protected string myString_Conexao;

        protected ClasseBaseNegocios(string sID_Sessao, string sString_Conexao)
        {
            myString_Conexao = sString_Conexao;

            // The program's own session is used as it is; another ID is loaded from the database.
            clsSessao objAtual = GlobalUtil.Sessao.Sessao_Atual;
            if (objAtual != null && objAtual.ID == sID_Sessao)
            {
                mySessao = objAtual;
            }
            else
            {
                mySessao = new clsSessao((clsUsuario)null, sString_Conexao) { ID = sID_Sessao };
                mySessao.Carregar();
            }
        }
    }
}
