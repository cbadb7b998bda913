/*
 * Maps one fiscal-operation record onto four fields. Carregar looks the record up by ID and copies
 * the first returned row into the instance. Atualizar_Conta_Contabil is static: it writes a ledger
 * account for a given code through a connection the caller supplies and touches no instance.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Fiscal operation code with its description, ledger account and billing flag, read through
    /// sp_EVRANO_clsCFOP_Carregar_ID; only Carregar and the static account update touch the database.
    /// </summary>
    public class clsCFOP : ClasseBase
    {
        #region Membros privados

        private string myID = string.Empty;
        private string myDescricao = string.Empty;
        private string myCodigo_Conta_Contabil = string.Empty;
        private bool myFaturamento = false;

        #endregion

        #region Propriedades

        public bool Faturamento
        {
            get { return myFaturamento; }
            set { myFaturamento = value; }
        }

        public string Codigo_Conta_Contabil
        {
            get { return myCodigo_Conta_Contabil; }
            set { myCodigo_Conta_Contabil = value; }
        }

        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        #endregion

        #region Construtores e Destrutores

        public clsCFOP(clsSessao objSessao) : base(objSessao) { }

        public clsCFOP(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsCFOP(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Metodos

        private void Salvar()
        {

        }

        public Boolean Carregar()
        {
            // A blank or whitespace-only ID is rejected before any database call and surfaces as a
            // translated CampoNaoPreenchido_Exception.
            if (myID.Trim() == string.Empty) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQuery = new Stored_Procedure("sp_EVRANO_clsCFOP_Carregar_ID");
            objQuery.Adicionar_Parametro("@ID", SqlDbType.Char, myID);

            try {
                // Any failure of the call is rethrown through Erros.Traduzir_Erro, so callers see
                // the translated error rather than the raw one.
                myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row matches, the fields keep their previous values and myCarregado is left
            // as it was; when several rows come back, only the first is read.
            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                myCarregado = true;

                myID = objQuery.Retorno_DataSet.Tables[0].Rows[0]["clas_pkey"].ToString().Trim();
                myDescricao = objQuery.Retorno_DataSet.Tables[0].Rows[0]["clas_desc"].ToString().Trim();
                myCodigo_Conta_Contabil = objQuery.Retorno_DataSet.Tables[0].Rows[0]["clas_codigo_conta_contabil"].ToString().Trim();
                // Unlike the text columns, the billing flag goes through Convert.ToBoolean, so the
                // column must hold a value that converts to true or false.
                myFaturamento = Convert.ToBoolean(objQuery.Retorno_DataSet.Tables[0].Rows[0]["clas_faturamento"]);
            }

            // The result repeats the row test above: true only when the lookup found a record.
            Boolean myRetorno = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objQuery.Retorno_DataSet.Dispose();
            objQuery = null;

            return myRetorno;
        }

        /// <summary>
        /// Static, so a code's account can be changed without loading the object first; errors from
        /// this call are not passed through Erros.Traduzir_Erro and reach the caller as thrown.
        /// </summary>
        public static void Atualizar_Conta_Contabil(ConexaoSqlClient objConexao, string sCFOP, string sCodigo_Conta_Contabil)
        {
            Stored_Procedure objQuery = new Stored_Procedure("sp_EVRANO_clsCFOP_Atualizar_Conta_Contabil");
            objQuery.Adicionar_Parametro("@clas_pkey", SqlDbType.VarChar, sCFOP);
            objQuery.Adicionar_Parametro("@clas_codigo_conta_contabil", SqlDbType.VarChar, sCodigo_Conta_Contabil);

            objConexao.Executar_Stored_Procedure(objQuery);
        }

        #endregion
    }
}
