/*
 * Models one allocation record that links a production-order schedule, an order item and a
 * product, and persists it through stored procedures on the connection inherited from ClasseBase.
 * Related objects are held as key strings and only loaded on first get: an open shared connection
 * is reused, otherwise the related object opens its own from the connection string and closes it
 * after loading. Inserir needs the schedule and item keys and a positive allocated balance,
 * creates the Pkey GUID locally and takes the integer ID from the procedure's return value. Every
 * other database method needs that ID set first, and _Carregar_Campos clears cached related
 * objects so they reload from the new keys.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsOrdem_Producao_Alocacao  : ClasseBase
    {
        #region Propriedades

        public   string  Pkey {  get; set; }  = string.Empty;
        public   string  ID  {  get; set; }  = string.Empty;
        /// <summary>
        /// Schedule key kept as text; Inserir parses it with Guid.Parse, so it must hold
        /// GUID-formatted text before an insert.
        /// </summary>
        private  string  myPrhy_prom_fkey  = string.Empty;
        private  clsOrdem_Producao_Programacao  myOrdem_Producao_Programacao;
        /// <summary>
        /// Product key, sent as Char in Inserir and never parsed, so it may be empty when
        /// inserting.
        /// </summary>
        private  string  myPrhy_prod_fkey  = string.Empty;
        private  clsProduto  myProduto  =  null;
        private  string  myPrhy_poit_fkey  = string.Empty;
        private  clsOrdem_Producao_Item  myOrdem_Producao_Item  =  null;
        /// <summary>
        /// Inserir rejects zero or negative values, for example 0 or -1.5.
        /// </summary>
        public   double  Saldo_Alocado  {  get; set; }  =  0;


        public clsOrdem_Producao_Item  Ordem_Producao_Item
        {
            get
            {
                // Loads only when nothing is cached and a key exists; an empty key makes the
                // getter return null without touching the database.
                if ( myOrdem_Producao_Item  ==  null  &&  myPrhy_poit_fkey !=  string.Empty )
                {
                    // With the shared connection open, the item loads on that same connection,
                    // which stays open afterwards.
                    if ( myConexao.Estado_Conexao == ConnectionState.Open )
                    {
                        myOrdem_Producao_Item  =  new clsOrdem_Producao_Item (mySessao, myConexao);
                        myOrdem_Producao_Item.ID  =  myPrhy_poit_fkey;
                        myOrdem_Producao_Item.Carregar();
                    }
                    else
                    {
                        // With the shared connection not open, the item gets its own connection
                        // from the connection string, and it is closed after Carregar so the
                        // getter leaves nothing open.
                        myOrdem_Producao_Item  =  new clsOrdem_Producao_Item (mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Item.ID  =  myPrhy_poit_fkey;
                        myOrdem_Producao_Item.Carregar();
                        myOrdem_Producao_Item.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao_Item;
            }
            set
            {
                myOrdem_Producao_Item  =  value;
                // Setting null clears the key to empty, so the getter does not lazy-load.
                myPrhy_poit_fkey  =  myOrdem_Producao_Item?.ID ?? string.Empty;
            }
        }

        public clsProduto  Produto
        {
            get
            {
                // Same lazy-load rule as the item: cached product or empty key means no query.
                if ( myProduto  ==  null  &&  myPrhy_prod_fkey !=  string.Empty )
                {
                    if ( myConexao.Estado_Conexao == ConnectionState.Open )
                    {
                        myProduto  =  new clsProduto (mySessao, myConexao);
                        myProduto.ID  =  myPrhy_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto  =  new clsProduto (mySessao, myConexao.String_Conexao);
                        myProduto.ID  =  myPrhy_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                myProduto        =  value;
                // Same rule as the item setter: a null product clears the key to empty.
                myPrhy_prod_fkey  =  myProduto?.ID ?? string.Empty;
            }
        }

        public clsOrdem_Producao_Programacao  Ordem_Producao_Programacao
        {
            get
            {
                if ( myOrdem_Producao_Programacao  ==  null  &&  myPrhy_prom_fkey !=  string.Empty )
                {
                    if ( myConexao.Estado_Conexao == ConnectionState.Open )
                    {
                        myOrdem_Producao_Programacao  =  new clsOrdem_Producao_Programacao (mySessao, myConexao);
                        // The schedule is looked up by Pkey, whereas the item and product are
                        // looked up by ID.
                        myOrdem_Producao_Programacao.Pkey  =  myPrhy_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Programacao  =  new clsOrdem_Producao_Programacao (mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Programacao.Pkey  =  myPrhy_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                        myOrdem_Producao_Programacao.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao_Programacao;
            }
            set
            {
                myOrdem_Producao_Programacao   =  value;
                // Same rule as the item setter: a null schedule clears the key to empty.
                myPrhy_prom_fkey      =  myOrdem_Producao_Programacao?.Pkey ?? string.Empty;
               
            }
        }


        #endregion

        #region Construtores

        public clsOrdem_Producao_Alocacao(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOrdem_Producao_Alocacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOrdem_Producao_Alocacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos

        private void Salvar()
        {

        }

        /// <summary>
        /// Validates in order schedule key, item key, then balance, so the first missing value is
        /// the one reported.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myPrhy_prom_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Programação"));
            if (string.IsNullOrWhiteSpace(myPrhy_poit_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Item da OP"));
  
            if (Saldo_Alocado <= 0 )
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Saldo_Alocado"));
      

            // Guid.Parse on Pkey and the two keys runs before the try block, so key text that is
            // not a GUID raises FormatException directly instead of going through
            // Erros.Traduzir_Erro.
            Stored_Procedure objStore = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Inserir");

            // The procedure's integer return value arrives through this parameter and becomes ID
            // once execution succeeds.
            objStore.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            // A fresh GUID is generated on every call, replacing any Pkey already set on the
            // object.
            Pkey = Guid.NewGuid().ToString();
            objStore.Adicionar_Parametro("@prhy_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            objStore.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPrhy_prom_fkey));
            objStore.Adicionar_Parametro("@prhy_poit_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPrhy_poit_fkey));
            objStore.Adicionar_Parametro("@prhy_prod_fkey", SqlDbType.Char, myPrhy_prod_fkey);
            objStore.Adicionar_Parametro("@prhy_saldo_alocado", SqlDbType.Decimal, Saldo_Alocado);
            // The valuation type is always sent as the fixed value "M"; no property controls it.
            objStore.Adicionar_Parametro("@prhy_tipo_valorizacao", SqlDbType.Char, "M");

            try
            {
                myConexao.Executar_Stored_Procedure(objStore);
                // ID and myCarregado change only after the procedure succeeds, so a failed insert
                // leaves ID as it was.
                ID = objStore.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true when a row was found and copied into the object; on false, no field is
        /// changed.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStore = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Carregar_ID");
            // ID is stored as a string but sent as an Int parameter, so it must hold numeric text.
            objStore.Adicionar_Parametro("@ID", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStore, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Row count is checked before reading, because _Carregar_Campos reads row 0 without
            // checking.
            if (objStore.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStore.Retorno_DataSet);
            }

            var retorno = objStore.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStore.Retorno_DataSet.Dispose();
            objStore = null;

            return retorno;
        }

        /// <summary>
        /// Reads only the first row of the first table and overwrites every key and the balance.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            Pkey  = dsQry.Tables[0].Rows[0]["prhy_pkey"].ToString();
            ID  = dsQry.Tables[0].Rows[0]["prhy_id"].ToString();
            myPrhy_prom_fkey  = dsQry.Tables[0].Rows[0]["prhy_prom_fkey"].ToString();
            // Each cached related object is cleared right after its key changes, so the getters
            // reload against the new key rather than return an object for the old one.
            myOrdem_Producao_Programacao  =  null;
            myPrhy_prod_fkey  = dsQry.Tables[0].Rows[0]["prhy_prod_fkey"].ToString();
            myProduto        =  null;
            myPrhy_poit_fkey  = dsQry.Tables[0].Rows[0]["prhy_poit_fkey"].ToString();
            myOrdem_Producao_Item =  null;
            Saldo_Alocado  = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prhy_saldo_alocado"]);

        }

        /// <summary>
        /// Deletes by the integer ID; Pkey is not used, and the in-memory fields are left as they
        /// are.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStore = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Excluir");
            objStore.Adicionar_Parametro("@prhy_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objStore);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns the Quantidade column of the first result row, or 0 when the procedure returns
        /// no rows.
        /// </summary>
        public double Pegar_Total_Picking_ou_Conferido()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure store;
            store = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Pegar_Total_Picking_ou_Conferido");
            store.Adicionar_Parametro("@prhy_id", SqlDbType.Int, ID);
            // This call runs outside a try block, so database errors reach the caller without
            // Erros.Traduzir_Erro.
            myConexao.Carregar_Stored_Procedure(store);

            if (store.Retorno_DataSet.Tables[0].Rows.Count == 0) return 0;

            return Convert.ToDouble(store.Retorno_DataSet.Tables[0].Rows[0]["Quantidade"]);
        }

        /// <summary>
        /// Sends dSaldo as a Decimal for this ID; there is no deviation-balance property on the
        /// object to update.
        /// </summary>
        public void Atualizar_Saldo_Desvio(double dSaldo)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStore = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Atualizar_Saldo_Desvio");
            objStore.Adicionar_Parametro("@prhy_id", SqlDbType.Int, ID);
            objStore.Adicionar_Parametro("@prhy_saldo_desvio", SqlDbType.Decimal, dSaldo);

            myConexao.Executar_Stored_Procedure(objStore);
        }

        /// <summary>
        /// Writes the new balance only to the database; the Saldo_Alocado property keeps its old
        /// value until Carregar runs again.
        /// </summary>
        public void Atualizar_Saldo_Alocado(double dSaldo)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStore = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Atualizar_Saldo_Alocado");
            objStore.Adicionar_Parametro("@prhy_id", SqlDbType.Int, ID);
            objStore.Adicionar_Parametro("@prhy_saldo_alocado", SqlDbType.Decimal, dSaldo);

            myConexao.Executar_Stored_Procedure(objStore);
        }


        #endregion
    }
}
