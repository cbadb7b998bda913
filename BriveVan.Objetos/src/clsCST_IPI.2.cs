/*
 * Holds one CST IPI record and loads it from the database through the connection inherited from
 * ClasseBase. Callers set ID, then call Carregar, which runs a stored procedure keyed by that ID
 * and copies the first returned row into the fields behind the public properties. Carregar_Todos
 * is static: it takes a connection directly and returns the whole result set without touching any
 * instance.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCST_IPI : ClasseBase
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

        public clsCST_IPI(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCST_IPI(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCST_IPI(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {

        }

        public bool Carregar()
        {
            // Whitespace-only IDs such as "  " trim to empty and are rejected here, before any
            // database call is made.
            if (myID.Trim() == string.Empty)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID (CST IPI)")));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_EVRANO_clsCST_IPI_Carregar_ID");
            oSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID, false);

            try
            {
                // Database errors are rethrown through Erros.Traduzir_Erro, so callers get the
                // translated exception and no field is changed.
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is read. With no row, the fields keep their
            // earlier values and myCarregado is left as it was.
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myCarregado = true;

                myID = oSP.Retorno_DataSet.Tables[0].Rows[0]["csti_pkey"].ToString();
                myDescricao = oSP.Retorno_DataSet.Tables[0].Rows[0]["csti_descricao"].ToString();
                // Convert.ToBoolean throws on DBNull, so a found row needs values in all three
                // flag columns. That exception falls outside the try and is not translated.
                myGera_Credito_Debito = Convert.ToBoolean(oSP.Retorno_DataSet.Tables[0].Rows[0]["csti_credito"]);
                myCST_de_Entrada = Convert.ToBoolean(oSP.Retorno_DataSet.Tables[0].Rows[0]["csti_entrada"]);
                myCST_de_Saida = Convert.ToBoolean(oSP.Retorno_DataSet.Tables[0].Rows[0]["csti_saida"]);
            }

            // Computed from the same row count, so true always means the fields were just filled
            // and false means no row matched.
            bool bRetorno = (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return bRetorno;
        }

        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // No DATASET flag is passed here. The returned DataSet is not disposed, so the caller
            // owns it.
            Stored_Procedure oSP = new Stored_Procedure("sp_clsCST_IPI_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(oSP);

            return oSP.Retorno_DataSet;
        }
    }
}
