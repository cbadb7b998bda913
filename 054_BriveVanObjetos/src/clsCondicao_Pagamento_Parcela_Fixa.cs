using EVRANO;
using System;
using CALTARIX.Std;
using CALTARIX.Std.Extensions;
using System.Data;
using CALTARIX.Exceptions;
namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe utilizada para manipulação dos dados condição de pagamento parcela fixa
    /// </summary>
    public class clsCondicao_Pagamento_Parcela_Fixa : ClasseBase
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
                // The payment condition is loaded on first access and cached. The cached object is
                // returned even if its lookup found nothing. A blank key returns null.
                if (myCondicao_Pagamento == null && !myInadv_tall_fkey.IsNullOrWhiteSpace())
                {
                    // When this object's connection is open, the lookup runs on that same
                    // connection.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                        myCondicao_Pagamento.ID = myInadv_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        // Otherwise the condition opens its own connection from the connection
                        // string and closes it after loading, so this object's connection state is
                        // unchanged.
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
                // The cached condition and its key change together. Null clears the key so the
                // getter returns null.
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
                // The payment type follows the same lazy pattern with its own key. A blank key
                // returns null.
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
                // Assigning the payment type sets its key; null empties it.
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
        public clsCondicao_Pagamento_Parcela_Fixa(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da classe, utilizando string de conexão informada.
        /// </summary>
        /// <param name="sString_Conexao">String de conexão com o banco de dados</param>
        public clsCondicao_Pagamento_Parcela_Fixa(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da classe, utilizando objeto de conexão informada.
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados</param>
        public clsCondicao_Pagamento_Parcela_Fixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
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
            // A payment condition is required. The check reads the key, so a key loaded by
            // Carregar satisfies it without loading the condition object.
            if (string.IsNullOrWhiteSpace(myInadv_tall_fkey))
            { 
                throw new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Condicao_Pagamento").Traduzir_Erro();
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Fixa_Inserir");
            // The new record's key comes back through this return parameter.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@infxd_tall_fkey", SqlDbType.Char, myInadv_tall_fkey, false);
            objSP.Adicionar_Parametro("@infxd_dias", SqlDbType.Int, Dias, false);
            // The double percentage is passed as a SQL decimal parameter.
            objSP.Adicionar_Parametro("@infxd_percentual", SqlDbType.Decimal, Percentual, false);
            // The payment type is optional. Its key is read from the stored key, and NULL is
            // sent when the key is blank.
            if (!string.IsNullOrWhiteSpace(myInadv_acpa_fkey))
                objSP.Adicionar_Parametro("@infxd_acpa_fkey", SqlDbType.Char, myInadv_acpa_fkey, false);
            else
                objSP.Adicionar_Parametro("@infxd_acpa_fkey", SqlDbType.Char, DBNull.Value, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // ID and the loaded flag change only after the procedure succeeds. On failure the
                // object keeps its previous ID.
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
            // A blank ID throws instead of returning false.
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID").Traduzir_Erro();
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Fixa_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw ex.Traduzir_Erro();
            }
            // Only the first row is used. With no row, false is returned and the properties stay
            // as they were.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The values are already copied into the properties, so the DataSet is disposed here.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }
        
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["infxd_id"].ToString();
            Percentual = Convert.ToDouble(dsQry.Tables[0].Rows[0]["infxd_percentual"]);
            Dias = Convert.ToInt32(dsQry.Tables[0].Rows[0]["infxd_dias"]);
            myInadv_tall_fkey = dsQry.Tables[0].Rows[0]["infxd_tall_fkey"].ToString();
            // The cached objects are cleared through their fields, not the setters, because the
            // setters would overwrite the keys just read.
            myCondicao_Pagamento = null;
            myInadv_acpa_fkey = dsQry.Tables[0].Rows[0]["infxd_acpa_fkey"].ToString();
            myTipo_Pagamento = null;
        }
        /// <summary>
        /// Retorna as informações de todos registros da chave de identificação da condição de pagamento informada.
        /// </summary>
        /// <returns>DataSet com as informações.</returns>
        public DataSet Carregar_Todos(string sTall_Fkey)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Fixa_Carregar_Todos");
            // The key is passed as given, with no blank check.
            objSP.Adicionar_Parametro("@infxd_tall_fkey", SqlDbType.Char, sTall_Fkey, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw ex.Traduzir_Erro();
            }
            // The DataSet is returned without being disposed, and the caller owns it.
            return objSP.Retorno_DataSet;
        }

        #endregion

        #endregion
    }
}
