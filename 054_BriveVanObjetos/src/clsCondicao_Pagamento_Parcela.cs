/*
 * Holds one installment row of a payment condition and moves it to and from the database through
 * stored procedures on the connection inherited from ClasseBase. Salvar inserts when ID is blank
 * and updates otherwise. Carregar fills the fields from the row found by ID through
 * _Carregar_Campos, and Excluir deletes by ID. Carregar_Todos returns every row for a given
 * condition key without touching this object. The condition and payment type are kept as key
 * strings and become loaded objects only when their properties are first read, and
 * _Carregar_Campos clears those cached objects so they are rebuilt from the new keys.
 */
using System;
using System.Data;
using System.Data.SqlClient; 
using CALTARIX.Exceptions; 
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    public class clsCondicao_Pagamento_Parcela : ClasseBase
    {
        /// <summary>
        /// Empty means not yet saved: Salvar uses this to choose insert over update, and Carregar
        /// and Excluir refuse to run without it.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Vencimento, Valor and Representa_Valor live only in memory: Salvar sends none of them
        /// and _Carregar_Campos reads none of them, so a reload leaves them as they were.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue;
        private double myValor = 0;
        private double myPercentual = 0;
        private int myDias = 0;
        private string mySequencia = string.Empty;
        private double myRepresenta_Valor = 0;
        private double myAcrescimo = 0;
        private bool myIPI = false;
        private bool myICMS_ST = false;
        /// <summary>
        /// Key of the parent condition. Salvar sends this key, and the Condicao_Pagamento getter
        /// loads from it, so myCondicao_Pagamento is only a cache of it.
        /// </summary>
        private string myTall_Fkey = string.Empty;
        private clsCondicao_Pagamento myCondicao_Pagamento = null;
        /// <summary>
        /// Key of the payment type; an empty or whitespace value means no type and is stored as
        /// NULL.
        /// </summary>
        private string myAcpa_Fkey = string.Empty;
        private clsTipo_Pagamento myTipo_Pagamento = null;

        public clsCondicao_Pagamento_Parcela(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsCondicao_Pagamento_Parcela(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsCondicao_Pagamento_Parcela(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #region Propriedades
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                // The object is built once and then returned from the cache until the setter or
                // _Carregar_Campos replaces or clears it.
                if (myCondicao_Pagamento == null && myTall_Fkey != string.Empty)
                {
                    // With an open connection the condition shares it, so the load runs on the
                    // same connection and any transaction on it. Otherwise the condition opens its
                    // own connection from the connection string and closes it right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                        myCondicao_Pagamento.ID = myTall_Fkey;
                        myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao);
                        myCondicao_Pagamento.ID = myTall_Fkey;
                        myCondicao_Pagamento.Carregar();
                        myCondicao_Pagamento.Conexao.Fechar();
                    }
                }

                return myCondicao_Pagamento;
            }
            set
            {
                // Setting the object also rewrites the key, so the next Salvar stores the new
                // parent's ID.
                myCondicao_Pagamento = value;
                myTall_Fkey = myCondicao_Pagamento?.ID;
            }
        }
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                // This getter treats a whitespace key as no link, matching how Salvar and
                // _Carregar_Campos handle an empty payment-type key.
                if (myTipo_Pagamento == null && !String.IsNullOrWhiteSpace(myAcpa_Fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                        myTipo_Pagamento.ID = myAcpa_Fkey;
                        myTipo_Pagamento.Carregar();
                    }
                    else
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
                        myTipo_Pagamento.ID = myAcpa_Fkey;
                        myTipo_Pagamento.Carregar();
                        myTipo_Pagamento.Conexao.Fechar();
                    }
                }

                return myTipo_Pagamento;
            }
            set
            {
                myTipo_Pagamento = value;
                myAcpa_Fkey = myTipo_Pagamento?.ID;
            }
        }
        public DateTime Vencimento { get => myVencimento; set => myVencimento = value; }
        public double Valor { get => myValor; set => myValor = value; }
        public double Percentual { get => myPercentual; set => myPercentual = value; }
        public int Dias { get => myDias; set => myDias = value; }
        public string Sequencia { get => mySequencia; set => mySequencia = value; }
        public double Representa_Valor { get => myRepresenta_Valor; set => myRepresenta_Valor = value; }
        public double Acrescimo { get => myAcrescimo; set => myAcrescimo = value; }
        public bool IPI { get => myIPI; set => myIPI = value; }
        public bool ICMS_ST { get => myICMS_ST; set => myICMS_ST = value; }
        public string ID { get => myID; set => myID = value; }
        #endregion
        public void Salvar()
        {
            EVRANO.Stored_Procedure spQry;

            if (String.IsNullOrWhiteSpace(myID))
            {
                spQry = new EVRANO.Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Salvar_Inserir");
                spQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                spQry = new EVRANO.Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Salvar_Atualizar");
                spQry.Adicionar_Parametro("@tald_pkey", SqlDbType.Int, myID);
            }

            spQry.Adicionar_Parametro("@tald_tall_fkey", SqlDbType.VarChar, myTall_Fkey);
            spQry.Adicionar_Parametro("@tald_sequ", SqlDbType.VarChar, mySequencia);
            spQry.Adicionar_Parametro("@tald_days", SqlDbType.Int, myDias);
            spQry.Adicionar_Parametro("@tald_perc", SqlDbType.Decimal, myPercentual);
            spQry.Adicionar_Parametro("@tald_incr", SqlDbType.Decimal, myAcrescimo);
            // A blank key is sent as SQL NULL rather than as text, so both "" and "  " store NULL.
            if (!String.IsNullOrWhiteSpace(myAcpa_Fkey))
                spQry.Adicionar_Parametro("@tald_acpa_fkey", SqlDbType.VarChar, myAcpa_Fkey);
            else
                spQry.Adicionar_Parametro("@tald_acpa_fkey", SqlDbType.VarChar, DBNull.Value);
            spQry.Adicionar_Parametro("@tald_ipi", SqlDbType.Bit, myIPI);
            spQry.Adicionar_Parametro("@tald_icms_st", SqlDbType.Bit, myICMS_ST);
            
            try
            {
                myConexao.Executar_Stored_Procedure(spQry);
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // myID is still blank here only on the insert path, so an update never changes the key
            // or the loaded flag.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = spQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Throws when ID is blank. Returns false when no row matches, leaving every field as it
        /// was. The result DataSet is disposed before returning, after the values have been copied
        /// into the fields.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Carregar_ID");
            spQry.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(spQry, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spQry.Retorno_DataSet);
            }

            var existe = spQry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            spQry.Retorno_DataSet.Dispose();
            spQry = null;
            
            return existe;
        }

        /// <summary>
        /// Throws when ID is blank and returns true once the delete procedure runs without error.
        /// Any failure is rethrown translated. ID and the other fields are left as they were.
        /// </summary>
        public bool Excluir()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Excluir_ID");
            spQry.Adicionar_Parametro("@ID", SqlDbType.Char, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(spQry);
                return true;
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }

        /// <summary>
        /// Returns the raw result for all installments of the given condition key. This object's
        /// fields stay untouched, and the DataSet is not disposed here, so the caller owns it.
        /// </summary>
        public DataSet Carregar_Todos(string sTall_Fkey)
        {
            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Carregar_Todos");
            spQry.Adicionar_Parametro("@tald_tall_fkey", SqlDbType.VarChar, sTall_Fkey);
            
            try
            {
                myConexao.Carregar_Stored_Procedure(spQry);
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            return spQry.Retorno_DataSet;
        }

        /// <summary>
        /// Reads only the first row of the first table. It also resets both cached linked objects
        /// so their getters reload from the new keys. A NULL tald_acpa_fkey becomes an empty string
        /// through DBNull.ToString, which the Tipo_Pagamento getter and Salvar both treat as no
        /// payment type.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["tald_pkey"].ToString();
            myTall_Fkey = dsQry.Tables[0].Rows[0]["tald_tall_fkey"].ToString();
            myCondicao_Pagamento = null;
            mySequencia = dsQry.Tables[0].Rows[0]["tald_sequ"].ToString();
            myDias = Convert.ToInt32(dsQry.Tables[0].Rows[0]["tald_days"]);
            myPercentual = Convert.ToDouble(dsQry.Tables[0].Rows[0]["tald_perc"]);
            myAcrescimo = Convert.ToDouble(dsQry.Tables[0].Rows[0]["tald_incr"]);
            myIPI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tald_ipi"]);
            myICMS_ST = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tald_icms_st"]);
            myAcpa_Fkey = dsQry.Tables[0].Rows[0]["tald_acpa_fkey"].ToString();
            myTipo_Pagamento = null;
        }

    }
}
