/*
 * Maps a record with an ID, a code and a description to and from the database through stored
 * procedures run on the connection inherited from ClasseBase. Salvar inserts when ID is blank and
 * updates otherwise, and it keeps the new key after an insert. Carregar looks a row up by ID and
 * Carregar_Por_Codigo looks one up by code; both use _Carregar_Campos to copy the row's columns
 * into the fields. Database errors pass through Traduzir_Erro and are rethrown.
 */
using System;
using EVRANO;

namespace BriveVan.Objetos
{
    public class clsInformacao_Complementar_Documento_Fiscal : ClasseBase
    {
        /// <summary>
        /// ID stays empty until the record is inserted or loaded, and Salvar and Carregar both
        /// choose their path by whether it is blank.
        /// </summary>
        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myDescricao = string.Empty;

        #region Propriedades Publicas
        public string Codigo { get { return myCodigo; } set { myCodigo = value; } }
        public string Descricao { get { return myDescricao; } set { myDescricao = value; } }
        public string ID { get { return myID; } set { myID = value; } }
        #endregion

        #region Construtores
        public clsInformacao_Complementar_Documento_Fiscal(BriveVan.Objetos.clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsInformacao_Complementar_Documento_Fiscal(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsInformacao_Complementar_Documento_Fiscal(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Metodos Publicos
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (String.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsInformacao_Complementar_Documento_Fiscal_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsInformacao_Complementar_Documento_Fiscal_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@infdf_id", System.Data.SqlDbType.Int, myID, false);
            }

            objSP.Adicionar_Parametro("@infdf_codigo", System.Data.SqlDbType.VarChar, myCodigo, false);
            objSP.Adicionar_Parametro("@infdf_descricao", System.Data.SqlDbType.VarChar, myDescricao, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception loEx)
            {
                // The exception leaves the method before myID is touched, so a retry after a
                // failed insert still takes the insert path.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(loEx);
            }

            // This is checked again after execution because myID is only filled here. For example,
            // a new record whose insert returns 42 gets ID "42", and the next Salvar call takes
            // the update path.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Needs ID set. When a row comes back, the fields are overwritten from the first row and
        /// the method returns true. With no row it returns false and leaves the fields as they
        /// were. The DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(myID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsInformacao_Complementar_Documento_Fiscal_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception loEx)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(loEx);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool lbRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return lbRetorno;
        }

        /// <summary>
        /// Works like Carregar but looks up by Codigo. A hit also replaces ID, so a later Salvar
        /// updates that row.
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            if (String.IsNullOrWhiteSpace(myCodigo))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Codigo"));

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsInformacao_Complementar_Documento_Fiscal_Carregar_Codigo");
            objSP.Adicionar_Parametro("@Codigo", System.Data.SqlDbType.VarChar, myCodigo, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception loEx)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(loEx);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool lbRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return lbRetorno;
        }

        /// <summary>
        /// Reads only row 0, so callers check the row count first. ToString turns a database null
        /// into an empty string.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["infdf_id"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["infdf_codigo"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["infdf_descricao"].ToString();
        }

        /// <summary>
        /// Hands the table and column names to the connection. The result is only returned; it is
        /// not stored in Codigo.
        /// </summary>
        public String Pegar_Proximo_Codigo()
        {
            return this.myConexao.Pegar_Proximo_Codigo("Informacao_Complementar_Documento_Fiscal", "infdf_codigo");
        }
        #endregion
    }
}
