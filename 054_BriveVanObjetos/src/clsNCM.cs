/*
 * Looks up a tax classification code by ID through a stored procedure and fills the ID and CEST
 * code from the returned row. Carregar is the only operation that touches the database.
 */
using System;
using EVRANO;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsNCM : ClasseBase
    {
        #region Variáveis
        /// <summary>
        /// Classification code used as the lookup key. It is sent as VarChar, so it keeps its
        /// original formatting.
        /// </summary>
        private string myID = string.Empty;
        private string myDescricao = string.Empty;
        private string myCodigo_CEST = string.Empty;
        #endregion

        #region Propriedades
        #region Codigo_CEST

        public string Codigo_CEST
        {
            get {
                return myCodigo_CEST; 
            }
            set {
                myCodigo_CEST = value; 
            }
        }
        #endregion

        #region Descrição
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
        #endregion

        #region ID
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
        #endregion
        #endregion

        #region Construtores
        public clsNCM(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsNCM(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsNCM(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Throws when ID is blank. It returns true if a row was found and leaves the fields
        /// unchanged if not.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsNCM_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_Tabela);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count>0)
            {
                // Only the first returned row is read.
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool returnValue = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;
            return returnValue;
        }

        #endregion

        #region Métodos Privados
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // ID is overwritten with the stored code, which may differ in form from the value
            // searched for.
            myID = dsQry.Tables[0].Rows[0]["clfi_clas"].ToString();
            myCodigo_CEST = dsQry.Tables[0].Rows[0]["clfi_cest"].ToString();
        }

        private void Salvar()
        {

        }
        #endregion
    }
}
