using EVRANO;
using System;
using CALTARIX.Std;
using System.Data;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;
namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe utilizada para manipulação dos dados da forma de pagamento de SISPAG
    /// </summary>
    public class clsCNAB_Sispag_Forma_Pagamento : ClasseBase
    {
        #region Propriedades públicas
        /// <summary>
        /// Propriedade que contém a chave de identificação do banco.
        /// </summary>
        public clsBanco Banco
        {
            get
            {
                // The bank is loaded lazily and only once. After the first read the cached object
                // is returned as is, even when its lookup found no row. A blank key gives null.
                if (myBanco == null && !myBank_fkey.IsNullOrWhiteSpace())
                {
                    // If this object's connection is already open, the bank lookup reuses it
                    // instead of opening a second connection.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myBanco = new clsBanco(mySessao, myConexao);
                        myBanco.ID = myBank_fkey;
                        myBanco.Carregar();
                    }
                    else
                    {
                        // Otherwise the bank gets its own connection from the same connection
                        // string and closes it after loading, so this object's connection state
                        // does not change.
                        myBanco = new clsBanco(mySessao, myConexao.String_Conexao);
                        myBanco.ID = myBank_fkey;
                        myBanco.Carregar();
                        myBanco.Conexao.Fechar();
                    }
                }
                return myBanco;

            }
            set
            {
                // The cached bank and its key are kept in step. Assigning null clears the key, so
                // the getter then returns null instead of reloading.
                myBanco = value;
                if (value != null)
                    myBank_fkey = myBanco.ID;
                else
                    myBank_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Propriedade que contém a chave de identificação.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Variáveis privadas do banco
        /// </summary>
        private string myBank_fkey = string.Empty;
        private clsBanco myBanco = null;
        /// <summary>
        /// Propriedade que contém o código.
        /// </summary>
        public string Codigo { get; set; } = String.Empty;
        /// <summary>
        /// Propriedade que contém a descrição.
        /// </summary>
        public string Descricao { get; set; } = String.Empty;
        /// <summary>
        /// Propriedade que contém o segmento.
        /// </summary>
        public string Segmento { get; set; } = String.Empty;
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor da classe, utilizando a string de conexão padrão.
        /// </summary>
        public clsCNAB_Sispag_Forma_Pagamento(clsSessao objSessao) : base (objSessao) { }

        /// <summary>
        /// Construtor da classe, utilizando string de conexão informada.
        /// </summary>
        /// <param name="sString_Conexao">String de conexão com o banco de dados</param>
        public clsCNAB_Sispag_Forma_Pagamento(clsSessao objSessao, String sString_Conexao) : base (objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da classe, utilizando objeto de conexão informada.
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados</param>
        public clsCNAB_Sispag_Forma_Pagamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base (objSessao, objConexao) { }
        #endregion

        #region Métodos
        #region Métodos Públicos
        /// <summary>
        /// Retorna as informações do registro com o ID informado.
        /// </summary>
        /// <returns>Verdadeiro, caso tenha encontrado</returns>
        public bool Carregar()
        {
            // An ID is required before querying. A blank ID throws; it does not return false.
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID").Traduzir_Erro();
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCNAB_Sispag_Forma_Pagamento_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw ex.Traduzir_Erro();
            }
            // Only the first row is used. When no row comes back, the fields keep their current
            // values and false is returned.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet can be disposed here because the values have already been copied into
            // the properties.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        #endregion

        #region Métodos Privados

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["cnsfp_id"].ToString();
            // This clears the cached bank and must run before the key is written, because setting
            // Banco to null empties the key. A NULL bank column reads back as an empty key, so
            // Banco returns null.
            Banco = null;
            myBank_fkey = dsQry.Tables[0].Rows[0]["cnsfp_bank_fkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["cnsfp_codigo"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["cnsfp_descricao"].ToString();
            Segmento = dsQry.Tables[0].Rows[0]["cnsfp_segmento"].ToString();

        }
        #endregion

        #endregion
    }
}
