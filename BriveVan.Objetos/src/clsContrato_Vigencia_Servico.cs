using System;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// A service line inside a contract validity period. Int32.MinValue, Decimal.MinValue and empty
    /// strings mark fields that are not filled. The two foreign keys change only through the
    /// Vigencia and Servico setters or on load.
    /// </summary>
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Servico", "ctrsv_id", false)]
    public class clsContrato_Vigencia_Servico : ClasseBaseV2<clsContrato_Vigencia_Servico> 
    {
        #region Propriedades

        /// <summary>
        /// Código único que identifica o registro no banco de dados.
        /// </summary>
        public Int32 ID { get; set; } = int.MinValue;

        private int myCtrsv_ctrvg_id = Int32.MinValue;
        /// <summary>
        /// This is read-only so that the key and the cached Vigencia object always agree.
        /// </summary>
        public int Vigencia_ID
        {
            get
            {
                return myCtrsv_ctrvg_id;
            }
        }

        private clsContrato_Vigencia myVigencia;
        public clsContrato_Vigencia Vigencia
        {
            // The record is loaded on first read. An open shared connection is reused. Otherwise
            // the object gets its own connection from the connection string, which is closed right
            // after loading so none stays open. The result is null while the key is
            // Int32.MinValue.
            get
            {
                if (myVigencia == null && myCtrsv_ctrvg_id != Int32.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVigencia = new clsContrato_Vigencia(mySessao, myConexao);
                        myVigencia.ID = myCtrsv_ctrvg_id;
                        myVigencia.Carregar();
                    }
                    else
                    {
                        myVigencia = new clsContrato_Vigencia(mySessao, myConexao.String_Conexao);
                        myVigencia.ID = myCtrsv_ctrvg_id;
                        myVigencia.Carregar();
                        myVigencia.Conexao.Fechar();
                    }
                }

                return myVigencia;
            }
            // Assigning null puts the key back to Int32.MinValue, which Inserir rejects.
            set
            {
                myVigencia = value;

                if (value != null)
                {
                    myCtrsv_ctrvg_id = myVigencia.ID;
                }
                else
                {
                    myCtrsv_ctrvg_id = Int32.MinValue;
                }
            }
        }

        /// <summary>
        /// Ordem de exibição.
        /// </summary>
        [CALTARIX_CampometaDado("ctrsv_ordem")]
        public Int32 Ordem { get; set; } = Int32.MinValue;

        string myCtrsv_prod_fkey = String.Empty;
        public string Servico_ID
        {
            get
            {
                return myCtrsv_prod_fkey;
            }
        }

        private clsProduto myServico;
        public clsProduto Servico
        {
            // This follows the same lazy-load rule as Vigencia. A key that is empty or only
            // whitespace leaves Servico null.
            get
            {
                if (myServico == null && !myCtrsv_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myServico = new clsProduto(mySessao, myConexao);
                        myServico.Pkey = myCtrsv_prod_fkey;
                        myServico.Carregar();
                    }
                    else
                    {
                        myServico = new clsProduto(mySessao, myConexao.String_Conexao);
                        myServico.Pkey = myCtrsv_prod_fkey;
                        myServico.Carregar();
                        myServico.Conexao.Fechar();
                    }
                }

                return myServico;
            }
            set
            {
                myServico = value;

                if (value != null)
                {
                    myCtrsv_prod_fkey = myServico.Pkey;
                }
                else
                {
                    myCtrsv_prod_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Valor recorrente
        /// </summary>
        [CALTARIX_CampometaDado("ctrsv_valor_recorrente")]
        public decimal Valor_Recorrente { get; set; } = Decimal.MinValue;

        /// <summary>
        /// Observações
        /// </summary>
        [CALTARIX_CampometaDado("ctrsv_observacoes")]
        public string Observacoes { get; set; } = String.Empty;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Objeto clsSessao com os dados de login do usuário.</param>
        public clsContrato_Vigencia_Servico(clsSessao objSessao) : base (objSessao) { }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Objeto clsSessao com os dados de login do usuário.</param>
        /// <param name="sString_Conexao">String de conexão com o banco de dados qual executar o comando.</param>
        public clsContrato_Vigencia_Servico(clsSessao objSessao, string sString_Conexao) : base (objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Objeto clsSessao com os dados de login do usuário.</param>
        /// <param name="objConexao">Objeto ConexaoSqlClient utilizado para acessar o banco de dados.</param>
        public clsContrato_Vigencia_Servico(clsSessao objSessao, ConexaoSqlClient objConexao) : base (objSessao, objConexao) { }

        #endregion

        private void Salvar() { }

        /// <summary>
        /// Insere um novo registro na tabela com base nos campos preenchidos.
        /// </summary>
        public void Inserir()
        {
            // Only the validity period is required. An unset service key is sent as an empty
            // string.
            if (myCtrsv_ctrvg_id == Int32.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Contrato"));
            }

            Stored_Procedure cSQL = new Stored_Procedure("sp_clsContrato_Vigencia_Servico_Inserir");

            // The procedure's return value becomes the new ID. Ordem is not sent.
            cSQL.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            cSQL.Adicionar_Parametro("@ctrsv_ctrvg_id", SqlDbType.VarChar, myCtrsv_ctrvg_id);
            cSQL.Adicionar_Parametro("@ctrsv_prod_fkey", SqlDbType.Char, myCtrsv_prod_fkey);
            cSQL.Adicionar_Parametro("@ctrsv_valor_recorrente", SqlDbType.Decimal, Valor_Recorrente);
            cSQL.Adicionar_Parametro("@ctrsv_observacoes", SqlDbType.VarChar, Observacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(cSQL);

                ID = Convert.ToInt32(cSQL.Retorno_Valor);
                // The object is marked loaded without being re-read, so Ordem keeps whatever value
                // the object already held.
                myCarregado = true;
            }
            catch (Exception cEx)
            {
                throw Erros.Traduzir_Erro(cEx);
            }
        }

        /// <summary>
        /// Exclui o registro do banco de dados utilizando o identificador único para isto.
        /// </summary> 
        public void Excluir()
        {
            // Int32.MinValue means the record was never inserted or loaded.
            if (ID == Int32.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure cSQL = new Stored_Procedure("sp_clsContrato_Vigencia_Servico_Excluir");
            cSQL.Adicionar_Parametro("@ctrsv_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(cSQL);
            }
            catch (Exception cEx)
            {
                throw Erros.Traduzir_Erro(cEx);
            }
        }

        /// <summary>
        /// Carrega o objeto com as informações do banco de dados utilizando o identificador único.
        /// </summary>
        /// <returns>Retorna True se o objeto foi carregado ou False se não foi encontrado na tabela.</returns>
        public bool Carregar()
        {
            if (ID == Int32.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure cSQL = new Stored_Procedure("sp_clsContrato_Vigencia_Servico_Carregar_ID");
            cSQL.Adicionar_Parametro("@ctrsv_id", SqlDbType.Char, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(cSQL, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception cEx)
            {
                throw Erros.Traduzir_Erro(cEx);
            }
            // When no row comes back, every field stays as it was and the method returns false.
            if (cSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cSQL.Retorno_DataSet);
            }
            bool blnRetorno = cSQL.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The values were already copied into the fields, so the DataSet can be disposed once
            // the row count is read.
            cSQL.Retorno_DataSet.Dispose();
            cSQL = null;
            return blnRetorno;
        }

        /// <summary>
        /// Rotina responsável por carregar as informações relativas aos campos 
        /// da classe utilizando o conjunto de dados recebido como parâmetro.
        /// </summary>
        /// <param name="dsQry">Objeto DataSet com as informações do registro.</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row is used. A DBNull in a text column becomes an empty string
            // through ToString. A DBNull in ctrsv_ordem or ctrsv_valor_recorrente makes Convert
            // throw.
            myCarregado = true;
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrsv_id"]);
            myCtrsv_ctrvg_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrsv_ctrvg_id"]);
            // The cached period is dropped so that the next Vigencia read loads the record for the
            // new key.
            myVigencia = null;
            Ordem = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrsv_ordem"]);
            myCtrsv_prod_fkey = dsQry.Tables[0].Rows[0]["ctrsv_prod_fkey"].ToString();
            myServico = null;
            Valor_Recorrente = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ctrsv_valor_recorrente"]);
            Observacoes = dsQry.Tables[0].Rows[0]["ctrsv_observacoes"].ToString();
        }
    }
}
