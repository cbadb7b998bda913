/*
 * Persistent object holding only an ID; its Salvar and Carregar hide the base hooks and do
 * nothing.
 */
namespace BriveVan.Objetos
{
    public class clsAcerto_Financeiro : ClasseBase
    {
        #region Campos

        public string ID { get { return myID; } set { myID = value; } }
        private string myID = string.Empty;

        #endregion

        public clsAcerto_Financeiro(clsSessao objSessao) : base(objSessao) { }
        public clsAcerto_Financeiro(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsAcerto_Financeiro(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Has no body, so saving neither reaches the database nor sets Carregado.
        /// </summary>
        public void Salvar()
        {

        }

        public void Carregar()
        {

        }
    }
}
