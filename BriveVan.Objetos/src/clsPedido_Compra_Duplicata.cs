using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// --------------------------------------------------------------------------------
    /// Classe das duplicatas de pedido de compra do objeto Pedido_Compra,
    /// Classe de Persistência
    /// </summary>
    public class clsPedido_Compra_Duplicata : ClasseBase
    {
        #region Atributos + Construtores

        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Atributo m_ID, pertence a uma Propriedade de Get Atribuição Get e Set
        /// de acordo com regras de negócio.
        /// 
        /// </summary>
        public System.Int32 ID { set; get; } = int.MinValue;

        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Atributo m_Buyo_ID, pertence a uma Propriedade de Get Atribuição Get e Set
        /// de acordo com regras de negócio.
        /// 
        /// </summary>
        private System.Int32 myBuytp_buyo_id = int.MinValue;

        /// <summary>
        /// Cache for the Pedido_Compra getter, loaded on first read from myBuytp_buyo_id;
        /// int.MinValue in that field means "no order".
        /// </summary>
        private clsPedido_Compra myPedido_Compra = null;

        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Atributo m_Acpa_Id, pertence a uma Propriedade de Get Atribuição Get e Set
        /// de acordo com regras de negócio.
        /// 
        /// </summary>
        private System.String myBuytp_acpa_fkey = string.Empty;

        /// <summary>
        /// Cache for the Tipo_Pagamento getter; an empty myBuytp_acpa_fkey means no payment type is
        /// linked.
        /// </summary>
        private clsTipo_Pagamento myTipo_Pagamento = null;

        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Atributo m_Dias, pertence a uma Propriedade de Get Atribuição Get e Set
        /// de acordo com regras de negócio.
        /// 
        /// </summary>
        public System.Int32 Dias { set; get; } = int.MinValue;
        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Atributo m_Percentual, pertence a uma Propriedade de Get Atribuição Get e Set
        /// de acordo com regras de negócio.
        /// 
        /// </summary>
        public System.Decimal Percentual { set; get; } = decimal.MinValue;

        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Construtor 
        /// </summary>
        /// <param name="objSessao"></param>
        public clsPedido_Compra_Duplicata(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Construtor 
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsPedido_Compra_Duplicata(clsSessao objSessao, System.String sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Construtor 
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsPedido_Compra_Duplicata(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }


        #endregion

        #region Propriedades

        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Propriedade de Get do atributo Buyo_ID. 
        /// 
        /// </summary>
        /// 
        public int Pedido_Compra_ID => myBuytp_buyo_id;
        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Propriedade de Get e Set do objeto Pedido_Compra que busca o objeto da sua chave estrangeira. 
        /// 
        /// </summary>
        /// 
        public clsPedido_Compra Pedido_Compra
        {
            // Setting the order also copies its ID into the key, keeping both in step; null resets
            // the key to int.MinValue.
            set
            {
                myPedido_Compra = value;
                if (value != null) myBuytp_buyo_id = myPedido_Compra.ID;
                else myBuytp_buyo_id = int.MinValue;
            }
            get
            {
                // Lazy load: only with a key and no cached object; otherwise the getter returns
                // whatever is cached, which may be null.
                if (myPedido_Compra == null && myBuytp_buyo_id != int.MinValue)
                {
                    // On an open connection the order loads through it; otherwise it opens its own
                    // connection and closes it after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Compra = new clsPedido_Compra(mySessao, myConexao);
                        myPedido_Compra.ID = myBuytp_buyo_id;
                        myPedido_Compra.Carregar();
                    }
                    else
                    {
                        myPedido_Compra = new clsPedido_Compra(mySessao, myConexao.String_Conexao);
                        myPedido_Compra.ID = myBuytp_buyo_id;
                        myPedido_Compra.Carregar();
                        myPedido_Compra.Conexao.Fechar();
                    }
                }

                return myPedido_Compra;
            }
        }

        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Propriedade de Get da chave estrangeira do objeto Tipo_Pagamento. 
        /// 
        /// </summary>
        /// 
        public string Tipo_Pagamento_ID => myBuytp_acpa_fkey;
        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Propriedade de Get e Set do objeto Tipo_Pagamento que busca o objeto da sua chave estrangeira. 
        /// 
        /// </summary>
        /// 
        public clsTipo_Pagamento Tipo_Pagamento
        {
            // Setting the payment type copies its ID into the key, and null clears the key to
            // empty.
            set
            {
                myTipo_Pagamento = value;
                if (value != null) myBuytp_acpa_fkey = myTipo_Pagamento.ID;
                else myBuytp_acpa_fkey = string.Empty;
            }
            get
            {
                // A blank key, or only whitespace, counts as no payment type, so the getter
                // returns null without querying.
                if (myTipo_Pagamento == null && !myBuytp_acpa_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                        myTipo_Pagamento.ID = myBuytp_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                    }
                    else
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
                        myTipo_Pagamento.ID = myBuytp_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                        myTipo_Pagamento.Conexao.Fechar();
                    }
                }

                return myTipo_Pagamento;
            }
        }

        #endregion
        #region Métodos_Publicos

        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Método da classe, realiza a inserção ou atualização dos dados na base de dados. 
        /// 
        /// </summary>

        public void Salvar()
        {

            Stored_Procedure objStored;

            // ID still int.MinValue means the row was never saved, so this inserts; any other
            // value updates the existing row.
            if (ID == int.MinValue)
            {
                objStored = new Stored_Procedure("sp_clsPedido_Compra_Duplicata_Salvar_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // The order key goes only with the insert; an update never moves an instalment to
                // another order.
                objStored.Adicionar_Parametro("@buytp_buyo_id", SqlDbType.Int, myBuytp_buyo_id);
            }
            else
            {
                objStored = new Stored_Procedure("sp_clsPedido_Compra_Duplicata_Atualizar");
                objStored.Adicionar_Parametro("@buytp_id", SqlDbType.Int, ID);
            }

            // Dias and Percentual are sent as they are, so unset values go out as int.MinValue and
            // decimal.MinValue rather than NULL.
            objStored.Adicionar_Parametro("@buytp_dias", SqlDbType.Int, Dias);
            objStored.Adicionar_Parametro("@buytp_perc", SqlDbType.Decimal, Percentual);

            // A blank payment type is sent as DBNull instead of an empty string, so the column is
            // stored as NULL rather than as an empty key.
            if(!myBuytp_acpa_fkey.IsNullOrWhiteSpace())
                objStored.Adicionar_Parametro("@buytp_acpa_fkey", System.Data.SqlDbType.VarChar, myBuytp_acpa_fkey);
            else
                objStored.Adicionar_Parametro("@buytp_acpa_fkey", System.Data.SqlDbType.VarChar, DBNull.Value);


            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Re-checks ID after the call: only an insert takes the returned key; an update leaves
            // ID unchanged.
            if (ID == int.MinValue)
            {
                ID = Convert.ToInt32(objStored.Retorno_Valor);
                myCarregado = true;
            }
        }
        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Método da classe, retorna um bool em caso de sucesso
        /// </summary>

        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsPedido_Compra_Duplicata_Carregar_ID");
            objStored.Adicionar_Parametro("@buytp_id", System.Data.SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // No row leaves the fields unchanged and returns false; the caller has to tell "not
            // found" apart from a loaded object.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            Boolean bConseguiu = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored.Retorno_DataSet.Dispose();

            return bConseguiu;
        }

        /// <summary>
        /// The payment type key is read here too, so after a load Tipo_Pagamento_ID holds the
        /// stored key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow linha = dsQry.Tables[0].Rows[0];

            ID = Convert.ToInt32(linha["buytp_id"]);
            myBuytp_buyo_id = Convert.ToInt32(linha["buytp_buyo_id"]);
            // Dropping the cached order makes the getter reload it for the newly read id instead
            // of returning a stale one.
            myPedido_Compra = null;
            myBuytp_acpa_fkey = Convert.ToString(linha["buytp_acpa_fkey"]);
            myTipo_Pagamento = null;

            Dias = Convert.ToInt32(linha["buytp_dias"]);
            // Convert.ToInt32 and Convert.ToDecimal throw on DBNull, so NULL days or percentage in
            // the row make the load fail.
            Percentual = Convert.ToDecimal(linha["buytp_perc"]);

            myCarregado = true;
        }

        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Método da classe, realiza a exclusão do registro na base de dados.
        /// 
        /// </summary>

        public void Excluir()
        {
            // int.MinValue means the instalment was never saved or loaded, so there is nothing to
            // delete.
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            //Inicializa o objeto que manipula os dados a serem armazenados.
            Stored_Procedure objStored = new Stored_Procedure("sp_clsPedido_Compra_Duplicata_Excluir");

            //Carrega os dados a serem armazenados(no caso, apenas os dados necessários para
            //a exclusão do registro)
            objStored.Adicionar_Parametro("@buytp_id", SqlDbType.Int, ID);


            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
