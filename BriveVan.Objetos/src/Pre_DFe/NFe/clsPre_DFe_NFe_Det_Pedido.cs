/*
 * Reads and writes the link between a pre-NFe item and a purchase order item, along with the
 * quantity tied to that link, through stored procedures. Both keys live in the other partial and
 * are set through the Pre_DFe_NFe_Det and Pedido_Compra_Item properties. Carregar needs both keys
 * and looks up the row that matches the pair. Inserir checks only the item ID and sends both keys
 * plus Quantidade. Loaded rows pass through _Carregar_Campos, which clears the cached related
 * objects so their getters reload them. Database failures are rethrown through Traduzir_Erro.
 */
using System;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// Classe realiza acesso ao banco de dados para o vínculo entre o item da pré-NFe e o item do pedido de compra.
    /// </summary>
    public partial class clsPre_DFe_NFe_Det_Pedido : ClasseBase
    {
        #region "Construtores"

        public clsPre_DFe_NFe_Det_Pedido(clsSessao objSessao) : base(objSessao)
        {
            // Construtor
        }

        public clsPre_DFe_NFe_Det_Pedido(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            // Construtor
        }

        public clsPre_DFe_NFe_Det_Pedido(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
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
            // The lookup needs both halves of the key. Each missing half raises an error that
            // names the property to fill.
            if (string.IsNullOrWhiteSpace(myPdnfe_det_buoi_pdnfe_det_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

            if (string.IsNullOrWhiteSpace(myPdnfe_det_buoi_buoi_fkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pedido_Compra_Item"));
            }

            CALTARIX.Stored_Procedure xSQL_Script = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Pedido_Carregar_ID");
            xSQL_Script.Adicionar_Parametro("@pdnfe_det_buoi_pdnfe_det_id", System.Data.SqlDbType.Int, myPdnfe_det_buoi_pdnfe_det_id, false);
            // The purchase order item key is sent as Char, while the pre-NFe item ID is sent as
            // Int.
            xSQL_Script.Adicionar_Parametro("@pdnfe_det_buoi_buoi_fkey", System.Data.SqlDbType.Char, myPdnfe_det_buoi_buoi_fkey, false);
            try
            {
                // Any failure is replaced by the exception Traduzir_Erro returns.
                myConexao.Carregar_Stored_Procedure(xSQL_Script, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Dados);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // With no matching row, the keys, cached objects and Quantidade all stay as they were.
            if (xSQL_Script.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(xSQL_Script.Retorno_DataSet);
            }

            // The result is true only when the pair exists. The DataSet is then disposed, since
            // its values have already been copied.
            bool xRetorno = xSQL_Script.Retorno_DataSet.Tables[0].Rows.Count > 0;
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

            // Both keys are re-read from the row, and both cached objects are cleared. Each
            // related object is then fetched again by its getter on first use.
            myPdnfe_det_buoi_pdnfe_det_id = dsQry.Tables[0].Rows[0]["pdnfe_det_buoi_pdnfe_det_id"].ToString();
            myPre_DFe_NFe_Det = null;
            myPdnfe_det_buoi_buoi_fkey = dsQry.Tables[0].Rows[0]["pdnfe_det_buoi_buoi_fkey"].ToString();
            myPedido_Compra_Item = null;
            // The quantity column must be non-NULL, because Convert.ToDecimal throws
            // InvalidCastException for DBNull.
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_buoi_quantidade"]);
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
            // Only the pre-NFe item ID is checked here. If no order item was assigned, the order
            // item key goes to the procedure as an empty string.
            if (string.IsNullOrWhiteSpace(myPdnfe_det_buoi_pdnfe_det_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

            CALTARIX.Stored_Procedure xSQL_Script = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Pedido_Inserir");
            xSQL_Script.Adicionar_Parametro("@pdnfe_det_buoi_pdnfe_det_id", System.Data.SqlDbType.Int, myPdnfe_det_buoi_pdnfe_det_id, false);
            xSQL_Script.Adicionar_Parametro("@pdnfe_det_buoi_buoi_fkey", System.Data.SqlDbType.Char, myPdnfe_det_buoi_buoi_fkey, false);
            xSQL_Script.Adicionar_Parametro("@pdnfe_det_buoi_quantidade", System.Data.SqlDbType.Decimal, Quantidade, false);
            try
            {
                myConexao.Executar_Stored_Procedure(xSQL_Script);
                // The object is marked as loaded only after the insert procedure returns without
                // an exception.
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
