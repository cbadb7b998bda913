/*
 * Maps one returned-pallet record (columns prefixed tcpad_) to properties and moves it to and from
 * the database through named stored procedures. Inserir, the two Update overloads and the two
 * loaders use the object's own myConexao. Carregar and Carregar_Por_Numero both copy the result
 * into the fields through _Carregar_Campos. Proximo_Numero, Quantidade_Total_Recibo and
 * Carregar_Todos take a connection from the caller, while the two grid loaders open their own from
 * the logon connection string. Errors from running a procedure are rethrown through
 * Erros.Traduzir_Erro in every method except Carregar_Todos.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;
using System.Data.SqlClient;
using BriveVan.Objetos;

namespace BriveVan._Especifico.Calvorio.Paletes_Devolvidos
{
    class clsCalvorio_paletes_devolvidos : ClasseBase
    {
        /// <summary>
        /// Empty means the record has no key yet. Inserir and Update(sTipo) copy the procedure's
        /// return value here only while it is blank, and Carregar refuses to run while it is blank.
        /// </summary>
        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private string myNumero = string.Empty;
        public string Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }

        /// <summary>
        /// Filled only by _Carregar_Campos from tcpad_data. None of the write methods sends it, so
        /// it stays at DateTime.MinValue on an object that was never loaded.
        /// </summary>
        private DateTime myData = DateTime.MinValue;
        public DateTime Data
        {
            get { return myData; }
            set { myData = value; }
        }

        private string myCust_Fkey = string.Empty;
        public string Cust_Fkey
        {
            get { return myCust_Fkey; }
            set { myCust_Fkey = value; }
        }

        /// <summary>
        /// An empty string stands for a missing key. Inserir sends DBNull for it, and
        /// _Carregar_Campos leaves it untouched when the column is null. Remo_fkey, Topa_fkey and
        /// Bamo_Fkey follow the same rule, and Update(sTipo) applies it as well.
        /// </summary>
        private string myDist_fkey = string.Empty;
        public string Dist_fkey
        {
            get { return myDist_fkey; }
            set { myDist_fkey = value; }
        }

        private string myRemo_fkey = string.Empty;
        public string Remo_fkey
        {
            get { return myRemo_fkey; }
            set { myRemo_fkey = value; }
        }

        private string myMofi_fkey = string.Empty;
        public string Mofi_fkey
        {
            get { return myMofi_fkey; }
            set { myMofi_fkey = value; }
        }

        private string myPlaca = string.Empty;
        public string Placa
        {
            get { return myPlaca; }
            set { myPlaca = value; }
        }

        private int myQuantidade_Devolvida = 0;
        public int Quantidade_Devolvida
        {
            get { return myQuantidade_Devolvida; }
            set { myQuantidade_Devolvida = value; }
        }

        private string myCarr_Fkey = string.Empty;
        public string Carr_Fkey
        {
            get { return myCarr_Fkey; }
            set { myCarr_Fkey = value; }
        }

        private string myBaixa_Obs = string.Empty;
        public string Baixa_Obs
        {
            get { return myBaixa_Obs; }
            set { myBaixa_Obs = value; }
        }

        private string myTopa_fkey = string.Empty;
        public string Topa_fkey
        {
            get { return myTopa_fkey; }
            set { myTopa_fkey = value; }
        }

        private string myBamo_Fkey = string.Empty;
        public string Bamo_Fkey
        {
            get { return myBamo_Fkey; }
            set { myBamo_Fkey = value; }
        }

        private bool myCancelado = false;
        public bool Cancelado
        {
            get { return myCancelado; }
            set { myCancelado = value; }
        }

        private string myNumero_Vale = string.Empty;
        public string Numero_Vale
        {
            get { return myNumero_Vale; }
            set { myNumero_Vale = value; }
        }

        private string myNumero_Oc = string.Empty;
        public string Numero_Oc
        {
            get { return myNumero_Oc; }
            set { myNumero_Oc = value; }
        }

        /// <summary>
        /// DateTime.MinValue marks "no date", and Inserir turns it into DBNull. _Carregar_Campos
        /// never reads this column, so the value set in memory remains after a load.
        /// </summary>
        private DateTime myData_Baixa = DateTime.MinValue;
        public DateTime Data_Baixa
        {
            get { return myData_Baixa; }
            set { myData_Baixa = value; }
        }

        /// <summary>
        /// Sent only by Inserir. Update_Qtd_Palete_Pendente changes the column in the database by
        /// receipt number without touching this field, and loading does not refresh it.
        /// </summary>
        private int myQtd_Palete_Aberto = 0;
        public int Qtd_Palete_Aberto
        {
            get { return myQtd_Palete_Aberto; }
            set { myQtd_Palete_Aberto = value; }
        }

        /// <summary>
        /// The three constructors forward the session to the matching ClasseBase constructor,
        /// either alone, with a connection string, or with an existing ConexaoSqlClient. None of
        /// them sets a field.
        /// </summary>
        public clsCalvorio_paletes_devolvidos(clsSessao objSessao)
            : base(objSessao)
        {

        }

        public clsCalvorio_paletes_devolvidos(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {

        }

        public clsCalvorio_paletes_devolvidos(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }

        private void Salvar()
        {
        }

        public void Inserir()
        {
            Stored_Procedure oSP;

            oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Dev_Salvar_Inserir");
            oSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            oSP.Adicionar_Parametro("@tcpad_numero", SqlDbType.Int, myNumero, false);
            oSP.Adicionar_Parametro("@tcpad_cust_fkey", SqlDbType.Char, myCust_Fkey, false);
            oSP.Adicionar_Parametro("@tcpad_carr_fkey", SqlDbType.Char, myCarr_Fkey, false);
            // Optional keys: an empty string is sent as DBNull instead of the string itself.
            if (myDist_fkey != string.Empty)
                oSP.Adicionar_Parametro("@tcpad_dist_fkey", SqlDbType.Char, myDist_fkey, false);
            else
                oSP.Adicionar_Parametro("@tcpad_dist_fkey", SqlDbType.Char, DBNull.Value, false);
            if (myRemo_fkey != string.Empty)
                oSP.Adicionar_Parametro("@tcpad_remo_fkey", SqlDbType.Char, myRemo_fkey, false);
            else
                oSP.Adicionar_Parametro("@tcpad_remo_fkey", SqlDbType.Char, DBNull.Value, false);
            oSP.Adicionar_Parametro("@tcpad_mofi_fkey", SqlDbType.Char, myMofi_fkey, false);
            oSP.Adicionar_Parametro("@tcpad_placa", SqlDbType.VarChar, myPlaca, false);
            oSP.Adicionar_Parametro("@tcpad_quantidade", SqlDbType.Int, myQuantidade_Devolvida, false);
            oSP.Adicionar_Parametro("@tcpad_baixa", SqlDbType.VarChar, myBaixa_Obs, false);
            if (myTopa_fkey != string.Empty)
                oSP.Adicionar_Parametro("@tcpad_topa_fkey", SqlDbType.VarChar, myTopa_fkey, false);
            else
                oSP.Adicionar_Parametro("@tcpad_topa_fkey", SqlDbType.VarChar, DBNull.Value, false);
            if (myBamo_Fkey != string.Empty)
                oSP.Adicionar_Parametro("@tcpad_bamo_fkey", SqlDbType.VarChar, myBamo_Fkey, false);
            else
                oSP.Adicionar_Parametro("@tcpad_bamo_fkey", SqlDbType.VarChar, DBNull.Value, false);
            oSP.Adicionar_Parametro("@tcpad_cancelado", SqlDbType.Bit, myCancelado, false);
            oSP.Adicionar_Parametro("@tcpad_numero_vale", SqlDbType.VarChar, myNumero_Vale, false);
            // For example, a Data_Baixa left at DateTime.MinValue sends DBNull, while any other
            // date is sent as given.
            if (myData_Baixa != DateTime.MinValue)
                oSP.Adicionar_Parametro("@tcpad_data_baixa", SqlDbType.DateTime, myData_Baixa, false);
            else
                oSP.Adicionar_Parametro("@tcpad_data_baixa", SqlDbType.DateTime, DBNull.Value, false);
            oSP.Adicionar_Parametro("@tcpad_numero_oc", SqlDbType.VarChar, myNumero_Oc, false);
            oSP.Adicionar_Parametro("@tcpad_qtd_palete_aberto", SqlDbType.Int, myQtd_Palete_Aberto, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only a blank ID is replaced. Calling Inserir on an object that already has an ID
            // keeps the old ID and ignores the returned key. myCarregado is set to true together
            // with the new ID.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = oSP.Retorno_Valor.ToString(); myCarregado = true;
            }
        }

        public void Update(string sTipo)
        {
            Stored_Procedure oSP;

            // Dispatches on the exact text of sTipo, so case and accents must match. Each branch
            // sends the ID plus one key. Any other value, including null or "Comissao Motorista"
            // without the tilde, falls through to the credit procedure that sends Bamo_Fkey.
            if (sTipo == "Baixa Por Cliente")
            {
                oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Dev_Salvar_Update_Baixa");
                oSP.Adicionar_Parametro("@tcpad_id", SqlDbType.Int, myID, false);
                if (myRemo_fkey == string.Empty)
                    oSP.Adicionar_Parametro("@tcpad_remo_fkey", SqlDbType.Char, DBNull.Value, false);
                else
                    oSP.Adicionar_Parametro("@tcpad_remo_fkey", SqlDbType.Char, myRemo_fkey, false);
            }
            else if (sTipo == "Comissão Motorista")
            {
                oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Dev_Salvar_Update_Comissao");
                oSP.Adicionar_Parametro("@tcpad_id", SqlDbType.Int, myID, false);
                if (myTopa_fkey == string.Empty)
                    oSP.Adicionar_Parametro("@tcpad_topa_fkey", SqlDbType.VarChar, DBNull.Value, false);
                else
                    oSP.Adicionar_Parametro("@tcpad_topa_fkey", SqlDbType.VarChar, myTopa_fkey, false);
            }
            else
            {
                oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Dev_Salvar_Update_Credito");
                oSP.Adicionar_Parametro("@tcpad_id", SqlDbType.Int, myID, false);
                if (myBamo_Fkey == string.Empty)
                    oSP.Adicionar_Parametro("@tcpad_bamo_fkey", SqlDbType.VarChar, DBNull.Value, false);
                else
                    oSP.Adicionar_Parametro("@tcpad_bamo_fkey", SqlDbType.VarChar, myBamo_Fkey, false);
            }
            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = oSP.Retorno_Valor.ToString(); myCarregado = true;
            }
        }

        public void Update()
        {
            Stored_Procedure oSP;

            // Identifies the row by Numero instead of ID and rewrites only Placa and Numero_Vale.
            // Every other property is ignored by this overload.
            oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Dev_Salvar_Update");
            oSP.Adicionar_Parametro("@tcpad_numero", SqlDbType.Int, myNumero, false);
            oSP.Adicionar_Parametro("@tcpad_placa", SqlDbType.VarChar, myPlaca, false);
            oSP.Adicionar_Parametro("@tcpad_numero_vale", SqlDbType.VarChar, Numero_Vale, false);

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
            Stored_Procedure oSP;

            oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Dev_Salvar_Update_Qtd_Pentende");
            oSP.Adicionar_Parametro("@tcpad_numero", SqlDbType.Int, sNumero, false);
            oSP.Adicionar_Parametro("@tcpad_qtd_palete_aberto", SqlDbType.Int, qtd, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public bool Carregar()
        {
            // A null ID makes Trim throw. A blank ID is rejected before any database call with a
            // translated CampoNaoPreenchido_Exception naming the field.
            if (ID.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            bool bLinhas;
            Stored_Procedure oSP;

            oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Dev_Carregar_ID");
            oSP.Adicionar_Parametro("@tcpad_id", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.CALTARIX);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row comes back, the fields are left as they were and the method returns
            // false. Callers must check the result, because the properties alone do not show
            // whether a record was found.
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }

            bLinhas = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet can be disposed here because the fields have already been copied out of
            // it.
            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return bLinhas;
        }

        public bool Carregar_Por_Numero()
        {
            if (Numero.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));

            bool bLinhas;
            Stored_Procedure oSP;

            oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Dev_Carregar_Numero");
            // If the procedure returns several rows for this number, _Carregar_Campos copies only
            // the first one.
            oSP.Adicionar_Parametro("@tcpad_numero", SqlDbType.Int, myNumero, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.CALTARIX);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }

            bLinhas = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return bLinhas;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields and sets myCarregado. Columns
        /// checked against DBNull overwrite a field only when they hold a value, so a null
        /// tcpad_remo_fkey keeps the Remo_fkey that was set before the call. The unchecked columns
        /// must not be null: the (int) cast on tcpad_quantidade and Convert.ToDateTime on
        /// tcpad_data both throw on DBNull. The (bool) cast on tcpad_cancelado needs a bit value.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["tcpad_id"].ToString();
            myNumero = dsQry.Tables[0].Rows[0]["tcpad_numero"].ToString();
            myData = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tcpad_data"]); ;
            myCust_Fkey = dsQry.Tables[0].Rows[0]["tcpad_cust_fkey"].ToString();
            if(!(dsQry.Tables[0].Rows[0]["tcpad_dist_fkey"] is System.DBNull))
                    myDist_fkey = dsQry.Tables[0].Rows[0]["tcpad_dist_fkey"].ToString();
            if (!(dsQry.Tables[0].Rows[0]["tcpad_remo_fkey"] is System.DBNull))
                myRemo_fkey = dsQry.Tables[0].Rows[0]["tcpad_remo_fkey"].ToString();
            myMofi_fkey = dsQry.Tables[0].Rows[0]["tcpad_mofi_fkey"].ToString();
            myPlaca = dsQry.Tables[0].Rows[0]["tcpad_placa"].ToString();
            myQuantidade_Devolvida = (int)dsQry.Tables[0].Rows[0]["tcpad_quantidade"];
            myCarr_Fkey = dsQry.Tables[0].Rows[0]["tcpad_carr_fkey"].ToString();
            myBaixa_Obs = dsQry.Tables[0].Rows[0]["tcpad_baixa"].ToString();
            if (!(dsQry.Tables[0].Rows[0]["tcpad_topa_fkey"] is System.DBNull))
                myTopa_fkey = dsQry.Tables[0].Rows[0]["tcpad_topa_fkey"].ToString();
            if (!(dsQry.Tables[0].Rows[0]["tcpad_bamo_fkey"] is System.DBNull))
                Bamo_Fkey = dsQry.Tables[0].Rows[0]["tcpad_bamo_fkey"].ToString();
            if (!(dsQry.Tables[0].Rows[0]["tcpad_cancelado"] is System.DBNull))
                myCancelado = (bool)dsQry.Tables[0].Rows[0]["tcpad_cancelado"];
            if (!(dsQry.Tables[0].Rows[0]["tcpad_numero_vale"] is System.DBNull))
                myNumero_Vale = dsQry.Tables[0].Rows[0]["tcpad_numero_vale"].ToString();
        }

        /// <summary>
        /// Runs on the connection passed in, not on myConexao, and reads Proximo_Numero from the
        /// first row. An empty result makes Rows[0] throw, so the method either returns the read
        /// value or throws and never returns the initial 0.
        /// </summary>
        public int Proximo_Numero( ConexaoSqlClient objConexao)
        {
            int iProximoNumero = 0;
            Stored_Procedure oSP;

            oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Proximo_Numero");

            try
            {
                objConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.CALTARIX);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            iProximoNumero = (int)oSP.Retorno_DataSet.Tables[0].Rows[0]["Proximo_Numero"];

            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return iProximoNumero;
        }

        public int Quantidade_Total_Recibo(ConexaoSqlClient objConexao, string sNumero)
        {
            int iQuantidadeTotalRecibo = 0;
            Stored_Procedure oSP;

            oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Quantidade_Total");

            try
            {
                // The parameter is added inside the try here, so errors while building it are
                // translated as well.
                oSP.Adicionar_Parametro("@tcpad_numero", SqlDbType.Int, sNumero, false);
                objConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.CALTARIX);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // A DBNull in Qtd_Total makes the (int) cast throw instead of yielding zero.
            iQuantidadeTotalRecibo = (int)oSP.Retorno_DataSet.Tables[0].Rows[0]["Qtd_Total"];

            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return iQuantidadeTotalRecibo;
        }

        public DataSet Carregar_Todos(ConexaoSqlClient objConexao, string sNumero)
        {
            Stored_Procedure oSP;

            oSP = new Stored_Procedure("sp_clsCalvorio_Paletes_Carregar_Todos");
            oSP.Adicionar_Parametro("@tcpad_numero", SqlDbType.Int, sNumero, false);

            // Uses the Carregar_Stored_Procedure overload without a return type and has no try, so
            // errors reach the caller untranslated. The caller owns the returned DataSet and must
            // dispose of it.
            objConexao.Carregar_Stored_Procedure(oSP);

            return oSP.Retorno_DataSet;
        }

        public DataTable Carregar_Titulos_Paletes(string sIDCliente, string sIDMotorista, string sNumero_OC, string sTipo)
        {
            // Null client or driver ids become empty strings before they are sent. sNumero_OC and
            // sTipo are passed as given.
            if (sIDMotorista == null)
                sIDMotorista = "";
            if (sIDCliente == null)
                sIDCliente = "";
            Stored_Procedure oSP;
            // Opens a separate connection from the logon connection string instead of using
            // myConexao. That connection serves both the parameter lookup and the procedure, and
            // Fechar closes it once the procedure has run.
            ConexaoSqlClient oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The per-pallet value comes from the CALVORIO_VALOR_PALETE parameter.
            // Convert.ToDecimal turns its Valor into the amount forwarded as
            // @Valor_Palete_Financeiro.
            decimal iValor_Palete = Convert.ToDecimal(clsParametro.Pegar(oConexao, "CALVORIO_VALOR_PALETE", "").Valor);

            oSP = new Stored_Procedure("sp_frmControle_Paletes_Lancamento");
            oSP.Adicionar_Parametro("@tore_cust_fkey", SqlDbType.Char, sIDCliente, false);
            oSP.Adicionar_Parametro("@carr_pkey", SqlDbType.Char, sIDMotorista, false);
            oSP.Adicionar_Parametro("@OC", SqlDbType.VarChar, sNumero_OC, false);
            oSP.Adicionar_Parametro("@Tipo", SqlDbType.VarChar, sTipo, false);
            oSP.Adicionar_Parametro("@Valor_Palete_Financeiro", SqlDbType.Decimal, iValor_Palete, false);
            try
            {
                oConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.CALTARIX);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            oConexao.Fechar();

            // Returns only the first table. The DataSet behind it is not disposed, because the
            // returned table still belongs to it.
            return oSP.Retorno_DataSet.Tables[0];
        }
        public DataTable Carregar_Grid_Historico(string sNumero_Documento)
        {
            // Follows the same pattern as Carregar_Titulos_Paletes: it opens its own connection,
            // runs one procedure keyed by the document number and returns the first table.
            ConexaoSqlClient oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure oSP;

            oSP = new Stored_Procedure("sp_frmControle_Paletes_historico");
            oSP.Adicionar_Parametro("@tcpad_numero", SqlDbType.Int, sNumero_Documento, false);
            try
            {
                oConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.CALTARIX);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            oConexao.Fechar();

            return oSP.Retorno_DataSet.Tables[0];
        }
    }
}
