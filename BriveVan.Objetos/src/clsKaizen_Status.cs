/*
 * Loads one kaizen status row by numeric ID and exposes its name and a flag that marks whether the
 * status counts as concluded. clsKaizen creates it lazily from its stored key and returns it
 * through its Status property.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsKaizen_Status : ClasseBase
    {
        // Variaveis
        #region Variaveis
        private string myID = string.Empty;
        private string myNome = string.Empty;
        private bool myStatus_Conclusao = false;
        #endregion

        // Propriedades
        #region Propriedades
        public string ID { get => myID; set => myID = value; }
        public string Nome { get => myNome; set => myNome = value; }
        public bool Status_Conclusao { get => myStatus_Conclusao; set => myStatus_Conclusao = value; }
        #endregion

        // Construtor
        #region Construtor
        public clsKaizen_Status(clsSessao objSessao) : base(objSessao) { }
        public clsKaizen_Status(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsKaizen_Status(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        // Métodos
        #region Métodos
        public bool Carregar()
        {
            // The ID has to be set first. True is returned only when the procedure returns a row;
            // otherwise the fields stay unchanged.
            if (string.IsNullOrWhiteSpace(myID)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            bool bRetorno;
            Stored_Procedure clsQuery = new Stored_Procedure("sp_clsKaizen_Status_Carregar_ID");
            clsQuery.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(clsQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            if (clsQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            { _Carregar_Campos(clsQuery.Retorno_DataSet); }
            bRetorno = clsQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once its values have been copied into the fields.
            clsQuery.Retorno_DataSet.Dispose();
            clsQuery = null;
            return bRetorno;
        }
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["kaist_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["kaist_nome"].ToString();
            // The completion flag goes through Convert.ToBoolean, so a DBNull in kaist_conclusao
            // throws.
            myStatus_Conclusao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["kaist_conclusao"]);
        }
        #endregion
    }
}
