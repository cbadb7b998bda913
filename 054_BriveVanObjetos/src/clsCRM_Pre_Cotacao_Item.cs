#region Usings

using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;
using System.Data.SqlClient;
#endregion

namespace BriveVan.Objetos
{
    /// <summary>
    /// clsCRM_Pre_Cotacao_Item
    /// </summary>
    public class clsCRM_Pre_Cotacao_Item : ClasseBase
    {
        #region Constantes

        /// <summary>
        /// Quantidade máxima de extensões cadastrais customizadas.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 20;

        #endregion

        #region Propriedades

        /// <summary>
        /// Extensao_Cadastral
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral
        {
            // Each load replaces this with a new instance, so a reference taken before Carregar no
            // longer follows this item.
            get;
            set;
        } = new clsExtensao_Cadastral();

        /// <summary>
        /// int ID
        /// </summary>
        public int ID
        {
            // int.MinValue marks an item not yet saved. Salvar then inserts, and Carregar and the
            // key checks reject it.
            get;
            set;
        } = Int32.MinValue;


        /// <summary>
        /// Retorna ID da variável myCpcit_crmpc_id.
        /// </summary>
        public string Pre_Cotacao_ID { get { return myCpcit_crmpc_id; } }

        /// <summary>
        /// Variável armazenada da propriedade Pre_Cotacao
        /// </summary>
        private string myCpcit_crmpc_id = string.Empty;

        /// <summary>
        /// Propriedade que pode receber um objeto ou recuperar.
        /// </summary>
        public clsCRM_Pre_Cotacao Pre_Cotacao
        {
            #region Get

            get
            {
                // The pre-quote key is held as a string. An empty or whitespace key means no
                // pre-quote is linked, and the getter returns null.
                if ((myPre_Cotacao is null) && (myCpcit_crmpc_id.IsNullOrWhiteSpace() == false))
                {
                    // An open shared connection is reused. Otherwise a separate connection is
                    // built from the connection string and closed once the pre-quote has loaded.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_Cotacao = new clsCRM_Pre_Cotacao(mySessao, myConexao);
                        myPre_Cotacao.ID = myCpcit_crmpc_id;
                        myPre_Cotacao.Carregar();
                    }
                    else
                    {
                        myPre_Cotacao = new clsCRM_Pre_Cotacao(mySessao, myConexao.String_Conexao);
                        myPre_Cotacao.ID = myCpcit_crmpc_id;
                        myPre_Cotacao.Carregar();
                        myPre_Cotacao.Conexao.Fechar();
                    }
                }

                return myPre_Cotacao;
            }

            #endregion

            #region Set

            set
            {
                // Assigning the object updates the stored key. Null clears it to an empty string.
                myPre_Cotacao = value;

                if (value != null)
                    myCpcit_crmpc_id = myPre_Cotacao.ID;
                else
                    myCpcit_crmpc_id = string.Empty;
            }
            #endregion
        }

        /// <summary>
        /// Variável armazenada da propriedade Pre_Cotacao
        /// </summary>
        private clsCRM_Pre_Cotacao myPre_Cotacao = null;

        /// <summary>
        /// Retorna ID da variável myCpcit_prod_fkey.
        /// </summary>
        public string Produto_ID { get { return myCpcit_prod_fkey; } }

        /// <summary>
        /// Variável armazenada da propriedade Produto
        /// </summary>
        private string myCpcit_prod_fkey = string.Empty;

        /// <summary>
        /// Propriedade que pode receber um objeto ou recuperar.
        /// </summary>
        public clsProduto Produto
        {
            #region Get

            get
            {
                // Same lazy-load rule as Pre_Cotacao: load only when nothing is cached and a
                // product key is set.
                if ((myProduto is null) && (myCpcit_prod_fkey.IsNullOrWhiteSpace() == false))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myCpcit_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myCpcit_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }

            #endregion

            #region Set

            set
            {
                myProduto = value;

                // The product key follows the assigned object. Null clears it, and Salvar then
                // writes NULL.
                if (value != null)
                    myCpcit_prod_fkey = myProduto.ID;
                else
                    myCpcit_prod_fkey = string.Empty;
            }
            #endregion
        }

        /// <summary>
        /// Variável armazenada da propriedade Produto
        /// </summary>
        private clsProduto myProduto = null;

        /// <summary>
        /// Tipo = 0 - Usando o código „0 (zero)
        /// Produto 
        /// Tipo = 1 - Usando o código „1 (um)
        /// Serviço 
        /// Tipo = 2 - Usando o código „2 (dois)
        /// Kit 
        /// Tipo = 3 - Usando o código „3 (três)
        /// Peça
        /// </summary>
        public int Tipo
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// string TAG_PartNumber
        /// </summary>
        public string TAG_PartNumber
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// string Descritivo_Texto
        /// </summary>
        public string Descritivo_Texto
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// string Descritivo_HTML
        /// </summary>
        public string Descritivo_HTML
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// double Quantidade
        /// </summary>
        public double Quantidade
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// double Desconto_Percentual
        /// </summary>
        public double Desconto_Percentual
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// string Observacoes
        /// </summary>
        public string Observacoes
        {
            get;
            set;
        } = string.Empty;
        #endregion

        #region Construtores

        /// <summary>
        /// A classe Pre_Cotacao_Item possui vários construtores.  
        ///  Esse construtor apenas insere os valores padrões.
        /// </summary>
        /// <param name="objSessao">Contém a sessão aberta entre o programa e o banco de dados.</param>
        public clsCRM_Pre_Cotacao_Item(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="objSessao">Contém a sessão aberta entre o programa e o banco de dados.</param>
        /// <param name="sString_Conexao">String que será utilizada para buscar a conexão aberta com o banco de dados.</param>
        public clsCRM_Pre_Cotacao_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="objSessao">Contém a sessão aberta entre o programa e o banco de dados.</param>
        /// <param name="objConexao">Conexão aberta com o banco de dados que será utilizada para buscar os dados relacionados a classe.</param>
        public clsCRM_Pre_Cotacao_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Método responsável por carregar as variáveis da classe.
        /// </summary>
        public bool Carregar()
        {
            // An unsaved item, with ID at int.MinValue, cannot be loaded and throws.
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure stpLoad = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Item_Carregar_ID");
            stpLoad.Adicionar_Parametro("@cpcit_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(stpLoad, ConexaoSqlClient.eTipo_Retorno_SP.TABELA_VARIAVEIS);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // When no row is found, the fields are left as they were and the method returns false.
            if (stpLoad.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stpLoad.Retorno_DataSet);
            }

            // The row count is read before the DataSet is disposed.
            bool hasData = stpLoad.Retorno_DataSet.Tables[0].Rows.Count > 0;

            stpLoad.Retorno_DataSet.Dispose();

            stpLoad = null;

            return hasData;
        }


        /// <summary>
        /// Método responsável por transferir os valores do DataSet para as variáveis da classe.
        /// </summary>
        /// <param name="dsQry">DataSet contendo os dados do banco.</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cpcit_id"]);

            Tipo = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cpcit_tipo"]);

            TAG_PartNumber = dsQry.Tables[0].Rows[0]["cpcit_tag_partnumber"].ToString();

            Descritivo_Texto = dsQry.Tables[0].Rows[0]["cpcit_descritivo_texto"].ToString();

            Descritivo_HTML = dsQry.Tables[0].Rows[0]["cpcit_descritivo_html"].ToString();

            Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cpcit_quantidade"]);

            Desconto_Percentual = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cpcit_desconto_perc"]);

            Observacoes = dsQry.Tables[0].Rows[0]["cpcit_observacoes"].ToString();

            // A NULL column turns into an empty string through ToString, which the getter treats
            // as no pre-quote.
            myCpcit_crmpc_id = dsQry.Tables[0].Rows[0]["cpcit_crmpc_id"].ToString();
            // The cached objects are cleared so the next access reloads them for the keys just
            // read.
            myPre_Cotacao = null;

            myCpcit_prod_fkey = dsQry.Tables[0].Rows[0]["cpcit_prod_fkey"].ToString();
            myProduto = null;

            Extensao_Cadastral = new clsExtensao_Cadastral();

            // Extension slots are numbered 1 to 20. Column names use a two-digit suffix, so i = 7
            // reads pcixt_varchar_07, pcixt_datetime_07, pcixt_numeric_07 and pcixt_bit_07.
            for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
            {
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][string.Format("pcixt_varchar_{0:00}", i)].ToString().Trim());

                // A NULL date becomes DateTime.MinValue. Salvar turns that value back into NULL,
                // so an empty date stays empty across a load and save.
                if (dsQry.Tables[0].Rows[0][string.Format("pcixt_datetime_{0:00}", i)].Equals(DBNull.Value) == false)
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("pcixt_datetime_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);

                // A NULL number becomes 0, and Salvar later sends that 0 as is.
                if (dsQry.Tables[0].Rows[0][string.Format("pcixt_numeric_{0:00}", i)].Equals(DBNull.Value) == false)
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDouble(dsQry.Tables[0].Rows[0][string.Format("pcixt_numeric_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0);

                if (dsQry.Tables[0].Rows[0][string.Format("pcixt_bit_{0:00}", i)].Equals(DBNull.Value) == false)
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("pcixt_bit_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
            }
        }

        /// <summary>
        /// Método responsávl por salvar as alterações realizadas na variável.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure stpSave;

            // An int.MinValue ID selects the insert procedure. The pre-quote key is sent only on
            // insert, so an update keeps the item under the same pre-quote.
            if (ID == int.MinValue)
            {
                // Insert
                stpSave = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Item_Salvar_Inserir");
                // This return parameter receives the generated item key, which is read after the
                // insert runs.
                stpSave.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                stpSave.Adicionar_Parametro("@cpcit_crmpc_id", SqlDbType.Int, myCpcit_crmpc_id);
            }
            else
            {
                // Update
                stpSave = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Item_Salvar_Atualizar");
                stpSave.Adicionar_Parametro("@cpcit_id", SqlDbType.Int, ID);
            }

            stpSave.Adicionar_Parametro("@cpcit_tipo", SqlDbType.Int, Tipo);
            // A blank product key is written as NULL.
            if (myCpcit_prod_fkey.IsNullOrWhiteSpace() == false)
                stpSave.Adicionar_Parametro("@cpcit_prod_fkey", SqlDbType.Char, myCpcit_prod_fkey);
            else
                stpSave.Adicionar_Parametro("@cpcit_prod_fkey", SqlDbType.Char, DBNull.Value);
            stpSave.Adicionar_Parametro("@cpcit_tag_partnumber", SqlDbType.VarChar, TAG_PartNumber);
            stpSave.Adicionar_Parametro("@cpcit_descritivo_texto", SqlDbType.VarChar, Descritivo_Texto);
            stpSave.Adicionar_Parametro("@cpcit_descritivo_html", SqlDbType.VarChar, Descritivo_HTML);
            stpSave.Adicionar_Parametro("@cpcit_quantidade", SqlDbType.Decimal, Quantidade);
            stpSave.Adicionar_Parametro("@cpcit_desconto_perc", SqlDbType.Decimal, Desconto_Percentual);
            stpSave.Adicionar_Parametro("@cpcit_observacoes", SqlDbType.VarChar, Observacoes);

            int iID_Anterior = ID;
            bool bCarregado_Anterior = myCarregado;
            try
            {
                // The item row and its extension row are written in one transaction. A failure in
                // either step rolls both back.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(stpSave);

                // The new key has to be known before the extension call is built, because that
                // call sends it as pcixt_cpcit_id.
                if (ID == int.MinValue)
                {
                    // Insert
                    ID = Convert.ToInt32(stpSave.Retorno_Valor);
                    myCarregado = true;
                }

                // The extension procedure runs after both an insert and an update and always sends
                // all 20 slots.
                stpSave = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Item_Salvar_Inserir_Extensao");
                stpSave.Adicionar_Parametro("pcixt_cpcit_id", SqlDbType.Int, ID);

                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    stpSave.Adicionar_Parametro(string.Format("pcixt_varchar_{0:00}", i), SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i));

                    // DateTime.MinValue stands for no date and is sent as NULL.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                        stpSave.Adicionar_Parametro(string.Format("pcixt_datetime_{0:00}", i), SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i));
                    else
                        stpSave.Adicionar_Parametro(string.Format("pcixt_datetime_{0:00}", i), SqlDbType.DateTime, DBNull.Value);

                    stpSave.Adicionar_Parametro(string.Format("pcixt_numeric_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i));

                    stpSave.Adicionar_Parametro(string.Format("pcixt_bit_{0:00}", i), SqlDbType.Bit, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i));
                }
                
                myConexao.Executar_Stored_Procedure(stpSave);

                myConexao.Transacao_Commit(false);
            }
            catch (Exception e)
            {
                // Undoes the item write and the extension write before the error is translated and
                // rethrown.
                ID = iID_Anterior;
                myCarregado = bCarregado_Anterior;
                myConexao.Transacao_Rollback();

                throw Erros.Traduzir_Erro(e);
            }
        }
        #endregion
    }
}
