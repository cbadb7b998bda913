using EVRANO;
using System;
using CALTARIX.Std;
using CALTARIX.Std.Extensions;
using System.Data;
using CALTARIX.Exceptions;
namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe utilizada para manipulação dos dados condição de pagamento parcela de adiantamento
    /// </summary>
    public class clsCondicao_Pagamento_Parcela_Adiantamento : ClasseBase
    {
        #region Propriedades públicas

        /// <summary>
        /// Propriedade que contém a chave de identificação.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Propriedade que contém a chave de identificação da condição de pagamento.
        /// </summary>
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                // The payment condition is loaded lazily and cached after the first access, even
                // when the lookup finds no row. An empty key gives null.
                if (myCondicao_Pagamento == null && !myInadv_tall_fkey.IsNullOrWhiteSpace())
                {
                    // An already open connection is reused for the condition lookup.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                        myCondicao_Pagamento.ID = myInadv_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        // With the connection closed, the condition loads through its own
                        // connection, which is closed straight after, so this object's connection
                        // is left as it was.
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao);
                        myCondicao_Pagamento.ID = myInadv_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                        myCondicao_Pagamento.Conexao.Fechar();
                    }
                }
                return myCondicao_Pagamento;

            }
            set
            {
                // Keeps the condition and its key aligned. Null empties the key so nothing is
                // lazily loaded.
                myCondicao_Pagamento = value;
                if (value != null)
                    myInadv_tall_fkey = myCondicao_Pagamento.ID;
                else
                    myInadv_tall_fkey = string.Empty;
            }
        }

        private string myInadv_tall_fkey = string.Empty;
        private clsCondicao_Pagamento myCondicao_Pagamento = null;
        /// <summary>
        /// Propriedade que contém a chave de identificação do tipo de pagamento.
        /// </summary>        
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                // The payment type is loaded the same way from its own key. An empty key gives
                // null.
                if (myTipo_Pagamento == null && !myInadv_acpa_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                        myTipo_Pagamento.ID = myInadv_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                    }
                    else
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
                        myTipo_Pagamento.ID = myInadv_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                        myTipo_Pagamento.Conexao.Fechar();
                    }
                }
                return myTipo_Pagamento;

            }
            set
            {
                // Setting the payment type also sets its key; null clears it.
                myTipo_Pagamento = value;
                if (value != null)
                    myInadv_acpa_fkey = myTipo_Pagamento.ID;
                else
                    myInadv_acpa_fkey = string.Empty;
            }
        }

        private string myInadv_acpa_fkey = string.Empty;
        private clsTipo_Pagamento myTipo_Pagamento = null;
        /// <summary>
        /// Propriedade que contém o percentual.
        /// </summary>
        public double Percentual { get; set; }
        /// <summary>
        /// Propriedade que contém a quantidade de dias.
        /// </summary>
        public int Dias { get; set; }
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor da classe, utilizando a string de conexão padrão.
        /// </summary>
        public clsCondicao_Pagamento_Parcela_Adiantamento(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da classe, utilizando string de conexão informada.
        /// </summary>
        /// <param name="sString_Conexao">String de conexão com o banco de dados</param>
        public clsCondicao_Pagamento_Parcela_Adiantamento(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da classe, utilizando objeto de conexão informada.
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados</param>
        public clsCondicao_Pagamento_Parcela_Adiantamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        #region Métodos Públicos
        #endregion

        #region Métodos Privados
        private void Salvar()
        {
        }
        /// <summary>
        /// Insere o registro no banco de dados.
        /// </summary>
        public void Inserir()
        {
            // A payment condition key is required. A key filled by Carregar passes this check
            // without the condition object being loaded.
            if (string.IsNullOrWhiteSpace(myInadv_tall_fkey))
            {
                throw new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Condicao_Pagamento").Traduzir_Erro();
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Adiantamento_Inserir");
            // The procedure returns the generated key through this return parameter.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@inadv_tall_fkey", SqlDbType.Char, myInadv_tall_fkey, false);
            objSP.Adicionar_Parametro("@inadv_dias", SqlDbType.Int, Dias, false);
            // The double percentage is sent as a SQL decimal parameter.
            objSP.Adicionar_Parametro("@inadv_percentual", SqlDbType.Decimal, Percentual, false);
            // The payment type is optional. Its stored key is sent, and NULL is sent
            // when none is held.
            if (!string.IsNullOrWhiteSpace(myInadv_acpa_fkey))
                objSP.Adicionar_Parametro("@inadv_acpa_fkey", SqlDbType.Char, myInadv_acpa_fkey, false);
            else
                objSP.Adicionar_Parametro("@inadv_acpa_fkey", SqlDbType.Char, DBNull.Value, false);


            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // ID and the loaded flag are set only after a successful call. A failure is
                // translated and rethrown with the ID unchanged.
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw ex.Traduzir_Erro();
            }
        }
        /// <summary>
        /// Retorna as informações do registro com o ID informado.
        /// </summary>
        /// <returns>Verdadeiro, caso tenha encontrado</returns>
        public bool Carregar()
        {
            // The ID must be filled; a blank ID throws before the query.
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID").Traduzir_Erro();
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Adiantamento_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw ex.Traduzir_Erro();
            }
            // Only the first row is read. If there is none, the method returns false and the
            // properties are not touched.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet is disposed once its values are copied out.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }
        
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["inadv_id"].ToString();
            Percentual = Convert.ToDouble(dsQry.Tables[0].Rows[0]["inadv_percentual"]);
            Dias = Convert.ToInt32(dsQry.Tables[0].Rows[0]["inadv_dias"]);
            myInadv_tall_fkey = dsQry.Tables[0].Rows[0]["inadv_tall_fkey"].ToString();
            // The caches are reset through their fields rather than the setters, which would wipe
            // the keys just assigned.
            myCondicao_Pagamento = null;
            myInadv_acpa_fkey = dsQry.Tables[0].Rows[0]["inadv_acpa_fkey"].ToString();
            myTipo_Pagamento = null;
        }
        /// <summary>
        /// Retorna as informações de todos registros da chave de identificação da condição de pagamento informada.
        /// </summary>
        /// <returns>DataSet com as informações.</returns>
        public DataSet Carregar_Todos(string sTall_Fkey)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Adiantamento_Carregar_Todos");
            // The key is sent as given, without a blank check.
            objSP.Adicionar_Parametro("@inadv_tall_fkey", SqlDbType.Char, sTall_Fkey, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw ex.Traduzir_Erro();
            }
            // The caller receives the DataSet undisposed and owns it.
            return objSP.Retorno_DataSet;
        }

        #endregion

        #endregion
    }
}
