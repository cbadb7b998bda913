/*
 * Reads and writes the payment instructions of a payable title, identified by Titulo_Pkey, through
 * stored procedures. Carregar reads up to three result sets: the title summary, which is required
 * or the method returns false; any saved payment form with barcode and PIX data, which sets
 * Existe; and optional supplier bank and PIX details. Gravar checks the form and the acting user,
 * then saves the editable properties. The read-only properties change only through Carregar.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Maps the class to table Titulo_Pagar_Pagamento with key column tppg_id. The base class
    /// provides mySessao, myConexao and myCarregado as used below.
    /// </summary>
    [CALTARIX_TabelaMetadado("Titulo_Pagar_Pagamento", "tppg_id", false)]
    public class clsTitulo_Pagar_Pagamento : ClasseBaseV2<clsTitulo_Pagar_Pagamento>
    {
        #region ' Propriedades  Publicas '
        #region SET/GET
        /// <summary>
        /// Código único do título
        /// </summary>
        public string Titulo_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Formas de pagamento
        /// </summary>
        public string Forma { get; set; } = string.Empty;
        /// <summary>
        /// Código de barras do pagamento
        /// </summary>
        public string Codigo_Barras { get; set; } = string.Empty;
        /// <summary>
        /// Tipo pix
        /// </summary>
        public Int32 Pix_Tipo { get; set; }
        /// <summary>
        /// Chave pix
        /// </summary>
        public string Pix_Chave { get; set; } = string.Empty;        
        #endregion
        #region GET
        /// <summary>
        /// Documento do título
        /// </summary>
        public string Documento { get; private set; } = string.Empty;
        /// <summary>
        /// Fornecedor
        /// </summary>
        public string Beneficiario { get; private set; } = string.Empty;
        /// <summary>
        /// Data de vencimento
        /// </summary>
        public DateTime Vencimento { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Indica se o título tem informações de pagamento
        /// </summary>
        public bool Existe { get; private set; }
        /// <summary>
        /// Valor líquido do título
        /// </summary>
        public decimal Valor_Liquido { get; private set; }
        /// <summary>
        /// Fornecedor ID
        /// </summary>
        public string Fornecedor_ID { get; private set; } = string.Empty;
        /// <summary>
        /// Documento do fornecedor
        /// </summary>
        public string Documento_Fornecedor { get; private set; } = string.Empty;
        /// <summary>
        /// Tipo de chave PIX do fornecedor
        /// </summary>
        public Int32 Fornecedor_Pix_Tipo { get; private set; }
        /// <summary>
        /// Chave PIX do fornecedor
        /// </summary>
        public string Fornecedor_Pix_Chave { get; private set; } = string.Empty;
        /// <summary>
        /// Banco do fornecedor
        /// </summary>
        public string Fornecedor_Banco { get; private set; } = string.Empty;
        /// <summary>
        /// Agência do fornecedor
        /// </summary>
        public string Fornecedor_Agencia { get; private set; } = string.Empty;
        /// <summary>
        /// Conta do fornecedor
        /// </summary>
        public string Fornecedor_Conta { get; private set; } = string.Empty;
        #endregion
        #endregion
        #region ' Construtores  Publicos '
        /// <summary>
        /// Same three constructor forms as the other business objects: session only, session plus
        /// connection string, or session plus an existing connection.
        /// </summary>
        public clsTitulo_Pagar_Pagamento(clsSessao objSessao) : base(objSessao) { }
        public clsTitulo_Pagar_Pagamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTitulo_Pagar_Pagamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        #region ' Métodos gerais '
        private void Salvar()
        {
        }
        /// <summary>
        /// Carrega os dados do fornecedor contidos no título
        /// </summary>
        /// <returns>Indica se foi carregado</returns>
        /// <exception cref="Exception">Erro gerado pela plataforma ou banco de dados</exception>
        public bool Carregar()
        {
            #region ' Validações básicas '
            // Only Titulo_Pkey is needed; every other property is output of this method, except
            // that the editable ones are overwritten too.
            if (Titulo_Pkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Titulo_Pkey"));
            }
            #endregion
            #region ' Instruções de banco de dados '
            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsTitulo_Pagar_Pagamento_Carregar");
            myStored_Procedure.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, Titulo_Pkey, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(myStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            #endregion
            #region ' Registros encontrados '
            // With no title row, the method returns false and clears myCarregado, but every
            // property keeps its previous value.
            if (myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                this.myCarregado = false;
                return false;
            }
            #endregion
            #region ' Primeira consulta '
            // Only the first row is read. Convert.ToDecimal and Convert.ToDateTime need non-NULL
            // Valor_Liquido and Vencimento.
            DataRow myRow = myStored_Procedure.Retorno_DataSet.Tables[0].Rows[0];
            this.Documento = myRow["Documento"].ToString();
            this.Beneficiario = myRow["Beneficiario"].ToString();
            this.Valor_Liquido = Convert.ToDecimal(myRow["Valor_Liquido"]);
            this.Vencimento = Convert.ToDateTime(myRow["Vencimento"]);
            #endregion
            #region ' Segunda consulta '
            // Expects a second result set whenever the title exists. Existe is true when a payment
            // record has already been saved for this title.
            this.Existe = myStored_Procedure.Retorno_DataSet.Tables[1].Rows.Count > 0;
            if (Existe)
            {
                DataRow myRow2 = myStored_Procedure.Retorno_DataSet.Tables[1].Rows[0];
                // Values are trimmed on read, which removes the padding SQL Server adds to
                // fixed-length char columns such as the one Forma is written to.
                Forma = myRow2["tppg_forma"].ToString().Trim();
                Codigo_Barras = myRow2["tppg_codigo_barras"].ToString().Trim();
                // A NULL PIX type becomes 0, the same value Gravar treats as "no PIX".
                Pix_Tipo = myRow2["tppg_pix_tipo"] == DBNull.Value ? 0 : Convert.ToInt32(myRow2["tppg_pix_tipo"]);
                Pix_Chave = myRow2["tppg_pix_chave"].ToString().Trim();
            }
            else
            {
                // Clearing the editable fields keeps values from a previously loaded title out of
                // an object reused for a title with no saved payment.
                Forma = string.Empty;
                Codigo_Barras = string.Empty;
                Pix_Tipo = 0;
                Pix_Chave = string.Empty;
            }
            #endregion
            #region ' Terceira consulta '
            // Supplier data is optional: the third result set may be missing or empty. In that
            // case the supplier properties are reset to their defaults.
            if (myStored_Procedure.Retorno_DataSet.Tables.Count > 2 && myStored_Procedure.Retorno_DataSet.Tables[2].Rows.Count > 0)
            {
                DataRow myRow3 = myStored_Procedure.Retorno_DataSet.Tables[2].Rows[0];
                Fornecedor_ID = myRow3["dist_pkey"].ToString().Trim();
                Documento_Fornecedor = myRow3["Documento_Fornecedor"].ToString().Trim();
                Fornecedor_Pix_Tipo = myRow3["Pix_Tipo"] == DBNull.Value ? 0 : Convert.ToInt32(myRow3["Pix_Tipo"]);
                Fornecedor_Pix_Chave = myRow3["Pix_Chave"].ToString().Trim();
                Fornecedor_Banco = myRow3["Banco"].ToString().Trim();
                Fornecedor_Agencia = myRow3["Agencia"].ToString().Trim();
                Fornecedor_Conta = myRow3["Conta"].ToString().Trim();
            }
            else
            {
                Fornecedor_ID = string.Empty;
                Documento_Fornecedor = string.Empty;
                Fornecedor_Pix_Tipo = 0;
                Fornecedor_Pix_Chave = string.Empty;
                Fornecedor_Banco = string.Empty;
                Fornecedor_Agencia = string.Empty;
                Fornecedor_Conta = string.Empty;
            }
            #endregion

            // Reached only when the title row exists, whether or not payment or supplier data was
            // found.
            myCarregado = true;
            return true;
        }
        /// <summary>
        /// Grava das informações de pagamento do título
        /// </summary>
        /// <param name="sUsuario_ID">Usuário que está executando a operação</param>
        /// <exception cref="Exception">Erro gerado pela plataforma ou banco de dados</exception>
        public void Gravar(string sUsuario_ID)
        {
            #region ' Validações básicas '
            // Titulo_Pkey, Forma and the user ID are mandatory. Codigo_Barras and the PIX fields
            // may be empty.
            if (Titulo_Pkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Titulo_Pkey"));
            }
            if (Forma.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Forma"));
            }
            if (sUsuario_ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("sUsuario_ID"));
            }
            #endregion
            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsTitulo_Pagar_Pagamento_Salvar");
            myStored_Procedure.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, Titulo_Pkey, false);
            myStored_Procedure.Adicionar_Parametro("@tppg_forma", SqlDbType.Char, Forma, false);
            // The barcode is trimmed before saving, matching the trim applied on read.
            myStored_Procedure.Adicionar_Parametro("@tppg_codigo_barras", SqlDbType.VarChar, Codigo_Barras.Trim(), false);
            myStored_Procedure.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, sUsuario_ID, false);
            // The PIX pair is sent only when Pix_Tipo is positive. For example, Pix_Tipo 2 with
            // Pix_Chave " abc " sends 2 and "abc", while Pix_Tipo 0 sends NULL and an empty key
            // even if Pix_Chave holds text.
            myStored_Procedure.Adicionar_Parametro("@tppg_pix_tipo", SqlDbType.TinyInt, Pix_Tipo > 0 ? (object)Pix_Tipo : DBNull.Value, false);
            myStored_Procedure.Adicionar_Parametro("@tppg_pix_chave", SqlDbType.VarChar, Pix_Tipo > 0 ? Pix_Chave.Trim() : string.Empty, false);
            try
            {
                // Database errors are rethrown through Erros.Traduzir_Erro.
                myConexao.Executar_Stored_Procedure(myStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Only Existe is updated. Documento, Vencimento and the supplier fields stay as last
            // loaded until Carregar runs again.
            Existe = true;
        }
        #endregion
    }
}
