/*
 * Represents one inventory count row, which links an inventory and a product and optionally a
 * customer and a supplier, and saves it through stored procedures. Each related record is held as
 * a key string plus a cached object. The getter loads that object on first read, using the shared
 * connection when it is open and otherwise the connection string, in which case it closes the
 * loaded object's connection afterwards. Setters keep the key and the object in step. Inserir
 * checks the inventory and product keys, writes the row and stores the returned key in ID, which
 * Excluir, Atualizar_Quantidade and Atualizar_Custo then require.
 */
using System;

namespace BriveVan.Objetos.Inventario
{
    
    /// <summary>
    /// mySessao, myConexao and myCarregado are inherited from ClasseBase, because this class is not
    /// declared partial.
    /// </summary>
    public class clsInventario_Contagem_1 : ClasseBase
    {
        #region Atributos

            /// <summary>
            /// An empty key means no inventory is linked; Inserir rejects it when empty or
            /// whitespace.
            /// </summary>
            private string myIvt1_inve_fkey = String.Empty;
            public        clsInventario Inventario
            {
                get
                {
                    // Loads only when nothing is cached and a key is set, so after the first load
                    // later reads return the same object until the setter replaces it. A
                    // whitespace key still passes this check and triggers a load.
                    if (myInventario == null && myIvt1_inve_fkey != String.Empty)
                    {
                        // With an open shared connection the load runs on it. Otherwise the object
                        // is built from the connection string, and its connection is closed after
                        // Carregar so the lazy read does not leave it open.
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myInventario           = new clsInventario(mySessao, myConexao);
                            myInventario.Pkey      = myIvt1_inve_fkey;
                            myInventario.Carregar();
                        }
                        else
                        {
                            myInventario           = new clsInventario(mySessao, myConexao.String_Conexao);
                            myInventario.Pkey      = myIvt1_inve_fkey;
                            myInventario.Carregar();
                            myInventario.Conexao.Fechar();
                        }
                    }

                    // Returns null when the key is empty, for example on a new object that was
                    // never assigned an inventory.
                    return myInventario;

                }
                set
                {
                    myInventario      = value;
                    // Assigning null clears the key to an empty string, so the getter's check
                    // against String.Empty then returns null without trying to load.
                    myIvt1_inve_fkey = myInventario?.Pkey ?? String.Empty;
                }
            }

            private clsInventario myInventario = null;

            /// <summary>
            /// Product key, required by Inserir just like the inventory key.
            /// </summary>
            private string myIvt1_prod_fkey = String.Empty;
            public        clsProduto Produto
            {
                get
                {
                    // Follows the same lazy-load and connection choice as Inventario.
                    if (myProduto == null && myIvt1_prod_fkey != String.Empty)
                    {
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myProduto           = new clsProduto(mySessao, myConexao);
                            myProduto.Pkey      = myIvt1_prod_fkey;
                            myProduto.Carregar();
                        }
                        else
                        {
                            myProduto           = new clsProduto(mySessao, myConexao.String_Conexao);
                            myProduto.Pkey      = myIvt1_prod_fkey;
                            myProduto.Carregar();
                            myProduto.Conexao.Fechar();
                        }
                    }

                    return myProduto;

                }
                set
                {
                    myProduto      = value;
                    myIvt1_prod_fkey = myProduto?.Pkey ?? String.Empty;
                }
            }

            private clsProduto myProduto = null;

            /// <summary>
            /// Customer key is optional: Inserir sends DBNull when it is empty or whitespace.
            /// </summary>
            private string myIvt1_cust_fkey = String.Empty;
            public        clsCliente Cliente
            {
                get
                {
                    if (myCliente == null && myIvt1_cust_fkey != String.Empty)
                    {
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myCliente           = new clsCliente(mySessao, myConexao);
                            // Cliente is keyed through ID, not Pkey as for Inventario and Produto,
                            // and the setter reads ID back the same way.
                            myCliente.ID      = myIvt1_cust_fkey;
                            myCliente.Carregar();
                        }
                        else
                        {
                            myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                            myCliente.ID = myIvt1_cust_fkey;
                            myCliente.Carregar();
                            myCliente.Conexao.Fechar();
                        }
                    }

                    return myCliente;
                }
                set
                {
                    myCliente        = value;
                    myIvt1_cust_fkey = myCliente?.ID ?? String.Empty;
                }
            }

            private clsCliente myCliente = null;

            /// <summary>
            /// Supplier key is optional and sent as DBNull when blank, like the customer key.
            /// </summary>
            private string myIvt1_dist_fkey = String.Empty;
            public clsFornecedor Fornecedor
            {
                get
                {
                    if (myFornecedor == null && myIvt1_dist_fkey != String.Empty)
                    {
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myFornecedor           = new clsFornecedor(mySessao, myConexao);
                            myFornecedor.ID      = myIvt1_dist_fkey;
                            myFornecedor.Carregar();
                        }
                        else
                        {
                            myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                            myFornecedor.ID = myIvt1_dist_fkey;
                            myFornecedor.Carregar();
                            myFornecedor.Conexao.Fechar();
                        }
                    }

                    return myFornecedor;
                }
                set
                {
                    myFornecedor        = value;
                    myIvt1_dist_fkey = myFornecedor?.ID ?? String.Empty;
                }
            }

            private clsFornecedor myFornecedor = null;


            public string Observacoes { get; set; } = string.Empty;
            /// <summary>
            /// Holds the key returned by Inserir as text. The update and delete procedures pass it
            /// as Int, so it must hold a whole number, for example "42".
            /// </summary>
            public string ID { get; set; } = string.Empty;
            /// <summary>
            /// Hidden from the debugger so that only the Quantidade and Custo properties appear
            /// when inspecting the object.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private decimal myQuantidade = default(decimal);
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private decimal myCusto = default(decimal);
            public decimal Quantidade
            {
                get
                {
                    return myQuantidade;
                }
                set
                {
                  myQuantidade = value;
                }
            }
            public decimal Custo
            {
                get
                {
                    return myCusto;
                }
                set
                {
                    myCusto = value;
                }
            }

        #endregion

        #region Construtores

            public clsInventario_Contagem_1(clsSessao objSessao) : base(objSessao)
            {
            }

            public clsInventario_Contagem_1(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
            {
            }

            public clsInventario_Contagem_1(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
            {
            }

        #endregion

        #region Métodos

        #region Comuns a todas classes

        private void Salvar()
        {
        }

        #endregion

        #region Comuns a algumas classes

            /// <summary>
            /// Checks both required keys before building the call, so a missing inventory or
            /// product fails with a translated field error and no database call is made.
            /// </summary>
            public void Inserir()
            {
                if (string.IsNullOrWhiteSpace(myIvt1_inve_fkey))
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Inventário"));
                }
                if (string.IsNullOrWhiteSpace(myIvt1_prod_fkey))
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Produto"));
                }
                CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsInventario_Contagem_1_Inserir");
                // The procedure's return value arrives through @chave and becomes ID once
                // execution succeeds.
                objStoredProcedure.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                objStoredProcedure.Adicionar_Parametro("@ivt1_inve_fkey", System.Data.SqlDbType.Char, this.myIvt1_inve_fkey, false);
                objStoredProcedure.Adicionar_Parametro("@ivt1_prod_fkey", System.Data.SqlDbType.Char, this.myIvt1_prod_fkey, false);
                objStoredProcedure.Adicionar_Parametro("@ivt1_coun_qty", System.Data.SqlDbType.Float, this.Quantidade, false);
                // Each inserted row records the ID of the session's current user, so
                // mySessao.Usuario must be set before inserting.
                objStoredProcedure.Adicionar_Parametro("@ivt1_cuse_fkey", System.Data.SqlDbType.Char, this.mySessao.Usuario.ID, false);
                objStoredProcedure.Adicionar_Parametro("@ivt1_memo", System.Data.SqlDbType.VarChar, this.Observacoes, false);
                objStoredProcedure.Adicionar_Parametro("@ivt1_custo", System.Data.SqlDbType.Decimal, this.Custo, false);
                // A blank customer key is stored as NULL rather than as an empty or whitespace
                // string.
                if (!string.IsNullOrWhiteSpace(myIvt1_cust_fkey))
                    objStoredProcedure.Adicionar_Parametro("@ivt1_cust_fkey", System.Data.SqlDbType.Char, this.myIvt1_cust_fkey, false);
                else
                    objStoredProcedure.Adicionar_Parametro("@ivt1_cust_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
                if (!string.IsNullOrWhiteSpace(myIvt1_dist_fkey))
                    objStoredProcedure.Adicionar_Parametro("@ivt1_dist_fkey", System.Data.SqlDbType.Char, this.myIvt1_dist_fkey, false);
                else
                    objStoredProcedure.Adicionar_Parametro("@ivt1_dist_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
                // ID and myCarregado change only after the procedure runs without error. On
                // failure, any exception is passed through Traduzir_Erro and rethrown, and the
                // object keeps its previous ID.
                try
                {
                    this.myConexao.Executar_Stored_Procedure(objStoredProcedure);
                    this.ID = objStoredProcedure.Retorno_Valor.ToString();
                    myCarregado = true;
                }
                catch (System.Exception ex)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
                }
            }

            /// <summary>
            /// Deletes the row by ID. It leaves ID, the keys and the cached objects unchanged, so
            /// the object still looks saved afterwards.
            /// </summary>
            public void Excluir()
            {
                if (string.IsNullOrWhiteSpace(this.ID))
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
                }
                CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsInventario_Contagem_1_Excluir");
                objStoredProcedure.Adicionar_Parametro("@ivt1_pkey", System.Data.SqlDbType.Int, this.ID, false);
                try
                {
                    this.myConexao.Executar_Stored_Procedure(objStoredProcedure);
                }
                catch (System.Exception ex)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
                }
            }

            /// <summary>
            /// Writes the new quantity only to the database. The Quantidade property is not
            /// updated: with Quantidade at 5, calling this with 8 stores 8 in the row while the
            /// property still reads 5.
            /// </summary>
            public void Atualizar_Quantidade(decimal dQuantidade)
            {
                if (string.IsNullOrWhiteSpace(this.ID))
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
                }
                CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsInventario_Contagem_1_Atualizar_Quantidade");
                objStoredProcedure.Adicionar_Parametro("@ivt1_pkey", System.Data.SqlDbType.Int, this.ID, false);
                objStoredProcedure.Adicionar_Parametro("@ivt1_coun_qty", System.Data.SqlDbType.Decimal, dQuantidade, false);
                try
                {
                    this.myConexao.Executar_Stored_Procedure(objStoredProcedure);
                }
                catch (System.Exception ex)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
                }
            }

            /// <summary>
            /// Writes the new cost only to the database, by ID. Like Atualizar_Quantidade, it does
            /// not change the Custo property held in memory.
            /// </summary>
            public void Atualizar_Custo(decimal dCusto)
            {
                if (string.IsNullOrWhiteSpace(this.ID))
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
                }
                CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsInventario_Contagem_1_Atualizar_Custo");
                objStoredProcedure.Adicionar_Parametro("@ivt1_pkey", System.Data.SqlDbType.Int, this.ID, false);
                objStoredProcedure.Adicionar_Parametro("@ivt1_custo", System.Data.SqlDbType.Decimal, dCusto, false);
                try
                {
                    this.myConexao.Executar_Stored_Procedure(objStoredProcedure);
                }
                catch (System.Exception ex)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
                }
            }

        #endregion

        #region Específicos

            /// <summary>
            /// Returns every count row for one inventory as a DataSet, keyed by the inventory's
            /// Pkey. objInventario must not be null, because its Pkey is read before the call.
            /// Unlike the instance methods, errors here are not passed through Traduzir_Erro.
            /// </summary>
            public static System.Data.DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao, clsInventario objInventario)
            {
                CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsInventario_Contagem_1_Carregar_Todos");
                objStoredProcedure.Adicionar_Parametro("@inve_pkey", System.Data.SqlDbType.Char, objInventario.Pkey, false);
                // Uses Carregar_Stored_Procedure rather than Executar_Stored_Procedure, and the
                // result rows are read afterwards from Retorno_DataSet.
                objConexao.Carregar_Stored_Procedure(objStoredProcedure);
                return objStoredProcedure.Retorno_DataSet;
            }

        #endregion

        #endregion

    }
}
