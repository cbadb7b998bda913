/*
 * Handles one closing record of a contract validity period together with its line items. Salvar
 * inserts or updates the header. Carregar reads the header plus a second result table of item IDs
 * and loads each item through the same connection. Excluir removes the items and then the header
 * inside one transaction. The related validity, creating session and sales order are fetched
 * lazily from keys held in fields, using the shared connection when it is open. Associar_Pedido
 * and Associar_Orcamento write links straight to the database without changing the in-memory keys,
 * so Carregar must run again for them to appear here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using EVRANO;

namespace BriveVan.Objetos
{
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Fechamento", "cvfch_id", false)]
    public class clsContrato_Vigencia_Fechamento : ClasseBaseV2<clsContrato_Vigencia_Fechamento>
    {
        /// <summary>
        /// int.MinValue marks a header not yet inserted. Every method except Salvar throws a
        /// CampoNaoPreenchido error while the ID holds this value.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Validity key, readable through Vigencia_ID and changed only by the Vigencia setter or by
        /// Carregar.
        /// </summary>
        private int myCvfch_ctrvg_id = int.MinValue;
        public int Vigencia_ID
        {
            get { return myCvfch_ctrvg_id; }
        }

        private clsContrato_Vigencia myVigencia = null;
        public clsContrato_Vigencia Vigencia
        {
            get
            {
                // Loads the validity once, when a key is held. With the shared connection closed,
                // it uses its own connection and closes it after the load.
                if (myVigencia == null && myCvfch_ctrvg_id != int.MinValue)
                {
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
                myVigencia = value;
                if (value != null)
                    myCvfch_ctrvg_id = myVigencia.ID;
                else
                    myCvfch_ctrvg_id = int.MinValue;
            }
        }

        /// <summary>
        /// The setter is private, so the creation date comes only from Carregar.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        private string myCvfch_sessa_id = string.Empty;
        clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Compares with Equals against string.Empty, so a whitespace key still attempts a
                // load, unlike Pedido_Venda below, which tests with IsNullOrWhiteSpace.
                if (mySessao_Criacao == null && !myCvfch_sessa_id.Equals(string.Empty))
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
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Sales order key, filled only by Carregar. Associar_Pedido writes a new link to the
        /// database but does not touch this field.
        /// </summary>
        private string myCvfch_selo_fkey = string.Empty;
        public string Pedido_Venda_ID
        {
            get { return myCvfch_selo_fkey; }
        }
        private clsPedido_Venda myPedido_Venda = null;
        public clsPedido_Venda Pedido_Venda
        {
            get
            {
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
        /// Replaced with a new list on every successful Carregar, so a list reference taken earlier
        /// keeps the old items.
        /// </summary>
        public List<clsContrato_Vigencia_Fechamento_Item> Itens { get; private set; } = new List<clsContrato_Vigencia_Fechamento_Item>();

        #region construtores
        public clsContrato_Vigencia_Fechamento(clsSessao objSessao) :
            base(objSessao)
        { }

        public clsContrato_Vigencia_Fechamento(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        { }

        public clsContrato_Vigencia_Fechamento(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        { }
        #endregion

        #region métodos
        public void Salvar()
        {
            Stored_Procedure objStored;
            // The insert path sends the validity key and the current session's ID as creator, and
            // gets the new key back in @chave. The update path sends only the header key, so the
            // validity cannot be changed through Salvar once the header is inserted.
            if (this.ID == int.MinValue)
            {
                objStored = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Salvar_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                objStored.Adicionar_Parametro("@cvfch_ctrvg_id", SqlDbType.Int, this.myCvfch_ctrvg_id);
                objStored.Adicionar_Parametro("@cvfch_sessa_id", SqlDbType.Int, this.mySessao.ID);
            }
            else
            {
                objStored = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Atualizar");
                objStored.Adicionar_Parametro("@cvfch_id", SqlDbType.Int, this.ID);
            }
            // Notes are the only data field sent on both paths.
            objStored.Adicionar_Parametro("@cvfch_observacoes", SqlDbType.VarChar, this.Observacoes, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {//traduz o erro recebido para exceptions amigáveis
                throw Erros.Traduzir_Erro(ex);
            }
            // ID is still int.MinValue here only after a successful insert. The returned key
            // becomes the ID, so a @chave of 17 gives ID 17.
            if (this.ID == int.MinValue)
            {
                this.ID = Convert.ToInt32(objStored.Retorno_Valor);
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            if (this.ID == int.MinValue)
            {//este campo tem que vir preenchido
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(new
                    CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Carregar_ID");
            objStored.Adicionar_Parametro("@cvfch_id", SqlDbType.Char, this.ID);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {//traduz o erro recebido para exceptions amigáveis
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row matches, fields and items stay as they were and Carregar returns false.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objStored.Retorno_DataSet);
            }
            bool verificaCarregar = (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return verificaCarregar;
        }

        /// <summary>
        /// Expects two result tables: the header row in the first, and one row per item holding
        /// cvfit_id in the second. Only the item keys are read from the second table; each item
        /// then runs its own Carregar, which costs one extra procedure call per item.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvfch_id"]);
            this.myCvfch_ctrvg_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvfch_ctrvg_id"]);
            this.myVigencia = null;
            this.myCvfch_selo_fkey = dsQry.Tables[0].Rows[0]["cvfch_selo_fkey"].ToString();
            this.myPedido_Venda = null;
            this.myCvfch_sessa_id = dsQry.Tables[0].Rows[0]["cvfch_sessa_id"].ToString();
            this.mySessao_Criacao = null;
            this.Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cvfch_criacao_data"]);
            this.Observacoes = dsQry.Tables[0].Rows[0]["cvfch_observacoes"].ToString();
            this.Itens = new List<clsContrato_Vigencia_Fechamento_Item>();
            clsContrato_Vigencia_Fechamento_Item objItem;
            foreach (DataRow item in dsQry.Tables[1].Rows)
            {
                // Each item is built on this object's connection, so its load runs through that
                // connection.
                objItem = new clsContrato_Vigencia_Fechamento_Item(mySessao, myConexao);
                objItem.ID = Convert.ToInt32(item["cvfit_id"]);
                objItem.Carregar();
                // Reading Produto triggers the item's lazy product load here, during this
                // Carregar. Unidade_Medida is then read from that product when one exists, so
                // these values are fetched before the list is handed out.
                var obj = objItem.Produto;
                var obj2 = objItem.Produto?.Unidade_Medida;
                this.Itens.Add(objItem);
            }
        }

        /// <summary>
        /// Items are deleted first and the header afterwards, within one transaction on this
        /// connection. An error in either step rolls both back and is rethrown translated.
        /// </summary>
        public void Excluir()
        {
            if (this.ID == int.MinValue)
            {//este campo tem que vir preenchido
                throw (Erros.Traduzir_Erro(new
                    CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Excluir");
            objStored.Adicionar_Parametro("@cvfch_id", SqlDbType.Int, this.ID);
            try
            {
                myConexao.Transacao_Begin();
                this.Excluir_Itens();
                myConexao.Executar_Stored_Procedure(objStored);
                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {//traduz o erro recebido para exceptions amigáveis
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Removes all items of this header by the header key in one call. Run on its own, it is
        /// not wrapped in a transaction, and the in-memory Itens list is left unchanged.
        /// </summary>
        public void Excluir_Itens()
        {
            if (this.ID == int.MinValue)
            {//este campo tem que vir preenchido
                throw (Erros.Traduzir_Erro(new
                    CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Excluir_Itens");
            objStored.Adicionar_Parametro("@cvfch_id", SqlDbType.Int, this.ID);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {//traduz o erro recebido para exceptions amigáveis
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public void Associar_Pedido(clsPedido_Venda pedido)
        {
            if (this.ID == int.MinValue)
            {//este campo tem que vir preenchido
                throw (Erros.Traduzir_Erro(new
                    CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Associar_Pedido");
            objStored.Adicionar_Parametro("@cvfch_id", SqlDbType.Int, this.ID);
            // pedido.Pkey must be a GUID string. Guid.Parse runs before the try, so a malformed or
            // null key throws FormatException or ArgumentNullException without translation.
            objStored.Adicionar_Parametro("@cvfch_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(pedido.Pkey));
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {//traduz o erro recebido para exceptions amigáveis
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public void Associar_Orcamento(clsOrcamento orcamento)
        {
            if (this.ID == int.MinValue)
            {//este campo tem que vir preenchido
                throw (Erros.Traduzir_Erro(new
                    CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsContrato_Vigencia_Fechamento_Associar_Orcamento");
            objStored.Adicionar_Parametro("@cvfch_id", SqlDbType.Int, this.ID);
            // Same link pattern, for a budget key. No field in this class holds that key, so the
            // link is visible only in the database.
            objStored.Adicionar_Parametro("@cvfch_sebu_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(orcamento.Pkey));
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {//traduz o erro recebido para exceptions amigáveis
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion
    }
}
