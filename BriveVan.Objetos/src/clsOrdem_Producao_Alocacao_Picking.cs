/*
 * Records a picking entry against an allocation row and, in the same transaction, moves the picked
 * quantity between the production order's raw-material and WIP warehouses. Inserir writes the row
 * and, when the two warehouses differ, calls _Transferir. _Transferir posts the stock transfer,
 * links the resulting origin and destination kardex entries to the new picking row, and adjusts
 * the item's commitment. The allocation is loaded lazily from its integer ID, and the warehouses
 * and product are reached through its chain of lazy getters. Carregar reloads an entry by ID, and
 * Pegar_Empenhos uses the loaded allocation to list the item's commitments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos
{
    public class clsOrdem_Producao_Alocacao_Picking : ClasseBase
    {
        //Observações para o kardex
        //0-Número da ordem de produção
        //1-ID da ordem de produção
        //2-ID do Programação
        //3-ID do Item Da OP
        private const string cntObservacoes_Pickink_Kardex = "PICKING | OP:{0} ID:{1} | PROM_ID:{2} | POIT_ID:{3}";
        public string ID { get; set; } = string.Empty;
        public DateTime Data { get; private set; } = DateTime.MinValue;
        public decimal Quantidade { get; set; }
        public string Localizacao { get; set; } = string.Empty;
        public string Lote { get; set; } = string.Empty;

        /// <summary>
        /// Integer ID of the allocation, filled by the setter or by _Carregar_Campos and sent as an
        /// Int on insert.
        /// </summary>
        private string myPomhp_prhy_id = string.Empty;

        private clsOrdem_Producao_Alocacao myOrdem_Producao_Alocacao;
        /// <summary>
        /// Uses the same lazy load as in the conference class. When the shared connection is open
        /// it is reused; otherwise a separate connection is opened from the connection string and
        /// closed after Carregar.
        /// </summary>
        public clsOrdem_Producao_Alocacao Ordem_Producao_Alocacao
        {
            get
            {
                if (myOrdem_Producao_Alocacao == null
                    && myPomhp_prhy_id != string.Empty)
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
                myPomhp_prhy_id = myOrdem_Producao_Alocacao?.ID;
            }
        }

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

        /// <summary>
        /// The procedure parameters are prepared first, and the lot is loaded before the
        /// transaction starts, so a failure there needs no rollback. The lot is looked up by number
        /// for the allocation's product. It is only built when Lote is filled; otherwise null is
        /// passed to the transfer.
        /// </summary>
        public void Inserir()
        {
            Stored_Procedure mySP = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Picking_Inserir");

            mySP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            mySP.Adicionar_Parametro("@pomhp_prhy_id", SqlDbType.Int, myPomhp_prhy_id, false);
            mySP.Adicionar_Parametro("@pomhp_sessa_id", SqlDbType.Int, mySessao.ID, false);
            mySP.Adicionar_Parametro("@pomhp_qtde", SqlDbType.Decimal, Quantidade, false);
            mySP.Adicionar_Parametro("@pomhp_localizacao", SqlDbType.VarChar, Localizacao, false);
            mySP.Adicionar_Parametro("@pomhp_lote", SqlDbType.VarChar, Lote, false);

            // Tracks whether a transaction is open, so the catch block rolls back only then. It is
            // cleared right after the commit, so committed work is never rolled back.
            bool bTransacao = false;
            try
            {
                clsLote lote = null;
                if (!Lote.IsNullOrWhiteSpace())
                {
                    lote = new clsLote(mySessao, myConexao);
                    lote.Produto = Ordem_Producao_Alocacao.Produto;
                    lote.Numero = Lote;
                    lote.Carregar();
                }
                myConexao.Transacao_Begin();
                bTransacao = true;
                myConexao.Executar_Stored_Procedure(mySP);
                ID = mySP.Retorno_Valor.ToString();

                // Stock moves only when the raw-material and WIP warehouses differ; when they are
                // the same, only the picking row is written. The sign of Quantidade picks the
                // direction: 5 moves 5 from raw material to WIP, -5 moves 5 back from WIP to raw
                // material, and 0 moves nothing.
                if (Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_MP.Pkey != Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_WIP.Pkey)
                {
                    if (Quantidade > 0)
                    {
                        _Transferir(Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_MP,
                                Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_WIP,
                                Quantidade,
                                lote);
                    }
                    else if (Quantidade < 0)
                    {
                        _Transferir(Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_WIP,
                                Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_MP,
                                Quantidade * -1,
                                lote);
                    }
                }
                // Commits only after the transfer branch, so the picking row and its link to the
                // kardex entries are kept or rolled back together.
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
        /// Returns true when a row with this ID exists. When no row is found, the fields keep their
        /// current values.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure mySP = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Picking_Carregar_ID");

            mySP.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(mySP.Retorno_DataSet);
            }

            bool bCarregado = mySP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            mySP.Retorno_DataSet.Dispose();
            mySP = null;

            return bCarregado;
        }

        /// <summary>
        /// Unlike the conference class, this also reads the allocation key, so
        /// Ordem_Producao_Alocacao works after a plain Carregar. The lot column is not read back
        /// into Lote.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["pomhp_id"].ToString();
            Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pomhp_data"]);
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pomhp_qtde"]);
            Localizacao = dsQry.Tables[0].Rows[0]["pomhp_localizacao"].ToString();
            myPomhp_prhy_id = dsQry.Tables[0].Rows[0]["pomhp_prhy_id"].ToString();
        }

        /// <summary>
        /// Must run after the picking row is inserted, because the link procedure uses this
        /// object's ID. The kardex note is filled from the template with the order number, the
        /// order Pkey, the programming ID and the item ID. The transfer uses the programming
        /// entry's exit and entry movement types and returns, through the out parameter, the pair
        /// of kardex entries whose IDs are then stored on the picking row.
        /// </summary>
        private void _Transferir(clsAlmoxarifado objOrigem, clsAlmoxarifado objDestino, decimal dQuantidade, clsLote lote)
        {
            clsKardex_Chave_Transferencia objKardex_Chave_Transferencia;
            string sObservacoes = string.Format(cntObservacoes_Pickink_Kardex, Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Numero,
                                                                              Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Pkey,
                                                                              Ordem_Producao_Alocacao.Ordem_Producao_Programacao.ID,
                                                                              Ordem_Producao_Alocacao.Ordem_Producao_Item.ID);

            objOrigem.Transferir(objDestino, Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Tipo_Movimento_Transf_Saida,
                                             Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Tipo_Movimento_Transf_Entrada,
                                             Ordem_Producao_Alocacao.Produto, dQuantidade,
                                             Ordem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Numero, sObservacoes,
                                             out objKardex_Chave_Transferencia, lote);

            Stored_Procedure sp = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Picking_Transferir_Associar_Kardex");
            sp.Adicionar_Parametro("@pomhp_origem_kard_fkey", SqlDbType.Int, objKardex_Chave_Transferencia.Kardex_Origem.ID, false);
            sp.Adicionar_Parametro("@pomhp_destino_kard_fkey", SqlDbType.Int, objKardex_Chave_Transferencia.Kardex_Destino.ID, false);
            sp.Adicionar_Parametro("@pomhp_id", SqlDbType.Int, ID, false);
            myConexao.Executar_Stored_Procedure(sp);

            // Called last, once the transfer and its kardex link have both been written.
            Ordem_Producao_Alocacao.Ordem_Producao_Item.Ajustar_Empenho();
        }

        /// <summary>
        /// Requires ID. If the entry is not loaded yet it is loaded first, so the allocation key is
        /// available to the lazy getter. It then returns the commitments that clsEstoque finds for
        /// the allocation's production-order item.
        /// </summary>
        public List<clsEmpenho> Pegar_Empenhos()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (!Carregado)
            {
                Carregar();
            }

            return clsEstoque.Pegar_Empenhos(myConexao, Ordem_Producao_Alocacao.Ordem_Producao_Item);
        }
    }
}
