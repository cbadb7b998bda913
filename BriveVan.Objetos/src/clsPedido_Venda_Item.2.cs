/*
 * Represents one sales order item row, keyed by a GUID Pkey and an integer ID, and works only
 * through stored procedures on the connection it inherits. Carregar fills the scalar fields and
 * the three foreign keys from a procedure result. The Produto, Pedido_Venda and
 * Posicao_Item_Pedido_Venda properties build and load their related objects from those keys on
 * first read, then cache them. The other methods each send the Pkey, parsed as a GUID, to one
 * procedure that records picking, reads the pending quantity or changes notes, delivery date or
 * billing date.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{

    /// <summary>		
    /// Classe de utilização do objeto clsPedido_Venda_Item, 
    /// que representa registros (tuplas) da tabela SELL_ORDER_ITEN	
    /// </summary>		
    [CALTARIX_TabelaMetadado("Sell_Order_Iten", "seli_id", false)]
    public class clsPedido_Venda_Item : ClasseBaseV2<clsPedido_Venda_Item>
    {

        #region Atributos

        #region Campos da Classe

        ///<summary>
        ///Campo Identificador único do Pedido de Venda
        ///</summary>
        public string Pkey { get; set; } = string.Empty;

        ///<summary>
        ///Campo de identificação da sequência do Item no Pedido de Venda.
        ///</summary>
        public int ID { get; set; } = int.MinValue;

        ///<summary>
        ///Campo referente ao produto do Item do Pedido de Venda
        ///</summary>
        private string mySeli_Prod_Fkey = string.Empty;
        /// <summary>
        /// Read-only. The key changes only when _Carregar_Campos reads a row or when a product is
        /// assigned through Produto.
        /// </summary>
        public string Produto_ID
        {
            get { return mySeli_Prod_Fkey; }
        }

        ///<summary>
        ///Campo Posição do Item do Pedido de Venda.
        ///</summary>        
        public int Item_Posicao { get; set; } = int.MinValue;

        /// <summary>
        /// Campo responsável pelo armazenamento do produto 
        /// </summary>
        private clsProduto myProduto = null;
        public clsProduto Produto
        {
            get
            {
                // Loads only on the first read after the key is known. With an empty key the
                // getter returns null and nothing is queried.
                if (myProduto == null && mySeli_Prod_Fkey != string.Empty)
                {
                    // An open item connection is shared with the product. Otherwise the product is
                    // built from the connection string, and its own connection is closed after
                    // loading, leaving the item's connection as it was.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = mySeli_Prod_Fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = mySeli_Prod_Fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                myProduto = value;
                // Keeps Produto_ID in step with the assigned object, so the next load or save uses
                // its Pkey.
                mySeli_Prod_Fkey = myProduto.Pkey;
            }
        }

        ///<summary>
        ///Campo referente ao pedido do Item do Pedido de Venda
        ///</summary>
        private string mySeli_selo_fkey = string.Empty;
        public string Pedido_Venda_Pkey
        {
            get { return mySeli_selo_fkey; }
        }

        /// <summary>
        /// Campo responsável pelo armazenamento do pedido de venda 
        /// </summary>
        private clsPedido_Venda myPedido_Venda = null;
        public clsPedido_Venda Pedido_Venda
        {
            get
            {
                // Same pattern as Produto: it loads once, by the order's Pkey, and only when a key
                // is present.
                if (myPedido_Venda == null && mySeli_selo_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao);
                        myPedido_Venda.Pkey = mySeli_selo_fkey;
                        myPedido_Venda.Carregar();
                    }
                    else
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao.String_Conexao);
                        myPedido_Venda.Pkey = mySeli_selo_fkey;
                        myPedido_Venda.Carregar();
                        myPedido_Venda.Conexao.Fechar();
                    }
                }

                return myPedido_Venda;
            }
            set
            {
                myPedido_Venda = value;
                // Pedido_Venda_Pkey follows the assigned order's Pkey.
                mySeli_selo_fkey = myPedido_Venda.Pkey;
            }
        }

        ///<summary>
        ///Campo referente a data da entrega atual
        ///</summary>
        [CALTARIX_CampometaDado("seli_deli_date")]
        public DateTime Data_Entrega_Atual { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Campo que armazena a Posição Item do Pedido Venda
        /// </summary>
        private string mySeli_Selip_ID = string.Empty;
        private clsPosicao_Item_Pedido_Venda myPosicao_Item_Pedido_Venda = null;

        /// <summary>
        /// No public getter exposes this key. It comes from the row's seli_selip_id column or from
        /// an assigned position object.
        /// </summary>
        public clsPosicao_Item_Pedido_Venda Posicao_Item_Pedido_Venda
        {
            get
            {
                if (myPosicao_Item_Pedido_Venda == null && mySeli_Selip_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPosicao_Item_Pedido_Venda = new clsPosicao_Item_Pedido_Venda(mySessao, myConexao);
                        // The position is looked up by its ID string, not by a Pkey.
                        myPosicao_Item_Pedido_Venda.ID = mySeli_Selip_ID;
                        myPosicao_Item_Pedido_Venda.Carregar();
                    }
                    else
                    {
                        myPosicao_Item_Pedido_Venda = new clsPosicao_Item_Pedido_Venda(mySessao, myConexao.String_Conexao);
                        myPosicao_Item_Pedido_Venda.ID = mySeli_Selip_ID;
                        myPosicao_Item_Pedido_Venda.Carregar();
                        myPosicao_Item_Pedido_Venda.Conexao.Fechar();
                    }
                }

                return myPosicao_Item_Pedido_Venda;
            }
            set
            {
                myPosicao_Item_Pedido_Venda = value;
                mySeli_Selip_ID = myPosicao_Item_Pedido_Venda.ID;
            }
        }
        #endregion
        #endregion
        #region Construtores

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public clsPedido_Venda_Item(clsSessao objSessao)
            : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor da classe passando a string de conexão como parâmetro
        /// </summary>        
        /// <param name="sString_Conexao">String de conexão que conecta no SQLSERVER</param>
        public clsPedido_Venda_Item(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor da classe passando a conexão aberta como parâmetro
        /// </summary>        
        /// <param name="objConexao">Conexão de banco aberta previamente</param>
        public clsPedido_Venda_Item(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion
        #region Métodos

        public void Salvar()
        {
        }

        /// <summary>
        /// Carrega os dados do item pedido de venda a partir de seu ID ou de sua pkey
        /// </summary>
        public bool Carregar()
        {
            // Needs either a non-blank Pkey or an ID other than int.MinValue, the value the class
            // uses for an unset ID.
            if (Pkey.Trim() == string.Empty && ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey"));
            }

            Stored_Procedure spConsulta;
            // The ID takes precedence: ID = 5 with a Pkey also set uses the ID procedure. Any
            // negative ID falls to the Pkey branch, where Pkey must parse as a GUID or Guid.Parse
            // throws FormatException.
            if (ID >= 0)
            {
                spConsulta = new Stored_Procedure("sp_clsPedido_Venda_Item_Carregar_ID");
                spConsulta.Adicionar_Parametro("@seli_id", SqlDbType.Int, ID);
            }
            else
            {
                spConsulta = new Stored_Procedure("sp_clsPedido_Venda_Item_Carregar_Pkey");
                spConsulta.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            }

            try
            {
                // Any failure in the procedure call is rethrown through Erros.Traduzir_Erro, so
                // callers see the translated error.
                myConexao.Carregar_Stored_Procedure(spConsulta);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row comes back, the fields keep their earlier values and the method returns
            // false.
            if (spConsulta.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spConsulta.Retorno_DataSet);
            }

            bool retorno = spConsulta.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The result set is disposed only after the fields have been copied out of it.
            spConsulta.Retorno_DataSet.Dispose();
            return retorno;
        }

        /// <summary>
        /// Carrega os campos a partir de um dataset
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row is read. This marks the object as loaded before its fields are
            // filled.
            myCarregado = true;
            Pkey = dsQry.Tables[0].Rows[0]["seli_pkey"].ToString();
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["seli_id"]);
            Item_Posicao = Convert.ToInt32(dsQry.Tables[0].Rows[0]["seli_orde"]);
            mySeli_Prod_Fkey = dsQry.Tables[0].Rows[0]["seli_prod_fkey"].ToString();
            mySeli_selo_fkey = dsQry.Tables[0].Rows[0]["seli_selo_fkey"].ToString();
            Data_Entrega_Atual = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["seli_deli_date"]);

            // The cached position, product and order are dropped so that the next read loads
            // them from the new keys.
            myProduto = null;
            myPedido_Venda = null;
            myPosicao_Item_Pedido_Venda = null;
            // Setting the key after clearing the cache makes the next Posicao_Item_Pedido_Venda
            // read load the position for this row.
            mySeli_Selip_ID = dsQry.Tables[0].Rows[0]["seli_selip_id"].ToString();
        }

        ///<summary>
        /// Método que registra itens no processo de separção do pedido de venda
        ///</summary>
        public void Registrar_Separacao(decimal dQuantidade, string sLocalizacao = "", string sObservacoes = "")
        {
            // Picking is recorded only against the Pkey, so an item loaded by ID must already have
            // its Pkey filled in, which Carregar does.
            if (Pkey.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey"));
            }

            Stored_Procedure spRegistrar = new Stored_Procedure("sp_clsPedido_Venda_Item_Registrar_Separacao");
            // Sends the current session's ID with the item key and quantity. If location and notes
            // are left out, they go as empty strings.
            spRegistrar.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            spRegistrar.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            spRegistrar.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dQuantidade);
            spRegistrar.Adicionar_Parametro("@Localizacao", SqlDbType.VarChar, sLocalizacao);
            spRegistrar.Adicionar_Parametro("@Observacoes", SqlDbType.VarChar, sObservacoes);

            myConexao.Executar_Stored_Procedure(spRegistrar);
        }

        /// <summary>
        /// Reads the quantity still to be picked from a return parameter of the procedure, not from
        /// a result set.
        /// </summary>
        public decimal Pegar_Qtde_Pendente_Separacao()
        {
            if (Pkey.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey"));
            }

            Stored_Procedure spConsulta = new Stored_Procedure("sp_clsPedido_Venda_Item_Pegar_Qtde_Pendente_Separacao");
            spConsulta.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            spConsulta.Adicionar_Parametro_Retorno("@Quantidade", SqlDbType.Decimal);

            myConexao.Executar_Stored_Procedure(spConsulta);

            // Converts the procedure's return value into the decimal result.
            return Convert.ToDecimal(spConsulta.Retorno_Valor);
        }

        ///<summary>
        /// Altera as observações do item do pedido de venda
        ///</summary>
        public void Alterar_Observacoes(string sObservacoes)
        {
            // IsNullOrWhiteSpace rejects a null Pkey with the translated error. The Trim checks
            // above would instead throw on a null Pkey.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey"));
            }

            Stored_Procedure spAlterar = new Stored_Procedure("sp_clsPedido_Venda_Item_Alterar_Observacoes");
            spAlterar.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            spAlterar.Adicionar_Parametro("@seli_memo", SqlDbType.VarChar, sObservacoes);

            myConexao.Executar_Stored_Procedure(spAlterar);
        }

        /// <summary>
        /// Sends the new delivery date for this Pkey. Data_Entrega_Atual in memory is not changed,
        /// so it shows the new date only after Carregar runs again.
        /// </summary>
        public void Alterar_Data_Entrega(DateTime dNova_Entrega)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey"));
            }

            Stored_Procedure spConsulta = new Stored_Procedure("sp_clsPedido_Venda_Item_Alterar_Alterar_Data_Entrega");
            spConsulta.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            spConsulta.Adicionar_Parametro("@seli_deli_date", SqlDbType.DateTime, dNova_Entrega);

            myConexao.Executar_Stored_Procedure(spConsulta);
        }

        /// <summary>
        /// Sends the new billing date for this Pkey. The class keeps no billing date field to
        /// update.
        /// </summary>
        public void Alterar_Data_Faturamento(DateTime dNova_Data_Faturamento)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey"));
            }

            Stored_Procedure spConsulta = new Stored_Procedure("sp_clsPedido_Venda_Item_Alterar_Data_Faturamento");
            spConsulta.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            spConsulta.Adicionar_Parametro("@seli_fatu_date", SqlDbType.DateTime, dNova_Data_Faturamento);

            myConexao.Executar_Stored_Procedure(spConsulta);
        }

        #endregion
    }
}
