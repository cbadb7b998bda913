/*
 * Holds the IBS/CBS tax values of one record and fills them from the database by ID through a
 * stored procedure. A caller sets ID and calls Carregar. When the procedure returns a row,
 * _Carregar_Campos copies its columns into the properties, stores the CST code and drops any
 * cached CST object. The CST property then loads that related record on first read, reusing this
 * object's connection when it is open or building its own from the connection string otherwise.
 * Values that were never filled keep Int32.MinValue, Decimal.MinValue or String.Empty as markers,
 * so readers must tell these apart from real zeros.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    #region << ClsNota_Fiscal_Propria_Item_IBS_CBS >>

    /// <summary>
    /// Most properties are plain auto-properties whose names match the database columns once the
    /// fiotic_ prefix is removed. The behaviour lies only in Carregar, the column mapping and the
    /// lazily resolved CST.
    /// </summary>
    public class clsNota_Fiscal_Propria_Item_IBS_CBS : ClasseBase
    {
        #region << Campos da Tabela >>
        /// <summary>
        /// Starts at Int32.MinValue as a not-set marker. Carregar throws for any negative ID, so
        /// this default must be replaced before loading, while 0 is accepted and passed to the
        /// procedure.
        /// </summary>
        public int ID { get; set; } = Int32.MinValue;
        /// <summary>
        /// Backing store for the CST code, written only by the CST setter and by _Carregar_Campos.
        /// The CST getter uses it as the lookup key, and an empty or whitespace value means there
        /// is nothing to load.
        /// </summary>
        private string myFiotic_cst = String.Empty;
        /// <summary>
        /// Cache for the resolved CST object; null means not yet resolved, and it stays null while
        /// the code in myFiotic_cst is blank.
        /// </summary>
        private SPED.clsSPED_NFe_CST_IBS_CBS myCST = null;
        public string cClassTrib { get; set; } = String.Empty;

        /// <summary>
        /// Read-only view of the stored code, so reading it never reaches the database, unlike CST.
        /// To change it, assign CST or reload the record.
        /// </summary>
        public string CST_ID { get => myFiotic_cst; }

        /// <summary>
        /// Resolves the CST record matching CST_ID on demand. The first read with a non-blank code
        /// performs a database load, and later reads return the cached object.
        /// </summary>
        public SPED.clsSPED_NFe_CST_IBS_CBS CST
        {
            get
            {
                // Loads only when nothing is cached and a code exists. With a blank code and
                // nothing cached, the getter returns null.
                if (myCST == null && !myFiotic_cst.IsNullOrWhiteSpace())
                {
                    // With an open connection the lookup shares it, so the load runs on this
                    // object's connection instead of opening another.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // myCST is assigned before Carregar runs and its result is not checked. A
                        // code with no matching record, or a Carregar that throws, still leaves a
                        // non-null object cached, and later reads do not retry the lookup.
                        myCST = new SPED.clsSPED_NFe_CST_IBS_CBS(mySessao, myConexao);
                        myCST.ID = myFiotic_cst;
                        myCST.Carregar();
                    }
                    else
                    {
                        // Otherwise the lookup gets only the connection string and its own
                        // connection. Fechar is called on that connection right after loading,
                        // while the open branch above leaves the shared connection alone.
                        myCST = new SPED.clsSPED_NFe_CST_IBS_CBS(mySessao, myConexao.String_Conexao);
                        myCST.ID = myFiotic_cst;
                        myCST.Carregar();
                        myCST.Conexao.Fechar();
                    }
                }

                return myCST;
            }
            set
            {
                // Assigning keeps the cache and the stored code in step. An object whose ID is "X"
                // leaves CST_ID as "X", and null clears both, so a later read returns null instead
                // of reloading.
                myCST = value;

                if (value != null)
                    myFiotic_cst = myCST.ID;
                else
                    myFiotic_cst = String.Empty;
            }
        }
        /// <summary>
        /// Each decimal property in this block starts at Decimal.MinValue as the not-set marker.
        /// That is a valid but extreme decimal rather than a null, so it must be checked before
        /// doing arithmetic.
        /// </summary>
        public decimal gIBSCBS_vBC { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gIBSUF_pIBSUF { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gIBSUF_gDif_pDif { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gIBSUF_gDif_vDif { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gIBSUF_gDevTrib_vDevTrib { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gIBSUF_gRed_pRedAliq { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gIBSUF_gRed_pAliqEfet { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gIBSUF_vIBSUF { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gIBSMun_pIBSMun { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gIBSMun_gDif_pDif { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gIBSMun_gDif_vDif { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gIBSMun_gDevTrib_vDevTrib { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gIBSMun_gRed_pRedAliq { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gIBSMun_gRed_pAliqEfet { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gIBSMun_vIBSMun { get; set; } = Decimal.MinValue;
        /// <summary>
        /// This code field, the other cCredPres code and tpCredPresIBSZFM use Int32.MinValue as the
        /// not-set marker, the same default _Carregar_Campos passes for them.
        /// </summary>
        public int gIBSCBS_gIBSCredPres_cCredPres { get; set; } = Int32.MinValue;
        public decimal gIBSCBS_gIBSCredPres_pCredPres { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gIBSCredPres_vCredPresCondSus { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gCBS_pCBS { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gCBS_gDif_pDif { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gCBS_gDif_vDif { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gCBS_gDevTrib_vDevTrib { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gCBS_gRed_pRedAliq { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gCBS_gRed_pAliqEfet { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gCBS_vCBS { get; set; } = Decimal.MinValue;
        public string gIBSCBS_gTribRegular_CSTReg { get; set; } = String.Empty;
        public string gIBSCBS_gTribRegular_cClassTribReg { get; set; } = String.Empty;
        public decimal gIBSCBS_gTribRegular_pAliqEfetRegIBSUF { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gTribRegular_vTribRegIBSUF { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gTribRegular_pAliqEfetRegIBSMun { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gTribRegular_vTribRegIBSMun { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gTribRegular_pAliqEfetRegCBS { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gTribRegular_vTribRegCBS { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gIBSCredPres_vCredPres { get; set; } = Decimal.MinValue;
        public decimal gTransfCred_vIBS { get; set; } = Decimal.MinValue;
        public decimal gTransfCred_vCBS { get; set; } = Decimal.MinValue;
        public int gIBSCBS_gCBSCredPres_cCredPres { get; set; } = Int32.MinValue;
        public decimal gIBSCBS_gCBSCredPres_pCredPres { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gCBSCredPres_vCredPres { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gCBSCredPres_vCredPresCondSus { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gTribCompraGov_pAliqIBSUF { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gTribCompraGov_vTribIBSUF { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gTribCompraGov_pAliqIBSMun { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gTribCompraGov_vTribIBSMun { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gTribCompraGov_pAliqCBS { get; set; } = Decimal.MinValue;
        public decimal gIBSCBS_gTribCompraGov_vTribCBS { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoPadrao_qBCMono { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoPadrao_adRemIBS { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoPadrao_adRemCBS { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoPadrao_vIBSMono { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoPadrao_vCBSMono { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoReten_qBCMonoReten { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoReten_adRemIBSReten { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoReten_vIBSMonoReten { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoReten_adRemCBSReten { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoReten_vCBSMonoReten { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoRet_qBCMonoRet { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoRet_adRemIBSRet { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoRet_vIBSMonoRet { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoRet_adRemCBSRet { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoRet_vCBSMonoRet { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoDif_pDifIBS { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoDif_vIBSMonoDif { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoDif_pDifCBS { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_gMonoDif_vCBSMonoDif { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_vTotIBSMonoItem { get; set; } = Decimal.MinValue;
        public decimal gIBSCBSMono_vTotCBSMonoItem { get; set; } = Decimal.MinValue;
        public int gCredPresIBSZFM_tpCredPresIBSZFM { get; set; } = Int32.MinValue;
        public decimal gCredPresIBSZFM_vCredPresIBSZFM { get; set; } = Decimal.MinValue;

        #endregion

        #region << Propriedades >>

        /// <summary>
        /// Sums the state and municipal amounts on every read and is never stored. Example: 12.50
        /// and 3.75 give 16.25. If one part still holds Decimal.MinValue, the result is a huge
        /// negative number, and if both do, the sum exceeds the decimal range and throws
        /// OverflowException.
        /// </summary>
        public decimal gIBSCBS_vIBS { get => gIBSCBS_gIBSUF_vIBSUF + gIBSCBS_gIBSMun_vIBSMun; }
        #endregion

        #region << Construtores >>

        /// <summary>
        /// All three constructors forward the session, plus an optional connection string or
        /// existing connection, to ClasseBase with no extra setup. The properties keep their marker
        /// defaults until Carregar fills them.
        /// </summary>
        public clsNota_Fiscal_Propria_Item_IBS_CBS(clsSessao objSessao) : base(objSessao) { }
        public clsNota_Fiscal_Propria_Item_IBS_CBS(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsNota_Fiscal_Propria_Item_IBS_CBS(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region << Métodos Base >>

        public void Salvar()
        { }

        /// <summary>
        /// Returns true when a row was found and copied into the properties, and false when the
        /// procedure returned no rows. In the false case every property keeps its previous value,
        /// including values from an earlier load.
        /// </summary>
        public bool Carregar()
        {
            // Rejects the default Int32.MinValue and any other negative ID before touching the
            // database. The missing-field error goes through Traduzir_Erro like the other errors
            // here.
            if (this.ID < 0)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_IBS_CBS_Carregar_ID");

            // ID is the procedure's only parameter, and only the first row of its first table is
            // used, even if more rows come back.
            objSP.Adicionar_Parametro("@fiotic_fiot_id", SqlDbType.Int, ID, false);
            try
            {
                // A failure while running the procedure is rethrown through Traduzir_Erro, so
                // callers get the translated exception. No property has been changed at that
                // point.
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception objException)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objException);
            }
            // This check guards _Carregar_Campos, which reads Rows[0] directly and would fail on
            // an empty table.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The return value is worked out before the DataSet is disposed and the procedure
            // reference dropped. The data has already been copied into the properties by then, so
            // nothing later depends on the DataSet.
            bool bExiste = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bExiste;
        }
        /// <summary>
        /// Copies one result row into the properties. Only Carregar calls it, after confirming at
        /// least one row. It expects every listed column to be present, because the DataRow indexer
        /// throws for an unknown column name.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow objDataRow = dsQry.Tables[0].Rows[0];
            // The loaded flag is set before any column is read. If a conversion below throws
            // partway, the object is already marked loaded while holding a mix of new and old
            // values.
            myCarregado = true;

            // Convert.ToInt32 throws on a DBNull key, so this column must be filled. It replaces
            // ID with the stored value.
            ID = Convert.ToInt32(objDataRow["fiotic_fiot_id"]);
            // DBNull.ToString yields an empty string, so a null CST column leaves the code blank,
            // and CST will then return null unless a value is assigned.
            myFiotic_cst = objDataRow["fiotic_cst"].ToString();
            // Clearing the cache is required. Without it, an object that had already resolved its
            // CST would keep returning the CST of its earlier record even though the code just
            // changed.
            myCST = null;
            // Read with ToString like the CST code, so a null column becomes an empty string
            // rather than failing.
            cClassTrib = objDataRow["fiotic_cClassTrib"].ToString();
            // The base and main rate and amount columns use CALTARIX_GetValue, while the grouped detail
            // columns use CALTARIX_GetValueOrDefault. A null column in the grouped details keeps the
            // Decimal.MinValue not-loaded marker instead of becoming zero.
            gIBSCBS_vBC = objDataRow.CALTARIX_GetValue<decimal>("fiotic_gIBSCBS_vBC", null);
            gIBSCBS_gIBSUF_pIBSUF = objDataRow.CALTARIX_GetValue<decimal>("fiotic_gIBSCBS_gIBSUF_pIBSUF", null);
            gIBSCBS_gIBSUF_gDif_pDif = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gIBSUF_gDif_pDif", Decimal.MinValue);
            gIBSCBS_gIBSUF_gDif_vDif = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gIBSUF_gDif_vDif", Decimal.MinValue);
            gIBSCBS_gIBSUF_gDevTrib_vDevTrib = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gIBSUF_gDevTrib_vDevTrib", Decimal.MinValue);
            gIBSCBS_gIBSUF_gRed_pRedAliq = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gIBSUF_gRed_pRedAliq", Decimal.MinValue);
            gIBSCBS_gIBSUF_gRed_pAliqEfet = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gIBSUF_gRed_pAliqEfet", Decimal.MinValue);
            gIBSCBS_gIBSUF_vIBSUF = objDataRow.CALTARIX_GetValue<decimal>("fiotic_gIBSCBS_gIBSUF_vIBSUF", null);
            gIBSCBS_gIBSMun_pIBSMun = objDataRow.CALTARIX_GetValue<decimal>("fiotic_gIBSCBS_gIBSMun_pIBSMun", null);
            gIBSCBS_gIBSMun_gDif_pDif = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gIBSMun_gDif_pDif", Decimal.MinValue);
            gIBSCBS_gIBSMun_gDif_vDif = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gIBSMun_gDif_vDif", Decimal.MinValue);
            gIBSCBS_gIBSMun_gDevTrib_vDevTrib = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gIBSMun_gDevTrib_vDevTrib", Decimal.MinValue);
            gIBSCBS_gIBSMun_gRed_pRedAliq = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gIBSMun_gRed_pRedAliq", Decimal.MinValue);

            gIBSCBS_gIBSMun_gRed_pAliqEfet = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gIBSMun_gRed_pAliqEfet", Decimal.MinValue);
            gIBSCBS_gIBSMun_vIBSMun = objDataRow.CALTARIX_GetValue<decimal>("fiotic_gIBSCBS_gIBSMun_vIBSMun", null);
            gIBSCBS_gCBS_pCBS = objDataRow.CALTARIX_GetValue<decimal>("fiotic_gIBSCBS_gCBS_pCBS", null);
            gIBSCBS_gCBS_gDif_pDif = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gCBS_gDif_pDif", Decimal.MinValue);
            gIBSCBS_gCBS_gDif_vDif = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gCBS_gDif_vDif", Decimal.MinValue);
            gIBSCBS_gCBS_gDevTrib_vDevTrib = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gCBS_gDevTrib_vDevTrib", Decimal.MinValue);
            gIBSCBS_gCBS_gRed_pRedAliq = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gCBS_gRed_pRedAliq", Decimal.MinValue);
            gIBSCBS_gCBS_gRed_pAliqEfet = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gCBS_gRed_pAliqEfet", Decimal.MinValue);
            gIBSCBS_gCBS_vCBS = objDataRow.CALTARIX_GetValue<decimal>("fiotic_gIBSCBS_gCBS_vCBS", null);
            // Like the CST code, both gTribRegular codes go through ToString, so a null column
            // becomes an empty string that cannot be told apart from an unset one.
            gIBSCBS_gTribRegular_CSTReg = objDataRow["fiotic_gIBSCBS_gTribRegular_CSTReg"].ToString();
            gIBSCBS_gTribRegular_cClassTribReg = objDataRow["fiotic_gIBSCBS_gTribRegular_cClassTribReg"].ToString();
            gIBSCBS_gTribRegular_pAliqEfetRegIBSUF = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gTribRegular_pAliqEfetRegIBSUF", Decimal.MinValue);
            gIBSCBS_gTribRegular_vTribRegIBSUF = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gTribRegular_vTribRegIBSUF", Decimal.MinValue);
            gIBSCBS_gTribRegular_pAliqEfetRegIBSMun = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gTribRegular_pAliqEfetRegIBSMun", Decimal.MinValue);
            gIBSCBS_gTribRegular_vTribRegIBSMun = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gTribRegular_vTribRegIBSMun", Decimal.MinValue);
            gIBSCBS_gTribRegular_pAliqEfetRegCBS = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gTribRegular_pAliqEfetRegCBS", Decimal.MinValue);
            gIBSCBS_gTribRegular_vTribRegCBS = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gTribRegular_vTribRegCBS", Decimal.MinValue);
            // Integer code columns are read with GetValueOrDefault and Int32.MinValue, the same
            // marker the properties start with. A null code therefore comes back in the not-set
            // state, rather than as zero.
            gIBSCBS_gIBSCredPres_cCredPres = objDataRow.CALTARIX_GetValueOrDefault<int>("fiotic_gIBSCBS_gIBSCredPres_cCredPres", Int32.MinValue);
            gIBSCBS_gIBSCredPres_pCredPres = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gIBSCredPres_pCredPres", Decimal.MinValue);
            gIBSCBS_gIBSCredPres_vCredPres = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gIBSCredPres_vCredPres", Decimal.MinValue);
            gIBSCBS_gIBSCredPres_vCredPresCondSus = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gIBSCredPres_vCredPresCondSus", Decimal.MinValue);
            gIBSCBS_gCBSCredPres_cCredPres = objDataRow.CALTARIX_GetValueOrDefault<int>("fiotic_gIBSCBS_gCBSCredPres_cCredPres", Int32.MinValue);
            gIBSCBS_gCBSCredPres_pCredPres = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gCBSCredPres_pCredPres", Decimal.MinValue);
            gIBSCBS_gCBSCredPres_vCredPres = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gCBSCredPres_vCredPres", Decimal.MinValue);
            gIBSCBS_gCBSCredPres_vCredPresCondSus = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gCBSCredPres_vCredPresCondSus", Decimal.MinValue);
            gIBSCBS_gTribCompraGov_pAliqIBSUF = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gTribCompraGov_pAliqIBSUF", Decimal.MinValue);
            gIBSCBS_gTribCompraGov_vTribIBSUF = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gTribCompraGov_vTribIBSUF", Decimal.MinValue);
            gIBSCBS_gTribCompraGov_pAliqIBSMun = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gTribCompraGov_pAliqIBSMun", Decimal.MinValue);
            gIBSCBS_gTribCompraGov_vTribIBSMun = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gTribCompraGov_vTribIBSMun", Decimal.MinValue);
            gIBSCBS_gTribCompraGov_pAliqCBS = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gTribCompraGov_pAliqCBS", Decimal.MinValue);
            gIBSCBS_gTribCompraGov_vTribCBS = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBS_gTribCompraGov_vTribCBS", Decimal.MinValue);
            gIBSCBSMono_gMonoPadrao_qBCMono = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoPadrao_qBCMono", Decimal.MinValue);
            gIBSCBSMono_gMonoPadrao_adRemIBS = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoPadrao_adRemIBS", Decimal.MinValue);
            gIBSCBSMono_gMonoPadrao_adRemCBS = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoPadrao_adRemCBS", Decimal.MinValue);
            gIBSCBSMono_gMonoPadrao_vIBSMono = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoPadrao_vIBSMono", Decimal.MinValue);
            gIBSCBSMono_gMonoPadrao_vCBSMono = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoPadrao_vCBSMono", Decimal.MinValue);
            gIBSCBSMono_gMonoReten_qBCMonoReten = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoReten_qBCMonoReten", Decimal.MinValue);
            gIBSCBSMono_gMonoReten_adRemIBSReten = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoReten_adRemIBSReten", Decimal.MinValue);
            gIBSCBSMono_gMonoReten_vIBSMonoReten = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoReten_vIBSMonoReten", Decimal.MinValue);
            gIBSCBSMono_gMonoReten_adRemCBSReten = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoReten_adRemCBSReten", Decimal.MinValue);
            gIBSCBSMono_gMonoReten_vCBSMonoReten = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoReten_vCBSMonoReten", Decimal.MinValue);
            gIBSCBSMono_gMonoRet_qBCMonoRet = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoRet_qBCMonoRet", Decimal.MinValue);
            gIBSCBSMono_gMonoRet_adRemIBSRet = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoRet_adRemIBSRet", Decimal.MinValue);
            gIBSCBSMono_gMonoRet_vIBSMonoRet = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoRet_vIBSMonoRet", Decimal.MinValue);
            gIBSCBSMono_gMonoRet_adRemCBSRet = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoRet_adRemCBSRet", Decimal.MinValue);
            gIBSCBSMono_gMonoRet_vCBSMonoRet = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoRet_vCBSMonoRet", Decimal.MinValue);
            gIBSCBSMono_gMonoDif_pDifIBS = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoDif_pDifIBS", Decimal.MinValue);
            gIBSCBSMono_gMonoDif_vIBSMonoDif = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoDif_vIBSMonoDif", Decimal.MinValue);
            gIBSCBSMono_gMonoDif_pDifCBS = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoDif_pDifCBS", Decimal.MinValue);
            gIBSCBSMono_gMonoDif_vCBSMonoDif = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_gMonoDif_vCBSMonoDif", Decimal.MinValue);
            gIBSCBSMono_vTotIBSMonoItem = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_vTotIBSMonoItem", Decimal.MinValue);
            gIBSCBSMono_vTotCBSMonoItem = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gIBSCBSMono_vTotCBSMonoItem", Decimal.MinValue);
            // The transfer-credit and ZFM presumed-credit values are read last, with the same
            // Decimal.MinValue and Int32.MinValue defaults as their declarations. Each assignment
            // reads only its own column, so the order of these lines does not affect the result.
            gTransfCred_vIBS = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gTransfCred_vIBS", Decimal.MinValue);
            gTransfCred_vCBS = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gTransfCred_vCBS", Decimal.MinValue);
            gCredPresIBSZFM_tpCredPresIBSZFM = objDataRow.CALTARIX_GetValueOrDefault<int>("fiotic_gCredPresIBSZFM_tpCredPresIBSZFM", Int32.MinValue);
            gCredPresIBSZFM_vCredPresIBSZFM = objDataRow.CALTARIX_GetValueOrDefault<decimal>("fiotic_gCredPresIBSZFM_vCredPresIBSZFM", Decimal.MinValue);
        }
        #endregion
    }
    #endregion
}
