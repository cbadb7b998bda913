/*
 * Holds the COFINS tax values of one NF-e item row and loads and inserts them through stored
 * procedures. The row has no ID of its own. It is found and written by the item's ID, which is set
 * through the Pre_DFe_NFe_Det property. That property loads its item on demand in the same way as
 * the links in clsPre_DFe_NFe_Det. Both Carregar and Inserir throw when the key is empty.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Det_COFINS : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Cached item; _Carregar_Campos sets it to null so the next read loads it from the key.
        /// </summary>
        private clsPre_DFe_NFe_Det? myPre_DFe_NFe_Det;
        public clsPre_DFe_NFe_Det? Pre_DFe_NFe_Det
        {
            get
            {
                // Loads only when nothing is cached and the key exists. It shares an open
                // connection or opens and closes its own.
                if (myPre_DFe_NFe_Det == null && !myPdnfe_det_cofins_pdnfe_det_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao);
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_cofins_pdnfe_det_id;
                        myPre_DFe_NFe_Det.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_cofins_pdnfe_det_id;
                        myPre_DFe_NFe_Det.Carregar();
                        myPre_DFe_NFe_Det.Conexao.Fechar();
                    }
                }
                return myPre_DFe_NFe_Det;
            }
            // This setter is the only way to set the key before Carregar or Inserir; null clears
            // it.
            set
            {
                myPre_DFe_NFe_Det = value;
                if (value != null)
                {
                    myPdnfe_det_cofins_pdnfe_det_id = myPre_DFe_NFe_Det.ID;
                }
                else
                    myPdnfe_det_cofins_pdnfe_det_id = string.Empty;
            }
        }
        /// <summary>
        /// Item ID that links this row to its item and also serves as the lookup key.
        /// </summary>
        private string myPdnfe_det_cofins_pdnfe_det_id = string.Empty;
        public string CST { get; set; } = string.Empty;
        public decimal vBC { get; set; }
        public decimal pCOFINS { get; set; }
        public decimal vCOFINS { get; set; }
        public decimal qBCProd { get; set; }
        public decimal vAliqProd { get; set; }
        #endregion

        #region Construtores
        public clsPre_DFe_NFe_Det_COFINS(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsPre_DFe_NFe_Det_COFINS(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsPre_DFe_NFe_Det_COFINS(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region Métodos
        /// <summary>
        /// Returns false and leaves the fields unchanged when no row exists for the item. The
        /// DataSet is disposed after use.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_det_cofins_pdnfe_det_id))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Pre_DFe_NFe_Det)));

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_COFINS_Carregar_ID");
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_cofins_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_cofins_pdnfe_det_id, false);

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

            bool blnRetorno = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStoredProcedure.Retorno_DataSet.Dispose();

            return blnRetorno;
        }
        /// <summary>
        /// Reads the first row only. Every decimal column must be non-NULL, since Convert.ToDecimal
        /// on DBNull throws InvalidCastException.
        /// </summary>
        void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myPdnfe_det_cofins_pdnfe_det_id = dsQry.Tables[0].Rows[0]["pdnfe_det_cofins_pdnfe_det_id"].ToString();
            myPre_DFe_NFe_Det = null;
            CST = dsQry.Tables[0].Rows[0]["pdnfe_det_cofins_CST"].ToString();
            vBC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_cofins_vBC"]);
            pCOFINS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_cofins_pCOFINS"]);
            vCOFINS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_cofins_vCOFINS"]);
            qBCProd = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_cofins_qBCProd"]);
            vAliqProd = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_cofins_vAliqProd"]);
        }
        private void Salvar()
        {

        }
        /// <summary>
        /// Sends the item key and all six tax values exactly as held. Nothing comes back, because
        /// the row is identified by the item ID.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_det_cofins_pdnfe_det_id))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Pre_DFe_NFe_Det)));

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_COFINS_Inserir");
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_cofins_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_cofins_pdnfe_det_id, false);
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_cofins_CST", SqlDbType.VarChar, CST, false);
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_cofins_vBC", SqlDbType.Decimal, vBC, false);
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_cofins_pCOFINS", SqlDbType.Decimal, pCOFINS, false);
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_cofins_vCOFINS", SqlDbType.Decimal, vCOFINS, false);
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_cofins_qBCProd", SqlDbType.Decimal, qBCProd, false);
            objStoredProcedure.Adicionar_Parametro("@pdnfe_det_cofins_vAliqProd", SqlDbType.Decimal, vAliqProd, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
                // Marked loaded only after the procedure succeeds; on failure the error is
                // translated and rethrown.
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        #endregion
    }
}
