/*
 * Holds one record whose fields map one-to-one onto the rict_* columns, with three linked invoice
 * items loaded lazily from their keys, and moves it to and from the database only through named
 * stored procedures on the session and connection inherited from ClasseBase. Salvar sends every
 * field to one procedure and adopts the returned key as ID when none was set. Carregar needs ID
 * filled first, then copies the first returned row into the fields through _Carregar_Campos. The
 * other public methods run read-only procedures for a period or a date range, return the first
 * result table and close the shared connection.
 */
using System;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.CAT
{
    /// <summary>
    /// Fields named with the C-suffix are stored and loaded unchanged; nothing in this class
    /// computes them from one another, so callers must fill them consistently before Salvar.
    /// mySessao, myConexao and myCarregado are not declared here and come from ClasseBase.
    /// </summary>
    public class clsRessarcimento_ICMS_CAT42 : ClasseBase
    {
        /// <summary>
        /// Empty until the caller assigns it or Salvar adopts the procedure's return value;
        /// Carregar refuses to run while it is blank.
        /// </summary>
        private string myID = string.Empty;
        private int myOrdem = 0;
        /// <summary>
        /// An empty string means no linked item: the lazy getter then returns null and Salvar sends
        /// DBNull instead of the key.
        /// </summary>
        private string myFiot_Pkey = string.Empty;
        private string myFiit_Pkey = string.Empty;
        private string myFiit_Pkey_Consumida = string.Empty;
        private string myProd_Pkey = string.Empty;
        /// <summary>
        /// Cached item objects, null until their getter loads them or a setter assigns them; once
        /// set they are reused even if the key field changes later.
        /// </summary>
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;
        private clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiro_Item = null;
        private clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiro_Item_Consumida = null;
        /// <summary>
        /// DateTime.MinValue stays as the default and is sent as is by Salvar if the caller never
        /// sets it.
        /// </summary>
        private DateTime myData_Emissao = DateTime.MinValue;
        private double myEntrada_Un_Icms_PP = 0;
        private string myNumero_Serie_Ecf_C4 = string.Empty;
        private double myEntrada_Total_Icms_Suportado_C12 = 0;
        private double myEntrada_qtd_c11 = 0;
        private double mySaida_Unit_Icms_Suportado_C14 = 0;
        private double mySaida_Consumidor_C15 = 0;
        private double mySaida_Fator_Gerador_C16 = 0;
        private double mySaida_Subsequente_C17 = 0;
        private double mySaida_Outro_Estado_C18 = 0;
        private double mySaida_Comercializacao_C19 = 0;
        private double myEntrada_Valor_Confronto_Icms_C21 = 0;
        private double mySaida_Valor_Confronto_Icms_C20 = 0;
        private double mySaldo_Qtd_Calculada_C22 = 0;
        private double mySaldo_Valor_Unitario_C23 = 0;
        private double mySaldo_Valor_Total_C24 = 0;
        private double myApuracao_Valor_Ressarcimento_C25 = 0;
        private double myApuracao_Valor_Complemento_C26 = 0;
        private double myApuracao_Valor_Icm_Credito_Oper_Propria_C27 = 0;
        private int myNumero_Sequencial_Item = 0;
        private string myPeriodo = string.Empty;
        private double myQtd_Consumida = 0;
        private double mySaida_Qtd_C13 = 0;
        private string myObservacoes = string.Empty;

        /// <summary>
        /// Three overloads differ only in how the base class gets its connection: from the session
        /// alone, from a connection string, or from an existing connection object that is then
        /// shared.
        /// </summary>
        public clsRessarcimento_ICMS_CAT42(clsSessao objSessao) : base(objSessao) { }
        public clsRessarcimento_ICMS_CAT42(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRessarcimento_ICMS_CAT42(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #region public properties
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get
            {
                // Loads at most once per object and only when a key is present; with no key the
                // getter returns null without touching the database.
                if (myNota_Fiscal_Propria_Item == null && myFiot_Pkey != string.Empty)
                {
                    // An already open shared connection is reused so the load joins the caller's
                    // connection; otherwise the item builds its own connection from the same
                    // string and closes it right after loading, leaving the shared connection
                    // untouched.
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
            set
            {
                // The value must not be null, because its Pkey is read at once; the copied key is
                // what Salvar later writes as the foreign key.
                myNota_Fiscal_Propria_Item = value;
                myFiot_Pkey = myNota_Fiscal_Propria_Item.Pkey;
            }
        }

        public clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Terceiro_Item
        {
            get
            {
                // Same load-once pattern as Nota_Fiscal_Propria_Item, driven by myFiit_Pkey.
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
                // Uses its own key and cache, so even when it holds the same key as
                // Nota_Fiscal_Terceiro_Item it loads a separate object.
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

        /// <summary>
        /// This and the following properties are plain pass-throughs with no validation or
        /// rounding; their values reach the database only through Salvar and are refilled by
        /// _Carregar_Campos.
        /// </summary>
        public string Numero_Serie_Ecf_C4
        {
            get { return myNumero_Serie_Ecf_C4; }
            set { myNumero_Serie_Ecf_C4 = value; }
        }

        public double Entrada_Total_Icms_Suportado_C12
        {
            get { return myEntrada_Total_Icms_Suportado_C12; }
            set { myEntrada_Total_Icms_Suportado_C12 = value; }
        }

        public double Saida_Unit_Icms_Suportado_C14
        {
            get { return mySaida_Unit_Icms_Suportado_C14; }
            set { mySaida_Unit_Icms_Suportado_C14 = value; }
        }

        public double Saida_Consumidor_C15
        {
            get { return mySaida_Consumidor_C15; }
            set { mySaida_Consumidor_C15 = value; }
        }

        public double Saida_Fator_Gerador_C16
        {
            get { return mySaida_Fator_Gerador_C16; }
            set { mySaida_Fator_Gerador_C16 = value; }
        }

        public double Saida_Subsequente_C17
        {
            get { return mySaida_Subsequente_C17; }
            set { mySaida_Subsequente_C17 = value; }
        }

        public double Saida_Outro_Estado_C18
        {
            get { return mySaida_Outro_Estado_C18; }
            set { mySaida_Outro_Estado_C18 = value; }
        }

        public double Saida_Comercializacao_C19
        {
            get { return mySaida_Comercializacao_C19; }
            set { mySaida_Comercializacao_C19 = value; }
        }

        public double Entrada_Valor_Confronto_Icms_C21
        {
            get { return myEntrada_Valor_Confronto_Icms_C21; }
            set { myEntrada_Valor_Confronto_Icms_C21 = value; }
        }

        public double Saida_Valor_Confronto_Icms_C20
        {
            get { return mySaida_Valor_Confronto_Icms_C20; }
            set { mySaida_Valor_Confronto_Icms_C20 = value; }
        }

        public double Saldo_Qtd_Calculada_C22
        {
            get { return mySaldo_Qtd_Calculada_C22; }
            set { mySaldo_Qtd_Calculada_C22 = value; }
        }

        public double Saldo_Valor_Unitario_C23
        {
            get { return mySaldo_Valor_Unitario_C23; }
            set { mySaldo_Valor_Unitario_C23 = value; }
        }

        public double Saldo_Valor_Total_C24
        {
            get { return mySaldo_Valor_Total_C24; }
            set { mySaldo_Valor_Total_C24 = value; }
        }

        public double Apuracao_Valor_Ressarcimento_C25
        {
            get { return myApuracao_Valor_Ressarcimento_C25; }
            set { myApuracao_Valor_Ressarcimento_C25 = value; }
        }

        public double Apuracao_Valor_Complemento_C26
        {
            get { return myApuracao_Valor_Complemento_C26; }
            set { myApuracao_Valor_Complemento_C26 = value; }
        }

        public double Apuracao_Valor_Icm_Credito_Oper_Propria_C27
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

        /// <summary>
        /// The same text format must be used here as in the sPeriodo argument of Carregar_Todos,
        /// since that procedure filters on this column.
        /// </summary>
        public string Periodo
        {
            get { return myPeriodo; }
            set { myPeriodo = value; }
        }

        public double Qtd_Consumida
        {
            get { return myQtd_Consumida; }
            set { myQtd_Consumida = value; }
        }

        public double Saida_Qtd_C13
        {
            get { return mySaida_Qtd_C13; }
            set { mySaida_Qtd_C13 = value; }
        }

        public double Entrada_qtd_c11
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

        public double Entrada_Un_Icms_PP
        {
            get { return myEntrada_Un_Icms_PP; }
            set { myEntrada_Un_Icms_PP = value; }
        }

        /// <summary>
        /// Assigning an ID before Salvar stops Salvar from replacing it with the procedure's
        /// returned key.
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
        #endregion

        #region métodos públicos
        /// <summary>
        /// Builds one parameter per field and runs the procedure once; the ID itself is not sent,
        /// so each call passes the full field set and relies on the procedure's return value for
        /// the key.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure myStored = new Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Salvar_Inserir");
            // Return-value parameter whose result is read after execution into myID.
            myStored.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            myStored.Adicionar_Parametro("@rict_ordem_c1", System.Data.SqlDbType.VarChar, myOrdem, false);

            // Trim before the emptiness test, so a key made only of spaces is written as DBNull
            // rather than as blanks.
            if (!string.IsNullOrEmpty(myFiot_Pkey.Trim()))
                myStored.Adicionar_Parametro("@rict_fiot_fkey", System.Data.SqlDbType.VarChar, myFiot_Pkey, false);
            else
                myStored.Adicionar_Parametro("@rict_fiot_fkey", System.Data.SqlDbType.VarChar, DBNull.Value, false);
            if (!string.IsNullOrEmpty(myFiit_Pkey.Trim()))
                myStored.Adicionar_Parametro("@rict_fiit_fkey", System.Data.SqlDbType.VarChar, myFiit_Pkey, false);
            else
                myStored.Adicionar_Parametro("@rict_fiit_fkey", System.Data.SqlDbType.VarChar, DBNull.Value, false);

            myStored.Adicionar_Parametro("@rict_numero_serie_ecf_c4", System.Data.SqlDbType.VarChar, myNumero_Serie_Ecf_C4, false);

            // The double fields are passed with SqlDbType.Decimal, so the column's precision and
            // scale decide how they are stored.
            myStored.Adicionar_Parametro("@rict_entrada_qtd_c11", System.Data.SqlDbType.Decimal, myEntrada_qtd_c11, false);
            myStored.Adicionar_Parametro("@rict_entrada_total_icms_suportado_c12", System.Data.SqlDbType.Decimal, myEntrada_Total_Icms_Suportado_C12, false);
            myStored.Adicionar_Parametro("@rict_saida_unit_icms_suportado_c14", System.Data.SqlDbType.Decimal, mySaida_Unit_Icms_Suportado_C14, false);
            myStored.Adicionar_Parametro("@rict_saida_consumidor_c15", System.Data.SqlDbType.Decimal, mySaida_Consumidor_C15, false);
            myStored.Adicionar_Parametro("@rict_saida_fator_gerador_c16", System.Data.SqlDbType.Decimal, mySaida_Fator_Gerador_C16, false);
            myStored.Adicionar_Parametro("@rict_saida_subsequente_c17", System.Data.SqlDbType.Decimal, mySaida_Subsequente_C17, false);
            myStored.Adicionar_Parametro("@rict_saida_outro_estado_c18", System.Data.SqlDbType.Decimal, mySaida_Outro_Estado_C18, false);
            myStored.Adicionar_Parametro("@rict_saida_comercializacao_c19", System.Data.SqlDbType.Decimal, mySaida_Comercializacao_C19, false);
            myStored.Adicionar_Parametro("@rict_saida_valor_confronto_icms_c20", System.Data.SqlDbType.Decimal, mySaida_Valor_Confronto_Icms_C20, false);
            myStored.Adicionar_Parametro("@rict_entrada_valor_confronto_icms_c21", System.Data.SqlDbType.Decimal, myEntrada_Valor_Confronto_Icms_C21, false);
            myStored.Adicionar_Parametro("@rict_saldo_qtd_calculada_c22", System.Data.SqlDbType.Decimal, mySaldo_Qtd_Calculada_C22, false);
            myStored.Adicionar_Parametro("@rict_saldo_valor_unitario_c23", System.Data.SqlDbType.Decimal, mySaldo_Valor_Unitario_C23, false);
            myStored.Adicionar_Parametro("@rict_saldo_valor_total_c24", System.Data.SqlDbType.Decimal, mySaldo_Valor_Total_C24, false);
            myStored.Adicionar_Parametro("@rict_apuracao_valor_ressarcimento_c25", System.Data.SqlDbType.Decimal, myApuracao_Valor_Ressarcimento_C25, false);
            myStored.Adicionar_Parametro("@rict_apuracao_valor_complemento_c26", System.Data.SqlDbType.Decimal, myApuracao_Valor_Complemento_C26, false);
            myStored.Adicionar_Parametro("@rict_apuracao_valor_icm_credito_oper_propria_c27", System.Data.SqlDbType.Decimal, myApuracao_Valor_Icm_Credito_Oper_Propria_C27, false);
            // Same blank-to-DBNull rule for the consumed item key, while its quantity on the next
            // line is always sent, zero included.
            if (!string.IsNullOrEmpty(myFiit_Pkey_Consumida.Trim()))
                myStored.Adicionar_Parametro("@rict_consumida_fiit_fkey", System.Data.SqlDbType.VarChar, myFiit_Pkey_Consumida, false);
            else
                myStored.Adicionar_Parametro("@rict_consumida_fiit_fkey", System.Data.SqlDbType.VarChar, DBNull.Value, false);
            myStored.Adicionar_Parametro("@rict_consumida_fiit_qtd", System.Data.SqlDbType.Decimal, myQtd_Consumida, false);
            myStored.Adicionar_Parametro("@rict_periodo", System.Data.SqlDbType.VarChar, myPeriodo, false);
            myStored.Adicionar_Parametro("@rict_saida_qtd_c13", System.Data.SqlDbType.Decimal, mySaida_Qtd_C13, false);
            // Unlike the item keys, an empty product key is sent as an empty string, not DBNull.
            myStored.Adicionar_Parametro("@rict_prod_fkey", System.Data.SqlDbType.Char, myProd_Pkey, false);
            myStored.Adicionar_Parametro("@rict_data", System.Data.SqlDbType.DateTime, myData_Emissao, false);
            myStored.Adicionar_Parametro("@rict_entrada_un_icms_pp", System.Data.SqlDbType.Decimal, myEntrada_Un_Icms_PP, false);
            myStored.Adicionar_Parametro("@rict_sequencia", System.Data.SqlDbType.Int, myNumero_Sequencial_Item, false);
            myStored.Adicionar_Parametro("@rict_observacao", System.Data.SqlDbType.VarChar, myObservacoes, false);

            // Any exception from the call is passed through Erros.Traduzir_Erro and the translated
            // exception is thrown; ID and myCarregado are then left unchanged.
            try
            {
                myConexao.Executar_Stored_Procedure(myStored);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
            // Only a blank ID adopts the return value; with an ID already set, the procedure still
            // runs but its returned key is discarded.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = myStored.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when the procedure found a row for myID and false otherwise; unlike the
        /// query methods it leaves the shared connection open.
        /// </summary>
        public bool Carregar()
        {
            // A whitespace-only ID counts as missing and raises the translated CampoNaoPreenchido
            // exception before any database work.
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure procStored = new Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Carregar_ID");

            procStored.Adicionar_Parametro("@rict_id", System.Data.SqlDbType.Char, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(procStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
            // With no row the fields keep whatever values they already held, so a false return
            // does not reset the object.
            if (procStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(procStored.Retorno_DataSet);
            }
            bool _myCarregado = procStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once its values are copied into the fields, so no result
            // data is kept after the method returns.
            procStored.Retorno_DataSet.Dispose();
            procStored = null;

            return _myCarregado;
        }

        /// <summary>
        /// Returns every row the procedure gives for the period as the first table of the result;
        /// the current object's fields are not read or changed.
        /// </summary>
        public System.Data.DataTable Carregar_Todos(string sPeriodo)
        {
            Stored_Procedure myStored = new Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Carregar_Todos_Periodo");

            myStored.Adicionar_Parametro("@rict_periodo", System.Data.SqlDbType.VarChar, sPeriodo, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
            // Closing the shared connection here means later lazy item getters take the branch
            // that opens their own connection. If the procedure throws, this line is not reached
            // and the connection stays as it was.
            myConexao.Fechar();

            return myStored.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Unlike Salvar, Carregar and Carregar_Todos, there is no try/catch here, so errors from
        /// the procedure reach the caller untranslated and the connection is not closed.
        /// </summary>
        public System.Data.DataTable Carregar_Participantes(DateTime dtInicial, DateTime dtFinal)
        {
            Stored_Procedure myStored = new Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Carregar_Participantes");

            myStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtInicial, false);
            myStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtFinal, false);

            myConexao.Carregar_Stored_Procedure(myStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myConexao.Fechar();

            return myStored.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Same pattern as Carregar_Participantes with a different procedure: both dates go through
        /// unchanged, the first table is returned and the connection is closed on success only.
        /// </summary>
        public System.Data.DataTable Carregar_Produtos(DateTime dtInicial, DateTime dtFinal)
        {
            Stored_Procedure myStored = new Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Carregar_Produto");

            myStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtInicial, false);
            myStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtFinal, false);

            myConexao.Carregar_Stored_Procedure(myStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myConexao.Fechar();

            return myStored.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Filters by product key as well as by the date range; like the two methods above, it does
        /// not translate errors.
        /// </summary>
        public System.Data.DataTable Busca_Saldos(DateTime dtInicial, DateTime dtFinal, string sPkey_prod)
        {
            Stored_Procedure myStored = new Stored_Procedure("sp_clsRessarcimento_ICMS_CAT42_Carregar_Saldos");

            // The lower bound is moved one second back, so a start of 00:00:00 reaches the
            // procedure as 23:59:59 of the previous day, while the upper bound is sent unchanged.
            myStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtInicial.AddSeconds(-1), false);
            myStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtFinal, false);
            myStored.Adicionar_Parametro("@rict_prod_fkey", System.Data.SqlDbType.Char, sPkey_prod, false);

            myConexao.Carregar_Stored_Procedure(myStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myConexao.Fechar();

            return myStored.Retorno_DataSet.Tables[0];
        }
        #endregion

        #region métodos privados
        /// <summary>
        /// Reads only the first row of the first table; Carregar calls it only after checking that
        /// this row exists.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // Set before the conversions, so a conversion failure further down still leaves the
            // object marked as loaded with some fields already overwritten.
            myCarregado = true;
            myOrdem = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rict_ordem_c1"]);

            // Nullable columns are applied only when they hold a value; a NULL leaves the previous
            // key or quantity in place instead of clearing it. The cached item objects are not
            // reset here either.
            if (dsQry.Tables[0].Rows[0]["rict_fiot_fkey"] != DBNull.Value)
                myFiot_Pkey = dsQry.Tables[0].Rows[0]["rict_fiot_fkey"].ToString();
            if (dsQry.Tables[0].Rows[0]["rict_fiit_fkey"] != DBNull.Value)
                myFiit_Pkey = dsQry.Tables[0].Rows[0]["rict_fiit_fkey"].ToString();
            if (dsQry.Tables[0].Rows[0]["rict_consumida_fiit_fkey"] != DBNull.Value)
                myFiit_Pkey_Consumida = dsQry.Tables[0].Rows[0]["rict_consumida_fiit_fkey"].ToString();
            if (dsQry.Tables[0].Rows[0]["rict_consumida_fiit_qtd"] != DBNull.Value)
                myQtd_Consumida = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_consumida_fiit_qtd"]);
            // ToString on a DBNull value yields an empty string, so NULL text columns here and
            // below become "" rather than throwing.
            myObservacoes = dsQry.Tables[0].Rows[0]["rict_observacao"].ToString();

            myNumero_Serie_Ecf_C4 = dsQry.Tables[0].Rows[0]["rict_numero_serie_ecf_c4"].ToString();

            myEntrada_Total_Icms_Suportado_C12 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_entrada_total_icms_suportado_c12"]);
            myEntrada_qtd_c11 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_entrada_qtd_c11"]);
            mySaida_Qtd_C13 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_saida_qtd_c13"]);
            mySaida_Unit_Icms_Suportado_C14 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_saida_unit_icms_suportado_c14"]);
            mySaida_Consumidor_C15 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_saida_consumidor_c15"]);
            mySaida_Fator_Gerador_C16 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_saida_fator_gerador_c16"]);
            mySaida_Subsequente_C17 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_saida_subsequente_c17"]);
            mySaida_Outro_Estado_C18 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_saida_outro_estado_c18"]);
            mySaida_Comercializacao_C19 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_saida_comercializacao_c19"]);
            mySaida_Valor_Confronto_Icms_C20 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_saida_valor_confronto_icms_c20"]);
            myEntrada_Valor_Confronto_Icms_C21 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_entrada_valor_confronto_icms_c21"]);
            mySaldo_Qtd_Calculada_C22 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_saldo_qtd_calculada_c22"]);
            mySaldo_Valor_Unitario_C23 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_saldo_valor_unitario_c23"]);
            mySaldo_Valor_Total_C24 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_saldo_valor_total_c24"]);
            myApuracao_Valor_Ressarcimento_C25 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_apuracao_valor_ressarcimento_c25"]);
            myApuracao_Valor_Complemento_C26 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_apuracao_valor_complemento_c26"]);
            myApuracao_Valor_Icm_Credito_Oper_Propria_C27 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_apuracao_valor_icm_credito_oper_propria_c27"]);
            myNumero_Sequencial_Item = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rict_sequencia"]);
            myPeriodo = dsQry.Tables[0].Rows[0]["rict_periodo"].ToString();
            myProd_Pkey = dsQry.Tables[0].Rows[0]["rict_prod_fkey"].ToString();
            // Uses the property setters rather than the fields; both setters are plain
            // assignments, so the effect is the same.
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rict_data"]);
            Entrada_Un_Icms_PP = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rict_entrada_un_icms_pp"]);
        }
        #endregion
    }
}
