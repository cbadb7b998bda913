/*
 * Reads and writes the PIS tax values of one pre-NFe item through stored procedures. Rows are
 * keyed by the parent item's ID, which is set through the Pre_DFe_NFe_Det property in the other
 * partial. Carregar and Inserir both refuse to run while that ID is blank. Carregar runs the load
 * procedure, copies the first returned row into the properties through _Carregar_Campos, and
 * reports whether a row was found. Inserir sends the current property values to the insert
 * procedure. Any database failure in either method is rethrown as the exception built by
 * Traduzir_Erro.
 */
using System;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// Classe realiza acesso ao banco de dados para os dados de PIS do item da pré-NFe.
    /// </summary>
    public partial class clsPre_DFe_NFe_Det_PIS : ClasseBase
    {
        #region "Construtores"

        public clsPre_DFe_NFe_Det_PIS(clsSessao objSessao) : base(objSessao)
        {
            // Construtor
        }

        public clsPre_DFe_NFe_Det_PIS(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            // Construtor
        }

        public clsPre_DFe_NFe_Det_PIS(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            // Construtor
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Carregar campos.
        /// </summary>
        public bool Carregar()
        {
            // The parent item's ID is the only key the load procedure receives, so a blank or
            // whitespace ID is rejected before any database call is made.
            if (string.IsNullOrWhiteSpace(myPdnfe_det_pis_pdnfe_det_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }
            CALTARIX.Stored_Procedure xSQL_Script = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Det_PIS_Carregar_ID");
            // The ID is held as a string but declared here as an Int parameter.
            xSQL_Script.Adicionar_Parametro("@pdnfe_det_pis_pdnfe_det_id", System.Data.SqlDbType.Int, myPdnfe_det_pis_pdnfe_det_id, false);
            try
            {
                // Any exception from the call is replaced by the one Traduzir_Erro returns, so
                // callers never see the raw database error.
                myConexao.Carregar_Stored_Procedure(xSQL_Script, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Dados);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only the first table is read. When it has no rows, every property keeps the value it
            // had before the call.
            if (xSQL_Script.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(xSQL_Script.Retorno_DataSet);
            }

            // For example, an ID of "42" with no matching row returns false and leaves CST and all
            // five amounts unchanged.
            bool xRetorno = (xSQL_Script.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet can be disposed here because its values have already been copied into
            // the fields.
            xSQL_Script.Retorno_DataSet.Dispose();
            return xRetorno;
        }

        /// <summary>
        /// Carregar campos da DataSet para as propriedades do objeto.
        /// </summary>
        /// <param name="dsQry">DataSet com o resultado da query executada no banco de dados.</param>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            // The ID is re-read from the row, and the cached parent is cleared. The
            // Pre_DFe_NFe_Det getter then reloads the parent using this ID on its next access.
            myPdnfe_det_pis_pdnfe_det_id = dsQry.Tables[0].Rows[0]["pdnfe_det_pis_pdnfe_det_id"].ToString();
            myPre_DFe_NFe_Det = null;
            CST = dsQry.Tables[0].Rows[0]["pdnfe_det_pis_CST"].ToString();
            // Each numeric column must be non-NULL, because Convert.ToDecimal throws
            // InvalidCastException for DBNull.
            vBC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_pis_vBC"]);
            pPIS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_pis_pPIS"]);
            vPIS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_pis_vPIS"]);
            qBCProd = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_pis_qBCProd"]);
            vAliqProd = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_pis_vAliqProd"]);
        }

        /// <summary>
        /// Salvar objeto.
        /// </summary>
        private void Salvar()
        {

        }

        /// <summary>
        /// Inserir objeto.
        /// </summary>
        public void Inserir()
        {
            // This check is the same one Carregar makes, so a row is never inserted without its
            // parent item's ID.
            if (string.IsNullOrWhiteSpace(myPdnfe_det_pis_pdnfe_det_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }
            CALTARIX.Stored_Procedure xSQL_Script = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Det_PIS_Inserir");
            xSQL_Script.Adicionar_Parametro("@pdnfe_det_pis_pdnfe_det_id", System.Data.SqlDbType.Int, myPdnfe_det_pis_pdnfe_det_id, false);
            // CST and the five amounts are sent as they currently stand. If they were never set,
            // CST is an empty string and the amounts are zero.
            xSQL_Script.Adicionar_Parametro("@pdnfe_det_pis_CST", System.Data.SqlDbType.VarChar, CST, false);
            xSQL_Script.Adicionar_Parametro("@pdnfe_det_pis_vBC", System.Data.SqlDbType.Decimal, vBC, false);
            xSQL_Script.Adicionar_Parametro("@pdnfe_det_pis_pPIS", System.Data.SqlDbType.Decimal, pPIS, false);
            xSQL_Script.Adicionar_Parametro("@pdnfe_det_pis_vPIS", System.Data.SqlDbType.Decimal, vPIS, false);
            xSQL_Script.Adicionar_Parametro("@pdnfe_det_pis_qBCProd", System.Data.SqlDbType.Decimal, qBCProd, false);
            xSQL_Script.Adicionar_Parametro("@pdnfe_det_pis_vAliqProd", System.Data.SqlDbType.Decimal, vAliqProd, false);
            try
            {
                myConexao.Executar_Stored_Procedure(xSQL_Script);
                // The object is marked as loaded only when the procedure call does not throw.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        #endregion

    }
}
