/*
 * Represents an advance installment of a payment condition: a percentage, a number of days, the
 * owning condition's key and an optional payment-type key. Inserir adds a new row and takes the
 * generated key as ID. Carregar reads one row by ID through _Carregar_Campos, and Carregar_Todos
 * lists the rows of one condition. The navigation properties load their object from the stored key
 * on first read and clear the key when set to null. The keys, not the cached objects, are what the
 * database methods send.
 */
using System;
using CALTARIX.Exceptions;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsCondicao_Pagamento_Parcela_Adiantamento : ClasseBase
    {
        /// <summary>
        /// Neither Percentual nor Dias is checked; zero values are inserted as they are.
        /// </summary>
        public decimal Percentual { get; set; }
        public int Dias { get; set; }
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                if (myCondicao_Pagamento == null)
                {
                    // Whitespace keys count as no condition, so the getter returns null without a
                    // query.
                    if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myInadv_tall_fkey) == false)
                    {
                        // With the shared connection open, the condition reuses it; otherwise a
                        // connection is built from the same connection string and closed right
                        // after loading.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                            myCondicao_Pagamento.ID = myInadv_tall_fkey;
                            myCondicao_Pagamento.Carregar();
                        }
                        else
                        {
                            myCondicao_Pagamento = new clsCondicao_Pagamento(this.mySessao, myConexao.String_Conexao);
                            myCondicao_Pagamento.ID = myInadv_tall_fkey;
                            myCondicao_Pagamento.Carregar();
                            myCondicao_Pagamento.Conexao.Fechar();
                        }
                    }
                }
                return myCondicao_Pagamento;
            }
            set
            {
                myCondicao_Pagamento = value;
                // Setting null clears the key to empty, so the getter then stays null and Inserir
                // rejects the record.
                if (value != null)
                    myInadv_tall_fkey = myCondicao_Pagamento.ID;
                else
                    myInadv_tall_fkey = string.Empty;
            }
        }
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                if (myTipo_Pagamento == null)
                {
                    if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myInadv_acpa_fkey) == false)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                            myTipo_Pagamento.ID = myInadv_acpa_fkey;
                            myTipo_Pagamento.Carregar();
                        }
                        else
                        {
                            myTipo_Pagamento = new clsTipo_Pagamento(this.mySessao, this.myConexao.String_Conexao);
                            myTipo_Pagamento.ID = myInadv_acpa_fkey;
                            myTipo_Pagamento.Carregar();
                            myTipo_Pagamento.Conexao.Fechar();
                        }
                    }
                }
                return myTipo_Pagamento;
            }
            set
            {
                myTipo_Pagamento = value;
                // A null type blanks the key, which Inserir then sends as NULL.
                if (value != null)
                    myInadv_acpa_fkey = myTipo_Pagamento.ID;
                else
                    myInadv_acpa_fkey = string.Empty;
            }
        }
        private string myInadv_tall_fkey = string.Empty;
        private clsCondicao_Pagamento myCondicao_Pagamento = null;
        private string myInadv_acpa_fkey = string.Empty;
        private clsTipo_Pagamento myTipo_Pagamento = null;

        /// <summary>
        /// Empty until Inserir or Carregar fills it; Carregar sends it as an Int parameter, so it
        /// must hold integer text.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public clsCondicao_Pagamento_Parcela_Adiantamento(clsSessao objSessao) : base(objSessao) { }
        public clsCondicao_Pagamento_Parcela_Adiantamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCondicao_Pagamento_Parcela_Adiantamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        private void Salvar()
        {
        }

        public void Inserir()
        {
            // The owning condition is required; the payment type is not.
            if (string.IsNullOrWhiteSpace(myInadv_tall_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Condicao_Pagamento"));
            }

            Stored_Procedure objQuery = new Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Adiantamento_Inserir");
            // The return parameter carries the key generated by the insert procedure.
            objQuery.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            objQuery.Adicionar_Parametro("@inadv_tall_fkey", System.Data.SqlDbType.Char, myInadv_tall_fkey, false);
            objQuery.Adicionar_Parametro("@inadv_dias", System.Data.SqlDbType.Int, Dias, false);
            objQuery.Adicionar_Parametro("@inadv_percentual", System.Data.SqlDbType.Decimal, Percentual, false);
            // The stored key supplies the type, whether loaded from the database or taken from an
            // assigned Tipo_Pagamento; NULL goes when it is blank.
            if (!string.IsNullOrWhiteSpace(myInadv_acpa_fkey))
                objQuery.Adicionar_Parametro("@inadv_acpa_fkey", System.Data.SqlDbType.Char, myInadv_acpa_fkey, false);
            else
                objQuery.Adicionar_Parametro("@inadv_acpa_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objQuery);
                // ID is set only after the procedure succeeds; on an exception it keeps its former
                // value. For example, a returned key of 7 makes ID "7". Each call inserts a new
                // row, since this class has no update path.
                this.ID = objQuery.Retorno_Valor.ToString();
                this.myCarregado = true;
            } catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQuery = new Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Adiantamento_Carregar_ID");
            objQuery.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row matches, the fields keep their current values and false is returned.
            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objQuery.Retorno_DataSet);
            }

            bool bRetorno = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once its values have been copied into the fields.
            objQuery.Retorno_DataSet.Dispose();
            objQuery = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // Reads only the first row. DBNull in percentual or dias makes Convert throw, while a
            // NULL type key becomes an empty string.
            ID = dsQry.Tables[0].Rows[0]["inadv_id"].ToString();
            Percentual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["inadv_percentual"]);
            Dias = Convert.ToInt32(dsQry.Tables[0].Rows[0]["inadv_dias"]);
            myInadv_tall_fkey = dsQry.Tables[0].Rows[0]["inadv_tall_fkey"].ToString();
            // Cached objects are dropped so the getters reload them from the keys just read.
            myCondicao_Pagamento = null;
            myInadv_acpa_fkey = dsQry.Tables[0].Rows[0]["inadv_acpa_fkey"].ToString();
            myTipo_Pagamento = null;
        }

        public DataSet Carregar_Todos(string sTall_Fkey)
        {
            Stored_Procedure objQuery = new Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Adiantamento_Carregar_Todos");

            // The condition key is sent typed as Char; the DataSet goes back unchecked, so it may
            // hold no rows.
            objQuery.Adicionar_Parametro("@inadv_tall_fkey", System.Data.SqlDbType.Char, sTall_Fkey, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQuery);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            return objQuery.Retorno_DataSet;
        }
    }
}
