/*
 * Loads the order-level maintenance grid for sales orders from a stored procedure. Atualizar_Grid
 * turns the current Filtros into procedure parameters and runs the procedure over the inherited
 * myConexao. It then maps each row of the first result table into a
 * Manutencao_Pedido_Sintetico_GridCol appended to Itens. Callers set properties on Filtros before
 * calling Atualizar_Grid, because the filters are read only at that moment. Failures are returned
 * rather than thrown: null means success, an OperationCanceledException means cancellation was
 * requested, and any other exception is passed back unchanged.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    public class Manutencao_Pedido_Sintetico : ClasseBaseConexao
    {
        /// <summary>
        /// Only a getter is exposed, so the filter object itself cannot be replaced; callers change
        /// its properties, and the same instance lives as long as this object.
        /// </summary>
        public Pedido_Filtro Filtros
        {
            get { return myFiltros; }
        }

        private Pedido_Filtro myFiltros = new Pedido_Filtro();

        /// <summary>
        /// Replaced by a fresh list at the start of every Atualizar_Grid, so a list reference taken
        /// earlier keeps the old rows, and after a failure this holds only the rows added before
        /// it.
        /// </summary>
        public List<Manutencao_Pedido_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Pedido_Sintetico_GridCol>();

        // factory
        public Manutencao_Pedido_Sintetico(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Unlike the plain session constructor, these overloads forward either a connection string
        /// or an existing ConexaoSqlClient to ClasseBaseConexao.
        /// </summary>
        public Manutencao_Pedido_Sintetico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Manutencao_Pedido_Sintetico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// The token is not handed to the procedure call; it is checked only before each row is
        /// mapped, so if the procedure returns zero rows, a cancellation requested during the call
        /// still ends with a null result.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                Itens = new List<Manutencao_Pedido_Sintetico_GridCol>();
                Stored_Procedure objsp = new Stored_Procedure("sp_Manutencao_Pedido_Venda_Sintetico_Atualizar_Grid");
                // A non-blank ID_Especifico_IN short-circuits every other filter: for example,
                // with "12,15" set and a Filial chosen, only @selo_id_in is sent and the branch is
                // ignored; otherwise @selo_id_in goes as DBNull and all other filters are added.
                if (!Filtros.ID_Especifico_IN.IsNullOrWhiteSpace())
                {
                    objsp.Adicionar_Parametro("@selo_id_in", SqlDbType.VarChar, Filtros.ID_Especifico_IN);
                }
                else
                {
                    objsp.Adicionar_Parametro("@selo_id_in", SqlDbType.VarChar, DBNull.Value);
                    objsp.Adicionar_Parametro("@posicao_saldo", SqlDbType.VarChar, Filtros.Posicao_Saldo);
                    // Tipo_Movimento_Venda takes precedence: when true, the literal
                    // MOVIMENTO_VENDA is sent even if a Tipo_Movimento object is also set.
                    if (Filtros.Tipo_Movimento_Venda)
                        objsp.Adicionar_Parametro("@tipo_movimento", SqlDbType.VarChar, "MOVIMENTO_VENDA");
                    else
                    {
                        if (Filtros.Tipo_Movimento != null)
                            objsp.Adicionar_Parametro("@tipo_movimento", SqlDbType.VarChar, Filtros.Tipo_Movimento.Pkey);
                        else
                            objsp.Adicionar_Parametro("@tipo_movimento", SqlDbType.VarChar, DBNull.Value);
                    }
                    if (Filtros.Filial != null)
                        objsp.Adicionar_Parametro("@selo_site", SqlDbType.Char, Filtros.Filial.ID);
                    else
                        objsp.Adicionar_Parametro("@selo_site", SqlDbType.Char, DBNull.Value);
                    // A chosen Vendedor wins over the restriction text. When there is no Vendedor
                    // but the restriction text is filled, @selo_sell_fkey is not added at all and
                    // @vendedor_Restricao_IN_TSQL is sent in its place, so exactly one of the two
                    // parameters is present.
                    if (Filtros.Vendedor != null)
                        objsp.Adicionar_Parametro("@selo_sell_fkey", SqlDbType.VarChar, Filtros.Vendedor.ID);
                    else
                    {
                        if (Filtros.Filtro_Sell_Restricao_IN_TSQL.IsNullOrWhiteSpace())
                            objsp.Adicionar_Parametro("@selo_sell_fkey", SqlDbType.Char, DBNull.Value);
                        else
                            objsp.Adicionar_Parametro("@vendedor_Restricao_IN_TSQL", SqlDbType.Char, Filtros.Filtro_Sell_Restricao_IN_TSQL);
                    }
                    if (!Filtros.Clientes_SQL_IN.IsNullOrWhiteSpace())
                        objsp.Adicionar_Parametro("@selo_cust_fkey_in", SqlDbType.VarChar, Filtros.Clientes_SQL_IN);
                    else
                        objsp.Adicionar_Parametro("@selo_cust_fkey_in", SqlDbType.VarChar, DBNull.Value);
                    // The enum is sent by its number: Emissao goes as 0 and Entrega as 1.
                    objsp.Adicionar_Parametro("@Tipo_Filtro_Data", SqlDbType.TinyInt, (int)Filtros.Tipo_Filtro_Data);
                    // Dates are sent only when Data_Preenchida is true; otherwise both go as
                    // DBNull even if Data_Inicial and Data_Final hold values, so their MinValue
                    // defaults never reach the procedure on their own.
                    if (Filtros.Data_Preenchida)
                    {
                        objsp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial);
                        objsp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final);
                    }
                    else
                    {
                        objsp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                        objsp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                    }
                    if (!Filtros.Pedido.IsNullOrWhiteSpace())
                        objsp.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, Filtros.Pedido);
                    else
                        objsp.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, DBNull.Value);
                    if (!Filtros.Pedido_Cliente.IsNullOrWhiteSpace())
                        objsp.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, Filtros.Pedido_Cliente);
                    else
                        objsp.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, DBNull.Value);
                    objsp.Adicionar_Parametro("@Tipo_Filtro_Produto", SqlDbType.TinyInt, (int)Filtros.Tipo_Filtro_Produto);
                    if (!Filtros.Produtos_SQL_IN.IsNullOrWhiteSpace())
                        objsp.Adicionar_Parametro("@prod_fkey_in", SqlDbType.VarChar, Filtros.Produtos_SQL_IN);
                    else
                        objsp.Adicionar_Parametro("@prod_fkey_in", SqlDbType.VarChar, DBNull.Value);
                    if (Filtros.Tipo_Pedido_Venda != null)
                        objsp.Adicionar_Parametro("@selo_sopo_fkey", SqlDbType.VarChar, Filtros.Tipo_Pedido_Venda.ID);
                    else
                        objsp.Adicionar_Parametro("@selo_sopo_fkey", SqlDbType.VarChar, DBNull.Value);
                    // This is the only filter that is trimmed before sending; the other text
                    // filters go exactly as entered.
                    if (!Filtros.Descricao_Tecnica.IsNullOrWhiteSpace())
                        objsp.Adicionar_Parametro("@descricao_tecnica", SqlDbType.VarChar, Filtros.Descricao_Tecnica.Trim());
                    else
                        objsp.Adicionar_Parametro("@descricao_tecnica", SqlDbType.VarChar, DBNull.Value);
                }
                // Only the first table of the returned DataSet is read; any further result sets
                // are ignored.
                myConexao.Carregar_Stored_Procedure(objsp);
                foreach (DataRow objReader in objsp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Thrown inside the try, so the filtered catch below turns it into the
                    // returned result instead of letting it escape.
                    if (token.IsCancellationRequested)
                        throw new OperationCanceledException("Operação cancelada", token);
                    Manutencao_Pedido_Sintetico_GridCol objPedido = new Manutencao_Pedido_Sintetico_GridCol();
                    // Convert.To* on these columns throws InvalidCastException if the value is
                    // DBNull, and that exception is returned, whereas ToString on a DBNull text
                    // column yields an empty string.
                    objPedido.GridCol_ID_Pedido = Convert.ToInt32(objReader["GridCol_ID_Pedido"]);
                    objPedido.GridCol_Pkey_Pedido = objReader["GridCol_Pkey_Pedido"].ToString();
                    objPedido.GridCol_Cliente_Pkey = objReader["GridCol_Cliente_Pkey"].ToString();
                    objPedido.GridCol_Criticidade = Convert.ToInt32(objReader["GridCol_Criticidade"]);
                    objPedido.GridCol_Eventos = Convert.ToInt32(objReader["GridCol_Eventos"]);
                    objPedido.GridCol_Financeiro = Convert.ToInt32(objReader["GridCol_Financeiro"]);
                    objPedido.GridCol_Pedido = objReader["GridCol_Pedido"].ToString();
                    objPedido.GridCol_Emissao = Convert.ToDateTime(objReader["GridCol_Emissao"]);
                    objPedido.GridCol_Data_Entrega = Convert.ToDateTime(objReader["GridCol_Data_Entrega"]);
                    objPedido.GridCol_Cliente_Rzs = objReader["GridCol_Cliente_Rzs"].ToString();
                    objPedido.GridCol_Cliente_Fantasia = objReader["GridCol_Cliente_Fantasia"].ToString();
                    objPedido.GridCol_Tipo_de_Pedido = objReader["GridCol_Tipo_de_Pedido"].ToString();
                    objPedido.GridCol_sopo_color = Convert.ToInt64(objReader["GridCol_sopo_color"]);
                    objPedido.GridCol_Total = Convert.ToDecimal(objReader["GridCol_Total"]);
                    objPedido.GridCol_Vendedor_01 = objReader["GridCol_Vendedor_01"].ToString();
                    objPedido.GridCol_Vendedor_02 = objReader["GridCol_Vendedor_02"].ToString();
                    objPedido.GridCol_Ref_Cliente = objReader["GridCol_Ref_Cliente"].ToString();
                    objPedido.GridCol_Usuario_Criador = objReader["GridCol_Usuario_Criador"].ToString();
                    objPedido.GridCol_Usuario_Ult_Alteracao = objReader["GridCol_Usuario_Ult_Alteracao"].ToString();
                    objPedido.GridCol_Canal = objReader["GridCol_Canal"].ToString();
                    objPedido.GridCol_Cidade_Comercial = objReader["GridCol_Cidade_Comercial"].ToString();
                    objPedido.GridCol_UF_Comercial = objReader["GridCol_UF_Comercial"].ToString();
                    objPedido.GridCol_Cidade_Entrega = objReader["GridCol_Cidade_Entrega"].ToString();
                    objPedido.GridCol_UF_Entrega = objReader["GridCol_UF_Entrega"].ToString();
                    objPedido.GridCol_Telefone = objReader["GridCol_Telefone"].ToString();
                    objPedido.GridCol_CPF_CNPJ = objReader["GridCol_CPF_CNPJ"].ToString();
                    // These three dates may be DBNull; in that case the property is simply not
                    // assigned and keeps whatever the row object starts with.
                    if (!objReader["GridCol_Data_Solicitacao"].Equals(DBNull.Value))
                        objPedido.GridCol_Data_Solicitacao = Convert.ToDateTime(objReader["GridCol_Data_Solicitacao"]);
                    objPedido.GridCol_Dias_Emissao = Convert.ToInt32(objReader["GridCol_Dias_Emissao"]);
                    if (!objReader["GridCol_CRM_Ultimo_Contato"].Equals(DBNull.Value))
                        objPedido.GridCol_CRM_Ultimo_Contato = Convert.ToDateTime(objReader["GridCol_CRM_Ultimo_Contato"]);
                    objPedido.GridCol_CRM_Ultimo_Flw_Up = objReader["GridCol_CRM_Ultimo_Flw_Up"].ToString();
                    if (!objReader["GridCol_Data_Fat_Programado"].Equals(DBNull.Value))
                        objPedido.GridCol_Data_Fat_Programado = Convert.ToDateTime(objReader["GridCol_Data_Fat_Programado"]);
                    objPedido.GridCol_Participacao = Convert.ToDecimal(objReader["GridCol_Participacao"]);
                    objPedido.GridCol_Contato = objReader["GridCol_Contato"].ToString();
                    objPedido.GridCol_Tipo_Movimento = objReader["GridCol_Tipo_Movimento"].ToString();
                    objPedido.GridCol_Serie_Fiscal = objReader["GridCol_Serie_Fiscal"].ToString();
                    Itens.Add(objPedido);
                }
                return null;
            }
            catch (Exception ex) when (token.IsCancellationRequested)
            {
                // The filter matches any exception raised while cancellation is requested,
                // including ones unrelated to the token, and wraps it as the inner exception of a
                // new OperationCanceledException.
                return new OperationCanceledException("Operação cancelada", ex, token);
            }
            catch (Exception ex)
            {
                // Any other failure is returned as is, and Itens may already hold some of the
                // rows.
                return ex;
            }
        }
    }
}
