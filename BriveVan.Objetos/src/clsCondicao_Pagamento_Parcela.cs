/*
 * Represents one installment of a payment condition: its sequence, days, percentage, surcharge,
 * IPI and ICMS-ST flags, and an optional payment type. Salvar inserts when ID is blank and keeps
 * the key returned by the procedure, or updates the row named by ID. Carregar reads one row by ID,
 * and _Carregar_Campos copies it into the fields. Both related objects are fetched from their keys
 * when first read, reusing the shared connection when it is open. Vencimento, Valor and
 * Representa_Valor live in memory only, since neither Salvar nor _Carregar_Campos touches them.
 */
using System;
using System.Dynamic;
using CALTARIX.Exceptions;
using System.Data;
using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsCondicao_Pagamento_Parcela : ClasseBase
    {
        /// <summary>
        /// Empty until the row exists; its emptiness is what makes Salvar choose insert over
        /// update.
        /// </summary>
        private string myID = string.Empty;
        private DateTime myVencimento = DateTime.MinValue;
        private decimal myValor = 0;
        private decimal myPercentual = 0;
        private int myDias = 0;
        private string mySequencia = string.Empty;
        private decimal myRepresenta_Valor = 0;
        private decimal myAcrescimo = 0;
        private bool myIPI = false;
        private bool myICMS_ST = false;
        /// <summary>
        /// Key of the owning payment condition; sent on every save and refreshed by
        /// _Carregar_Campos.
        /// </summary>
        private string myTall_Fkey = string.Empty;
        private clsCondicao_Pagamento myCondicao_Pagamento = null;
        /// <summary>
        /// Optional payment-type key; blank means none and is saved as NULL.
        /// </summary>
        private string myAcpa_Fkey = string.Empty;
        private clsTipo_Pagamento myTipo_Pagamento = null;

        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                if (myCondicao_Pagamento == null)
                {
                    if (myTall_Fkey != string.Empty)
                    {
                        // With the shared connection open, the condition reuses it; otherwise a
                        // connection is built from the same connection string and closed right
                        // after loading.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                            myCondicao_Pagamento.ID = myTall_Fkey;
                            myCondicao_Pagamento.Carregar();
                        }
                        else
                        {
                            myCondicao_Pagamento = new clsCondicao_Pagamento(this.mySessao, myConexao.String_Conexao);
                            myCondicao_Pagamento.ID = myTall_Fkey;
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
                // Assigning null stores a null key through the null-conditional operator instead
                // of throwing.
                myTall_Fkey = myCondicao_Pagamento?.ID;
            }
        }
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                if (myTipo_Pagamento == null)
                {
                    // Null, empty and whitespace keys all skip loading here, so the getter returns
                    // null without a query.
                    if (string.IsNullOrWhiteSpace(myAcpa_Fkey) == false)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                            myTipo_Pagamento.ID = myAcpa_Fkey;
                            myTipo_Pagamento.Carregar();
                        }
                        else
                        {
                            myTipo_Pagamento = new clsTipo_Pagamento(this.mySessao, this.myConexao.String_Conexao);
                            myTipo_Pagamento.ID = myAcpa_Fkey;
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
                // A null assignment leaves a null key, which Salvar then sends as DBNull.
                myAcpa_Fkey = myTipo_Pagamento?.ID;
            }
        }

        public DateTime Vencimento { get => myVencimento; set => myVencimento = value; }
        public decimal Valor { get => myValor; set => myValor = value; }
        public decimal Percentual { get => myPercentual; set => myPercentual = value; }
        public int Dias { get => myDias; set => myDias = value; }
        public string Sequencia { get => mySequencia; set => mySequencia = value; }
        public decimal Representa_Valor { get => myRepresenta_Valor; set => myRepresenta_Valor = value; }
        public decimal Acrescimo { get => myAcrescimo; set => myAcrescimo = value; }
        public bool IPI { get => myIPI; set => myIPI = value; }
        public bool ICMS_ST { get => myICMS_ST; set => myICMS_ST = value; }
        public string ID { get => myID; set => myID = value; }

        public clsCondicao_Pagamento_Parcela(clsSessao objSessao) : base(objSessao) { }
        public clsCondicao_Pagamento_Parcela(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCondicao_Pagamento_Parcela(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {
            Stored_Procedure objQuery;
            // A blank ID selects the insert procedure with a return parameter for the new key;
            // otherwise the update procedure gets ID as the Int key, so ID must then parse as an
            // integer.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objQuery = new Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Salvar_Inserir");
                objQuery.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                objQuery = new Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Salvar_Atualizar");
                objQuery.Adicionar_Parametro("@tald_pkey", System.Data.SqlDbType.Int, myID, false);
            }

            // Both procedures take the same field parameters, added once after the branch.
            objQuery.Adicionar_Parametro("@tald_tall_fkey", System.Data.SqlDbType.VarChar, myTall_Fkey, false);
            objQuery.Adicionar_Parametro("@tald_sequ", System.Data.SqlDbType.VarChar, mySequencia, false);
            objQuery.Adicionar_Parametro("@tald_days", System.Data.SqlDbType.Int, myDias, false);
            objQuery.Adicionar_Parametro("@tald_perc", System.Data.SqlDbType.Decimal, myPercentual, false);
            objQuery.Adicionar_Parametro("@tald_incr", System.Data.SqlDbType.Decimal, myAcrescimo, false);
            // A blank payment-type key is sent as DBNull, so the column stores NULL rather than an
            // empty string.
            if (!string.IsNullOrWhiteSpace(myAcpa_Fkey))
                objQuery.Adicionar_Parametro("@tald_acpa_fkey", System.Data.SqlDbType.VarChar, myAcpa_Fkey, false);
            else
                objQuery.Adicionar_Parametro("@tald_acpa_fkey", System.Data.SqlDbType.VarChar, DBNull.Value, false);
            objQuery.Adicionar_Parametro("@tald_ipi", System.Data.SqlDbType.Bit, myIPI, false);
            objQuery.Adicionar_Parametro("@tald_icms_st", System.Data.SqlDbType.Bit, myICMS_ST, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objQuery);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only an insert reads back the key. For example, a return value of 42 makes ID "42",
            // and a second Salvar then updates row 42 instead of inserting again.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objQuery.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // Loading needs a key; a blank ID throws before any database call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQuery = new Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Carregar_ID");
            objQuery.Adicionar_Parametro("@ID", System.Data.SqlDbType.VarChar, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row matches, the fields keep their current values and the method returns
            // false.
            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objQuery.Retorno_DataSet);
            }

            bool bRetorno = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The result DataSet can be disposed here because its values were already copied into
            // fields.
            objQuery.Retorno_DataSet.Dispose();
            objQuery = null;

            return bRetorno;
        }

        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQuery = new Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Excluir_ID");
            // ID is sent typed as Char to the delete procedure; success returns true, and each
            // failure is thrown as a translated exception.
            objQuery.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objQuery);
                return true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        public DataSet Carregar_Todos(string sTall_Fkey)
        {
            Stored_Procedure objQuery = new Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Carregar_Todos");

            objQuery.Adicionar_Parametro("@tald_tall_fkey", System.Data.SqlDbType.VarChar, sTall_Fkey, false);

            try
            {
                // Called without a return-type argument, and the DataSet goes back unchecked, so
                // the caller gets whatever the procedure returned for that condition key, possibly
                // with no rows.
                myConexao.Carregar_Stored_Procedure(objQuery);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            return objQuery.Retorno_DataSet;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Takes the first row only; Carregar calls this only after checking that a row exists.
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["tald_pkey"].ToString();
            myTall_Fkey = dsQry.Tables[0].Rows[0]["tald_tall_fkey"].ToString();
            // Cleared so the getter reloads the condition for the key just read instead of
            // returning an object cached for an earlier key.
            myCondicao_Pagamento = null;
            mySequencia = dsQry.Tables[0].Rows[0]["tald_sequ"].ToString();
            // Convert throws on a DBNull value, so these numeric and flag columns must be non-null
            // in the result.
            myDias = Convert.ToInt32(dsQry.Tables[0].Rows[0]["tald_days"]);
            myPercentual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tald_perc"]);
            myAcrescimo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tald_incr"]);
            myIPI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tald_ipi"]);
            myICMS_ST = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tald_icms_st"]);
            // A NULL payment type becomes an empty string through DBNull.ToString, which the
            // Tipo_Pagamento getter treats as no type.
            myAcpa_Fkey = dsQry.Tables[0].Rows[0]["tald_acpa_fkey"].ToString();
            myTipo_Pagamento = null;
        }
    }
}
