/*
 * Maps one clsDevolucao_Item_Trocados row, made of a product key, a quantity and a value, to its
 * stored procedures. Salvar inserts or updates depending on whether ID is blank, Carregar fills
 * the fields from one row found by ID, the two list methods return DataSets the caller owns, and
 * Excluir deletes by ID. The clsProduto behind Prod_Fkey is loaded on first read and cached,
 * through either the shared open connection or a short-lived one of its own.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Data;


namespace BriveVan._Especifico.IXTEREL.Devolucao
{
    public class clsDevolucao_Item_Trocados : ClasseBase
    {
        #region "Atributos"
        private string myID = string.Empty;
        private string myProd_Fkey = string.Empty;
        /// <summary>
        /// Quantity and value start at 0. A null column on load leaves them as they were.
        /// </summary>
        private decimal myQuantidade = 0;
        private decimal myValor_Devolvido = 0;
        #endregion

        #region "Propriedades"
        private clsProduto myProduto = null;
        public clsProduto Produto
        {
            get
            {
                // Later changes to Prod_Fkey do not replace a product that is already cached.
                if (myProduto == null)
                {
                    if (myProd_Fkey != string.Empty)
                    {
                        // Reuses the open shared connection. If it is not open, the product gets a
                        // connection built from the connection string, and that connection is
                        // closed after loading.
                        if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myProduto = new clsProduto(mySessao, myConexao);
                            myProduto.Pkey = myProd_Fkey;
                            myProduto.Carregar();
                        }
                        else
                        {
                            myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                            myProduto.Pkey = myProd_Fkey;
                            myProduto.Carregar();
                            ((ClasseBase)myProduto).Conexao.Fechar();
                        }
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                // Syncs the key from the product's Pkey. Assigning null leaves no key, so Salvar
                // then fails on the product check.
                myProd_Fkey = myProduto?.Pkey;
            }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Prod_Fkey
        {
            get { return myProd_Fkey; }
            set { myProd_Fkey = value; }
        }

        public decimal Quantidade
        {
            get { return myQuantidade; }
            set { myQuantidade = value; }
        }

        public decimal Valor_Devolvido
        {
            get { return myValor_Devolvido; }
            set { myValor_Devolvido = value; }
        }
        #endregion

        #region "Construtores"
        public clsDevolucao_Item_Trocados(clsSessao objSessao) : base(objSessao) { }
        public clsDevolucao_Item_Trocados(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsDevolucao_Item_Trocados(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region "Métodos"

        /// <summary>
        /// Requires a product key, picks the insert or update procedure by myID and sends quantity
        /// and value to either. After an insert, it keeps the returned ID.
        /// </summary>
        public void Salvar()
        {
            // Checked before the insert/update choice, so even an update fails without a product
            // key.
            if (string.IsNullOrWhiteSpace(myProd_Fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("NÃO É POSSIVEL SALVAR - PRODUTO"));
            }

            Stored_Procedure objSp;

            // The product key is sent only on insert; the update changes just the quantity and
            // value of the row named by @deit_id.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSp = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Item_Trocados_Salvar_Inserir");
                objSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSp.Adicionar_Parametro("@deit_prod_fkey", SqlDbType.Char, myProd_Fkey, false);
            }
            else
            {
                objSp = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Item_Trocados_Salvar_Atualizar");
                objSp.Adicionar_Parametro("@deit_id", SqlDbType.Int, myID, false);
            }

            objSp.Adicionar_Parametro("@deit_quantidade", SqlDbType.Decimal, myQuantidade, false);
            objSp.Adicionar_Parametro("@deit_valor_devolvido", SqlDbType.Decimal, myValor_Devolvido, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception ex)
            {
                // On failure, Erros.Traduzir_Erro wraps the error and myID stays blank, so the
                // next Salvar retries the insert.
                throw Erros.Traduzir_Erro(ex);
            }

            // Only an insert reaches this branch, since myID is still blank at this point; the
            // object is then marked as loaded.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Throws for a blank ID, otherwise returns whether the procedure found a row. With no row,
        /// the fields keep their previous values.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Item_Trocados_Carregar_ID");
            objQry.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.Preencher_Dataset);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQry.Retorno_DataSet);
            }

            bool bResultado = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objQry.Retorno_DataSet.Dispose();
            objQry = null;

            return bResultado;
        }

        /// <summary>
        /// Copies the first row's deit_* columns into the fields and sets myCarregado.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["deit_id"].ToString();
            myProd_Fkey = dsQry.Tables[0].Rows[0]["deit_prod_fkey"].ToString();
            // An empty string from DBNull skips the assignment. Other values pass through
            // Convert.ToDecimal, so for example an integer column value of 3 becomes 3m.
            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["deit_quantidade"].ToString())) myQuantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["deit_quantidade"]);
            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["deit_valor_devolvido"].ToString())) myValor_Devolvido = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["deit_valor_devolvido"]);
        }

        /// <summary>
        /// Lists every row the procedure returns. Errors are not passed through
        /// Erros.Traduzir_Erro, and the caller disposes the DataSet.
        /// </summary>
        public DataSet Carregar_Todos()
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Item_Trocados_Carregar");
            this.myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.Preencher_Dataset);
            return objQry.Retorno_DataSet;
        }

        public DataSet Carregar_Por_Produto(string sProd_Fkey)
        {
            if (sProd_Fkey.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Chave do Produto"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Item_Trocados_Carregar_Por_Produto");
            objQry.Adicionar_Parametro("@deit_prod_fkey", SqlDbType.Char, sProd_Fkey, false);
            this.myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.Preencher_Dataset);
            return objQry.Retorno_DataSet;
        }

        /// <summary>
        /// Deletes the row named by myID and returns true if no exception occurs. The object still
        /// holds its old values afterwards.
        /// </summary>
        public bool Excluir()
        {
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Item_Trocados_Excluir");
            objQry.Adicionar_Parametro("@deit_id", SqlDbType.Int, myID, false);
            this.myConexao.Executar_Stored_Procedure(objQry);
            return true;
        }

        #endregion
    }
}
