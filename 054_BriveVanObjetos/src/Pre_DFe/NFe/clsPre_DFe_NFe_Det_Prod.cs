/*
 * Stores the product data of one NF-e item line in a row keyed by that line's own ID, so each line
 * has at most one such record. The text and numeric fields match columns named
 * pdnfe_det_prod_<field>. Carregar and Inserir both locate the row through the key behind
 * Pre_DFe_NFe_Det, so that property has to be set before either is called.
 * Aplicar_Fator_Mascara_Unidade writes only the conversion factor and then mirrors it, and the
 * user's choice, in memory.
 */
using System;
using System.Data;
using CALTARIX.Std.Extensions;
using CALTARIXLib;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Det_Prod : ClasseBase
    {
        /// <summary>
        /// The key behind Pre_DFe_NFe_Det is also this record's own key: Carregar, Inserir and
        /// Aplicar_Fator_Mascara_Unidade all send it as the row identifier.
        /// </summary>
        private string myPdnfe_det_prod_pdnfe_det_id = String.Empty;
        private clsPre_DFe_NFe_Det myPre_DFe_NFe_Det = null;
        /// <summary>
        /// Loads the item line once, on first read: the open shared connection is reused, and
        /// otherwise the line gets its own connection, which is closed after loading. Loading the
        /// line also loads its split purchase-order associations through its Carregar.
        /// </summary>
        public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det
        {
            get
            {
                if(myPre_DFe_NFe_Det == null && !myPdnfe_det_prod_pdnfe_det_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao);
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_prod_pdnfe_det_id;
                        myPre_DFe_NFe_Det.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_prod_pdnfe_det_id;
                        myPre_DFe_NFe_Det.Carregar();
                        myPre_DFe_NFe_Det.Conexao.Fechar();
                    }
                }

                return myPre_DFe_NFe_Det;
            }
            // Setting the line copies its ID into the key, and setting null empties the key, so a
            // later Carregar or Inserir throws CampoNaoPreenchido.
            set
            {
                myPre_DFe_NFe_Det = value;
                if (value != null)
                    myPdnfe_det_prod_pdnfe_det_id = myPre_DFe_NFe_Det.ID;
                else
                    myPdnfe_det_prod_pdnfe_det_id = string.Empty;
            }
        }

        /// <summary>
        /// Text fields default to empty strings and numeric ones to zero, so a new instance can be
        /// inserted without setting each one.
        /// </summary>
        public string cProd { get; set; } = string.Empty;
        public string cEAN { get; set; } = string.Empty;
        public string xProd { get; set; } = string.Empty;
        public string NCM { get; set; } = string.Empty;
        public string NVE { get; set; } = string.Empty;
        public string EXTIPI { get; set; } = string.Empty;
        public string CEST { get; set; } = string.Empty;
        public string CFOP { get; set; } = string.Empty;
        public string uCom { get; set; } = string.Empty;
        public double qCom { get; set; } = 0;
        public double vUnCom { get; set; } = 0;
        /// <summary>
        /// Fator_Conversao is read by Carregar and written only through
        /// Aplicar_Fator_Mascara_Unidade; Inserir doesn't send it.
        /// </summary>
        public double Fator_Conversao { get; set; } = 0;
        /// <summary>
        /// Aplicou_Fator_Conversao has no column read here; only Aplicar_Fator_Mascara_Unidade sets
        /// it, so after Carregar it keeps its previous value.
        /// </summary>
        public bool Aplicou_Fator_Conversao { get; set; } = false;
        public double vProd { get; set; } = 0;
        public string cEANTrib { get; set; } = string.Empty;
        public string uTrib { get; set; } = string.Empty;
        public double qTrib { get; set; } = 0;
        public double vUnTrib { get; set; } = 0;
        public double vFrete { get; set; } = 0;
        public double vSeg { get; set; } = 0;
        public double vDesc { get; set; } = 0;
        public double vOutro { get; set; } = 0;
        public string indTot { get; set; } = string.Empty;
        public string xPed { get; set; } = string.Empty;
        public string nItemPed { get; set; } = string.Empty;
        public string nFCI { get; set; } = string.Empty;

        public clsPre_DFe_NFe_Det_Prod(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsPre_DFe_NFe_Det_Prod(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsPre_DFe_NFe_Det_Prod(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        /// <summary>
        /// Reads the record for the line key and returns true only when a row exists; with no row
        /// the fields keep their values. The key must be set first, for example by assigning
        /// Pre_DFe_NFe_Det.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_det_prod_pdnfe_det_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

            var objSP = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Prod_Carregar_ID");
            objSP.Adicionar_Parametro("@pdnfe_det_prod_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_prod_pdnfe_det_id);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.RetornoDataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed after the row count is read, because the fields have already
            // been copied.
            objSP.Retorno_DataSet.Dispose();
            return bRetorno;
        }

        /// <summary>
        /// Copies the first row only. The cached line is set to null so that the getter reloads it
        /// under the key just read.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myPdnfe_det_prod_pdnfe_det_id = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_pdnfe_det_id"].ToString();
            myPre_DFe_NFe_Det = null;
            cProd = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_cProd"].ToString();
            cEAN = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_cEAN"].ToString();
            xProd = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_xProd"].ToString();
            NCM = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_NCM"].ToString();
            NVE = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_NVE"].ToString();
            EXTIPI = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_EXTIPI"].ToString();
            CEST = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_CEST"].ToString();
            CFOP = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_CFOP"].ToString();
            uCom = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_uCom"].ToString();
            qCom = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_qCom"]);
            vUnCom = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_vUnCom"]);
            Fator_Conversao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_Fator_Conversao"]);
            vProd = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_vProd"]);
            cEANTrib = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_cEANTrib"].ToString();
            uTrib = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_uTrib"].ToString();
            qTrib = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_qTrib"]);
            vUnTrib = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_vUnTrib"]);
            vFrete = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_vFrete"]);
            vSeg = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_vSeg"]);
            vDesc = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_vDesc"]);
            vOutro = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_vOutro"]);
            indTot = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_indTot"].ToString();
            xPed = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_xPed"].ToString();
            nItemPed = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_nItemPed"].ToString();
            nFCI = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_nFCI"].ToString();
        }

        private void Salvar()
        {

        }

        /// <summary>
        /// Inserts the record under the line key, which acts as its identity, so no key is
        /// returned; the line key must be set first.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_det_prod_pdnfe_det_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

            var objSP = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Prod_Inserir");
            objSP.Adicionar_Parametro("@pdnfe_det_prod_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_prod_pdnfe_det_id);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_cProd", SqlDbType.VarChar, cProd);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_cEAN", SqlDbType.VarChar, cEAN);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_xProd", SqlDbType.VarChar, xProd);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_NCM", SqlDbType.VarChar, NCM);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_NVE", SqlDbType.VarChar, NVE);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_EXTIPI", SqlDbType.VarChar, EXTIPI);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_CEST", SqlDbType.VarChar, CEST);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_CFOP", SqlDbType.VarChar, CFOP);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_uCom", SqlDbType.VarChar, uCom);
            // The double values are sent as SqlDbType.Decimal, so the database column's precision
            // decides the rounding; for example, 1.23456 stored with two decimals reads back as
            // 1.23.
            objSP.Adicionar_Parametro("@pdnfe_det_prod_qCom", SqlDbType.Decimal, qCom);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_vUnCom", SqlDbType.Decimal, vUnCom);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_vProd", SqlDbType.Decimal, vProd);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_cEANTrib", SqlDbType.VarChar, cEANTrib);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_uTrib", SqlDbType.VarChar, uTrib);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_qTrib", SqlDbType.Decimal, qTrib);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_vUnTrib", SqlDbType.Decimal, vUnTrib);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_vFrete", SqlDbType.Decimal, vFrete);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_vSeg", SqlDbType.Decimal, vSeg);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_vDesc", SqlDbType.Decimal, vDesc);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_vOutro", SqlDbType.Decimal, vOutro);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_indTot", SqlDbType.VarChar, indTot);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_xPed", SqlDbType.VarChar, xPed);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_nItemPed", SqlDbType.VarChar, nItemPed);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_nFCI", SqlDbType.VarChar, nFCI);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // The flag is set only when the procedure returns without an error; any failure is
                // rethrown through Traduzir_Erro.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Stores a unit conversion factor for this line. The database is written first and the
        /// properties only after that, so when the procedure throws the in-memory values stay
        /// unchanged. For example, a call with 12 and true leaves Fator_Conversao at 12 and
        /// Aplicou_Fator_Conversao at true. Only dFator is sent; the flag is kept in memory only.
        /// </summary>
        public void Aplicar_Fator_Mascara_Unidade(double dFator, bool bUsuario_Aplicou_Fator_Conversao)
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_det_prod_pdnfe_det_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

            var objSP = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Prod_Aplicar_Fator_Mascara_Unidade");
            objSP.Adicionar_Parametro("@pdnfe_det_prod_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_prod_pdnfe_det_id);
            objSP.Adicionar_Parametro("@pdnfe_det_prod_Fator_Conversao", SqlDbType.Decimal, dFator);
            myConexao.Executar_Stored_Procedure(objSP);

            this.Fator_Conversao = dFator;
            this.Aplicou_Fator_Conversao = bUsuario_Aplicou_Fator_Conversao;
        }
    }
}
