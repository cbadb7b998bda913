/*
 * Builds the analytical quote grid by turning the criteria in an Orcamento_Filtro into stored
 * procedure parameters, running the procedure on the inherited connection and mapping each row of
 * its first result table into a Manutencao_Orcamento_Analitico_GridCol appended to Itens. When a
 * specific ID is set, only that ID is sent and every other criterion is skipped. Salesperson and
 * period criteria first pass through Restricao_Vendedor, which can replace what the user chose.
 * Failures and cancellation come back as an Exception return value rather than being thrown, and
 * Itens is replaced at the start of every call.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Manutencao_Orcamento_Analitico : ClasseBaseConexao
    {
        #region Propriedades de classe

        /// <summary>
        /// Exposed without a setter, so callers change the criteria by setting properties on this
        /// same instance; whatever they set stays in place for later refreshes.
        /// </summary>
        public Orcamento_Filtro Filtros { get => myFiltros; }
        private Orcamento_Filtro myFiltros = new Orcamento_Filtro();

        /// <summary>
        /// Atualizar_Grid assigns a new list on every call instead of clearing this one, so a
        /// caller holding the previous list keeps the old rows.
        /// </summary>
        public List<Manutencao_Orcamento_Analitico_GridCol> Itens { get; private set; } = new List<Manutencao_Orcamento_Analitico_GridCol>();

        #endregion

        #region CONSTRUTORES

        /// <summary>
        /// The constructors only forward the session, and optionally a connection string or an
        /// existing connection, to ClasseBaseConexao, which provides the myConexao used by
        /// Atualizar_Grid.
        /// </summary>
        public Manutencao_Orcamento_Analitico(clsSessao objSessao) : base(objSessao)
        {
        }

        public Manutencao_Orcamento_Analitico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Manutencao_Orcamento_Analitico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region MÉTODOS de classe

        /// <summary>
        /// Returns null on success and an Exception otherwise, since every exception raised inside
        /// the try is caught. Cancellation is checked only between result rows, so a procedure that
        /// is already running is not interrupted by the token.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                //Limpar itens atuais
                Itens = new List<Manutencao_Orcamento_Analitico_GridCol>();

                Stored_Procedure objSP = new Stored_Procedure("sp_Manutencao_Orcamento_Analitico_Atualizar_Grid");
                // ID_Especifico keeps int.MinValue while no specific quote is wanted. For example,
                // ID_Especifico = 42 sends only @sebu_id = 42 and none of the parameters below,
                // while the default sends @sebu_id as DBNull followed by the full filter set.
                if (Filtros.ID_Especifico != int.MinValue)
                {
                    objSP.Adicionar_Parametro("@sebu_id", SqlDbType.Int, Filtros.ID_Especifico, false);
                }
                else
                {
                    // The parameter is added as DBNull instead of being left out, so the procedure
                    // always receives @sebu_id.
                    objSP.Adicionar_Parametro("@sebu_id", SqlDbType.Int, DBNull.Value, false);

                    if (Filtros.Filial != null)
                    {
                        objSP.Adicionar_Parametro("@sebu_site", SqlDbType.Char, Filtros.Filial.ID, false);
                    }
                    else
                    {
                        objSP.Adicionar_Parametro("@sebu_site", SqlDbType.Char, DBNull.Value, false);
                    }

                    // A non-empty result means the salesperson for quotes is imposed by
                    // Restricao_Vendedor. In that case the user's Vendedor filter is ignored:
                    // @sebu_sell_fkey goes as DBNull, the imposed value goes in
                    // @vendedor_documento, and @vendedor_Restricao_IN_TSQL is not added.
                    var Vendedor_Forcado = Restricao_Vendedor.Fluxo_Vendedor_Forcado(Restricao_Vendedor.eDocumento.Orcamento);
                    if (Vendedor_Forcado != string.Empty)
                    {
                        objSP.Adicionar_Parametro("@sebu_sell_fkey", SqlDbType.Char, DBNull.Value, false);
                        objSP.Adicionar_Parametro("@vendedor_documento", SqlDbType.VarChar, Vendedor_Forcado, false);
                    }
                    else
                    {
                        // In this branch @vendedor_documento is never added, so the procedure gets
                        // it only when a salesperson is imposed.
                        if (Filtros.Vendedor != null)
                        {
                            objSP.Adicionar_Parametro("@sebu_sell_fkey", SqlDbType.VarChar, Filtros.Vendedor.ID, false);
                        }
                        else
                        {
                            objSP.Adicionar_Parametro("@sebu_sell_fkey", SqlDbType.Char, DBNull.Value, false);
                        }

                        // Unlike most parameters here, this one is left out entirely when the text
                        // is blank instead of being sent as DBNull. Whitespace-only text counts as
                        // blank.
                        if (!Filtros.Filtro_Sell_Restricao_IN_TSQL.IsNullOrWhiteSpace())
                        {
                            objSP.Adicionar_Parametro("@vendedor_Restricao_IN_TSQL", SqlDbType.Char, Filtros.Filtro_Sell_Restricao_IN_TSQL, false);
                        }
                    }


                    // The IN list text is passed through as given; this code does not parse it.
                    if (!Filtros.Clientes_SQL_IN.IsNullOrWhiteSpace())
                    {
                        objSP.Adicionar_Parametro("@sebu_cust_fkey_in", SqlDbType.VarChar, Filtros.Clientes_SQL_IN, false);
                    }
                    else
                    {
                        objSP.Adicionar_Parametro("@sebu_cust_fkey_in", SqlDbType.VarChar, DBNull.Value, false);
                    }

                    // The enum's numeric value is what is sent: Emissao becomes 0 and Entrega
                    // becomes 1.
                    objSP.Adicionar_Parametro("@Tipo_Filtro_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Filtro_Data), false);
                    // Fluxo_Periodo receives the flag and both filter dates and returns the dates
                    // to use through its out parameters, so Filtros.Data_Inicial and Data_Final
                    // never reach the procedure directly. When it returns false, both bounds are
                    // sent as DBNull.
                    if (Restricao_Vendedor.Fluxo_Periodo(Restricao_Vendedor.eDocumento.Orcamento, Filtros.Data_Preenchida, Filtros.Data_Inicial, Filtros.Data_Final, out DateTime novaDataInicial, out DateTime novaDataFinal))
                    {
                        objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, novaDataInicial, false);
                        objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, novaDataFinal, false);
                    }
                    else
                    {
                        objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                        objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value, false);
                    }

                    if (!Filtros.Orcamento.IsNullOrWhiteSpace())
                    {
                        objSP.Adicionar_Parametro("@sebu_docu_numb", SqlDbType.VarChar, Filtros.Orcamento, false);
                    }
                    else
                    {
                        objSP.Adicionar_Parametro("@sebu_docu_numb", SqlDbType.VarChar, DBNull.Value, false);
                    }

                    if (!Filtros.Pedido_Cliente.IsNullOrWhiteSpace())
                    {
                        objSP.Adicionar_Parametro("@sebi_cust_invo", SqlDbType.VarChar, Filtros.Pedido_Cliente, false);
                    }
                    else
                    {
                        objSP.Adicionar_Parametro("@sebi_cust_invo", SqlDbType.VarChar, DBNull.Value, false);
                    }

                    // Item is sent as 0 and Grade as 1.
                    objSP.Adicionar_Parametro("@Tipo_Filtro_Produto", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Filtro_Produto), false);
                    if (!Filtros.Produtos_SQL_IN.IsNullOrWhiteSpace())
                    {
                        objSP.Adicionar_Parametro("@prod_fkey_in", SqlDbType.VarChar, Filtros.Produtos_SQL_IN, false);
                    }
                    else
                    {
                        objSP.Adicionar_Parametro("@prod_fkey_in", SqlDbType.VarChar, DBNull.Value, false);
                    }

                    if (Filtros.Posicao_Orcamento != null)
                    {
                        objSP.Adicionar_Parametro("@sebu_bupo_fkey", SqlDbType.VarChar, Filtros.Posicao_Orcamento.ID, false);
                    }
                    else
                    {
                        objSP.Adicionar_Parametro("@sebu_bupo_fkey", SqlDbType.VarChar, DBNull.Value, false);
                    }

                    // Revisao is always sent with its current value. It defaults to 0 and has no
                    // null option.
                    objSP.Adicionar_Parametro("@revisao", SqlDbType.Int, Filtros.Revisao, false);

                    // The default is an empty string, so an unset description is sent as an empty
                    // string rather than DBNull. A null value makes Trim throw, and that exception
                    // is returned through the general catch.
                    objSP.Adicionar_Parametro("@descricao_tecnica", SqlDbType.VarChar, Filtros.Descricao_Tecnica.Trim(), false);
                }
                // Runs the procedure on the connection inherited from the base class; only the
                // first table of Retorno_DataSet is read afterwards.
                myConexao.Carregar_Stored_Procedure(objSP);
                foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Checked before each row is mapped, so rows added before cancellation stay in
                    // Itens. The exception thrown here is converted by the first catch.
                    if (token.IsCancellationRequested)
                    {
                        throw new OperationCanceledException("Operação cancelada", token);
                    }

                    // Each column is read by name, so the procedure must return every name used
                    // here. Convert.ToInt32, ToDecimal, ToDateTime and ToInt64 fail on DBNull, and
                    // the failure ends the load. ToString turns DBNull into an empty string. Only
                    // the percentage, liquidity-factor and discount columns map DBNull to 0: a
                    // null Perc_IPI gives 0m, while 12.5 gives 12.5m.
                    Manutencao_Orcamento_Analitico_GridCol objItem = new Manutencao_Orcamento_Analitico_GridCol
                    {

                        //FIXAS
                        GridCol_Criticidade = Convert.ToInt32(objRow["GridCol_Criticidade"]),

                        GridCol_Orcamento = objRow["GridCol_Orcamento"].ToString(),
                        GridCol_Emissao = Convert.ToDateTime(objRow["GridCol_Emissao"]),
                        GridCol_Tipo_Movimento = objRow["GridCol_Tipo_Movimento"].ToString(),
                        GridCol_Cliente_Rzs = objRow["GridCol_Cliente_Rzs"].ToString(),
                        GridCol_Endereco_Comercial = objRow["GridCol_Endereco_Comercial"].ToString(),
                        GridCol_Numero_Comercial = objRow["GridCol_Numero_Comercial"].ToString(),
                        GridCol_CEP_Comercial = objRow["GridCol_CEP_Comercial"].ToString(),
                        GridCol_Bairro_Comercial = objRow["GridCol_Bairro_Comercial"].ToString(),
                        GridCol_Cidade_Comercial = objRow["GridCol_Cidade_Comercial"].ToString(),
                        GridCol_Pais_Comercial = objRow["GridCol_Pais_Comercial"].ToString(),
                        GridCol_Endereco_Entrega = objRow["GridCol_Endereco_Entrega"].ToString(),
                        GridCol_Numero_Entrega = objRow["GridCol_Numero_Entrega"].ToString(),
                        GridCol_CEP_Entrega = objRow["GridCol_CEP_Entrega"].ToString(),
                        GridCol_Bairro_Entrega = objRow["GridCol_Bairro_Entrega"].ToString(),
                        GridCol_Cidade_Entrega = objRow["GridCol_Cidade_Entrega"].ToString(),
                        GridCol_Pais_Entrega = objRow["GridCol_Pais_Entrega"].ToString(),
                        GridCol_Cliente_Fantasia = objRow["GridCol_Cliente_Fantasia"].ToString(),
                        GridCol_Total_Orcamento = Convert.ToDecimal(objRow["GridCol_Total_Orcamento"]),
                        GridCol_Vendedor = objRow["GridCol_Vendedor"].ToString(),
                        GridCol_Vendedor_2 = objRow["GridCol_Vendedor_2"].ToString(),
                        GridCol_Serie = objRow["GridCol_Serie"].ToString(),
                        GridCol_Cond_Pagamento = objRow["GridCol_Cond_Pagamento"].ToString(),
                        GridCol_Transportadora = objRow["GridCol_Transportadora"].ToString(),
                        GridCol_Tipo_Frete = objRow["GridCol_Tipo_Frete"].ToString(),
                        GridCol_Posicao = objRow["GridCol_Posicao"].ToString(),
                        GridCol_Ref_Cliente = objRow["GridCol_Ref_Cliente"].ToString(),

                        //ITENS
                        GridCol_Codigo = objRow["GridCol_Codigo"].ToString(),
                        GridCol_Descricao = objRow["GridCol_Descricao"].ToString(),
                        GridCol_UN = objRow["GridCol_UN"].ToString(),
                        GridCol_Item = Convert.ToInt32(objRow["GridCol_Item"]),
                        GridCol_Quantidade = Convert.ToDecimal(objRow["GridCol_Quantidade"]),
                        GridCol_Unitario = Convert.ToDecimal(objRow["GridCol_Unitario"]),
                        GridCol_SubTotal_Item = Convert.ToDecimal(objRow["GridCol_SubTotal_Item"]),
                        GridCol_Dias_Entrega = Convert.ToInt32(objRow["GridCol_Dias_Entrega"]),
                        GridCol_Qtde_Pedido = Convert.ToDecimal(objRow["GridCol_Qtde_Pedido"]),
                        GridCol_Qtde_Pendente_Pedido = Convert.ToDecimal(objRow["GridCol_Qtde_Pendente_Pedido"]),
                        GridCol_Item_Ref_Cliente = objRow["GridCol_Item_Ref_Cliente"].ToString(),

                        GridCol_Perc_IPI = objRow["GridCol_Perc_IPI"].Equals(DBNull.Value) ? 0m : Convert.ToDecimal(objRow["GridCol_Perc_IPI"]),
                        GridCol_Perc_ICMS = objRow["GridCol_Perc_ICMS"].Equals(DBNull.Value) ? 0m : Convert.ToDecimal(objRow["GridCol_Perc_ICMS"]),
                        GridCol_Perc_Base_ICMS = objRow["GridCol_Perc_Base_ICMS"].Equals(DBNull.Value) ? 0m : Convert.ToDecimal(objRow["GridCol_Perc_Base_ICMS"]),
                        GridCol_Fator_Liquidez = objRow["GridCol_Fator_Liquidez"].Equals(DBNull.Value) ? 0m : Convert.ToDecimal(objRow["GridCol_Fator_Liquidez"]),
                        GridCol_bupo_color = Convert.ToInt64(objRow["GridCol_bupo_color"]),

                        //HIDDEN
                        GridCol_Pkey_Item = objRow["GridCol_Pkey_Item"].ToString(),
                        GridCol_Pkey_Orcamento = objRow["GridCol_Pkey_Orcamento"].ToString(),
                        GridCol_ID_Orcamento = Convert.ToInt32(objRow["GridCol_ID_Orcamento"]),
                        GridCol_Prod_Pkey = objRow["GridCol_Prod_Pkey"].ToString(),
                        GridCol_Canal = objRow["GridCol_Canal"].ToString(),
                        GridCol_NCM = objRow["GridCol_NCM"].ToString(),

                        GridCol_Perc_Desconto = objRow["GridCol_Perc_Desconto"].Equals(DBNull.Value) ? 0m : Convert.ToDecimal(objRow["GridCol_Perc_Desconto"]),

                        //Familia para atualizar a configuração do desconto por familia no item
                        GridCol_Familia_N3 = objRow["GridCol_Familia_N3"].ToString(),
                        GridCol_Familia_N2 = objRow["GridCol_Familia_N2"].ToString(),
                        GridCol_Familia_N1 = objRow["GridCol_Familia_N1"].ToString(),
                        GridCol_Fabricante = objRow["GridCol_Fabricante"].ToString()
                    };
                    Itens.Add(objItem);
                }
                // A null return tells the caller that Itens now holds every row.
                return null;
            }
            catch (Exception ex) when (token.IsCancellationRequested)
            {
                // This filter applies whenever the token is cancelled at the moment of the catch,
                // whatever the exception type. The caught exception is kept as the inner
                // exception, so a database error raised after cancellation is reported as a
                // cancellation.
                return new OperationCanceledException("Operação cancelada", ex, token);
            }
            catch (Exception ex)
            {
                // Any other failure is returned unchanged, and Itens keeps the rows mapped before
                // the failure.
                return ex;
            }
        }

        #endregion
    }

    /// <summary>
    /// Holds one row of the analytical grid, with property names matching the result columns read
    /// by Atualizar_Grid. The defaults (empty strings, DateTime.MinValue, int.MinValue for the
    /// quote ID) apply only to instances created outside that load, because the load assigns every
    /// property.
    /// </summary>
    public class Manutencao_Orcamento_Analitico_GridCol
    {
        //FIXAS
        public int GridCol_Criticidade { get; set; }

        public string GridCol_Orcamento { get; set; } = string.Empty;
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public string GridCol_Tipo_Movimento { get; set; } = string.Empty;
        public string GridCol_Cliente_Rzs { get; set; } = string.Empty;
        public string GridCol_Endereco_Comercial { get; set; } = string.Empty;
        public string GridCol_Numero_Comercial { get; set; } = string.Empty;
        public string GridCol_CEP_Comercial { get; set; } = string.Empty;
        public string GridCol_Bairro_Comercial { get; set; } = string.Empty;
        public string GridCol_Cidade_Comercial { get; set; } = string.Empty;
        public string GridCol_Pais_Comercial { get; set; } = string.Empty;

        public string GridCol_Endereco_Entrega { get; set; } = string.Empty;
        public string GridCol_Numero_Entrega { get; set; } = string.Empty;
        public string GridCol_CEP_Entrega { get; set; } = string.Empty;
        public string GridCol_Bairro_Entrega { get; set; } = string.Empty;
        public string GridCol_Cidade_Entrega { get; set; } = string.Empty;
        public string GridCol_Pais_Entrega { get; set; } = string.Empty;

        public string GridCol_Cliente_Fantasia { get; set; } = string.Empty;
        public decimal GridCol_Total_Orcamento { get; set; }
        public string GridCol_Vendedor { get; set; } = string.Empty;
        public string GridCol_Vendedor_2 { get; set; } = string.Empty;
        public string GridCol_Serie { get; set; } = string.Empty;
        public string GridCol_Cond_Pagamento { get; set; } = string.Empty;
        public string GridCol_Transportadora { get; set; } = string.Empty;
        public string GridCol_Tipo_Frete { get; set; } = string.Empty;
        public string GridCol_Posicao { get; set; } = string.Empty;
        public string GridCol_Ref_Cliente { get; set; } = string.Empty;

        //ITENS
        public string GridCol_Codigo { get; set; } = string.Empty;
        public string GridCol_Descricao { get; set; } = string.Empty;
        public string GridCol_UN { get; set; } = string.Empty;
        public int GridCol_Item { get; set; }
        public decimal GridCol_Quantidade { get; set; }
        public decimal GridCol_Unitario { get; set; }
        public decimal GridCol_SubTotal_Item { get; set; }
        public int GridCol_Dias_Entrega { get; set; }
        public decimal GridCol_Qtde_Pedido { get; set; }
        public decimal GridCol_Qtde_Pendente_Pedido { get; set; }
        public string GridCol_Item_Ref_Cliente { get; set; } = string.Empty;

        public decimal GridCol_Perc_IPI { get; set; }
        public decimal GridCol_Perc_ICMS { get; set; }
        public decimal GridCol_Perc_Base_ICMS { get; set; }
        public decimal GridCol_Fator_Liquidez { get; set; }
        /// <summary>
        /// The value is read with Convert.ToInt64 and has no DBNull fallback, so the procedure has
        /// to return a value for every row.
        /// </summary>
        public long GridCol_bupo_color { get; set; }

        //HIDDEN
        public string GridCol_Pkey_Item { get; set; } = string.Empty;
        public string GridCol_Pkey_Orcamento { get; set; } = string.Empty;
        public int GridCol_ID_Orcamento { get; set; } = int.MinValue;
        public string GridCol_Prod_Pkey { get; set; } = string.Empty;
        public string GridCol_Canal { get; set; } = string.Empty;
        public string GridCol_NCM { get; set; } = string.Empty;
        public decimal GridCol_Perc_Desconto { get; set; }

        //Familia para atualizar a configuração do desconto por familia no item
        public string GridCol_Familia_N3 { get; set; } = string.Empty;
        public string GridCol_Familia_N2 { get; set; } = string.Empty;
        public string GridCol_Familia_N1 { get; set; } = string.Empty;
        public string GridCol_Fabricante { get; set; } = string.Empty;
    }

    /// <summary>
    /// Each default stands for "not filtered": null references, empty strings, DateTime.MinValue
    /// dates, and int.MinValue for ID_Especifico. Atualizar_Grid tests strings with
    /// IsNullOrWhiteSpace, so whitespace-only values are also treated as unset.
    /// </summary>
    public class Orcamento_Filtro
    {
        public clsFilial Filial { get; set; }
        public clsPosicao_Orcamento Posicao_Orcamento { get; set; }
        /// <summary>
        /// These numeric values are sent as TinyInt parameters, so renumbering the members changes
        /// what the procedure receives.
        /// </summary>
        public enum eTipo_Filtro_Data
        {
            Emissao = 0,
            Entrega = 1
        }
        public eTipo_Filtro_Data Tipo_Filtro_Data { get; set; }
        /// <summary>
        /// Used only as an input to Restricao_Vendedor.Fluxo_Periodo, together with Data_Inicial
        /// and Data_Final.
        /// </summary>
        public bool Data_Preenchida { get; set; }
        public enum eTipo_Filtro_Produto
        {
            Item = 0,
            Grade = 1
        }
        public eTipo_Filtro_Produto Tipo_Filtro_Produto { get; set; }
        public int Revisao { get; set; }
        /// <summary>
        /// When this differs from int.MinValue, every other property of the filter is ignored by
        /// Atualizar_Grid.
        /// </summary>
        public int ID_Especifico { get; set; } = int.MinValue;
        public string Orcamento { get; set; } = string.Empty;
        public string Pedido_Cliente { get; set; } = string.Empty;
        public clsVendedor Vendedor { get; set; }
        /// <summary>
        /// Like Produtos_SQL_IN and Filtro_Sell_Restricao_IN_TSQL, this holds ready-made list text
        /// that is passed verbatim as a parameter.
        /// </summary>
        public string Clientes_SQL_IN { get; set; } = string.Empty;
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        public string Produtos_SQL_IN { get; set; } = string.Empty;
        public string Descricao_Tecnica { get; set; } = string.Empty;
        public string Filtro_Sell_Restricao_IN_TSQL { get; set; } = string.Empty;
    }
}
