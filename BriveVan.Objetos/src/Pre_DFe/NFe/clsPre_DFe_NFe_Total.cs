/*
 * Reads and writes two sets of totals for a clsPre_DFe_NFe through stored procedures:
 * clsPre_DFe_NFe_Total holds the conventional tax and value totals, and
 * clsPre_DFe_NFe_Total_IBSCBS holds the IBS/CBS totals. Both classes follow the same flow. The
 * parent key is set either through the Pre_DFe_NFe setter or by a load. Carregar then runs a keyed
 * load procedure and copies the first returned row into the fields, while Inserir sends every
 * field to an insert procedure. The parent object is fetched lazily on first read, and the
 * inherited myCarregado flag is raised after a successful load or insert.
 */
using CALTARIX;
using CALTARIX.Bancario;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

using static CALTARIX.ConexaoSqlClient;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// One totals row per parent, keyed only by the parent's ID. There is no separate key of its
    /// own in the procedure parameters.
    /// </summary>
    public class clsPre_DFe_NFe_Total : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Lazy accessor for the parent. It is created and loaded on the first read once a key is
        /// known, then cached in myPre_DFe_NFe. The result of Carregar is not checked, so a key
        /// with no matching row still leaves a cached, unloaded object that later reads return
        /// without retrying.
        /// </summary>
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                // Skips loading when an instance is already cached or no key is set. With an empty
                // key, the getter returns null unless a parent was assigned through the setter.
                if (myPre_DFe_NFe == null && !(myPdnfe_total_pdnfe_id.IsNullOrWhiteSpace()))
                {
                    // When this object's connection is already open, the parent shares it, so the
                    // load runs on the same connection and leaves it open for the caller.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_total_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        // Otherwise the parent gets its own connection built from the same
                        // connection string. That connection is closed right after the load so no
                        // extra connection stays open.
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_total_pdnfe_id;
                        myPre_DFe_NFe.Carregar();

                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }

                return myPre_DFe_NFe;
            }
            // The setter is the public way to set the key that Carregar and Inserir require. It
            // copies value.ID into the key field, and assigning null clears the key, which makes
            // both methods throw.
            set
            {
                myPre_DFe_NFe = value;

                if (value != null)
                    myPdnfe_total_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_total_pdnfe_id = string.Empty;
            }
        }
        public decimal vBC
        {
            get { return mydecimal_vBC; }
            set { mydecimal_vBC = value; }
        }
        public decimal vICMS
        {
            get { return mydecimal_vICMS; }
            set { mydecimal_vICMS = value; }
        }
        public decimal vICMSDeson
        {
            get { return mydecimal_vICMSDeson; }
            set { mydecimal_vICMSDeson = value; }
        }
        public decimal vFCP
        {
            get { return mydecimal_vFCP; }
            set { mydecimal_vFCP = value; }
        }
        public decimal vBCST
        {
            get { return mydecimal_vBCST; }
            set { mydecimal_vBCST = value; }
        }
        public decimal vST
        {
            get { return mydecimal_vST; }
            set { mydecimal_vST = value; }
        }
        public decimal vFCPST
        {
            get { return mydecimal_vFCPST; }
            set { mydecimal_vFCPST = value; }
        }
        public decimal vFCPSTRet
        {
            get { return mydecimal_vFCPSTRet; }
            set { mydecimal_vFCPSTRet = value; }
        }
        public decimal vProd
        {
            get { return mydecimal_vProd; }
            set { mydecimal_vProd = value; }
        }
        public decimal vFrete
        {
            get { return mydecimal_vFrete; }
            set { mydecimal_vFrete = value; }
        }
        public decimal vSeg
        {
            get { return mydecimal_vSeg; }
            set { mydecimal_vSeg = value; }
        }
        public decimal vDesc
        {
            get { return mydecimal_vDesc; }
            set { mydecimal_vDesc = value; }
        }
        public decimal vII
        {
            get { return mydecimal_vII; }
            set { mydecimal_vII = value; }
        }
        public decimal vIPI
        {
            get { return mydecimal_vIPI; }
            set { mydecimal_vIPI = value; }
        }
        public decimal vIPIDevol
        {
            get { return mydecimal_vIPIDevol; }
            set { mydecimal_vIPIDevol = value; }
        }
        public decimal vPIS
        {
            get { return mydecimal_vPIS; }
            set { mydecimal_vPIS = value; }
        }
        public decimal vCOFINS
        {
            get { return mydecimal_vCOFINS; }
            set { mydecimal_vCOFINS = value; }
        }
        public decimal vOutro
        {
            get { return mydecimal_vOutro; }
            set { mydecimal_vOutro = value; }
        }
        public decimal vNF
        {
            get { return mydecimal_vNF; }
            set { mydecimal_vNF = value; }
        }
        /// <summary>
        /// Filled only by _Carregar_Campos, with the same value as the parent key. Inserir neither
        /// reads nor updates it.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        #endregion
        #region Variaveis
        /// <summary>
        /// Parent key as text. It is written only by the Pre_DFe_NFe setter and by
        /// _Carregar_Campos, and an empty or whitespace value stops Carregar and Inserir before any
        /// database call.
        /// </summary>
        private string myPdnfe_total_pdnfe_id = string.Empty;
        private clsPre_DFe_NFe myPre_DFe_NFe = null;
        /// <summary>
        /// All amounts start at 0. Any amount not assigned before Inserir is therefore stored as
        /// zero rather than NULL.
        /// </summary>
        private decimal mydecimal_vBC = 0;
        private decimal mydecimal_vICMS = 0;
        private decimal mydecimal_vICMSDeson = 0;
        private decimal mydecimal_vFCP = 0;
        private decimal mydecimal_vBCST = 0;
        private decimal mydecimal_vST = 0;
        private decimal mydecimal_vFCPST = 0;
        private decimal mydecimal_vFCPSTRet = 0;
        private decimal mydecimal_vProd = 0;
        private decimal mydecimal_vFrete = 0;
        private decimal mydecimal_vSeg = 0;
        private decimal mydecimal_vDesc = 0;
        private decimal mydecimal_vII = 0;
        private decimal mydecimal_vIPI = 0;
        private decimal mydecimal_vIPIDevol = 0;
        private decimal mydecimal_vPIS = 0;
        private decimal mydecimal_vCOFINS = 0;
        private decimal mydecimal_vOutro = 0;
        private decimal mydecimal_vNF = 0;
        #endregion

        #region Construtores
        public clsPre_DFe_NFe_Total(clsSessao objSessao) : base(objSessao) { }

        public clsPre_DFe_NFe_Total(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsPre_DFe_NFe_Total(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        #region Procedures

        /// <summary>
        /// Returns true when the load procedure returns at least one row for the parent key, after
        /// copying that row into the fields. It returns false and leaves every field unchanged when
        /// no row comes back. A missing key throws before the procedure is built.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_total_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Total_Carregar_ID");
            objSP.Adicionar_Parametro("@pdnfe_total_pdnfe_id", SqlDbType.Int, myPdnfe_total_pdnfe_id, false);
            try
            {
                // Any failure from the connection is rethrown as the result of
                // Erros.Traduzir_Erro, so callers see the translated exception and not the raw
                // one.
                myConexao.Carregar_Stored_Procedure(objSP, eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            // Only the first table is inspected. If several rows come back, _Carregar_Campos reads
            // row 0 and ignores the rest.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The row count is taken before the DataSet is disposed, so the return value does not
            // depend on the disposed object.
            bool bReturn = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();

            return bReturn;
        }

        /// <summary>
        /// Expects the first table to hold at least one row with every column named below. A
        /// missing column throws, and a NULL amount makes Convert.ToDecimal throw, part-way through
        /// the copy.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {

            // The flag is raised before the fields are copied. An exception in a later line leaves
            // myCarregado true with only some fields updated.
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["pdnfe_total_pdnfe_id"].ToString();
            myPdnfe_total_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_total_pdnfe_id"].ToString();
            // Dropping the cached parent makes the next Pre_DFe_NFe read reload it for the key
            // just read, instead of returning an object tied to an earlier key.
            myPre_DFe_NFe = null;
            this.vBC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vBC"]);
            this.vICMS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vICMS"]);
            this.vICMSDeson = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vICMSDeson"]);
            this.vFCP = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vFCP"]);
            this.vBCST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vBCST"]);
            this.vST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vST"]);
            this.vFCPST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vFCPST"]);
            this.vFCPSTRet = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vFCPSTRet"]);
            this.vProd = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vProd"]);
            this.vFrete = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vFrete"]);
            this.vSeg = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vSeg"]);
            this.vDesc = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vDesc"]);
            this.vII = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vII"]);
            this.vIPI = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vIPI"]);
            this.vIPIDevol = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vIPIDevol"]);
            this.vPIS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vPIS"]);
            this.vCOFINS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vCOFINS"]);
            this.vOutro = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vOutro"]);
            this.vNF = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_total_vNF"]);
        }

        private void Salvar()
        {

        }

        /// <summary>
        /// Sends the parent key and all nineteen amounts to the insert procedure. Nothing is
        /// returned or read back, so the object's fields stay as they were and only myCarregado
        /// changes on success.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_total_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Total_Inserir");
            objSP.Adicionar_Parametro("@pdnfe_total_pdnfe_id", SqlDbType.Int, myPdnfe_total_pdnfe_id, false);

            // The amounts are passed in the same order as the properties, each as
            // SqlDbType.Decimal with the current in-memory value, including the default 0 for
            // unset ones.
            objSP.Adicionar_Parametro("@pdnfe_total_vBC", SqlDbType.Decimal, vBC, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vICMS", SqlDbType.Decimal, vICMS, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vICMSDeson", SqlDbType.Decimal, vICMSDeson, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vFCP", SqlDbType.Decimal, vFCP, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vBCST", SqlDbType.Decimal, vBCST, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vST", SqlDbType.Decimal, vST, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vFCPST", SqlDbType.Decimal, vFCPST, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vFCPSTRet", SqlDbType.Decimal, vFCPSTRet, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vProd", SqlDbType.Decimal, vProd, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vFrete", SqlDbType.Decimal, vFrete, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vSeg", SqlDbType.Decimal, vSeg, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vDesc", SqlDbType.Decimal, vDesc, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vII", SqlDbType.Decimal, vII, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vIPI", SqlDbType.Decimal, vIPI, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vIPIDevol", SqlDbType.Decimal, vIPIDevol, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vPIS", SqlDbType.Decimal, vPIS, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vCOFINS", SqlDbType.Decimal, vCOFINS, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vOutro", SqlDbType.Decimal, vOutro, false);
            objSP.Adicionar_Parametro("@pdnfe_total_vNF", SqlDbType.Decimal, vNF, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // Set only after the procedure runs without throwing. A failed insert leaves the
                // flag at its earlier value.
                myCarregado = true;
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
        }
        #endregion
    }

    /// <summary>
    /// IBS/CBS totals for a parent, built the same way as clsPre_DFe_NFe_Total but with its own key
    /// field, procedures and columns. vNFTot is the one amount that may be absent.
    /// </summary>
    public class clsPre_DFe_NFe_Total_IBSCBS : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Same lazy load as in clsPre_DFe_NFe_Total: it reuses an open connection or opens and
        /// closes its own. A key with no matching row still caches an unloaded parent.
        /// </summary>
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                if (myPre_DFe_NFe == null && !(myPdnfe_total_ibscbs_pdnfe_id.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_total_ibscbs_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_total_ibscbs_pdnfe_id;
                        myPre_DFe_NFe.Carregar();

                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }

                return myPre_DFe_NFe;
            }
            set
            {
                myPre_DFe_NFe = value;

                if (value != null)
                    myPdnfe_total_ibscbs_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_total_ibscbs_pdnfe_id = string.Empty;
            }
        }
        public decimal vBCIBSCBS
        {
            get { return mydecimal_vBCIBSCBS; }
            set { mydecimal_vBCIBSCBS = value; }
        }
        public decimal vIBSUF
        {
            get { return mydecimal_vIBSUF; }
            set { mydecimal_vIBSUF = value; }
        }
        public decimal vIBSMun
        {
            get { return mydecimal_vIBSMun; }
            set { mydecimal_vIBSMun = value; }
        }
        public decimal vIBS
        {
            get { return mydecimal_vIBS; }
            set { mydecimal_vIBS = value; }
        }
        public decimal vCBS
        {
            get { return mydecimal_vCBS; }
            set { mydecimal_vCBS = value; }
        }
        /// <summary>
        /// decimal.MinValue marks "no value" here. Inserir sends DBNull for it, and a load falls
        /// back to it, so a real amount equal to decimal.MinValue cannot be stored.
        /// </summary>
        public decimal vNFTot { get; set; } = decimal.MinValue;
        #endregion
        #region Variaveis
        /// <summary>
        /// Parent key, with the same rules as in clsPre_DFe_NFe_Total. This class has no ID
        /// property, so the key is the only copy of the parent ID.
        /// </summary>
        private string myPdnfe_total_ibscbs_pdnfe_id = string.Empty;
        private clsPre_DFe_NFe myPre_DFe_NFe = null;
        private decimal mydecimal_vBCIBSCBS = 0;
        private decimal mydecimal_vIBSUF = 0;
        private decimal mydecimal_vIBSMun = 0;
        private decimal mydecimal_vIBS = 0;
        private decimal mydecimal_vCBS = 0;
        #endregion

        #region Construtores
        public clsPre_DFe_NFe_Total_IBSCBS(clsSessao objSessao) : base(objSessao) { }

        public clsPre_DFe_NFe_Total_IBSCBS(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsPre_DFe_NFe_Total_IBSCBS(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        #region Procedures

        /// <summary>
        /// Returns true and fills the fields when the IBS/CBS load procedure returns a row for the
        /// key, and false with the fields untouched when it returns none. An empty key throws
        /// before any call.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_total_ibscbs_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Total_IBSCBS_Carregar_ID");
            objSP.Adicionar_Parametro("@pdnfe_total_ibscbs_pdnfe_id", SqlDbType.Int, myPdnfe_total_ibscbs_pdnfe_id, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bReturn = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();

            return bReturn;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row of the first table is read. The caller has already checked that
            // the table is not empty.
            var dr = dsQry.Tables[0].Rows[0];
            myCarregado = true;
            myPdnfe_total_ibscbs_pdnfe_id = dr["pdnfe_total_ibscbs_pdnfe_id"].ToString();
            myPre_DFe_NFe = null;
            // These five columns must hold non-NULL values, since Convert.ToDecimal throws on
            // DBNull.
            this.vBCIBSCBS = Convert.ToDecimal(dr["pdnfe_total_ibscbs_vBCIBSCBS"]);
            this.vIBSUF = Convert.ToDecimal(dr["pdnfe_total_ibscbs_vIBSUF"]);
            this.vIBSMun = Convert.ToDecimal(dr["pdnfe_total_ibscbs_vIBSMun"]);
            this.vIBS = Convert.ToDecimal(dr["pdnfe_total_ibscbs_vIBS"]);
            this.vCBS = Convert.ToDecimal(dr["pdnfe_total_ibscbs_vCBS"]);
            // Unlike the other amounts, vNFTot is read through CALTARIX_GetValueOrDefault with
            // decimal.MinValue as the fallback argument. That is the same sentinel Inserir turns
            // into a database NULL.
            this.vNFTot = dr.CALTARIX_GetValueOrDefault("pdnfe_total_ibscbs_vNFTot", decimal.MinValue, false);
        }

        private void Salvar()
        {

        }

        /// <summary>
        /// Inserts the parent key and the IBS/CBS amounts. The five required amounts go in as they
        /// are, defaulting to 0, and vNFTot is sent as NULL when it still holds the sentinel.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_total_ibscbs_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Total_IBSCBS_Inserir");
            objSP.Adicionar_Parametro("@pdnfe_total_ibscbs_pdnfe_id", SqlDbType.Int, myPdnfe_total_ibscbs_pdnfe_id, false);

            objSP.Adicionar_Parametro("@pdnfe_total_ibscbs_vBCIBSCBS", SqlDbType.Decimal, vBCIBSCBS, false);
            objSP.Adicionar_Parametro("@pdnfe_total_ibscbs_vIBSUF", SqlDbType.Decimal, vIBSUF, false);
            objSP.Adicionar_Parametro("@pdnfe_total_ibscbs_vIBSMun", SqlDbType.Decimal, vIBSMun, false);
            objSP.Adicionar_Parametro("@pdnfe_total_ibscbs_vIBS", SqlDbType.Decimal, vIBS, false);
            objSP.Adicionar_Parametro("@pdnfe_total_ibscbs_vCBS", SqlDbType.Decimal, vCBS, false);
            // For example, a new object whose vNFTot was never set still holds decimal.MinValue,
            // so the parameter gets DBNull.Value. After vNFTot = 150.00m, the parameter carries
            // 150.00.
            if (vNFTot != decimal.MinValue)
            objSP.Adicionar_Parametro("@pdnfe_total_ibscbs_vNFTot", SqlDbType.Decimal, vNFTot, false);
            else
                objSP.Adicionar_Parametro("@pdnfe_total_ibscbs_vNFTot", SqlDbType.Decimal, DBNull.Value, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // Raised only once the procedure returns without an exception. On failure, the
                // translated exception propagates and the flag is not changed.
                myCarregado = true;
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
        }
        #endregion

    }
}
