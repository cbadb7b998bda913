/*
 * Holds the tax bookkeeping data of one item line of a pre-document NFe: the CFOP, and for ICMS,
 * IPI, PIS and COFINS a CST code plus credit base, rate and value. The row is keyed by the item
 * line's ID, which from outside only the Pre_DFe_NFe_Det setter supplies. A second, optional link
 * points to a Tipo_Movimento_Sufixo record. Each link is held as a string key plus a cached object
 * that its getter loads on first read. Carregar reads one row into the fields and resets both
 * caches, and Inserir sends every field to create the row.
 */
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Det_SPED : ClasseBase
    {
        /// <summary>
        /// Item-line key and the identity of this row. When it is empty, Carregar and Inserir
        /// throw, and the Pre_DFe_NFe_Det getter returns null.
        /// </summary>
        private string myPdnfe_det_sped_pdnfe_det_id = System.String.Empty;
        private clsPre_DFe_NFe_Det myPre_DFe_NFe_Det = null;
        public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det
        {
            get
            {
                // Loads the item line once, when nothing is cached and a key exists. After that,
                // the cached object is returned unchanged, even if its load found no row.
                if (this.myPre_DFe_NFe_Det == null && !myPdnfe_det_sped_pdnfe_det_id.IsNullOrWhiteSpace())
                {
                    // An open connection is shared with the item line. A closed one leads to a
                    // separate connection built from the connection string, which is closed again
                    // right after the load.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(this.mySessao, this.myConexao);
                        this.myPre_DFe_NFe_Det.ID = this.myPdnfe_det_sped_pdnfe_det_id;
                        this.myPre_DFe_NFe_Det.Carregar();
                    }
                    else
                    {
                        this.myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(this.mySessao, this.myConexao.String_Conexao);
                        this.myPre_DFe_NFe_Det.ID = this.myPdnfe_det_sped_pdnfe_det_id;
                        this.myPre_DFe_NFe_Det.Carregar();
                        this.myPre_DFe_NFe_Det.Conexao.Fechar();
                    }
                }
                return this.myPre_DFe_NFe_Det;
            }
            set
            {
                // Assigning an object copies its current ID into the key. Assigning null clears
                // the key, which makes later Carregar and Inserir calls throw.
                this.myPre_DFe_NFe_Det = value;
                if (value != null)
                    this.myPdnfe_det_sped_pdnfe_det_id = this.myPre_DFe_NFe_Det.ID;
                else
                    this.myPdnfe_det_sped_pdnfe_det_id = System.String.Empty;
            }
        }

        /// <summary>
        /// CFOP and the CST codes are text. Each tax has three doubles, for credit base (BC), rate
        /// (Aliq) and value, all zero by default. Nothing in this class derives one from the
        /// others: setting a base of 100 and a rate of 18 leaves the value at 0 until it is set
        /// explicitly.
        /// </summary>
        public string CFOP { get; set; } = System.String.Empty;
        public string ICMS_CST { get; set; } = System.String.Empty;
        public double ICMS_Credito_BC { get; set; } = 0;
        public double ICMS_Credito_Aliq { get; set; } = 0;
        public double ICMS_Credito_Valor { get; set; } = 0;
        public string IPI_CST { get; set; } = System.String.Empty;
        public double IPI_Credito_BC { get; set; } = 0;
        public double IPI_Credito_Aliq { get; set; } = 0;
        public double IPI_Credito_Valor { get; set; } = 0;
        public string PIS_CST { get; set; } = System.String.Empty;
        public double PIS_Credito_BC { get; set; } = 0;
        public double PIS_Credito_Aliq { get; set; } = 0;
        public double PIS_Credito_Valor { get; set; } = 0;
        public string COFINS_CST { get; set; } = System.String.Empty;
        public double COFINS_Credito_BC { get; set; } = 0;
        public double COFINS_Credito_Aliq { get; set; } = 0;
        public double COFINS_Credito_Valor { get; set; } = 0;
        /// <summary>
        /// Key of the optional Tipo_Movimento_Sufixo link. Unlike the item-line key, leaving it
        /// empty does not block Carregar or Inserir.
        /// </summary>
        private string myPdnfe_det_sped_mttsf_id = System.String.Empty;
        private clsTipo_Movimento_Sufixo myTipo_Movimento_Sufixo = null;
        public clsTipo_Movimento_Sufixo Tipo_Movimento_Sufixo
        {
            get
            {
                // Same load-once rule as the item-line link: a null cache with a non-empty key
                // triggers a single load, and the cached object is returned from then on.
                if (this.myTipo_Movimento_Sufixo == null && !myPdnfe_det_sped_mttsf_id.IsNullOrWhiteSpace())
                {
                    // The connection handling is the same as for the item line: an open connection
                    // is reused, and otherwise a temporary one is opened and then closed after the
                    // load.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myTipo_Movimento_Sufixo = new clsTipo_Movimento_Sufixo(this.mySessao, this.myConexao);
                        this.myTipo_Movimento_Sufixo.ID = this.myPdnfe_det_sped_mttsf_id;
                        this.myTipo_Movimento_Sufixo.Carregar();
                    }
                    else
                    {
                        this.myTipo_Movimento_Sufixo = new clsTipo_Movimento_Sufixo(this.mySessao, this.myConexao.String_Conexao);
                        this.myTipo_Movimento_Sufixo.ID = this.myPdnfe_det_sped_mttsf_id;
                        this.myTipo_Movimento_Sufixo.Carregar();
                        this.myTipo_Movimento_Sufixo.Conexao.Fechar();
                    }
                }
                return this.myTipo_Movimento_Sufixo;
            }
            set
            {
                // Assigning an object copies its ID into the key, and assigning null clears the
                // key. The key's value is what Inserir sends when no object is cached.
                this.myTipo_Movimento_Sufixo = value;
                if (value != null)
                    this.myPdnfe_det_sped_mttsf_id = this.myTipo_Movimento_Sufixo.ID;
                else
                    this.myPdnfe_det_sped_mttsf_id = System.String.Empty;
            }
        }

        public clsPre_DFe_NFe_Det_SPED(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsPre_DFe_NFe_Det_SPED(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsPre_DFe_NFe_Det_SPED (clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        
        /// <summary>
        /// Returns true when a row exists for the item-line key and false otherwise. On false,
        /// every field keeps its previous value. Only errors raised by the procedure call are
        /// wrapped by Erros.Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.myPdnfe_det_sped_pdnfe_det_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }
            EVRANO.Stored_Procedure objSPC = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_SPED_Carregar_ID");
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_pdnfe_det_id", SqlDbType.Int, this.myPdnfe_det_sped_pdnfe_det_id, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSPC, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Retornar_DataSet);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSPC.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSPC.Retorno_DataSet);
            }
            // The count is taken again for the result before the DataSet is disposed. The fields
            // already hold copied values, so disposing the DataSet does not affect them.
            bool r = objSPC.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSPC.Retorno_DataSet.Dispose();
            return r;
        }

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            this.myCarregado = true;
            this.myPdnfe_det_sped_pdnfe_det_id = dsQry.Tables[0].Rows[0]["pdnfe_det_sped_pdnfe_det_id"].ToString();
            // Dropping the cached item line right after its key is refreshed makes the next getter
            // read reload it from the new key. The same is done for Tipo_Movimento_Sufixo at the
            // end of this method.
            this.myPre_DFe_NFe_Det = null;
            this.CFOP = dsQry.Tables[0].Rows[0]["pdnfe_det_sped_cfop"].ToString();
            this.ICMS_CST = dsQry.Tables[0].Rows[0]["pdnfe_det_sped_icms_cst"].ToString();
            this.ICMS_Credito_BC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_icms_credito_valor_base"]);
            this.ICMS_Credito_Aliq = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_icms_credito_aliquota"]);
            this.ICMS_Credito_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_icms_credito_valor"]);
            this.IPI_CST = dsQry.Tables[0].Rows[0]["pdnfe_det_sped_ipi_cst"].ToString();
            this.IPI_Credito_BC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_ipi_credito_valor_base"]);
            this.IPI_Credito_Aliq = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_ipi_credito_aliquota"]);
            this.IPI_Credito_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_ipi_credito_valor"]);
            this.PIS_CST = dsQry.Tables[0].Rows[0]["pdnfe_det_sped_pis_cst"].ToString();
            this.PIS_Credito_BC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_pis_credito_valor_base"]);
            this.PIS_Credito_Aliq = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_pis_credito_aliquota"]);
            this.PIS_Credito_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_pis_credito_valor"]);
            this.COFINS_CST = dsQry.Tables[0].Rows[0]["pdnfe_det_sped_cofins_cst"].ToString();
            this.COFINS_Credito_BC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_cofins_credito_valor_base"]);
            this.COFINS_Credito_Aliq = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_cofins_credito_aliquota"]);
            this.COFINS_Credito_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_cofins_credito_valor"]);
            this.myPdnfe_det_sped_mttsf_id = dsQry.Tables[0].Rows[0]["pdnfe_det_sped_mttsf_id"].ToString();
            this.myTipo_Movimento_Sufixo = null;
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Creates the row from the current values and requires the item-line key, throwing before
        /// any database call when it is empty. Each tax sends its base and value as Money and its
        /// rate as Decimal, with the CST as text.
        /// </summary>
        public void Inserir()
        {
            if (String.IsNullOrWhiteSpace(this.myPdnfe_det_sped_pdnfe_det_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }
            EVRANO.Stored_Procedure objSPC = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Det_SPED_Inserir");
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_pdnfe_det_id", SqlDbType.Int, this.myPdnfe_det_sped_pdnfe_det_id, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_cfop", SqlDbType.VarChar, this.CFOP, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_icms_cst", SqlDbType.VarChar, this.ICMS_CST, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_icms_credito_valor_base", SqlDbType.Money, this.ICMS_Credito_BC, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_icms_credito_aliquota", SqlDbType.Decimal, this.ICMS_Credito_Aliq, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_icms_credito_valor", SqlDbType.Money, this.ICMS_Credito_Valor, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_ipi_cst", SqlDbType.VarChar, this.IPI_CST, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_ipi_credito_valor_base", SqlDbType.Money, this.IPI_Credito_BC, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_ipi_credito_aliquota", SqlDbType.Decimal, this.IPI_Credito_Aliq, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_ipi_credito_valor", SqlDbType.Money, this.IPI_Credito_Valor, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_pis_cst", SqlDbType.VarChar, this.PIS_CST, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_pis_credito_valor_base", SqlDbType.Money, this.PIS_Credito_BC, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_pis_credito_aliquota", SqlDbType.Decimal, this.PIS_Credito_Aliq, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_pis_credito_valor", SqlDbType.Money, this.PIS_Credito_Valor, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_cofins_cst", SqlDbType.VarChar, this.COFINS_CST, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_cofins_credito_valor_base", SqlDbType.Money, this.COFINS_Credito_BC, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_cofins_credito_aliquota", SqlDbType.Decimal, this.COFINS_Credito_Aliq, false);
            objSPC.Adicionar_Parametro("@pdnfe_det_sped_cofins_credito_valor", SqlDbType.Money, this.COFINS_Credito_Valor, false);
            // A cached Tipo_Movimento_Sufixo object takes precedence, so its current ID is sent
            // even if it changed after assignment. Otherwise the stored key is sent, which may be
            // empty.
            if (myTipo_Movimento_Sufixo != null)
                objSPC.Adicionar_Parametro("@pdnfe_det_sped_mttsf_id", SqlDbType.Int, this.myTipo_Movimento_Sufixo.ID, false);
            else
                objSPC.Adicionar_Parametro("@pdnfe_det_sped_mttsf_id", SqlDbType.Int, this.myPdnfe_det_sped_mttsf_id, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSPC);
                // Set only after the procedure returns without error. On failure, the translated
                // exception is thrown and the object stays in its previous loaded state.
                this.myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
