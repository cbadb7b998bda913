/*
 * Updates product replacement costs and sale prices for each active price list in a single
 * transaction. It also switches a product between active and inactive, logging the change. The
 * cost and price update has one overload that opens and closes its own connection and one that
 * uses the caller's connection. Activation first reads the current state and writes only when that
 * state differs. Errors are returned after the transaction begun here is rolled back.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using CALTARIX.Exceptions;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Comum.Produto
{
    public static class Produto
    {
        /// <summary>
        /// Atualiza custo de reposição e — quando marcado — lista de preço de venda de cada produto da
        /// tela. Ao atualizar o preço, o cálculo reaplica o markup do produto por lista. O preço de venda
        /// só é recalculado nas linhas que também atualizam o custo de reposição. Dentro da mesma
        /// transação, marca o custo atualizado no Fiscal Document In Item da operação
        /// (fiit_upda_cust = 1) de toda linha que atualizou o custo e tem item fiscal.
        /// </summary>
        public static Exception Atualizar_Custos_e_Precos(List<FormacaoPrecoItem> produtos, string sLOG_Fonte_Alteracao, string sLOG_Observacoes)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                // A failure to create the connection is returned here, so the overload below never
                // runs without a connection.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            }
            catch (Exception ex)
            {
                return ex;
            }

            Exception objException = Produto.Atualizar_Custos_e_Precos(objConexao, produtos, sLOG_Fonte_Alteracao, sLOG_Observacoes);
            // This overload owns the connection and closes it after the other overload has already
            // committed or rolled back.
            objConexao.Fechar();

            return objException;
        }

        public static Exception Atualizar_Custos_e_Precos(ConexaoSqlClient objConexao, List<FormacaoPrecoItem> produtos, string sLOG_Fonte_Alteracao, string sLOG_Observacoes)
        {
            try
            {
                // The whole batch runs in one transaction, so a failure on any product also undoes
                // the changes made to the products before it.
                objConexao.Transacao_Begin();

                List<Custo_Preco_Entrada.Lista> listas = null;
                Custo_Preco_Entrada.eArredondamento arredondamento = Custo_Preco_Entrada.eArredondamento.Nenhum;
                // Active lists and the rounding parameter are read only when at least one row
                // updates both cost and price. Otherwise listas stays null and the price loop is
                // skipped for every row.
                if (produtos.Any(p => p.Atualizar_Custo_Reposicao && p.Atualizar_Preco_Venda))
                {
                    listas = Custo_Preco_Entrada.Listas_Ativas(objConexao);
                    arredondamento = Custo_Preco_Entrada.Pegar_Arredondamento(objConexao, "ERP_PRECO_ARREDONDAMENTO_ENTRADA");
                }

                foreach (FormacaoPrecoItem produto in produtos)
                {
                    if (produto.Atualizar_Custo_Reposicao)
                    {
                        produto.Produto.Atualizar_Custo_Reposicao(produto.Novo_Custo_Reposicao, sLOG_Fonte_Alteracao, sLOG_Observacoes, GlobalUtil.Sessao.Sessao_Atual.Build);

                        if (produto.Atualizar_Preco_Venda && listas != null)
                        {
                            foreach (Custo_Preco_Entrada.Lista item in listas)
                            {
                                // Each list's price is computed from the new cost, the product's
                                // markup for that list number and the rounding read above.
                                decimal preco = Custo_Preco_Entrada.Calcular_Preco(produto.Novo_Custo_Reposicao, Custo_Preco_Entrada.Mark_Up(produto.Produto, item.Numero), arredondamento);
                                produto.Produto.Atualizar_Preco(item.Numero, preco, sLOG_Fonte_Alteracao, sLOG_Observacoes, GlobalUtil.Sessao.Sessao_Atual.Build);
                            }
                        }

                        // int.MinValue marks a row with no fiscal document item, so no
                        // fiit_upda_cust update is issued for it.
                        if (produto.Fiit_ID != int.MinValue)
                        {
                            SQLEdit objSql = new SQLEdit();
                            objSql.Edit("Fiscal_Document_In_Item", $"WHERE fiit_id = {produto.Fiit_ID}", SQLEdit.eType.Sql_Server);
                            objSql.Fd("fiit_upda_cust", true, SQLEdit.eSQLEdit_DataType.sqlEdit_Boolean, 0, false);
                            objSql.CreateSQL();
                            objConexao.Executar_Sql(objSql.SQL);
                        }
                    }
                }

                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (Exception ex)
            {
                objConexao.Transacao_Rollback();
                return ex;
            }
        }

        public static Exception Ativar_ou_Inativar(ConexaoSqlClient objConexao, string sProd_Pkey, bool Ativo, string sFonte, string sObservacoes)
        {
            // The comparison evaluates as (current prod_type equals "2") != Ativo, so a write
            // happens only when the state changes. For example, prod_type "4" with Ativo true
            // updates the product. prod_type "2" with Ativo true returns null without writing or
            // logging. Single quotes in the key are doubled so it stays inside the SQL literal.
            if (objConexao.Pegar_Campo($"SELECT RTRIM(LTRIM(prod_type)) FROM Product (NOLOCK) WHERE prod_pkey = '{sProd_Pkey?.Replace("'", "''")}'").ToString() == "2" != Ativo)
            {            
                return _Ativar_Inativar(objConexao, sProd_Pkey, Ativo, sFonte, sObservacoes);
            }
            else
            {
                return null;
            }
        }

        private static Exception _Ativar_Inativar(ConexaoSqlClient objConexao, string sProd_Pkey, bool Ativo, string sFonte, string sObservacoes)
        {
            try
            {
                SQLEdit oSql = new SQLEdit();
                // The UPDATE text is built before the transaction opens. Ativo true writes "2",
                // the value Ativar_ou_Inativar tests for, and false writes "4".
                oSql.Edit("Product", $"WHERE prod_pkey = '{sProd_Pkey?.Replace("'", "''")}'", SQLEdit.eType.Sql_Server);
                if (Ativo)
                {
                    oSql.Fd("prod_type", "2", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                }
                else
                {
                    oSql.Fd("prod_type", "4", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                }
                oSql.CreateSQL();

                objConexao.Transacao_Begin();

                objConexao.Executar_Sql(oSql.SQL);

                // The bar code is read after the update, inside the transaction, only to identify
                // the product in the logged event.
                string sCodigo = (objConexao.Pegar_Campo($"SELECT RTRIM(LTRIM(prod_bar__code)) FROM Product WHERE prod_pkey = '{sProd_Pkey?.Replace("'", "''")}'")).ToString();
    
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, BriveVan.Objetos.Eventos.eEventos.Produto_Ativo_Inativo_Alterado, sFonte, sCodigo, sProd_Pkey, sObservacoes);

                objConexao.Transacao_Commit(false);
                return null;
            }
            catch (Exception ex)
            {
                objConexao.Transacao_Rollback();
                return ex;
            }
        }        
    }
}
