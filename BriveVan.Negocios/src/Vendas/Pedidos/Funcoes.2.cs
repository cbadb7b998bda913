/*
 * Runs two database-backed actions on sales orders identified by their selo_id values.
 * Cancelar_Liberacao_Faturamento collects restrictions, lets subscribers of
 * CALTARIX_Cancelar_Liberacao_Validar veto the cancellation, and then zeroes the quantity to
 * invoice on every item of the listed orders. Validar_Faturamento_Agrupado runs a series of COUNT
 * queries over the same IDs and reports, through its out list, every reason the orders cannot be
 * invoiced as one group. Each method creates its own ConexaoSqlClient from the inherited
 * connection string and closes it in finally if it is still open.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;


namespace BriveVan.Negocios.Vendas.Pedidos
{
    public class Funcoes : ClasseBaseNegocios
    {
        /// <summary>
        /// Raised before the update runs. A handler receives the collected restrictions and sets
        /// Cancelar to true to stop the cancellation. With no subscriber, Cancelar stays false and
        /// the update runs even when a restriction was added.
        /// </summary>
        public EventHandler<Cancelar_Liberacao_EventArgs> CALTARIX_Cancelar_Liberacao_Validar;
        public class Cancelar_Liberacao_EventArgs : EventArgs
        {
            public List<BriveVan.Objetos.clsRestricoes_Item> Restricoes { get; set; }
            /// <summary>
            /// Starts as false, so the cancellation goes ahead unless a handler sets it.
            /// </summary>
            public bool Cancelar { get; set; } = false;
        }

        public Funcoes(string sID_Sessao, string sString_Conexao): 
            base(sID_Sessao, sString_Conexao) 
        { 
        }

        /// <summary>
        /// Returns null on success and a MensagemInformativa_Exception when a handler vetoes.
        /// Database errors are rethrown, not returned. The IDs are joined into an IN clause, so the
        /// list must hold at least one element.
        /// </summary>
        public Exception Cancelar_Liberacao_Faturamento(List<int> listSelo_id)
        {
            Exception retorno = null;
            List<BriveVan.Objetos.clsRestricoes_Item> restricoes = new List<BriveVan.Objetos.clsRestricoes_Item>();
            ConexaoSqlClient objConexao1 = null;
            try
            {
                objConexao1 = new ConexaoSqlClient(this.myString_Conexao);

                // Validação de restrições de cancelamento de liberação de pedido de venda
                Cancelar_Liberacao_EventArgs arg = new Cancelar_Liberacao_EventArgs();

                // When the RELEASE_SELO_VALIDATE parameter is "1", a NaoAutorizado restriction
                // tied to the DRTV_FAT_PERMITE_LIBERAR_PV directive is offered to the handlers,
                // and they decide whether the user may proceed. Any other value adds no
                // restriction.
                if (Objetos.clsParametro.Pegar(objConexao1, "RELEASE_SELO_VALIDATE", "").Valor == "1")
                {
                    BriveVan.Objetos.clsRestricoes_Item objRestricoes_Item = new BriveVan.Objetos.clsRestricoes_Item();
                    objRestricoes_Item.Situacao = BriveVan.Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.NaoAutorizado;
                    objRestricoes_Item.Descricao = "Para cancelar a liberação do pedido de venda é necessário autenticar o usuário.";
                    objRestricoes_Item.Diretiva = "DRTV_FAT_PERMITE_LIBERAR_PV";
                    restricoes.Add(objRestricoes_Item);
                }

                arg.Restricoes = restricoes;

                CALTARIX_Cancelar_Liberacao_Validar?.Invoke(this, arg);

                if (arg.Cancelar)
                {
                    return new MensagemInformativa_Exception("Não foi possível cancelar a liberação devido à restrições não autorizadas.");
                }

                StringBuilder SQL = new StringBuilder();

                SQL = new StringBuilder();
                // Sets seli_qty_faturar to 0 on every item of every listed order, reached through
                // the join from item to order. For IDs 10 and 12 the filter reads selo_id IN (10,
                // 12).
                SQL.AppendLine("UPDATE Sell_Order_Iten");
                SQL.AppendLine("SET");
                SQL.AppendLine("    seli_qty_faturar = 0");
                SQL.AppendLine("FROM Sell_Order_Iten");
                SQL.AppendLine("INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey");
                SQL.AppendLine("WHERE selo_id IN (" + String.Join(", ", listSelo_id) + ") ");

                objConexao1.Executar_Sql(SQL.ToString());

                return retorno;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs on success, on veto and on exception alike. The connection is closed only
                // when it reports Open.
                if (objConexao1 != null && objConexao1.Estado_Conexao == ConnectionState.Open)
                    objConexao1.Fechar();
            }
        }

        /// <summary>
        /// Returns null on every path that does not throw; the outcome is carried by restricoes,
        /// which stays empty when grouping is allowed. Each NaoPermite item is one reason the
        /// orders cannot be invoiced together. Exceptions are rethrown.
        /// </summary>
        public Exception Validar_Faturamento_Agrupado(List<int> listSelo_id, out List<BriveVan.Objetos.clsRestricoes_Item> restricoes)
        {
            restricoes = new List<clsRestricoes_Item>();

            // One order, or none, needs no grouping check, so the out list stays empty and no
            // connection is created. This return also keeps an empty list out of the IN clauses
            // below.
            if (listSelo_id.Count <= 1)
                return null;

            ConexaoSqlClient objConexao1 = null;
            try
            {
                objConexao1 = new ConexaoSqlClient(this.myString_Conexao);

                var SQL = new StringBuilder();

                // Counts listed orders whose movement type has moty_vale = 1. Any hit adds the
                // VALE restriction and returns at once, so none of the later checks run and the
                // list holds only that item.
                SQL.AppendLine("SELECT COUNT(0) AS Total");
                SQL.AppendLine("FROM Sell_Order");
                SQL.AppendLine("INNER JOIN Moviment_Type ON selo_moty_fkey = moty_pkey");
                SQL.AppendLine("WHERE");
                SQL.AppendLine("    selo_id IN (" + String.Join(",", listSelo_id) + ")");
                SQL.AppendLine("    AND moty_vale = 1");

                var dsResultado = objConexao1.Carregar_DataSet(SQL.ToString());
                if(dsResultado.Tables[0].Rows.Count > 0 && Convert.ToInt32(dsResultado.Tables[0].Rows[0]["Total"]) > 0)
                {
                    var r = new clsRestricoes_Item();
                    r.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.NaoPermite;
                    r.Descricao = "Um ou mais pedidos selecionados são do tipo VALE, o que impede seu faturamento agrupado. Vales precisam ser gerados individualmente.";
                    restricoes.Add(r);
                    return null;
                }

                SQL = new StringBuilder();
                // A COUNT(DISTINCT selo_seri) above 1 means the orders span several fiscal series.
                // For example, series 1, 1 and 2 give 2, which adds the restriction.
                SQL.AppendLine("SELECT COUNT(DISTINCT selo_seri) AS Total");
                SQL.AppendLine("FROM Sell_Order");
                SQL.AppendLine("WHERE selo_id IN (" + String.Join(",", listSelo_id) + ")");

                dsResultado = objConexao1.Carregar_DataSet(SQL.ToString());
                if (dsResultado.Tables[0].Rows.Count > 0 && Convert.ToInt32(dsResultado.Tables[0].Rows[0]["Total"]) > 1)
                {
                    var r = new clsRestricoes_Item();
                    r.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.NaoPermite;
                    r.Descricao = "Os pedidos selecionados possuem séries fiscais diferentes, o que impede seu faturamento agrupado.";
                    restricoes.Add(r);

                    // Não aborda esta restrição devido à outras que ainda iremos obter
                }

                SQL = new StringBuilder();
                // Same distinct-count rule for the customer key: orders from two customers give 2
                // and add a restriction.
                SQL.AppendLine("SELECT COUNT(DISTINCT selo_cust_fkey) AS Total");
                SQL.AppendLine("FROM Sell_Order");
                SQL.AppendLine("WHERE selo_id IN (" + String.Join(",", listSelo_id) + ")");

                dsResultado = objConexao1.Carregar_DataSet(SQL.ToString());
                if (dsResultado.Tables[0].Rows.Count > 0 && Convert.ToInt32(dsResultado.Tables[0].Rows[0]["Total"]) > 1)
                {
                    var r = new clsRestricoes_Item();
                    r.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.NaoPermite;
                    r.Descricao = "Os pedidos selecionados possuem clientes diferentes, o que impede seu faturamento agrupado.";
                    restricoes.Add(r);

                    // Não aborda esta restrição devido à outras que ainda iremos obter
                }

                SQL = new StringBuilder();
                // Same rule for the movement type key. By this point the VALE check above has
                // already returned if any listed order had a vale movement type.
                SQL.AppendLine("SELECT COUNT(DISTINCT selo_moty_fkey) AS Total");
                SQL.AppendLine("FROM Sell_Order");
                SQL.AppendLine("WHERE selo_id IN (" + String.Join(",", listSelo_id) + ")");

                dsResultado = objConexao1.Carregar_DataSet(SQL.ToString());
                if (dsResultado.Tables[0].Rows.Count > 0 && Convert.ToInt32(dsResultado.Tables[0].Rows[0]["Total"]) > 1)
                {
                    var r = new clsRestricoes_Item();
                    r.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.NaoPermite;
                    r.Descricao = "Os pedidos selecionados possuem tipos de movimento diferentes, o que impede seu faturamento agrupado.";
                    restricoes.Add(r);

                    // Não aborda esta restrição devido à outras que ainda iremos obter
                }

                SQL = new StringBuilder();
                SQL.AppendLine("SELECT COUNT(0) AS Total");
                SQL.AppendLine("FROM Sell_Order");
                SQL.AppendLine("WHERE");
                SQL.AppendLine("    selo_id IN (" + String.Join(",", listSelo_id) + ")");
                // ISNULL(selo_tall_fkey, '') = '' matches both NULL and empty keys, so a single
                // order without the key is enough to add this restriction.
                SQL.AppendLine("    AND ISNULL(selo_tall_fkey, '') = ''");

                dsResultado = objConexao1.Carregar_DataSet(SQL.ToString());
                if (dsResultado.Tables[0].Rows.Count > 0 && Convert.ToInt32(dsResultado.Tables[0].Rows[0]["Total"]) > 0)
                {
                    var r = new clsRestricoes_Item();
                    r.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.NaoPermite;
                    r.Descricao = "Um ou mais pedidos selecionados possuem definição customizada de duplicatas, o que impede seu faturamento agrupado.";
                    restricoes.Add(r);
                }

                SQL = new StringBuilder();
                SQL.AppendLine("SELECT COUNT(DISTINCT selo_tall_fkey) AS Total");
                SQL.AppendLine("FROM Sell_Order");
                SQL.AppendLine("WHERE");
                SQL.AppendLine("    selo_id IN (" + String.Join(",", listSelo_id) + ")");
                // Counts distinct non-empty keys only. With keys A, A and empty, the check above
                // fires while this one yields 1 and adds nothing; with A and B it yields 2 and
                // adds the restriction.
                SQL.AppendLine("    AND ISNULL(selo_tall_fkey, '') <> ''");

                dsResultado = objConexao1.Carregar_DataSet(SQL.ToString());
                if (dsResultado.Tables[0].Rows.Count > 0 && Convert.ToInt32(dsResultado.Tables[0].Rows[0]["Total"]) > 1)
                {
                    var r = new clsRestricoes_Item();
                    r.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.NaoPermite;
                    r.Descricao = "Os pedidos selecionados possuem definições de duplicatas diferentes, o que impede seu faturamento agrupado.";
                    restricoes.Add(r);
                }


                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao1 != null && objConexao1.Estado_Conexao == ConnectionState.Open)
                    objConexao1.Fechar();
            }
        }
    }
}
