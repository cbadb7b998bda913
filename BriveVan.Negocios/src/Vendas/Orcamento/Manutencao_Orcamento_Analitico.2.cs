/*
 * Loads the rows of the analytical quotation grid. It runs one stored procedure with parameters
 * built from Filtros, then maps each row of the first result table into a
 * Manutencao_Orcamento_Analitico_GridCol appended to Itens. Callers set the filter properties
 * first, then call Atualizar_Grid, then read Itens. Errors are returned instead of thrown, with
 * null meaning success. Cancellation is checked per row, and only after the procedure has returned
 * its data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Manutencao_Orcamento_Analitico : ClasseBaseConexao
    {
        /// <summary>
        /// Created once per instance and exposed read-only, so callers change its properties in
        /// place and every Atualizar_Grid call reads their current values.
        /// </summary>
        private Orcamento_Filtro myFiltros = new Orcamento_Filtro();
        public Orcamento_Filtro Filtros => myFiltros;

        /// <summary>
        /// Replaced by a new list at the start of each Atualizar_Grid call, so a failed or
        /// cancelled call leaves it empty or holding only the rows mapped before the failure.
        /// </summary>
        public List<Manutencao_Orcamento_Analitico_GridCol> Itens { get; private set; } = new List<Manutencao_Orcamento_Analitico_GridCol>();

        public Manutencao_Orcamento_Analitico(clsSessao objSessao) : base(objSessao) { }

        public Manutencao_Orcamento_Analitico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Manutencao_Orcamento_Analitico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Returns null when every row was mapped, or else the exception that stopped it; callers
        /// must check the return value because nothing is rethrown. The token is not passed to the
        /// database call, so it only stops the row mapping loop.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                Itens = new List<Manutencao_Orcamento_Analitico_GridCol>();
                Stored_Procedure objSP = new Stored_Procedure("sp_Manutencao_Orcamento_Analitico_Atualizar_Grid");

                // A set ID_Especifico, meaning anything other than the int.MinValue default, sends
                // only @sebu_id and skips every other filter, including revision and technical
                // description.
                if (Filtros.ID_Especifico != int.MinValue)
                {
                    objSP.Adicionar_Parametro("@sebu_id", SqlDbType.Int, Filtros.ID_Especifico);
                }
                else
                {
                    // A null @sebu_id lets the procedure apply the remaining filters. Each unset
                    // optional filter below is sent as DBNull rather than left out, except in the
                    // seller case.
                    objSP.Adicionar_Parametro("@sebu_id", SqlDbType.Int, DBNull.Value);
                    #region Adiciona parametros dos campos espécificos:
                    if (Filtros.Filial != null) objSP.Adicionar_Parametro("@sebu_site", SqlDbType.Char, Filtros.Filial.ID);
                    else objSP.Adicionar_Parametro("@sebu_site", SqlDbType.Char, DBNull.Value);

                    if (Filtros.Vendedor != null) objSP.Adicionar_Parametro("@sebu_sell_fkey", SqlDbType.VarChar, Filtros.Vendedor.ID);
                    else
                    {
                        // With no seller chosen, a non-blank restriction string is sent under
                        // @vendedor_Restricao_IN_TSQL, and @sebu_sell_fkey is then not added at
                        // all; with neither, @sebu_sell_fkey is sent as DBNull.
                        if (Filtros.Filtro_Sell_Restricao_IN_TSQL.IsNullOrWhiteSpace()) objSP.Adicionar_Parametro("@sebu_sell_fkey", SqlDbType.Char, DBNull.Value);
                        else objSP.Adicionar_Parametro("@vendedor_Restricao_IN_TSQL", SqlDbType.Char, Filtros.Filtro_Sell_Restricao_IN_TSQL);
                    }

                    // The customer list is passed through unchanged as one VarChar value, so its
                    // format is whatever the procedure expects.
                    if (!Filtros.Clientes_SQL_IN.IsNullOrWhiteSpace()) objSP.Adicionar_Parametro("@sebu_cust_fkey_in", SqlDbType.VarChar, Filtros.Clientes_SQL_IN);
                    else objSP.Adicionar_Parametro("@sebu_cust_fkey_in", SqlDbType.VarChar, DBNull.Value);

                    // Enum values are sent as their int value in a TinyInt parameter; for example,
                    // Entrega becomes 1 and, below, Grade becomes 1.
                    objSP.Adicionar_Parametro("@Tipo_Filtro_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Filtro_Data));
                    // The flag decides whether dates are sent at all. Data_Inicial and Data_Final
                    // default to DateTime.MinValue, which is below the range of the SQL Server
                    // datetime type.
                    if (Filtros.Data_Preenchida)
                    {
                        objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial);
                        objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final);
                    }
                    else
                    {
                        objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                        objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                    }

                    if (!Filtros.Orcamento.IsNullOrWhiteSpace()) objSP.Adicionar_Parametro("@sebu_docu_numb", SqlDbType.VarChar, Filtros.Orcamento);
                    else objSP.Adicionar_Parametro("@sebu_docu_numb", SqlDbType.VarChar, DBNull.Value);

                    if (!Filtros.Pedido_Cliente.IsNullOrWhiteSpace()) objSP.Adicionar_Parametro("@sebi_cust_invo", SqlDbType.VarChar, Filtros.Pedido_Cliente);
                    else objSP.Adicionar_Parametro("@sebi_cust_invo", SqlDbType.VarChar, DBNull.Value);

                    objSP.Adicionar_Parametro("@Tipo_Filtro_Produto", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Filtro_Produto));
                    if (!Filtros.Produtos_SQL_IN.IsNullOrWhiteSpace()) objSP.Adicionar_Parametro("@prod_fkey_in", SqlDbType.VarChar, Filtros.Produtos_SQL_IN);
                    else objSP.Adicionar_Parametro("@prod_fkey_in", SqlDbType.VarChar, DBNull.Value);

                    if (Filtros.Posicao_Orcamento != null) objSP.Adicionar_Parametro("@sebu_bupo_fkey", SqlDbType.VarChar, Filtros.Posicao_Orcamento.ID);
                    else objSP.Adicionar_Parametro("@sebu_bupo_fkey", SqlDbType.VarChar, DBNull.Value);
                    #endregion

                    // Revision and technical description are always sent in this branch, with
                    // Revisao defaulting to 0. Descricao_Tecnica is trimmed, so a null value would
                    // throw and be returned by the general catch.
                    objSP.Adicionar_Parametro("@revisao", SqlDbType.Int, Filtros.Revisao);
                    objSP.Adicionar_Parametro("@descricao_tecnica", SqlDbType.VarChar, Filtros.Descricao_Tecnica.Trim());
                }

                // Runs the procedure on myConexao and fills objSP.Retorno_DataSet; only Tables[0]
                // is read afterwards.
                myConexao.Carregar_Stored_Procedure(objSP);

                foreach (DataRow Row in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Checked before each row so a cancelled refresh stops mapping. The exception
                    // thrown here is caught by the filtered catch below and wrapped once more.
                    if (token.IsCancellationRequested) throw new OperationCanceledException("Operação cancelada", token);

                    var Item = new Manutencao_Orcamento_Analitico_GridCol();

                    // Each column is read by exact name, so a missing or renamed column throws
                    // ArgumentException. Text columns use ToString, which turns DBNull into an
                    // empty string. Convert.ToInt32, ToDecimal, ToDateTime and ToInt64 throw on
                    // DBNull, so those unguarded columns must not be null.
                    Item.GridCol_Criticidade = Convert.ToInt32(Row["GridCol_Criticidade"]);
                    Item.GridCol_Orcamento = Row["GridCol_Orcamento"].ToString();
                    Item.GridCol_Emissao = Convert.ToDateTime(Row["GridCol_Emissao"]);
                    Item.GridCol_Tipo_Movimento = Row["GridCol_Tipo_Movimento"].ToString();
                    Item.GridCol_Cliente_Rzs = Row["GridCol_Cliente_Rzs"].ToString();
                    Item.GridCol_Endereco_Comercial = Row["GridCol_Endereco_Comercial"].ToString();
                    Item.GridCol_Numero_Comercial = Row["GridCol_Numero_Comercial"].ToString();
                    Item.GridCol_CEP_Comercial = Row["GridCol_CEP_Comercial"].ToString();
                    Item.GridCol_Bairro_Comercial = Row["GridCol_Bairro_Comercial"].ToString();
                    Item.GridCol_Cidade_Comercial = Row["GridCol_Cidade_Comercial"].ToString();
                    Item.GridCol_Pais_Comercial = Row["GridCol_Pais_Comercial"].ToString();
                    Item.GridCol_Endereco_Entrega = Row["GridCol_Endereco_Entrega"].ToString();
                    Item.GridCol_Numero_Entrega = Row["GridCol_Numero_Entrega"].ToString();
                    Item.GridCol_CEP_Entrega = Row["GridCol_CEP_Entrega"].ToString();
                    Item.GridCol_Bairro_Entrega = Row["GridCol_Bairro_Entrega"].ToString();
                    Item.GridCol_Cidade_Entrega = Row["GridCol_Cidade_Entrega"].ToString();
                    Item.GridCol_Pais_Entrega = Row["GridCol_Pais_Entrega"].ToString();
                    Item.GridCol_Cliente_Fantasia = Row["GridCol_Cliente_Fantasia"].ToString();
                    Item.GridCol_Total_Orcamento = Convert.ToDecimal(Row["GridCol_Total_Orcamento"]);
                    Item.GridCol_Vendedor = Row["GridCol_Vendedor"].ToString();
                    Item.GridCol_Vendedor_2 = Row["GridCol_Vendedor_2"].ToString();
                    Item.GridCol_Serie = Row["GridCol_Serie"].ToString();
                    Item.GridCol_Cond_Pagamento = Row["GridCol_Cond_Pagamento"].ToString();
                    Item.GridCol_Transportadora = Row["GridCol_Transportadora"].ToString();
                    Item.GridCol_Tipo_Frete = Row["GridCol_Tipo_Frete"].ToString();
                    Item.GridCol_Posicao = Row["GridCol_Posicao"].ToString();
                    Item.GridCol_Ref_Cliente = Row["GridCol_Ref_Cliente"].ToString();
                    Item.GridCol_Codigo = Row["GridCol_Codigo"].ToString();
                    Item.GridCol_Descricao = Row["GridCol_Descricao"].ToString();
                    Item.GridCol_UN = Row["GridCol_UN"].ToString();
                    Item.GridCol_Item = Convert.ToInt32(Row["GridCol_Item"]);
                    Item.GridCol_Quantidade = Convert.ToDecimal(Row["GridCol_Quantidade"]);
                    Item.GridCol_Unitario = Convert.ToDecimal(Row["GridCol_Unitario"]);
                    Item.GridCol_SubTotal_Item = Convert.ToDecimal(Row["GridCol_SubTotal_Item"]);
                    Item.GridCol_Dias_Entrega = Convert.ToInt32(Row["GridCol_Dias_Entrega"]);
                    Item.GridCol_Qtde_Pedido = Convert.ToDecimal(Row["GridCol_Qtde_Pedido"]);
                    Item.GridCol_Qtde_Pendente_Pedido = Convert.ToDecimal(Row["GridCol_Qtde_Pendente_Pedido"]);
                    Item.GridCol_Item_Ref_Cliente = Row["GridCol_Item_Ref_Cliente"].ToString();
                    // These percentage and factor columns may be null, and then the item keeps its
                    // default of 0, so a missing value and a real zero look the same.
                    if (!Row["GridCol_Perc_IPI"].Equals(DBNull.Value)) Item.GridCol_Perc_IPI = Convert.ToDecimal(Row["GridCol_Perc_IPI"]);
                    if (!Row["GridCol_Perc_ICMS"].Equals(DBNull.Value)) Item.GridCol_Perc_ICMS = Convert.ToDecimal(Row["GridCol_Perc_ICMS"]);
                    if (!Row["GridCol_Perc_Base_ICMS"].Equals(DBNull.Value)) Item.GridCol_Perc_Base_ICMS = Convert.ToDecimal(Row["GridCol_Perc_Base_ICMS"]);
                    if (!Row["GridCol_Fator_Liquidez"].Equals(DBNull.Value)) Item.GridCol_Fator_Liquidez = Convert.ToDecimal(Row["GridCol_Fator_Liquidez"]);
                    Item.GridCol_bupo_color = Convert.ToInt64(Row["GridCol_bupo_color"]);
                    Item.GridCol_Pkey_Item = Row["GridCol_Pkey_Item"].ToString();
                    Item.GridCol_Pkey_Orcamento = Row["GridCol_Pkey_Orcamento"].ToString();
                    Item.GridCol_ID_Orcamento = Convert.ToInt32(Row["GridCol_ID_Orcamento"]);
                    Item.GridCol_Prod_Pkey = Row["GridCol_Prod_Pkey"].ToString();
                    Item.GridCol_Canal = Row["GridCol_Canal"].ToString();
                    Item.GridCol_NCM = Row["GridCol_NCM"].ToString();
                    // The discount percentage has the same null guard and also stays 0 when null.
                    if (!Row["GridCol_Perc_Desconto"].Equals(DBNull.Value)) Item.GridCol_Perc_Desconto = Convert.ToDecimal(Row["GridCol_Perc_Desconto"]);

                    Item.GridCol_Familia_N3 = Row["GridCol_Familia_N3"].ToString();

                    Item.GridCol_Familia_N2 = Row["GridCol_Familia_N2"].ToString();

                    Item.GridCol_Familia_N1 = Row["GridCol_Familia_N1"].ToString();

                    Item.GridCol_Fabricante = Row["GridCol_Fabricante"].ToString();

                    // Rows are appended in result-set order, so the list keeps whatever ordering
                    // the procedure returns.
                    Itens.Add(Item);
                }

                return null;
            }
            catch (Exception ex) when (token.IsCancellationRequested)
            {
                // The when filter routes here any exception raised while the token is cancelled,
                // including a database error. It is returned wrapped as an
                // OperationCanceledException, with the original as the inner exception.
                return new OperationCanceledException("Operação cancelada", ex, token);
            }
            catch (Exception ex)
            {
                // Any other failure is handed back unchanged.
                return ex;
            }
        }        
    }
}
