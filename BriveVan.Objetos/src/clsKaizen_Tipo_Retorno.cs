/*
 * Loads one kaizen return-type row by numeric ID to get its name. A static method, Carregar_Todos,
 * hands back the whole DataSet from a list procedure. clsKaizen creates instances lazily from its
 * stored key and returns them through its Tipo_Retorno property.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsKaizen_Tipo_Retorno : ClasseBase
    {
        // Variaveis
        #region Variaveis
        private string myID = string.Empty;
        private string myNome = string.Empty;
        #endregion

        // Propriedades
        #region Propriedades
        public string ID { get => myID; set => myID = value; }
        public string Nome { get => myNome; set => myNome = value; }
        #endregion

        // Construtor
        #region Construtor
        public clsKaizen_Tipo_Retorno(clsSessao objSessao) : base(objSessao) { }
        public clsKaizen_Tipo_Retorno(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsKaizen_Tipo_Retorno(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        // Métodos
        #region Métodos
        public bool Carregar()
        {
            // A blank ID throws before the query runs. With no matching row the method returns
            // false and the fields stay as they were set.
            if (string.IsNullOrWhiteSpace(myID)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            bool bRetorno;
            Stored_Procedure clsQuery = new Stored_Procedure("sp_clsKaizen_Tipo_Retorno_Carregar_ID");
            clsQuery.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(clsQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // Only the first row of the first table is copied.
            if (clsQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            { _Carregar_Campos(clsQuery.Retorno_DataSet); }
            bRetorno = clsQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;
            clsQuery.Retorno_DataSet.Dispose();
            clsQuery = null;
            return bRetorno;
        }
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["kaitp_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["kaitp_nome"].ToString();
        }
        /// <summary>
        /// Needs a connection passed in and calls the overload without a return-type argument. The
        /// returned DataSet is not disposed here, so the caller owns it.
        /// </summary>
        public static System.Data.DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure clsQuery = new Stored_Procedure("sp_clsKaizen_Tipo_Retorno_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(clsQuery);
            return clsQuery.Retorno_DataSet;
        }
        #endregion
    }
}
