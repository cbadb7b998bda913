/*
 * Holds one CST PIS record and loads it from the database over the connection inherited from
 * ClasseBase. Callers set ID, then call Carregar, which runs a stored procedure with that key and
 * copies the first returned row into the private fields behind the properties. Carregar_Todos is
 * static: it works on a connection it is given and hands back the full result set.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCST_PIS : ClasseBase
    {
        private string myID = string.Empty;
        private string myDescricao = string.Empty;
        private bool myGera_Credito_Debito = false;
        private bool myCST_de_Entrada = false;
        private bool myCST_de_Saida = false;

        public bool CST_de_Entrada { get { return myCST_de_Entrada; } set { myCST_de_Entrada = value; } }

        public bool CST_de_Saida { get { return myCST_de_Saida; } set { myCST_de_Saida = value; } }

        public bool Gera_Credito_Debito { get { return myGera_Credito_Debito; } set { myGera_Credito_Debito = value; } }

        public string Descricao { get { return myDescricao; } set { myDescricao = value; } }

        public string ID { get { return myID; } set { myID = value; } }

        public clsCST_PIS(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCST_PIS(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCST_PIS(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {

        }

        public bool Carregar()
        {
            // An ID that is empty or only spaces is rejected before any stored procedure runs.
            if (myID.Trim() == string.Empty)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID (PIS)")));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_EVRANO_clsCST_PIS_Carregar_ID");
            oSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID, false);

            try
            {
                // Any failure in the call is passed through Erros.Traduzir_Erro and rethrown,
                // leaving the fields untouched.
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // A missing row leaves every field and myCarregado as they were, and the method
            // returns false.
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myCarregado = true;

                myID = oSP.Retorno_DataSet.Tables[0].Rows[0]["cstp_pkey"].ToString();
                myDescricao = oSP.Retorno_DataSet.Tables[0].Rows[0]["cstp_descricao"].ToString();
                // These conversions throw on DBNull outside the try block, so the exception
                // reaches the caller untranslated.
                myGera_Credito_Debito = Convert.ToBoolean(oSP.Retorno_DataSet.Tables[0].Rows[0]["cstp_credito"]);
                myCST_de_Entrada = Convert.ToBoolean(oSP.Retorno_DataSet.Tables[0].Rows[0]["cstp_entrada"]);
                myCST_de_Saida = Convert.ToBoolean(oSP.Retorno_DataSet.Tables[0].Rows[0]["cstp_saida"]);
            }

            // Derived from the same count as the branch above, so the result always agrees with
            // whether the fields were loaded.
            bool bRetorno = (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The DataSet is disposed once its values are copied, so no reference to it remains in
            // this object.
            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return bRetorno;
        }

        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // The DataSet is returned undisposed for the caller to use and release.
            Stored_Procedure oSP = new Stored_Procedure("sp_clsCST_PIS_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(oSP);

            return oSP.Retorno_DataSet;
        }
    }
}
