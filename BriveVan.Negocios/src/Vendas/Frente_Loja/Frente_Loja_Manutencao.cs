/*
 * Static helpers behind the store-front maintenance screen: they list sales orders or budgets,
 * load a document's items, resolve a document's key from its integer id, count an order's products
 * and services, total its trade-in value and build the selection and period strings used by the
 * sales reports. Each database method follows the same pattern. It takes an optional connection
 * and opens its own from the logon connection string when none is given. It closes only a
 * connection it created. It returns any failure as an Exception instead of throwing, and it sets
 * its out values first so callers always see empty defaults on failure. Consultar builds its
 * stored-procedure parameters through _Valor and Vendedor_Restrito. Preparar_Listagem_Rebate must
 * generate the report data before it can build the selection formula.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.Faturamento.Relatorios;
using BriveVan.Objetos;
using BriveVan.Negocios.Vendas.Pedidos;

namespace BriveVan.Negocios.Vendas.Frente_Loja
{
    /// <summary>
    /// Sustentação da manutenção do Frente de Loja: a listagem de pedidos e orçamentos,
    /// a carga dos itens de um documento e a preparação dos relatórios de vendas.
    /// </summary>
    public static class Frente_Loja_Manutencao
    {
        public const string cntSUFIXO_REBATE = ".REBATE";
        public const string cntSUFIXO_GARANTIA = ".GARANTIA";
        public const string cntSUFIXO_SINAL_TROCA = ".SINAL_TROCA";

        /// <summary>
        /// Vendedor da restrição de balcão, se houver; senão vazio.
        /// </summary>
        public static string Vendedor_Restrito()
        {
            string restrito;

            // When the counter restriction lookup reports a restriction, its out value is
            // returned. Otherwise the result is an empty string, which Consultar turns into DBNull
            // through _Valor, so the procedure receives no restriction.
            if (Venda_Documento<Pedido_Venda_Item>.Busca_Cliente_Restrita_Balcao(out restrito))
            {
                return restrito;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Search criteria shared by Consultar, Formula_Listagem and Preparar_Listagem_Rebate.
        /// String criteria default to empty, and _Valor sends empty values to the procedure as
        /// DBNull, meaning no filter on that field.
        /// </summary>
        public class Filtros
        {
            /// <summary>
            /// Orçamento de venda = true; pedido de venda = false.
            /// </summary>
            public bool Orcamento { get; set; }
            public string Filial_ID { get; set; } = string.Empty;
            public string Tipo_Movimento_ID { get; set; } = string.Empty;
            public string Serie_ID { get; set; } = string.Empty;
            public string Vendedor_ID { get; set; } = string.Empty;
            /// <summary>
            /// Códigos de um ou mais clientes; vazio = todos.
            /// </summary>
            public List<string> Clientes { get; set; } = new List<string>();
            public string Condicao_Pagamento_ID { get; set; } = string.Empty;
            public string Numero { get; set; } = string.Empty;

            /// <summary>
            /// Intervalo de emissão. Null no intervalo = sem filtro de data.
            /// </summary>
            public DateTime? Inicio { get; set; }
            /// <summary>
            /// Fim is inclusive. Consultar passes only its date part, and the formula builders turn
            /// it into an exclusive bound on the following day.
            /// </summary>
            public DateTime? Fim { get; set; }

            /// <summary>
            /// Somente pendentes. Não se aplica a orçamentos.
            /// </summary>
            public bool Pendentes { get; set; } = true;

            /// <summary>
            /// Both ends of the range are set to the date part of dHoje, so any time of day is
            /// dropped and the range covers exactly that one day, pending documents only.
            /// </summary>
            public static Filtros Padrao(DateTime dHoje, bool bOrcamento)
            {
                Filtros oRetorno = new Filtros();

                oRetorno.Orcamento = bOrcamento;
                oRetorno.Inicio = dHoje.Date;
                oRetorno.Fim = dHoje.Date;
                oRetorno.Pendentes = true;

                return oRetorno;
            }
        }

        /// <summary>
        /// One row of the Consultar result, filled by column name from the first table the
        /// procedure returns.
        /// </summary>
        public class Linha
        {
            public int ID { get; set; }
            public string Numero { get; set; } = string.Empty;
            public DateTime Emissao { get; set; }
            public string Cliente_ID { get; set; } = string.Empty;
            public string Cliente { get; set; } = string.Empty;
            public string Vendedor_ID { get; set; } = string.Empty;
            public string Vendedor { get; set; } = string.Empty;
            public decimal Total { get; set; }
            public string Acerto { get; set; } = string.Empty;
            public string Observacoes_Internas { get; set; } = string.Empty;
            public string Observacoes_Cliente { get; set; } = string.Empty;

            public decimal Duplicatas { get; set; }
            public bool Faturado { get; set; }
            public bool Cancelado { get; set; }
            public bool Balcao { get; set; }
        }

        /// <summary>
        /// One document line as returned by the items procedure. Quantidade, Faturado and Cancelado
        /// are copied as the procedure reports them, with no arithmetic done here.
        /// </summary>
        public class Item
        {
            public string Codigo { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            public string Unidade { get; set; } = string.Empty;
            public decimal Quantidade { get; set; }
            public decimal Unitario { get; set; }
            public decimal Total { get; set; }
            public decimal Faturado { get; set; }
            public decimal Cancelado { get; set; }
        }

        /// <summary>
        /// Fills linhas from sp_Negocios_Frente_Loja_Manutencao_Consultar. A null return means
        /// success; otherwise the returned exception describes the failure.
        /// </summary>
        public static Exception Consultar(Filtros filtros, out List<Linha> linhas, ConexaoSqlClient objConexao = null)
        {
            // Created before the try, so a failure still leaves the caller an empty or partly
            // filled list, never null.
            linhas = new List<Linha>();

            // Records ownership: the finally block closes the connection only when this method
            // opened it.
            bool bConexao_Criada = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Criada = true;
                }

                Stored_Procedure objProc = new Stored_Procedure("sp_Negocios_Frente_Loja_Manutencao_Consultar");

                objProc.Adicionar_Parametro("@orcamento", SqlDbType.Bit, filtros.Orcamento);
                objProc.Adicionar_Parametro("@filial", SqlDbType.Char, _Valor(filtros.Filial_ID));
                objProc.Adicionar_Parametro("@moty_pkey", SqlDbType.VarChar, _Valor(filtros.Tipo_Movimento_ID));
                objProc.Adicionar_Parametro("@serie", SqlDbType.VarChar, _Valor(filtros.Serie_ID));
                objProc.Adicionar_Parametro("@sell_pkey", SqlDbType.VarChar, _Valor(filtros.Vendedor_ID));
                // Only the date part is sent. A missing bound becomes DBNull, which the procedure
                // receives as no date limit.
                objProc.Adicionar_Parametro("@inicio", SqlDbType.Date, filtros.Inicio.HasValue ? (object)filtros.Inicio.Value.Date : DBNull.Value);
                objProc.Adicionar_Parametro("@fim", SqlDbType.Date, filtros.Fim.HasValue ? (object)filtros.Fim.Value.Date : DBNull.Value);
                // Vários clientes viram uma lista separada por vírgula.
                string sClientes = string.Join(",", (filtros.Clientes ?? new List<string>()).Where(c => !c.IsNullOrWhiteSpace()).Select(c => c.Trim()));
                // Blank entries are dropped and the rest are trimmed, so [" 001 ", "", "002"]
                // becomes "001,002". A null or all-blank list gives an empty string, which _Valor
                // sends as DBNull (all customers).
                objProc.Adicionar_Parametro("@clientes", SqlDbType.VarChar, _Valor(sClientes));
                objProc.Adicionar_Parametro("@tall_pkey", SqlDbType.VarChar, _Valor(filtros.Condicao_Pagamento_ID));
                objProc.Adicionar_Parametro("@numero", SqlDbType.VarChar, _Valor(filtros.Numero));
                // For budgets this is always false, whatever Pendentes holds. For orders it
                // follows Pendentes.
                objProc.Adicionar_Parametro("@pendentes", SqlDbType.Bit, !filtros.Orcamento && filtros.Pendentes);
                // Applies the counter restriction on every query, regardless of the screen
                // filters.
                objProc.Adicionar_Parametro("@vendedor_restrito", SqlDbType.VarChar, _Valor(Vendedor_Restrito()));

                objConexao.Carregar_Stored_Procedure(objProc);

                // Only the first result table is read. A DBNull in a numeric, date or boolean
                // column makes Convert throw, and that exception is returned with the rows read so
                // far already in linhas.
                foreach (DataRow dr in objProc.Retorno_DataSet.Tables[0].Rows)
                {
                    Linha oLinha = new Linha();

                    oLinha.ID = Convert.ToInt32(dr["ID"]);
                    oLinha.Numero = dr["Numero"].ToString().Trim();
                    oLinha.Emissao = Convert.ToDateTime(dr["Emissao"]);
                    oLinha.Cliente_ID = dr["Cliente_ID"].ToString().Trim();
                    oLinha.Cliente = dr["Cliente"].ToString().Trim();
                    oLinha.Vendedor_ID = dr["Vendedor_ID"].ToString().Trim();
                    oLinha.Vendedor = dr["Vendedor"].ToString().Trim();
                    oLinha.Total = Convert.ToDecimal(dr["Total"]);
                    oLinha.Acerto = dr["Acerto"].ToString().Trim();
                    // The observation texts are kept untrimmed, unlike the other text columns.
                    oLinha.Observacoes_Internas = dr["Observacoes_Internas"].ToString();
                    oLinha.Observacoes_Cliente = dr["Observacoes_Cliente"].ToString();
                    oLinha.Duplicatas = Convert.ToDecimal(dr["Duplicatas"]);
                    oLinha.Faturado = Convert.ToBoolean(dr["Faturado"]);
                    oLinha.Cancelado = Convert.ToBoolean(dr["Cancelado"]);
                    oLinha.Balcao = Convert.ToBoolean(dr["Balcao"]);

                    linhas.Add(oLinha);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // A connection passed in by the caller is left as it is, so the caller can keep
                // using it.
                if (bConexao_Criada && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Carrega os itens de um documento (pedido ou orçamento) e, se vier na segunda tabela,
        /// o recebimento previsto.
        /// </summary>
        public static Exception Itens(bool bOrcamento, int iID, out List<Item> itens, out DateTime dRecebimento_Previsto,
                                      ConexaoSqlClient objConexao = null)
        {
            itens = new List<Item>();
            // MinValue is the "no expected receipt date" marker that the caller receives when the
            // second table gives no value.
            dRecebimento_Previsto = DateTime.MinValue;

            bool bConexao_Criada = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Criada = true;
                }

                Stored_Procedure objProc = new Stored_Procedure("sp_Negocios_Frente_Loja_Manutencao_Itens");

                objProc.Adicionar_Parametro("@orcamento", SqlDbType.Bit, bOrcamento);
                objProc.Adicionar_Parametro("@id", SqlDbType.Int, iID);

                objConexao.Carregar_Stored_Procedure(objProc);

                foreach (DataRow dr in objProc.Retorno_DataSet.Tables[0].Rows)
                {
                    Item oItem = new Item();

                    oItem.Codigo = dr["Codigo"].ToString().Trim();
                    oItem.Descricao = dr["Descricao"].ToString().Trim();
                    oItem.Unidade = dr["Unidade"].ToString().Trim();
                    oItem.Quantidade = Convert.ToDecimal(dr["Quantidade"]);
                    oItem.Unitario = Convert.ToDecimal(dr["Unitario"]);
                    oItem.Total = Convert.ToDecimal(dr["Total"]);
                    oItem.Faturado = Convert.ToDecimal(dr["Faturado"]);
                    oItem.Cancelado = Convert.ToDecimal(dr["Cancelado"]);

                    itens.Add(oItem);
                }

                // Each condition short-circuits before the next index is touched. This covers a
                // missing second table, an empty second table and a null date, and all three leave
                // dRecebimento_Previsto at MinValue.
                if (objProc.Retorno_DataSet.Tables.Count > 1 &&
                    objProc.Retorno_DataSet.Tables[1].Rows.Count > 0 &&
                    objProc.Retorno_DataSet.Tables[1].Rows[0]["Recebimento_Previsto"] != DBNull.Value)
                {
                    dRecebimento_Previsto = Convert.ToDateTime(objProc.Retorno_DataSet.Tables[1].Rows[0]["Recebimento_Previsto"]);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bConexao_Criada && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Devolve a chave (selo_pkey/sebu_pkey) de um documento pelo id inteiro.
        /// </summary>
        public static Exception Chave(bool bOrcamento, int iID, out string sPkey, ConexaoSqlClient objConexao = null)
        {
            // Looks up the text key of an order (Sell_Order) or a budget (Sell_Order_Budget) by
            // its integer id, choosing the table through bOrcamento.
            sPkey = string.Empty;

            bool bConexao_Criada = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Criada = true;
                }

                // iID is an int, so only digits and an optional minus sign can reach the SQL text.
                string sSQL = bOrcamento
                    ? string.Format("SELECT sebu_pkey FROM Sell_Order_Budget WHERE sebu_id = {0}", iID)
                    : string.Format("SELECT selo_pkey FROM Sell_Order WHERE selo_id = {0}", iID);

                // A missing or blank value is reported as an informative exception asking the user
                // to refresh the list, and sPkey stays empty.
                string sRetorno = Convert.ToString(objConexao.Pegar_Campo(sSQL, null));

                if (sRetorno == null || sRetorno.Trim() == string.Empty)
                {
                    return new MensagemInformativa_Exception("O documento não foi encontrado. Atualize a lista e tente de novo.");
                }

                sPkey = sRetorno.Trim();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bConexao_Criada && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Seleção do relatório de listagem de pedidos: período de emissão e, se houver, o vendedor.
        /// </summary>
        public static Exception Formula_Listagem(Filtros filtros, out string sFormula, out string sPeriodo)
        {
            // Does no database access. It only turns the filters into a report selection formula
            // and a period caption.
            sFormula = string.Empty;
            sPeriodo = string.Empty;

            // Both dates are required. Without them the caller gets an informative exception and
            // both outs stay empty.
            if (filtros == null || !filtros.Inicio.HasValue || !filtros.Fim.HasValue)
            {
                return new MensagemInformativa_Exception("Informe o período de emissão para a listagem.");
            }

            DateTime d0 = filtros.Inicio.Value.Date;
            DateTime d1 = filtros.Fim.Value.Date;

            System.Collections.Generic.List<string> oClausulas = new System.Collections.Generic.List<string>();

            // The doubled braces in the format string produce literal braces around the field name
            // in the formula.
            oClausulas.Add(string.Format("{{Sell_Order.selo_regi_date}} >= Date({0},{1},{2})", d0.Year, d0.Month, d0.Day));
            // The upper bound is the day after Fim and is exclusive, so records at any time on the
            // last day are included. AddDays also rolls month and year ends, so the 31st of a
            // month becomes the 1st of the next month.
            oClausulas.Add(string.Format("{{Sell_Order.selo_regi_date}} < Date({0},{1},{2})", d1.AddDays(1).Year, d1.AddDays(1).Month, d1.AddDays(1).Day));

            string sVendedor = (filtros.Vendedor_ID ?? string.Empty).Trim();

            if (sVendedor != string.Empty)
            {
                // Single quotes are doubled inside the literal, so a code O'X becomes 'O''X'.
                oClausulas.Add("{Sell_Order.selo_sell_fkey} = '" + sVendedor.Replace("'", "''") + "'");
            }

            sFormula = string.Join(" AND ", oClausulas);
            // The period is wrapped in single quotes so the report receives it as a string
            // literal, for example 'Período de 01/03/2024 a 31/03/2024' in dd/MM/yyyy form.
            sPeriodo = string.Format("'Período de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}'", d0, d1);

            return null;
        }

        /// <summary>
        /// Conta os itens de produto e os de serviço de um pedido.
        /// </summary>
        public static Exception Contar_Produtos_Servicos(int iSelo_ID, out int iProdutos, out int iServicos,
                                                         ConexaoSqlClient objConexao = null)
        {
            // Both counts start at zero and stay zero when the order has no items or is not found.
            iProdutos = 0;
            iServicos = 0;

            bool bConexao_Criada = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Criada = true;
                }

                // A null prod_service counts as a product. Items with prod_service 0, NULL and 1
                // give Produtos 2 and Servicos 1. iSelo_ID is an int, so only a number is placed
                // in the SQL.
                DataTable dt = objConexao.Carregar_DataSet(string.Format(
                    @"SELECT
                        SUM(CASE WHEN ISNULL(p.prod_service, 0) = 0 THEN 1 ELSE 0 END) AS Produtos,
                        SUM(CASE WHEN ISNULL(p.prod_service, 0) = 1 THEN 1 ELSE 0 END) AS Servicos
                    FROM Sell_Order s
                    INNER JOIN Sell_Order_Iten i ON i.seli_selo_fkey = s.selo_pkey
                    INNER JOIN Product p ON p.prod_pkey = i.seli_prod_fkey
                    WHERE s.selo_id = {0}", iSelo_ID)).Tables[0];

                // With no joined rows, both SUMs come back as NULL together, so checking Produtos
                // alone is enough to keep the zeros.
                if (dt.Rows.Count > 0 && dt.Rows[0]["Produtos"] != DBNull.Value)
                {
                    iProdutos = Convert.ToInt32(dt.Rows[0]["Produtos"]);
                    iServicos = Convert.ToInt32(dt.Rows[0]["Servicos"]);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bConexao_Criada && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Valor de sinal de troca de um pedido: as parcelas do contas a receber não renegociadas
        /// somadas à nota de devolução vinculada.
        /// </summary>
        public static Exception Valor_Sinal_Troca(int iSelo_ID, out decimal dValor, ConexaoSqlClient objConexao = null)
        {
            // dValor starts at zero and keeps that value when the order is missing or the query
            // gives no usable value.
            dValor = 0M;

            bool bConexao_Criada = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Criada = true;
                }

                // Adds up the order's receivables, leaving out any installment that appears as the
                // old installment of a renegotiation. It then adds the value of one outgoing
                // fiscal document linked to the order by the trade field. ISNULL turns each
                // missing part into 0. Receivables of 100 and 50, with the 50 renegotiated, plus a
                // linked document of 30 give 130.
                object oValor = objConexao.Pegar_Campo(string.Format(
                    @"SELECT
                        ISNULL((SELECT SUM(t.tore_valu) FROM Account_ToReceive t
                            WHERE t.tore_selo_fkey = s.selo_pkey
                                AND t.tore_pkey NOT IN (SELECT r.rere_old__tore_fkey FROM Account_ToReceive_Renegotiation r WHERE r.rere_old__tore_fkey IS NOT NULL)), 0)
                        + ISNULL((SELECT TOP 1 f.fiou_valu FROM Fiscal_Document_Out_Ex x
                            INNER JOIN Fiscal_Document_Out f ON f.fiou_pkey = x.fiex_fiou_fkey
                            WHERE x.fiex_troca_selo_fkey = s.selo_pkey), 0)
                    FROM Sell_Order s WHERE s.selo_id = {0}", iSelo_ID), null);

                // Guards against null, DBNull and blank results before converting, so an unknown
                // selo_id leaves dValor at 0.
                if (oValor != null && !Convert.IsDBNull(oValor) && Convert.ToString(oValor).Trim() != string.Empty)
                {
                    dValor = Convert.ToDecimal(oValor);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bConexao_Criada && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Gera os dados do relatório de vendas do período e entrega a seleção e o período prontos
        /// para o relatório.
        /// </summary>
        public static Exception Preparar_Listagem_Rebate(Filtros filtros, out string sFormula, out string sPeriodo,
                                                         ConexaoSqlClient objConexao = null)
        {
            // Both outs stay empty on any failure, including a failure returned by report
            // generation.
            sFormula = string.Empty;
            sPeriodo = string.Empty;

            if (filtros == null || !filtros.Inicio.HasValue || !filtros.Fim.HasValue)
            {
                return new MensagemInformativa_Exception("Informe o período de emissão para o relatório de vendas.");
            }

            DateTime d0 = filtros.Inicio.Value.Date;
            DateTime d1 = filtros.Fim.Value.Date;
            string sFilial = (filtros.Filial_ID ?? string.Empty).Trim();

            Guid gProcesso;

            // Generation must succeed first. It produces the process Guid that ties the generated
            // data to this run, and the connection is passed on as received, even when it is null.
            Exception processo = Relatorio_Vendas_Rebate.Gerar(d0, d1, sFilial, false, out gProcesso, objConexao);

            if (processo != null)
            {
                return processo;
            }

            // Built only after Gerar, because the selection formula depends on the Guid that Gerar
            // returns.
            sFormula = Relatorio_Vendas_Rebate.Formula_Selecao(d0, d1, sFilial, gProcesso);

            // A tela também pode ser filtrada por um vendedor de digitação específico.
            string sVendedor = (filtros.Vendedor_ID ?? string.Empty).Trim();

            if (sVendedor != string.Empty)
            {
                // Appended with AND to the generated formula, with single quotes doubled the same
                // way as in Formula_Listagem.
                sFormula += " AND {Sell_Order.selo_sell_fkey} = '" + sVendedor.Replace("'", "''") + "'";
            }

            sPeriodo = Relatorio_Vendas_Rebate.Formula_Periodo(d0, d1);

            return null;
        }

        /// <summary>
        /// Null, empty or whitespace input becomes DBNull, meaning no filter for the procedure. Any
        /// other value is sent trimmed, so "  01 " becomes "01".
        /// </summary>
        private static object _Valor(string sValor)
        {
            string s = (sValor ?? string.Empty).Trim();

            return s == string.Empty ? (object)DBNull.Value : s;
        }
    }
}
