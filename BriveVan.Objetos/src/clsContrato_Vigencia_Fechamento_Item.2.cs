/*
 * Persists closing items through stored procedures. Inserir writes a row and takes back its
 * generated integer key, Carregar fills the fields from one row by ID through _Carregar_Campos,
 * and Excluir deletes by ID. The closing and the product are kept as foreign keys. The Fechamento
 * and Produto properties load them into objects on first read, using the shared connection when it
 * is open and otherwise a connection built from its connection string and closed after loading.
 * int.MinValue, decimal.MinValue and an empty string mark unset values. ID must be set, by Inserir
 * or directly, before Carregar or Excluir is called.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;
using CALTARIX.Extensions;
using BriveVan.Tabelas;

namespace BriveVan.Objetos
{
    /// <summary>
    /// One line of a closing: product, quantity, starting and final unit price. Lines are added
    /// with Inserir; there is no update.
    /// </summary>
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Fechamento_Item", "cvfit_id", false)]
    public class clsContrato_Vigencia_Fechamento_Item : ClasseBaseV2<clsContrato_Vigencia_Fechamento_Item>
    {
        #region Propriedades
        /// <summary>
        /// Stays int.MinValue until Inserir or _Carregar_Campos assigns it; Carregar and Excluir
        /// throw while it holds that value.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Foreign key to the closing; int.MinValue means none, and Inserir refuses to run then.
        /// </summary>
        private int myCvfit_cvfch_id = int.MinValue;
        /// <summary>
        /// Read-only. It changes only through the Fechamento setter or by loading a row.
        /// </summary>
        public int Fechamento_ID
        {
            get => myCvfit_cvfch_id;
        }

        private clsContrato_Vigencia_Fechamento myFechamento = null;
        public clsContrato_Vigencia_Fechamento Fechamento
        {
            get
            {
                // Loading the parent closing also loads every item of that closing, this one among
                // them.
                if (myFechamento == null && myCvfit_cvfch_id != int.MinValue)
                {
                    // An open shared connection is reused. Otherwise the closing gets its own
                    // connection, which is closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFechamento = new clsContrato_Vigencia_Fechamento(mySessao, myConexao);
                        myFechamento.ID = myCvfit_cvfch_id;
                        myFechamento.Carregar();
                    }
                    else
                    {
                        myFechamento = new clsContrato_Vigencia_Fechamento(mySessao, myConexao.String_Conexao);
                        myFechamento.ID = myCvfit_cvfch_id;
                        myFechamento.Carregar();
                        myFechamento.Conexao.Fechar();
                    }
                }
                return myFechamento;
            }
            set
            {
                // Assigning null resets the key to int.MinValue. So does assigning a closing whose
                // ID is still unset. In both cases Inserir will then throw.
                myFechamento = value;
                if (value != null)
                    myCvfit_cvfch_id = myFechamento.ID;
                else
                    myCvfit_cvfch_id = int.MinValue;
            }
        }

        /// <summary>
        /// Product key as text; an empty string means no product. Inserir sends it as Char even
        /// when it is empty.
        /// </summary>
        private string myCvfit_prod_fkey = string.Empty;
        /// <summary>
        /// Read-only. It changes only through the Produto setter or by loading a row.
        /// </summary>
        public string Produto_ID
        {
            get => myCvfit_prod_fkey;
        }

        private clsProduto myProduto = null;
        public clsProduto Produto
        {
            get
            {
                // A blank key means no product, and the getter returns null.
                if (myProduto == null && !myCvfit_prod_fkey.IsNullOrWhiteSpace())
                {
                    // Same connection handling as Fechamento: the shared connection when open,
                    // otherwise a temporary one that is closed after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myCvfit_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myCvfit_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                // Keeps the key in step with the object; null clears it to an empty string.
                myProduto = value;
                if (value != null)
                    myCvfit_prod_fkey = myProduto.Pkey;
                else
                    myCvfit_prod_fkey = string.Empty;
            }
        }

        /// <summary>
        /// decimal.MinValue marks a value not yet set. The false argument on these parameters in
        /// Inserir sends it as given.
        /// </summary>
        public decimal Quantidade { get; set; } = decimal.MinValue;
        public decimal Unitario_Inicial { get; set; } = decimal.MinValue;
        public decimal Unitario_Final { get; set; } = decimal.MinValue;
        public string Observacoes { get; set; } = string.Empty;

        #endregion

        #region Construtores
        public clsContrato_Vigencia_Fechamento_Item(clsSessao objSessao)
            : base(objSessao)
        {

        }

        public clsContrato_Vigencia_Fechamento_Item(clsSessao objSessao,
                                                 String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {

        }

        public clsContrato_Vigencia_Fechamento_Item(clsSessao objSessao,
                                                 ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }

        #endregion

        #region Metodos

        private void Salvar()
        {

        }

        /// <summary>
        /// Requires a linked closing, set through Fechamento. Each call inserts a new row, even
        /// when ID is already set.
        /// </summary>
        public void Inserir()
        {
            // Checks the stored key, not the Fechamento object, so a key set by a load is enough.
            if (myCvfit_cvfch_id == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Fechamento"));
            }

            Stored_Procedure spSalvar_Objeto = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Item_Inserir");
            // The procedure's return value arrives in @chave and is read back into ID after
            // execution.
            spSalvar_Objeto.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            spSalvar_Objeto.Adicionar_Parametro("@cvfit_cvfch_id", SqlDbType.Int, myCvfit_cvfch_id);
            spSalvar_Objeto.Adicionar_Parametro("@cvfit_prod_fkey", SqlDbType.Char, myCvfit_prod_fkey, false);
            spSalvar_Objeto.Adicionar_Parametro("@cvfit_quantidade", SqlDbType.Decimal, Quantidade, false);
            spSalvar_Objeto.Adicionar_Parametro("@cvfit_unitario_inicial", SqlDbType.Money, Unitario_Inicial, false);
            spSalvar_Objeto.Adicionar_Parametro("@cvfit_unitario_final", SqlDbType.Money, Unitario_Final, false);
            spSalvar_Objeto.Adicionar_Parametro("@cvfit_observacoes", SqlDbType.VarChar, Observacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(spSalvar_Objeto);
            // Runs inside the try, so a failure in reading the new key is also translated.
            this.ID = Convert.ToInt32(spSalvar_Objeto.Retorno_Valor);
            this.myCarregado = true;
            }
            catch (Exception Erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Erro);
            }


        }

        public bool Carregar()
        {

            // Throws when ID was never set. Returns false, with the fields unchanged, when no row
            // exists.
            if (this.ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spCarregarID = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Item_Carregar_ID");
            // Unlike Inserir and Excluir, ID is sent here with SqlDbType.Char.
            spCarregarID.Adicionar_Parametro("@cvfit_id", SqlDbType.Char, this.ID);

            try
            {
                // Only the first row of the returned set is used.
                this.myConexao.Carregar_Stored_Procedure(spCarregarID, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Varios_Registros);
            }
            catch (Exception Erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Erro);
            }

            if (spCarregarID.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(spCarregarID.Retorno_DataSet);
            }

            bool bRetorno = (spCarregarID.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet is disposed once the fields and the row count have been read from it.
            spCarregarID.Retorno_DataSet.Dispose();
            spCarregarID = null;
            return bRetorno;
        }

        /// <summary>
        /// Overwrites ID and both foreign keys from the first row.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvfit_id"]);
            myCvfit_cvfch_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvfit_cvfch_id"]);
            // The cached closing and product are cleared so the next property read loads them for
            // the keys just read.
            myFechamento = null;
            myCvfit_prod_fkey = dsQry.Tables[0].Rows[0]["cvfit_prod_fkey"].ToString();
            myProduto = null;
            // These conversions throw if the column comes back as DBNull.
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvfit_quantidade"]);
            Unitario_Inicial = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvfit_unitario_inicial"]);
            Unitario_Final = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvfit_unitario_final"]);
            Observacoes = dsQry.Tables[0].Rows[0]["cvfit_observacoes"].ToString();
        }

        /// <summary>
        /// Deletes only this line; the closing's Itens list is not updated.
        /// </summary>
        public void Excluir()
        {
            if (this.ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure spSalvar_Objeto = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Item_Excluir");
            spSalvar_Objeto.Adicionar_Parametro("@cvfit_id", SqlDbType.Int, this.ID);

            try
            {
                // The object keeps its fields, ID included, after the delete. A later Inserir adds
                // a new row with the same values.
                myConexao.Executar_Stored_Procedure(spSalvar_Objeto);
            }
            catch (Exception Erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Erro);
            }
        }
        #endregion
    }
}
