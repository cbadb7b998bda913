/*
 * Represents one allocation row that links a production-order programming entry, a
 * production-order item and a product with an allocated balance, stored only through stored
 * procedures on the connection inherited from ClasseBase. The three related objects are held as
 * foreign-key strings and loaded lazily on first read. Assigning an object through a setter
 * replaces its key, and loading a row clears the cached objects so they are reloaded from the new
 * keys. Inserir creates a row and fills ID from the procedure's return value. Carregar, Excluir
 * and the query and update methods all need ID to be set first.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsOrdem_Producao_Alocacao : ClasseBase
    {
        /// <summary>
        /// Pkey is a GUID string that Inserir generates or that is read from prhy_pkey. ID is the
        /// integer key returned by the database, and it is what Carregar, Excluir and the balance
        /// methods send.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;
        public string ID { get; set; } = string.Empty;

        public decimal Saldo_Alocado { get; set; }

        /// <summary>
        /// Foreign keys are kept as strings. An empty string means there is no link, and the
        /// matching getter then returns null without touching the database.
        /// </summary>
        private string myPrhy_prom_fkey = string.Empty;
        private string myPrhy_prod_fkey = string.Empty;
        private string myPrhy_poit_fkey = string.Empty;

        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao;
        /// <summary>
        /// Loads the item on first read, but only when no object is cached and a key is present. If
        /// the shared connection is open, the item reuses it. Otherwise the item gets its own
        /// connection built from the same connection string, and that connection is closed right
        /// after Carregar so no extra connection stays open. The loaded object is cached, so later
        /// reads do not query again until _Carregar_Campos or the setter changes it.
        /// </summary>
        public clsOrdem_Producao_Item Ordem_Producao_Item
        {
            get
            {
                if (myOrdem_Producao_Item == null
                    && myPrhy_poit_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao_Item = new clsOrdem_Producao_Item(mySessao, myConexao);
                        // The item is looked up by its ID, while Produto and
                        // Ordem_Producao_Programacao are looked up by Pkey.
                        myOrdem_Producao_Item.ID = myPrhy_poit_fkey;
                        myOrdem_Producao_Item.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Item = new clsOrdem_Producao_Item(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Item.ID = myPrhy_poit_fkey;
                        myOrdem_Producao_Item.Carregar();
                        myOrdem_Producao_Item.Conexao.Fechar();
                    }
                }
                return myOrdem_Producao_Item;
            }
            set
            {
                myOrdem_Producao_Item = value;
                // Assigning null clears the key to an empty string, so the getter then returns
                // null instead of loading.
                myPrhy_poit_fkey = myOrdem_Producao_Item?.ID ?? string.Empty;
            }
        }

        private clsOrdem_Producao_Item myOrdem_Producao_Item;
        /// <summary>
        /// Uses the same lazy-load pattern as Ordem_Producao_Item, keyed by the product's Pkey.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null
                    && myPrhy_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myPrhy_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myPrhy_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                myPrhy_prod_fkey = myProduto?.Pkey ?? string.Empty;
            }
        }

        private clsProduto myProduto;
        /// <summary>
        /// Uses the same lazy-load pattern, keyed by the programming entry's Pkey. Inserir refuses
        /// to run while this key is blank.
        /// </summary>
        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
        {
            get
            {
                if (myOrdem_Producao_Programacao == null
                    && myPrhy_prom_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                        myOrdem_Producao_Programacao.Pkey = myPrhy_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Programacao.Pkey = myPrhy_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                        myOrdem_Producao_Programacao.Conexao.Fechar();
                    }
                }
                return myOrdem_Producao_Programacao;
            }
            set
            {
                myOrdem_Producao_Programacao = value;
                myPrhy_prom_fkey = myOrdem_Producao_Programacao.Pkey;
            }
        }
        public clsOrdem_Producao_Alocacao(clsSessao objSessao) : base(objSessao)
        {
            
        }

        public clsOrdem_Producao_Alocacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOrdem_Producao_Alocacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {

        }

        /// <summary>
        /// Checks that the programming and item keys are filled and that the balance is not
        /// negative, then inserts through the stored procedure. A balance of zero is accepted. The
        /// Pkey is generated here, so any previous Pkey value is replaced on each call.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myPrhy_prom_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Programação"));
            }

            if (string.IsNullOrWhiteSpace(myPrhy_poit_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Item da OP"));
            }

            if (Saldo_Alocado < 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Saldo_Alocado)));
            }

            Stored_Procedure mySP = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Inserir");

            // The procedure's return value is the new integer ID, which is read back after
            // execution.
            mySP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            Pkey = Guid.NewGuid().ToString();
            // Guid.Parse runs before the try block, so a key that is not in GUID form raises
            // FormatException directly instead of going through Erros.Traduzir_Erro. The product
            // key, by contrast, is sent as text.
            mySP.Adicionar_Parametro("@prhy_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            mySP.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPrhy_prom_fkey), false);
            mySP.Adicionar_Parametro("@prhy_poit_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPrhy_poit_fkey), false);
            mySP.Adicionar_Parametro("@prhy_prod_fkey", SqlDbType.Char, myPrhy_prod_fkey, false);
            mySP.Adicionar_Parametro("@prhy_saldo_alocado", SqlDbType.Decimal, Saldo_Alocado, false);
            // The valuation type is always sent as the fixed value "M". No property sets it.
            mySP.Adicionar_Parametro("@prhy_tipo_valorizacao", SqlDbType.Char, "M", false);

            try
            {
                myConexao.Executar_Stored_Procedure(mySP);
                ID = mySP.Retorno_Valor.ToString();

                // Marks the object as matching a database row, the same way _Carregar_Campos does
                // after a load.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Looks the row up by ID and returns true when one is found. When no row comes back, the
        /// fields keep their current values and false is returned, so callers must check the result
        /// rather than assume the object was filled.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure mySP = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Carregar_ID");

            mySP.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(mySP.Retorno_DataSet);
            }

            bool bCarregado = mySP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The result DataSet is disposed once the fields are copied, since nothing else keeps
            // a reference to it.
            mySP.Retorno_DataSet.Dispose();
            mySP = null;

            return bCarregado;
        }

        /// <summary>
        /// Copies the first row into the object. Each foreign key is set together with clearing its
        /// cached object, so a getter never returns an object that belongs to the previous key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            Pkey = dsQry.Tables[0].Rows[0]["prhy_pkey"].ToString();
            ID = dsQry.Tables[0].Rows[0]["prhy_id"].ToString();
            myPrhy_prom_fkey = dsQry.Tables[0].Rows[0]["prhy_prom_fkey"].ToString();
            myOrdem_Producao_Programacao = null;
            myPrhy_prod_fkey = dsQry.Tables[0].Rows[0]["prhy_prod_fkey"].ToString();
            myProduto = null;
            myPrhy_poit_fkey = dsQry.Tables[0].Rows[0]["prhy_poit_fkey"].ToString();
            myOrdem_Producao_Item = null;

            // Convert.ToDecimal throws if the column is DBNull, so the procedure must return a
            // value for the balance.
            Saldo_Alocado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prhy_saldo_alocado"]);
        }

        /// <summary>
        /// Deletes by ID only. The in-memory fields, including ID and the cached objects, are left
        /// unchanged after the delete.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure mySP = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Excluir");

            mySP.Adicionar_Parametro("@prhy_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(mySP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns the Quantidade column of the first row from the query procedure, or 0 when it
        /// returns no rows. For example, a first row with Quantidade 12.5 returns 12.5. Unlike
        /// Carregar, a database error here is not passed through Erros.Traduzir_Erro.
        /// </summary>
        public decimal Pegar_Total_Picking_ou_Conferido()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp_consulta = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Pegar_Total_Picking_ou_Conferido");

            sp_consulta.Adicionar_Parametro("@prhy_id", SqlDbType.Int, ID, false);

            myConexao.Carregar_Stored_Procedure(sp_consulta);

            if (sp_consulta.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                return 0;
            }

            return Convert.ToDecimal(sp_consulta.Retorno_DataSet.Tables[0].Rows[0]["Quantidade"]);
        }

        /// <summary>
        /// Writes a deviation balance for this allocation directly in the database. No property of
        /// this object holds or receives that value.
        /// </summary>
        public void Atualizar_Saldo_Desvio(decimal dSaldo)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp_consulta = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Atualizar_Saldo_Desvio");

            sp_consulta.Adicionar_Parametro("@prhy_id", SqlDbType.Int, ID, false);
            sp_consulta.Adicionar_Parametro("@prhy_saldo_desvio", SqlDbType.Decimal, dSaldo, false);

            myConexao.Executar_Stored_Procedure(sp_consulta);
        }

        /// <summary>
        /// Writes the allocated balance in the database by ID without changing the Saldo_Alocado
        /// property. The object keeps its old value until Carregar is called again.
        /// </summary>
        public void Atualizar_Saldo_Alocado(decimal dSaldo)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp_consulta = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Atualizar_Saldo_Alocado");

            sp_consulta.Adicionar_Parametro("@prhy_id", SqlDbType.Int, ID, false);
            sp_consulta.Adicionar_Parametro("@prhy_saldo_alocado", SqlDbType.Decimal, dSaldo, false);

            myConexao.Executar_Stored_Procedure(sp_consulta);
        }
    }
}
