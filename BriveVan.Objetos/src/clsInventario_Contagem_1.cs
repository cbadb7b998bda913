/*
 * Holds one counting entry of an inventory: a product, an optional customer and supplier, a
 * quantity, a cost and notes. The four links are key strings, each with a cached object that is
 * loaded lazily from its key. Inserir requires the inventory and product keys, records the session
 * user as the counter and stores the returned integer key in ID. Excluir, Atualizar_Quantidade and
 * Atualizar_Custo all need that ID. The static Carregar_Todos lists the entries of an inventory
 * over a caller-supplied connection.
 */
using System;

using System.Data;
using EVRANO;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsInventario_Contagem_1 : ClasseBase
    {
        #region .: Propriedades :..

        /// <summary>
        /// The first read with a key other than the empty string loads the supplier by ID and
        /// caches it. If this object's connection is open, the supplier shares it. Otherwise it
        /// opens one from the connection string and closes it right after Carregar. Later reads
        /// return the cached object.
        /// </summary>
        public clsFornecedor Fornecedor
        {
            get
            {
                if ((myFornecedor == null) && (myIvt1_dist_fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = myIvt1_dist_fkey;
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
                myFornecedor = value;

                // Null-safe. Assigning null empties the key, so later getter reads return null and
                // Inserir sends DBNull for the supplier.
                myIvt1_dist_fkey = myFornecedor?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern as Fornecedor, for the customer key. Assigning null clears the key in
        /// the same way.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                if ((myCliente == null) && (myIvt1_cust_fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myIvt1_cust_fkey;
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
                myCliente = value;

                myIvt1_cust_fkey = myCliente?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern, for the product key. Inserir refuses to run while this key is blank.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if ((myProduto == null) && (myIvt1_prod_fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myIvt1_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myIvt1_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                myProduto = value;

                myIvt1_prod_fkey = myProduto?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern, for the inventory key. Inserir refuses to run while this key is
        /// blank.
        /// </summary>
        public clsInventario Inventario
        {
            get
            {
                if ((myInventario == null) && (myIvt1_inve_fkey != string.Empty))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myInventario = new clsInventario(mySessao, myConexao);
                        myInventario.ID = myIvt1_inve_fkey;
                        myInventario.Carregar();
                    }
                    else
                    {
                        myInventario = new clsInventario(mySessao, myConexao.String_Conexao);
                        myInventario.ID = myIvt1_inve_fkey;
                        myInventario.Carregar();
                        myInventario.Conexao.Fechar();
                    }
                }

                return myInventario;
            }
            set
            {
                myInventario = value;

                myIvt1_inve_fkey = myInventario?.ID ?? string.Empty;
            }
        }

        #endregion

        #region .: Entidades :..

        /// <summary>
        /// The key strings are the values Inserir actually sends. The cached objects serve only the
        /// getters.
        /// </summary>
        private string myIvt1_inve_fkey = string.Empty;
        private clsInventario myInventario = null;

        private string myIvt1_prod_fkey = string.Empty;
        private clsProduto myProduto = null;

        private string myIvt1_cust_fkey = string.Empty;
        private clsCliente myCliente = null;

        private string myIvt1_dist_fkey = string.Empty;
        private clsFornecedor myFornecedor = null;

        #endregion

        #region .: Quantidade / Custo :..

        /// <summary>
        /// Inserir sends Quantidade as Float, while Atualizar_Quantidade sends its argument as
        /// Decimal.
        /// </summary>
        public double Quantidade { get; set; } = 0;

        public double Custo { get; set; } = 0;

        #endregion

        #region .: Observacoes :..

        public string Observacoes { get; set; } = string.Empty;

        #endregion

        #region .: Pkeys :..

        /// <summary>
        /// The integer key as text. Inserir fills it, and Excluir and both update methods require
        /// it.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        #endregion

        #region .: Construtores :..

        public clsInventario_Contagem_1(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsInventario_Contagem_1(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsInventario_Contagem_1(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region .: Métodos :..

        #region .: Salvar :..

        private void Salvar()
        {

        }

        #endregion

        #region .: Inserir :..

        /// <summary>
        /// Blank is tested with IsNullOrWhiteSpace, so a key of spaces fails here even though it
        /// would make the getters try a load. No parameter is built before both checks pass.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myIvt1_inve_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Inventário"));
            }

            if (string.IsNullOrWhiteSpace(myIvt1_prod_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsInventario_Contagem_1_Inserir");

            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            objSP.Adicionar_Parametro("@ivt1_inve_fkey", SqlDbType.Char, myIvt1_inve_fkey, false);
            objSP.Adicionar_Parametro("@ivt1_prod_fkey", SqlDbType.Char, myIvt1_prod_fkey, false);
            objSP.Adicionar_Parametro("@ivt1_coun_qty", SqlDbType.Float, Quantidade, false);
            // The counting user comes from the session, so no property of this class sets it.
            objSP.Adicionar_Parametro("@ivt1_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID, false);
            objSP.Adicionar_Parametro("@ivt1_memo", SqlDbType.VarChar, Observacoes, false);
            objSP.Adicionar_Parametro("@ivt1_custo", SqlDbType.Decimal, Custo, false);

            // A blank customer key is sent as DBNull rather than as an empty string. For example,
            // a key of "  " is sent as DBNull.
            if (!string.IsNullOrWhiteSpace(myIvt1_cust_fkey))
                objSP.Adicionar_Parametro("@ivt1_cust_fkey", SqlDbType.Char, myIvt1_cust_fkey, false);
            else
                objSP.Adicionar_Parametro("@ivt1_cust_fkey", SqlDbType.Char, System.DBNull.Value, false);

            // The supplier key follows the same rule: blank becomes DBNull.
            if (!string.IsNullOrWhiteSpace(myIvt1_dist_fkey))
                objSP.Adicionar_Parametro("@ivt1_dist_fkey", SqlDbType.Char, myIvt1_dist_fkey, false);
            else
                objSP.Adicionar_Parametro("@ivt1_dist_fkey", SqlDbType.Char, System.DBNull.Value, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                // ID and the loaded flag are set only after the procedure succeeds. A failure
                // leaves ID as it was.
                ID = objSP.Retorno_Valor.ToString();

                myCarregado = true;
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        #endregion

        #region .: Excluir :..

        /// <summary>
        /// Requires ID and sends it as Int. Afterward ID and the loaded flag keep their values.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsInventario_Contagem_1_Excluir");

            objSP.Adicionar_Parametro("@ivt1_pkey", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        #endregion

        #region .: Atualizar_Quantidade :..

        /// <summary>
        /// Changes only the stored row. The Quantidade property is not updated: with Quantidade at
        /// 5, calling this with 8 stores 8 but leaves the property at 5.
        /// </summary>
        public void Atualizar_Quantidade(double dQuantidade)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsInventario_Contagem_1_Atualizar_Quantidade");

            objSP.Adicionar_Parametro("@ivt1_pkey", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@ivt1_coun_qty", SqlDbType.Decimal, dQuantidade, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        #endregion

        #region .: Atualizar_Custo :..

        /// <summary>
        /// Like Atualizar_Quantidade, it writes only the stored cost and leaves the Custo property
        /// unchanged.
        /// </summary>
        public void Atualizar_Custo(double dCusto)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsInventario_Contagem_1_Atualizar_Custo");

            objSP.Adicionar_Parametro("@ivt1_pkey", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@ivt1_custo", SqlDbType.Decimal, dCusto, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        #endregion

        #region .: Carregar_Todos :..

        /// <summary>
        /// Static, so it runs on the connection passed in rather than on an instance's connection.
        /// The inventory's ID is sent as Char, and the caller receives the whole DataSet to use and
        /// dispose.
        /// </summary>
        public static System.Data.DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao, clsInventario objInventario)
        {
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsInventario_Contagem_1_Carregar_Todos");

            objSP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, objInventario.ID, false);

            objConexao.Carregar_Stored_Procedure(objSP);

            return (objSP.Retorno_DataSet);
        }

        #endregion 

        #endregion
    }
}
