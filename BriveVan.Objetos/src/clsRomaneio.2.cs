/*
 * A romaneio entity that carries only a string ID, empty by default. Its three constructors pass
 * the session, plus an optional connection string or connection object, to ClasseBase.
 */
namespace BriveVan.Objetos
{
    public class clsRomaneio : ClasseBase
    {
        #region Variaveis/Propriedades Internas
        /// <summary>
        /// Plain wrapper over myID with no validation.
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        private string myID = string.Empty;
        #endregion
        #region Construtores
        public clsRomaneio(clsSessao objSessao) : base(objSessao) { }
        public clsRomaneio(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRomaneio(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion


        public void Salvar()
        {
        }

        public void Carregar()
        {
        }

    }
}
