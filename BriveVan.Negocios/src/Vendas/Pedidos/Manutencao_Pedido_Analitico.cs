/*
 * Loads an item-level grid of sales orders by running a single stored procedure and turning each
 * row it returns into a grid row object. Callers set values on the object returned by Filtros,
 * then call Atualizar_Grid. That method turns the filter values into procedure parameters, runs
 * the procedure through the connection from the base class and fills Itens. It checks for
 * cancellation once per row. It hands any failure back as a return value instead of throwing it.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.FCI;
using BriveVan.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.ViewData;
using BriveVan.Objetos.Vendas;

namespace BriveVan.Negocios.Vendas.Pedidos;

/// <summary>
/// Inherits myConexao from ClasseBaseConexao, and Atualizar_Grid uses it to run the procedure. The
/// three constructors only pass the session, plus either a connection string or an existing
/// connection, to the base class.
/// </summary>
public class Manutencao_Pedido_Analitico : ClasseBaseConexao
{
    /// <summary>
    /// There is only a getter, so callers change filters by setting properties on this one
    /// instance. Values stay in place between calls to Atualizar_Grid until they are changed.
    /// </summary>
    public Pedido_Filtro Filtros
    {
        get
        {
            return this.myFiltros;
        }
    }

    /// <summary>
    /// Created once with the object and never replaced in this class, so Filtros always returns
    /// this same instance.
    /// </summary>
    private Pedido_Filtro myFiltros = new();
    /// <summary>
    /// Each refresh assigns a new list. A reference taken from an earlier call still points to the
    /// earlier rows.
    /// </summary>
    public List<Manutencao_Pedido_Analitico_GridCol> Itens { get; private set; } = new();

    public Manutencao_Pedido_Analitico(clsSessao objSessao) : base(objSessao)
    {
    }

    public Manutencao_Pedido_Analitico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    public Manutencao_Pedido_Analitico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }
    
    /// <summary>
    /// Returns null on success and returns the exception otherwise, so exceptions raised inside the
    /// try do not reach the caller. If the token has been cancelled when an exception occurs, the
    /// result is always an OperationCanceledException with the original exception as its inner
    /// exception. The token is not passed to the procedure call, so cancellation is only noticed
    /// once the result set is being read.
    /// </summary>
    public Exception? Atualizar_Grid(CancellationToken token)
    {
        try
        {
            this.Itens = new List<Manutencao_Pedido_Analitico_GridCol>();
            var objSP = new Stored_Procedure("sp_Manutencao_Pedido_Venda_Analitico_Atualizar_Grid");

            // When a list of specific IDs is given, only @selo_id_in and @posicao_saldo are added.
            // No other filter parameter is sent at all in that case. @posicao_saldo is sent in
            // both branches.
            if (!this.Filtros.ID_Especifico_IN.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@selo_id_in", SqlDbType.VarChar, this.Filtros.ID_Especifico_IN);
                objSP.Adicionar_Parametro("@posicao_saldo", SqlDbType.VarChar, this.Filtros.Posicao_Saldo);
            }
            else
            {
                // An ID filter of DBNull tells the procedure to apply the detailed filters added
                // below.
                objSP.Adicionar_Parametro("@selo_id_in", SqlDbType.VarChar, DBNull.Value);
                objSP.Adicionar_Parametro("@posicao_saldo", SqlDbType.VarChar, this.Filtros.Posicao_Saldo);
                
                // The Tipo_Movimento_Venda flag takes priority over a selected movement type and
                // sends the fixed text MOVIMENTO_VENDA. Otherwise the selected type's Pkey is
                // sent, or DBNull when nothing is selected.
                if (this.Filtros.Tipo_Movimento_Venda)
                    objSP.Adicionar_Parametro("@tipo_movimento", SqlDbType.VarChar, "MOVIMENTO_VENDA");
                else
                {
                    if (this.Filtros.Tipo_Movimento != null)
                        objSP.Adicionar_Parametro("@tipo_movimento", SqlDbType.VarChar, this.Filtros.Tipo_Movimento.Pkey);
                    else
                        objSP.Adicionar_Parametro("@tipo_movimento", SqlDbType.VarChar, DBNull.Value);
                }
                
                if(this.Filtros.Filial != null)
                    objSP.Adicionar_Parametro("@selo_site", SqlDbType.Char, this.Filtros.Filial.ID);
                else
                    objSP.Adicionar_Parametro("@selo_site", SqlDbType.Char, DBNull.Value);
                
                // A specific seller sends its ID in @selo_sell_fkey. With no seller and a
                // non-blank restriction list, only @vendedor_Restricao_IN_TSQL is added, and
                // @selo_sell_fkey is not sent. With neither, @selo_sell_fkey is sent as DBNull.
                if (this.Filtros.Vendedor != null)
                    objSP.Adicionar_Parametro("@selo_sell_fkey", SqlDbType.VarChar, this.Filtros.Vendedor.ID);
                else
                {
                    if (this.Filtros.Filtro_Sell_Restricao_IN_TSQL.IsNullOrWhiteSpace())
                        objSP.Adicionar_Parametro("@selo_sell_fkey", SqlDbType.Char, DBNull.Value);
                    else
                        objSP.Adicionar_Parametro("@vendedor_Restricao_IN_TSQL", SqlDbType.Char, this.Filtros.Filtro_Sell_Restricao_IN_TSQL);
                }

                // A blank client list, whether null, empty or whitespace, is sent as DBNull, not
                // as an empty string.
                if (!this.Filtros.Clientes_SQL_IN.IsNullOrWhiteSpace())
                    objSP.Adicionar_Parametro("@selo_cust_fkey_in", SqlDbType.VarChar, this.Filtros.Clientes_SQL_IN);
                else
                    objSP.Adicionar_Parametro("@selo_cust_fkey_in", SqlDbType.VarChar, DBNull.Value);
                
                // The date filter type is converted to an integer and sent as TinyInt. It is sent
                // even when no dates are filled in.
                objSP.Adicionar_Parametro("@Tipo_Filtro_Data", SqlDbType.TinyInt, Convert.ToInt32(this.Filtros.Tipo_Filtro_Data));

                // Data_Preenchida controls both dates together, so the procedure gets either both
                // bounds or neither, never just one.
                if (this.Filtros.Data_Preenchida)
                {
                    objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.Filtros.Data_Inicial);
                    objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, this.Filtros.Data_Final);
                }
                else
                {
                    objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                // Order number and customer order number each follow the same rule: a blank value
                // becomes DBNull.
                if (!this.Filtros.Pedido.IsNullOrWhiteSpace())
                    objSP.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, this.Filtros.Pedido);
                else
                    objSP.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, DBNull.Value);

                if (!this.Filtros.Pedido_Cliente.IsNullOrWhiteSpace())
                    objSP.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, this.Filtros.Pedido_Cliente);
                else
                    objSP.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, DBNull.Value);

                // The product filter type is converted to an integer and sent as TinyInt, in the
                // same way as the date filter type.
                objSP.Adicionar_Parametro("@Tipo_Filtro_Produto", SqlDbType.TinyInt, Convert.ToInt32(this.Filtros.Tipo_Filtro_Produto));

                if (!this.Filtros.Produtos_SQL_IN.IsNullOrWhiteSpace())
                    objSP.Adicionar_Parametro("@prod_fkey_in", SqlDbType.VarChar, this.Filtros.Produtos_SQL_IN);
                else
                    objSP.Adicionar_Parametro("@prod_fkey_in", SqlDbType.VarChar, DBNull.Value);   
                
                // With no order type selected, DBNull is sent. Otherwise the selected type's ID is
                // sent.
                if (this.Filtros.Tipo_Pedido_Venda != null)
                    objSP.Adicionar_Parametro("@selo_sopo_fkey", SqlDbType.VarChar, this.Filtros.Tipo_Pedido_Venda.ID);
                else
                    objSP.Adicionar_Parametro("@selo_sopo_fkey", SqlDbType.VarChar, DBNull.Value);
                
                // This is the only filter that is trimmed before sending. For example, "  valve "
                // is sent as "valve".
                if (!this.Filtros.Descricao_Tecnica.IsNullOrWhiteSpace())
                    objSP.Adicionar_Parametro("@descricao_tecnica", SqlDbType.VarChar, this.Filtros.Descricao_Tecnica.Trim());
                else
                    objSP.Adicionar_Parametro("@descricao_tecnica", SqlDbType.VarChar, DBNull.Value);
            }
            
            // After this call the rows are read from objSP.Retorno_DataSet, and only its first
            // table is used.
            myConexao.Carregar_Stored_Procedure(objSP);

            // Each result row becomes one grid row. Columns are looked up by name, so a column the
            // procedure does not return raises an exception, which is caught and returned.
            foreach (DataRow dtLinha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // If cancellation is found here, the throw goes to the first catch because the
                // token is cancelled. The caller therefore gets an OperationCanceledException
                // whose inner exception is the one thrown on this line.
                if (token.IsCancellationRequested)
                    throw new OperationCanceledException("Operação cancelada", token);
                
                var row = new Manutencao_Pedido_Analitico_GridCol();

                // Columns read with Convert.ToInt32, ToDecimal, ToInt64 or ToDateTime and no
                // DBNull check must never be null, because converting DBNull throws
                // InvalidCastException. Columns read with ToString turn DBNull into an empty
                // string.
                row.GridCol_Criticidade = Convert.ToInt32(dtLinha["GridCol_Criticidade"]);
                row.GridCol_Pedido = dtLinha["GridCol_Pedido"].ToString();
                row.GridCol_Emissao = Convert.ToDateTime(dtLinha["GridCol_Emissao"]);
                row.GridCol_Tipo_Movimento = dtLinha["GridCol_Tipo_Movimento"].ToString();
                row.GridCol_Cliente_Rzs = dtLinha["GridCol_Cliente_Rzs"].ToString();

                row.GridCol_Endereco_Comercial = dtLinha["GridCol_Endereco_Comercial"].ToString();
                row.GridCol_Numero_Comercial = dtLinha["GridCol_Numero_Comercial"].ToString();
                row.GridCol_CEP_Comercial = dtLinha["GridCol_CEP_Comercial"].ToString();
                row.GridCol_Bairro_Comercial = dtLinha["GridCol_Bairro_Comercial"].ToString();
                row.GridCol_Cidade_Comercial = dtLinha["GridCol_Cidade_Comercial"].ToString();
                row.GridCol_Pais_Comercial = dtLinha["GridCol_Pais_Comercial"].ToString();

                row.GridCol_Endereco_Entrega = dtLinha["GridCol_Endereco_Entrega"].ToString();
                row.GridCol_Numero_Entrega = dtLinha["GridCol_Numero_Entrega"].ToString();
                row.GridCol_CEP_Entrega = dtLinha["GridCol_CEP_Entrega"].ToString();
                row.GridCol_Bairro_Entrega = dtLinha["GridCol_Bairro_Entrega"].ToString();
                row.GridCol_Cidade_Entrega = dtLinha["GridCol_Cidade_Entrega"].ToString();
                row.GridCol_Pais_Entrega = dtLinha["GridCol_Pais_Entrega"].ToString();

                row.GridCol_Cliente_Fantasia = dtLinha["GridCol_Cliente_Fantasia"].ToString();
                row.GridCol_Total_Pedido = Convert.ToDecimal(dtLinha["GridCol_Total_Pedido"]);
                row.GridCol_Vendedor_01 = dtLinha["GridCol_Vendedor_01"].ToString();
                row.GridCol_Vendedor_02 = dtLinha["GridCol_Vendedor_02"].ToString();
                row.GridCol_Serie = dtLinha["GridCol_Serie"].ToString();
                row.GridCol_Cond_Pagamento = dtLinha["GridCol_Cond_Pagamento"].ToString();
                row.GridCol_Transportadora = dtLinha["GridCol_Transportadora"].ToString();
                row.GridCol_Tipo_Frete = dtLinha["GridCol_Tipo_Frete"].ToString();
                row.GridCol_Tipo_de_Pedido = dtLinha["GridCol_Tipo_de_Pedido"].ToString();
                row.GridCol_Ref_Cliente = dtLinha["GridCol_Ref_Cliente"].ToString();
                row.GridCol_Codigo = dtLinha["GridCol_Codigo"].ToString();
                row.GridCol_Descricao = dtLinha["GridCol_Descricao"].ToString();
                row.GridCol_UN = dtLinha["GridCol_UN"].ToString();
                row.GridCol_Item = Convert.ToInt32(dtLinha["GridCol_Item"]);
                row.GridCol_Quantidade = Convert.ToDecimal(dtLinha["GridCol_Quantidade"]);
                row.GridCol_Unitario = Convert.ToDecimal(dtLinha["GridCol_Unitario"]);
                row.GridCol_SubTotal_Item = Convert.ToDecimal(dtLinha["GridCol_SubTotal_Item"]);
                
                // The delivery date is optional. When the column is DBNull the property keeps its
                // default value.
                if(!dtLinha["GridCol_Dt_Entrega"].Equals(DBNull.Value))
                    row.GridCol_Dt_Entrega = Convert.ToDateTime(dtLinha["GridCol_Dt_Entrega"]);
                
                row.GridCol_Qtde_Liberada = Convert.ToDecimal(dtLinha["GridCol_Qtde_Liberada"]);
                row.GridCol_Qtde_Faturada = Convert.ToDecimal(dtLinha["GridCol_Qtde_Faturada"]);
                row.GridCol_Qtde_Cancelada = Convert.ToDecimal(dtLinha["GridCol_Qtde_Cancelada"]);
                row.GridCol_Qtde_Pendente = Convert.ToDecimal(dtLinha["GridCol_Qtde_Pendente"]);
                row.GridCol_Item_Ref_Cliente = dtLinha["GridCol_Item_Ref_Cliente"].ToString();
                
                // The tax percentages, tax base and liquidity factor are each optional, with the
                // same DBNull check as the delivery date.
                if(!dtLinha["GridCol_Perc_IPI"].Equals(DBNull.Value)) 
                    row.GridCol_Perc_IPI = Convert.ToDecimal(dtLinha["GridCol_Perc_IPI"]);
                
                if(!dtLinha["GridCol_Perc_ICMS"].Equals(DBNull.Value)) 
                    row.GridCol_Perc_ICMS = Convert.ToDecimal(dtLinha["GridCol_Perc_ICMS"]);
                
                if(!dtLinha["GridCol_Perc_Base_ICMS"].Equals(DBNull.Value)) 
                    row.GridCol_Perc_Base_ICMS = Convert.ToDecimal(dtLinha["GridCol_Perc_Base_ICMS"]);
                
                if(!dtLinha["GridCol_Fator_Liquidez"].Equals(DBNull.Value)) 
                    row.GridCol_Fator_Liquidez = Convert.ToDecimal(dtLinha["GridCol_Fator_Liquidez"]);
                
                row.GridCol_SubTotal_Pendente = Convert.ToDecimal(dtLinha["GridCol_SubTotal_Pendente"]);
                // The order type colour is read as a 64-bit integer.
                row.GridCol_sopo_color = Convert.ToInt64(dtLinha["GridCol_sopo_color"]);
                row.GridCol_Pkey_Item = dtLinha["GridCol_Pkey_Item"].ToString();
                row.GridCol_Pkey_Pedido = dtLinha["GridCol_Pkey_Pedido"].ToString();
                row.GridCol_Prod_Pkey = dtLinha["GridCol_Prod_Pkey"].ToString();
                row.GridCol_Localizacao = dtLinha["GridCol_Localizacao"].ToString();
                
                // The stock balances are optional and stay at their defaults when the procedure
                // returns DBNull.
                if(!dtLinha["GridCol_Saldo_Fisico"].Equals(DBNull.Value)) row.GridCol_Saldo_Fisico = Convert.ToDecimal(dtLinha["GridCol_Saldo_Fisico"]);
                if(!dtLinha["GridCol_Saldo_Empenhado"].Equals(DBNull.Value)) row.GridCol_Saldo_Empenhado = Convert.ToDecimal(dtLinha["GridCol_Saldo_Empenhado"]);
                if(!dtLinha["GridCol_Saldo_Disponivel"].Equals(DBNull.Value)) row.GridCol_Saldo_Disponivel = Convert.ToDecimal(dtLinha["GridCol_Saldo_Disponivel"]);
                
                row.GridCol_Canal = dtLinha["GridCol_Canal"].ToString();
                if(!dtLinha["GridCol_Preco_Moeda_Estrangeira"].Equals(DBNull.Value)) row.GridCol_Preco_Moeda_Estrangeira = Convert.ToDecimal(dtLinha["GridCol_Preco_Moeda_Estrangeira"]);
                row.GridCol_Total_Liberado = Convert.ToDecimal(dtLinha["GridCol_Total_Liberado"]);
                // These cost, net unit price and margin values are kept as text, not decimals, so
                // any formatting from the procedure carries through.
                row.GridCol_Custo_Offline_FT = dtLinha["GridCol_Custo_Offline_FT"].ToString();
                row.GridCol_Unitario_Liquido = dtLinha["GridCol_Unitario_Liquido"].ToString();
                row.GridCol_Margem_Liquida_FT = dtLinha["GridCol_Margem_Liquida_FT"].ToString();
                
                // Discount percentage, replacement cost and markup are optional, with the same
                // DBNull check.
                if(!dtLinha["GridCol_Perc_Desconto"].Equals(DBNull.Value)) row.GridCol_Perc_Desconto = Convert.ToDecimal(dtLinha["GridCol_Perc_Desconto"]);
                if(!dtLinha["GridCol_Custo_Reposicao_Retroativo"].Equals(DBNull.Value)) row.GridCol_Custo_Reposicao_Retroativo = Convert.ToDecimal(dtLinha["GridCol_Custo_Reposicao_Retroativo"]);
                
                row.GridCol_Observacoes = dtLinha["GridCol_Observacoes"].ToString();
                
                if(!dtLinha["GridCol_Perc_MarkUp_Retroativo"].Equals(DBNull.Value)) row.GridCol_Perc_MarkUp_Retroativo = Convert.ToDecimal(dtLinha["GridCol_Perc_MarkUp_Retroativo"]);
                
                row.GridCol_Ex_Tipo_T = dtLinha["GridCol_Ex_Tipo_T"].ToString();
                row.GridCol_Ex_Flight_Shipp = dtLinha["GridCol_Ex_Flight_Shipp"].ToString();
                // The departure, arrival and invoice dates are converted without a DBNull check,
                // so the procedure must return a value for every row.
                row.GridCol_Ex_Departure = Convert.ToDateTime(dtLinha["GridCol_Ex_Departure"]);
                row.GridCol_Ex_Arrival = Convert.ToDateTime(dtLinha["GridCol_Ex_Arrival"]);
                row.GridCol_Ex_AWB_BL = dtLinha["GridCol_Ex_AWB_BL"].ToString();
                row.GridCol_Ex_Origin = dtLinha["GridCol_Ex_Origin"].ToString();
                row.GridCol_Ex_Destination = dtLinha["GridCol_Ex_Destination"].ToString();
                row.GridCol_Ex_Vessel = dtLinha["GridCol_Ex_Vessel"].ToString();
                row.GridCol_Ex_Date_of_Invoice = Convert.ToDateTime(dtLinha["GridCol_Ex_Date_of_Invoice"]);

                row.GridCol_Lista_de_Preco = dtLinha["GridCol_Lista_de_Preco"].ToString();
                row.GridCol_Familia_N1 = dtLinha["GridCol_Familia_N1"].ToString();
                row.GridCol_Familia_N2 = dtLinha["GridCol_Familia_N2"].ToString();
                row.GridCol_Familia_N3 = dtLinha["GridCol_Familia_N3"].ToString();
                row.GridCol_Linha_Produto = dtLinha["GridCol_Linha_Produto"].ToString();
                row.GridCol_Custo_Offline_PV_IT = Convert.ToDecimal(dtLinha["GridCol_Custo_Offline_PV_IT"]);
                row.GridCol_Ramo_Atividade = dtLinha["GridCol_Ramo_Atividade"].ToString();
                row.GridCol_Fabricante = dtLinha["GridCol_Fabricante"].ToString();
                
                // A row is added only after all its columns are mapped. A failure partway through
                // a row discards that row but keeps the earlier ones in Itens.
                this.Itens.Add(row);
            }

            // A null return means every row was loaded.
            return null;
        }
        catch (Exception e) when(token.IsCancellationRequested)
        {
            // The message is fixed, and the underlying failure is kept as the inner exception.
            var escopo = new OperationCanceledException("Operação cancelada", e, token);
            return escopo;
        }
        catch (Exception e)
        {
            // Any other failure is returned unchanged. Itens can still hold the rows added before
            // the error.
            return e;
        }
    }
}
