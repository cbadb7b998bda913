using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Attachment row of a purchase order; the order is held as an id plus a lazily loaded object,
    /// and int.MinValue as the id means "no order".
    /// </summary>
    public class clsPedido_Compra_Anexo : ClasseBase
    {
        #region Atributos + Construtores

            /// <summary>
            /// --------------------------------------------------------------------------------
            /// Atributo m_ID, pertence a uma Propriedade de Get Atribuição Get e Set
            /// de acordo com regras de negócio.
            /// 
            /// </summary>
            public System.String ID { set; get; } = string.Empty;
            /// <summary>
            /// --------------------------------------------------------------------------------
            /// Atributo m_Buyo_ID, pertence a uma Propriedade de Get Atribuição Get e Set
            /// de acordo com regras de negócio.
            /// 
            /// </summary>
            private System.Int32 myPdcan_buyo_id = int.MinValue;
            
            /// <summary>
            /// Cache for the Pedido_Compra getter; kept null until first read so that loading an
            /// attachment does not also load its order.
            /// </summary>
            private clsPedido_Compra myPedido_Compra = null;
            /// <summary>
            /// --------------------------------------------------------------------------------
            /// Atributo m_Caminho, pertence a uma Propriedade de Get Atribuição Get e Set
            /// de acordo com regras de negócio.
            /// 
            /// </summary>
            public System.String Caminho { set; get; } = string.Empty;
            /// <summary>
            /// --------------------------------------------------------------------------------
            /// Atributo m_Arquivo, pertence a uma Propriedade de Get Atribuição Get e Set
            /// de acordo com regras de negócio.
            /// 
            /// </summary>
            public System.String Arquivo { set; get; } = string.Empty;
            /// <summary>
            /// --------------------------------------------------------------------------------
            /// Atributo m_Extensao, pertence a uma Propriedade de Get Atribuição Get e Set
            /// de acordo com regras de negócio.
            /// 
            /// </summary>
            public System.String Extensao { set; get; } = string.Empty;
            /// <summary>
            /// --------------------------------------------------------------------------------
            /// Atributo m_Descricao, pertence a uma Propriedade de Get Atribuição Get e Set
            /// de acordo com regras de negócio.
            /// 
            /// </summary>
            public System.String Descricao { set; get; } = string.Empty;
            /// <summary>
            /// --------------------------------------------------------------------------------
            /// Atributo m_Observacoes, pertence a uma Propriedade de Get Atribuição Get e Set
            /// de acordo com regras de negócio.
            /// 
            /// </summary>
            public System.String Observacoes { set; get; } = string.Empty;

        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Construtor 
        /// </summary>
        /// <param name="objSessao"></param>
        public clsPedido_Compra_Anexo(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Construtor 
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsPedido_Compra_Anexo(clsSessao objSessao, System.String sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Construtor 
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsPedido_Compra_Anexo(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }


        #endregion

        #region Propriedades
        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Propriedade de Get e Set do atributo Buyo_ID, 
        /// busca ou atribui um valor de acordo com o identificador do atributo. 
        /// 
        /// </summary>
        public clsPedido_Compra Pedido_Compra
        {
            // Assigning the object also rewrites the stored id, so the object and the id never
            // point at different orders; assigning null resets the id to int.MinValue.
            set
            {
                myPedido_Compra = value;
                if (value != null) myPdcan_buyo_id = myPedido_Compra.ID;
                else myPdcan_buyo_id = int.MinValue;
            }
            get
            {
                // The order is loaded only when there is an id and nothing cached; with no id the
                // getter returns null and makes no database call.
                if (myPedido_Compra == null && myPdcan_buyo_id != int.MinValue)
                {
                    // Reuses the already open connection so the load runs inside the same session
                    // (and any transaction open on it) as this object.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Compra = new clsPedido_Compra(mySessao, myConexao);
                        myPedido_Compra.ID = myPdcan_buyo_id;
                        myPedido_Compra.Carregar();
                    }
                    else
                    {
                        // With no open connection, the order opens its own from the connection
                        // string and closes it once loaded, leaving this object's connection
                        // untouched.
                        myPedido_Compra = new clsPedido_Compra(mySessao, myConexao.String_Conexao);
                        myPedido_Compra.ID = myPdcan_buyo_id;
                        myPedido_Compra.Carregar();
                        myPedido_Compra.Conexao.Fechar();
                    }
                }

                return myPedido_Compra;
            }
        }
        #endregion

        #region Métodos_Publicos

        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Método da classe, retorna bool em caso de sucesso se o arquivo existe
        /// </summary>

        public bool Carregar()
        {
            // ID is a string here but is sent as SqlDbType.Int, so it must hold a whole number or
            // the call fails when the parameter is converted.
            if (System.String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsPedido_Compra_Anexo_Carregar_ID");
            objStored.Adicionar_Parametro("@pdcan_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // No row means no attachment with that id: fields keep their previous values and the
            // method returns false instead of throwing.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            Boolean bConseguiu = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed only on the success path; a failed call leaves through the
            // catch above before reaching this line.
            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return bConseguiu;
        }
        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Método da classe, retorna bool em caso de sucesso se o arquivo existe
        /// </summary>

        public bool Carregar_Por_Caminho()
        {
            // Lookup by path needs the order plus path, file name and extension; each missing
            // field is reported by name before any database call.
            if (myPdcan_buyo_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pedido_Compra"));
            }

            if (System.String.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            if (System.String.IsNullOrWhiteSpace(Extensao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            }

            if (System.String.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsPedido_Compra_Anexo_Carregar_Por_Caminho");
            objStored.Adicionar_Parametro("@pdcan_buyo_id", System.Data.SqlDbType.Int, myPdcan_buyo_id);
            objStored.Adicionar_Parametro("@pdcan_caminho", System.Data.SqlDbType.VarChar, Caminho);
            objStored.Adicionar_Parametro("@pdcan_arquivo", System.Data.SqlDbType.VarChar, Arquivo);
            objStored.Adicionar_Parametro("@pdcan_extensao", System.Data.SqlDbType.VarChar, Extensao);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            Boolean bConseguiu = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return bConseguiu;
        }

        /// <summary>
        /// Reads only the first row of the first table; extra rows returned by the procedure are
        /// ignored.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // The id is kept as text while the order id goes through Convert.ToInt32, which throws
            // on a DBNull pdcan_buyo_id.
            ID = dsQry.Tables[0].Rows[0]["pdcan_id"].ToString();

            myPdcan_buyo_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdcan_buyo_id"]);
            // Clearing the cached order forces the getter to reload it from the newly read id, so
            // a stale order from before the load is never returned.
            myPedido_Compra = null;

            Caminho = dsQry.Tables[0].Rows[0]["pdcan_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["pdcan_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["pdcan_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["pdcan_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["pdcan_observacoes"].ToString();
        }

        private void Salvar()
        {

        }
        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Método da classe, realiza a inserção dos dados na base de dados. 
        /// 
        /// </summary>

        public void Inserir()
        {


            // Only path and file name are required to insert; a missing order leaves int.MinValue
            // in @pdcan_buyo_id and the database decides what to do with it.
            if (System.String.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }

            if (System.String.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsPedido_Compra_Anexo_Inserir");

            // The procedure's return value is the new key; it becomes ID only after the call
            // succeeds, so a failed insert leaves ID empty.
            objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            objStored.Adicionar_Parametro("@pdcan_buyo_id", SqlDbType.Int, myPdcan_buyo_id);
            objStored.Adicionar_Parametro("@pdcan_caminho", System.Data.SqlDbType.VarChar, Caminho);
            objStored.Adicionar_Parametro("@pdcan_arquivo", System.Data.SqlDbType.VarChar, Arquivo);
            objStored.Adicionar_Parametro("@pdcan_extensao", System.Data.SqlDbType.VarChar, Extensao);
            objStored.Adicionar_Parametro("@pdcan_descricao", System.Data.SqlDbType.VarChar, Descricao);
            objStored.Adicionar_Parametro("@pdcan_observacoes", System.Data.SqlDbType.VarChar, Observacoes);


            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
                ID = objStored.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Método da classe, realiza a exclusão do registro na base de dados.
        /// 
        /// </summary>

        public void Excluir()
        {
            // An empty ID means the record was never saved or loaded, so there is nothing to
            // delete.
            if (System.String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            //Inicializa o objeto que manipula os dados a serem armazenados.
            Stored_Procedure objStored = new Stored_Procedure("sp_clsPedido_Compra_Anexo_Excluir");

            //Carrega os dados a serem armazenados(no caso, apenas os dados necessários para
            //a exclusão do registro)
            objStored.Adicionar_Parametro("@pdcan_id", SqlDbType.Int, ID);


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
