/*
 * Holds a string ID for a product attribute on top of ClasseBase, built with a session and
 * optionally a connection string or a shared connection.
 */
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos {
    public class clsProduto_Atributo : ClasseBase {
        public string ID {
            get {
                return myID;
            }
            set {
                myID = value;
            }
        }
        private string myID = string.Empty;
        public clsProduto_Atributo(clsSessao objSessao) : base(objSessao) {
        }
        public clsProduto_Atributo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) {
        }
        public clsProduto_Atributo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) {
        }
        public void Salvar() {
        }
        public void Carregar() {
        }
    }
}
