/*
 * Loads the rows of a sales order grid by turning the current filter object into parameters for
 * one stored procedure, running it on the connection inherited from ClasseBaseConexao, and mapping
 * each returned row into a Manutencao_Pedido_Sintetico_GridCol. Callers set values on Filtros,
 * call Atualizar_Grid and then read Itens. Itens is replaced at the start of every call. Errors
 * come back as a returned exception rather than being thrown. A non-blank specific ID list
 * overrides every other filter. The seller and date period filters are first resolved through
 * Restricao_Vendedor before they are sent.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.CRM;
using BriveVan.Negocios.Estoque;
using BriveVan.Negocios.Faturamento;
using BriveVan.Negocios.Financeiro;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    /// <summary>
    /// Classe para manipulação da Grid do da consulta do Pedido
    /// </summary>
    public class Manutencao_Pedido_Sintetico : ClasseBaseConexao
    {
        //--------------------------------------------------------------------------------
        #region "Propriedades"
        //--------------------------------------------------------------------------------

        public Pedido_Filtro Filtros { get { return myFiltros; } }

        /// <summary>
        /// Created once per instance and exposed only through the getter-only Filtros, so this
        /// class never swaps the object; callers change its properties before calling
        /// Atualizar_Grid.
        /// </summary>
        private Pedido_Filtro myFiltros = new Pedido_Filtro();

        //--------------------------------------------------------------------------------
        #endregion
        //--------------------------------------------------------------------------------


        //--------------------------------------------------------------------------------
        #region "Construtores"
        //--------------------------------------------------------------------------------

        public Manutencao_Pedido_Sintetico(clsSessao objSessao) : base(objSessao) { }
        /// <summary>
        /// These constructors only forward to the base class, which settles the myConexao that
        /// Atualizar_Grid later uses to run the procedure.
        /// </summary>
        public Manutencao_Pedido_Sintetico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Manutencao_Pedido_Sintetico(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        //--------------------------------------------------------------------------------

        #endregion
        //--------------------------------------------------------------------------------

        public List<Manutencao_Pedido_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Pedido_Sintetico_GridCol>();

        /// <summary>
        /// Recupera a grid dos Pedidos sempre de acordo com
        /// os filtros configurados atualmente
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            // The method returns null on success and the caught exception otherwise, so callers
            // must test the return value instead of using try/catch.
            try
            {
                // A new list is assigned rather than clearing the old one, so a caller still
                // holding the previous reference keeps the old rows. After a failure, Itens holds
                // only the rows mapped before the error.
                Itens = new List<Manutencao_Pedido_Sintetico_GridCol>();

                CALTARIX.Stored_Procedure sp =
                    new CALTARIX.Stored_Procedure("sp_Manutencao_Pedido_Venda_Sintetico_Atualizar_Grid");

                // With a non-blank ID list, only @selo_id_in is added and no other parameter is
                // sent. Filial, seller, dates, product and every other filter are then ignored for
                // that search.
                if (!Filtros.ID_Especifico_IN.IsNullOrWhiteSpace())
                {
                    sp.Adicionar_Parametro("@selo_id_in", System.Data.SqlDbType.VarChar,
                        Filtros.ID_Especifico_IN,false);
                }
                else
                {
                    // The null ID list is passed explicitly alongside the real filters added
                    // below.
                    sp.Adicionar_Parametro("@selo_id_in", System.Data.SqlDbType.VarChar,
                        DBNull.Value, false);

                    sp.Adicionar_Parametro("@posicao_saldo", System.Data.SqlDbType.VarChar,
                        Filtros.Posicao_Saldo, false);

                    // The flag is tested before the chosen type, so it takes priority. For
                    // example, with Tipo_Movimento_Venda true and Tipo_Movimento set, the fixed
                    // "MOVIMENTO_VENDA" is sent and the selected type's Pkey is never used.
                    if (Filtros.Tipo_Movimento_Venda)
                    { //Quando Marcado, desconsidera o filtro do Tipo de Movimento
                        sp.Adicionar_Parametro("@tipo_movimento", System.Data.SqlDbType.VarChar,
                            "MOVIMENTO_VENDA", false);
                    }
                    else if (Filtros.Tipo_Movimento != null)
                    { //Quando Selecionado 1 Tipo de Movimento
                        sp.Adicionar_Parametro("@tipo_movimento", System.Data.SqlDbType.VarChar,
                            Filtros.Tipo_Movimento.Pkey, false);
                    }
                    else
                    { //Quando nao Selecionado 1 Tipo de Movimento (consulta por todos)
                        // A null @tipo_movimento is what is sent when neither the flag nor a
                        // single type is chosen.
                        sp.Adicionar_Parametro("@tipo_movimento", System.Data.SqlDbType.VarChar,
                            DBNull.Value, false);
                    }

                    if (Filtros.Filial != null)
                    {
                        sp.Adicionar_Parametro("@selo_site", System.Data.SqlDbType.Char,
                            Filtros.Filial.ID, false);
                    }
                    else
                    {
                        sp.Adicionar_Parametro("@selo_site", System.Data.SqlDbType.Char,
                            DBNull.Value, false);
                    }

                    // When Restricao_Vendedor yields a non-empty seller flow for orders, the
                    // user's seller choice and the restriction list are not sent. Instead,
                    // @selo_sell_fkey goes as null and @vendedor_documento carries the flow value.
                    var fluxo = Restricao_Vendedor.Fluxo_Vendedor_Forcado(Restricao_Vendedor.eDocumento.Pedido);
                    if (fluxo != string.Empty)
                    {
                        //força filtro apenas no login principal
                        sp.Adicionar_Parametro("@selo_sell_fkey", System.Data.SqlDbType.Char,
                            DBNull.Value, false);

                        sp.Adicionar_Parametro("@vendedor_documento", System.Data.SqlDbType.VarChar,
                            fluxo, false);
                    }
                    else
                    {
                        // @vendedor_documento is never added on this path, and
                        // @vendedor_Restricao_IN_TSQL below is added only when non-blank, with no
                        // explicit null otherwise.
                        if (Filtros.Vendedor != null)
                        {
                            sp.Adicionar_Parametro("@selo_sell_fkey", System.Data.SqlDbType.VarChar,
                                Filtros.Vendedor.ID, false);
                        }
                        else
                        {
                            sp.Adicionar_Parametro("@selo_sell_fkey", System.Data.SqlDbType.Char,
                                DBNull.Value, false);
                        }

                        if (!Filtros.Filtro_Sell_Restricao_IN_TSQL.IsNullOrWhiteSpace())
                        {
                            sp.Adicionar_Parametro("@vendedor_Restricao_IN_TSQL", System.Data.SqlDbType.Char,
                                Filtros.Filtro_Sell_Restricao_IN_TSQL, false);
                        }
                    }

                    // A blank or whitespace-only customer list is sent as null rather than as the
                    // text itself.
                    if (!Filtros.Clientes_SQL_IN.IsNullOrWhiteSpace())
                    {
                        sp.Adicionar_Parametro("@selo_cust_fkey_in", System.Data.SqlDbType.VarChar,
                            Filtros.Clientes_SQL_IN, false);
                    }
                    else
                    {
                        sp.Adicionar_Parametro("@selo_cust_fkey_in", System.Data.SqlDbType.VarChar,
                            DBNull.Value, false);
                    }

                    // The enum is converted to its underlying number and sent as a tinyint even
                    // when no period applies, so its values must stay within 0 to 255.
                    sp.Adicionar_Parametro("@Tipo_Filtro_Data", System.Data.SqlDbType.TinyInt,
                        Convert.ToInt32(Filtros.Tipo_Filtro_Data), false);

                    // Fluxo_Periodo decides whether a period applies and returns the bounds to use
                    // through the out variables. dtInicio and dtFim are read only when it returns
                    // true; otherwise both date parameters go as null, so no date limit is sent.
                    if (Restricao_Vendedor.Fluxo_Periodo(Restricao_Vendedor.eDocumento.Pedido, Filtros.Data_Preenchida, Filtros.Data_Inicial, Filtros.Data_Final,
                  out DateTime dtInicio, out DateTime dtFim))
                    {
                        sp.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime,
                            dtInicio, false);

                        sp.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime,
                            dtFim, false);
                    }
                    else
                    {
                        sp.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime,
                            DBNull.Value, false);

                        sp.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime,
                            DBNull.Value, false);
                    }

                    // The order number is sent as typed, without trimming, unless it is blank.
                    if (!Filtros.Pedido.IsNullOrWhiteSpace())
                    {
                        sp.Adicionar_Parametro("@selo_docu_numb", System.Data.SqlDbType.VarChar,
                            Filtros.Pedido, false);
                    }
                    else
                    {
                        sp.Adicionar_Parametro("@selo_docu_numb", System.Data.SqlDbType.VarChar,
                            DBNull.Value, false);
                    }

                    // As with the order number, a blank customer order reference becomes null.
                    if (!Filtros.Pedido_Cliente.IsNullOrWhiteSpace())
                    {
                        sp.Adicionar_Parametro("@seli_cust_invo", System.Data.SqlDbType.VarChar,
                            Filtros.Pedido_Cliente, false);
                    }
                    else
                    {
                        sp.Adicionar_Parametro("@seli_cust_invo", System.Data.SqlDbType.VarChar,
                            DBNull.Value, false);
                    }

                    // The product filter mode is sent as a number in every case, even when no
                    // product list follows.
                    sp.Adicionar_Parametro("@Tipo_Filtro_Produto", System.Data.SqlDbType.TinyInt,
                        Convert.ToInt32(Filtros.Tipo_Filtro_Produto), false);

                    // A blank product list becomes null.
                    if (!Filtros.Produtos_SQL_IN.IsNullOrWhiteSpace())
                    {
                        sp.Adicionar_Parametro("@prod_fkey_in", System.Data.SqlDbType.VarChar,
                            Filtros.Produtos_SQL_IN, false);
                    }
                    else
                    {
                        sp.Adicionar_Parametro("@prod_fkey_in", System.Data.SqlDbType.VarChar,
                            DBNull.Value, false);
                    }

                    // Only the order type's ID is sent. A null type means no order-type
                    // restriction.
                    if (Filtros.Tipo_Pedido_Venda != null)
                    {
                        sp.Adicionar_Parametro("@selo_sopo_fkey", System.Data.SqlDbType.VarChar,
                            Filtros.Tipo_Pedido_Venda.ID, false);
                    }
                    else
                    {
                        sp.Adicionar_Parametro("@selo_sopo_fkey", System.Data.SqlDbType.VarChar,
                            DBNull.Value, false);
                    }

                    // The whitespace check runs before Trim, so whitespace-only text goes as null.
                    // Otherwise, text such as "  ABC " is sent as "ABC".
                    if (!Filtros.Descricao_Tecnica.IsNullOrWhiteSpace())
                    {
                        sp.Adicionar_Parametro("@descricao_tecnica", System.Data.SqlDbType.VarChar,
                            Filtros.Descricao_Tecnica.Trim(), false);
                    }
                    else
                    {
                        sp.Adicionar_Parametro("@descricao_tecnica", System.Data.SqlDbType.VarChar,
                            DBNull.Value, false);
                    }
                }

                // The procedure runs synchronously and does not receive the token, so a
                // cancellation request can only take effect once the rows are being mapped. Only
                // the first result table is read afterwards.
                myConexao.Carregar_Stored_Procedure(sp);

                foreach (System.Data.DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    // The token is checked once per row. The exception thrown here is caught by
                    // the filtered catch below, which rebuilds it with the original exception as
                    // its inner exception.
                    if (token.IsCancellationRequested)
                        throw new OperationCanceledException("Operação cancelada", token);

                    Manutencao_Pedido_Sintetico_GridCol item = new Manutencao_Pedido_Sintetico_GridCol();

                    // Columns read without a Contains check must exist in the result. A missing
                    // column, or a DBNull in a field passed to Convert.ToInt32, ToDecimal or
                    // ToDateTime, throws and ends the whole load with that exception returned.
                    item.GridCol_ID_Pedido = Convert.ToInt32(dr["GridCol_ID_Pedido"]);
                    item.GridCol_Pkey_Pedido = dr["GridCol_Pkey_Pedido"].ToString();
                    item.GridCol_Cliente_Pkey = dr["GridCol_Cliente_Pkey"].ToString();
                    item.GridCol_Criticidade = Convert.ToInt32(dr["GridCol_Criticidade"]);

                    item.GridCol_Eventos = Convert.ToInt32(dr["GridCol_Eventos"]);
                    // GridCol_OP, GridCol_Total_Produtos and GridCol_Falta_Sem_Documento are read
                    // only when the result has those columns. Otherwise they keep the class
                    // defaults of -1, 0 and an empty string.
                    item.GridCol_Financeiro = Convert.ToInt32(dr["GridCol_Financeiro"]);
                    //CALTARIX-Valid se tem GridCol_OP
                    if (dr.Table.Columns.Contains("GridCol_OP"))
                        item.GridCol_OP = Convert.ToInt32(dr["GridCol_OP"]);

                    item.GridCol_Pedido = dr["GridCol_Pedido"].ToString();
                    // Unlike the three nullable dates further down, emission and delivery dates
                    // are not checked for DBNull and must always come back filled.
                    item.GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]);
                    item.GridCol_Data_Entrega = Convert.ToDateTime(dr["GridCol_Data_Entrega"]);
                    item.GridCol_Cliente_Rzs = dr["GridCol_Cliente_Rzs"].ToString();
                    item.GridCol_Cliente_Fantasia = dr["GridCol_Cliente_Fantasia"].ToString();
                    item.GridCol_Tipo_de_Pedido = dr["GridCol_Tipo_de_Pedido"].ToString();
                    // The color is read as a 64-bit integer to match the long property.
                    item.GridCol_sopo_color = Convert.ToInt64(dr["GridCol_sopo_color"]);
                    item.GridCol_Total = Convert.ToDecimal(dr["GridCol_Total"]);
                    //CALTARIX-Valid se tem GridCol_Total_Produtos
                    if (dr.Table.Columns.Contains("GridCol_Total_Produtos"))
                        item.GridCol_Total_Produtos = Convert.ToDecimal(dr["GridCol_Total_Produtos"]);

                    //CALTARIX-Valid se tem GridCol_Falta_Sem_Documento
                    if (dr.Table.Columns.Contains("GridCol_Falta_Sem_Documento"))
                        item.GridCol_Falta_Sem_Documento = dr["GridCol_Falta_Sem_Documento"].ToString();

                    item.GridCol_Vendedor_01 = dr["GridCol_Vendedor_01"].ToString();

                    item.GridCol_Vendedor_02 = dr["GridCol_Vendedor_02"].ToString();

                    item.GridCol_Ref_Cliente = dr["GridCol_Ref_Cliente"].ToString();

                    item.GridCol_Usuario_Criador = dr["GridCol_Usuario_Criador"].ToString();

                    item.GridCol_Usuario_Ult_Alteracao = dr["GridCol_Usuario_Ult_Alteracao"].ToString();
                    item.GridCol_Canal = dr["GridCol_Canal"].ToString();

                    item.GridCol_Cidade_Comercial = dr["GridCol_Cidade_Comercial"].ToString();

                    item.GridCol_UF_Comercial = dr["GridCol_UF_Comercial"].ToString();

                    item.GridCol_Cidade_Entrega = dr["GridCol_Cidade_Entrega"].ToString();

                    item.GridCol_UF_Entrega = dr["GridCol_UF_Entrega"].ToString();

                    item.GridCol_Telefone = dr["GridCol_Telefone"].ToString();

                    item.GridCol_CPF_CNPJ = dr["GridCol_CPF_CNPJ"].ToString();

                    // Nullable dates are set only when the column is not DBNull, so a database
                    // null leaves the property null instead of throwing.
                    if (!dr["GridCol_Data_Solicitacao"].Equals(DBNull.Value))
                        item.GridCol_Data_Solicitacao = Convert.ToDateTime(dr["GridCol_Data_Solicitacao"]);

                    // This assignment always overwrites the Int32.MinValue default, so rows loaded
                    // here never carry that value unless the procedure returns it.
                    item.GridCol_Dias_Emissao = Convert.ToInt32(dr["GridCol_Dias_Emissao"]);

                    if (!dr["GridCol_CRM_Ultimo_Contato"].Equals(DBNull.Value))
                        item.GridCol_CRM_Ultimo_Contato = Convert.ToDateTime(dr["GridCol_CRM_Ultimo_Contato"]);

                    item.GridCol_CRM_Ultimo_Flw_Up = dr["GridCol_CRM_Ultimo_Flw_Up"].ToString();

                    if (!dr["GridCol_Data_Fat_Programado"].Equals(DBNull.Value))
                        item.GridCol_Data_Fat_Programado = Convert.ToDateTime(dr["GridCol_Data_Fat_Programado"]);

                    // Likewise, this overwrites the decimal.MinValue default for every loaded row.
                    item.GridCol_Participacao = Convert.ToDecimal(dr["GridCol_Participacao"]);

                    item.GridCol_Contato = dr["GridCol_Contato"].ToString();

                    item.GridCol_Tipo_Movimento = dr["GridCol_Tipo_Movimento"].ToString();

                    item.GridCol_Serie_Fiscal = dr["GridCol_Serie_Fiscal"].ToString();

                    // The item is added only after every field has been mapped, so a row that
                    // fails conversion never reaches Itens.
                    Itens.Add(item);
                }

                // Null signals success. The rows are read from Itens, not from the return value.
                return null;
            }
            catch (Exception ex) when (token.IsCancellationRequested)
            {
                // The filter catches any exception raised while cancellation is requested,
                // including database or conversion errors. Each such exception is reported as an
                // OperationCanceledException carrying the original as its inner exception.
                return new OperationCanceledException("Operação cancelada", ex, token);
            }
            catch (Exception ex)
            {
                // Other failures are returned unchanged, and the rows already added stay in Itens.
                return ex;
            }
        }

    }

    /// <summary>
    /// Holds one grid row per result row of Atualizar_Grid, with property names matching the result
    /// columns. Defaults mark values that were not supplied: -1 for the order's OP value, MinValue
    /// for days since emission and participation, and null for the three optional dates.
    /// </summary>
    public class Manutencao_Pedido_Sintetico_GridCol
    {
        public int GridCol_ID_Pedido { get; set; }
        public string GridCol_Pkey_Pedido { get; set; } = string.Empty;
        public string GridCol_Cliente_Pkey { get; set; } = string.Empty;
        public int GridCol_Criticidade { get; set; }
        public int GridCol_Eventos { get; set; }
        public int GridCol_Financeiro { get; set; }
        /// <summary>
        /// The default of -1 survives only when the result lacks a GridCol_OP column, which keeps
        /// an absent column distinct from a returned zero.
        /// </summary>
        public int GridCol_OP { get; set; } = -1;
        public string GridCol_Pedido { get; set; } = string.Empty;
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Data_Entrega { get; set; } = DateTime.MinValue;
        public string GridCol_Cliente_Rzs { get; set; } = string.Empty;
        public string GridCol_Cliente_Fantasia { get; set; } = string.Empty;
        public string GridCol_Tipo_de_Pedido { get; set; } = string.Empty;
        public long GridCol_sopo_color { get; set; }
        public decimal GridCol_Total { get; set; }
        /// <summary>
        /// This stays 0 when the result has no GridCol_Total_Produtos column.
        /// </summary>
        public decimal GridCol_Total_Produtos { get; set; }
        public string GridCol_Falta_Sem_Documento { get; set; } = string.Empty;
        public string GridCol_Vendedor_01 { get; set; } = string.Empty;
        public string GridCol_Vendedor_02 { get; set; } = string.Empty;
        public string GridCol_Ref_Cliente { get; set; } = string.Empty;
        public string GridCol_Usuario_Criador { get; set; } = string.Empty;
        public string GridCol_Usuario_Ult_Alteracao { get; set; } = string.Empty;
        public string GridCol_Canal { get; set; } = string.Empty;
        public string GridCol_Cidade_Comercial { get; set; } = string.Empty;
        public string GridCol_UF_Comercial { get; set; } = string.Empty;
        public string GridCol_Cidade_Entrega { get; set; } = string.Empty;
        public string GridCol_UF_Entrega { get; set; } = string.Empty;
        public string GridCol_Telefone { get; set; } = string.Empty;
        public string GridCol_CPF_CNPJ { get; set; } = string.Empty;
        /// <summary>
        /// This stays null when the database value is null.
        /// </summary>
        public DateTime? GridCol_Data_Solicitacao { get; set; }
        /// <summary>
        /// Int32.MinValue is only seen on instances not filled by Atualizar_Grid, since that method
        /// always assigns this property.
        /// </summary>
        public int GridCol_Dias_Emissao { get; set; } = Int32.MinValue;
        public DateTime? GridCol_CRM_Ultimo_Contato { get; set; }
        public string GridCol_CRM_Ultimo_Flw_Up { get; set; } = string.Empty;
        public DateTime? GridCol_Data_Fat_Programado { get; set; }
        /// <summary>
        /// decimal.MinValue likewise remains only on instances that Atualizar_Grid did not fill.
        /// </summary>
        public decimal GridCol_Participacao { get; set; } = decimal.MinValue;
        public string GridCol_Contato { get; set; } = string.Empty;
        public string GridCol_Tipo_Movimento { get; set; } = string.Empty;
        public string GridCol_Serie_Fiscal { get; set; } = string.Empty;
    }
}
