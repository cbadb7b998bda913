/*
 * Loads, saves and deletes one closing record of a contract term (table
 * Contrato_Vigencia_Fechamento, key cvfch_id) through stored procedures run on the connection held
 * by the base class. Related objects (the term, the creating session and the sales order) are kept
 * as raw keys and are built lazily on first read. Carregar fills the header from the first result
 * set and the items from the second, so the keys and the item list only mean something after it
 * runs. Excluir removes the items and the header inside one transaction. The two Associar methods
 * write a link by GUID without changing the in-memory fields.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using BriveVan.Tabelas;

namespace BriveVan.Objetos
{
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Fechamento", "cvfch_id", false)]
    public class clsContrato_Vigencia_Fechamento : ClasseBaseV2<clsContrato_Vigencia_Fechamento>
    {
        #region Propriedades
        /// <summary>
        /// int.MinValue marks a record not yet inserted. Salvar inserts when it sees this value,
        /// while Carregar, Excluir, Excluir_Itens and both Associar methods throw
        /// CampoNaoPreenchido_Exception for it.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Foreign key of the contract term. int.MinValue means none, and then Vigencia returns
        /// null without a query.
        /// </summary>
        private int myCvfch_ctrvg_id = int.MinValue;
        public int Vigencia_ID
        {
            get => myCvfch_ctrvg_id;
        }

        private clsContrato_Vigencia myVigencia = null;
        public clsContrato_Vigencia Vigencia
        {
            get
            {
                // Loads only once: the result stays cached in myVigencia until the setter or
                // _Carregar_Campos replaces it.
                if (myVigencia == null && myCvfch_ctrvg_id != int.MinValue)
                {
                    // When the shared connection is open it is reused. Otherwise the term gets its
                    // own connection from the same connection string, and that connection is
                    // closed right after loading so a property read leaves nothing open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVigencia = new clsContrato_Vigencia(mySessao, myConexao);
                        myVigencia.ID = myCvfch_ctrvg_id;
                        myVigencia.Carregar();
                    }
                    else
                    {
                        myVigencia = new clsContrato_Vigencia(mySessao, myConexao.String_Conexao);
                        myVigencia.ID = myCvfch_ctrvg_id;
                        myVigencia.Carregar();
                        myVigencia.Conexao.Fechar();
                    }
                }
                return myVigencia;
            }
            set
            {
                // Setting the object also rewrites the key, so Vigencia_ID and the value Salvar
                // sends on insert follow it. Null resets the key to int.MinValue.
                myVigencia = value;
                if (value != null)
                    myCvfch_ctrvg_id = myVigencia.ID;
                else
                    myCvfch_ctrvg_id = int.MinValue;
            }
        }

        /// <summary>
        /// Key of the creating session, held as text. An empty string means no session, and a null
        /// column loads as empty because DBNull converts to an empty string.
        /// </summary>
        private string myCvfch_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Same lazy load as Vigencia, but the session is built with myUsuario from the
                // base class instead of mySessao.
                if (mySessao_Criacao == null && myCvfch_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myCvfch_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myCvfch_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                if (value != null)
                    myCvfch_sessa_id = mySessao_Criacao.ID;
                else
                    myCvfch_sessa_id = string.Empty;
            }
        }
        /// <summary>
        /// Only _Carregar_Campos sets this, so a new object keeps DateTime.MinValue even after
        /// Salvar inserts it.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Sales order key, a GUID string filled only by _Carregar_Campos. Associar_Pedido writes
        /// the link to the database but does not touch this field.
        /// </summary>
        private string myCvfch_selo_fkey = string.Empty;
        public string Pedido_Venda_ID
        {
            get => myCvfch_selo_fkey;
        }
        private clsPedido_Venda myPedido_Venda = null;
        public clsPedido_Venda Pedido_Venda
        {
            get
            {
                // IsNullOrWhiteSpace treats a null column (loaded as empty) as no order, so the
                // getter returns null without querying.
                if (myPedido_Venda == null && !myCvfch_selo_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao);
                        myPedido_Venda.Pkey = myCvfch_selo_fkey;
                        myPedido_Venda.Carregar();
                    }
                    else
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao.String_Conexao);
                        myPedido_Venda.Pkey = myCvfch_selo_fkey;
                        myPedido_Venda.Carregar();
                        myPedido_Venda.Conexao.Fechar();
                    }
                }
                return myPedido_Venda;
            }
            private set
            {
                myPedido_Venda = value;
                if (value != null)
                    myCvfch_selo_fkey = myPedido_Venda.Pkey;
                else
                    myCvfch_selo_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Each load replaces this list rather than clearing it. A new object starts with an empty
        /// list.
        /// </summary>
        public List<clsContrato_Vigencia_Fechamento_Item> Itens { get; private set; } = new List<clsContrato_Vigencia_Fechamento_Item>();

        #endregion

        #region Construtores
        public clsContrato_Vigencia_Fechamento(clsSessao objSessao)
            : base(objSessao)
        {

        }

        public clsContrato_Vigencia_Fechamento(clsSessao objSessao,
                                                 String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {

        }

        public clsContrato_Vigencia_Fechamento(clsSessao objSessao,
                                                 ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }

        #endregion

        #region Metodos

        public void Salvar()
        {
            Stored_Procedure spSalvar_Objeto;
            if (this.ID == int.MinValue)
            {
                spSalvar_Objeto = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Salvar_Inserir");
                spSalvar_Objeto.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                spSalvar_Objeto.Adicionar_Parametro("@cvfch_ctrvg_id", SqlDbType.Int, myCvfch_ctrvg_id);
                spSalvar_Objeto.Adicionar_Parametro("@cvfch_sessa_id", SqlDbType.Int, mySessao.ID);
            }
            else
            {
                spSalvar_Objeto = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Atualizar");
                spSalvar_Objeto.Adicionar_Parametro("@cvfch_id", SqlDbType.Int, this.ID);
            }

            spSalvar_Objeto.Adicionar_Parametro("@cvfch_observacoes", SqlDbType.VarChar, Observacoes);


            try
            {
                this.myConexao.Executar_Stored_Procedure(spSalvar_Objeto);
            }
            catch (Exception Erro)
            {
                // Database errors are rethrown through Traduzir_Erro. On failure ID keeps
                // int.MinValue, so calling Salvar again retries the insert.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Erro);
            }
            if (this.ID == int.MinValue)
            {
                this.ID = Convert.ToInt32(spSalvar_Objeto.Retorno_Valor);
                this.myCarregado = true;
            }


        }

        /// <summary>
        /// Returns true when the record exists. When no row matches, the fields keep their previous
        /// values and the result is false rather than an exception.
        /// </summary>
        public bool Carregar()
        {

            if (this.ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spCarregarID = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Carregar_ID");
            spCarregarID.Adicionar_Parametro("@cvfch_id", SqlDbType.Char, this.ID);

            try
            {
                // Multiple result sets are needed: table 0 holds the header row and table 1 holds
                // the item IDs that _Carregar_Campos reads.
                this.myConexao.Carregar_Stored_Procedure(spCarregarID, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Varios_Registros);
            }
            catch (Exception Erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Erro);
            }

            if (spCarregarID.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(spCarregarID.Retorno_DataSet);
            }

            bool bRetorno = (spCarregarID.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // All values have already been copied into fields and items, so the DataSet can be
            // disposed here.
            spCarregarID.Retorno_DataSet.Dispose();
            spCarregarID = null;
            return bRetorno;
        }

        /// <summary>
        /// Copies row 0 of table 0 into the fields and sets each cached related object to null. The
        /// lazy getters then reload from the new keys instead of returning objects from an earlier
        /// load.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvfch_id"]);
            myCvfch_ctrvg_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvfch_ctrvg_id"]);
            myVigencia = null;
            myCvfch_selo_fkey = dsQry.Tables[0].Rows[0]["cvfch_selo_fkey"].ToString();
            myPedido_Venda = null;
            myCvfch_sessa_id = dsQry.Tables[0].Rows[0]["cvfch_sessa_id"].ToString();
            mySessao_Criacao = null;
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cvfch_criacao_data"]);
            Observacoes = dsQry.Tables[0].Rows[0]["cvfch_observacoes"].ToString();
            
            // Each row of table 1 gives only an item ID, and every item runs its own Carregar on
            // this same connection. A closing with n items therefore costs n further queries.
            Itens = new List<clsContrato_Vigencia_Fechamento_Item>();
            foreach (DataRow item in dsQry.Tables[1].Rows)
            {
                var fechamento_item = new clsContrato_Vigencia_Fechamento_Item(mySessao, myConexao);
                fechamento_item.ID = Convert.ToInt32(item["cvfit_id"]);
                fechamento_item.Carregar();
                // Reading Produto and its unit of measure here loads them while this connection is
                // in use, so they are ready later without another query. An item with no product
                // skips the second read.
                _ = fechamento_item.Produto;
                _ = fechamento_item.Produto?.Unidade_Medida;
                Itens.Add(fechamento_item);
            }
        }

        /// <summary>
        /// Deletes the items and then the header inside one transaction on the shared connection.
        /// If either procedure fails, the transaction rolls back and the translated error is
        /// rethrown, so a failure never leaves the items gone while the header remains.
        /// </summary>
        public void Excluir()
        {
            if (this.ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure spSalvar_Objeto = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Excluir");
            spSalvar_Objeto.Adicionar_Parametro("@cvfch_id", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Transacao_Begin();
                Excluir_Itens();
                myConexao.Executar_Stored_Procedure(spSalvar_Objeto);
                myConexao.Transacao_Commit();
            }
            catch (Exception Erro)
            {
                myConexao.Transacao_Rollback();
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Erro);
            }
        }

        /// <summary>
        /// Deletes every item row of this closing and begins no transaction of its own. Called from
        /// Excluir it runs inside that transaction; called alone it runs outside any transaction
        /// begun here. The in-memory Itens list is not changed.
        /// </summary>
        public void Excluir_Itens()
        {
            if (this.ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure spSalvar_Objeto = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Excluir_Itens");
            spSalvar_Objeto.Adicionar_Parametro("@cvfch_id", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(spSalvar_Objeto);
            }
            catch (Exception Erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Erro);
            }
        }

        /// <summary>
        /// Writes the order's key to this closing in the database. Guid.Parse runs before the try
        /// block, so a Pkey that is not a GUID throws FormatException untranslated and before any
        /// database call. Pedido_Venda and Pedido_Venda_ID keep their old values until the next
        /// Carregar.
        /// </summary>
        public void Associar_Pedido(clsPedido_Venda pedido)
        {
            if (this.ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure spSalvar_Objeto = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Associar_Pedido");
            spSalvar_Objeto.Adicionar_Parametro("@cvfch_id", SqlDbType.Int, this.ID);
            spSalvar_Objeto.Adicionar_Parametro("@cvfch_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(pedido.Pkey));

            try
            {
                myConexao.Executar_Stored_Procedure(spSalvar_Objeto);
            }
            catch (Exception Erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Erro);
            }
        }

        /// <summary>
        /// Works like Associar_Pedido but for a budget. This class keeps no field for the budget
        /// link, so the link exists only in the database.
        /// </summary>
        public void Associar_Orcamento(clsOrcamento orcamento)
        {
            if (this.ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure spSalvar_Objeto = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Associar_Orcamento");
            spSalvar_Objeto.Adicionar_Parametro("@cvfch_id", SqlDbType.Int, this.ID);
            spSalvar_Objeto.Adicionar_Parametro("@cvfch_sebu_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(orcamento.Pkey));

            try
            {
                myConexao.Executar_Stored_Procedure(spSalvar_Objeto);
            }
            catch (Exception Erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Erro);
            }
        }
        #endregion
    }
}
