/*
 * Holds an ID and a description on top of ClasseBase. It offers the same three constructors as the
 * other classes: session only, session with a connection string, or session with an existing
 * connection.
 */
using CALTARIX;

namespace BriveVan.Objetos
{
    class clsHistorico_Financeiro : ClasseBase
    {
        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        /// <summary>
        /// Both fields start as empty strings, so reading ID or Descricao returns empty rather than
        /// null until a caller assigns null.
        /// </summary>
        private string myID = string.Empty;
        private string myDescricao = string.Empty;

        public clsHistorico_Financeiro(clsSessao objSessao) : base(objSessao) { }

        public clsHistorico_Financeiro(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsHistorico_Financeiro(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {
        }

        public void Carregar()
        {
        }
    }
}
