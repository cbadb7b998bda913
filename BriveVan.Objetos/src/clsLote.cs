/*
 * Represents a product lot identified by a product key plus a lot number, with a validity date,
 * dimensions, a location and a balance. The balance is read from the database but never written by
 * this class. Salvar inserts through sp_clsLote_Inserir, Carregar reads the row for the same key
 * pair, and Recalcular_Saldo asks the database to recompute the balance. The product itself is
 * fetched lazily on the first read of Produto. It uses either the lot's open connection or a
 * temporary one built from the lot's connection string.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsLote : ClasseBase
    {
        #region Atributos
        /// <summary>
        /// Cached product object. It stays null until Produto is first read or assigned.
        /// </summary>
        private clsProduto myProduto;

        /// <summary>
        /// Product key sent by Salvar, Carregar and Recalcular_Saldo. The Produto setter keeps it
        /// in step, and _Carregar_Campos fills it.
        /// </summary>
        private string myLote_prod_fkey = string.Empty;
        #endregion

        #region Propriedades
        public clsProduto Produto
        {
            get
            {
                // The product loads only when nothing is cached and a key exists. With an empty
                // key, the getter returns null.
                if (myProduto == null && myLote_prod_fkey != string.Empty)
                {
                    // If the lot's connection is open, the product reuses it. Otherwise the
                    // product gets its own connection from the same connection string, and that
                    // connection is closed right after loading so no extra connection stays open.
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
                // The key is copied from the assigned product, so an assignment replaces both the
                // cached object and the key used by later database calls.
                myLote_prod_fkey = myProduto.Pkey;
            }
        }
        public string Numero { get; set; } = string.Empty;

        /// <summary>
        /// DateTime.MinValue marks "no validity date". Salvar sends it as database NULL, and
        /// _Carregar_Campos restores it from a NULL column.
        /// </summary>
        public DateTime Validade { get; set; } = DateTime.MinValue;

        public decimal Comprimento { get; set; }

        public decimal Largura { get; set; }

        /// <summary>
        /// Only _Carregar_Campos fills this, from lote_saldo. Salvar does not send it.
        /// </summary>
        public decimal Saldo { get; set; }

        public string Localizacao { get; set; } = string.Empty;
        #endregion

        #region Construtores
        public clsLote(clsSessao objSessao) : base(objSessao) { }

        public clsLote(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsLote(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        public void Salvar()
        {
            // Both the product key and the lot number are required, because together they identify
            // the lot.
            if (string.IsNullOrWhiteSpace(myLote_prod_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            if (string.IsNullOrWhiteSpace(Numero))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            // This always calls the insert procedure, as there is no update branch. Success sets
            // myCarregado but reads nothing back.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsLote_Inserir");

            objSP.Adicionar_Parametro("@lote_prod_fkey", SqlDbType.Char, myLote_prod_fkey, false);
            objSP.Adicionar_Parametro("@lote_numero", SqlDbType.VarChar, Numero, false);

            if (Validade != DateTime.MinValue)
            {
                objSP.Adicionar_Parametro("@lote_validade", SqlDbType.DateTime, Validade, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@lote_validade", SqlDbType.DateTime, DBNull.Value, false);
            }

            objSP.Adicionar_Parametro("@lote_comprimento", SqlDbType.Decimal, Comprimento, false);
            objSP.Adicionar_Parametro("@lote_largura", SqlDbType.Decimal, Largura, false);
            objSP.Adicionar_Parametro("@lote_localizacao", SqlDbType.VarChar, Localizacao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                myCarregado = true;
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }
        }
        #region Métodos Privados
        #endregion

        #region Métodos Públicos
        public bool Carregar()
        {
            // The same required pair as in Salvar, since the lookup uses both parts of the key.
            if (string.IsNullOrWhiteSpace(myLote_prod_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            if (string.IsNullOrWhiteSpace(Numero))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsLote_Carregar_ID");

            objSP.Adicionar_Parametro("@lote_prod_fkey", SqlDbType.Char, myLote_prod_fkey, false);
            objSP.Adicionar_Parametro("@lote_numero", SqlDbType.VarChar, Numero, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }
            // When no row is found, the fields stay untouched and the method returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);

            }
            bool bRetorno;
            bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            Numero = dsQry.Tables[0].Rows[0]["lote_numero"].ToString();
            myLote_prod_fkey = dsQry.Tables[0].Rows[0]["lote_prod_fkey"].ToString();
            // Saldo is refreshed only here. After Recalcular_Saldo, the property keeps its old
            // value until Carregar runs again.
            Saldo = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["lote_saldo"]);

            // A NULL lote_validade becomes an empty string through ToString, which maps back to
            // the MinValue sentinel.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["lote_validade"].ToString()))
            {
                Validade = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["lote_validade"]);
            }
            else
            {
                Validade = DateTime.MinValue;
            }

            Comprimento = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["lote_comprimento"]);
            Largura = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["lote_largura"]);
            Localizacao = dsQry.Tables[0].Rows[0]["lote_localizacao"].ToString();
        }

        public void Recalcular_Saldo()
        {
            if (string.IsNullOrWhiteSpace(myLote_prod_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            if (string.IsNullOrWhiteSpace(Numero))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsLote_Recalcular_Saldo");

            objSP.Adicionar_Parametro("@lote_prod_fkey", SqlDbType.Char, myLote_prod_fkey, false);
            // Only this call trims the lot number. Salvar and Carregar send Numero as it stands.
            objSP.Adicionar_Parametro("@lote_numero", SqlDbType.VarChar, Numero.Trim(), false);

            // There is no try block here, so a database error reaches the caller without passing
            // through Erros.Traduzir_Erro. Nothing is reloaded afterwards.
            myConexao.Executar_Stored_Procedure(objSP);

            objSP = null;
        }
        #endregion

        #region Métodos Protegidos
        #endregion
        #endregion
    }
}
