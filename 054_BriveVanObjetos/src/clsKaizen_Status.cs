/*
 * Loads one kaizen status by integer id, holding its name and a flag for whether the status counts
 * as a conclusion. clsKaizen creates it on demand from its status key. Carregar returns whether a
 * row was found and leaves the fields unchanged when none is.
 */
using System;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsKaizen_Status : ClasseBase
    {
        private String myID = string.Empty;
        private String myNome = string.Empty;
        /// <summary>
        /// The value comes from kaist_conclusao through Convert.ToBoolean, so a bit column's 1 or 0
        /// becomes true or false.
        /// </summary>
        private Boolean myStatus_Conclusao = false;

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        public bool Status_Conclusao
        {
            get { return myStatus_Conclusao; }
            set { myStatus_Conclusao = value; }
        }


        public clsKaizen_Status(clsSessao objSessao)
            : base(objSessao) { }

        public clsKaizen_Status(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }

        public clsKaizen_Status(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) 
            : base(objSessao, objConexao) { }

        /// <summary>
        /// ID is required. Procedure errors pass through Erros.Traduzir_Erro, and the DataSet is
        /// disposed before returning.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objQuery = new EVRANO.Stored_Procedure("sp_clsKaizen_Status_Carregar_ID");
            objQuery.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQuery, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objQuery.Retorno_DataSet);
            }

            Boolean bCarregado = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objQuery.Retorno_DataSet.Dispose();
            objQuery = null;
            return bCarregado;
        }

        /// <summary>
        /// Only the first row is read. ID is rewritten with the key the database returns.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["kaist_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["kaist_nome"].ToString();
            myStatus_Conclusao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["kaist_conclusao"]);
        }

    }
}
