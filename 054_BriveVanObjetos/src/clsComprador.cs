/*
 * Holds a buyer's employee ID and turns it into a loaded clsFuncionario the first time Funcionario
 * is read, using the session and connection from the base class. That lazy load is the only
 * database work in this class.
 */
using EVRANO;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    public class clsComprador : ClasseBase
    {
        private clsFuncionario myFuncionario = null;
        private string myID = string.Empty;

        /// <summary>
        /// Funcionario que participa como comprador.
        /// </summary>
        public clsFuncionario Funcionario
        {
            get
            {
                // The employee loads only while nothing is cached and an ID is set. After that the
                // cached object is returned even if ID changes, because setting ID does not clear
                // the cache.
                if (myFuncionario == null && myID != string.Empty)
                {
                    // If the shared connection is open, the employee reuses it and leaves it open.
                    // Otherwise the employee is built from the connection string, and its own
                    // connection is closed right after the load.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                        myFuncionario.Conexao.Fechar();
                    }
                }
                return myFuncionario;
            }
            set
            {
                // Assigning here does not touch the ID field, so ID and Funcionario can end up
                // naming different employees.
                myFuncionario = value;
            }
        }

        /// <summary>
        /// Código único do registro no banco de dados.
        /// </summary>
        public string ID { get { return myID; } set { myID = value; } }

        #region "Construtores"
        /// <summary>
        /// INICIALIZAR SUAS VARIAVEIS
        /// </summary>
        /// <param name="objSessao"></param>
        public clsComprador(clsSessao objSessao) : base(objSessao) { }
        public clsComprador(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsComprador(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region "Métodos"
        public void Salvar() { }

        public void Carregar() { }
        #endregion
    }
}
