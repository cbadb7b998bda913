/*
 * Records a picking against a production order allocation. When the order's raw material and WIP
 * warehouses differ, it also moves the picked quantity between them in the same transaction.
 * Inserir writes the picking row and takes its integer ID from the return value, then calls
 * _Transferir. _Transferir posts the stock transfer, links the two resulting kardex entries to the
 * picking row by that ID, and adjusts the order item's commitment. Carregar reads the row back by
 * ID, and Pegar_Empenhos loads first if needed before reading commitments for the allocation's
 * order item.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos.Complexos;
using System;
using System.Collections.Generic;
using System.Data;
using static CALTARIX.ConexaoSqlClient;
using static BriveVan.Objetos.Complexos.clsEstoque;

namespace BriveVan.Objetos
{
    public class clsOrdem_Producao_Alocacao_Picking : ClasseBase
    {
        /// <summary>
        /// ID of the parent allocation, kept as text and sent as an integer parameter.
        /// </summary>
        private string myPomhp_prhy_id = string.Empty;
        /// <summary>
        /// _Transferir fills this, in order, with the order number, order Pkey, programming ID and
        /// order item ID, and passes the result as the kardex observation text.
        /// </summary>
        private const string cntObservacoes_Pickink_Kardex = @"PICKING | OP:{0} ID:{1} | PROM_ID:{2} | POIT_ID:{3}";
        private clsOrdem_Producao_Alocacao myOrdem_Producao_Alocacao;

        public clsOrdem_Producao_Alocacao Ordem_Producao_Alocacao
        {
            get
            {
                // Same lazy-load pattern as the allocation's own getters: the shared connection
                // when it is open, otherwise a private one closed after loading.
                if (myOrdem_Producao_Alocacao == null && myPomhp_prhy_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao);
                        myOrdem_Producao_Alocacao.ID = myPomhp_prhy_id;
                        myOrdem_Producao_Alocacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Alocacao.ID = myPomhp_prhy_id;
                        myOrdem_Producao_Alocacao.Carregar();
                        myOrdem_Producao_Alocacao.Conexao.Fechar();
                    }
                }
                return myOrdem_Producao_Alocacao;
            }
            set
            {
                myOrdem_Producao_Alocacao = value;
                // Takes the allocation's ID as the key; assigning null stores null here, not an
                // empty string.
                myPomhp_prhy_id = myOrdem_Producao_Alocacao?.ID;
            }
        }

        public string ID
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Set only by loading. After Inserir it stays DateTime.MinValue, because the insert does
        /// not read the date back.
        /// </summary>
        public DateTime Data
        {
            get;
            private set;
        } = DateTime.MinValue;

        /// <summary>
        /// The sign sets the direction: positive moves stock from the raw material warehouse to
        /// WIP, negative moves it back, zero moves nothing.
        /// </summary>
        public decimal Quantidade
        {
            get
            {
                return tf;
            }
            set
            {
                tf = value;
            }
        }
        private decimal tf = 0;
        public string Localizacao
        {
            get;
            set;
        } = string.Empty;

        public string Lote
        {
            get;
            set;
        } = string.Empty;

        public clsOrdem_Producao_Alocacao_Picking(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOrdem_Producao_Alocacao_Picking(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOrdem_Producao_Alocacao_Picking(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        private void Salvar()
        {

        }

        public void Inserir()
        {

            // Parameters are built before the transaction starts; mySessao.ID records the session
            // that made the picking.
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Picking_Inserir");
            objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objStored_Procedure.Adicionar_Parametro("@pomhp_prhy_id", SqlDbType.Int, myPomhp_prhy_id);
            objStored_Procedure.Adicionar_Parametro("@pomhp_sessa_id", SqlDbType.Int, mySessao.ID);
            objStored_Procedure.Adicionar_Parametro("@pomhp_qtde", SqlDbType.Decimal, Quantidade);
            objStored_Procedure.Adicionar_Parametro("@pomhp_localizacao", SqlDbType.VarChar, Localizacao);
            objStored_Procedure.Adicionar_Parametro("@pomhp_lote", SqlDbType.VarChar, Lote);

            bool bTransacao = false;
            try
            {
                clsLote objLote = null;
                // The lot is looked up for the allocation's product before the transaction begins.
                // A blank Lote leaves objLote null, and the transfer runs without a lot.
                if (!Lote.IsNullOrWhiteSpace())
                {

                    objLote = new clsLote(mySessao, myConexao);
                    objLote.Produto = Ordem_Producao_Alocacao.Produto;
                    objLote.Numero = Lote;
                    objLote.Carregar();
                }

                myConexao.Transacao_Begin();
                // Set only after Transacao_Begin returns, so the catch block rolls back only when
                // a transaction was actually opened.
                bTransacao = true;
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
                // ID must be set before _Transferir, which uses it to attach the kardex entries to
                // this picking row.
                ID = objStored_Procedure.Retorno_Valor.ToString();

                // Compares the two warehouses by Pkey. When they match, no stock moves and only
                // the picking row is written.
                if (Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_MP.Pkey != Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_WIP.Pkey)
                {
                    // Example: a Quantidade of -3 fails this test and takes the branch below. That
                    // branch transfers 3 from WIP back to raw material, since the transfer always
                    // receives a positive amount.
                    if (Quantidade > 0)
                        _Transferir(Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_MP, Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_WIP, Quantidade, objLote);
                    else if (Quantidade < 0)
                        _Transferir(Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_WIP, Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_MP, Quantidade * -1, objLote);
                }

                // On failure the catch block rolls the open transaction back.
                myConexao.Transacao_Commit(false);
                bTransacao = false;

                myCarregado = true;
            }
            catch (Exception ex)
            {
                if (bTransacao)
                {
                    myConexao.Transacao_Rollback();
                }
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns false without changing any field when no row matches the ID.
        /// </summary>
        public bool Carregar()
        {

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Picking_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, eTipo_Retorno_SP.eDataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }
            bool bRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;
            return bRetorno;
        }

        /// <summary>
        /// Lot is not read back, so Lote stays empty after Carregar.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["pomhp_id"].ToString();
            // Convert.ToDateTime and Convert.ToDecimal throw if these columns hold DBNull.
            Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pomhp_data"]);
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pomhp_qtde"]);
            Localizacao = dsQry.Tables[0].Rows[0]["pomhp_localizacao"].ToString();
            // Only the key is replaced; an allocation already cached in myOrdem_Producao_Alocacao
            // is not cleared here.
            myPomhp_prhy_id = dsQry.Tables[0].Rows[0]["pomhp_prhy_id"].ToString();
        }

        /// <summary>
        /// Runs inside the transaction opened by Inserir. A failure in the transfer, the kardex
        /// link or the commitment adjustment therefore rolls back the picking row too.
        /// </summary>
        private void _Transferir(clsAlmoxarifado objOrigem, clsAlmoxarifado objDestino, decimal dQuantidade, clsLote lote)
        {

            string sObservacoes = string.Format(cntObservacoes_Pickink_Kardex, Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Numero,
                                                Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Pkey,
                                                Ordem_Producao_Alocacao.Ordem_Producao_Programacao.ID,
                                                Ordem_Producao_Alocacao.Ordem_Producao_Item.ID);

            BriveVan.Objetos.Complexos.clsKardex_Chave_Transferencia objKardex_Chave_Transferencia;
            // Posts the outbound movement at the origin and the inbound one at the destination,
            // using the programming's transfer movement types. The pair of kardex entries comes
            // back through the out parameter.
            objOrigem.Transferir(objDestino,
                Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Tipo_Movimento_Transf_Saida,
                Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Tipo_Movimento_Transf_Entrada,
                Ordem_Producao_Alocacao.Produto,
                dQuantidade,
                Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Numero,
                sObservacoes,
                out objKardex_Chave_Transferencia,
                lote);



            // Stores both kardex IDs on the picking row, so the stock movement can be traced from
            // it.
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Picking_Transferir_Associar_Kardex");
            objStored_Procedure.Adicionar_Parametro("@pomhp_origem_kard_fkey", SqlDbType.Int, objKardex_Chave_Transferencia.Kardex_Origem.ID);
            objStored_Procedure.Adicionar_Parametro("@pomhp_destino_kard_fkey", SqlDbType.Int, objKardex_Chave_Transferencia.Kardex_Destino.ID);
            objStored_Procedure.Adicionar_Parametro("@pomhp_id", SqlDbType.Int, ID);

            myConexao.Executar_Stored_Procedure(objStored_Procedure);

            // The order item's commitment is adjusted only after the stock has moved and the
            // kardex link is saved.
            Ordem_Producao_Alocacao.Ordem_Producao_Item.Ajustar_Empenho();
        }

        /// <summary>
        /// Throws when ID is blank. Otherwise it returns the commitments that clsEstoque finds for
        /// the order item of this picking's allocation.
        /// </summary>
        public List<clsEmpenho> Pegar_Empenhos()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Loads first so the allocation link is available.
            if (!Carregado)
                Carregar();

            return BriveVan.Objetos.Complexos.clsEstoque.Pegar_Empenhos(myConexao, Ordem_Producao_Alocacao.Ordem_Producao_Item);
        }
    }
}
