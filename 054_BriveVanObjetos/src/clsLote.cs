/*
 * Represents a product lot identified by the pair of product key and lot number. It can insert a
 * lot, load one by that pair and ask the database to recalculate its balance. Every database
 * method checks first that both parts of the key are filled. The product behind the key is loaded
 * lazily through the Produto property, either sharing this object's open connection or opening and
 * closing one of its own. Saldo is never sent to the database; it comes only from a load, so a
 * Carregar call after Recalcular_Saldo is needed to see the new value.
 */
using System;

using EVRANO;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsLote : ClasseBase
    {
        #region Variáveis privadas
        private clsProduto myProduto = null;
        /// <summary>
        /// Product part of the composite key; Salvar, Carregar and Recalcular_Saldo all require it
        /// to be filled.
        /// </summary>
        private string myLote_prod_fkey = String.Empty;
        #endregion

        #region Propriedades públicas
        public clsProduto Produto
        {
            get
            {
                // The product is fetched only when none is cached and a key exists; an empty key
                // makes the getter return null.
                if ((myProduto == null) == true && (myLote_prod_fkey != String.Empty) == true)
                {
                    // An open connection is shared with the product, while a closed one leads the
                    // product to open its own from the connection string and close it once loaded.
                    if ((myConexao.Estado_Conexao == System.Data.ConnectionState.Open) == true)
                    {

                        myProduto = new clsProduto(mySessao, myConexao);

                        myProduto.ID = myLote_prod_fkey;
                        myProduto.Carregar();

                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);

                        myProduto.ID = myLote_prod_fkey;
                        myProduto.Carregar();

                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            // Setting a product also replaces the key, so the product's ID must already be filled
            // before it is assigned here.
            set
            {
                myProduto = value;
                myLote_prod_fkey = myProduto.ID;
            }
        }

        public Double Comprimento { get; set; } = 0;

        public Double Largura { get; set; } = 0;

        public String Numero { get; set; } = String.Empty;

        /// <summary>
        /// Filled only by loading from lote_saldo; Salvar does not send it.
        /// </summary>
        public Double Saldo { get; set; } = 0;

        /// <summary>
        /// DateTime.MinValue stands for no expiry date: Salvar sends it as NULL, and a NULL column
        /// loads back as MinValue.
        /// </summary>
        public DateTime Validade { get; set; } = DateTime.MinValue;

        public String Localizacao { get; set; } = String.Empty;

        #endregion

        #region Construtores
        public clsLote(clsSessao objSessao) :
            base(objSessao)
        {
        }

        public clsLote(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {
        }

        public clsLote(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos públicos

        /// <summary>
        /// Always calls the insert procedure; there is no update branch, so saving an existing lot
        /// depends on what sp_clsLote_Inserir does with a duplicate key.
        /// </summary>
        public void Salvar()
        {
            if ((String.IsNullOrWhiteSpace(myLote_prod_fkey) == true))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }

            if ((String.IsNullOrWhiteSpace(this.Numero) == true))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsLote_Inserir");

            objSP.Adicionar_Parametro("@lote_prod_fkey", System.Data.SqlDbType.Char, myLote_prod_fkey);
            objSP.Adicionar_Parametro("@lote_numero", System.Data.SqlDbType.VarChar, this.Numero);
            if (this.Validade != DateTime.MinValue)
                objSP.Adicionar_Parametro("@lote_validade", System.Data.SqlDbType.DateTime, this.Validade);
            else
                objSP.Adicionar_Parametro("@lote_validade", System.Data.SqlDbType.DateTime, DBNull.Value);
            objSP.Adicionar_Parametro("@lote_comprimento", System.Data.SqlDbType.Decimal, this.Comprimento);
            objSP.Adicionar_Parametro("@lote_largura", System.Data.SqlDbType.Decimal, this.Largura);
            objSP.Adicionar_Parametro("@lote_localizacao", System.Data.SqlDbType.VarChar, this.Localizacao);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);

                // The object is marked loaded only after the insert succeeds; a failure goes
                // through Erros.Traduzir_Erro and leaves the flag unchanged.
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

        }

        /// <summary>
        /// Looks the lot up by product key and lot number and returns whether it was found; with no
        /// row the properties keep their current values.
        /// </summary>
        public Boolean Carregar()
        {
            if ((String.IsNullOrWhiteSpace(myLote_prod_fkey) == true))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }

            if ((String.IsNullOrWhiteSpace(this.Numero) == true))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsLote_Carregar_ID");

            objSP.Adicionar_Parametro("@lote_prod_fkey", System.Data.SqlDbType.Char, myLote_prod_fkey);
            objSP.Adicionar_Parametro("@lote_numero", System.Data.SqlDbType.VarChar, this.Numero);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.L2Tabelas);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Only the first row is read, since the key pair is expected to point to a single lot.
            if ((objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) == true)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            this.Numero = dsQry.Tables[0].Rows[0]["lote_numero"].ToString();
            // The key is overwritten from the row, but a product already cached in myProduto is
            // not cleared here.
            myLote_prod_fkey = dsQry.Tables[0].Rows[0]["lote_prod_fkey"].ToString();
            this.Saldo = Convert.ToDouble(dsQry.Tables[0].Rows[0]["lote_saldo"]);
            // DBNull.ToString gives an empty string, so this test catches a NULL expiry date
            // before Convert.ToDateTime is called.
            if ((String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["lote_validade"].ToString()) == false))
                this.Validade = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["lote_validade"]);
            else
                this.Validade = DateTime.MinValue;
            this.Comprimento = Convert.ToDouble(dsQry.Tables[0].Rows[0]["lote_comprimento"]);
            this.Largura = Convert.ToDouble(dsQry.Tables[0].Rows[0]["lote_largura"]);
            this.Localizacao = dsQry.Tables[0].Rows[0]["lote_localizacao"].ToString();
        }

        /// <summary>
        /// Runs the recalculation in the database only and leaves the Saldo property unchanged;
        /// exceptions from this call are not passed through Erros.Traduzir_Erro.
        /// </summary>
        public void Recalcular_Saldo()
        {
            if ((String.IsNullOrWhiteSpace(myLote_prod_fkey) == true))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }

            if ((String.IsNullOrWhiteSpace(this.Numero) == true))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsLote_Recalcular_Saldo");

            objSP.Adicionar_Parametro("@lote_prod_fkey", System.Data.SqlDbType.Char, myLote_prod_fkey);
            // Here the lot number is trimmed before sending, whereas Salvar and Carregar send it
            // as it is.
            objSP.Adicionar_Parametro("@lote_numero", System.Data.SqlDbType.VarChar, this.Numero.Trim());

            this.myConexao.Executar_Stored_Procedure(objSP);

            objSP = null;
        }
        #endregion
    }
}
