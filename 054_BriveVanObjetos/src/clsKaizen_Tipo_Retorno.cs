/*
 * Loads a kaizen return type, made of an id and a name, by integer id, and lists all of them
 * through a static query. clsKaizen loads one on demand from its return type key. Carregar follows
 * the same check, query, copy and dispose sequence as the other lookups.
 */
using System;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsKaizen_Tipo_Retorno : ClasseBase
    {
        private String myID = string.Empty;
        private String myNome = string.Empty;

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


        public clsKaizen_Tipo_Retorno(clsSessao objSessao) : base(objSessao) { }

        public clsKaizen_Tipo_Retorno(clsSessao objSessao, string sString_Conexao) 
            : base(objSessao, sString_Conexao) { }

        public clsKaizen_Tipo_Retorno(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) 
            : base(objSessao, objConexao) { }

        /// <summary>
        /// A blank ID throws. The result is true when a row is found, and the fields are untouched
        /// otherwise.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objQuery = new EVRANO.Stored_Procedure("sp_clsKaizen_Tipo_Retorno_Carregar_ID");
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
        /// Only the first row is read, and ID is replaced by the returned kaitp_id.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["kaitp_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["kaitp_nome"].ToString();
        }

        /// <summary>
        /// This runs on the caller's connection with no instance or session. The DataSet is
        /// returned undisposed for the caller to read, and errors are not passed through
        /// Erros.Traduzir_Erro.
        /// </summary>
        public static DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao)
        {
            EVRANO.Stored_Procedure SQL = new EVRANO.Stored_Procedure("sp_clsKaizen_Tipo_Retorno_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(SQL);
            return SQL.Retorno_DataSet;
        }
    }
}
