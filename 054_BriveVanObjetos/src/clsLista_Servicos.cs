/*
 * Loads one service list entry, holding a description and a municipal tax code, by its text key.
 * Its fields are set by the caller or by Carregar, which reads the first row the procedure returns
 * and reports whether one was found.
 */
using EVRANO;
using System.Data;
using CALTARIX.Funcoes;
using System;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsLista_Servicos : ClasseBase
    {
        #region Atributos/propriedades

        /// <summary>
        /// The key is held and sent as VarChar, unlike the integer ids of the kaizen classes, so
        /// keys with leading zeros or letters pass unchanged.
        /// </summary>
        private string myID         = string.Empty;
        private string myDescricao  = string.Empty;
        private string myCodigo_Tributacao_Municipio = string.Empty;

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        public string Codigo_Tributacao_Municipio
        {
            get { return myCodigo_Tributacao_Municipio; }
            set { myCodigo_Tributacao_Municipio = value; }
        }

        #endregion

        #region Construtor

        /// <summary>
        /// The cast selects the base constructor that takes a clsSessao, which produces an instance
        /// with no session.
        /// </summary>
        public clsLista_Servicos() : base((clsSessao)null) { }

        public clsLista_Servicos(clsSessao objSessao) : base(objSessao) { }

        public clsLista_Servicos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsLista_Servicos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        public void Salvar()
        {
        }

        /// <summary>
        /// ID is required. The result is true when a row is found, and the DataSet is disposed
        /// before returning.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQuery = new Stored_Procedure("sp_EVRANO_clsLista_Servicos_Carregar_ID");
            objQuery.Adicionar_Parametro("@ID", System.Data.SqlDbType.VarChar, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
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

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // ID is replaced by lisv_pkey from the row, and the remaining two fields are copied as
            // text.
            myID                             = dsQry.Tables[0].Rows[0]["lisv_pkey"].ToString();
            myCodigo_Tributacao_Municipio    = dsQry.Tables[0].Rows[0]["lisv_codigo_tributacao_municipio"].ToString();
            myDescricao                      = dsQry.Tables[0].Rows[0]["lisv_descricao"].ToString();
        }

        #endregion
    }
}
