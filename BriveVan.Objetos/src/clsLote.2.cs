/*
 * Represents a product batch identified by a product key plus a batch number, with its length,
 * width, balance, expiry and location, and stores it through stored procedures on the base-class
 * connection. Salvar inserts a row, Carregar reads the matching row back into the fields, and
 * Recalcular_Saldo asks the database to recompute the balance. Each of the three first requires
 * both key parts to be non-blank. Produto loads the related product lazily from the stored foreign
 * key. The balance comes only from the database, because Salvar never sends it.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsLote : ClasseBase
    {
        /// <summary>
        /// First half of the batch key. An empty string means no product. It is written by the
        /// Produto setter and by _Carregar_Campos.
        /// </summary>
        private string myLote_prod_fkey = string.Empty;
        private clsProduto myProduto;
        public clsProduto Produto
        {
            get
            {
                // Builds and loads the product only when nothing is cached yet and a key is set.
                // Later reads return the cached object.
                if (myProduto == null && myLote_prod_fkey != string.Empty)
                {
                    // An open base connection is shared with the product. Otherwise the product
                    // opens its own connection from the connection string and closes it right
                    // after loading, so the getter leaves no connection open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myLote_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myLote_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                // The key is copied from the assigned product. A null value therefore throws a
                // NullReferenceException here instead of clearing the key.
                myLote_prod_fkey = myProduto.Pkey;
            }
        }

        private string myNumero = string.Empty;
        public string Numero
        {
            get
            {
                return myNumero;
            }
            set
            {
                myNumero = value;
            }
        }

        private decimal myComprimento = default;
        public decimal Comprimento
        {
            get
            {
                return myComprimento;
            }
            set
            {
                myComprimento = value;
            }
        }

        private decimal myLargura = default;
        public decimal Largura
        {
            get
            {
                return myLargura;
            }
            set
            {
                myLargura = value;
            }
        }

        private decimal mySaldo = default;
        public decimal Saldo
        {
            get
            {
                return mySaldo;
            }
            set
            {
                mySaldo = value;
            }
        }

        /// <summary>
        /// DateTime.MinValue means "no expiry". Salvar sends it as NULL, and _Carregar_Campos turns
        /// an empty database value back into it.
        /// </summary>
        private DateTime myValidade = DateTime.MinValue;
        public DateTime Validade
        {
            get
            {
                return myValidade;
            }
            set
            {
                myValidade = value;
            }
        }

        private string myLocalizacao = string.Empty;
        public string Localizacao
        {
            get
            {
                return myLocalizacao;
            }
            set
            {
                myLocalizacao = value;
            }
        }

        public clsLote() : base((clsSessao)null) { }
        public clsLote(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsLote(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsLote(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Always calls the insert procedure and has no update branch. Saldo is not sent.
        /// myCarregado becomes true only after the procedure runs without an exception.
        /// </summary>
        public void Salvar()
        {
            if (string.IsNullOrWhiteSpace(myLote_prod_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            if (string.IsNullOrWhiteSpace(myNumero))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsLote_Inserir");
            // The product key goes as Char and the batch number as VarChar. Carregar and
            // Recalcular_Saldo use the same two parameters.
            objSP.Adicionar_Parametro("@lote_prod_fkey", SqlDbType.Char, myLote_prod_fkey);
            objSP.Adicionar_Parametro("@lote_numero", SqlDbType.VarChar, myNumero);
            if (myValidade != DateTime.MinValue)
                objSP.Adicionar_Parametro("@lote_validade", SqlDbType.DateTime, myValidade);
            else
                objSP.Adicionar_Parametro("@lote_validade", SqlDbType.DateTime, System.DBNull.Value);
            objSP.Adicionar_Parametro("@lote_comprimento", SqlDbType.Decimal, myComprimento);
            objSP.Adicionar_Parametro("@lote_largura", SqlDbType.Decimal, myLargura);
            objSP.Adicionar_Parametro("@lote_localizacao", SqlDbType.VarChar, myLocalizacao);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Same contract as the other loaders: throws a translated exception when either key part
        /// is blank, returns true only when the first result table has a row, and leaves the fields
        /// untouched when there is none.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myLote_prod_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            if (string.IsNullOrWhiteSpace(myNumero))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsLote_Carregar_ID");
            objSP.Adicionar_Parametro("@lote_prod_fkey", SqlDbType.Char, myLote_prod_fkey);
            objSP.Adicionar_Parametro("@lote_numero", SqlDbType.VarChar, myNumero);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool functionReturnValue = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return functionReturnValue;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myNumero = dsQry.Tables[0].Rows[0]["lote_numero"].ToString();
            myLote_prod_fkey = dsQry.Tables[0].Rows[0]["lote_prod_fkey"].ToString();
            // Convert.ToDecimal throws InvalidCastException on DBNull, so lote_saldo,
            // lote_comprimento and lote_largura must come back non-NULL.
            mySaldo = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["lote_saldo"]);
            // A NULL expiry reads as an empty string through ToString, which maps it to
            // DateTime.MinValue. For example, NULL gives MinValue, and Salvar later sends it as
            // NULL again.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["lote_validade"].ToString()))
                myValidade = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["lote_validade"]);
            else
                myValidade = DateTime.MinValue;
            myComprimento = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["lote_comprimento"]);
            myLargura = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["lote_largura"]);
            myLocalizacao = dsQry.Tables[0].Rows[0]["lote_localizacao"].ToString();
        }

        /// <summary>
        /// Runs the balance procedure but does not refresh mySaldo, so call Carregar afterwards to
        /// see the new value. Errors here pass through untranslated, unlike Salvar and Carregar.
        /// </summary>
        public void Recalcular_Saldo()
        {
            if (string.IsNullOrWhiteSpace(myLote_prod_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            if (string.IsNullOrWhiteSpace(myNumero))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsLote_Recalcular_Saldo");
            objSP.Adicionar_Parametro("@lote_prod_fkey", SqlDbType.Char, myLote_prod_fkey);
            // Only this call trims the batch number. Salvar and Carregar send it exactly as
            // stored.
            objSP.Adicionar_Parametro("@lote_numero", SqlDbType.VarChar, myNumero.Trim());
            myConexao.Executar_Stored_Procedure(objSP);
            objSP = null;
        }
    }
}
