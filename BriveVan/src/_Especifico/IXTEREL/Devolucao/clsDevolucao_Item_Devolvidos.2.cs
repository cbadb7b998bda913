/*
 * Maps one clsDevolucao_Item_Devolvidos row, made of a product key, a quantity and a value, to its
 * stored procedures. Salvar inserts when ID is blank and updates otherwise, Carregar reads one row
 * by ID, Carregar_Todos and Carregar_Por_Produto return DataSets the caller owns, and Excluir
 * deletes by ID. The linked clsProduto is loaded lazily from Prod_Fkey on first read, reusing the
 * open connection or opening and closing its own.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan._Especifico.IXTEREL.Devolucao
{
    public class clsDevolucao_Item_Devolvidos : ClasseBase
    {
        private string myID = string.Empty;
        private string myProd_Fkey = string.Empty;
        /// <summary>
        /// Both decimals start at 0 and stay unchanged when the loaded column is null.
        /// </summary>
        private decimal myQuantidade = 0;
        private decimal myValor_Devolvido = 0;

        public clsProduto Produto
        {
            get
            {
                // Loaded once and then cached; changing Prod_Fkey afterwards does not reload the
                // product.
                if (myProduto == null)
                {
                    if (myProd_Fkey != string.Empty)
                    {
                        // Shares an open connection. Otherwise the product opens its own
                        // connection from the connection string, which is closed right after
                        // Carregar.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                // Keeps Prod_Fkey in step with the product. Assigning null sets the key to null,
                // and Salvar then rejects the save.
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
        /// <summary>
        /// Backing field for Produto; it is null until the product is loaded or assigned.
        /// </summary>
        private clsProduto myProduto = null;
        #region "Construtores"
        public clsDevolucao_Item_Devolvidos(clsSessao objSessao) : base(objSessao) { }
        public clsDevolucao_Item_Devolvidos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsDevolucao_Item_Devolvidos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region "Métodos"

        /// <summary>
        /// Validates the product key, then chooses insert or update from myID. It sends quantity
        /// and value in both cases and stores the returned key after an insert.
        /// </summary>
        public void Salvar()
        {
            // This check runs before the ID test, so an update also needs a product key even
            // though the update procedure never receives it.
            if (string.IsNullOrWhiteSpace(myProd_Fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("NÃO É POSSIVEL SALVAR - PRODUTO"));
            }

            Stored_Procedure objSp;

            // Only the insert sends the product key, so an existing row keeps its product; Salvar
            // can change only its quantity and value.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSp = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Item_Devolvidos_Salvar_Inserir");
                objSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSp.Adicionar_Parametro("@deid_prod_fkey", SqlDbType.Char, myProd_Fkey, false);
            }
            else
            {
                objSp = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Item_Devolvidos_Salvar_Atualizar");
                objSp.Adicionar_Parametro("@deid_id", SqlDbType.Int, myID, false);
            }

            objSp.Adicionar_Parametro("@deid_quantidade", SqlDbType.Decimal, myQuantidade, false);
            objSp.Adicionar_Parametro("@deid_valor_devolvido", SqlDbType.Decimal, myValor_Devolvido, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // After a successful insert, myID takes the @chave value, for example "12", and later
            // calls to Salvar update that row.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Requires a non-blank ID and returns true only when a row was found. With no row found,
        /// the fields are left as they were.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Item_Devolvidos_Carregar_ID");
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
        /// Reads row 0 of the first table; the deid_* columns named below must exist.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["deid_id"].ToString();
            myProd_Fkey = dsQry.Tables[0].Rows[0]["deid_prod_fkey"].ToString();
            // A null column is skipped, keeping the previous value. A non-null value goes through
            // Convert.ToDecimal, so the database numeric type only needs to be convertible to
            // decimal.
            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["deid_quantidade"].ToString())) myQuantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["deid_quantidade"]);
            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["deid_valor_devolvido"].ToString())) myValor_Devolvido = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["deid_valor_devolvido"]);
        }

        /// <summary>
        /// Returns the whole list from the procedure; the caller owns the DataSet.
        /// </summary>
        public DataSet Carregar_Todos()
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Item_Devolvidos_Carregar");
            this.myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.Preencher_Dataset);
            return objQry.Retorno_DataSet;
        }

        /// <summary>
        /// Rejects a blank or whitespace key, then returns the rows the procedure finds for that
        /// product key.
        /// </summary>
        public DataSet Carregar_Por_Produto(string sProd_Fkey)
        {
            if (sProd_Fkey.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Chave do Produto"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Item_Devolvidos_Carregar_Por_Produto");
            objQry.Adicionar_Parametro("@deid_prod_fkey", SqlDbType.Char, sProd_Fkey, false);
            this.myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.Preencher_Dataset);
            return objQry.Retorno_DataSet;
        }

        /// <summary>
        /// Returns true whenever the delete runs without throwing; the object's fields are not
        /// cleared.
        /// </summary>
        public bool Excluir()
        {
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Item_Devolvidos_Excluir");
            objQry.Adicionar_Parametro("@deid_id", SqlDbType.Int, myID, false);
            this.myConexao.Executar_Stored_Procedure(objQry);
            return true;
        }

        #endregion
    }
}
