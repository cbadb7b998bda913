/*
 * Carries the delivery recipient's data for an own invoice: contact fields, tax IDs and an
 * address. The contact and tax ID strings start empty rather than null. The address is created in
 * the constructor from the given session and connection, so it is never null until someone assigns
 * null to it.
 */
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Propria_Entrega
    {

        #region Variáveis
        #endregion
        #region Propriedades

        #region Nome
        public string Nome { get; set; } = string.Empty;
        #endregion
        #region Telefone
        public string Telefone { get; set; } = string.Empty;
        #endregion
        #region Email
        public string Email { get; set; } = string.Empty;
        #endregion
        #region IE
        public string IE { get; set; } = string.Empty;
        #endregion
        #region CPF
        public string CPF { get; set; } = string.Empty;
        #endregion
        #region CNPJ
        public string CNPJ { get; set; } = string.Empty;
        #endregion
        #region Endereco
        public clsEndereco Endereco { get { return myEndereco; } set { myEndereco = value; } }
        private clsEndereco myEndereco = null;
        #endregion  

        #endregion

        #region Construtores

        /// <summary>
        /// Both constructors only create the address, one from a connection string and one from an
        /// existing connection. The session and connection go to the address and are not kept here.
        /// </summary>
        public clsNota_Fiscal_Propria_Entrega(clsSessao objSessao, string sString_Conexao)
        {
            myEndereco = new clsEndereco(objSessao, sString_Conexao);
        }

        public clsNota_Fiscal_Propria_Entrega(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
        {
            myEndereco = new clsEndereco(objSessao, objConexao);
        }

        #endregion

        #region Métodos Públicos

        #endregion
    }
}
