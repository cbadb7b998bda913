/*
 * Holds one record of the rict_ table in memory and moves it to and from the database through
 * stored procedures: Salvar sends every field to an insert procedure, Carregar fills the fields
 * from a procedure keyed by ID, and the other public methods run period or date-range queries that
 * return a DataTable. The three note-item properties load their objects lazily from stored key
 * strings, and those same keys are what Salvar writes. The connection (myConexao), the session
 * (mySessao) and the myCarregado flag come from ClasseBase and are used by every database method
 * here. Set ID before calling Carregar; Salvar assigns ID itself when it is blank.
 */
using System;

namespace BriveVan.Objetos.CAT
{
    /// <summary>
    /// Each field with a C-number suffix maps to the rict_ column with the same suffix, in both the
    /// Salvar parameter list and _Carregar_Campos. Keep the two lists in step when adding or
    /// renaming a column.
    /// </summary>
    public class clsRessarcimento_ICMS_CAT42:ClasseBase
    {

        private int myOrdem;
        /// <summary>
        /// Blank means the record has no ID yet. Carregar refuses to run while it is blank, and the
        /// first successful Salvar fills it from the procedure's return value.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Caches for the related item objects. They are filled on first read of the matching
        /// property from the key strings below, or set directly through the property setters.
        /// </summary>
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item;
        private clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiro_Item;
        private clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiro_Item_Consumida;
        /// <summary>
        /// Foreign keys as strings. An empty or whitespace-only value means "no link": the getters
        /// then load nothing, and Salvar sends DBNull.
        /// </summary>
        private string myFiot_Pkey = string.Empty;
        private string myFiit_Pkey = string.Empty;
        private string myFiit_Pkey_Consumida = string.Empty;
        /// <summary>
        /// Sent and read as a plain string; a database null is read back as an empty string by
        /// ToString.
        /// </summary>
        private string myNumero_Serie_Ecf_C4 = string.Empty;
        private int myNumero_Sequencial_Item;
        
        private string myProd_Pkey = string.Empty;
        private string myPeriodo = string.Empty;
        private string myObservacoes = string.Empty;
        private DateTime myData_Emissao = DateTime.MinValue;

        private decimal myEntrada_Un_Icms_PP;
        private decimal myEntrada_Total_Icms_Suportado_C12;
        private decimal myEntrada_qtd_c11;
        private decimal mySaida_Unit_Icms_Suportado_C14;
        private decimal mySaida_Consumidor_C15;
        private decimal mySaida_Fator_Gerador_C16;
        private decimal mySaida_Subsequente_C17;
        private decimal mySaida_Outro_Estado_C18;
        private decimal mySaida_Comercializacao_C19;
        private decimal myEntrada_Valor_Confronto_Icms_C21;
        private decimal mySaida_Valor_Confronto_Icms_C20;
        private decimal mySaldo_Qtd_Calculada_C22;
        private decimal mySaldo_Valor_Unitario_C23;
        private decimal mySaldo_Valor_Total_C24;
        private decimal myApuracao_Valor_Ressarcimento_C25;
        private decimal myApuracao_Valor_Complemento_C26;
        private decimal myApuracao_Valor_Icm_Credito_Oper_Propria_C27;
	    private decimal myQtd_Consumida;
	    private decimal mySaida_Qtd_C13;
        #region Construtores
        /// <summary>
        /// All three constructors just forward to ClasseBase: session alone, session plus
        /// connection string, or session plus an existing connection object.
        /// </summary>
        public clsRessarcimento_ICMS_CAT42(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsRessarcimento_ICMS_CAT42(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsRessarcimento_ICMS_CAT42(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion
        #region Propriedades Publicas
        /// <summary>
        /// Lazy loader. It loads only when nothing is cached and myFiot_Pkey is non-empty;
        /// otherwise it returns the cache, which is null when no key was ever set. When this
        /// object's connection is open, the item shares it and stays open. When it is closed, the
        /// item gets its own connection built from the connection string, and that connection is
        /// closed right after Carregar so loading leaves nothing open.
        /// </summary>
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
	    {
		    get
            {
                // Once an item is cached, later changes to myFiot_Pkey (for example by
                // _Carregar_Campos) do not reload it.
                if (myNota_Fiscal_Propria_Item == null && myFiot_Pkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
                        myNota_Fiscal_Propria_Item.Pkey = myFiot_Pkey;
                        myNota_Fiscal_Propria_Item.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria_Item.Pkey = myFiot_Pkey;
                        myNota_Fiscal_Propria_Item.Carregar();
                        myNota_Fiscal_Propria_Item.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Propria_Item;
            }
            // The setter also copies the item's Pkey into myFiot_Pkey, which is what Salvar
            // actually persists. Assigning null throws a NullReferenceException on the Pkey read.
            set
            {
                myNota_Fiscal_Propria_Item = value;
                myFiot_Pkey = myNota_Fiscal_Propria_Item.Pkey;
            }
	    }
        /// <summary>
        /// Same lazy-load pattern as Nota_Fiscal_Propria_Item, driven by myFiit_Pkey. Shares the
        /// open connection or opens and closes its own.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Terceiro_Item
        {
            get
            {
                if (myNota_Fiscal_Terceiro_Item == null && myFiit_Pkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiro_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao);
                        myNota_Fiscal_Terceiro_Item.Pkey = myFiit_Pkey;
                        myNota_Fiscal_Terceiro_Item.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiro_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiro_Item.Pkey = myFiit_Pkey;
                        myNota_Fiscal_Terceiro_Item.Carregar();
                        myNota_Fiscal_Terceiro_Item.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Terceiro_Item;
            }
            // Keeps myFiit_Pkey in step with the assigned item so Salvar writes its key; a null
            // value throws.
            set
            {
                myNota_Fiscal_Terceiro_Item = value;
                myFiit_Pkey = myNota_Fiscal_Terceiro_Item.Pkey;
            }
        }
        public clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Terceiro_Item_Consumida
        {
            get
            {
                if (myNota_Fiscal_Terceiro_Item_Consumida == null && myFiit_Pkey_Consumida != String.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiro_Item_Consumida = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao);
                        myNota_Fiscal_Terceiro_Item_Consumida.Pkey = myFiit_Pkey_Consumida;
                        myNota_Fiscal_Terceiro_Item_Consumida.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiro_Item_Consumida = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiro_Item_Consumida.Pkey = myFiit_Pkey_Consumida;
                        myNota_Fiscal_Terceiro_Item_Consumida.Carregar();
                        myNota_Fiscal_Terceiro_Item_Consumida.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Terceiro_Item_Consumida;
            }
            // Keeps myFiit_Pkey_Consumida in step with the assigned item; a null value throws.
            set
            {
                myNota_Fiscal_Terceiro_Item_Consumida = value;
                myFiit_Pkey_Consumida = myNota_Fiscal_Terceiro_Item_Consumida.Pkey;
            }
        }
        public string Numero_Serie_Ecf_C4
        {
            get { return myNumero_Serie_Ecf_C4; }
            set { myNumero_Serie_Ecf_C4 = value; }
        }
        public decimal Entrada_Total_Icms_Suportado_C12  
	    {
		    get { return myEntrada_Total_Icms_Suportado_C12;}
		    set { myEntrada_Total_Icms_Suportado_C12 = value;}
	    }
        public decimal Saida_Unit_Icms_Suportado_C14  
	    {
		    get { return mySaida_Unit_Icms_Suportado_C14;}
		    set { mySaida_Unit_Icms_Suportado_C14 = value;}
	    }
        public decimal Saida_Consumidor_C15  
	    {
		    get { return mySaida_Consumidor_C15; }
            set { mySaida_Consumidor_C15 = value; }
	    }
        public decimal Saida_Fator_Gerador_C16  
	    {
		    get { return mySaida_Fator_Gerador_C16; }
            set { mySaida_Fator_Gerador_C16 = value; }
	    }
        public decimal Saida_Subsequente_C17  
	    {
		    get { return mySaida_Subsequente_C17; }
            set { mySaida_Subsequente_C17 = value; }
	    }
        public decimal Saida_Outro_Estado_C18  
	    {
		    get { return mySaida_Outro_Estado_C18; }
            set { mySaida_Outro_Estado_C18 = value; }
	    }
        public decimal Saida_Comercializacao_C19  
	    {
		    get { return mySaida_Comercializacao_C19; }
            set { mySaida_Comercializacao_C19 = value; }
	    }
        public decimal Entrada_Valor_Confronto_Icms_C21  
	    {
		    get { return myEntrada_Valor_Confronto_Icms_C21; }
            set { myEntrada_Valor_Confronto_Icms_C21 = value; }
	    }
        public decimal Saida_Valor_Confronto_Icms_C20  
	    {
		    get { return mySaida_Valor_Confronto_Icms_C20; }
            set { mySaida_Valor_Confronto_Icms_C20 = value; }
	    }
        public decimal Saldo_Qtd_Calculada_C22  
	    {
		    get { return mySaldo_Qtd_Calculada_C22; }
            set { mySaldo_Qtd_Calculada_C22 = value; }
	    }
        public decimal Saldo_Valor_Unitario_C23  
	    {
		    get { return mySaldo_Valor_Unitario_C23; }
            set { mySaldo_Valor_Unitario_C23 = value; }
	    }
        public decimal Saldo_Valor_Total_C24  
	    {
		    get { return mySaldo_Valor_Total_C24; }
            set { mySaldo_Valor_Total_C24 = value; }
	    }
        public decimal Apuracao_Valor_Ressarcimento_C25  
	    {
		    get { return myApuracao_Valor_Ressarcimento_C25; }
            set { myApuracao_Valor_Ressarcimento_C25 = value; }
	    }
        public decimal Apuracao_Valor_Complemento_C26  
	    {
		    get { return myApuracao_Valor_Complemento_C26; }
            set { myApuracao_Valor_Complemento_C26 = value; }
	    }
        public decimal Apuracao_Valor_Icm_Credito_Oper_Propria_C27  
	    {
		    get { return myApuracao_Valor_Icm_Credito_Oper_Propria_C27; }
            set { myApuracao_Valor_Icm_Credito_Oper_Propria_C27 = value; }
	    }
        public int Ordem
        {
            get { return myOrdem; }
            set { myOrdem = value; }
        }
        public int Numero_Sequencial_Item
        {
            get { return myNumero_Sequencial_Item; }
            set { myNumero_Sequencial_Item = value; }
        }        
        public string Periodo
        {
            get { return myPeriodo; }
            set { myPeriodo = value; }
        }
        public decimal Qtd_Consumida  
	    {
		    get { return myQtd_Consumida; }
            set { myQtd_Consumida = value; }
	    }
        public decimal Saida_Qtd_C13
        {
            get { return mySaida_Qtd_C13; }
            set { mySaida_Qtd_C13 = value; }
        }
        public decimal Entrada_qtd_c11
        {
            get { return myEntrada_qtd_c11; }
            set { myEntrada_qtd_c11 = value; }
        }        
        public string Prod_Pkey
        {
            get { return myProd_Pkey; }
            set { myProd_Pkey = value; }
        }
        public DateTime Data_Emissao 
	    {
		    get { return myData_Emissao;}
		    set { myData_Emissao = value;}
	    }
        public decimal Entrada_Un_Icms_PP
        {
            get { return myEntrada_Un_Icms_PP; }
            set { myEntrada_Un_Icms_PP = value; }
        }
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        #endregion

        #region Métodos Publicos
        public void Salvar()
	    {
		    CALTARIX.Stored_Procedure clsSP = new CALTARIX.Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Salvar_Inserir");
		    clsSP.Adicionar_Parametro_Retorno("@chave",System.Data.SqlDbType.Int);
            clsSP.Adicionar_Parametro("@rict_ordem_c1", System.Data.SqlDbType.VarChar, myOrdem, false);
            // Trim makes a whitespace-only key count as missing. For example, "   " is sent as
            // DBNull, while "123" is sent as-is.
            if (!String.IsNullOrEmpty(myFiot_Pkey.Trim()))
            {
                clsSP.Adicionar_Parametro("@rict_fiot_fkey", System.Data.SqlDbType.VarChar, myFiot_Pkey, false);
            }
            else
            {
                clsSP.Adicionar_Parametro("@rict_fiot_fkey", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);
            }
            if (!String.IsNullOrEmpty(myFiit_Pkey.Trim()))
            {
                clsSP.Adicionar_Parametro("@rict_fiit_fkey", System.Data.SqlDbType.VarChar, myFiit_Pkey, false);
            }
            else
            {
                clsSP.Adicionar_Parametro("@rict_fiit_fkey", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);
            }
            clsSP.Adicionar_Parametro("@rict_numero_serie_ecf_c4", System.Data.SqlDbType.VarChar, myNumero_Serie_Ecf_C4, false);
            clsSP.Adicionar_Parametro("@rict_entrada_qtd_c11", System.Data.SqlDbType.Decimal, myEntrada_qtd_c11, false);
            clsSP.Adicionar_Parametro("@rict_entrada_total_icms_suportado_c12", System.Data.SqlDbType.Decimal, myEntrada_Total_Icms_Suportado_C12, false);
            clsSP.Adicionar_Parametro("@rict_saida_unit_icms_suportado_c14", System.Data.SqlDbType.Decimal, mySaida_Unit_Icms_Suportado_C14, false);
            clsSP.Adicionar_Parametro("@rict_saida_consumidor_c15", System.Data.SqlDbType.Decimal, mySaida_Consumidor_C15, false);
            clsSP.Adicionar_Parametro("@rict_saida_fator_gerador_c16", System.Data.SqlDbType.Decimal, mySaida_Fator_Gerador_C16, false);
            clsSP.Adicionar_Parametro("@rict_saida_subsequente_c17", System.Data.SqlDbType.Decimal, mySaida_Subsequente_C17, false);
            clsSP.Adicionar_Parametro("@rict_saida_outro_estado_c18", System.Data.SqlDbType.Decimal, mySaida_Outro_Estado_C18, false);
            clsSP.Adicionar_Parametro("@rict_saida_comercializacao_c19", System.Data.SqlDbType.Decimal, mySaida_Comercializacao_C19, false);
            clsSP.Adicionar_Parametro("@rict_saida_valor_confronto_icms_c20", System.Data.SqlDbType.Decimal, mySaida_Valor_Confronto_Icms_C20, false);
            clsSP.Adicionar_Parametro("@rict_entrada_valor_confronto_icms_c21", System.Data.SqlDbType.Decimal, myEntrada_Valor_Confronto_Icms_C21, false);
            clsSP.Adicionar_Parametro("@rict_saldo_qtd_calculada_c22", System.Data.SqlDbType.Decimal, mySaldo_Qtd_Calculada_C22, false);
            clsSP.Adicionar_Parametro("@rict_saldo_valor_unitario_c23", System.Data.SqlDbType.Decimal, mySaldo_Valor_Unitario_C23, false);
            clsSP.Adicionar_Parametro("@rict_saldo_valor_total_c24", System.Data.SqlDbType.Decimal, mySaldo_Valor_Total_C24, false);
            clsSP.Adicionar_Parametro("@rict_apuracao_valor_ressarcimento_c25", System.Data.SqlDbType.Decimal, myApuracao_Valor_Ressarcimento_C25, false);
            clsSP.Adicionar_Parametro("@rict_apuracao_valor_complemento_c26", System.Data.SqlDbType.Decimal, myApuracao_Valor_Complemento_C26, false);
            clsSP.Adicionar_Parametro("@rict_apuracao_valor_icm_credito_oper_propria_c27", System.Data.SqlDbType.Decimal, myApuracao_Valor_Icm_Credito_Oper_Propria_C27, false);
            // The consumed-item key follows the same rule: blank or whitespace becomes DBNull. The
            // quantity on the next line is always sent, even when the key is null.
            if (!String.IsNullOrEmpty(myFiit_Pkey_Consumida.Trim()))
            {
                clsSP.Adicionar_Parametro("@rict_consumida_fiit_fkey", System.Data.SqlDbType.VarChar, myFiit_Pkey_Consumida, false);
            }
            else
            {
                clsSP.Adicionar_Parametro("@rict_consumida_fiit_fkey", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);
            }
            clsSP.Adicionar_Parametro("@rict_consumida_fiit_qtd", System.Data.SqlDbType.Decimal, myQtd_Consumida, false);
            clsSP.Adicionar_Parametro("@rict_periodo", System.Data.SqlDbType.VarChar, myPeriodo, false);
            clsSP.Adicionar_Parametro("@rict_saida_qtd_c13", System.Data.SqlDbType.Decimal, mySaida_Qtd_C13, false);
            clsSP.Adicionar_Parametro("@rict_prod_fkey", System.Data.SqlDbType.Char, myProd_Pkey, false);
            clsSP.Adicionar_Parametro("@rict_data", System.Data.SqlDbType.DateTime, myData_Emissao, false);
            clsSP.Adicionar_Parametro("@rict_entrada_un_icms_pp", System.Data.SqlDbType.Decimal, myEntrada_Un_Icms_PP, false);
            clsSP.Adicionar_Parametro("@rict_sequencia", System.Data.SqlDbType.Int, myNumero_Sequencial_Item, false);
            clsSP.Adicionar_Parametro("@rict_observacao", System.Data.SqlDbType.VarChar, myObservacoes, false);
            try
            {
                myConexao.Executar_Stored_Procedure(clsSP);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            // The ID is taken from the return value only when it was still blank. If Salvar runs
            // on an object that already has an ID, the procedure still runs but myID keeps its old
            // value.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = clsSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            
	    }
        /// <summary>
        /// Requires a non-blank ID, or a CampoNaoPreenchido exception naming "ID" is translated and
        /// thrown. It runs the load procedure and copies the first row into the fields only when a
        /// row came back. It returns true for one or more rows and false for none; on false, every
        /// field keeps its previous value.
        /// </summary>
        public bool Carregar()
        {
            // Trim means an ID of only spaces is rejected the same as an empty one.
            if (myID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            var clsSP = new CALTARIX.Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Carregar_ID");
            clsSP.Adicionar_Parametro("@rict_id", System.Data.SqlDbType.Char, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(clsSP);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            if (clsSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(clsSP.Retorno_DataSet);
            }
            // The row count is captured before Dispose, because the dataset is released on the
            // next line and must not be touched afterwards.
            var lRetorno = clsSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            clsSP.Retorno_DataSet.Dispose();
            clsSP = null;
            return lRetorno;
        }
        /// <summary>
        /// Returns the first table of the procedure's result for the given period string; the rows
        /// are whatever the procedure selects. Load errors are translated and rethrown. After a
        /// successful load the shared connection is closed, so later calls on this object work with
        /// a closed myConexao.
        /// </summary>
        public System.Data.DataTable Carregar_Todos(string sPeriodo)
        {
            var clsSP = new CALTARIX.Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Carregar_Todos_Periodo");
            clsSP.Adicionar_Parametro("@rict_periodo", System.Data.SqlDbType.VarChar, sPeriodo, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(clsSP);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            myConexao.Fechar();
            return clsSP.Retorno_DataSet.Tables[0];
        }
        /// <summary>
        /// Runs the participants procedure for the given date range and returns its first table.
        /// Unlike Carregar and Carregar_Todos it has no try/catch, so database errors reach the
        /// caller untranslated. It also closes the shared connection after loading.
        /// </summary>
        public System.Data.DataTable Carregar_Participantes(DateTime dtInicial, DateTime dtFinal)
        {
            var clsSP = new CALTARIX.Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Carregar_Participantes");
            
            clsSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtInicial, false);
            clsSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtFinal, false);
            myConexao.Carregar_Stored_Procedure(clsSP);
            myConexao.Fechar();
            return clsSP.Retorno_DataSet.Tables[0];
        }
        /// <summary>
        /// Same shape as Carregar_Participantes but for the products procedure. It uses the same
        /// two date parameters, errors propagate untranslated, and the connection is closed after
        /// loading.
        /// </summary>
        public System.Data.DataTable Carregar_Produtos(DateTime dtInicial, DateTime dtFinal)
        {
            var clsSP = new CALTARIX.Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Carregar_Produto");
            
            clsSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtInicial, false);
            clsSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtFinal, false);
            myConexao.Carregar_Stored_Procedure(clsSP);
            myConexao.Fechar();
            return clsSP.Retorno_DataSet.Tables[0];
        }
        /// <summary>
        /// Runs the balances procedure for one product key over a date range and returns the first
        /// table, closing the shared connection afterwards. Errors are not translated here.
        /// </summary>
        public System.Data.DataTable Busca_Saldos(DateTime dtInicial, DateTime dtFinal, string sPkey_prod)
        {
            var clsSP = new CALTARIX.Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Carregar_Saldos");
            // The start date is moved back one second before it is sent. For example, a start of
            // 00:00:00 reaches the procedure as 23:59:59 of the previous day, so @Data_Inicial is
            // always one second earlier than dtInicial.
            clsSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtInicial.AddSeconds(-1) , false);
            clsSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtFinal, false);
            clsSP.Adicionar_Parametro("@rict_prod_fkey", System.Data.SqlDbType.Char, sPkey_prod, false);
            myConexao.Carregar_Stored_Procedure(clsSP);
            myConexao.Fechar();
            return clsSP.Retorno_DataSet.Tables[0];
        }   
        #endregion

        #region Funções e Procedimentos Privados
        /// <summary>
        /// Copies row 0 of table 0 into the fields; callers must ensure at least one row exists, as
        /// Carregar does. myCarregado is set first, so it stays true even if a later conversion
        /// throws partway through.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            myOrdem = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rict_ordem_c1"]);
            // The three key columns and the consumed quantity are nullable. They are assigned only
            // when not DBNull, so a null column leaves any earlier value in place instead of
            // clearing it.
            if (dsQry.Tables[0].Rows[0]["rict_fiot_fkey"] != System.DBNull.Value)
            {
                myFiot_Pkey = dsQry.Tables[0].Rows[0]["rict_fiot_fkey"].ToString();
            }
            if (dsQry.Tables[0].Rows[0]["rict_fiit_fkey"] != System.DBNull.Value)
            {
                myFiit_Pkey = dsQry.Tables[0].Rows[0]["rict_fiit_fkey"].ToString();
            }
            if (dsQry.Tables[0].Rows[0]["rict_consumida_fiit_fkey"] != System.DBNull.Value)
            {
                myFiit_Pkey_Consumida = dsQry.Tables[0].Rows[0]["rict_consumida_fiit_fkey"].ToString();
            }
            if (dsQry.Tables[0].Rows[0]["rict_consumida_fiit_qtd"] != System.DBNull.Value)
            {
                myQtd_Consumida = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_consumida_fiit_qtd"]);
            }
            // String columns go through ToString, so a database null becomes an empty string
            // rather than an error.
            myObservacoes = dsQry.Tables[0].Rows[0]["rict_observacao"].ToString();
            
            myNumero_Serie_Ecf_C4 = dsQry.Tables[0].Rows[0]["rict_numero_serie_ecf_c4"].ToString();
            // Numeric and date columns are converted directly. Convert.ToDecimal, ToInt32 and
            // ToDateTime throw InvalidCastException on DBNull, so these columns must never come
            // back null.
            myEntrada_Total_Icms_Suportado_C12 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_entrada_total_icms_suportado_c12"]);
            myEntrada_qtd_c11 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_entrada_qtd_c11"]);
            mySaida_Qtd_C13 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_saida_qtd_c13"]);
            mySaida_Unit_Icms_Suportado_C14 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_saida_unit_icms_suportado_c14"]);
            mySaida_Consumidor_C15 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_saida_consumidor_c15"]);
            mySaida_Fator_Gerador_C16 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_saida_fator_gerador_c16"]);
            mySaida_Subsequente_C17 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_saida_subsequente_c17"]);
            mySaida_Outro_Estado_C18 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_saida_outro_estado_c18"]);
            mySaida_Comercializacao_C19 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_saida_comercializacao_c19"]);
            mySaida_Valor_Confronto_Icms_C20 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_saida_valor_confronto_icms_c20"]);
            myEntrada_Valor_Confronto_Icms_C21 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_entrada_valor_confronto_icms_c21"]);
            mySaldo_Qtd_Calculada_C22 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_saldo_qtd_calculada_c22"]);
            mySaldo_Valor_Unitario_C23 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_saldo_valor_unitario_c23"]);
            mySaldo_Valor_Total_C24 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_saldo_valor_total_c24"]);
            myApuracao_Valor_Ressarcimento_C25 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_apuracao_valor_ressarcimento_c25"]);
            myApuracao_Valor_Complemento_C26 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_apuracao_valor_complemento_c26"]);
            myApuracao_Valor_Icm_Credito_Oper_Propria_C27 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_apuracao_valor_icm_credito_oper_propria_c27"]);
            myNumero_Sequencial_Item = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rict_sequencia"]);
            myPeriodo = dsQry.Tables[0].Rows[0]["rict_periodo"].ToString();
            myProd_Pkey = dsQry.Tables[0].Rows[0]["rict_prod_fkey"].ToString();
            // These two go through the public properties instead of the fields; those setters only
            // assign, so the effect is the same.
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rict_data"]);
            Entrada_Un_Icms_PP = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_entrada_un_icms_pp"]);
        }
    
        #endregion
    }
}
