using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe de objetos de cotação (tabela produto_request)
    /// </summary>
    public class clsProduto_Cotacao : ClasseBase
    {
        #region " Swap do campo estrangeiro Produto "

        /// <summary>
        /// Retorna ou preenche o Produto
        /// </summary>
        public clsProduto Produto
        {
            // Lazy load: the product is fetched on the first read and cached. Later reads return
            // the same object even if the database record changes. Returns null while no product
            // key is set.
            get
            {
                if (myProduto == null && !myProq_prod_fkey.IsNullOrWhiteSpace())
                {
                    /*Simplifica, pois agora não precisa mais carregar do servidor, depois de carregado sempre será o mesmo*/
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // An open connection is shared, so the load runs on it without opening
                        // another.
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myProq_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        // With the connection closed, the product gets its own connection from the
                        // same connection string. That connection is closed right after loading so
                        // it does not stay open.
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myProq_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                // The key follows the assigned object, and null clears it. The ID is copied now,
                // so changing the product's ID afterwards does not change this quote's key.
                myProduto = value;
                if (value != null)
                    this.myProq_prod_fkey = myProduto.ID;
                else
                    this.myProq_prod_fkey = string.Empty;
            }

        }

        #endregion /*Fim Swap Produto*/

        #region " Swap do campo estrangeiro Fornecedor "

        /// <summary>
        /// Retorna ou preenche o Fornecedor
        /// </summary>
        public clsFornecedor Fornecedor
        {
            // Same rule as Produto: loaded once from the supplier key and cached, null while the
            // key is empty.
            get
            {
                if (myFornecedor == null && !myProq_dist_fkey.IsNullOrWhiteSpace())
                {
                    /*Simplifica, pois agora não precisa mais carregar do servidor, depois de carregado sempre será o mesmo*/
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = myProq_dist_fkey;
                        myFornecedor.Carregar();
                    }
                    else
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = myProq_dist_fkey;
                        myFornecedor.Carregar();
                        myFornecedor.Conexao.Fechar();
                    }
                }
                return myFornecedor;
            }
            set
            {
                // The key follows the assigned supplier, and null clears it. The ID is copied at
                // assignment time.
                myFornecedor = value;
                if (value != null)
                    this.myProq_dist_fkey = myFornecedor.ID;
                else
                    this.myProq_dist_fkey = string.Empty;
            }

        }

        #endregion /*Fim Swap Fornecedor*/

        #region " Swap do campo estrangeiro Criacao_Usuario "

        /// <summary>
        /// Retorna o Usuario que cadastrou
        /// </summary>
        public clsUsuario Usuario
        {
            // Read-only. The creator key is filled only by _Carregar_Campos, while Salvar sends
            // myUsuario.ID instead of this property.
            get
            {
                if (myCriacao_Usuario == null && !myProq_cuse_fkey.IsNullOrWhiteSpace())
                {
                    /*Simplifica, pois agora não precisa mais carregar do servidor, depois de carregado sempre será o mesmo*/
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCriacao_Usuario = new clsUsuario(mySessao, myConexao);
                        myCriacao_Usuario.ID = myProq_cuse_fkey;
                        myCriacao_Usuario.Carregar();
                    }
                    else
                    {
                        myCriacao_Usuario = new clsUsuario(mySessao, myConexao.String_Conexao);
                        myCriacao_Usuario.ID = myProq_cuse_fkey;
                        myCriacao_Usuario.Carregar();
                        myCriacao_Usuario.Conexao.Fechar();
                    }
                }
                return myCriacao_Usuario;
            }
        }

        #endregion /*Fim Swap Criacao_Usuario*/

        #region " Campos que não podem ser alterados "

        /// <summary>
        /// Campo que identifica a cotação (proq_id = ID)
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Chave primária da cotação (proq_pkey)
        /// </summary>
        public string Pkey { get; set; } = string.Empty;

        /// <summary>
        /// Data do registro da cotação (proq_regi_date)
        /// </summary>
        public DateTime Data_Registro { get; private set; } = DateTime.MinValue;

        #endregion /*Fim Campos não visualizáveis*/

        #region " Campos visualizáveis "

        /// <summary>
        /// Campo tipo DATE (proq_data_cotacao)
        /// </summary>
        public DateTime Data_Cotacao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Campo tipo MONEY (proq_unit_pric)
        /// </summary>
        public double Preco_Unitario { get; set; } = 0;

        /// <summary>
        /// Campo tipo Money (proq_cust_sem_imposto)
        /// </summary>
        public double Preco_Sem_Imposto { get; set; } = 0;

        /// <summary>
        /// Campo tipo DECIMAL (proq_ipi)
        /// </summary>
        public double IPI { get; set; } = 0;

        /// <summary>
        /// Campo tipo Decimal (proq_icms)
        /// </summary>
        public double ICMS { get; set; } = 0;

        /// <summary>
        /// Campo tipo SMALLINT (proq_entrega)
        /// </summary>
        public int Entrega_Dias { get; set; } = int.MinValue;

        /// <summary>
        /// Campo tipo Boolean (proq_preferencial)
        /// </summary>
        public bool Preferencial { get; set; } = false;

        /// <summary>
        /// Campo tipo decimal (proq_qty)
        /// </summary>
        public double Quantidade { get; set; } = 0;

        /// <summary>
        /// Campo tipo decimal (proq_desconto)
        /// </summary>
        public double Desconto { get; set; } = 0;

        #endregion /*Fim Campos visualizáveis*/

        #region " Campos internos "

        private string myProq_prod_fkey = string.Empty;
        /*swap produto*/
        private clsProduto myProduto = null;

        private string myProq_dist_fkey = string.Empty;
        /*Swap Fornecedor*/
        private clsFornecedor myFornecedor = null;

        private string myProq_cuse_fkey = string.Empty;
        /*Swap criação usuario*/
        private clsUsuario myCriacao_Usuario = null;


        #endregion /* fim campos internos*/

        #region "Construtores"

        /// <summary>
        /// Instancia a classe com base na sessão e carrega a string de conexão default do App.Config
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        public clsProduto_Cotacao(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Instancia a classe com base na sessão e numa string de conexão personalizada
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        /// <param name="sString_Conexao">String de conexão personalizada</param>
        public clsProduto_Cotacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Instancia a classe com base na sessão e numa conexão já aberta e compartilhada (evitar abrir muitas
        /// conexões desnecessárias)
        /// </summary>
        /// <param name="objSessao">Sessão do usuáiro</param>
        /// <param name="objConexao">Conexão já aberta</param>
        public clsProduto_Cotacao(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }


        #endregion "Fim dos Construtores"


        /// <summary>
        /// Salva a cotação de produto
        /// </summary>
        public void Salvar()
        {
            //------------------------------------
            //Salvando os dados no Servidor
            //------------------------------------
            EVRANO.Stored_Procedure objSP_Salvar;
            // A negative ID marks a record not yet inserted. The default int.MinValue is that
            // state.
            if (ID < 0)
            {
                // The GUID key is generated here, before the call. If the insert throws, Pkey
                // keeps this value and ID stays negative, so the next Salvar inserts again with a
                // different GUID.
                Pkey = Guid.NewGuid().ToString();

                objSP_Salvar = new EVRANO.Stored_Procedure("sp_clsProduto_Cotacao_Salvar_Inserir");

                // The insert procedure hands back the new integer ID through this return
                // parameter.
                objSP_Salvar.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                objSP_Salvar.Adicionar_Parametro("@proq_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            }
            else
            {
                objSP_Salvar = new EVRANO.Stored_Procedure("sp_clsProduto_Cotacao_Salvar_Atualizar");
                // Updates locate the row by ID only. Pkey is not sent.
                objSP_Salvar.Adicionar_Parametro("@proq_id", SqlDbType.Int, ID);
            }

            objSP_Salvar.Adicionar_Parametro("@proq_data_cotacao", SqlDbType.DateTime, Data_Cotacao);
            objSP_Salvar.Adicionar_Parametro("@proq_prod_fkey", SqlDbType.Char, myProq_prod_fkey);

            objSP_Salvar.Adicionar_Parametro("@proq_dist_fkey", SqlDbType.Char, myProq_dist_fkey);

            objSP_Salvar.Adicionar_Parametro("@proq_unit_pric", SqlDbType.Money, Preco_Unitario);

            objSP_Salvar.Adicionar_Parametro("@proq_ipi", SqlDbType.Decimal, IPI);
            objSP_Salvar.Adicionar_Parametro("@proq_entrega", SqlDbType.SmallInt, Entrega_Dias);
            // The creator is taken from myUsuario on every save, updates included.
            objSP_Salvar.Adicionar_Parametro("@proq_cuse_fkey", SqlDbType.Char, myUsuario.ID);
            objSP_Salvar.Adicionar_Parametro("@proq_cust_sem_imposto", SqlDbType.Money, Preco_Sem_Imposto);
            objSP_Salvar.Adicionar_Parametro("@proq_icms", SqlDbType.Decimal, ICMS);
            objSP_Salvar.Adicionar_Parametro("@proq_preferencial", SqlDbType.Bit, Preferencial);
            objSP_Salvar.Adicionar_Parametro("@proq_qty", SqlDbType.Decimal, Quantidade);
            objSP_Salvar.Adicionar_Parametro("@proq_desconto", SqlDbType.Decimal, Desconto);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP_Salvar);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            //Recupera a chave da inserção
            if (ID < 0)
            {
                // ID is still negative here only on inserts, because nothing above changes it. The
                // returned value becomes the ID and the object counts as loaded.
                ID = Convert.ToInt32(objSP_Salvar.Retorno_Valor);
                base.myCarregado = true;
            }
            //------------------------------------
            //FIM DA ROTINA PARA SALVAR OS DADOS
            //------------------------------------
        }

        /// <summary>
        /// Carrega as informações do registro já cadastrado na base de dados
        /// </summary>
        public bool Carregar()
        {
            // At least one key is required. When both are set, ID wins and Pkey is ignored.
            if (string.IsNullOrWhiteSpace(Pkey) && ID < 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey ou ID"));
            }

            EVRANO.Stored_Procedure objSP_Carregar = new EVRANO.Stored_Procedure("sp_clsProduto_Cotacao_Carregar_ID");
            // The unused key goes as DBNull so the procedure searches by the other one.
            if (ID >= 0)
            {
                objSP_Carregar.Adicionar_Parametro("@proq_id", SqlDbType.Int, ID);
                objSP_Carregar.Adicionar_Parametro("@proq_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            else
            {
                objSP_Carregar.Adicionar_Parametro("@proq_id", SqlDbType.Int, DBNull.Value);
                objSP_Carregar.Adicionar_Parametro("@proq_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP_Carregar, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Response);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row matches, every field keeps its current value and Carregar returns false.
            if (objSP_Carregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP_Carregar.Retorno_DataSet);
            }
            bool carregado = objSP_Carregar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is read completely before being disposed. No field keeps a reference to
            // it.
            objSP_Carregar.Retorno_DataSet.Dispose();
            objSP_Carregar = null;

            return carregado;
        }

        /// <summary>
        /// Carregar as informações do DataSet de retorno
        /// </summary>
        /// <param name="dsQry">DataSet de retorno com um registro</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Every numeric, date and bit column read here must be non-null, because Convert
            // throws on DBNull.
            myCarregado = true;
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["proq_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["proq_pkey"].ToString();
            Data_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proq_regi_date"]);
            Data_Cotacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proq_data_cotacao"]);
            Preco_Unitario = Convert.ToDouble(dsQry.Tables[0].Rows[0]["proq_unit_pric"]);
            Preco_Sem_Imposto = Convert.ToDouble(dsQry.Tables[0].Rows[0]["proq_cust_sem_imposto"]);
            IPI = Convert.ToDouble(dsQry.Tables[0].Rows[0]["proq_ipi"]);
            ICMS = Convert.ToDouble(dsQry.Tables[0].Rows[0]["proq_icms"]);
            Entrega_Dias = Convert.ToInt32(dsQry.Tables[0].Rows[0]["proq_entrega"]);
            Preferencial = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["proq_preferencial"]);
            Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["proq_qty"]);
            Desconto = Convert.ToDouble(dsQry.Tables[0].Rows[0]["proq_desconto"]);
            myProq_prod_fkey = dsQry.Tables[0].Rows[0]["proq_prod_fkey"].ToString();
            // Clearing each cached object right after its key changes makes the next property read
            // load the record for the new key.
            myProduto = null;
            myProq_dist_fkey = dsQry.Tables[0].Rows[0]["proq_dist_fkey"].ToString();
            myFornecedor = null;
            myProq_cuse_fkey = dsQry.Tables[0].Rows[0]["proq_cuse_fkey"].ToString();
            myCriacao_Usuario = null;
        }
    }
}
