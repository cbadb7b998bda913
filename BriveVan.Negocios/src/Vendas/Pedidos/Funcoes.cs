/*
 * Checks sales orders before their billing release is cancelled or before several are billed
 * together, and checks their customers' status. Checks that find a blocking condition add
 * clsRestricoes_Item entries, each marked Requer_Autorizacao, to an out list. The methods return
 * null when they finish and pass on an Exception object for handled failures.
 * Cancelar_Liberacao_Faturamento runs a period check, then raises
 * CALTARIX_Cancelar_Liberacao_Validar so a subscriber can veto, then cancels the release. Each
 * method that gets past its early returns creates a ConexaoSqlClient and closes it in finally if
 * it is still open.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Financeiro.Controle_Credito;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    public class Funcoes : ClasseBaseNegocios
    {
        /// <summary>
        /// Raised by Cancelar_Liberacao_Faturamento with the restrictions returned by the period
        /// check. A subscriber stops the cancellation by setting Cancelar to true. When no handler
        /// is attached, nothing can veto and the cancellation goes ahead.
        /// </summary>
        public EventHandler<Cancelar_Liberacao_EventArgs> CALTARIX_Cancelar_Liberacao_Validar;
        public Funcoes(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {

        }
        /// <summary>
        /// Returns null or the Exception from the period check or from
        /// Pedido_Venda_Liberacao.Cancelar. A veto is returned as a MensagemInformativa_Exception,
        /// not thrown. Other exceptions are rethrown after the connection is closed.
        /// </summary>
        public Exception Cancelar_Liberacao_Faturamento(List<int> listSelo_id)
        {
            ConexaoSqlClient cnn_Dados = null;

            try
            {
                cnn_Dados = new ConexaoSqlClient(myString_Conexao);

                List<clsRestricoes_Item> restricoes;

                #region Validar período
                // Validar_Abertura also fills restricoes. If it returns an error, that error goes
                // back to the caller and no cancellation is attempted.
                Exception ret = Pedido_Venda_Liberacao.Validar_Abertura(true, out restricoes, cnn_Dados);
                if (ret != null)
                {
                    return ret;
                }
                #endregion

                #region Validar restrições

                // The handler gets the same list instance that Validar_Abertura produced, not a
                // copy.
                Cancelar_Liberacao_EventArgs e = new Cancelar_Liberacao_EventArgs();
                e.Restricoes = restricoes;

                CALTARIX_Cancelar_Liberacao_Validar?.Invoke(this, e);
                if (e.Cancelar)
                {
                    return new MensagemInformativa_Exception("Não foi possível cancelar a liberação devido à restrições não autorizadas.");
                }

                // Reaching this point means no subscriber vetoed, so every restriction is copied
                // with Situacao forced to Autorizado. Descricao and Diretiva are kept; the
                // original items are left unchanged.
                List<clsRestricoes_Item> restricoes_autorizadas = restricoes
                                                        .Select(r => new clsRestricoes_Item() { Descricao = r.Descricao, Diretiva = r.Diretiva, Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado })
                                                        .ToList();

                #endregion

                // The Resultado out value is discarded. Only the returned Exception, or null,
                // reaches the caller.
                return Pedido_Venda_Liberacao.Cancelar(listSelo_id, restricoes_autorizadas, out Pedido_Venda_Liberacao.Resultado resultado, cnn_Dados);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Fechar is called only while the connection is open, so a connection that was
                // never opened is left alone.
                if (cnn_Dados != null && cnn_Dados.Estado_Conexao == System.Data.ConnectionState.Open) { cnn_Dados.Fechar(); }
            }
        }
        /// <summary>
        /// Always returns null unless a query throws. The result is the restricoes list. With zero
        /// or one id there is nothing to group, so it returns at once with an empty list and opens
        /// no connection. listSelo_id must not be null.
        /// </summary>
        public Exception Validar_Faturamento_Agrupado(List<int> listSelo_id, out List<clsRestricoes_Item> restricoes)
        {
            restricoes = new List<clsRestricoes_Item>();

            if (listSelo_id.Count <= 1) { return null; }

            ConexaoSqlClient cnn_Dados = null;

            try
            {
                cnn_Dados = new ConexaoSqlClient(myString_Conexao);

                StringBuilder string_Sql = new StringBuilder();

                // The VALE check runs first and short-circuits. If any selected order's movement
                // type has moty_vale = 1, only this restriction is added and the remaining checks
                // are skipped. For example, three orders with one vale yields a single
                // restriction.
                string_Sql.AppendLine("SELECT COUNT(0) AS Total");
                string_Sql.AppendLine("FROM Sell_Order");
                string_Sql.AppendLine("INNER JOIN Moviment_Type ON selo_moty_fkey = moty_pkey");
                string_Sql.AppendLine("WHERE");
                string_Sql.AppendLine("    selo_id IN (" + string.Join(",", listSelo_id) + ")");
                string_Sql.AppendLine("    AND moty_vale = 1");

                DataSet dataSet = cnn_Dados.Carregar_DataSet(string_Sql.ToString());
                // COUNT returns one row. The Rows.Count guard treats a missing row as "no
                // restriction" instead of failing on the index.
                if (dataSet.Tables[0].Rows.Count > 0 && Convert.ToInt32(dataSet.Tables[0].Rows[0]["Total"]) > 0)
                {
                    restricoes.Add(new clsRestricoes_Item()
                    {
                        Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                        Descricao = "Um ou mais pedidos selecionados são do tipo VALE, o que impede seu faturamento agrupado. Vales precisam ser gerados individualmente."
                    });
                    return null;
                }

                string_Sql = new StringBuilder();

                // COUNT DISTINCT ignores NULLs, so only orders with a non-null selo_seri take
                // part. For example, orders 10 and 11 with series 1 and 2 give a total of 2 and
                // add the restriction.
                string_Sql.AppendLine("SELECT COUNT(DISTINCT selo_seri) AS Total");
                string_Sql.AppendLine("FROM Sell_Order");
                string_Sql.AppendLine("WHERE selo_id IN (" + string.Join(",", listSelo_id) + ")");

                dataSet = cnn_Dados.Carregar_DataSet(string_Sql.ToString());
                if (dataSet.Tables[0].Rows.Count > 0 && Convert.ToInt32(dataSet.Tables[0].Rows[0]["Total"]) > 1)
                {
                    restricoes.Add(new clsRestricoes_Item()
                    {
                        Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                        Descricao = "Os pedidos selecionados possuem séries fiscais diferentes, o que impede seu faturamento agrupado."
                    });
                }

                // From here on the checks do not return early. Each one that fails adds its own
                // item, so up to five restrictions can build up.
                string_Sql = new StringBuilder();

                string_Sql.AppendLine("SELECT COUNT(DISTINCT selo_cust_fkey) AS Total");
                string_Sql.AppendLine("FROM Sell_Order");
                string_Sql.AppendLine("WHERE selo_id IN (" + string.Join(",", listSelo_id) + ")");

                dataSet = cnn_Dados.Carregar_DataSet(string_Sql.ToString());
                if (dataSet.Tables[0].Rows.Count > 0 && Convert.ToInt32(dataSet.Tables[0].Rows[0]["Total"]) > 1)
                {
                    restricoes.Add(new clsRestricoes_Item()
                    {
                        Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                        Descricao = "Os pedidos selecionados possuem clientes diferentes, o que impede seu faturamento agrupado."
                    });
                }

                string_Sql = new StringBuilder();

                string_Sql.AppendLine("SELECT COUNT(DISTINCT selo_moty_fkey) AS Total");
                string_Sql.AppendLine("FROM Sell_Order");
                string_Sql.AppendLine("WHERE selo_id IN (" + string.Join(",", listSelo_id) + ")");

                dataSet = cnn_Dados.Carregar_DataSet(string_Sql.ToString());
                if (dataSet.Tables[0].Rows.Count > 0 && Convert.ToInt32(dataSet.Tables[0].Rows[0]["Total"]) > 1)
                {
                    restricoes.Add(new clsRestricoes_Item()
                    {
                        Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                        Descricao = "Os pedidos selecionados possuem tipos de movimento diferentes, o que impede seu faturamento agrupado."
                    });
                }

                string_Sql = new StringBuilder();

                // Flags the group if any order has selo_tall_fkey null or empty, however many
                // orders have it set.
                string_Sql.AppendLine("SELECT COUNT(0) AS Total");
                string_Sql.AppendLine("FROM Sell_Order");
                string_Sql.AppendLine("WHERE");
                string_Sql.AppendLine("    selo_id IN (" + string.Join(",", listSelo_id) + ")");
                string_Sql.AppendLine("    AND ISNULL(selo_tall_fkey, '') = ''");

                dataSet = cnn_Dados.Carregar_DataSet(string_Sql.ToString());
                if (dataSet.Tables[0].Rows.Count > 0 && Convert.ToInt32(dataSet.Tables[0].Rows[0]["Total"]) > 0)
                {
                    restricoes.Add(new clsRestricoes_Item()
                    {
                        Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                        Descricao = "Um ou mais pedidos selecionados possuem definição customizada de duplicatas, o que impede seu faturamento agrupado."
                    });
                }

                string_Sql = new StringBuilder();

                // Counts only the non-empty selo_tall_fkey values, independently of the check
                // above. A mix of empty and two different values therefore adds both restrictions.
                string_Sql.AppendLine("SELECT COUNT(DISTINCT selo_tall_fkey) AS Total");
                string_Sql.AppendLine("FROM Sell_Order");
                string_Sql.AppendLine("WHERE");
                string_Sql.AppendLine("    selo_id IN (" + string.Join(",", listSelo_id) + ")");
                string_Sql.AppendLine("    AND ISNULL(selo_tall_fkey, '') <> ''");

                dataSet = cnn_Dados.Carregar_DataSet(string_Sql.ToString());
                if (dataSet.Tables[0].Rows.Count > 0 && Convert.ToInt32(dataSet.Tables[0].Rows[0]["Total"]) > 1)
                {
                    restricoes.Add(new clsRestricoes_Item()
                    {
                        Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                        Descricao = "Os pedidos selecionados possuem definições de duplicatas diferentes, o que impede seu faturamento agrupado."
                    });
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (cnn_Dados != null && cnn_Dados.Estado_Conexao == ConnectionState.Open) { cnn_Dados.Fechar(); }
            }
        }
        /// <summary>
        /// Either list may be null or empty. When both are, it returns null with an empty list and
        /// no connection is created. Always returns null unless a query throws.
        /// </summary>
        public Exception Validar_Cliente_Faturamento(List<int> listSelo_id, List<int> listSolbp_id, out List<clsRestricoes_Item> restricoes)
        {
            restricoes = new List<clsRestricoes_Item>();

            List<string> Consultas_Sql = new List<string>();

            if (listSelo_id != null && listSelo_id.Count > 0)
            {
                Consultas_Sql.Add("SELECT cust_pkey, cust_desc, cust_status, N'pedido' AS Tipo, LTRIM(RTRIM(selo_docu_numb)) AS Documento FROM Sell_Order INNER JOIN Customer ON selo_cust_fkey = cust_pkey WHERE selo_id IN (" + string.Join(",", listSelo_id) + ")");
            }

            if (listSolbp_id != null && listSolbp_id.Count > 0)
            {
                // Reaches the customer through each solicitation item's order line and order.
                // Documento is the solicitation id as text, while orders use their trimmed
                // selo_docu_numb.
                Consultas_Sql.Add("SELECT cust_pkey, cust_desc, cust_status, N'solicitação' AS Tipo, CAST(solbi_solbp_id AS VARCHAR(20)) AS Documento FROM Solicitacao_Liberacao_Itens INNER JOIN Sell_Order_Iten ON solbi_seli_fkey = seli_pkey INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey INNER JOIN Customer ON selo_cust_fkey = cust_pkey WHERE solbi_solbp_id IN (" + string.Join(",", listSolbp_id) + ")");
            }

            // No query to run means no restriction is possible.
            if (Consultas_Sql.Count == 0) { return null; }

            ConexaoSqlClient cnn_Dados = null;

            try
            {
                cnn_Dados = new ConexaoSqlClient(myString_Conexao);

                // Agrupar por cliente
                foreach (var cli in cnn_Dados.Carregar_DataSet(string.Join(" UNION ", Consultas_Sql)).Tables[0].Rows.Cast<DataRow>().GroupBy(r => r["cust_pkey"].ToString().Trim()))
                {
                    // The name and status come from the first row of the group. All rows share the
                    // same customer key.
                    var primeiro = cli.First();
                    string status = primeiro["cust_status"].ToString().Trim();

                    // A restriction is added for every customer whose status is not numeric or
                    // differs from Ativo; active customers are skipped.
                    if (!int.TryParse(status, out int status_val) || status_val != (int)clsCliente.eSituacao.Ativo)
                    {
                        // Agrupar documentos por tipo (pedido / solicitação)
                        List<string> orig = new List<string>();

                        // Builds one phrase per Tipo, pluralising when there is more than one
                        // document. Ordering is by string, so customer orders 98 and 105 plus
                        // solicitation 7 produce "pedidos 105, 98" and "solicitação 7". These are
                        // then joined with " e ".
                        foreach (var grp in cli.GroupBy(r => r["Tipo"].ToString()))
                        {
                            // Coletar documentos únicos e ordenados
                            var docs = grp.Select(r => r["Documento"].ToString())
                                          .Distinct()
                                          .OrderBy(x => x)
                                          .ToList();

                            // Formatar linha
                            orig.Add($"{(docs.Count > 1 ? grp.Key == "pedido" ? "pedidos" : "solicitações" : grp.Key)} {string.Join(", ", docs)}");
                        }

                        // The situation text is produced by
                        // Controle_Credito_Cliente.Descrever_Situacao from the raw, trimmed status
                        // string, even when that string is not numeric.
                        restricoes.Add(new clsRestricoes_Item()
                        {
                            Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                            Descricao = $"O cliente {primeiro["cust_desc"].ToString().Trim()} ({string.Join(" e ", orig)}) está com a situação {Controle_Credito_Cliente.Descrever_Situacao(status)} no cadastro.",
                            Diretiva = "DRTV_VENDAS_LIBERAR_CLIENTE_BLOQUEADO"
                        });
                    }
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (cnn_Dados != null && cnn_Dados.Estado_Conexao == ConnectionState.Open) { cnn_Dados.Fechar(); }
            }
        }
        /// <summary>
        /// Restricoes is filled before the event is raised. Cancelar starts as false, so the
        /// cancellation proceeds unless a handler sets it.
        /// </summary>
        public class Cancelar_Liberacao_EventArgs : EventArgs
        {
            public List<clsRestricoes_Item> Restricoes { get; set; }
            public bool Cancelar { get; set; }
        }
    }
}
