/*
 * Holds the ICMS tax fields of one pre-DFe NFe item and moves them to and from the database
 * through two stored procedures. The row's only lookup key is the parent item's id, kept as a
 * string. That key is set only by the Pre_DFe_NFe_Det setter or by a load, so a caller must assign
 * the parent before calling Carregar or Inserir. Carregar copies the first returned row into the
 * properties through _Carregar_Campos, and Inserir sends every property as a parameter. The parent
 * item is fetched lazily and cached until the next load.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Det_ICMS : ClasseBase
    {
        /// <summary>
        /// Returns the cached parent item, loading it on the first read when the key is non-blank;
        /// with a blank key and nothing cached it returns null. The parent's Carregar result is
        /// ignored, so a key that matches no row still caches a non-null object, and later reads do
        /// not retry.
        /// </summary>
        public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det
        {
            get
            {
                if (myPre_DFe_NFe_Det == null && !myPdnfe_det_icms_pdnfe_det_id.IsNullOrWhiteSpace())
                {
                    // When this object's connection is open the parent shares it, so the lookup
                    // runs on the same connection; otherwise the parent gets its own connection
                    // built from the connection string.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao);
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_icms_pdnfe_det_id;
                        myPre_DFe_NFe_Det.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_icms_pdnfe_det_id;
                        myPre_DFe_NFe_Det.Carregar();
                        // Closes the separate connection given to the parent right after the load
                        // so it is not left open; the shared connection in the other branch is
                        // left as it was.
                        myPre_DFe_NFe_Det.Conexao.Fechar();
                    }
                }
                return myPre_DFe_NFe_Det;
            }
            set
            {
                myPre_DFe_NFe_Det = value;
                // Keeps the key in step with the assigned object: assigning an item whose ID is
                // "42" makes the key "42", while assigning null empties the key, after which
                // Carregar and Inserir throw.
                if (value != null) myPdnfe_det_icms_pdnfe_det_id = myPre_DFe_NFe_Det.ID;
                else myPdnfe_det_icms_pdnfe_det_id = string.Empty;
            }
        }
        /// <summary>
        /// Foreign key to the parent item and the only key used to find or insert this row; empty
        /// means not set.
        /// </summary>
        private string myPdnfe_det_icms_pdnfe_det_id = string.Empty;
        /// <summary>
        /// Cache for the Pre_DFe_NFe_Det getter, cleared on every load so it is rebuilt for the key
        /// that was read.
        /// </summary>
        private clsPre_DFe_NFe_Det myPre_DFe_NFe_Det = null;

        /// <summary>
        /// Text properties start empty and numeric ones start at 0.00, so any property left unset
        /// is inserted as an empty string or zero.
        /// </summary>
        public string orig { get; set; } = string.Empty;
        public string CST { get; set; } = string.Empty;
        public string modBC { get; set; } = string.Empty;
        public double vBC { get; set; } = 0.00;
        public double pICMS { get; set; } = 0.00;
        public double vICMS { get; set; } = 0.00;
        public string modBCST { get; set; } = string.Empty;
        public double pMVAST { get; set; } = 0.00;
        public double pRedBCST { get; set; } = 0.00;
        public double vBCST { get; set; } = 0.00;
        public double pICMSST { get; set; } = 0.00;
        public double vICMSST { get; set; } = 0.00;
        public double pRedBC { get; set; } = 0.00;
        public double vICMSDeson { get; set; } = 0.00;
        public string motDesICMS { get; set; } = string.Empty;
        public double vICMSOp { get; set; } = 0.00;
        public double pDif { get; set; } = 0.00;
        public double vICMSDif { get; set; } = 0.00;
        public double vBCSTRet { get; set; } = 0.00;
        public double vICMSSTRet { get; set; } = 0.00;
        public string CSOSN { get; set; } = string.Empty;
        public double pCredSN { get; set; } = 0.00;
        public double vCredICMSSN { get; set; } = 0.00;

        #region Constructors disparadores
        public clsPre_DFe_NFe_Det_ICMS(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsPre_DFe_NFe_Det_ICMS(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsPre_DFe_NFe_Det_ICMS(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion Constructors disparadores
        public bool Carregar()
        {
            // A blank key fails before any database call, with a missing-field error that names
            // the parent.
            if (string.IsNullOrWhiteSpace(myPdnfe_det_icms_pdnfe_det_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }
            Stored_Procedure oSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_ICMS_Carregar_ID");
            // The key is held as a string but bound as an Int parameter.
            oSP.Adicionar_Parametro("@pdnfe_det_icms_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_icms_pdnfe_det_id);
            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                // Any failure in the call is passed through Erros.Traduzir_Erro before it is
                // rethrown.
                throw Erros.Traduzir_Erro(ex);
            }
            // Properties change only when the first table has rows; with zero rows the object
            // keeps its earlier values and the method returns false.
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }
            bool retorno = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once the row count is taken, because the values have already
            // been copied out.
            oSP.Retorno_DataSet.Dispose();
            return retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // The flag is set before the reads, so if a conversion throws part way the flag stays
            // true and the fields read so far keep their new values.
            myCarregado = true;
            myPdnfe_det_icms_pdnfe_det_id = dsQry.Tables[0].Rows[0]["pdnfe_det_icms_pdnfe_det_id"].ToString();
            // Drops the cached parent so the next Pre_DFe_NFe_Det read loads it again for this
            // key.
            myPre_DFe_NFe_Det = null;
            orig = dsQry.Tables[0].Rows[0]["pdnfe_det_icms_orig"].ToString();
            CST = dsQry.Tables[0].Rows[0]["pdnfe_det_icms_CST"].ToString();
            modBC = dsQry.Tables[0].Rows[0]["pdnfe_det_icms_modBC"].ToString();
            vBC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vBC"]);
            pICMS = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_pICMS"]);
            vICMS = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vICMS"]);
            modBCST = dsQry.Tables[0].Rows[0]["pdnfe_det_icms_modBCST"].ToString();
            pMVAST = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_pMVAST"]);
            pRedBCST = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_pRedBCST"]);
            vBCST = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vBCST"]);
            pICMSST = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_pICMSST"]);
            vICMSST = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vICMSST"]);
            pRedBC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_pRedBC"]);
            vICMSDeson = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vICMSDeson"]);
            motDesICMS = dsQry.Tables[0].Rows[0]["pdnfe_det_icms_motDesICMS"].ToString();
            vICMSOp = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vICMSOp"]);
            pDif = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_pDif"]);
            vICMSDif = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vICMSDif"]);
            vBCSTRet = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vBCSTRet"]);
            vICMSSTRet = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vICMSSTRet"]);
            CSOSN = dsQry.Tables[0].Rows[0]["pdnfe_det_icms_CSOSN"].ToString();
            pCredSN = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_pCredSN"]);
            vCredICMSSN = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vCredICMSSN"]);
        }

        private void Salvar()
        {
        }
        public void Inserir()
        {
            // Applies the same blank-key check as Carregar, before any parameter is built.
            if (string.IsNullOrWhiteSpace(myPdnfe_det_icms_pdnfe_det_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }
            Stored_Procedure oSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_ICMS_Inserir");
            oSP.Adicionar_Parametro("@pdnfe_det_icms_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_icms_pdnfe_det_id);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_orig", SqlDbType.VarChar, orig);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_CST", SqlDbType.VarChar, CST);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_modBC", SqlDbType.VarChar, modBC);
            // Double properties are bound as Decimal parameters, and string properties as VarChar.
            oSP.Adicionar_Parametro("@pdnfe_det_icms_vBC", SqlDbType.Decimal, vBC);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_pICMS", SqlDbType.Decimal, pICMS);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_vICMS", SqlDbType.Decimal, vICMS);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_modBCST", SqlDbType.VarChar, modBCST);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_pMVAST", SqlDbType.Decimal, pMVAST);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_pRedBCST", SqlDbType.Decimal, pRedBCST);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_vBCST", SqlDbType.Decimal, vBCST);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_pICMSST", SqlDbType.Decimal, pICMSST);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_vICMSST", SqlDbType.Decimal, vICMSST);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_pRedBC", SqlDbType.Decimal, pRedBC);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_vICMSDeson", SqlDbType.Decimal, vICMSDeson);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_motDesICMS", SqlDbType.VarChar, motDesICMS);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_vICMSOp", SqlDbType.Decimal, vICMSOp);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_pDif", SqlDbType.Decimal, pDif);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_vICMSDif", SqlDbType.Decimal, vICMSDif);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_vBCSTRet", SqlDbType.Decimal, vBCSTRet);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_vICMSSTRet", SqlDbType.Decimal, vICMSSTRet);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_CSOSN", SqlDbType.VarChar, CSOSN);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_pCredSN", SqlDbType.Decimal, pCredSN);
            oSP.Adicionar_Parametro("@pdnfe_det_icms_vCredICMSSN", SqlDbType.Decimal, vCredICMSSN);
            try
            {
                // The procedure is only executed and nothing is read back, so the key stays the
                // parent's id.
                myConexao.Executar_Stored_Procedure(oSP);
                // The flag becomes true only after the insert succeeds; on failure it keeps its
                // old value and the translated error is thrown.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
