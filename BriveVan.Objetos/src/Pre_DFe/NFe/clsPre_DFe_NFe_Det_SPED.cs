/*
 * Holds one record of CFOP, CST codes and credit base, rate and value for ICMS, IPI, PIS and
 * COFINS, tied to one clsPre_DFe_NFe_Det detail and optionally to a clsTipo_Movimento_Sufixo
 * record. Carregar reads the row for the detail's key through a stored procedure, and
 * _Carregar_Campos copies its columns into the properties; Inserir sends the same fields to
 * another procedure. Both related objects are held as string keys and built only when their
 * properties are first read. The detail key can only be set through the Pre_DFe_NFe_Det setter,
 * and both Carregar and Inserir throw until it is set.
 */
using System;
using System.Data;
using CALTARIX;
using Exceptions = CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Det_SPED : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// Key of the parent detail, kept as text although it is sent as SqlDbType.Int. An empty
        /// string means no parent is set, which makes Carregar and Inserir throw before touching
        /// the database.
        /// </summary>
        private string myPdnfe_det_sped_pdnfe_det_id = string.Empty;

        /// <summary>
        /// Cache for the parent detail. It stays null until the getter loads it or the setter
        /// assigns it, and _Carregar_Campos resets it to null so the next read is rebuilt from the
        /// freshly read key.
        /// </summary>
        private clsPre_DFe_NFe_Det myPre_DFe_NFe_Det = null;
        public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det
        {
            // Loads lazily, only when nothing is cached and a key exists, and returns null while
            // the key is empty. With an open connection the detail shares it; otherwise the detail
            // is built from the connection string and its own Conexao is closed right after its
            // Carregar, so the read leaves no extra connection open.
            get
            {
                if (myPre_DFe_NFe_Det == null && !myPdnfe_det_sped_pdnfe_det_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao);
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_sped_pdnfe_det_id;
                        myPre_DFe_NFe_Det.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_sped_pdnfe_det_id;
                        myPre_DFe_NFe_Det.Carregar();
                        myPre_DFe_NFe_Det.Conexao.Fechar();
                    }
                }

                return myPre_DFe_NFe_Det;
            }
            // Keeps key and object in step: assigning a detail whose ID is "42" makes Carregar and
            // Inserir send 42, and assigning null clears the key so both of them throw.
            set
            {
                myPre_DFe_NFe_Det = value;

                if (value != null)
                    myPdnfe_det_sped_pdnfe_det_id = myPre_DFe_NFe_Det.ID;
                else
                    myPdnfe_det_sped_pdnfe_det_id = string.Empty;
            }
        }


        
        public string CFOP { get; set; } = string.Empty;
        
        public string ICMS_CST { get; set; } = string.Empty;
        
        /// <summary>
        /// Credit figures default to 0; Inserir sends the base and value as SqlDbType.Money and the
        /// rate as SqlDbType.Decimal.
        /// </summary>
        public decimal ICMS_Credito_BC { get; set; } = 0;
        
        public decimal ICMS_Credito_Aliq { get; set; } = 0;
        
        public decimal ICMS_Credito_Valor { get; set; } = 0;


        
        public string IPI_CST { get; set; } = string.Empty;
        
        public decimal IPI_Credito_BC { get; set; } = 0;
        
        public decimal IPI_Credito_Aliq { get; set; } = 0;
        
        public decimal IPI_Credito_Valor { get; set; } = 0;
        

        public string PIS_CST { get; set; } = string.Empty;
        
        public decimal PIS_Credito_BC { get; set; } = 0;
        
        public decimal PIS_Credito_Aliq { get; set; } = 0;
        
        public decimal PIS_Credito_Valor { get; set; } = 0;


        public string COFINS_CST { get; set; } = string.Empty;
        
        public decimal COFINS_Credito_BC { get; set; } = 0;
        
        public decimal COFINS_Credito_Aliq { get; set; } = 0;
        
        public decimal COFINS_Credito_Valor { get; set; } = 0;

        

        /// <summary>
        /// Optional key of the suffix record; an empty string means no link, and Inserir then sends
        /// DBNull for it.
        /// </summary>
        private string myPdnfe_det_sped_mttsf_id = string.Empty;

        private clsTipo_Movimento_Sufixo myTipo_Movimento_Sufixo = null;
        /// <summary>
        /// Same lazy load and connection rule as Pre_DFe_NFe_Det, returning null while the key is
        /// empty; the setter likewise keeps the key in step with the assigned object.
        /// </summary>
        public clsTipo_Movimento_Sufixo Tipo_Movimento_Sufixo
        {
            get
            {
                if (myTipo_Movimento_Sufixo == null && !myPdnfe_det_sped_mttsf_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Movimento_Sufixo = new clsTipo_Movimento_Sufixo(mySessao, myConexao);
                        myTipo_Movimento_Sufixo.ID = myPdnfe_det_sped_mttsf_id;
                        myTipo_Movimento_Sufixo.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Sufixo = new clsTipo_Movimento_Sufixo(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Sufixo.ID = myPdnfe_det_sped_mttsf_id;
                        myTipo_Movimento_Sufixo.Carregar();
                        myTipo_Movimento_Sufixo.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento_Sufixo;
            }
            set
            {
                myTipo_Movimento_Sufixo = value;

                if (value != null)
                    myPdnfe_det_sped_mttsf_id = myTipo_Movimento_Sufixo.ID;
                else
                    myPdnfe_det_sped_mttsf_id = string.Empty;
            }
        }


        #endregion Propriedades

        #region Construtores

        public clsPre_DFe_NFe_Det_SPED(clsSessao objSessao) : base(objSessao) { }

        public clsPre_DFe_NFe_Det_SPED(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsPre_DFe_NFe_Det_SPED(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion Construtores

        /// <summary>
        /// Returns true when the procedure returned a row for the parent key and its fields were
        /// copied, false when it returned none; on false every property keeps its previous value.
        /// Procedure failures are rethrown after Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_det_sped_pdnfe_det_id))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_SPED_Carregar_ID");
            // The string key is passed with SqlDbType.Int, so it must hold a whole number for the
            // call to succeed.
            objSP.Adicionar_Parametro("@pdnfe_det_sped_pdnfe_det_id", System.Data.SqlDbType.Int, myPdnfe_det_sped_pdnfe_det_id, false);

            try
            {
                // In DataSet mode the call fills objSP.Retorno_DataSet, which the lines below
                // read.
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception e)
            {
                throw Exceptions.Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is taken before the DataSet is disposed; after this only the copied
            // property values remain.
            objSP.Retorno_DataSet.Dispose();

            return bRetorno;
        }

        /// <summary>
        /// Copies only the first row of the first table. Text columns go through ToString, so a
        /// NULL becomes an empty string; numeric columns go through Convert.ToDecimal, which throws
        /// InvalidCastException on a NULL.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // Replacing the key and clearing the cache together makes the next read of
            // Pre_DFe_NFe_Det load the detail for this row, not an object cached earlier.
            myPdnfe_det_sped_pdnfe_det_id = dsQry.Tables[0].Rows[0]["pdnfe_det_sped_pdnfe_det_id"].ToString();
            myPre_DFe_NFe_Det = null;

            this.CFOP = dsQry.Tables[0].Rows[0]["pdnfe_det_sped_cfop"].ToString();
            this.ICMS_CST = dsQry.Tables[0].Rows[0]["pdnfe_det_sped_icms_cst"].ToString();
            this.ICMS_Credito_BC = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_icms_credito_valor_base"]);
            this.ICMS_Credito_Aliq = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_icms_credito_aliquota"]);
            this.ICMS_Credito_Valor = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_icms_credito_valor"]);

            this.IPI_CST = dsQry.Tables[0].Rows[0]["pdnfe_det_sped_ipi_cst"].ToString();
            this.IPI_Credito_BC = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_ipi_credito_valor_base"]);
            this.IPI_Credito_Aliq = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_ipi_credito_aliquota"]);
            this.IPI_Credito_Valor = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_ipi_credito_valor"]);

            this.PIS_CST = dsQry.Tables[0].Rows[0]["pdnfe_det_sped_pis_cst"].ToString();
            this.PIS_Credito_BC = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_pis_credito_valor_base"]);
            this.PIS_Credito_Aliq = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_pis_credito_aliquota"]);
            this.PIS_Credito_Valor = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_pis_credito_valor"]);

            this.COFINS_CST = dsQry.Tables[0].Rows[0]["pdnfe_det_sped_cofins_cst"].ToString();
            this.COFINS_Credito_BC = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_cofins_credito_valor_base"]);
            this.COFINS_Credito_Aliq = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_cofins_credito_aliquota"]);
            this.COFINS_Credito_Valor = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_sped_cofins_credito_valor"]);

            // A NULL suffix column becomes an empty key, so Tipo_Movimento_Sufixo then returns
            // null and a later Inserir sends DBNull.
            myPdnfe_det_sped_mttsf_id = dsQry.Tables[0].Rows[0]["pdnfe_det_sped_mttsf_id"].ToString();
            myTipo_Movimento_Sufixo = null;
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Writes every field as a new row keyed by the parent detail. myCarregado is set only once
        /// the procedure has succeeded, and any failure is rethrown after Traduzir_Erro.
        /// </summary>
        public void Inserir()
        {
            // Same guard as Carregar: without a parent key nothing is sent.
            if (string.IsNullOrWhiteSpace(myPdnfe_det_sped_pdnfe_det_id))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_SPED_Inserir");

            objSP.Adicionar_Parametro("@pdnfe_det_sped_pdnfe_det_id", System.Data.SqlDbType.Int, myPdnfe_det_sped_pdnfe_det_id, false);

            objSP.Adicionar_Parametro("@pdnfe_det_sped_cfop", System.Data.SqlDbType.VarChar, CFOP, false);
            objSP.Adicionar_Parametro("@pdnfe_det_sped_icms_cst", System.Data.SqlDbType.VarChar, ICMS_CST, false);
            objSP.Adicionar_Parametro("@pdnfe_det_sped_icms_credito_valor_base", System.Data.SqlDbType.Money, ICMS_Credito_BC, false);
            objSP.Adicionar_Parametro("@pdnfe_det_sped_icms_credito_aliquota", System.Data.SqlDbType.Decimal, ICMS_Credito_Aliq, false);
            objSP.Adicionar_Parametro("@pdnfe_det_sped_icms_credito_valor", System.Data.SqlDbType.Money, ICMS_Credito_Valor, false);

            objSP.Adicionar_Parametro("@pdnfe_det_sped_ipi_cst", System.Data.SqlDbType.VarChar, IPI_CST, false);
            objSP.Adicionar_Parametro("@pdnfe_det_sped_ipi_credito_valor_base", System.Data.SqlDbType.Money, IPI_Credito_BC, false);
            objSP.Adicionar_Parametro("@pdnfe_det_sped_ipi_credito_aliquota", System.Data.SqlDbType.Decimal, IPI_Credito_Aliq, false);
            objSP.Adicionar_Parametro("@pdnfe_det_sped_ipi_credito_valor", System.Data.SqlDbType.Money, IPI_Credito_Valor, false);

            objSP.Adicionar_Parametro("@pdnfe_det_sped_pis_cst", System.Data.SqlDbType.VarChar, PIS_CST, false);
            objSP.Adicionar_Parametro("@pdnfe_det_sped_pis_credito_valor_base", System.Data.SqlDbType.Money, PIS_Credito_BC, false);
            objSP.Adicionar_Parametro("@pdnfe_det_sped_pis_credito_aliquota", System.Data.SqlDbType.Decimal, PIS_Credito_Aliq, false);
            objSP.Adicionar_Parametro("@pdnfe_det_sped_pis_credito_valor", System.Data.SqlDbType.Money, PIS_Credito_Valor, false);

            objSP.Adicionar_Parametro("@pdnfe_det_sped_cofins_cst", System.Data.SqlDbType.VarChar, COFINS_CST, false);
            objSP.Adicionar_Parametro("@pdnfe_det_sped_cofins_credito_valor_base", System.Data.SqlDbType.Money, COFINS_Credito_BC, false);
            objSP.Adicionar_Parametro("@pdnfe_det_sped_cofins_credito_aliquota", System.Data.SqlDbType.Decimal, COFINS_Credito_Aliq, false);
            objSP.Adicionar_Parametro("@pdnfe_det_sped_cofins_credito_valor", System.Data.SqlDbType.Money, COFINS_Credito_Valor, false);


            // The suffix key comes from the stored key, so a key read by Carregar is kept even
            // when the object was never loaded through the property; an empty key is sent as DBNull.
            if (!string.IsNullOrWhiteSpace(myPdnfe_det_sped_mttsf_id))
                objSP.Adicionar_Parametro("@pdnfe_det_sped_mttsf_id", System.Data.SqlDbType.Int, myPdnfe_det_sped_mttsf_id, false);
            else
                objSP.Adicionar_Parametro("@pdnfe_det_sped_mttsf_id", System.Data.SqlDbType.Int, DBNull.Value, false);


            try
            {
                // Runs without reading any result; a failure skips the myCarregado assignment
                // below.
                myConexao.Executar_Stored_Procedure(objSP);

                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
    }
}
