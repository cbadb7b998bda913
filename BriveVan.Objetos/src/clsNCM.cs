/*
 * Holds an NCM classification and its CEST code, loaded by ID through a stored procedure that
 * receives the ID as trimmed text. Carregar copies the first returned row into the fields and
 * reports whether any row came back.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsNCM : ClasseBase
    {
        #region Campos

        /// <summary>
        /// Backing field for ID. It is trimmed only when sent to the procedure, so surrounding
        /// spaces remain in the field until a load replaces it with the clfi_clas column.
        /// </summary>
        private string myID = string.Empty;
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        private string myDescricao = string.Empty;
        public string Descricao
        {
            get
            {
                return myDescricao;
            }
            set
            {
                myDescricao = value;
            }
        }

        private string myCodigo_CEST = string.Empty;
        public string Codigo_CEST
        {
            get
            {
                return myCodigo_CEST;
            }
            set
            {
                myCodigo_CEST = value;
            }
        }

        #endregion

        #region Construtores

        public clsNCM(clsSessao objSessao) : base(objSessao) { }
        public clsNCM(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsNCM(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Methods

        /// <summary>
        /// Throws the translated missing-field error for an empty or whitespace ID. When no row
        /// matches it returns false and leaves the fields as they were.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_EVRANO_clsNCM_Carregar_ID");
            // Sent as VarChar rather than a GUID, so any non-blank text reaches the procedure.
            objStoredProcedure.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID.Trim(), false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProcedure.Retorno_DataSet);
            }

            bool bRetorno = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStoredProcedure.Retorno_DataSet.Dispose();
            objStoredProcedure = null;
            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // The ID is replaced by the stored classification code, and the CEST code comes from
            // clfi_cest.
            myID = dsQry.Tables[0].Rows[0]["clfi_clas"].ToString();
            myCodigo_CEST = dsQry.Tables[0].Rows[0]["clfi_cest"].ToString();
        }

        private void Salvar()
        {

        }

        #endregion
    }
}
