/*
 * Holds only a string ID on top of the ClasseBase constructors. Carregar reports success without
 * reading anything, and Salvar performs no work.
 */
namespace BriveVan.Objetos
{
    public class clsMapa_Fiscal_Formula : ClasseBase
    {
        private string myID = string.Empty;
        public string ID
        {
            get => myID;
            set => myID = value;
        }

        public clsMapa_Fiscal_Formula() : base(null)
        {
        }

        public clsMapa_Fiscal_Formula(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsMapa_Fiscal_Formula(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsMapa_Fiscal_Formula(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
        }

        /// <summary>
        /// Returns true whatever ID holds, so the result cannot tell whether a record exists.
        /// </summary>
        public bool Carregar()
        {
            return true;
        }
    }
}
