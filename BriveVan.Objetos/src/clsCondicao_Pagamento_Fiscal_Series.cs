/*
 * Links a payment condition to a fiscal series with a discount, kept as the two foreign keys plus
 * a decimal, and saves, deletes and lists these links through stored procedures on the connection
 * inherited from ClasseBase. Reading either navigation property the first time loads the related
 * object from its stored key. Assigning an object copies its ID into that key. Salvar needs both
 * keys set, Excluir needs only the condition key, and Carregar_Todos returns the rows for one
 * condition key.
 */
using System;
using CALTARIX;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCondicao_Pagamento_Fiscal_Series : ClasseBase
    {
        /// <summary>
        /// Key of the linked payment condition; Salvar and Excluir send this string, not the cached
        /// object, so it is the value that reaches the database.
        /// </summary>
        private string myTall_fkey = string.Empty;
        /// <summary>
        /// Cache for the condition object; stays null until Condicao_Pagamento is first read while
        /// the key is not empty.
        /// </summary>
        private clsCondicao_Pagamento myCondicao_Pagamento = null;

        private string mySeri_fkey = string.Empty;
        private clsSerie_Fiscal mySerie_Fiscal = null;

        private decimal myDesconto = 0;

        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                if (myCondicao_Pagamento == null)
                {
                    if (myTall_fkey != string.Empty)
                    {
                        // With the shared connection open, the related object reuses it; otherwise
                        // it gets its own connection from the same connection string, which is
                        // closed right after loading so no extra connection stays open.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                            myCondicao_Pagamento.ID = myTall_fkey;
                            myCondicao_Pagamento.Carregar();
                        }
                        else
                        {
                            myCondicao_Pagamento = new clsCondicao_Pagamento(this.mySessao, myConexao.String_Conexao);
                            myCondicao_Pagamento.ID = myTall_fkey;
                            myCondicao_Pagamento.Carregar();
                            myCondicao_Pagamento.Conexao.Fechar();
                        }
                    }
                }
                // An empty key returns null without touching the database.
                return myCondicao_Pagamento;
            }
            set
            {
                myCondicao_Pagamento = value;
                // Copying the ID makes a later Salvar use the assigned object's key.
                myTall_fkey = myCondicao_Pagamento.ID;
            }
        }

        public clsSerie_Fiscal Serie_Fiscal
        {
            get
            {
                if (mySerie_Fiscal == null)
                {
                    if (mySeri_fkey != string.Empty)
                    {
                        // Same reuse-or-open-and-close rule as the condition getter, applied to
                        // the series key.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao);
                            mySerie_Fiscal.ID = mySeri_fkey;
                            mySerie_Fiscal.Carregar();
                        }
                        else
                        {
                            mySerie_Fiscal = new clsSerie_Fiscal(this.mySessao, myConexao.String_Conexao);
                            mySerie_Fiscal.ID = mySeri_fkey;
                            mySerie_Fiscal.Carregar();
                            mySerie_Fiscal.Conexao.Fechar();
                        }
                    }
                }
                return mySerie_Fiscal;
            }
            set
            {
                mySerie_Fiscal = value;
                mySeri_fkey = mySerie_Fiscal.ID;
            }
        }

        public decimal Desconto
        {
            get => myDesconto;
            set => myDesconto = value;
        }

        public clsCondicao_Pagamento_Fiscal_Series(clsSessao objSessao) : base(objSessao) { }
        public clsCondicao_Pagamento_Fiscal_Series(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCondicao_Pagamento_Fiscal_Series(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }


        public void Salvar()
        {
            // Whitespace-only keys count as missing, so a half-filled link is rejected before any
            // database call.
            if (string.IsNullOrWhiteSpace(myTall_fkey) || string.IsNullOrWhiteSpace(mySeri_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Preecha todos os campos do objeto"));
            }

            Stored_Procedure objQuery = new Stored_Procedure("sp_clsCondicao_Pagamento_Serie_Salvar_Inserir");

            objQuery.Adicionar_Parametro("@tase_tall_fkey", System.Data.SqlDbType.VarChar, myTall_fkey, false);
            objQuery.Adicionar_Parametro("@tase_seri_fkey", System.Data.SqlDbType.VarChar, mySeri_fkey, false);
            objQuery.Adicionar_Parametro("@tase_discount", System.Data.SqlDbType.Float, Desconto, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objQuery);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // The loaded flag is set only after the procedure ran without error; a failure leaves
            // it unchanged.
            myCarregado = true;
        }

        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(myTall_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQuery = new Stored_Procedure("sp_clsCondicao_Pagamento_Serie_Excluir_ID");
            // Only the condition key is sent, typed as Char, so the series key plays no part in
            // this call.
            objQuery.Adicionar_Parametro("@tase_tall_fkey", System.Data.SqlDbType.Char, myTall_fkey, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objQuery);
                // Success returns true; each failure becomes a thrown translated exception, so
                // false is never returned.
                return true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        private void Carregar()
        {
        }
        public DataSet Carregar_Todos(string sTall_fkey)
        {
            // Starts as an empty DataSet so callers get an object with no tables, rather than
            // null, when the condition has no links.
            DataSet Retorno = new DataSet();

            Stored_Procedure objQuery = new Stored_Procedure("sp_clsCondicao_Pagamento_Serie_Carregar_Todos");
            objQuery.Adicionar_Parametro("@tase_tall_fkey", System.Data.SqlDbType.VarChar, sTall_fkey, false);

            try
            {
                // The timeout is raised to 200 on the connection before the list query runs.
                myConexao.CommandTimeout = 200;
                myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Reads Tables[0] directly, so the procedure must return at least one table; with zero
            // rows the empty DataSet above is returned instead.
            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                Retorno = objQuery.Retorno_DataSet;
            }

            objQuery = null;
            return Retorno;
        }
    }
}
