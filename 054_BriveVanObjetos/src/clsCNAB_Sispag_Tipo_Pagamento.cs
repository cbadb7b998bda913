using EVRANO;
using System;
using CALTARIX.Std;
using System.Data;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;
namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe utilizada para manipulação dos dados do tipo de pagamento de SISPAG
    /// </summary>
    public class clsCNAB_Sispag_Tipo_Pagamento : ClasseBase
    {
        #region Propriedades públicas
        /// <summary>
        /// Propriedade que contém a chave de identificação do banco.
        /// </summary>
        public clsBanco Banco
        {
            get
            {
                // The bank is fetched on first access and then cached. A failed lookup is still
                // cached and is not retried. An empty key returns null.
                if (myBanco == null && !myBank_fkey.IsNullOrWhiteSpace())
                {
                    // An open connection is shared with the bank lookup rather than opening
                    // another one.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myBanco = new clsBanco(mySessao, myConexao);
                        myBanco.ID = myBank_fkey;
                        myBanco.Carregar();
                    }
                    else
                    {
                        // With the connection closed, the bank opens its own connection from the
                        // connection string and closes it once loaded, leaving this object's
                        // connection untouched.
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
                // Setting the bank also sets its key; null empties the key so no lazy load
                // happens.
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
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor da classe, utilizando a string de conexão padrão.
        /// </summary>
        public clsCNAB_Sispag_Tipo_Pagamento(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da classe, utilizando string de conexão informada.
        /// </summary>
        /// <param name="sString_Conexao">String de conexão com o banco de dados</param>
        public clsCNAB_Sispag_Tipo_Pagamento(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da classe, utilizando objeto de conexão informada.
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados</param>
        public clsCNAB_Sispag_Tipo_Pagamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        #region Métodos Públicos
        /// <summary>
        /// Retorna as informações do registro com o ID informado.
        /// </summary>
        /// <returns>Verdadeiro, caso tenha encontrado</returns>
        public bool Carregar()
        {
            // A blank ID throws before any database call.
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID").Traduzir_Erro();
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCNAB_Sispag_Tipo_Pagamento_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw ex.Traduzir_Erro();
            }
            // Only the first row is read. When there is no row, false is returned and the
            // properties are left as they were.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The fields have been copied out, so the DataSet is released here.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        #endregion

        #region Métodos Privados

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["cnstp_id"].ToString();
            // This resets the cached bank first, because the setter empties the key when given
            // null. The key is assigned afterwards. A NULL column becomes an empty key.
            Banco = null;
            myBank_fkey = dsQry.Tables[0].Rows[0]["cnstp_bank_fkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["cnstp_codigo"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["cnstp_descricao"].ToString();

        }
        #endregion

        #endregion
    }
}
