/*
 * Holds the money totals for one pre-DFe NFe, stored as one row per parent NFe id, and reads or
 * writes them through two stored procedures. The key is set by assigning Pre_DFe_NFe or by a load.
 * The public ID property is filled on load from the same column, but neither Carregar nor Inserir
 * reads it. Carregar copies the first returned row into the properties, and Inserir sends every
 * property. The parent NFe is loaded lazily and cached.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Total : ClasseBase
    {
        /// <summary>
        /// Loads the parent NFe on the first read when the key is non-blank and caches it. A
        /// missing row is not detected here, so a non-null but unfilled object can be cached and
        /// returned.
        /// </summary>
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                if (myPre_DFe_NFe == null && !myPdnfe_total_pdnfe_id.IsNullOrWhiteSpace())
                {
                    // An open connection is shared with the parent; otherwise the parent is built
                    // from the connection string and gets its own connection.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_total_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_total_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                        // Closes the parent's own connection straight after the load; this happens
                        // only in this branch, never for the shared connection.
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }
                return myPre_DFe_NFe;
            }
            set
            {
                myPre_DFe_NFe = value;
                // Copies the assigned NFe's ID into the key; assigning null empties the key, which
                // makes Carregar and Inserir throw.
                if (value != null) myPdnfe_total_pdnfe_id = myPre_DFe_NFe.ID;
                else myPdnfe_total_pdnfe_id = string.Empty;
            }
        }

        /// <summary>
        /// Set by _Carregar_Campos from the same column as the key, but assigning it does not
        /// change the key, so it cannot choose the row that Carregar loads.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Parent NFe id used as the lookup key by both stored procedures; empty means not set.
        /// </summary>
        private string myPdnfe_total_pdnfe_id = string.Empty;
        private clsPre_DFe_NFe myPre_DFe_NFe = null;

        /// <summary>
        /// Every total is a double starting at 0.00, so an unset total is inserted as zero.
        /// </summary>
        public double vBC { get; set; } = 0.00;
        public double vICMS { get; set; } = 0.00;
        public double vICMSDeson { get; set; } = 0.00;
        public double vFCP { get; set; } = 0.00;
        public double vBCST { get; set; } = 0.00;
        public double vST { get; set; } = 0.00;
        public double vFCPST { get; set; } = 0.00;
        public double vFCPSTRet { get; set; } = 0.00;
        public double vProd { get; set; } = 0.00;
        public double vFrete { get; set; } = 0.00;
        public double vSeg { get; set; } = 0.00;
        public double vDesc { get; set; } = 0.00;
        public double vII { get; set; } = 0.00;
        public double vIPI { get; set; } = 0.00;
        public double vIPIDevol { get; set; } = 0.00;
        public double vPIS { get; set; } = 0.00;
        public double vCOFINS { get; set; } = 0.00;
        public double vOutro { get; set; } = 0.00;
        public double vNF { get; set; } = 0.00;

        #region Constructors disparadores
        public clsPre_DFe_NFe_Total(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsPre_DFe_NFe_Total(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsPre_DFe_NFe_Total(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion Constructors disparadores
        public bool Carregar()
        {
            // Refuses to query without a key and raises a missing-field error that names the
            // parent.
            if (string.IsNullOrWhiteSpace(myPdnfe_total_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
            }
            Stored_Procedure oSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Total_Carregar_ID");
            oSP.Adicionar_Parametro("@pdnfe_total_pdnfe_id", SqlDbType.Int, myPdnfe_total_pdnfe_id);
            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // With zero rows the properties keep their earlier values and false is returned; any
            // rows after the first are never read.
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }
            bool retorno = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is released after its row count has been checked for the result.
            oSP.Retorno_DataSet.Dispose();
            return retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // The flag is set before the conversions, so an exception part way leaves it true with
            // only some totals updated.
            myCarregado = true;
            // After a load, ID and the key hold the same text, for example "7" for parent id 7.
            ID = dsQry.Tables[0].Rows[0]["pdnfe_total_pdnfe_id"].ToString();
            myPdnfe_total_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_total_pdnfe_id"].ToString();
            // Clears the cached parent so the getter loads it again for this key.
            myPre_DFe_NFe = null;
            vBC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vBC"]);
            vICMS = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vICMS"]);
            vICMSDeson = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vICMSDeson"]);
            vFCP = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vFCP"]);
            vBCST = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vBCST"]);
            vST = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vST"]);
            vFCPST = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vFCPST"]);
            vFCPSTRet = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vFCPSTRet"]);
            vProd = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vProd"]);
            vFrete = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vFrete"]);
            vSeg = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vSeg"]);
            vDesc = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vDesc"]);
            vII = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vII"]);
            vIPI = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vIPI"]);
            vIPIDevol = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vIPIDevol"]);
            vPIS = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vPIS"]);
            vCOFINS = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vCOFINS"]);
            vOutro = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vOutro"]);
            vNF = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_total_vNF"]);
        }

        private void Salvar()
        {
        }
        public void Inserir()
        {
            // Inserting also needs the key, and a blank key fails before any parameter is built.
            if (string.IsNullOrWhiteSpace(myPdnfe_total_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
            }
            Stored_Procedure oSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Total_Inserir");
            oSP.Adicionar_Parametro("@pdnfe_total_pdnfe_id", SqlDbType.Int, myPdnfe_total_pdnfe_id);
            // The totals are bound as Decimal parameters in the order the properties are declared.
            oSP.Adicionar_Parametro("@pdnfe_total_vBC", SqlDbType.Decimal, vBC);
            oSP.Adicionar_Parametro("@pdnfe_total_vICMS", SqlDbType.Decimal, vICMS);
            oSP.Adicionar_Parametro("@pdnfe_total_vICMSDeson", SqlDbType.Decimal, vICMSDeson);
            oSP.Adicionar_Parametro("@pdnfe_total_vFCP", SqlDbType.Decimal, vFCP);
            oSP.Adicionar_Parametro("@pdnfe_total_vBCST", SqlDbType.Decimal, vBCST);
            oSP.Adicionar_Parametro("@pdnfe_total_vST", SqlDbType.Decimal, vST);
            oSP.Adicionar_Parametro("@pdnfe_total_vFCPST", SqlDbType.Decimal, vFCPST);
            oSP.Adicionar_Parametro("@pdnfe_total_vFCPSTRet", SqlDbType.Decimal, vFCPSTRet);
            oSP.Adicionar_Parametro("@pdnfe_total_vProd", SqlDbType.Decimal, vProd);
            oSP.Adicionar_Parametro("@pdnfe_total_vFrete", SqlDbType.Decimal, vFrete);
            oSP.Adicionar_Parametro("@pdnfe_total_vSeg", SqlDbType.Decimal, vSeg);
            oSP.Adicionar_Parametro("@pdnfe_total_vDesc", SqlDbType.Decimal, vDesc);
            oSP.Adicionar_Parametro("@pdnfe_total_vII", SqlDbType.Decimal, vII);
            oSP.Adicionar_Parametro("@pdnfe_total_vIPI", SqlDbType.Decimal, vIPI);
            oSP.Adicionar_Parametro("@pdnfe_total_vIPIDevol", SqlDbType.Decimal, vIPIDevol);
            oSP.Adicionar_Parametro("@pdnfe_total_vPIS", SqlDbType.Decimal, vPIS);
            oSP.Adicionar_Parametro("@pdnfe_total_vCOFINS", SqlDbType.Decimal, vCOFINS);
            oSP.Adicionar_Parametro("@pdnfe_total_vOutro", SqlDbType.Decimal, vOutro);
            oSP.Adicionar_Parametro("@pdnfe_total_vNF", SqlDbType.Decimal, vNF);
            try
            {
                // The insert is executed without reading anything back, and ID is not changed.
                myConexao.Executar_Stored_Procedure(oSP);
                // The flag is set only after a successful execute; errors skip it and are rethrown
                // through Erros.Traduzir_Erro.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
