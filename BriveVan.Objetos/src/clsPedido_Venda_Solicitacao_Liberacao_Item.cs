/*
 * Reads and writes one item of a sales-order release request through stored procedures. The order
 * item and the request are held as string keys and turned into loaded objects the first time their
 * properties are read. Salvar inserts or updates depending on whether ID is blank and, after an
 * insert, takes the new key from the return parameter. Carregar and Carregar_Por_Item_Pedido_Venda
 * each fetch one row and pass it to _Carregar_Campos, which replaces the keys and drops any cached
 * related objects. Quantity, conference and location changes go to their own procedures and leave
 * the in-memory fields unchanged.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe para Solicitação de Liberação dos Itens de Pedido de Venda (clsPedido_Venda_Solicitacao_Liberacao_Item)
    /// </summary>
    public class clsPedido_Venda_Solicitacao_Liberacao_Item : ClasseBase
    {
        /// <summary>
        ///  Identificador do Solicitação de Liberação 
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Order item key stored as text. Salvar and Carregar_Por_Item_Pedido_Venda run it through
        /// Guid.Parse, so it must hold a GUID string before either call.
        /// </summary>
        private string mySolbi_seli_fkey = string.Empty;

        /// <summary>
        ///  Chave Item de Pedido associado ao item de solicitação 
        /// </summary>
        public clsPedido_Venda_Item Pedido_Venda_Item
        {
            // Loads the order item only when nothing is cached and the key is not empty. With an
            // empty key and no cached object, this returns null.
            get
            {
                if (myPedido_Venda_Item == null && mySolbi_seli_fkey != string.Empty)
                {
                    // With an open connection the child shares it. Otherwise the child gets its
                    // own connection from the connection string, and that connection is closed
                    // once the load finishes.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao);
                        myPedido_Venda_Item.Pkey = mySolbi_seli_fkey;
                        // The boolean returned by Carregar is not checked here, so the cached
                        // object is kept whether or not a row was found.
                        myPedido_Venda_Item.Carregar();
                    }
                    else
                    {
                        myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao.String_Conexao);
                        myPedido_Venda_Item.Pkey = mySolbi_seli_fkey;
                        myPedido_Venda_Item.Carregar();
                        // Only the connection the child opened from the string is closed. The
                        // child stays cached, and later reads return it without touching the
                        // database.
                        myPedido_Venda_Item.Conexao.Fechar();
                    }
                }
                return myPedido_Venda_Item;
            }

            // Keeps the cached object and its key in step, so a later Salvar writes the key of the
            // item assigned here.
            set
            {
                myPedido_Venda_Item = value;
                mySolbi_seli_fkey = myPedido_Venda_Item.Pkey;
            }
        }
        private clsPedido_Venda_Item myPedido_Venda_Item = null;

        /// <summary>
        /// Request key stored as text. Salvar converts it with int.Parse, so it must hold an
        /// integer string before saving.
        /// </summary>
        private string mySolbi_solbp_id = string.Empty;
        /// <summary>
        ///  Chave Solicitação de Liberação 
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao Pedido_Venda_Solicitacao_Liberacao
        {
            get
            {
                // Same lazy load as Pedido_Venda_Item, keyed by the request ID. An empty key with
                // nothing cached returns null.
                if (myPedido_Venda_Solicitacao_Liberacao == null && mySolbi_solbp_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda_Solicitacao_Liberacao = new clsPedido_Venda_Solicitacao_Liberacao(mySessao, myConexao);
                        myPedido_Venda_Solicitacao_Liberacao.ID = mySolbi_solbp_id;
                        myPedido_Venda_Solicitacao_Liberacao.Carregar();
                    }
                    else
                    {
                        myPedido_Venda_Solicitacao_Liberacao = new clsPedido_Venda_Solicitacao_Liberacao(mySessao, myConexao.String_Conexao);
                        myPedido_Venda_Solicitacao_Liberacao.ID = mySolbi_solbp_id;
                        myPedido_Venda_Solicitacao_Liberacao.Carregar();
                        myPedido_Venda_Solicitacao_Liberacao.Conexao.Fechar();
                    }
                }
                return myPedido_Venda_Solicitacao_Liberacao;
            }

            set
            {
                myPedido_Venda_Solicitacao_Liberacao = value;
                mySolbi_solbp_id = myPedido_Venda_Solicitacao_Liberacao.ID;
            }
        }
        private clsPedido_Venda_Solicitacao_Liberacao myPedido_Venda_Solicitacao_Liberacao = null;

        /// <summary>
        ///  Quantidade 
        /// </summary>
        public decimal Quantidade { get => myQuantidade; set => myQuantidade = value; }
        /// <summary>
        /// Hides the backing field in debugger windows, so only Quantidade is shown.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myQuantidade = default(decimal);

        /// <summary>
        /// Construtor
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao_Item(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Salvar
        /// </summary>
        public void Salvar()
        {
            // Salvar writes Quantidade and both keys in one call. The quantity-change methods
            // below send deltas through their own procedures instead.
            Stored_Procedure spQry;

            // A blank ID means the row is new: the insert procedure returns its key through
            // @chave. Otherwise the update procedure finds the row by @solbi_id.
            if (string.IsNullOrWhiteSpace(ID))
            {
                spQry = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Item_Inserir");
                spQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                spQry = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Item_Atualizar");
                spQry.Adicionar_Parametro("@solbi_id", SqlDbType.Int, ID, false);
            }

            // Both keys are parsed before the database is called. An empty or malformed key throws
            // at this point and nothing is written.
            spQry.Adicionar_Parametro("@solbi_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(mySolbi_seli_fkey), false);
            spQry.Adicionar_Parametro("@solbi_solbp_id", SqlDbType.Int, int.Parse(mySolbi_solbp_id), false);
            spQry.Adicionar_Parametro("@solbi_qtde", SqlDbType.Decimal, Quantidade, false);

            try
            {
                // Any failure from the call is rethrown after being passed through
                // Erros.Traduzir_Erro.
                myConexao.Executar_Stored_Procedure(spQry);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
            // ID is still blank here only after an insert. For example, a returned 57 becomes ID
            // "57", and the object is marked as loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = spQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carregar
        /// </summary>
        public bool Carregar()
        {
            // Needs ID set. A blank or whitespace ID throws before any query is made.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID))));
            }

            Stored_Procedure spQry = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Carregar_ID");
            spQry.Adicionar_Parametro("@solbi_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
            // Fields change only when a row comes back. With no row, the object keeps its current
            // values and the method returns false.
            if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spQry.Retorno_DataSet);
            }

            var retorno = spQry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once its values have been copied into the fields.
            spQry.Retorno_DataSet.Dispose();
            spQry = null;

            return retorno;
        }

        /// <summary>
        /// Carregar
        /// </summary>
        public bool Carregar_Por_Item_Pedido_Venda()
        {
            // Both keys are required, because the lookup is by the pair of order item and request,
            // not by ID.
            if (string.IsNullOrWhiteSpace(mySolbi_seli_fkey))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Item Pedido de Venda")));
            }

            if (string.IsNullOrWhiteSpace(mySolbi_solbp_id))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Solicitação")));
            }

            Stored_Procedure spQry = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Carregar_Por_Item_Pedido_Venda");
            
            // The order item key is parsed as a GUID. The request key is passed as text for an Int
            // parameter.
            spQry.Adicionar_Parametro("@solbi_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(mySolbi_seli_fkey), false);
            spQry.Adicionar_Parametro("@solbi_solbp_id", SqlDbType.Int, mySolbi_solbp_id, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
            if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spQry.Retorno_DataSet);
            }

            var retorno = spQry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            spQry.Retorno_DataSet.Dispose();
            spQry = null;

            return retorno;
        }

        /// <summary>
        /// Carregar campos
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Reads only the first row of the first table, so a result with several rows loads
            // only the first.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["solbi_id"].ToString();
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["solbi_qtde"]);
            mySolbi_seli_fkey = dsQry.Tables[0].Rows[0]["solbi_seli_fkey"].ToString();
            // Clearing the cached objects after replacing their keys makes the next property read
            // load the records that match the new keys.
            myPedido_Venda_Item = null;
            mySolbi_solbp_id = dsQry.Tables[0].Rows[0]["solbi_solbp_id"].ToString();
            myPedido_Venda_Solicitacao_Liberacao = null;
        }

        /// <summary>
        /// Excluir
        /// </summary>
        public void Excluir()
        {
            // Deletes by ID only. A blank ID throws before the procedure is called.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID))));
            }

            Stored_Procedure spQry = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Excluir");

            spQry.Adicionar_Parametro("@solbi_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spQry);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }

        /// <summary>
        /// Consultar Itens de Solicitacao no pedido de venda
        /// </summary>
        public static System.Collections.Generic.List<clsPedido_Venda_Solicitacao_Liberacao_Item> Consultar_Solicitacoes(ConexaoSqlClient objConexao, clsPedido_Venda_Item objItem_Pedido_Venda)
        {
            // Lists the request items tied to one order item, whatever request they belong to.
            System.Collections.Generic.List<clsPedido_Venda_Solicitacao_Liberacao_Item> retorno = new System.Collections.Generic.List<clsPedido_Venda_Solicitacao_Liberacao_Item>();

            Stored_Procedure spQry = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Item_Consultar_Solicitacoes");

            // objItem_Pedido_Venda.Pkey must be a GUID string, or Guid.Parse throws before the
            // query runs.
            spQry.Adicionar_Parametro("@solbi_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objItem_Pedido_Venda.Pkey), false);

            try
            {
                objConexao.Carregar_Stored_Procedure(spQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            foreach (DataRow dr in spQry.Retorno_DataSet.Tables[0].Rows)
            {
                // Each returned object has only ID filled and is built with a null session. Its
                // quantity and keys keep their defaults until it is loaded.
                clsPedido_Venda_Solicitacao_Liberacao_Item objRetorno = new clsPedido_Venda_Solicitacao_Liberacao_Item(null);
                objRetorno.ID = dr["solbi_id"].ToString();
                retorno.Add(objRetorno);
            }
            return retorno;
        }

        /// <summary>
        /// Adicionar Quanstidade de item na solicitacao
        /// </summary>
        public void Adicionar_Quantidade(decimal dQuantidade)
        {
            // Sends the row key and the amount to add. The in-memory Quantidade is not changed, so
            // reload to see the stored value.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID))));
            }

            // Zero and negative amounts are rejected. For example, 0 or -2 throws, while 0.5 is
            // sent.
            if (dQuantidade <= 0)
            {
                throw (Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(dQuantidade))));
            }

            Stored_Procedure spQry = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Adicionar_Quantidade");

            spQry.Adicionar_Parametro("@solbi_id", SqlDbType.Int, ID, false);
            spQry.Adicionar_Parametro("@solbi_qtde", SqlDbType.Decimal, dQuantidade, false);

            // Unlike Salvar, exceptions from this call reach the caller without passing through
            // Erros.Traduzir_Erro.
            myConexao.Executar_Stored_Procedure(spQry);
        }

        /// <summary>
        /// Remover Quanstidade de item na solicitacao
        /// </summary>
        public void Remover_Quantidade(decimal dQuantidade)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID))));
            }

            // Same rule as Adicionar_Quantidade: the amount to remove must be greater than zero.
            if (dQuantidade <= 0)
            {
                throw (Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(dQuantidade))));
            }

            Stored_Procedure spQry = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Remover_Quantidade");

            spQry.Adicionar_Parametro("@solbi_id", SqlDbType.Int, ID, false);
            spQry.Adicionar_Parametro("@solbi_qtde", SqlDbType.Decimal, dQuantidade, false);

            myConexao.Executar_Stored_Procedure(spQry);
        }

        /// <summary>
        /// Adiciona Quanstidade conferida na solicitacao
        /// </summary>
        public void Adicionar_Conferência(decimal dQuantidade)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID))));
            }
            
            // Only zero is rejected here. A negative amount such as -3 passes, unlike in
            // Adicionar_Quantidade and Remover_Quantidade.
            if (dQuantidade == 0)
            {
                throw (Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(dQuantidade))));
            }

            Stored_Procedure spQry = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Adicionar_Conferência");

            spQry.Adicionar_Parametro("@solbi_id", SqlDbType.Int, ID, false);
            spQry.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dQuantidade, false);
            // The session ID is sent with the amount, so this call needs a non-null session.
            spQry.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);

            myConexao.Executar_Stored_Procedure(spQry);
        }

        /// <summary>
        /// Altera o local de separação do item na solicitacao
        /// </summary>
        public void Alterar_Local_Separacao(string sLocalizacao)
        {
            // Only ID is checked. sLocalizacao is sent as given, empty or not.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID))));
            }

            Stored_Procedure spQry = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Alterar_Local_Separacao");

            spQry.Adicionar_Parametro("@solbi_id", SqlDbType.Int, ID, false);
            spQry.Adicionar_Parametro("@solbi_local_separacao", SqlDbType.VarChar, sLocalizacao, false);

            myConexao.Executar_Stored_Procedure(spQry);
        }
    }
}
