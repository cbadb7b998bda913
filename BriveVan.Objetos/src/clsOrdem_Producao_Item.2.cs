/*
 * Represents one production-order item row, holding its own key, quantities and costs plus string
 * keys to the order, product, programação and almoxarifado it points to. Each related object is
 * read lazily: its getter builds and loads it from the stored key on first access and caches it,
 * and Carregar or Carregar_Por_Produto clear those caches whenever new keys arrive. Salvar chooses
 * the insert or the update procedure from whether ID is blank, and takes the new key from the
 * insert's return value. Atualizar_Quantidade, Pegar_Empenhos and Ajustar_Empenho act on an item
 * already identified by ID, the last one handing the work to the owning order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe item da ordem de produção
    /// </summary>
    public class clsOrdem_Producao_Item : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        /// <summary>
        /// Blank means the item has not been saved or loaded yet; Salvar, Carregar,
        /// Atualizar_Quantidade and Ajustar_Empenho all branch or stop on this.
        /// </summary>
        private string myID = string.Empty;

        /// <summary>
        /// Key of the owning order, kept apart from myOrdem_Producao so the order is only read from
        /// the database when someone reads Ordem_Producao.
        /// </summary>
        private string myPoit_pror_fkey = string.Empty; // GUID

        private clsOrdem_Producao myOrdem_Producao = null;
        /// <summary>
        /// Ordem de Produção
        /// </summary>
        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                // Loads only when nothing is cached and a key exists; an empty key makes the
                // getter return null without any database call.
                if (myOrdem_Producao == null && myPoit_pror_fkey != string.Empty)
                {

                    // With an open connection the order reuses it, so the read runs on the same
                    // connection as the caller's work; otherwise the order gets its own connection
                    // built from the connection string.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
                        myOrdem_Producao.Pkey = myPoit_pror_fkey;
                        myOrdem_Producao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao.Pkey = myPoit_pror_fkey;
                        myOrdem_Producao.Carregar();
                        // In this branch the order owns its connection, so that connection is
                        // closed once the load is done; the loaded object stays cached with its
                        // fields filled.
                        myOrdem_Producao.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao;
            }
            set
            {
                myOrdem_Producao = value;
                // Setting the object also rewrites the key, so Salvar sends the new order's key;
                // Pkey is read directly from the value, so it must not be null.
                myPoit_pror_fkey = myOrdem_Producao.Pkey;
            }
        }

        private string myPoit_prod_fkey = string.Empty; // GUID

        private clsProduto myProduto = null;
        /// <summary>
        /// Produto
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // Same lazy-load rule as Ordem_Producao: the first read with a non-empty key loads
                // and caches the product, and later reads reuse it.
                if (myProduto == null && myPoit_prod_fkey != string.Empty)
                {

                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myPoit_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myPoit_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set 
            {
                myProduto = value;
                // Keeps the product key in step with the object; as with Ordem_Producao, the
                // value's Pkey is read directly, so it must not be null.
                myPoit_prod_fkey = myProduto.Pkey;
            }
        }

        private string myPoit_prom_fkey = string.Empty; // GUID

        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao = null;
        /// <summary>
        /// Programação da Ordem de Produção
        /// </summary>
        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
        {
            get
            {
                if (myOrdem_Producao_Programacao == null && myPoit_prom_fkey != string.Empty)
                {

                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                        myOrdem_Producao_Programacao.Pkey = myPoit_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao.String_Conexao);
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
                // Null clears the key as well, which makes Salvar send DBNull for @poit_prom_fkey
                // and makes the getter return null.
                if (value != null) myPoit_prom_fkey = myOrdem_Producao_Programacao.Pkey;
                else myPoit_prom_fkey = string.Empty;
            }
        }

        private decimal myQuantidade_Estrutura = 0;
        /// <summary>
        /// Quantidade
        /// </summary>
        public decimal Quantidade_Estrutura
        {
            get { return myQuantidade_Estrutura; }
            set { myQuantidade_Estrutura = value; }
        }

        private decimal myQuantidade_Requisitado = 0;
        /// <summary>
        /// Quantidade Requisitada
        /// </summary>
        public decimal Quantidade_Requisitado
        {
            get { return myQuantidade_Requisitado; }
            set { myQuantidade_Requisitado = value; }
        }

        private decimal myCusto_Unitario = 0;
        /// <summary>
        /// Custo unitário
        /// </summary>
        public decimal Custo_Unitario
        {
            get { return myCusto_Unitario; }
            set { myCusto_Unitario = value; }
        }

        private decimal myCusto_Previsto = 0;
        /// <summary>
        /// Custo previsto
        /// </summary>
        public decimal Custo_Previsto
        {
            get { return myCusto_Previsto; }
            set { myCusto_Previsto = value; }
        }

        private string myPoit_almx_fkey = string.Empty; // GUID

        private clsAlmoxarifado myAlmoxarifado = null;
        /// <summary>
        /// Almoxarifado
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                if (myAlmoxarifado == null && myPoit_almx_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado.Pkey = myPoit_almx_fkey;
                        myAlmoxarifado.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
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
                // Null empties the key, so later reads of Almoxarifado return null without
                // touching the database.
                if (value != null) myPoit_almx_fkey = myAlmoxarifado.Pkey;
                else myPoit_almx_fkey = string.Empty;
            }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// The three constructors hand the session and either no connection, a connection string or
        /// an existing connection to ClasseBase; the lazy getters later reuse whatever myConexao
        /// that produces.
        /// </summary>
        public clsOrdem_Producao_Item(clsSessao objSessao) : base(objSessao) { }
        public clsOrdem_Producao_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsOrdem_Producao_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos de Inserir/Atualizar os Campos
        /// <summary>
        /// Salva os dados no banco
        /// Caso ainda não exista, insere
        /// Caso já exista, atualiza
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objQuery;

            // Blank ID picks the insert procedure, which hands back the new key through @chave;
            // otherwise the update procedure targets the row by @poit_pkey.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objQuery = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Item_Salvar_Inserir");
                objQuery.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                objQuery = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Item_Salvar_Atualizar");
                objQuery.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            }

            // The order key is sent on both paths and parsed as a Guid, so it must hold GUID text
            // before saving.
            objQuery.Adicionar_Parametro("@poit_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPoit_pror_fkey), false);

            // The Pkey is read through the Ordem_Producao_Programacao getter, which loads the
            // programação from the database first if only its key is known.
            if (!string.IsNullOrWhiteSpace(myPoit_prom_fkey))
                objQuery.Adicionar_Parametro("@poit_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Ordem_Producao_Programacao.Pkey), false);
            else
                objQuery.Adicionar_Parametro("@poit_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);

            // The product key is sent as Char rather than UniqueIdentifier; reading Produto here
            // may trigger its lazy load.
            objQuery.Adicionar_Parametro("@poit_prod_fkey", SqlDbType.Char, Produto.Pkey, false);
            objQuery.Adicionar_Parametro("@poit_qty_estrutura", SqlDbType.Decimal, myQuantidade_Estrutura, false);
            objQuery.Adicionar_Parametro("@poit_qty_requisitado", SqlDbType.Decimal, myQuantidade_Requisitado, false);
            objQuery.Adicionar_Parametro("@poit_custo_unitario", SqlDbType.Money, myCusto_Unitario, false);
            objQuery.Adicionar_Parametro("@poit_custo_unitario_previsto", SqlDbType.Money, myCusto_Previsto, false);
            // Reading Almoxarifado here also goes through its lazy getter, which may load it
            // before its Pkey is parsed.
            objQuery.Adicionar_Parametro("@poit_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Almoxarifado.Pkey), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objQuery);
            }
            catch (Exception ex)
            {
                // Any failure from the procedure is passed to Erros.Traduzir_Erro and the
                // exception it returns is thrown instead.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // The blank check still reflects the state before the call, so only an insert copies
            // the returned key into myID and marks the object loaded; an update leaves ID as it
            // was.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objQuery.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        #endregion

        #region Métodos de Carregar
        /// <summary>
        /// Carrega os dados do objeto a partir do banco de dados
        /// </summary>
        public bool Carregar()
        {
            // Without an ID there is nothing to look up, so a CampoNaoPreenchido error naming ID
            // is thrown before any database call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(
                        new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQuery = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Item_Carregar_ID");

            objQuery.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.Data_Set);
            }
            catch(Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only the first table is read; with no row the fields keep their current values and
            // false is returned.
            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQuery.Retorno_DataSet);
            }

            bool bCarregado = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The dataset is released before returning, since only the values copied into the
            // fields are kept.
            objQuery.Retorno_DataSet.Dispose();
            objQuery = null;

            return bCarregado;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields, so callers must have checked
        /// that a row exists; each cached related object is reset to null so its getter loads it
        /// again with the new key instead of returning the old one.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded, which Ajustar_Empenho checks to avoid reading the row a
            // second time.
            myCarregado = true;

            // ToString gives the key as text; a database NULL becomes an empty string, which the
            // lazy getters and Salvar treat as no relation.
            myID = dsQry.Tables[0].Rows[0]["poit_pkey"].ToString();
            myPoit_pror_fkey = dsQry.Tables[0].Rows[0]["poit_pror_fkey"].ToString();
            myOrdem_Producao = null;
            myPoit_prod_fkey = dsQry.Tables[0].Rows[0]["poit_prod_fkey"].ToString();
            myProduto = null;
            myPoit_prom_fkey = dsQry.Tables[0].Rows[0]["poit_prom_fkey"].ToString();
            myOrdem_Producao_Programacao = null;
            // Convert.ToDecimal cannot convert DBNull, so these four columns must come back
            // non-null.
            myQuantidade_Estrutura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["poit_qty_estrutura"]);
            myQuantidade_Requisitado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["poit_qty_requisitado"]);
            myCusto_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["poit_custo_unitario"]);
            myCusto_Previsto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["poit_custo_unitario_previsto"]);
            myPoit_almx_fkey = dsQry.Tables[0].Rows[0]["poit_almx_fkey"].ToString();
            myAlmoxarifado = null;
        }

        /// <summary>
        /// Carrega por produto
        /// </summary>
        public bool Carregar_Por_Produto()
        {
            // Both the order key and the product key must be set, for example through the
            // Ordem_Producao and Produto setters, before the lookup; each missing one raises its
            // own CampoNaoPreenchido error.
            if (string.IsNullOrWhiteSpace(myPoit_pror_fkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(
                        new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Ordem de Produção"));
            }

            if (string.IsNullOrWhiteSpace(myPoit_prod_fkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(
                        new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Produto"));
            }

            Stored_Procedure objQuery = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Item_Carregar_Por_Produto");

            // The lookup is by the pair of product and order; when a row is found,
            // _Carregar_Campos overwrites ID and every other field with that row.
            objQuery.Adicionar_Parametro("@poit_prod_fkey", SqlDbType.Char, myPoit_prod_fkey, false);
            objQuery.Adicionar_Parametro("@poit_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPoit_pror_fkey), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.Data_Set);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQuery.Retorno_DataSet);
            }

            bool bCarregado = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objQuery.Retorno_DataSet.Dispose();
            objQuery = null;

            return bCarregado;
        }

        #endregion

        /// <summary>
        /// Atualiza a quantidade do item
        /// </summary>
        public void Atualizar_Quantidade(decimal dQuantidade_Requisitado, decimal dQuantidade_Estrutura)
        {
            // Requires a saved item, since the update is addressed by its ID.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(
                        new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQuery = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Item_Atualizar_Quantidade");

            objQuery.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            objQuery.Adicionar_Parametro("@poit_qty_estrutura", SqlDbType.Decimal, dQuantidade_Estrutura, false);
            objQuery.Adicionar_Parametro("@poit_qty_requisitado", SqlDbType.Decimal, dQuantidade_Requisitado, false);

            // Only the stored row changes: myQuantidade_Requisitado and myQuantidade_Estrutura
            // keep their old values until the item is loaded again, and unlike Salvar a failure
            // here is not passed through Traduzir_Erro.
            myConexao.Executar_Stored_Procedure(objQuery);
        }

        /// <summary>
        /// Recupera os empenhos do item
        /// </summary>
        /// <returns></returns>
        public List<Complexos.clsEmpenho> Pegar_Empenhos()
        {
            // The query is done by the stock class, which receives this item and its connection.
            return BriveVan.Objetos.Complexos.clsEstoque.Pegar_Empenhos(myConexao, this);
        }

        /// <summary>
        /// Ajusta os empenhos conforme a soma das quantidades de produção do item
        /// </summary>
        public void Ajustar_Empenho()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(
                        new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            // Loads the row first if it has not been loaded, so that the order key is known when
            // Ordem_Producao is read.
            if (!Carregado) Carregar();
            // The owning order does the actual adjustment, receiving this item.
            Ordem_Producao.Ajustar_Empenho(this);
        }
    }
}
