/*
 * Wraps a string ID on top of ClasseBase's session and connection handling. Salvar and Carregar
 * have empty bodies, so calling them neither reads nor writes anything.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsRomaneio : ClasseBase
    {
        #region Propriedades públicas

        /// <summary>
        /// Backed by myID, which starts as an empty string.
        /// </summary>
        public string ID { get { return myID; } set { myID = value; } }

        #endregion

        #region Declarações

        string myID = string.Empty;

        #endregion

        #region Construtores da classe

        public clsRomaneio(clsSessao objSessao) : base(objSessao) { }
        public clsRomaneio(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRomaneio(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos públicas

        public void Salvar()
        {
        }
        public void Carregar()
        {
        }

        #endregion
    }
}
