/*
 * Carries only an identifier on top of ClasseBase; its three constructors pass the session,
 * optionally with a connection string or an existing connection, straight to the base.
 */
using EVRANO;

namespace BriveVan.Objetos
{
    public class clsRomaneio : ClasseBase
    {
        #region Membros privados

        private string myID = string.Empty;

        #endregion

        #region Propriedades

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        #endregion

        #region Construtores e Destrutores

        public clsRomaneio(clsSessao objSessao) : base(objSessao) { }

        public clsRomaneio(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsRomaneio(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Metodos

        public void Salvar()
        {

        }

        public void Carregar()
        {

        }

        #endregion
    }
}
