/*
 * Keeps, in memory and in the database through stored procedures, the product data of an NFe
 * detail line and the lots recorded for that product. The product object has no key of its own:
 * every load, insert and unit-factor update is keyed by the ID of its parent detail line. Lots
 * have their own ID and point back to the product through that same detail-line ID. Both classes
 * resolve their parent on first access to the parent property, using the shared connection if it
 * is open or else a short-lived one built from its connection string.
 */
using System;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Det_Prod : ClasseBase
    {
        /// <summary>
        /// Detail-line ID that keys this product row; it is the only parameter sent to the load and
        /// factor procedures. Empty means no parent has been assigned, and Carregar, Inserir and
        /// Aplicar_Fator_Mascara_Unidade then throw before touching the database.
        /// </summary>
        private string myPdnfe_det_prod_pdnfe_det_id = string.Empty;
        /// <summary>
        /// Returns null while no parent ID is known. Otherwise the first read builds and loads the
        /// parent and caches it, so later reads skip the database. Carregar's result is not
        /// checked, so an ID with no matching row still yields a cached object with its default
        /// fields.
        /// </summary>
        public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det
        {
            get
            {
                if (myPre_DFe_NFe_Det == null && !myPdnfe_det_prod_pdnfe_det_id.IsNullOrWhiteSpace())
                {
                    // An open connection is shared so the parent loads on the caller's connection.
                    // Otherwise a new object is built from the connection string and its
                    // connection is closed right after loading, so no connection is left open.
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
            // Setting a parent also copies its ID into the key field, so a later Carregar or
            // Inserir uses the new parent. Setting null clears the key, and those methods then
            // throw.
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
        /// Cache filled by the getter or setter; _Carregar_Campos resets it to null so the next
        /// read resolves the parent again from the freshly loaded ID.
        /// </summary>
        private clsPre_DFe_NFe_Det myPre_DFe_NFe_Det = null;
        public string cProd { get; set; } = string.Empty;

        public string cEAN { get; set; } = string.Empty;

        public string xProd { get; set; } = string.Empty;

        public string NCM { get; set; } = string.Empty;

        public string NVE { get; set; } = string.Empty;

        public string EXTIPI { get; set; } = string.Empty;

        public string CEST { get; set; } = string.Empty;

        public string CFOP { get; set; } = string.Empty;

        public string uCom { get; set; } = string.Empty;
        /// <summary>
        /// Decimal values use hidden backing fields, kept out of the debugger view, and start at
        /// zero until loaded or assigned.
        /// </summary>
        public decimal qCom { get => myqCom; set => myqCom = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myqCom = default;
        public decimal vUnCom { get => myvUnCom; set => myvUnCom = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myvUnCom = default;
        public decimal Fator_Conversao { get => myFator_Conversao; set => myFator_Conversao = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myFator_Conversao = default;
        public bool Aplicou_Fator_Conversao { get; set; } = false;
        public decimal vProd { get => myvProd; set => myvProd = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myvProd = default;
        public string cEANTrib { get; set; } = string.Empty;

        public string uTrib { get; set; } = string.Empty;
        public decimal qTrib { get => myqTrib; set => myqTrib = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myqTrib = default;
        public decimal vUnTrib { get => myvUnTrib; set => myvUnTrib = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myvUnTrib = default;
        public decimal vFrete { get => myvFrete; set => myvFrete = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myvFrete = default;
        public decimal vSeg { get => myvSeg; set => myvSeg = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myvSeg = default;
        public decimal vDesc { get => myvDesc; set => myvDesc = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myvDesc = default;
        public decimal vOutro { get => myvOutro; set => myvOutro = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myvOutro = default;
        public string indTot { get; set; } = string.Empty;

        public string xPed { get; set; } = string.Empty;

        public string nItemPed { get; set; } = string.Empty;

        public string nFCI { get; set; } = string.Empty;

        public clsPre_DFe_NFe_Det_Prod(clsSessao objSessao) : base(objSessao) { }
        public clsPre_DFe_NFe_Det_Prod(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsPre_DFe_NFe_Det_Prod(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Loads the product of the current parent detail line and returns true only when the
        /// procedure returns at least one row. With no row the fields keep their previous values
        /// and false is returned. Procedure errors are rethrown through Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_det_prod_pdnfe_det_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Prod_Carregar_ID");
            objStored.Adicionar_Parametro("@pdnfe_det_prod_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_prod_pdnfe_det_id);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.RetornarDataSet_SemDataReader);
            }
            catch (Exception ex)
            { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }
            // Only the first table is inspected, and only its first row is copied by
            // _Carregar_Campos, even if the procedure returns more.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }
            var ret = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is captured before the DataSet is disposed, because the result table
            // must not be read after Dispose.
            objStored.Retorno_DataSet.Dispose();
            return ret;
        }
        /// <summary>
        /// Copies the first row of the first table into the object and marks it loaded. String
        /// columns go through ToString, so a database NULL becomes an empty string. Decimal columns
        /// go through Convert.ToDecimal, which throws on DBNull, so those columns must hold values.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myPdnfe_det_prod_pdnfe_det_id = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_pdnfe_det_id"].ToString();
            // Drops any cached parent so it cannot disagree with the ID just read from the row.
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
            qCom = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_qCom"]);
            vUnCom = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_vUnCom"]);
            Fator_Conversao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_Fator_Conversao"]);
            vProd = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_vProd"]);
            cEANTrib = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_cEANTrib"].ToString();
            uTrib = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_uTrib"].ToString();
            qTrib = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_qTrib"]);
            vUnTrib = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_vUnTrib"]);
            vFrete = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_vFrete"]);
            vSeg = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_vSeg"]);
            vDesc = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_vDesc"]);
            vOutro = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_prod_vOutro"]);
            indTot = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_indTot"].ToString();
            xPed = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_xPed"].ToString();
            nItemPed = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_nItemPed"].ToString();
            nFCI = dsQry.Tables[0].Rows[0]["pdnfe_det_prod_nFCI"].ToString();
        }
        /// <summary>
        /// Inserts the product row for the current parent detail line and marks the object loaded
        /// only after the procedure succeeds. Fator_Conversao is not among the parameters; it
        /// reaches the database only through Aplicar_Fator_Mascara_Unidade.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_det_prod_pdnfe_det_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Prod_Inserir");
            objStored.Adicionar_Parametro("@pdnfe_det_prod_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_prod_pdnfe_det_id);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_cProd", SqlDbType.VarChar, cProd);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_cEAN", SqlDbType.VarChar, cEAN);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_xProd", SqlDbType.VarChar, xProd);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_NCM", SqlDbType.VarChar, NCM);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_NVE", SqlDbType.VarChar, NVE);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_EXTIPI", SqlDbType.VarChar, EXTIPI);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_CEST", SqlDbType.VarChar, CEST);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_CFOP", SqlDbType.VarChar, CFOP);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_uCom", SqlDbType.VarChar, uCom);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_qCom", SqlDbType.Decimal, qCom);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_vUnCom", SqlDbType.Decimal, vUnCom);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_vProd", SqlDbType.Decimal, vProd);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_cEANTrib", SqlDbType.VarChar, cEANTrib);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_uTrib", SqlDbType.VarChar, uTrib);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_qTrib", SqlDbType.Decimal, qTrib);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_vUnTrib", SqlDbType.Decimal, vUnTrib);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_vFrete", SqlDbType.Decimal, vFrete);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_vSeg", SqlDbType.Decimal, vSeg);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_vDesc", SqlDbType.Decimal, vDesc);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_vOutro", SqlDbType.Decimal, vOutro);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_indTot", SqlDbType.VarChar, indTot);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_xPed", SqlDbType.VarChar, xPed);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_nItemPed", SqlDbType.VarChar, nItemPed);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_nFCI", SqlDbType.VarChar, nFCI);
            try
            {
                // myCarregado is set after this call, so a thrown error leaves the object marked
                // as not loaded.
                myConexao.Executar_Stored_Procedure(objStored);
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Sends the new conversion factor for the product of the current detail line and only then
        /// updates the in-memory factor and flag. If the procedure throws, both properties keep
        /// their old values. Unlike the other database calls in this file, the error is not passed
        /// through Traduzir_Erro, so callers receive the exception as raised.
        /// </summary>
        public void Aplicar_Fator_Mascara_Unidade(decimal dFator, bool bUsuario_Aplicou_Fator_Conversao)
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_det_prod_pdnfe_det_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Prod_Aplicar_Fator_Mascara_Unidade");
            objStored.Adicionar_Parametro("@pdnfe_det_prod_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_prod_pdnfe_det_id);
            objStored.Adicionar_Parametro("@pdnfe_det_prod_Fator_Conversao", SqlDbType.Decimal, dFator);
            myConexao.Executar_Stored_Procedure(objStored);
            //Atualizando variaveis internas.
            Fator_Conversao = dFator;
            Aplicou_Fator_Conversao = bUsuario_Aplicou_Fator_Conversao;
        }
    }

    /// <summary>
    /// A lot belonging to a product. ID identifies the lot row; the parent product is reached
    /// through its detail-line ID, because products are keyed by that ID.
    /// </summary>
    public class clsPre_DFe_NFe_Det_Prod_Lotes : ClasseBase
    {
        /// <summary>
        /// Empty means the lot has not been saved yet; Salvar uses this to choose between insert
        /// and update.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Detail-line ID of the parent product; sent only when a new lot is inserted.
        /// </summary>
        private string myPdnfe_lote_det_prod_pdnfe_det_id = string.Empty;
        /// <summary>
        /// Returns null while no parent ID is known. On first read it builds a product, gives it a
        /// detail line carrying the stored ID so that Carregar has its key, loads it and caches it.
        /// With a closed connection the product is built from the connection string and its
        /// connection is closed after loading.
        /// </summary>
        public clsPre_DFe_NFe_Det_Prod Pre_DFe_NFe_Det_Prod
        {
            get
            {
                if (myPre_DFe_NFe_Det_Prod == null && !myPdnfe_lote_det_prod_pdnfe_det_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe_Det_Prod = new clsPre_DFe_NFe_Det_Prod(mySessao, myConexao);
                        myPre_DFe_NFe_Det_Prod.Pre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao) { ID = myPdnfe_lote_det_prod_pdnfe_det_id };
                        myPre_DFe_NFe_Det_Prod.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe_Det_Prod = new clsPre_DFe_NFe_Det_Prod(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe_Det_Prod.Pre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao.String_Conexao) { ID = myPdnfe_lote_det_prod_pdnfe_det_id };
                        myPre_DFe_NFe_Det_Prod.Carregar();
                        myPre_DFe_NFe_Det_Prod.Conexao.Fechar();
                    }
                }
                return myPre_DFe_NFe_Det_Prod;
            }
            // The stored key is read through value.Pre_DFe_NFe_Det, which may itself trigger a
            // database load on the product being assigned. Assigning a product with no parent
            // detail line gives a null reference there.
            set
            {
                myPre_DFe_NFe_Det_Prod = value;
                if (value != null)
                    myPdnfe_lote_det_prod_pdnfe_det_id = myPre_DFe_NFe_Det_Prod.Pre_DFe_NFe_Det.ID;
                else
                    myPdnfe_lote_det_prod_pdnfe_det_id = string.Empty;
            }
        }

        private clsPre_DFe_NFe_Det_Prod myPre_DFe_NFe_Det_Prod = null;
        public string Lote { get; set; } = string.Empty;
        public decimal Quantidade { get => myQuantidade; set => myQuantidade = value; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myQuantidade = 0;

        public clsPre_DFe_NFe_Det_Prod_Lotes(clsSessao objSessao) : base(objSessao) { }
        public clsPre_DFe_NFe_Det_Prod_Lotes(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsPre_DFe_NFe_Det_Prod_Lotes(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Loads one lot by ID and returns true when a row is found. With no row the fields are
        /// left as they were. The DataSet is disposed after its row count is read.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            var objStored = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Prod_Lotes_Carregar_ID");
            objStored.Adicionar_Parametro("@pdnfe_lote_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.RetornarDataSet_SemDataReader);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }
            var ret = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();
            return ret;
        }
        /// <summary>
        /// Copies the first returned row, including the parent key, and clears the cached product
        /// so the next read of Pre_DFe_NFe_Det loads the product matching that key. A NULL quantity
        /// makes Convert.ToDecimal throw.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["pdnfe_lote_id"].ToString();
            myPdnfe_lote_det_prod_pdnfe_det_id = dsQry.Tables[0].Rows[0]["pdnfe_lote_det_prod_pdnfe_det_id"].ToString();
            myPre_DFe_NFe_Det_Prod = null;
            Lote = dsQry.Tables[0].Rows[0]["pdnfe_lote_numero"].ToString();
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_lote_qtde"]);
        }

        /// <summary>
        /// Inserts when ID is empty and updates otherwise. Only an insert sends the parent
        /// detail-line ID, so changing the parent of a saved lot is not written by the update
        /// procedure. Lote and Quantidade are sent in both cases.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure objStored;
            if (string.IsNullOrWhiteSpace(ID))
            {
                objStored = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Prod_Lotes_Salvar_Inserir");
                // Return parameter whose value becomes the new lot's ID after the insert.
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objStored.Adicionar_Parametro("@pdnfe_lote_det_prod_pdnfe_det_id", SqlDbType.Int, myPdnfe_lote_det_prod_pdnfe_det_id);
            }
            else
            {
                objStored = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Prod_Lotes_Salvar_Atualizar");
                objStored.Adicionar_Parametro("@pdnfe_lote_id", SqlDbType.Int, ID);
            }
            objStored.Adicionar_Parametro("@pdnfe_lote_numero", SqlDbType.VarChar, Lote);
            objStored.Adicionar_Parametro("@pdnfe_lote_qtde", SqlDbType.Decimal, Quantidade);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // ID is still empty here only on the insert path, because it is assigned just below.
            // For example, a first Salvar with an empty ID inserts and sets ID to the returned
            // key, so a second Salvar on the same object calls the update procedure.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objStored.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Deletes the lot by ID and throws before any database call when ID is empty. ID and
        /// myCarregado are left as they were after the delete, so calling Salvar again on this
        /// object takes the update path with the deleted ID.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            var objStored = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Det_Prod_Lotes_Excluir");
            objStored.Adicionar_Parametro("@pdnfe_lote_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
    }
}
