/*
 * Holds a string ID on top of ClasseBase. Carregar returns true without reading the database, and
 * Salvar does nothing, so the ID is the only state this object keeps.
 */
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsMapa_Fiscal_Formula : ClasseBase
    {
        #region Construtores
        /// <summary>
        /// The parameterless constructor gives the base class a null session.
        /// </summary>
        public clsMapa_Fiscal_Formula() : base(null) { }
        public clsMapa_Fiscal_Formula(clsSessao objSessao) : base(objSessao) { }
        public clsMapa_Fiscal_Formula(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsMapa_Fiscal_Formula(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Atributos
        private string myID = string.Empty;
        #endregion

        #region Propriedades
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        #endregion

        #region Métodos
        #region Métodos Privados

        #endregion

        #region Métodos Públicos

        public void Salvar()
        {
            
        }

        public bool Carregar()
        {
            return true;
        }
        #endregion

        #region Métodos Protegidos
        #endregion
        #endregion
    }
}
