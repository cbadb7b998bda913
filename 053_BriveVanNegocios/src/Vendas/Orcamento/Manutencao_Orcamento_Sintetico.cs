/*
 * Loads the summary rows of the Orcamento maintenance grid. Callers set conditions on Filtros and
 * then call Atualizar_Grid. That method turns the conditions into parameters of one stored
 * procedure, runs it on the inherited connection and rebuilds Itens from the first result table,
 * with one Manutencao_Orcamento_Sintetico_GridCol per row. Failures and cancellation come back as
 * a returned Exception instead of being thrown, and null means success.
 */
using EVRANO;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Manutencao_Orcamento_Sintetico : ClasseBaseConexao
    {
        /// <summary>
        /// Replaced by a fresh list at the start of every Atualizar_Grid call, so rows of two runs
        /// are never mixed. If a run fails midway, the list holds the rows converted before the
        /// failure.
        /// </summary>
        public List<Manutencao_Orcamento_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Orcamento_Sintetico_GridCol>();

        /// <summary>
        /// Created once with the object and never replaced. Callers change the filter through
        /// Filtros' properties, and those settings persist between calls to Atualizar_Grid.
        /// </summary>
        private Orcamento_Filtro myFiltros = new Orcamento_Filtro();
        public Orcamento_Filtro Filtros { get => myFiltros; }

        #region [ Contrutores ]

        public Manutencao_Orcamento_Sintetico(clsSessao objSessao) : base(objSessao) { }

        public Manutencao_Orcamento_Sintetico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Manutencao_Orcamento_Sintetico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion _________________________________________________________________
        /// <summary>
        /// Returns null on success. Any exception, including one caused by a bad row, comes back as
        /// the return value and is never thrown.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                Itens = new List<Manutencao_Orcamento_Sintetico_GridCol>();

                Stored_Procedure stpd = new Stored_Procedure("sp_Manutencao_Orcamento_Sintetico_Atualiar_Grid");

                // int.MinValue is the sentinel for "no specific record". When an ID is set, only
                // @sebu_id is added and none of the other filter parameters are passed at all.
                if (Filtros.ID_Especifico != int.MinValue)
                {
                    stpd.Adicionar_Parametro("@sebu_id", SqlDbType.Int, Filtros.ID_Especifico);
                }
                else
                {
                    // Without a specific ID, each filter is sent either with its value or as
                    // DBNull. Blank or whitespace-only strings and null objects count as absent.
                    stpd.Adicionar_Parametro("@sebu_id", SqlDbType.Int, DBNull.Value);        

                    if(Filtros.Filial != null)
                        stpd.Adicionar_Parametro("@sebu_site", SqlDbType.Char, Filtros.Filial.ID);       
                    else
                        stpd.Adicionar_Parametro("@sebu_site", SqlDbType.Char, DBNull.Value);

                    if (!Filtros.Clientes_SQL_IN.IsNullOrWhiteSpace())
                        stpd.Adicionar_Parametro("@sebu_cust_fkey_in", SqlDbType.VarChar, Filtros.Clientes_SQL_IN);
                    else
                        stpd.Adicionar_Parametro("@sebu_cust_fkey_in", SqlDbType.VarChar, DBNull.Value);

                    // The enum is sent as its numeric value: Emissao is 0 and Entrega is 1.
                    stpd.Adicionar_Parametro("@Tipo_Filtro_Data", SqlDbType.TinyInt, System.Convert.ToInt32(Filtros.Tipo_Filtro_Data));
                    // Both dates are sent only when Data_Preenchida is true. Otherwise both go as
                    // DBNull, even if Data_Inicial and Data_Final hold values.
                    if (Filtros.Data_Preenchida)
                    {
                        stpd.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial);
                        stpd.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final);
                    }
                    else
                    {
                        stpd.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                        stpd.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                    }

                    if (!Filtros.Orcamento.IsNullOrWhiteSpace())
                        stpd.Adicionar_Parametro("@sebu_docu_numb", SqlDbType.VarChar, Filtros.Orcamento);
                    else
                        stpd.Adicionar_Parametro("@sebu_docu_numb", SqlDbType.VarChar, DBNull.Value);

                    if (!Filtros.Pedido_Cliente.IsNullOrWhiteSpace())
                        stpd.Adicionar_Parametro("@sebi_cust_invo", SqlDbType.VarChar, Filtros.Pedido_Cliente);
                    else
                        stpd.Adicionar_Parametro("@sebi_cust_invo", SqlDbType.VarChar, DBNull.Value);


                    // Sent as 0 for Item or 1 for Grade, even when Produtos_SQL_IN is empty and no
                    // product list is passed.
                    stpd.Adicionar_Parametro("@Tipo_Filtro_Produto", SqlDbType.TinyInt, System.Convert.ToInt32(Filtros.Tipo_Filtro_Produto));
                    if (!Filtros.Produtos_SQL_IN.IsNullOrWhiteSpace())
                        stpd.Adicionar_Parametro("@prod_fkey_in", SqlDbType.VarChar, Filtros.Produtos_SQL_IN);
                    else
                        stpd.Adicionar_Parametro("@prod_fkey_in", SqlDbType.VarChar, DBNull.Value);

                    if (Filtros.Posicao_Orcamento != null)
                        stpd.Adicionar_Parametro("@sebu_bupo_fkey", SqlDbType.VarChar, Filtros.Posicao_Orcamento.ID);
                    else
                        stpd.Adicionar_Parametro("@sebu_bupo_fkey", SqlDbType.VarChar, DBNull.Value);
                }

                myConexao.Carregar_Stored_Procedure(stpd);
                
                // Only the first table of the result is read. Cancellation is checked once per
                // row, so a cancel requested during the database call takes effect at the first
                // row, and not at all when the result is empty.
                foreach (DataRow dr in stpd.Retorno_DataSet.Tables[0].Rows)
                {
                    //Se foi requisitado o cancelamento da operação
                    if (token.IsCancellationRequested)
                        throw new OperationCanceledException("Operação cancelada", token);

                    Manutencao_Orcamento_Sintetico_GridCol en = new Manutencao_Orcamento_Sintetico_GridCol();

                    // A NULL in a numeric or date column makes Convert throw InvalidCastException,
                    // which ends the loop and is returned. Text columns turn NULL into an empty
                    // string through ToString.
                    en.GridCol_ID_Orcamento = Convert.ToInt32(dr["GridCol_ID_Orcamento"]);
                    en.GridCol_Pkey_Orcamento = dr["GridCol_Pkey_Orcamento"].ToString();
                    en.GridCol_Aprovacao = Convert.ToInt32(dr["GridCol_Aprovacao"]);
                    en.GridCol_Criticidade = Convert.ToInt32(dr["GridCol_Criticidade"]);
                    en.GridCol_Eventos = Convert.ToInt32(dr["GridCol_Eventos"]);
                    en.GridCol_Orcamento = dr["GridCol_Orcamento"].ToString();
                    en.GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]);                    
                    en.GridCol_Cliente_Rzs = dr["GridCol_Cliente_Rzs"].ToString();
                    en.GridCol_Cliente_Fantasia = dr["GridCol_Cliente_Fantasia"].ToString();
                    en.GridCol_Posicao = dr["GridCol_Posicao"].ToString();
                    en.GridCol_bupo_color = Convert.ToInt64(dr["GridCol_bupo_color"]);
                    en.GridCol_Total = Convert.ToDouble(dr["GridCol_Total"]);
                    en.GridCol_Vendedor = dr["GridCol_Vendedor"].ToString();
                    en.GridCol_Ref_Cliente = dr["GridCol_Ref_Cliente"].ToString();
                    // The column is read as GridCol_Data_Prox_Acao, which differs from the
                    // property name.
                    en.GridCol_Data_Proxima_Acao = Convert.ToDateTime(dr["GridCol_Data_Prox_Acao"]);

                    Itens.Add(en);
                }

                return null;
            }
            catch (Exception ocex) when (token.IsCancellationRequested)
            {
                return new OperationCanceledException("Operação cancelada", ocex, token);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }

    /// <summary>
    /// One grid row. The defaults (0, empty string, DateTime.MinValue) apply only to instances not
    /// filled from a result row.
    /// </summary>
    public class Manutencao_Orcamento_Sintetico_GridCol
    {
        public int GridCol_ID_Orcamento { get; set; } = 0;
        public string GridCol_Pkey_Orcamento { get; set; } = string.Empty;
        public int GridCol_Aprovacao { get; set; } = 0;                
        public int GridCol_Criticidade { get; set; } = 0;
        public int GridCol_Eventos { get; set; } = 0;
        public string GridCol_Orcamento { get; set; } = string.Empty;
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public string GridCol_Cliente_Rzs { get; set; } = string.Empty;
        public string GridCol_Cliente_Fantasia { get; set; } = string.Empty;
        public string GridCol_Posicao { get; set; } = string.Empty;
        public long GridCol_bupo_color { get; set; } = 0;
        public double GridCol_Total { get; set; } = 0;
        public string GridCol_Vendedor { get; set; } = string.Empty;
        public string GridCol_Ref_Cliente { get; set; } = string.Empty;
        public DateTime GridCol_Data_Proxima_Acao { get; set; } = DateTime.MinValue;
    }
}
