/*
 * Represents one sales adjustment: a date, an amount and notes, linked to a seller and a customer.
 * It is read and written through stored procedures. The two links are held as string keys, and the
 * related objects are loaded only when first read. Salvar inserts when ID is blank and keeps the
 * key the database generates; otherwise it updates. Carregar fills the fields from the first
 * returned row and drops any cached seller or customer, so the next read loads them for the new
 * keys.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos {
    public class clsGR_Vendas_Ajuste : ClasseBase {
        /// <summary>
        /// Cached seller. It stays null until Vendedor is read with a non-empty Sell_Fkey or is
        /// assigned, and _Carregar_Campos clears it.
        /// </summary>
        private clsVendedor myVendedor;
        private clsCliente myCliente;
        public string ID { get; set; } = string.Empty;
        public DateTime Data { get; set; } = DateTime.MinValue;
        public decimal Valor { get; set; }
        public string Observacoes { get; set; } = string.Empty;
        public clsVendedor Vendedor {
            get {
                // Loads only when nothing is cached and a key exists, so an empty Sell_Fkey makes
                // the getter return null. An open connection is shared; otherwise a separate one
                // is built from the connection string.
                if (myVendedor == null && this.Sell_Fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myVendedor = new clsVendedor(mySessao, myConexao);
                        myVendedor.ID = this.Sell_Fkey;
                        myVendedor.Carregar();
                    } else {
                        myVendedor = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor.ID = this.Sell_Fkey;
                        myVendedor.Carregar();
                        // Closes only the separate connection opened for this load. The loaded
                        // seller stays cached for later reads.
                        myVendedor.Conexao.Fechar();
                    }
                }
                return myVendedor;
            }
            set {
                myVendedor = value;
                // Copies the assigned seller's ID into Sell_Fkey so the key and the cached object
                // stay in step.
                this.Sell_Fkey = myVendedor.ID;
            }
        }
        public clsCliente Cliente {
            get {
                // Same lazy load as Vendedor, keyed by Cust_Fkey: it reuses an open connection, or
                // opens its own and closes it afterwards.
                if (myCliente == null && this.Cust_Fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = this.Cust_Fkey;
                        myCliente.Carregar();
                    } else {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = this.Cust_Fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            set {
                myCliente = value;
                this.Cust_Fkey = myCliente.ID;
            }
        }
        /// <summary>
        /// Private setters mean only the Vendedor and Cliente setters and _Carregar_Campos change
        /// these keys.
        /// </summary>
        public string Sell_Fkey { get; private set; } = string.Empty;
        public string Cust_Fkey { get; private set; } = string.Empty;

        public clsGR_Vendas_Ajuste(clsSessao objSessao) : base(objSessao) {
        }

        public clsGR_Vendas_Ajuste(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) {
        }

        public clsGR_Vendas_Ajuste(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) {
        }

        public void Salvar() {
            Stored_Procedure objSP;

            // A blank or whitespace ID marks a new record, which goes to the insert procedure with
            // an Int return parameter. Otherwise the ID is sent as @grvaj_pkey to the update
            // procedure.
            if (String.IsNullOrWhiteSpace(this.ID)) {
                objSP = new Stored_Procedure("sp_clsGR_Vendas_Ajuste_Tipo_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            } else {
                objSP = new Stored_Procedure("sp_clsGR_Vendas_Ajuste_Tipo_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@grvaj_pkey", SqlDbType.Int, this.ID);
            }
            objSP.Adicionar_Parametro("@grvaj_data", SqlDbType.DateTime, this.Data);
            objSP.Adicionar_Parametro("@grvaj_valor", SqlDbType.Decimal, this.Valor);
            objSP.Adicionar_Parametro("@grvaj_observacoes", SqlDbType.VarChar, this.Observacoes);
            // Reading Cliente and Vendedor here can trigger their lazy load from the database when
            // only the key is set.
            objSP.Adicionar_Parametro("@grvaj_cust_fkey", SqlDbType.VarChar, this.Cliente.ID);
            objSP.Adicionar_Parametro("@grvaj_sell_fkey", SqlDbType.VarChar, this.Vendedor.ID);

            //Executa SP
            try {
                myConexao.Executar_Stored_Procedure(objSP);
            } catch (Exception oErro) {
                // Database errors are passed through Erros.Traduzir_Erro and rethrown, so callers
                // never get the raw exception.
                throw Erros.Traduzir_Erro(oErro);
            }

            // ID is still blank only after an insert. The returned key is stored as text (a return
            // of 57 becomes "57") and the object is marked loaded. After an update, ID and
            // myCarregado stay as they were.
            if (String.IsNullOrWhiteSpace(this.ID)) {
                this.ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Excluir() {
            // Returns true on success and throws on any failure, so the result is never false.
            if (String.IsNullOrWhiteSpace(this.ID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Vendas_Ajuste_Excluir_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID);

            try {
                myConexao.Executar_Stored_Procedure(objSP);
                return true;
            } catch (Exception oErro) {
                throw Erros.Traduzir_Erro(oErro);
            }
        }

        public bool Carregar() {
            // An ID made only of spaces also counts as missing.
            if (this.ID.Trim() == string.Empty) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Vendas_Ajuste_Carregar_ID");
            objSP.Adicionar_Parametro("@grvaj_id", SqlDbType.Int, this.ID);

            try {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            } catch (Exception oErro) {
                throw Erros.Traduzir_Erro(oErro);
            }

            // Only the first row is read. An empty result leaves every field untouched and makes
            // Carregar return false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is taken before the DataSet is disposed, because the result depends on
            // it.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry) {
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["grvaj_id"].ToString();
            this.Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["grvaj_data"]);
            this.Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["grvaj_valor"]);
            this.Observacoes = dsQry.Tables[0].Rows[0]["grvaj_observacoes"].ToString();
            // Each cached object is cleared before its key is set, so the next read of Cliente or
            // Vendedor loads the record for the new key.
            this.myCliente = null;
            this.Cust_Fkey = dsQry.Tables[0].Rows[0]["grvaj_cust_fkey"].ToString();
            this.myVendedor = null;
            this.Sell_Fkey = dsQry.Tables[0].Rows[0]["grvaj_sell_fkey"].ToString();
        }
    }
}
