/*
 * Keeps one sales-order item and loads it by its integer ID or by its GUID Pkey through stored
 * procedures on the base-class connection. The related product, order and position objects are
 * loaded from their stored keys on the first read and cached until the next load. Every other
 * operation needs Pkey and runs a single stored procedure that writes to or reads from the stored
 * row. These operations do not change the fields held in memory.
 */
using System;
using EVRANO;
using CALTARIX.Exceptions;
using System.Data.SqlClient;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// The attribute links the class to the Sell_Order_Iten table with seli_id as its column. The
    /// property attribute below links Data_Entrega_Atual to seli_deli_date.
    /// </summary>
    [CALTARIX_TabelaMetadado("Sell_Order_Iten", "seli_id", false)]
    public class clsPedido_Venda_Item : ClasseBaseV2<clsPedido_Venda_Item>
    {

        /// <summary>
        /// Returns the raw product key and never triggers a database load, unlike Produto.
        /// </summary>
        public string Produto_ID
        {
            get { return mySeli_Prod_Fkey; }
        }
        public clsProduto Produto
        {
            get
            {
                // An empty key means no product, so the getter returns null. The product is loaded
                // once and cached until it is reassigned or the item is reloaded.
                if (myProduto == null && mySeli_Prod_Fkey != string.Empty)
                {
                    // When the item's connection is open, the product shares it. Otherwise the
                    // product uses its own connection from the connection string, which is closed
                    // after the load.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = mySeli_Prod_Fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = mySeli_Prod_Fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                // The setter reads value.ID, so it needs a non-null product.
                mySeli_Prod_Fkey = myProduto.ID;
            }

        }

        /// <summary>
        /// Returns the raw order key and does not load the order.
        /// </summary>
        public string Pedido_Venda_Pkey
        {
            get { return mySeli_selo_fkey; }
        }
        public clsPedido_Venda Pedido_Venda
        {
            get
            {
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
                // As with Produto, the assigned order must not be null, because its Pkey is read
                // here.
                mySeli_selo_fkey = myPedido_Venda.Pkey;
            }

        }

        /// <summary>
        /// Keyed by mySeli_Selip_ID and looked up through the position's ID. An empty key,
        /// including one that came from a NULL column, returns null.
        /// </summary>
        public clsPosicao_Item_Pedido_Venda Posicao_Item_Pedido_Venda
        {
            get
            {
                if( myPosicao_Item_Pedido_Venda == null && mySeli_Selip_ID != string.Empty )
                {
                    if ( myConexao.Estado_Conexao == ConnectionState.Open )
                    {
                        myPosicao_Item_Pedido_Venda = new clsPosicao_Item_Pedido_Venda( mySessao, myConexao );
                        myPosicao_Item_Pedido_Venda.ID = mySeli_Selip_ID;
                        myPosicao_Item_Pedido_Venda.Carregar();
                    }
                    else
                    {
                        myPosicao_Item_Pedido_Venda = new clsPosicao_Item_Pedido_Venda( mySessao, myConexao.String_Conexao );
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

        /// <summary>
        /// An empty Pkey and int.MinValue in ID or Item_Posicao mean not set. Carregar tests ID and
        /// Pkey against these values.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;
        public int ID { get; set; } = int.MinValue;
        public int Item_Posicao { get; set; } = int.MinValue;

        [CALTARIX_CampometaDado( "seli_deli_date" )]
        public DateTime Data_Entrega_Atual { get; set; } = DateTime.MinValue;

        private string mySeli_Prod_Fkey = string.Empty;
        private clsProduto myProduto = null;

        private string mySeli_selo_fkey = string.Empty;
        private clsPedido_Venda myPedido_Venda = null;

        private string mySeli_Selip_ID = string.Empty;
        private clsPosicao_Item_Pedido_Venda myPosicao_Item_Pedido_Venda = null;

        public clsPedido_Venda_Item( clsSessao objSessao ) : base( objSessao ) { }

        public clsPedido_Venda_Item( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao ) { }

        public clsPedido_Venda_Item( clsSessao objSessao, ConexaoSqlClient objConexao ) : base( objSessao, objConexao ) { }

        public void Salvar()
        {
        }

        /// <summary>
        /// Needs either ID or Pkey. ID wins when it is 0 or more: with ID 12 the ID procedure runs
        /// even if Pkey is set. With ID at int.MinValue the Pkey procedure runs, and Pkey must
        /// parse as a GUID. Returns false when no row is found.
        /// </summary>
        public bool Carregar()
        {
            if( Pkey.Trim() == string.Empty && ID == int.MinValue )
            {
                throw Erros.Traduzir_Erro( new CALTARIX.Exceptions.CampoNaoPreenchido_Exception( "ID ou Pkey" ) );
            }

            Stored_Procedure objProc;

            // A negative ID other than int.MinValue passes the check above but still goes to the
            // Pkey procedure.
            if (ID >= 0)
            {
                objProc = new Stored_Procedure( "sp_clsPedido_Venda_Item_Carregar_ID" );
                objProc.Adicionar_Parametro( "@seli_id", SqlDbType.Int, ID, false );
            }
            else
            {
                objProc = new Stored_Procedure( "sp_clsPedido_Venda_Item_Carregar_Pkey" );
                objProc.Adicionar_Parametro( "@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse( Pkey ), false );
            }

            try
            {
                myConexao.Carregar_Stored_Procedure( objProc, ConexaoSqlClient.eTipo_Retorno_SP.CompletoDataSet );
            }
            catch( Exception ex )
            {
                throw Erros.Traduzir_Erro( ex );
            }

            if( objProc.Retorno_DataSet.Tables[0].Rows.Count > 0 )
            {
                _Carregar_Campos( objProc.Retorno_DataSet );
            }

            bool bRetorno = objProc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed after its values have been copied into the fields.
            objProc.Retorno_DataSet.Dispose();
            return bRetorno;
        }

        /// <summary>
        /// Reads only the first row of the first table. Convert.ToInt32 and Convert.ToDateTime
        /// throw on DBNull, so seli_id, seli_orde and seli_deli_date must hold values.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            Pkey = dsQry.Tables[0].Rows[0]["seli_pkey"].ToString();
            ID = Convert.ToInt32( dsQry.Tables[0].Rows[0]["seli_id"] );
            Item_Posicao = Convert.ToInt32(dsQry.Tables[0].Rows[0]["seli_orde"]);
            mySeli_Prod_Fkey = dsQry.Tables[0].Rows[0]["seli_prod_fkey"].ToString();

            mySeli_selo_fkey = dsQry.Tables[0].Rows[0]["seli_selo_fkey"].ToString();

            Data_Entrega_Atual = Convert.ToDateTime( dsQry.Tables[0].Rows[0]["seli_deli_date"] );

            // The cached position, product and order are cleared so the next read reloads them
            // with the new keys.
            myProduto = null;
            myPedido_Venda = null;
            myPosicao_Item_Pedido_Venda = null;
            // A NULL seli_selip_id becomes an empty string here, which leaves
            // Posicao_Item_Pedido_Venda returning null.
            mySeli_Selip_ID = dsQry.Tables[0].Rows[0]["seli_selip_id"].ToString();
        }

        /// <summary>
        /// Records a quantity for this item together with the current session's ID. Pkey must be
        /// set; a Pkey of only spaces counts as empty. Location and notes are sent as empty strings
        /// when they are left out.
        /// </summary>
        public void Registrar_Separacao( double dQuantidade, string sLocalizacao = "", string sObservacoes = "" )
        {
            if ( Pkey.Trim() == string.Empty )
            {
                throw Erros.Traduzir_Erro( new CALTARIX.Exceptions.CampoNaoPreenchido_Exception( "Pkey" ) );
            }

            var objProc = new Stored_Procedure( "sp_clsPedido_Venda_Item_Registrar_Separacao" );
            objProc.Adicionar_Parametro( "@sessa_id", SqlDbType.Int, mySessao.ID, false );
            objProc.Adicionar_Parametro( "@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse( Pkey ), false );
            objProc.Adicionar_Parametro( "@Quantidade", SqlDbType.Decimal, dQuantidade, false );
            objProc.Adicionar_Parametro( "@Localizacao", SqlDbType.VarChar, sLocalizacao, false );
            objProc.Adicionar_Parametro( "@Observacoes", SqlDbType.VarChar, sObservacoes, false );

            myConexao.Executar_Stored_Procedure( objProc );
        }

        public double Pegar_Qtde_Pendente_Separacao()
        {
            if ( Pkey.Trim() == string.Empty )
            {
                throw Erros.Traduzir_Erro( new CALTARIX.Exceptions.CampoNaoPreenchido_Exception( "Pkey" ) );
            }

            var objProc = new Stored_Procedure( "sp_clsPedido_Venda_Item_Pegar_Qtde_Pendente_Separacao" );
            objProc.Adicionar_Parametro( "@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse( Pkey ), false );
            objProc.Adicionar_Parametro_Retorno( "@Quantidade", SqlDbType.Decimal );

            myConexao.Executar_Stored_Procedure( objProc );
            return Convert.ToDouble( objProc.Retorno_Valor );
        }

        /// <summary>
        /// Writes the new text to seli_memo in the stored row. No field of this object holds the
        /// notes.
        /// </summary>
        public void Alterar_Observacoes(string sObservacoes)
        {
            if ( string.IsNullOrWhiteSpace( Pkey ) )
            {
                throw Erros.Traduzir_Erro( new CALTARIX.Exceptions.CampoNaoPreenchido_Exception( "Pkey" ) );
            }

            var objProc = new Stored_Procedure( "sp_clsPedido_Venda_Item_Alterar_Observacoes" );
            objProc.Adicionar_Parametro( "@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse( Pkey ), false );
            objProc.Adicionar_Parametro( "@seli_memo", SqlDbType.VarChar, sObservacoes, false );
            myConexao.Executar_Stored_Procedure( objProc );
        }

        /// <summary>
        /// Changes seli_deli_date in the stored row only. Data_Entrega_Atual keeps its old value
        /// until Carregar runs again.
        /// </summary>
        public void Alterar_Data_Entrega(DateTime dNova_Entrega)
        {
            if ( string.IsNullOrWhiteSpace( Pkey ) )
            {
                throw Erros.Traduzir_Erro( new CALTARIX.Exceptions.CampoNaoPreenchido_Exception( "Pkey" ) );
            }

            var objProc = new Stored_Procedure( "sp_clsPedido_Venda_Item_Alterar_Alterar_Data_Entrega" );
            objProc.Adicionar_Parametro( "@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse( Pkey ), false );
            objProc.Adicionar_Parametro( "@seli_deli_date", SqlDbType.DateTime, dNova_Entrega, false );
            myConexao.Executar_Stored_Procedure( objProc );
        }

        /// <summary>
        /// Changes seli_fatu_date in the stored row. No field in this class holds that date.
        /// </summary>
        public void Alterar_Data_Faturamento(DateTime dNova_Data_Faturamento)
        {
            if ( string.IsNullOrWhiteSpace( Pkey ) )
            {
                throw Erros.Traduzir_Erro( new CALTARIX.Exceptions.CampoNaoPreenchido_Exception( "Pkey" ) );
            }

            var objProc = new Stored_Procedure( "sp_clsPedido_Venda_Item_Alterar_Data_Faturamento" );
            objProc.Adicionar_Parametro( "@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse( Pkey ), false );
            objProc.Adicionar_Parametro( "@seli_fatu_date", SqlDbType.DateTime, dNova_Data_Faturamento, false );
            myConexao.Executar_Stored_Procedure( objProc );
        }

    }
}
