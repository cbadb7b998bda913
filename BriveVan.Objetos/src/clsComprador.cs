/*
 * Ties a buyer to an employee record that has the same ID. The Funcionario property loads a
 * clsFuncionario lazily on first read and caches it. It reuses the buyer's connection when that
 * connection is open; otherwise it loads over a separate connection built from the same connection
 * string and closes it afterwards.
 */
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsComprador : ClasseBase
    {
        private string myID = string.Empty;
        public string ID
        {
            get => myID;
            set => myID = value;
        }

        private clsFuncionario myFuncionario = null;
        public clsFuncionario Funcionario
        {
            get
            {
                if (myFuncionario == null)
                {
                    // With an empty ID nothing is loaded and the getter returns null. Because the
                    // cache stays null, a later read after ID is set will try the load again.
                    if (myID != string.Empty)
                    {
                        // An open connection is shared, so the employee is read over the caller's
                        // connection instead of a new one.
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myFuncionario = new clsFuncionario(mySessao, myConexao);
                            myFuncionario.ID = myID;
                            myFuncionario.Carregar();
                        }
                        else
                        {
                            myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                            myFuncionario.ID = myID;
                            myFuncionario.Carregar();
                            // Only the separately created connection is closed here; the buyer's
                            // own connection is left in whatever state it was.
                            myFuncionario.Conexao.Fechar();
                        }
                    }
                }
                return myFuncionario;
            }
            set
            {
                // Assigning replaces the cache and skips loading. Assigning null makes the next
                // read reload from ID.
                myFuncionario = value;
            }
        }

        public clsComprador(clsSessao objSessao) : base(objSessao) { }
        public clsComprador(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsComprador(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        { }

        public void Carregar()
        { }
    }
}
