/*
 * Applies replacement-cost updates to a batch of products inside one database transaction.
 * FormacaoPrecoItem pairs a product with a new cost and an optional fiscal-document item ID. One
 * overload opens its own connection and delegates to the overload that takes a connection. Items
 * are handled in list order, and any exception rolls the transaction back and is returned rather
 * than thrown.
 */
using System;
using System.Collections.Generic;

using EVRANO;

using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Comum.Produto
{
    public class FormacaoPrecoItem
    {
        public clsProduto Produto { get; private set; }

        /// <summary>
        /// int.MinValue means no Fiscal_Document_In_Item row is linked. Any other value gets that
        /// row's fiit_upda_cust flag set when the cost is updated.
        /// </summary>
        public int Fiit_ID { get; set; } = int.MinValue;

        public Boolean Atualizar_Custo_Reposicao { get; set; } = false;

        public Boolean Atualizar_Preco_Venda { get; set; } = false;

        /// <summary>
        /// Read only when Atualizar_Custo_Reposicao is true.
        /// </summary>
        public double Novo_Custo_Reposicao { get; set; } = 0.00;

        public FormacaoPrecoItem(clsProduto produto)
        {
            this.Produto = produto;
        }
    }

    public static class Produto
    {
        public static Exception Atualizar_Custos_e_Precos(List<FormacaoPrecoItem> produtos, String sLOG_Fonte_Alteracao, String sLOG_Observacoes)
        {
            ConexaoSqlClient objConexao;

            try
            {
                // A failure to build the connection is returned directly, with no transaction
                // started.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            }
            catch (Exception ex)
            {
                return ex;
            }

            Exception exRetorno = Atualizar_Custos_e_Precos(objConexao, produtos, sLOG_Fonte_Alteracao, sLOG_Observacoes);
            objConexao.Fechar();

            return exRetorno;
        }

        public static Exception Atualizar_Custos_e_Precos(ConexaoSqlClient objConexao, List<FormacaoPrecoItem> produtos, String sLOG_Fonte_Alteracao, String sLOG_Observacoes)
        {
            try
            {
                // The transaction is opened before any item is touched, so that the fiscal-item
                // updates of the whole batch commit or roll back together.
                objConexao.Transacao_Begin();
                foreach (FormacaoPrecoItem produtoFormacaoPreco in produtos)
                {
                    if (produtoFormacaoPreco.Atualizar_Custo_Reposicao)
                    {
                        produtoFormacaoPreco.Produto.Atualizar_Custo_Reposicao(produtoFormacaoPreco.Novo_Custo_Reposicao, sLOG_Fonte_Alteracao, sLOG_Observacoes, GlobalUtil.Sessao.Sessao_Atual.Build);
                        // Example: with items {cost update, Fiit_ID 15} and {no cost update}, the
                        // first product's cost is updated and row 15 is flagged, while the second
                        // item is skipped entirely.
                        if (produtoFormacaoPreco.Fiit_ID != int.MinValue)
                        {
                            SQLEdit sqlEdit = new SQLEdit();
                            // The WHERE clause is built by formatting the int ID into the SQL
                            // text, targeting a single row.
                            sqlEdit.Edit("Fiscal_Document_In_Item", String.Format("WHERE fiit_id = {0}", produtoFormacaoPreco.Fiit_ID), SQLEdit.eType.update);
                            sqlEdit.Fd("fiit_upda_cust", true, SQLEdit.eSQLEdit_DataType.sqlboolean);
                            sqlEdit.CreateSQL();
                            objConexao.Executar_Sql(sqlEdit.SQL);
                        }
                    }
                }
                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (Exception exErro)
            {
                // Rolls back everything done in this batch on the connection, then returns the
                // error to the caller.
                objConexao.Transacao_Rollback();
                return exErro;
            }
        }
    }
}
