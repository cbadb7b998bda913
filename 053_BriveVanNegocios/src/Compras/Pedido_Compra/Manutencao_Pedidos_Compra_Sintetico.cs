/*
 * Loads the per-order rows of the purchase-order maintenance grid. Atualizar_Grid sends the same
 * filter parameters as the analytic item query, built the same way from Filtros, to a different
 * stored procedure and maps each row of the first result table into a fresh Itens list. Its rows
 * add approval, confirmation and event counts plus latest-delivery dates, and drop product and
 * quantity columns. Callers set Filtros, call Atualizar_Grid and read Itens; the method returns
 * null on success or the exception caught, wrapped as OperationCanceledException if the token was
 * cancelled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BriveVan.Objetos;
using EVRANO;
using EVRANO.Funcoes;
using CALTARIX.Std.Extensions;
using static BriveVan.Negocios.Compras.Pedido_Compra.Pedidos_Compra_Filtro;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    /// <summary>
    /// Keeps one filter object and the most recent order list; queries run on the connection handed
    /// to ClasseBaseConexao.
    /// </summary>
    public class Manutencao_Pedidos_Compra_Sintetico : ClasseBaseConexao
    {
        /// <summary>
        /// A read-only view of myFiltros; filters are edited on this instance and survive between
        /// refreshes.
        /// </summary>
        public Pedidos_Compra_Filtro Filtros => myFiltros;
        private Pedidos_Compra_Filtro myFiltros = new Pedidos_Compra_Filtro();

        /// <summary>
        /// Swapped for a new list on each refresh, so references held by callers keep their earlier
        /// contents.
        /// </summary>
        public List<Manutencao_Pedidos_Compra_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Pedidos_Compra_Sintetico_GridCol>();

        public Manutencao_Pedidos_Compra_Sintetico(clsSessao objSessao) : base(objSessao) { }
        public Manutencao_Pedidos_Compra_Sintetico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Manutencao_Pedidos_Compra_Sintetico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Never throws for query or mapping errors; the returned Exception, or null, is the only
        /// failure signal.
        /// </summary>
        public Exception Atualizar_Grid(System.Threading.CancellationToken token)
        {
            try
            {
                // Reset first, so a failed refresh leaves only the rows read before the error and
                // none from earlier calls.
                Itens = new List<Manutencao_Pedidos_Compra_Sintetico_GridCol>();

                Stored_Procedure sp = new Stored_Procedure("sp_Manutencao_Pedidos_Compra_Sintetico_Atualiar_Grid");

                // Criticality names are fetched again on each call, so stored changes apply at the
                // next refresh.
                string sCriticidade_1 = clsParametro.Pegar(myConexao, "DIST_CRITICIDADE_1", "ALTA").Valor;
                string sCriticidade_2 = clsParametro.Pegar(myConexao, "DIST_CRITICIDADE_2", "MÉDIA").Valor;
                string sCriticidade_3 = clsParametro.Pegar(myConexao, "DIST_CRITICIDADE_3", "BAIXA").Valor;

                sp.Adicionar_Parametro("@dist_criticidade_nome_1", SqlDbType.VarChar, sCriticidade_1);
                sp.Adicionar_Parametro("@dist_criticidade_nome_2", SqlDbType.VarChar, sCriticidade_2);
                sp.Adicionar_Parametro("@dist_criticidade_nome_3", SqlDbType.VarChar, sCriticidade_3);

                // Each optional filter sends its value or DBNull.Value; the parameter set stays
                // the same whatever is filled in.
                if (Filtros.Filial != null)
                    sp.Adicionar_Parametro("@buyo_site", SqlDbType.Char, Filtros.Filial.ID);
                else
                    sp.Adicionar_Parametro("@buyo_site", SqlDbType.Char, DBNull.Value);

                if (!Filtros.Fornecedores_SQL_IN.IsNullOrWhiteSpace())
                    sp.Adicionar_Parametro("@buyo_dist_fkey_in", SqlDbType.VarChar, Filtros.Fornecedores_SQL_IN);
                else
                    sp.Adicionar_Parametro("@buyo_dist_fkey_in", SqlDbType.VarChar, DBNull.Value);

                // Produto goes as the value itself, unlike Filial and Tipo_de_Pedido, which send
                // their ID.
                if (Filtros.Produto != null)
                    sp.Adicionar_Parametro("@buoi_prod_fkey", SqlDbType.Char, Filtros.Produto);
                else
                    sp.Adicionar_Parametro("@buoi_prod_fkey", SqlDbType.Char, DBNull.Value);

                sp.Adicionar_Parametro("@buoi_type_V", SqlDbType.Bit, Filtros.Obs_Item_Uso_Venda);
                sp.Adicionar_Parametro("@buoi_type_E", SqlDbType.Bit, Filtros.Obs_Item_Uso_Estoque);
                sp.Adicionar_Parametro("@buoi_type_I", SqlDbType.Bit, Filtros.Obs_Item_Uso_Interno);

                if (!Filtros.Solicitacao_Cotacao.IsNullOrWhiteSpace())
                    sp.Adicionar_Parametro("@buoi_sc_atendida", SqlDbType.VarChar, Filtros.Solicitacao_Cotacao);
                else
                    sp.Adicionar_Parametro("@buoi_sc_atendida", SqlDbType.VarChar, DBNull.Value);

                // IDs of zero or below mean no quote filter, so 0 is sent as NULL.
                if (Filtros.ID_Cotacao > 0)
                    sp.Adicionar_Parametro("@buoi_proq_id_atendido", SqlDbType.Int, Filtros.ID_Cotacao);
                else
                    sp.Adicionar_Parametro("@buoi_proq_id_atendido", SqlDbType.Int, DBNull.Value);

                // Tipo_Data is sent as its underlying integer in a TinyInt parameter.
                sp.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data));

                // Start and end dates travel together: both values when Data_Preenchida is true,
                // otherwise both NULL.
                if (Filtros.Data_Preenchida)
                {
                    sp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial);
                    sp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final);
                }
                else
                {
                    sp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    sp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                // The creation range follows its own flag, separate from the date range above, so
                // both ranges can be sent together.
                if (Filtros.Data_Criacao_Preenchida)
                {
                    sp.Adicionar_Parametro("@Criacao_Data_Inicial", SqlDbType.DateTime, Filtros.Data_Criacao_Inicial);
                    sp.Adicionar_Parametro("@Criacao_Data_Final", SqlDbType.DateTime, Filtros.Data_Criacao_Final);
                }
                else
                {
                    sp.Adicionar_Parametro("@Criacao_Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    sp.Adicionar_Parametro("@Criacao_Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                if (!Filtros.Pedido.IsNullOrWhiteSpace())
                    sp.Adicionar_Parametro("@buyo_docu_numb", SqlDbType.VarChar, Filtros.Pedido);
                else
                    sp.Adicionar_Parametro("@buyo_docu_numb", SqlDbType.VarChar, DBNull.Value);

                // These flags are plain booleans and are always sent.
                sp.Adicionar_Parametro("@Entrega_Parcial", SqlDbType.Bit, Filtros.Apenas_Itens_Pendentes_ou_Entregues_Parcialmente);
                sp.Adicionar_Parametro("@Entrega_Total_Entregue", SqlDbType.Bit, Filtros.Apenas_Itens_Totalmente_Entregues);
                sp.Adicionar_Parametro("@Entrega_Total_Pendente", SqlDbType.Bit, Filtros.Apenas_Itens_Totalmente_Pendentes);
                sp.Adicionar_Parametro("@Origem_Nacional", SqlDbType.Bit, Filtros.Apenas_Origem_Nacional);
                sp.Adicionar_Parametro("@Origem_Importado", SqlDbType.Bit, Filtros.Apenas_Origem_Importado);

                if (!Filtros.Documento_Atendido.IsNullOrWhiteSpace())
                    sp.Adicionar_Parametro("@buoi_sell_code", SqlDbType.VarChar, Filtros.Documento_Atendido);
                else
                    sp.Adicionar_Parametro("@buoi_sell_code", SqlDbType.VarChar, DBNull.Value);

                // Ambos becomes NULL; other values are sent as their underlying integer in a Char
                // parameter.
                if (Filtros.Tipo_Confirmacao == eTipo_Confirmacao.Ambos)
                    sp.Adicionar_Parametro("@Confirmado_Fornecedor", SqlDbType.Char, DBNull.Value);
                else
                    sp.Adicionar_Parametro("@Confirmado_Fornecedor", SqlDbType.Char, Convert.ToInt32(Filtros.Tipo_Confirmacao));

                // Blank or spaces-only invoice numbers send NULL; others go through
                // Preencher_Zeros(10) first.
                if (!Filtros.Nota_Entrada.IsNullOrWhiteSpace())
                    sp.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, Filtros.Nota_Entrada.Preencher_Zeros(10));
                else
                    sp.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, DBNull.Value);

                // Approval flags are sent as held, with no null case.
                sp.Adicionar_Parametro("@Aprovacao_Aguardando", SqlDbType.Bit, Filtros.Apenas_Aprovacao_Aguardando);
                sp.Adicionar_Parametro("@Aprovacao_SIM", SqlDbType.Bit, Filtros.Apenas_Aprovacao_Aprovados);
                sp.Adicionar_Parametro("@Aprovacao_NAO", SqlDbType.Bit, Filtros.Apenas_Aprovacao_Rejeitados);

                // Ambos sends DBNull, Consumo "1" and Nao_Consumo "0".
                if (Filtros.Exibir_Consumo == eTipo_Consumo.Ambos)
                    sp.Adicionar_Parametro("@Produto_Consumo_Proprio", SqlDbType.Char, DBNull.Value);
                else if (Filtros.Exibir_Consumo == eTipo_Consumo.Consumo)
                    sp.Adicionar_Parametro("@Produto_Consumo_Proprio", SqlDbType.Char, "1");
                else if (Filtros.Exibir_Consumo == eTipo_Consumo.Nao_Consumo)
                    sp.Adicionar_Parametro("@Produto_Consumo_Proprio", SqlDbType.Char, "0");

                if (!Filtros.Descricao_Parcial.IsNullOrWhiteSpace())
                    sp.Adicionar_Parametro("@buoi_prod_desc", SqlDbType.VarChar, Filtros.Descricao_Parcial);
                else
                    sp.Adicionar_Parametro("@buoi_prod_desc", SqlDbType.VarChar, DBNull.Value);

                // A null order type sends NULL; otherwise its ID is sent as an Int.
                if (Filtros.Tipo_de_Pedido != null)
                    sp.Adicionar_Parametro("@buyo_buypo_id", SqlDbType.Int, Filtros.Tipo_de_Pedido.ID);
                else
                    sp.Adicionar_Parametro("@buyo_buypo_id", SqlDbType.Int, DBNull.Value);

                // The query fills sp.Retorno_DataSet; cancellation is not passed to it and is
                // checked only in the catch filter.
                myConexao.Carregar_Stored_Procedure(sp);


                // Reads only the first table; one item per row, in procedure order.
                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    Manutencao_Pedidos_Compra_Sintetico_GridCol objItem = new Manutencao_Pedidos_Compra_Sintetico_GridCol();


                    objItem.GridCol_ID_Pedido = Convert.ToInt32(dr["GridCol_ID_Pedido"]);
                    objItem.GridCol_Pkey_Pedido = dr["GridCol_Pkey_Pedido"].ToString();
                    // Approval, confirmation and event values are read as integers, and
                    // Convert.ToInt32 throws on DBNull, ending the refresh with that error.
                    objItem.GridCol_Aprovacao = Convert.ToInt32(dr["GridCol_Aprovacao"]);

                    objItem.GridCol_Confirmacao = Convert.ToInt32(dr["GridCol_Confirmacao"]);
                    objItem.GridCol_Eventos = Convert.ToInt32(dr["GridCol_Eventos"]);
                    objItem.GridCol_Numero_Pedido = dr["GridCol_Numero_Pedido"].ToString();
                    objItem.GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]);
                    objItem.GridCol_Fornecedor_Rzs = dr["GridCol_Fornecedor_Rzs"].ToString();
                    objItem.GridCol_Total = Convert.ToDouble(dr["GridCol_Total"]);
                    objItem.GridCol_Fornecedor_Fantasia = dr["GridCol_Fornecedor_Fantasia"].ToString();
                    objItem.GridCol_Fornecedor_Cidade = dr["GridCol_Fornecedor_Cidade"].ToString();
                    objItem.GridCol_Fornecedor_UF = dr["GridCol_Fornecedor_UF"].ToString();
                    objItem.GridCol_Fornecedor_Fone = dr["GridCol_Fornecedor_Fone"].ToString();
                    objItem.GridCol_Fornecedor_Fax = dr["GridCol_Fornecedor_Fax"].ToString();
                    objItem.GridCol_Fornecedor_Site = dr["GridCol_Fornecedor_Site"].ToString();
                    objItem.GridCol_Fornecedor_Email = dr["GridCol_Fornecedor_Email"].ToString();
                    objItem.GridCol_Fornecedor_Criticidade = dr["GridCol_Fornecedor_Criticidade"].ToString();
                    objItem.GridCol_Tipo_Movimento = dr["GridCol_Tipo_Movimento"].ToString();
                    objItem.GridCol_Transportadora_Rzs = dr["GridCol_Transportadora_Rzs"].ToString();
                    objItem.GridCol_Tipo_Frete = dr["GridCol_Tipo_Frete"].ToString();
                    objItem.GridCol_Condicao_Pagamento = dr["GridCol_Condicao_Pagamento"].ToString();
                    objItem.GridCol_Observacoes = dr["GridCol_Observacoes"].ToString();
                    objItem.GridCol_Seli_Criticidade = Convert.ToInt32(dr["GridCol_Seli_Criticidade"]);
                    objItem.GridCol_Comprador = dr["GridCol_Comprador"].ToString();
                    objItem.GridCol_Tipo_Pedido = dr["GridCol_Tipo_Pedido"].ToString();
                    objItem.GridCol_Confirmacao_Observacao = dr["GridCol_Confirmacao_Obs"].ToString();
                    // The confirmation date is the only date in this block checked for DBNull;
                    // when null, the property keeps its value from when GridCol was created.
                    if (!dr["GridCol_Confirmacao_Data"].Equals(DBNull.Value)) objItem.GridCol_Confirmacao_Data = Convert.ToDateTime(dr["GridCol_Confirmacao_Data"]);
                    // Both latest-delivery dates are converted without a DBNull check, so a null
                    // value ends the refresh with an exception.
                    objItem.GridCol_Maior_Entrega_Atual = Convert.ToDateTime(dr["GridCol_Maior_Entrega_Atual"]);
                    objItem.GridCol_Maior_Entrega_Original = Convert.ToDateTime(dr["GridCol_Maior_Entrega_Original"]);

                    // The last-receipt date is guarded like the confirmation date; the received
                    // percentage is not.
                    objItem.GridCol_Perc_Recebido_Qtde = Convert.ToDouble(dr["GridCol_Perc_Recebido_Qtde"]);
                    if (!dr["GridCol_Data_Ultimo_Recebimento"].Equals(DBNull.Value)) objItem.GridCol_Data_Ultimo_Recebimento = Convert.ToDateTime(dr["GridCol_Data_Ultimo_Recebimento"]);

                    objItem.GridCol_Email_Interno_Enviado = Convert.ToBoolean(dr["GridCol_Email_Interno_Enviado"]);



                    // Appended one by one, so a failing row leaves earlier rows in Itens.
                    Itens.Add(objItem);
                }

                // A null return tells the caller every row was loaded.
                return null;
            }
            catch (Exception e) when (token.IsCancellationRequested)
            {
                // Any exception that arrives once the token is cancelled is wrapped, keeping the
                // original as inner exception and the token attached.
                return new OperationCanceledException("Operação cancelada", e, token);
            }
            catch (Exception ex)
            {
                // Failures without cancellation are returned as caught.
                return ex;
            }
        }
    }
}
