/*
 * Holds one returned-pallet record in fields with defaults (empty strings, DateTime.MinValue, 0,
 * false) and moves it to and from the database through named stored procedures run on the
 * myConexao connection inherited from ClasseBase. Inserir sends the whole record, turning empty
 * optional keys and an unset Data_Baixa into DBNull, and takes the generated key from the return
 * parameter when no ID is set yet. The Update overloads change small subsets of a row, while
 * Carregar and Carregar_Por_Numero fill the fields from the first returned row and report whether
 * any row came back. The remaining methods query by receipt number or by customer and driver
 * filters and return ints or tables, several on a connection passed in or opened from
 * Util.Logon.String_Conexao instead of myConexao. Most methods rethrow database failures after
 * passing them through Erros.Traduzir_Erro.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;


namespace BriveVan._Especifico.Calvorio.Paletes_Devolvidos
{
    /// <summary>
    /// Derives from ClasseBase, which supplies the myConexao connection and the myCarregado flag
    /// that the methods below use.
    /// </summary>
    internal class clsCalvorio_paletes_devolvidos: ClasseBase
    {      
        #region Propriedades

        /// <summary>
        /// Kept as a string although procedures send it with the Int type; blank means no key yet,
        /// which lets Inserir adopt the generated key and makes Carregar refuse to run.
        /// </summary>
        string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Also a string sent with the Int type, so it is expected to hold a whole number;
        /// Carregar_Por_Numero refuses a blank value.
        /// </summary>
        string myNumero = string.Empty;
        public string Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }

        /// <summary>
        /// Only filled by loading, from tcpad_data; none of the save methods send it.
        /// </summary>
        DateTime myData = DateTime.MinValue;
        public DateTime Data
        {
            get { return myData; }
            set { myData = value; }
        }

        string myCust_Fkey = string.Empty;
        public string Cust_Fkey
        {
            get { return myCust_Fkey; }
            set { myCust_Fkey = value; }
        }

        /// <summary>
        /// Optional key: Inserir sends an empty value as DBNull, and a NULL column on load leaves
        /// the current value unchanged.
        /// </summary>
        string myDist_fkey = string.Empty;
        public string Dist_fkey
        {
            get { return myDist_fkey; }
            set { myDist_fkey = value; }
        }

        /// <summary>
        /// Optional key written by Inserir and by Update("Baixa Por Cliente"), with empty sent as
        /// DBNull.
        /// </summary>
        string myRemo_fkey = string.Empty;
        public string Remo_fkey
        {
            get { return myRemo_fkey; }
            set { myRemo_fkey = value; }
        }

        string myMofi_fkey = string.Empty;
        public string Mofi_fkey
        {
            get { return myMofi_fkey; }
            set { myMofi_fkey = value; }
        }

        string myPlaca = string.Empty;
        public string Placa
        {
            get { return myPlaca; }
            set { myPlaca = value; }
        }

        int myQuantidade_Devolvida = 0;
        public int Quantidade_Devolvida
        {
            get { return myQuantidade_Devolvida; }
            set { myQuantidade_Devolvida = value; }
        }

        string myCarr_Fkey = string.Empty;
        public string Carr_Fkey
        {
            get { return myCarr_Fkey; }
            set { myCarr_Fkey = value; }
        }

        string myBaixa_Obs = string.Empty;
        public string Baixa_Obs
        {
            get { return myBaixa_Obs; }
            set { myBaixa_Obs = value; }
        }

        /// <summary>
        /// Optional key written by Inserir and by Update("Comissão Motorista"), with empty sent as
        /// DBNull.
        /// </summary>
        string myTopa_fkey = string.Empty;
        public string Topa_fkey
        {
            get { return myTopa_fkey; }
            set { myTopa_fkey = value; }
        }

        /// <summary>
        /// Optional key written by Inserir and by Update with any other sTipo, with empty sent as
        /// DBNull.
        /// </summary>
        string myBamo_Fkey = string.Empty;
        public string Bamo_Fkey
        {
            get { return myBamo_Fkey; }
            set { myBamo_Fkey = value; }
        }

        bool myCancelado = false;
        public bool Cancelado
        {
            get { return myCancelado; }
            set { myCancelado = value; }
        }

        string myNumero_Vale = string.Empty;
        public string Numero_Vale
        {
            get { return myNumero_Vale; }
            set { myNumero_Vale = value; }
        }

        string myNumero_Oc = string.Empty;
        public string Numero_Oc
        {
            get { return myNumero_Oc; }
            set { myNumero_Oc = value; }
        }

        /// <summary>
        /// DateTime.MinValue serves as "not set" and is sent as DBNull; this value is not loaded
        /// back by _Carregar_Campos.
        /// </summary>
        DateTime myData_Baixa = DateTime.MinValue;
        public DateTime Data_Baixa
        {
            get { return myData_Baixa; }
            set { myData_Baixa = value; }
        }

        /// <summary>
        /// Sent by Inserir; later changes go through Update_Qtd_Palete_Pendente, which targets the
        /// receipt number and not this instance.
        /// </summary>
        int myQtd_Palete_Aberto = 0;
        public int Qtd_Palete_Aberto
        {
            get { return myQtd_Palete_Aberto; }
            set { myQtd_Palete_Aberto = value; }
        }

        #endregion

        #region Construtor
        /// <summary>
        /// Each constructor forwards the session, and optionally a connection string or an existing
        /// ConexaoSqlClient, to ClasseBase, which decides the myConexao the methods use.
        /// </summary>
        public clsCalvorio_paletes_devolvidos(clsSessao objSessao) : base(objSessao) { }
        public clsCalvorio_paletes_devolvidos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCalvorio_paletes_devolvidos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion 

        #region Metodos

        #region Salvar
        void Salvar()
        {          
        }

        public void Inserir() 
        {
           // The return parameter @chave is registered so that its value can be read from
           // Retorno_Valor after execution.
           Stored_Procedure oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Dev_Salvar_Inserir");
           oSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
           oSP.Adicionar_Parametro("@tcpad_numero", System.Data.SqlDbType.Int, this.myNumero, false);        
           oSP.Adicionar_Parametro("@tcpad_cust_fkey", System.Data.SqlDbType.Char, this.myCust_Fkey, false);
           oSP.Adicionar_Parametro("@tcpad_carr_fkey", System.Data.SqlDbType.Char, this.myCarr_Fkey, false);
           // An empty key becomes DBNull so the column stores NULL instead of an empty string; the
           // DBNull checks in _Carregar_Campos turn that NULL back into the empty default.
           if (this.myDist_fkey != string.Empty)
           {
               oSP.Adicionar_Parametro("@tcpad_dist_fkey", System.Data.SqlDbType.Char, this.myDist_fkey, false);
           }
           else
           {
               oSP.Adicionar_Parametro("@tcpad_dist_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);
           }
           if (this.myRemo_fkey != string.Empty)
           {
               oSP.Adicionar_Parametro("@tcpad_remo_fkey", System.Data.SqlDbType.Char, this.myRemo_fkey, false);
           }
           else
           {
               oSP.Adicionar_Parametro("@tcpad_remo_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);
           }
           // Cust, Carr and Mofi keys are sent as they are, even when empty, unlike the optional
           // keys around them.
           oSP.Adicionar_Parametro("@tcpad_mofi_fkey", System.Data.SqlDbType.Char, this.myMofi_fkey, false);          
           oSP.Adicionar_Parametro("@tcpad_placa", System.Data.SqlDbType.VarChar, this.myPlaca, false);          
           oSP.Adicionar_Parametro("@tcpad_quantidade", System.Data.SqlDbType.Int, this.myQuantidade_Devolvida, false);
           oSP.Adicionar_Parametro("@tcpad_baixa", System.Data.SqlDbType.VarChar, this.myBaixa_Obs, false);
           if (this.myTopa_fkey != string.Empty)
           {
               oSP.Adicionar_Parametro("@tcpad_topa_fkey", System.Data.SqlDbType.VarChar, this.myTopa_fkey, false);
           }
           else
           {
               oSP.Adicionar_Parametro("@tcpad_topa_fkey", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);
           }
           if (this.myBamo_Fkey != string.Empty)
           {
               oSP.Adicionar_Parametro("@tcpad_bamo_fkey", System.Data.SqlDbType.VarChar, this.myBamo_Fkey, false);
           }
           else
           {
               oSP.Adicionar_Parametro("@tcpad_bamo_fkey", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);
           }   
           oSP.Adicionar_Parametro("@tcpad_cancelado", System.Data.SqlDbType.Bit, this.myCancelado, false);            
           oSP.Adicionar_Parametro("@tcpad_numero_vale", System.Data.SqlDbType.VarChar, this.myNumero_Vale, false);          
           // MinValue (year 1) is also below the lower limit (1753) of SQL Server's DateTime type,
           // so the sentinel has to become DBNull.
           if (this.myData_Baixa != DateTime.MinValue)
           {
                oSP.Adicionar_Parametro("@tcpad_data_baixa", System.Data.SqlDbType.DateTime, this.myData_Baixa, false);
           }  
           else
           {
                oSP.Adicionar_Parametro("@tcpad_data_baixa", System.Data.SqlDbType.DateTime, System.DBNull.Value, false);
           }
            oSP.Adicionar_Parametro("@tcpad_numero_oc", System.Data.SqlDbType.VarChar, this.myNumero_Oc, false);
            oSP.Adicionar_Parametro("@tcpad_qtd_palete_aberto", System.Data.SqlDbType.Int, this.myQtd_Palete_Aberto, false);
            
           try
           {   
            myConexao.Executar_Stored_Procedure(oSP); 
           }
           catch (Exception ex)
           {
               throw Erros.Traduzir_Erro(ex);
           }
           // Adopts the key only when ID is blank: after an insert that returns 57, ID becomes
           // "57" and the object counts as loaded; an ID set beforehand is kept.
           if (string.IsNullOrWhiteSpace(this.myID))
           {
               this.myID = oSP.Retorno_Valor.ToString();
               this.myCarregado = true;
           }
        }

       /// <summary>
       /// Chooses one of three procedures by exact, case- and accent-sensitive comparison of sTipo;
       /// any value other than the two literals, including null, falls to the credit procedure, and
       /// each branch sends ID plus a single key with empty mapped to DBNull.
       /// </summary>
       public void Update(string sTipo)
        {
            Stored_Procedure oSP;

            if (sTipo == "Baixa Por Cliente")
            {
                oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Dev_Salvar_Update_Baixa");
                oSP.Adicionar_Parametro("@tcpad_id", System.Data.SqlDbType.Int, this.myID, false);
                if (myRemo_fkey == string.Empty)
                {
                    oSP.Adicionar_Parametro("@tcpad_remo_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);
                }
                else
                {
                    oSP.Adicionar_Parametro("@tcpad_remo_fkey", System.Data.SqlDbType.Char, myRemo_fkey, false);
                }

            }
            else if (sTipo == "Comissão Motorista")
            {
                oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Dev_Salvar_Update_Comissao");
                oSP.Adicionar_Parametro("@tcpad_id", System.Data.SqlDbType.Int, this.myID, false);             
                if (myTopa_fkey == string.Empty)
                {
                    oSP.Adicionar_Parametro("@tcpad_topa_fkey", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);
                }
                else
                {
                    oSP.Adicionar_Parametro("@tcpad_topa_fkey", System.Data.SqlDbType.VarChar, myTopa_fkey, false);
                }              
            }
            else
            {
                // Fallback branch: for example, sTipo "baixa por cliente" in lower case lands
                // here, not in the first branch.
                oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Dev_Salvar_Update_Credito");
                oSP.Adicionar_Parametro("@tcpad_id", System.Data.SqlDbType.Int, this.myID, false);

                if (myBamo_Fkey == string.Empty)
                {
                    oSP.Adicionar_Parametro("@tcpad_bamo_fkey", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);
                }
                else
                {
                    oSP.Adicionar_Parametro("@tcpad_bamo_fkey", System.Data.SqlDbType.VarChar, myBamo_Fkey, false);
                }  
            }
            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (string.IsNullOrWhiteSpace(this.myID))
            {
                this.myID = oSP.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

       /// <summary>
       /// Sends only Numero, Placa and Numero_Vale, so the procedure has no ID to work with and can
       /// reach rows only through Numero.
       /// </summary>
       public void Update()
       {
           Stored_Procedure oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Dev_Salvar_Update");
           oSP.Adicionar_Parametro("@tcpad_numero", System.Data.SqlDbType.Int, this.myNumero, false);
           oSP.Adicionar_Parametro("@tcpad_placa", System.Data.SqlDbType.VarChar, this.myPlaca, false);
           oSP.Adicionar_Parametro("@tcpad_numero_vale", System.Data.SqlDbType.VarChar, this.Numero_Vale, false);
           try
           {
               myConexao.Executar_Stored_Procedure(oSP);
           }
           catch (Exception ex)
           {
               throw Erros.Traduzir_Erro(ex);
           }
       }

       /// <summary>
       /// Sets the open pallet quantity to qtd for receipt sNumero.
       /// </summary>
       public void Update_Qtd_Palete_Pendente(string sNumero, int qtd)
       {
           // Uses only its arguments, not the instance fields; sNumero is sent with the Int type
           // like Numero elsewhere.
           Stored_Procedure oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Dev_Salvar_Update_Qtd_Pentende");
           oSP.Adicionar_Parametro("@tcpad_numero", System.Data.SqlDbType.Int, sNumero, false);
           oSP.Adicionar_Parametro("@tcpad_qtd_palete_aberto", System.Data.SqlDbType.Int, qtd, false);

           try
           {
               myConexao.Executar_Stored_Procedure(oSP);
           }
           catch (Exception ex)
           {
               throw Erros.Traduzir_Erro(ex);
           }
       }

        #endregion 


        #region Carregar
        /// <summary>
        /// Requires a non-blank ID and otherwise throws a translated CampoNaoPreenchido_Exception
        /// naming "ID"; returns true when the procedure returned a row and false otherwise.
        /// </summary>
        public bool Carregar()
        {
            if (this.ID.Trim() == string.Empty) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Dev_Carregar_ID");
            oSP.Adicionar_Parametro("@tcpad_id", System.Data.SqlDbType.Int, this.myID, false);
            try
            {
                base.myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }

            // With zero rows the fields stay as they were and the method returns false; with
            // several rows only the first is copied.
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(oSP.Retorno_DataSet);
            }

            bool bCarregou = (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The values have already been copied into the fields, so the DataSet can be released
            // here.
            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return bCarregou;
        }

        /// <summary>
        /// Same flow as Carregar but keyed by Numero; if several rows share the number, the first
        /// one returned wins.
        /// </summary>
        public bool Carregar_Por_Numero()
        {
            if (this.Numero.Trim() == string.Empty) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));

            Stored_Procedure oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Dev_Carregar_Numero");
            oSP.Adicionar_Parametro("@tcpad_numero", System.Data.SqlDbType.Int, this.myNumero, false);
            try
            {
                base.myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }

            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(oSP.Retorno_DataSet);
            }

            bool bCarregou = (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return bCarregou;
        }

        /// <summary>
        /// Expects at least one row and copies row 0; columns guarded by DBNull checks keep the
        /// current field value when NULL, so values from a setter or an earlier load survive, while
        /// unguarded string columns become empty because DBNull.ToString returns an empty string.
        /// </summary>
        void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            this.myCarregado = true;
            this.myID = dsQry.Tables[0].Rows[0]["tcpad_id"].ToString();
            this.myNumero = dsQry.Tables[0].Rows[0]["tcpad_numero"].ToString();
            // Convert.ToDateTime and the (int) cast below throw InvalidCastException on a NULL
            // column, and the cast also needs an exact Int32 value.
            this.myData = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tcpad_data"]);
            this.myCust_Fkey = dsQry.Tables[0].Rows[0]["tcpad_cust_fkey"].ToString();
            if (dsQry.Tables[0].Rows[0]["tcpad_dist_fkey"] != DBNull.Value)
            {
                this.myDist_fkey = dsQry.Tables[0].Rows[0]["tcpad_dist_fkey"].ToString();
            }
             if (dsQry.Tables[0].Rows[0]["tcpad_remo_fkey"] != DBNull.Value)
            {
                this.myRemo_fkey = dsQry.Tables[0].Rows[0]["tcpad_remo_fkey"].ToString();
            }
            this.myMofi_fkey = dsQry.Tables[0].Rows[0]["tcpad_mofi_fkey"].ToString(); 
            this.myPlaca = dsQry.Tables[0].Rows[0]["tcpad_placa"].ToString();
            this.myQuantidade_Devolvida =(int)dsQry.Tables[0].Rows[0]["tcpad_quantidade"];
            this.myCarr_Fkey = dsQry.Tables[0].Rows[0]["tcpad_carr_fkey"].ToString();
            this.myBaixa_Obs = dsQry.Tables[0].Rows[0]["tcpad_baixa"].ToString();
            if (dsQry.Tables[0].Rows[0]["tcpad_topa_fkey"] != DBNull.Value)
            {
                this.myTopa_fkey = dsQry.Tables[0].Rows[0]["tcpad_topa_fkey"].ToString();
            }
            if (dsQry.Tables[0].Rows[0]["tcpad_bamo_fkey"] != DBNull.Value)
            {
                // Assigns through the property, which only stores the value, so this matches the
                // field assignments around it.
                this.Bamo_Fkey = dsQry.Tables[0].Rows[0]["tcpad_bamo_fkey"].ToString();
            }
            if (dsQry.Tables[0].Rows[0]["tcpad_cancelado"] != DBNull.Value)
            {
                // The unboxing cast requires a bit column; another type throws
                // InvalidCastException.
                this.myCancelado = (bool)dsQry.Tables[0].Rows[0]["tcpad_cancelado"];
            }
            if (dsQry.Tables[0].Rows[0]["tcpad_numero_vale"] != DBNull.Value)
            {
                this.myNumero_Vale = dsQry.Tables[0].Rows[0]["tcpad_numero_vale"].ToString();
            }

        }
        #endregion

        /// <summary>
        /// Runs on the connection passed in, not on myConexao, and reads Proximo_Numero from row 0,
        /// so the procedure must return at least one row holding an Int32.
        /// </summary>
        public int Proximo_Numero(ConexaoSqlClient objConexao)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Proximo_Numero");
            try
            {
                objConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }
            int tmp = (int)oSP.Retorno_DataSet.Tables[0].Rows[0]["Proximo_Numero"];
            oSP.Retorno_DataSet.Dispose();
            oSP = null;
            return tmp;

        }   

        /// <summary>
        /// Same pattern as Proximo_Numero, returning the Qtd_Total column for receipt sNumero.
        /// </summary>
        public int Quantidade_Total_Recibo(ConexaoSqlClient objConexao, string sNumero)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Quantidade_Total");
            try
            {
                oSP.Adicionar_Parametro("@tcpad_numero", System.Data.SqlDbType.Int, sNumero, false);
                objConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }
            int tmp = (int)oSP.Retorno_DataSet.Tables[0].Rows[0]["Qtd_Total"];
            oSP.Retorno_DataSet.Dispose();
            oSP = null;
            return tmp;

        }

        /// <summary>
        /// Returns the DataSet without disposing it, so the caller owns it; exceptions from this
        /// call reach the caller without Erros.Traduzir_Erro.
        /// </summary>
        public System.Data.DataSet Carregar_Todos(ConexaoSqlClient objConexao, string sNumero)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Carregar_Todos");
            oSP.Adicionar_Parametro("@tcpad_numero", System.Data.SqlDbType.Int, sNumero, false);
            objConexao.Carregar_Stored_Procedure(oSP);
            return oSP.Retorno_DataSet;
        }

        public System.Data.DataTable Carregar_Titulos_Paletes(string sIDCliente, string sIDMotorista, string sNumero_OC,string sTipo)
        {
            if (sIDMotorista == null) sIDMotorista = "";
            if (sIDCliente == null) sIDCliente = "";
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            decimal dValor_Paletes = Convert.ToDecimal( clsParametro.Pegar(objConexao,"CALVORIO_VALOR_PALETE","").Valor);
            Stored_Procedure oSPQry_Paletes = new Stored_Procedure("sp_frmControle_Paletes_Lancamento");
            oSPQry_Paletes.Adicionar_Parametro("@tore_cust_fkey", System.Data.SqlDbType.Char, sIDCliente, false);
            oSPQry_Paletes.Adicionar_Parametro("@carr_pkey", System.Data.SqlDbType.Char, sIDMotorista, false);
            oSPQry_Paletes.Adicionar_Parametro("@OC", System.Data.SqlDbType.VarChar, sNumero_OC, false);
            oSPQry_Paletes.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.VarChar, sTipo, false);
            oSPQry_Paletes.Adicionar_Parametro("@Valor_Palete_Financeiro", System.Data.SqlDbType.Decimal, dValor_Paletes, false);
            try
            {
                objConexao.Carregar_Stored_Procedure(oSPQry_Paletes, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }
            // Reached only after a successful call; a failure leaves through the throw above.
            objConexao.Fechar(); 

            return oSPQry_Paletes.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Same own-connection pattern, returning the history table for one document number sent
        /// with the Int type.
        /// </summary>
        public System.Data.DataTable Carregar_Grid_Historico(string sNumero_Documento)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure oSPQry_Paletes = new Stored_Procedure("sp_frmControle_Paletes_historico");
            oSPQry_Paletes.Adicionar_Parametro("@tcpad_numero", System.Data.SqlDbType.Int, sNumero_Documento, false);            
            try
            {
                objConexao.Carregar_Stored_Procedure(oSPQry_Paletes, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }
            objConexao.Fechar();
            return oSPQry_Paletes.Retorno_DataSet.Tables[0];
        }


        #endregion Metodos

    }
}
