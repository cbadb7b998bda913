using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe Participante do Pedido de Venda
    /// </summary>
    public class clsPedido_Venda_Participante : ClasseBase
    {

        #region PROPRIEDADES

        /// <summary>
        /// Guarda informações da Condição de Pagamento do Pedido de Venda
        /// </summary>
        private clsCondicao_Pagamento myCondicao_Pagamento;

        /// <summary>
        /// Guarda informações do Fornecedor do Participante do Pedido de Venda
        /// </summary>
        private clsFornecedor myFornecedor;

        /// <summary>
        /// Guarda informações do Pedido de Venda do Participante do Pedido de Venda
        /// </summary>
        private clsPedido_Venda myPedido_Venda;

        /// <summary>
        /// Obtém ou define a Chave do Registro de Participante do Pedido de Venda
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Obtém ou define o Percentual de Comissão do Registro de Participante do Pedido de Venda
        /// </summary>
        public decimal Percentual_Comissao { get; set; } = decimal.MinValue;

        /// <summary>
        /// Obtém ou define o Valor do Registro de Participante do Pedido de Venda
        /// </summary>
        public decimal Valor { get; set; } = 0;

        /// <summary>
        /// Obtém a Chave da Condição de Pagamento do Pedido de Venda
        /// </summary>
        public string Condicao_Pagamento_ID { get { return mySepa_tall_fkey; } }

        /// <summary>
        /// Obtém ou define as informações da Condição de Pagamento do Pedido de Venda
        /// </summary>
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            // The linked object is loaded at most once and then cached until a setter or
            // _Carregar_Campos replaces it. A blank key returns null without touching the
            // database.
            get
            {
                //Se a propriedade estiver nula, carrega as informações usando o id
                if (this.myCondicao_Pagamento == null && !mySepa_tall_fkey.IsNullOrWhiteSpace())
                {
                    // When the owner's connection is already open, the child object shares it, so
                    // the load runs on the connection the caller holds.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                        myCondicao_Pagamento.ID = mySepa_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        // Otherwise the child builds its own connection from the connection
                        // string, and that connection is closed right after the load so this
                        // getter leaves nothing open.
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao);
                        myCondicao_Pagamento.ID = mySepa_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                        myCondicao_Pagamento.Conexao.Fechar();
                    }
                }
                return myCondicao_Pagamento;
            }
            set
            {
                myCondicao_Pagamento = value;
                // Keeps the key in step with the object. Assigning null clears the key, so the
                // getter will not try to reload it.
                if (value != null) { mySepa_tall_fkey = myCondicao_Pagamento.ID; }
                else { mySepa_tall_fkey = string.Empty; }
            }
        }

        /// <summary>
        /// Obtém a Chave do Fornecedor do Participante do Pedido de Venda
        /// </summary>
        public string Fornecedor_ID { get { return mySepa_dist_fkey; } }

        /// <summary>
        /// Obtém ou define as informações do Fornecedor do Participante do Pedido de Venda
        /// </summary>
        public clsFornecedor Fornecedor
        {
            // Same lazy load as Condicao_Pagamento, keyed by the supplier key.
            get
            {
                //Se a propriedade estiver nula, carrega as informações usando o id
                if (this.myFornecedor == null && !mySepa_dist_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = mySepa_dist_fkey;
                        myFornecedor.Carregar();
                    }
                    else
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = mySepa_dist_fkey;
                        myFornecedor.Carregar();
                        myFornecedor.Conexao.Fechar();
                    }
                }
                return myFornecedor;
            }
            set
            {
                myFornecedor = value;
                if (value != null) { mySepa_dist_fkey = myFornecedor.ID; }
                else { mySepa_dist_fkey = string.Empty; }
            }
        }

        /// <summary>
        /// Obtém a Chave do Pedido de Venda do Participante do Pedido de Venda
        /// </summary>
        public string Pedido_Venda_ID { get { return mySepa_selo_fkey; } }

        /// <summary>
        /// Obtém ou define as informações do Pedido de Venda do Participante do Pedido de Venda
        /// </summary>
        public clsPedido_Venda Pedido_Venda
        {
            // Same lazy load, but the order is matched through Pkey instead of ID.
            get
            {
                //Se a propriedade estiver nula, carrega as informações usando o id
                if (this.myPedido_Venda == null && !mySepa_selo_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao);
                        myPedido_Venda.Pkey = mySepa_selo_fkey;
                        myPedido_Venda.Carregar();
                    }
                    else
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao.String_Conexao);
                        myPedido_Venda.Pkey = mySepa_selo_fkey;
                        myPedido_Venda.Carregar();
                        myPedido_Venda.Conexao.Fechar();
                    }
                }
                return myPedido_Venda;
            }
            set
            {
                myPedido_Venda = value;
                if (value != null) { mySepa_selo_fkey = myPedido_Venda.Pkey; }
                else { mySepa_selo_fkey = string.Empty; }
            }
        }


        /// <summary>
        /// These are the backing keys for the three links. The *_ID properties and Inserir read
        /// them, and only the setters and _Carregar_Campos write them.
        /// </summary>
        private string mySepa_tall_fkey = string.Empty;
        private string mySepa_dist_fkey = string.Empty;
        private string mySepa_selo_fkey = string.Empty;

        #endregion



        #region CONSTRUTOR

        /// <summary>
        /// Construtor da Classe Participante do Pedido de Venda
        /// </summary>
        /// <param name="objSessao">Informações da Sessão de Conexão</param>
        public clsPedido_Venda_Participante(clsSessao objSessao)
        : base(objSessao) { }

        /// <summary>
        /// Construtor da Classe Participante do Pedido de Venda
        /// </summary>
        /// <param name="objSessao">Informações da Sessão de Conexão</param>
        /// <param name="sString_Conexao">String de Conexão em Texto</param>
        public clsPedido_Venda_Participante(clsSessao objSessao, string sString_Conexao)
        : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da Classe Participante do Pedido de Venda
        /// </summary>
        /// <param name="objSessao">Informações da Sessão de Conexão</param>
        /// <param name="objConexao">Classe de Conexão Local</param>
        public clsPedido_Venda_Participante(clsSessao objSessao, ConexaoSqlClient objConexao)
        : base(objSessao, objConexao) { }

        #endregion


        #region SALVAR

        private void Salvar()
        {
        }
        #endregion



        #region INSERIR

        /// <summary>
        /// ========== Insere o Registro do Participante na Base de Dados ==========
        /// </summary>
        public void Inserir()
        {
            //Se Pedido de Venda estiver em branco lança erro
            if (string.IsNullOrWhiteSpace(mySepa_selo_fkey))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pedido de Venda")); }

            //Se Fornecedor estiver em branco lança erro
            if (string.IsNullOrWhiteSpace(mySepa_dist_fkey))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Profissional")); }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Venda_Participante_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            // The order key must be a GUID string. Guid.Parse throws FormatException here, before
            // the try block, so that error does not pass through Erros.Traduzir_Erro.
            objSP.Adicionar_Parametro("@sepa_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(mySepa_selo_fkey));
            // The supplier key is passed as text (Char), not as a GUID.
            objSP.Adicionar_Parametro("@sepa_dist_fkey", SqlDbType.Char, mySepa_dist_fkey);
            // The payment-terms link is optional, and a blank key is stored as NULL.
            objSP.Adicionar_Parametro("@sepa_tall_fkey", SqlDbType.Char, !mySepa_tall_fkey.IsNullOrWhiteSpace() ? (object)mySepa_tall_fkey : DBNull.Value);
            // decimal.MinValue marks the commission as not set, so an unset percentage is stored
            // as 0 rather than sent as the minimum decimal.
            objSP.Adicionar_Parametro("@sepa_comissao", SqlDbType.Decimal, Percentual_Comissao == decimal.MinValue ? 0 : Percentual_Comissao);
            objSP.Adicionar_Parametro("@sepa_valor", SqlDbType.Decimal, Valor);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // The new record's key comes back in the return parameter. From here the instance
                // counts as loaded without calling Carregar.
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception Err)
            { throw Erros.Traduzir_Erro(Err); }

        }
        #endregion


        #region EXCLUIR POR PEDIDO
        /// <summary>
        /// ========== Exclui os Participantes do Pedido da Base de Dados ==========
        /// </summary>
        public static void Excluir_Por_Pedido(CALTARIX.ConexaoSqlClient objConexao, string sPedido_Pkey)
        {
            //Se chave estiver em branco lança erro
            if (string.IsNullOrWhiteSpace(sPedido_Pkey))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pedido de Venda")); }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Venda_Participante_Excluir_Por_Pedido");
            // Deletes every participant of the given order on the connection passed in, since
            // there is no instance. As in Inserir, the key must be a GUID string or Guid.Parse
            // throws before the try.
            objSP.Adicionar_Parametro("@sepa_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPedido_Pkey));
            try { objConexao.Executar_Stored_Procedure(objSP); } catch (Exception Err) { throw Erros.Traduzir_Erro(Err); }
        }
        #endregion


        #region CARREGAR
        /// <summary>
        /// ========== Carrega as Propriedades ==========
        /// </summary>
        /// <returns>True caso tenha carregado</returns>
        public bool Carregar()
        {
            //Se chave estiver em branco lança erro
            if (string.IsNullOrWhiteSpace(ID))
            { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")); }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Venda_Participante_Carregar_ID");
            objSP.Adicionar_Parametro("@sepa_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); } catch (Exception Err) { throw Erros.Traduzir_Erro(Err); }
            //Carrega Campos da Classe
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) { _Carregar_Campos(objSP.Retorno_DataSet); }
            // This is false when no row matches ID, and the properties then keep their previous
            // values.
            bool bOK = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed here, so all reading of it must finish before this point.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bOK;
        }
        /// <summary>
        /// ========== Carrega as Informações do dsQry na Classe ==========
        /// </summary>
        /// <param name="dsQry">DataSet com Informações de Retorno da SP</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row is read. Carregar calls this only when at least one row exists.
            DataRow drw = dsQry.Tables[0].Rows[0];
            ID = drw["sepa_pkey"].ToString();
            mySepa_dist_fkey = drw["sepa_dist_fkey"].ToString();
            // Each cached linked object is cleared together with its key, so the getters reload it
            // for the new key instead of returning the object from a previous record.
            myFornecedor = null;
            mySepa_selo_fkey = drw["sepa_selo_fkey"].ToString();
            myPedido_Venda = null;
            Percentual_Comissao = Convert.ToDecimal(drw["sepa_comissao"]);
            // A NULL value is read as 0.
            Valor = !drw["sepa_valor"].Equals(DBNull.Value) ? Convert.ToDecimal(drw["sepa_valor"]) : 0;
            mySepa_tall_fkey = drw["sepa_tall_fkey"].ToString().Trim();
            myCondicao_Pagamento = null;
            myCarregado = true;
        }

        #endregion




    }
}
