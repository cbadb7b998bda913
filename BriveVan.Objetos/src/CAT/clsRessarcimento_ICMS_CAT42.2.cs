/*
 * Holds one row of an ICMS reimbursement table, its C-numbered amounts, links to invoice items,
 * product key, period and notes, and moves it to and from the database through stored procedures.
 * Salvar passes every field to the insert procedure and, when no ID is set yet, adopts the key the
 * procedure returns as ID. Carregar does the reverse: it needs an ID, runs the load procedure and
 * copies the first row into the fields via _Carregar_Campos. The three invoice-item properties
 * load their objects lazily from the stored key strings, where an empty string means no link.
 * Carregar_Todos and the three date-range queries return the first result table and then close the
 * shared connection.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data.SqlTypes;
using BriveVan.Objetos;
using System.Data;

namespace BriveVan.Objetos.CAT
{
    public class clsRessarcimento_ICMS_CAT42 : ClasseBase
    {
        /// <summary>
        /// Row key. Empty means the row has not been saved or loaded yet; Salvar fills it from the
        /// procedure's return value, and Carregar refuses to run while it is blank.
        /// </summary>
        string myID = string.Empty;        
        int myOrdem = 0;
        /// <summary>
        /// Keys of the linked items. An empty string means no link; Salvar sends these as DBNull,
        /// and the property setters keep them in step with the cached objects.
        /// </summary>
        string myFiot_Pkey = string.Empty;
        string myFiit_Pkey = string.Empty;
        string myFiit_Pkey_Consumida = string.Empty;
        string myProd_Pkey = string.Empty;
        /// <summary>
        /// Cache for the lazy getters. It stays null until a getter loads it or a setter assigns
        /// it, and loading new fields in _Carregar_Campos does not reset it.
        /// </summary>
        clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;
        clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiro_Item = null;
        clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiro_Item_Consumida = null;
        DateTime myData_Emissao = DateTime.MinValue;
        decimal myEntrada_Un_Icms_PP = 0;
        string myNumero_Serie_Ecf_C4 = string.Empty;
        decimal myEntrada_Total_Icms_Suportado_C12 = 0;
        decimal myEntrada_qtd_c11 = 0;
	    decimal mySaida_Unit_Icms_Suportado_C14 = 0;
        decimal mySaida_Consumidor_C15 = 0;
        decimal mySaida_Fator_Gerador_C16 = 0;
        decimal mySaida_Subsequente_C17 = 0;
        decimal mySaida_Outro_Estado_C18 = 0;
        decimal mySaida_Comercializacao_C19 = 0;
        decimal myEntrada_Valor_Confronto_Icms_C21 = 0;
        decimal mySaida_Valor_Confronto_Icms_C20 = 0;
        decimal mySaldo_Qtd_Calculada_C22 = 0;
        decimal mySaldo_Valor_Unitario_C23 = 0;
        decimal mySaldo_Valor_Total_C24 = 0;
        decimal myApuracao_Valor_Ressarcimento_C25 = 0;
        decimal myApuracao_Valor_Complemento_C26 = 0;
        decimal myApuracao_Valor_Icm_Credito_Oper_Propria_C27 = 0;        
        int myNumero_Sequencial_Item = 0;
        string myPeriodo = string.Empty;
        decimal myQtd_Consumida = 0;
        decimal mySaida_Qtd_C13 = 0;
        string myObservacoes = string.Empty;

        #region | CONSTRUTORES |

        public clsRessarcimento_ICMS_CAT42(clsSessao objSessao)
            : base(objSessao)
        {

        }

        public clsRessarcimento_ICMS_CAT42(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
            
        }

        public clsRessarcimento_ICMS_CAT42(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {            
        }

        #endregion

        /// <summary>
        /// Returns the item linked by myFiot_Pkey and loads it on first access. With an empty key
        /// and no cached object it returns null. The setter copies the value's Pkey into the key,
        /// so a later Salvar stores that link.
        /// </summary>
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get
            {
                // Loads only once: after the first successful read the cached object is returned
                // as is, even if the key changes through _Carregar_Campos.
                if (myNota_Fiscal_Propria_Item == null && myFiot_Pkey != string.Empty)
                {
                    // If the shared connection is already open, the item reuses it and the
                    // connection stays open. Otherwise the item gets its own connection from the
                    // connection string.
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
                        // Closes the item's own connection once Carregar is done, so the lazy read
                        // leaves no extra connection open.
                        myNota_Fiscal_Propria_Item.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Propria_Item;
            }
            set
            {
                myNota_Fiscal_Propria_Item = value;
                myFiot_Pkey = myNota_Fiscal_Propria_Item.Pkey;
            }
            
        }

        /// <summary>
        /// Same lazy load as Nota_Fiscal_Propria_Item, driven by myFiit_Pkey. The item reuses the
        /// shared connection when it is open; otherwise it opens its own connection and closes it
        /// after loading.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Terceiro_Item
        {
            get
            {
                if (myNota_Fiscal_Terceiro_Item == null && myFiit_Pkey != string.Empty)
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
                if (myNota_Fiscal_Terceiro_Item_Consumida == null && myFiit_Pkey_Consumida != string.Empty)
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
            set
            {
                myNota_Fiscal_Terceiro_Item_Consumida = value;
                myFiit_Pkey_Consumida = myNota_Fiscal_Terceiro_Item_Consumida.Pkey;
            }
        }

        public string Numero_Serie_Ecf_C4
        {
            get { return myNumero_Serie_Ecf_C4; }
            set { myNumero_Serie_Ecf_C4 = value;}
        }

        public decimal Entrada_Total_Icms_Suportado_C12
        {
            get { return myEntrada_Total_Icms_Suportado_C12; }
            set { myEntrada_Total_Icms_Suportado_C12 = value; }
        }        

        public decimal Saida_Unit_Icms_Suportado_C14
        {
            get { return mySaida_Unit_Icms_Suportado_C14; }
            set { mySaida_Unit_Icms_Suportado_C14 = value; }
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

        /// <summary>
        /// Only stored and read back here; nothing in this class derives it from the consumed item.
        /// </summary>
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
            get { return myData_Emissao; }
            set { myData_Emissao = value; }
        }

		public decimal Entrada_Un_Icms_PP
        {
            get { return myEntrada_Un_Icms_PP; }
            set { myEntrada_Un_Icms_PP = value; }
        }

		/// <summary>
		/// Setting ID before Carregar picks the row to read. Setting it before Salvar stops Salvar
		/// from overwriting it with the returned key.
		/// </summary>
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

        /// <summary>
        /// Sends every field to the insert procedure in one call. The same procedure runs whether
        /// ID is set or not; only adopting the returned key depends on ID.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Salvar_Inserir");

            // Return parameter: the integer the procedure returns ends up in Retorno_Valor and
            // becomes ID when ID is still blank.
            objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);            
            objSP.Adicionar_Parametro("@rict_ordem_c1", System.Data.SqlDbType.VarChar, myOrdem, false);
            // A key that is empty or only whitespace is sent as DBNull, so the column is stored as
            // null rather than as an empty string. A key such as "  " therefore counts as no link.
            if (!string.IsNullOrEmpty(myFiot_Pkey.Trim()))
                objSP.Adicionar_Parametro("@rict_fiot_fkey", System.Data.SqlDbType.VarChar, myFiot_Pkey, false);
            else
                objSP.Adicionar_Parametro("@rict_fiot_fkey", System.Data.SqlDbType.VarChar, DBNull.Value, false);

            if (!string.IsNullOrEmpty(myFiit_Pkey.Trim()))
                objSP.Adicionar_Parametro("@rict_fiit_fkey", System.Data.SqlDbType.VarChar, myFiit_Pkey, false);
            else
                objSP.Adicionar_Parametro("@rict_fiit_fkey", System.Data.SqlDbType.VarChar, DBNull.Value, false);

            // From here on the values go out as they are, with no null mapping. Unset strings are
            // sent as empty strings and unset decimals as 0.
            objSP.Adicionar_Parametro("@rict_numero_serie_ecf_c4", System.Data.SqlDbType.VarChar, myNumero_Serie_Ecf_C4, false);
            objSP.Adicionar_Parametro("@rict_entrada_qtd_c11", System.Data.SqlDbType.Decimal, myEntrada_qtd_c11, false);
            objSP.Adicionar_Parametro("@rict_entrada_total_icms_suportado_c12", System.Data.SqlDbType.Decimal, myEntrada_Total_Icms_Suportado_C12, false);
            objSP.Adicionar_Parametro("@rict_saida_unit_icms_suportado_c14", System.Data.SqlDbType.Decimal, mySaida_Unit_Icms_Suportado_C14, false);
            objSP.Adicionar_Parametro("@rict_saida_consumidor_c15", System.Data.SqlDbType.Decimal, mySaida_Consumidor_C15, false);
            objSP.Adicionar_Parametro("@rict_saida_fator_gerador_c16", System.Data.SqlDbType.Decimal, mySaida_Fator_Gerador_C16, false);
            objSP.Adicionar_Parametro("@rict_saida_subsequente_c17", System.Data.SqlDbType.Decimal, mySaida_Subsequente_C17, false);
            objSP.Adicionar_Parametro("@rict_saida_outro_estado_c18", System.Data.SqlDbType.Decimal, mySaida_Outro_Estado_C18, false);
            objSP.Adicionar_Parametro("@rict_saida_comercializacao_c19", System.Data.SqlDbType.Decimal, mySaida_Comercializacao_C19, false);
            objSP.Adicionar_Parametro("@rict_saida_valor_confronto_icms_c20", System.Data.SqlDbType.Decimal, mySaida_Valor_Confronto_Icms_C20, false);
            objSP.Adicionar_Parametro("@rict_entrada_valor_confronto_icms_c21", System.Data.SqlDbType.Decimal, myEntrada_Valor_Confronto_Icms_C21, false);
            objSP.Adicionar_Parametro("@rict_saldo_qtd_calculada_c22", System.Data.SqlDbType.Decimal, mySaldo_Qtd_Calculada_C22, false);
            objSP.Adicionar_Parametro("@rict_saldo_valor_unitario_c23", System.Data.SqlDbType.Decimal, mySaldo_Valor_Unitario_C23, false);
            objSP.Adicionar_Parametro("@rict_saldo_valor_total_c24", System.Data.SqlDbType.Decimal, mySaldo_Valor_Total_C24, false);
            objSP.Adicionar_Parametro("@rict_apuracao_valor_ressarcimento_c25", System.Data.SqlDbType.Decimal, myApuracao_Valor_Ressarcimento_C25, false);
            objSP.Adicionar_Parametro("@rict_apuracao_valor_complemento_c26", System.Data.SqlDbType.Decimal, myApuracao_Valor_Complemento_C26, false);
            objSP.Adicionar_Parametro("@rict_apuracao_valor_icm_credito_oper_propria_c27", System.Data.SqlDbType.Decimal, myApuracao_Valor_Icm_Credito_Oper_Propria_C27, false);
            // Same null rule as the other keys, written with a Trim comparison: a blank consumed
            // key is stored as null.
            if (myFiit_Pkey_Consumida.Trim() != "")
                objSP.Adicionar_Parametro("@rict_consumida_fiit_fkey", System.Data.SqlDbType.VarChar, myFiit_Pkey_Consumida, false);
            else
                objSP.Adicionar_Parametro("@rict_consumida_fiit_fkey", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);
            objSP.Adicionar_Parametro("@rict_consumida_fiit_qtd", System.Data.SqlDbType.Decimal, myQtd_Consumida, false);
            objSP.Adicionar_Parametro("@rict_periodo", System.Data.SqlDbType.VarChar, myPeriodo, false);
            objSP.Adicionar_Parametro("@rict_saida_qtd_c13", System.Data.SqlDbType.Decimal, mySaida_Qtd_C13, false);
            objSP.Adicionar_Parametro("@rict_prod_fkey", System.Data.SqlDbType.Char, myProd_Pkey, false);
            // Data_Emissao is sent as it is; if it was never set or loaded it is still
            // DateTime.MinValue.
            objSP.Adicionar_Parametro("@rict_data", System.Data.SqlDbType.DateTime, myData_Emissao, false);
            objSP.Adicionar_Parametro("@rict_entrada_un_icms_pp", System.Data.SqlDbType.Decimal, myEntrada_Un_Icms_PP, false);
            objSP.Adicionar_Parametro("@rict_sequencia", System.Data.SqlDbType.Int, myNumero_Sequencial_Item, false);
            objSP.Adicionar_Parametro("@rict_observacao", System.Data.SqlDbType.VarChar, myObservacoes, false);

            // Any failure is rethrown after Erros.Traduzir_Erro translates it. The lines after
            // this never run then, so ID and myCarregado stay unchanged.
            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // Only a blank ID takes the returned key, converted with ToString, and marks the
            // object as loaded. An existing ID is kept as is.
            if (String.IsNullOrWhiteSpace(myID))
            {
                this.myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Reads the row for ID. Returns true when it was found and the fields were filled, and
        /// false when no row came back, leaving every field as it was. Unlike the list queries, it
        /// does not close the shared connection.
        /// </summary>
        public bool Carregar()
        {
            // A blank or whitespace ID raises a translated CampoNaoPreenchido_Exception naming
            // "ID" before any database call.
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spCarregar = new Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Carregar_ID");
            spCarregar.Adicionar_Parametro("@rict_id", SqlDbType.Char, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            // Only the first row of the first table is copied; any extra rows are ignored.
            if (spCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spCarregar.Retorno_DataSet);
            }
            
            bool bCarregou = spCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once the row count has been read, since nothing else holds
            // it.
            spCarregar.Retorno_DataSet.Dispose();
            spCarregar = null;
            return bCarregou;
        }

        /// <summary>
        /// Returns every row for the given period string as the first table of the result. Errors
        /// are translated as in Carregar.
        /// </summary>
        public DataTable Carregar_Todos(string sPeriodo)
        {
            Stored_Procedure spCarregar = new Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Carregar_Todos_Periodo");
            spCarregar.Adicionar_Parametro("@rict_periodo", System.Data.SqlDbType.VarChar, sPeriodo, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            // Closes the shared connection after the query, even if the caller opened it. Later
            // lazy getters then take the branch that opens their own connection.
            myConexao.Fechar();

            return spCarregar.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Returns the first table for the date range. There is no try/catch, so database errors
        /// reach the caller untranslated, and the connection is closed only when the call succeeds.
        /// </summary>
        public DataTable Carregar_Participantes(DateTime dtInicial, DateTime dtFinal)
        {
            Stored_Procedure spCarregar = new Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Carregar_Participantes");
            spCarregar.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtInicial, false);
            spCarregar.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtFinal, false);
            
            myConexao.Carregar_Stored_Procedure(spCarregar, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            myConexao.Fechar();

            return spCarregar.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Same shape as Carregar_Participantes, but runs the product procedure for the date range.
        /// It closes the connection afterwards and returns the first table.
        /// </summary>
        public DataTable Carregar_Produtos(DateTime dtInicial, DateTime dtFinal)
        {
            Stored_Procedure spCarregar = new Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Carregar_Produto");
            spCarregar.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtInicial, false);
            spCarregar.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtFinal, false);

            myConexao.Carregar_Stored_Procedure(spCarregar, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            myConexao.Fechar();

            return spCarregar.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Returns the first result table for one product, passed as a Char parameter, over the
        /// date range, then closes the shared connection. Errors are not translated.
        /// </summary>
        public DataTable Busca_Saldos(DateTime dtInicial, DateTime dtFinal, string sPkey_prod)
        {
            Stored_Procedure spCarregar = new Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Carregar_Saldos");
            // The start is moved back one second, so it falls just before dtInicial: a start at
            // 00:00:00 is sent as 23:59:59 of the previous day.
            spCarregar.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtInicial.AddSeconds(-1), false);
            spCarregar.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtFinal, false);
            spCarregar.Adicionar_Parametro("@rict_prod_fkey", System.Data.SqlDbType.Char, sPkey_prod, false);

            myConexao.Carregar_Stored_Procedure(spCarregar, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            myConexao.Fechar();

            return spCarregar.Retorno_DataSet.Tables[0];

        }

        /// <summary>
        /// Copies row 0 of table 0 into the fields. The caller must make sure that row exists, as
        /// Carregar does. myCarregado is set first, so it is already true even if a later
        /// conversion throws.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myOrdem = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rict_ordem_c1"]);
            // The three key columns may be null. On DBNull the key keeps its previous value, which
            // is empty on a fresh object, instead of being cleared.
            if (dsQry.Tables[0].Rows[0]["rict_fiot_fkey"] != DBNull.Value)
                myFiot_Pkey = dsQry.Tables[0].Rows[0]["rict_fiot_fkey"].ToString();
            if (dsQry.Tables[0].Rows[0]["rict_fiit_fkey"] != DBNull.Value)
                myFiit_Pkey = dsQry.Tables[0].Rows[0]["rict_fiit_fkey"].ToString();
            if (dsQry.Tables[0].Rows[0]["rict_consumida_fiit_fkey"] != DBNull.Value)
                myFiit_Pkey_Consumida = dsQry.Tables[0].Rows[0]["rict_consumida_fiit_fkey"].ToString();
            // The numeric and date columns are converted without a DBNull check. Convert throws on
            // a null value, so these columns must hold values.
            myQtd_Consumida = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_consumida_fiit_qtd"]);
            // ToString turns DBNull into an empty string, so null text columns load as empty
            // strings.
            myObservacoes = dsQry.Tables[0].Rows[0]["rict_observacao"].ToString();
            myNumero_Serie_Ecf_C4 = dsQry.Tables[0].Rows[0]["rict_numero_serie_ecf_c4"].ToString();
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
            // Goes through the properties rather than the fields. Their setters only assign, so
            // the effect is the same as the direct field writes above.
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rict_data"]);
            Entrada_Un_Icms_PP = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rict_entrada_un_icms_pp"]);            
        }
    }
}
