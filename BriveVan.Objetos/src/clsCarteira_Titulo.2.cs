/*
 * Describes a record that has only a string ID, built on ClasseBase, whose constructors pick the
 * session and connection. The static Carregar_Todos runs a stored procedure to list every row
 * without needing an instance.
 */
using System;
using CALTARIX;
using CALTARIX.SPED;
using System.Data;


namespace BriveVan.Objetos
{
    public class clsCarteira_Titulo : ClasseBase
    {
        #region Propriedades
        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        #endregion

        #region Construtores

        public clsCarteira_Titulo(clsSessao objSessao) : base(objSessao) { }
        public clsCarteira_Titulo(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCarteira_Titulo(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        public void Salvar()
        {
           
        }
        public void Carregar()
        {
           
        }
        /// <summary>
        /// Because it is static, it takes the connection explicitly. It returns the procedure's
        /// DataSet undisposed, so the caller owns it. Any exception from the call propagates as
        /// thrown, without passing through Erros.Traduzir_Erro.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_clsCarteira_Titulo_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }
        #endregion
    }
}
