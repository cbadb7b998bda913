/*
 * Loads one service-list entry (ID, description and municipal tax code) from the database by its
 * string ID, using the CALTARIX connection inherited from ClasseBase. Carregar runs the stored
 * procedure. Only when a row comes back does _Carregar_Campos copy its columns into the fields and
 * mark the object as loaded.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsLista_Servicos : ClasseBase
    {
        #region Construtores
        /// <summary>
        /// The parameterless constructor passes a null session to the base class.
        /// </summary>
        public clsLista_Servicos() : base(null) { }
        public clsLista_Servicos(clsSessao objSessao) : base(objSessao) { }
        public clsLista_Servicos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsLista_Servicos(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Atributos
        private string myID = string.Empty;
        private string myDescricao = string.Empty;
        private string myCodigo_Tributacao_Municipio = string.Empty;
        #endregion

        #region Propriedades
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

        #region Métodos
        #region Métodos Privados
        #endregion

        #region Métodos Públicos
        public void Salvar()
        {
        }
        public bool Carregar()
        {
            // A blank or whitespace-only ID is rejected before any database call, and the error
            // passes through Erros like every other failure here.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }


            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsLista_Servicos_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID, false);
            try
            {
                // Database errors are rethrown after Erros.Traduzir_Erro, so callers receive the
                // translated exception instead of the raw one.
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }
            // When no row matches, the fields keep their previous values and the method returns
            // false. A found row makes it return true.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);

            }
            bool bRetorno;
            bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row of the first table is read, and any further rows are ignored. The
            // ID is overwritten with the stored lisv_pkey value.
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["lisv_pkey"].ToString();
            myCodigo_Tributacao_Municipio = dsQry.Tables[0].Rows[0]["lisv_codigo_tributacao_municipio"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["lisv_descricao"].ToString();
        }
        #endregion

        #region Métodos Protegidos
        #endregion
        #endregion
    }
}
