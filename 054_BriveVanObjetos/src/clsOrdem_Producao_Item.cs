/*
 * Keeps one production-order item record and reads and writes it through stored procedures on the
 * connection held by the base class. The keys to the Ordem_Producao, Produto,
 * Ordem_Producao_Programacao and Almoxarifado records are kept as strings, and each related object
 * is loaded from its key on the first read. Carregar and Carregar_Por_Produto find a row in two
 * different ways, and both copy it in through _Carregar_Campos, which also clears the cached
 * related objects. Salvar inserts when ID is empty and stores the key the insert returns;
 * otherwise it updates. Ajustar_Empenho loads the item if needed and then passes it to its order.
 */
using EVRANO;
using System;
using System.Collections.Generic;
using System.Data;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos
{
    /// <summary>
    /// mySessao, myConexao, myCarregado and Carregado are not declared in this class and come from
    /// ClasseBase.
    /// </summary>
    public class clsOrdem_Producao_Item : ClasseBase
    {
        /// <summary>
        /// Loaded on the first read and then cached. An empty key returns null without any database
        /// call.
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                if( myAlmoxarifado == null && myPoit_almx_fkey != string.Empty )
                {
                    // When the item's connection is open, the related object shares it. Otherwise
                    // the object builds its own connection from the connection string, and that
                    // connection is closed after the load so none is left open.
                    if( myConexao.Estado_Conexao == System.Data.ConnectionState.Open )
                    {
                        myAlmoxarifado = new clsAlmoxarifado( mySessao, myConexao );
                        // The key must be set before Carregar, because the load looks the record
                        // up by that key.
                        myAlmoxarifado.Pkey = myPoit_almx_fkey;
                        myAlmoxarifado.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado = new clsAlmoxarifado( mySessao, myConexao.String_Conexao );
                        myAlmoxarifado.Pkey = myPoit_almx_fkey;
                        myAlmoxarifado.Carregar();
                        myAlmoxarifado.Conexao.Fechar();
                    }
                }
                return myAlmoxarifado;
            }
            set
            {
                myAlmoxarifado = value;
                // Assigning null also clears the key, so a later read returns null and does not
                // reload the old record.
                if( value != null )
                    myPoit_almx_fkey = myAlmoxarifado.Pkey;
                else
                    myPoit_almx_fkey = string.Empty;
            }
        }
        public double Custo_Previsto
        {
            get
            {
                return myCusto_Previsto;
            }
            set
            {
                myCusto_Previsto = value;
            }
        }
        public double Custo_Unitario
        {
            get
            {
                return myCusto_Unitario;
            }
            set
            {
                myCusto_Unitario = value;
            }
        }
        /// <summary>
        /// Saved as Decimal. Atualizar_Quantidade writes a new value to the database but does not
        /// change this field.
        /// </summary>
        public double Quantidade_Requisitado
        {
            get
            {
                return myQuantidade_Requisitado;
            }
            set
            {
                myQuantidade_Requisitado = value;
            }
        }
        public double Quantidade_Estrutura
        {
            get
            {
                return myQuantidade_Estrutura;
            }
            set
            {
                myQuantidade_Estrutura = value;
            }
        }
        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
        {
            get
            {
                if( myOrdem_Producao_Programacao == null && myPoit_prom_fkey != string.Empty )
                {
                    if( myConexao.Estado_Conexao == System.Data.ConnectionState.Open )
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao( mySessao, myConexao );
                        myOrdem_Producao_Programacao.Pkey = myPoit_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao( mySessao, myConexao.String_Conexao );
                        myOrdem_Producao_Programacao.Pkey = myPoit_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                        myOrdem_Producao_Programacao.Conexao.Fechar();
                    }
                }
                return myOrdem_Producao_Programacao;
            }
            set
            {
                myOrdem_Producao_Programacao = value;
                if( value != null )
                    myPoit_prom_fkey = myOrdem_Producao_Programacao.Pkey;
                else
                    myPoit_prom_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Loads the same way as Almoxarifado. The setter reads value.Pkey without checking for
        /// null, so it needs a non-null order.
        /// </summary>
        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                if( myOrdem_Producao == null && myPoit_pror_fkey != string.Empty )
                {
                    if( myConexao.Estado_Conexao == System.Data.ConnectionState.Open )
                    {
                        myOrdem_Producao = new clsOrdem_Producao( mySessao, myConexao );
                        myOrdem_Producao.Pkey = myPoit_pror_fkey;
                        myOrdem_Producao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao = new clsOrdem_Producao( mySessao, myConexao.String_Conexao );
                        myOrdem_Producao.Pkey = myPoit_pror_fkey;
                        myOrdem_Producao.Carregar();
                        myOrdem_Producao.Conexao.Fechar();
                    }
                }
                return myOrdem_Producao;
            }
            set
            {
                myOrdem_Producao = value;
                myPoit_pror_fkey = myOrdem_Producao.Pkey;
            }
        }
        /// <summary>
        /// This relation is keyed by the product's ID rather than a Pkey, and the key is sent to
        /// the database as Char instead of a GUID.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if( myProduto == null && myPoit_prod_fkey != string.Empty )
                {
                    if( myConexao.Estado_Conexao == System.Data.ConnectionState.Open )
                    {
                        myProduto = new clsProduto( mySessao, myConexao );
                        myProduto.ID = myPoit_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto( mySessao, myConexao.String_Conexao );
                        myProduto.ID = myPoit_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                myPoit_prod_fkey = myProduto.ID;
            }
        }

        /// <summary>
        /// An empty or whitespace ID marks an item that has not been stored, and Salvar then
        /// inserts instead of updating.
        /// </summary>
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        /// <summary>
        /// Each string key below is paired with a cached object. The object stays null until its
        /// property is first read and is reset whenever the row is reloaded.
        /// </summary>
        private string myID = string.Empty; //poit_pkey

        private string myPoit_pror_fkey = string.Empty;
        private clsOrdem_Producao myOrdem_Producao = null;

        private string myPoit_prod_fkey = string.Empty;
        private clsProduto myProduto = null;

        private string myPoit_prom_fkey = string.Empty;
        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao = null;

        /// <summary>
        /// All four numbers start at 0 on a new item and are sent to the database as they are.
        /// </summary>
        private double myQuantidade_Estrutura = 0;
        private double myQuantidade_Requisitado = 0;
        private double myCusto_Unitario = 0;
        private double myCusto_Previsto = 0;

        private string myPoit_almx_fkey = string.Empty;
        private clsAlmoxarifado myAlmoxarifado = null;

        #region Contrutores
        public clsOrdem_Producao_Item(clsSessao objSessao) : base(objSessao) { }

        public clsOrdem_Producao_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsOrdem_Producao_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        public void Salvar()
        {
            Stored_Procedure objProc;
            if( string.IsNullOrWhiteSpace( myID ) )
            {
                objProc = new Stored_Procedure( "sp_EVRANO_clsOrdem_Producao_Item_Salvar_Inserir" );
                objProc.Adicionar_Parametro_Retorno( "@chave", System.Data.SqlDbType.UniqueIdentifier );
            }
            else
            {
                objProc = new Stored_Procedure( "sp_EVRANO_clsOrdem_Producao_Item_Salvar_Atualizar" );
                objProc.Adicionar_Parametro( "@poit_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse( myID ), false );
            }

            // The order key must hold a GUID before saving, because Guid.Parse throws on an empty
            // or badly formed string.
            objProc.Adicionar_Parametro( "@poit_pror_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse( myPoit_pror_fkey ), false );
            // The value is read through the Ordem_Producao_Programacao getter, so this call can
            // load that object from the database before the save.
            if ( !string.IsNullOrWhiteSpace( myPoit_prom_fkey ) )
                objProc.Adicionar_Parametro( "@poit_prom_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse( Ordem_Producao_Programacao.Pkey ), false );
            else
                objProc.Adicionar_Parametro( "@poit_prom_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false );
            // Reading Produto loads the product if it is not cached, and its ID becomes the
            // parameter.
            objProc.Adicionar_Parametro( "@poit_prod_fkey", System.Data.SqlDbType.Char, Produto.ID, false );
            objProc.Adicionar_Parametro( "@poit_qty_estrutura", System.Data.SqlDbType.Decimal, myQuantidade_Estrutura, false );
            objProc.Adicionar_Parametro( "@poit_qty_requisitado",System.Data.SqlDbType.Decimal, myQuantidade_Requisitado, false );
            objProc.Adicionar_Parametro( "@poit_custo_unitario", System.Data.SqlDbType.Money, myCusto_Unitario, false );
            objProc.Adicionar_Parametro( "@poit_custo_unitario_previsto", System.Data.SqlDbType.Money, myCusto_Previsto, false );
            // Reading Almoxarifado can likewise load the object; its Pkey must parse as a GUID.
            objProc.Adicionar_Parametro( "@poit_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse( Almoxarifado.Pkey ), false );

            try
            {
                myConexao.Executar_Stored_Procedure( objProc );
            }
            catch (Exception ex)
            {
                // Database errors are passed through Traduzir_Erro before they are rethrown, and
                // myID is left unchanged.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( ex );
            }

            // ID is still empty at this point only after an insert, so only inserts take the
            // returned key and mark the item as loaded.
            if( string.IsNullOrWhiteSpace( myID ) )
            {
                myID = objProc.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Needs an ID. Returns true and fills the fields when the procedure finds a row; with no
        /// row it returns false and leaves the fields as they were.
        /// </summary>
        public bool Carregar()
        {
            if( string.IsNullOrWhiteSpace( myID ) ) throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new CALTARIX.Exceptions.CampoNaoPreenchido_Exception( "ID" ) );

            var objProc = new Stored_Procedure( "sp_EVRANO_clsOrdem_Producao_Item_Carregar_ID" );
            objProc.Adicionar_Parametro( "@ID", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse( myID ), false );

            try
            {
                myConexao.Carregar_Stored_Procedure( objProc, ConexaoSqlClient.eTipo_Retorno_SP.CompletoDataSet );
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( ex );
            }

            if( objProc.Retorno_DataSet.Tables[0].Rows.Count > 0 )
            {
                _Carregar_Campos( objProc.Retorno_DataSet );
            }

            bool bRetorno = objProc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after _Carregar_Campos has copied the values out of it.
            objProc.Retorno_DataSet.Dispose();
            objProc = null;
            return bRetorno;
        }
        /// <summary>
        /// Reads only the first row of the first table. Key columns go through ToString, so a NULL
        /// column becomes an empty string, and a NULL poit_prom_fkey leaves
        /// Ordem_Producao_Programacao null.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["poit_pkey"].ToString();

            myPoit_pror_fkey = dsQry.Tables[0].Rows[0]["poit_pror_fkey"].ToString();
            // Each cached object is cleared next to its new key, so the next read loads the record
            // that matches the new key.
            myOrdem_Producao = null;

            myPoit_prod_fkey = dsQry.Tables[0].Rows[0]["poit_prod_fkey"].ToString();
            myProduto = null;

            myPoit_prom_fkey = dsQry.Tables[0].Rows[0]["poit_prom_fkey"].ToString();
            myOrdem_Producao_Programacao = null;

            myQuantidade_Estrutura = Convert.ToDouble( dsQry.Tables[0].Rows[0]["poit_qty_estrutura"] );
            myQuantidade_Requisitado = Convert.ToDouble( dsQry.Tables[0].Rows[0]["poit_qty_requisitado"] );
            myCusto_Unitario = Convert.ToDouble( dsQry.Tables[0].Rows[0]["poit_custo_unitario"] );
            myCusto_Previsto = Convert.ToDouble( dsQry.Tables[0].Rows[0]["poit_custo_unitario_previsto"] );

            myPoit_almx_fkey = dsQry.Tables[0].Rows[0]["poit_almx_fkey"].ToString();
            myAlmoxarifado = null;
        }
        /// <summary>
        /// Finds the item by the pair of order key and product key, which must both be set before
        /// the call. The order key is checked first, so when both are missing the error names the
        /// order.
        /// </summary>
        public bool Carregar_Por_Produto()
        {
            if( string.IsNullOrWhiteSpace( myPoit_pror_fkey ) ) throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new CALTARIX.Exceptions.CampoNaoPreenchido_Exception( "Ordem de Produção" ) );
            if( string.IsNullOrWhiteSpace( myPoit_prod_fkey ) ) throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new CALTARIX.Exceptions.CampoNaoPreenchido_Exception( "Produto" ) );

            var objProc = new Stored_Procedure( "sp_EVRANO_clsOrdem_Producao_Item_Carregar_Por_Produto" );
            objProc.Adicionar_Parametro( "@poit_prod_fkey", System.Data.SqlDbType.Char, myPoit_prod_fkey, false );
            objProc.Adicionar_Parametro( "@poit_pror_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse( myPoit_pror_fkey ), false );

            try
            {
                myConexao.Carregar_Stored_Procedure( objProc, ConexaoSqlClient.eTipo_Retorno_SP.CompletoDataSet );
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( ex );
            }

            if( objProc.Retorno_DataSet.Tables[0].Rows.Count > 0 )
            {
                _Carregar_Campos( objProc.Retorno_DataSet );
            }

            bool bRetorno = objProc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objProc.Retorno_DataSet.Dispose();
            objProc = null;
            return bRetorno;
        }
        /// <summary>
        /// Updates only the two quantity columns of the stored row. The in-memory fields stay as
        /// they were until the item is reloaded. The first parameter is the requested quantity and
        /// the second the structure quantity.
        /// </summary>
        public void Atualizar_Quantidade( double dQuantidade_Requisitado, double dQuantidade_Estrutura )
        {
            if( string.IsNullOrWhiteSpace( myID ) ) throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new CALTARIX.Exceptions.CampoNaoPreenchido_Exception( "ID" ) );

            var objProc = new Stored_Procedure( "sp_EVRANO_clsOrdem_Producao_Item_Atualizar_Quantidade" );
            objProc.Adicionar_Parametro( "@poit_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse( myID ), false );
            objProc.Adicionar_Parametro( "@poit_qty_estrutura", System.Data.SqlDbType.Decimal, dQuantidade_Estrutura, false);
            objProc.Adicionar_Parametro( "@poit_qty_requisitado", System.Data.SqlDbType.Decimal, dQuantidade_Requisitado, false);
            // Unlike Salvar and Carregar, this call does not pass errors through Traduzir_Erro.
            myConexao.Executar_Stored_Procedure( objProc );
        }
        public List< clsEmpenho > Pegar_Empenhos()
        {
            // Passes this item and its connection to clsEstoque.Pegar_Empenhos and returns that
            // list.
            return clsEstoque.Pegar_Empenhos( myConexao, this );
        }

        public void Ajustar_Empenho()
        {
            if( string.IsNullOrWhiteSpace( myID ) )
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro( new CALTARIX.Exceptions.CampoNaoPreenchido_Exception( "ID" ) );

            // Loading first fills myPoit_pror_fkey, so the Ordem_Producao getter below can find
            // the order. An item that is already loaded is not read again.
            if( !Carregado )
                Carregar();

            Ordem_Producao.Ajustar_Empenho( this );
        }
    }
}
