/*
 * Represents one item of a production order and stores it through stored procedures. The item
 * holds the text keys of its order, product, programming and warehouse, plus its quantities and
 * costs. Each related object is loaded on first access from its key and cached. Salvar inserts
 * when there is no ID and updates otherwise. Carregar and Carregar_Por_Produto copy a returned row
 * into the fields through _Carregar_Campos, which also drops the cached objects so they reload
 * from the new keys.
 */
using System;
using System.Collections.Generic;

using System.Data;
using Microsoft.Data.SqlClient;

using CALTARIX;
using CALTARIX.Exceptions;


using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Related objects are loaded lazily and cached: each getter creates and loads the object only
    /// when its cache is null and its key is non-empty, and each setter keeps the key in step with
    /// the object.
    /// </summary>
    public class clsOrdem_Producao_Item : ClasseBase
    {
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
        /// Key as GUID text; empty or whitespace means not yet saved, which makes Salvar insert
        /// instead of update, and Guid.Parse in the other methods needs it to be valid GUID text.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Foreign keys as text, filled by _Carregar_Campos or by the property setters; an empty
        /// string means unset, and the lazy getters then return null.
        /// </summary>
        private string myPoit_pror_fkey = string.Empty;
        private string myPoit_prod_fkey = string.Empty;
        private string myPoit_prom_fkey = string.Empty;
        private string myPoit_almx_fkey = string.Empty;

        /// <summary>
        /// Caches for the lazy getters; null means not loaded yet, and _Carregar_Campos resets them
        /// to null whenever the keys are replaced.
        /// </summary>
        private clsOrdem_Producao myOrdem_Producao;
        private clsProduto myProduto;
        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao;

        private decimal myQuantidade_Estrutura;
        private decimal myQuantidade_Requisitado;
        private decimal myCusto_Unitario;
        private decimal myCusto_Previsto;

        private clsAlmoxarifado myAlmoxarifado;
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                // Loads only once: a set cache is returned as is, even if the key was changed
                // since.
                if (myAlmoxarifado == null)
                {
                    if (myPoit_almx_fkey != string.Empty)
                    {
                        // Reuses this object's connection when it is already open; otherwise the
                        // warehouse gets its own connection from the same connection string.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                            // Only the connection made for this load is closed; in the other
                            // branch the shared connection stays open for its owner.
                            myAlmoxarifado.Conexao.Fechar();
                        }
                    }
                }

                return myAlmoxarifado;
            }
            set
            {
                myAlmoxarifado = value;
                if (value != null)
                {
                    // Copies the key so Salvar and later reloads see the same warehouse as the
                    // object just assigned.
                    myPoit_almx_fkey = myAlmoxarifado.Pkey;
                }
                else
                {
                    // Null clears the key, so the getter returns null again instead of reloading
                    // the old warehouse.
                    myPoit_almx_fkey = string.Empty;
                }
            }
        }
        
        public decimal Custo_Previsto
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

        public decimal Custo_Unitario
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

        public decimal Quantidade_Requisitado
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

        public decimal Quantidade_Estrutura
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
                // Same load-once pattern as Almoxarifado, keyed by myPoit_prom_fkey.
                if (myOrdem_Producao_Programacao == null)
                {
                    if (myPoit_prom_fkey != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                }

                return myOrdem_Producao_Programacao;
            }
            set
            {
                myOrdem_Producao_Programacao = value;
                if (value != null)
                {
                    myPoit_prom_fkey = myOrdem_Producao_Programacao.Pkey;
                }
                else
                {
                    myPoit_prom_fkey = string.Empty;
                }
            }
        }

        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                // Same load-once pattern as Almoxarifado, keyed by myPoit_pror_fkey.
                if (myOrdem_Producao == null)
                {
                    if (myPoit_pror_fkey != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                            myOrdem_Producao.Conexao.Fechar();
                        }
                    }
                }

                return myOrdem_Producao;
            }
            set
            {
                myOrdem_Producao = value;
                myPoit_pror_fkey = value != null ? myOrdem_Producao.Pkey : string.Empty;
            }
        }

        public clsProduto Produto
        {
            get
            {
                // Same load-once pattern as Almoxarifado, keyed by myPoit_prod_fkey.
                if (myProduto == null)
                {
                    if (myPoit_prod_fkey != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                }

                return myProduto;
            }
            set
            {
                myProduto = value;
                myPoit_prod_fkey = value != null ? myProduto.Pkey : string.Empty;
            }
        }

        #region "Construtor"
        public clsOrdem_Producao_Item(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsOrdem_Producao_Item(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsOrdem_Producao_Item(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
		{ }
        #endregion

        #region "Métodos"
        /// <summary>
        /// The ID chooses the procedure: blank inserts and reads the new key back, set updates the
        /// row with that key. Order, product and warehouse must be set, since their keys are parsed
        /// or read without a check.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure oSP;

            if (string.IsNullOrWhiteSpace(myID))
            {
                oSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Item_Salvar_Inserir");
                // The output parameter receives the generated key, which is read after execution
                // and stored in myID.
                oSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                oSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Item_Salvar_Atualizar");
                oSP.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            }

            // Guid.Parse throws FormatException if the order key is empty, so an item cannot be
            // saved without an order.
            oSP.Adicionar_Parametro("@poit_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPoit_pror_fkey), false);

            if (!string.IsNullOrWhiteSpace(myPoit_prom_fkey))
            {
                // The key is read through the property, so a programming that is not cached yet is
                // loaded from the database before saving.
                oSP.Adicionar_Parametro("@poit_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Ordem_Producao_Programacao.Pkey), false);
            }
            else
            {
                // With no programming, the parameter is sent as NULL instead of parsing an empty
                // key.
                oSP.Adicionar_Parametro("@poit_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }

            // The product key goes as Char text rather than a GUID, and reading Produto loads the
            // product first if it is not cached.
            oSP.Adicionar_Parametro("@poit_prod_fkey", SqlDbType.Char, this.Produto.Pkey, false);
            oSP.Adicionar_Parametro("@poit_qty_estrutura", SqlDbType.Decimal, myQuantidade_Estrutura, false);
            oSP.Adicionar_Parametro("@poit_qty_requisitado", SqlDbType.Decimal, myQuantidade_Requisitado, false);
            oSP.Adicionar_Parametro("@poit_custo_unitario", SqlDbType.Money, myCusto_Unitario, false);
            oSP.Adicionar_Parametro("@poit_custo_unitario_previsto", SqlDbType.Money, myCusto_Previsto, false);
            oSP.Adicionar_Parametro("@poit_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Almoxarifado.Pkey), false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            // Checked again after execution, because only an insert returns a key; storing it and
            // setting myCarregado makes the next Salvar an update.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = oSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Reloads all fields by ID and returns true when a row was found; when none is found it
        /// returns false and leaves the fields as they were.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure oSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Item_Carregar_ID");
            oSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.SP_Retorna_DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }
            // The row count is taken before the DataSet is disposed, because the result cannot be
            // read after that.
            bool b = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            oSP.Retorno_DataSet.Dispose();
            oSP = null;
            return b;
        }

        /// <summary>
        /// Reads only the first row. It sets every key and value, then nulls each cache so the lazy
        /// getters reload from the new keys instead of returning objects from before.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["poit_pkey"].ToString();

            myPoit_pror_fkey = dsQry.Tables[0].Rows[0]["poit_pror_fkey"].ToString();
            myOrdem_Producao = null;

            myPoit_prod_fkey = dsQry.Tables[0].Rows[0]["poit_prod_fkey"].ToString();
            myProduto = null;

            // A NULL programming key becomes an empty string through DBNull.ToString, which the
            // rest of the class treats as no programming.
            myPoit_prom_fkey = dsQry.Tables[0].Rows[0]["poit_prom_fkey"].ToString();
            myOrdem_Producao_Programacao = null;

            myQuantidade_Estrutura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["poit_qty_estrutura"]);
            myQuantidade_Requisitado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["poit_qty_requisitado"]);
            myCusto_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["poit_custo_unitario"]);
            myCusto_Previsto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["poit_custo_unitario_previsto"]);

            myPoit_almx_fkey = dsQry.Tables[0].Rows[0]["poit_almx_fkey"].ToString();
            myAlmoxarifado = null;
        }

        /// <summary>
        /// Finds the item for the pair of order and product keys already set on this object. On a
        /// match, it overwrites the ID and all other fields from the first row returned. It returns
        /// false and changes nothing when no row matches.
        /// </summary>
        public Boolean Carregar_Por_Produto()
        {
            if (string.IsNullOrWhiteSpace(myPoit_pror_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Ordem de Produção"));
            if (string.IsNullOrWhiteSpace(myPoit_prod_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));

            Stored_Procedure oSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Item_Carregar_Por_Produto");
            oSP.Adicionar_Parametro("@poit_prod_fkey", SqlDbType.Char, myPoit_prod_fkey, false);
            oSP.Adicionar_Parametro("@poit_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPoit_pror_fkey), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.SP_Retorna_DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }
            bool b = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            oSP.Retorno_DataSet.Dispose();
            oSP = null;
            return b;
        }

        /// <summary>
        /// Writes only the two quantities to the database. The local myQuantidade fields are not
        /// updated, so the object keeps the old values until it is reloaded. Note that the
        /// requisitioned quantity is the first argument.
        /// </summary>
        public void Atualizar_Quantidade(decimal dQuantidade_Requisitado, decimal dQuantidade_Estrutura)
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure oSP = new Stored_Procedure("sp_EVRANO_clsOrdem_Producao_Item_Atualizar_Quantidade");

            oSP.Adicionar_Parametro("@poit_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            oSP.Adicionar_Parametro("@poit_qty_estrutura", SqlDbType.Decimal, dQuantidade_Estrutura, false);
            oSP.Adicionar_Parametro("@poit_qty_requisitado", SqlDbType.Decimal, dQuantidade_Requisitado, false);

            // Unlike Salvar and Carregar, errors from this call are not passed through
            // Erros.Traduzir_Erro.
            myConexao.Executar_Stored_Procedure(oSP);
        }

        public List<clsEmpenho> Pegar_Empenhos()
        {
            // Hands this item and the shared connection to clsEstoque, which builds the list.
            return clsEstoque.Pegar_Empenhos(myConexao, this);
        }

        public void Ajustar_Empenho()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Loads first so the order key is filled in from the database when only the ID was
            // set.
            if (!this.Carregado)
            {
                Carregar();
            }

            // The adjustment itself is done by the order, which receives this item; reading
            // Ordem_Producao may load the order first.
            this.Ordem_Producao.Ajustar_Empenho(this);
        }

        #endregion
    }
}
