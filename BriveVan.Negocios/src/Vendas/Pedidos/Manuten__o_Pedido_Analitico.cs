/*
 * Loads an analytic grid of order items from a stored procedure. Atualizar_Grid turns the values
 * in Filtros into stored-procedure parameters and runs the procedure through the inherited
 * myConexao. It then maps every row of the first result table into a
 * Manutencao_Pedido_Analitico_GridCol and appends it to Itens. Callers set properties on Filtros
 * before calling, and read Itens after the call returns. The method does not throw: it returns
 * null on success, an OperationCanceledException when the token was cancelled, or any other
 * exception it caught.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    /// <summary>
    /// Gets its connection from ClasseBaseConexao and keeps the last loaded rows in Itens.
    /// </summary>
    public class Manutencao_Pedido_Analitico : ClasseBaseConexao
    {
        /// <summary>
        /// Each call to Atualizar_Grid replaces this with a new list, so a reference kept from an
        /// earlier call still holds the old rows.
        /// </summary>
        public List<Manutencao_Pedido_Analitico_GridCol> Itens { get; private set; } = new List<Manutencao_Pedido_Analitico_GridCol>();
        /// <summary>
        /// Read-only wrapper over myFiltros, which is created once and reused. Filter values set by
        /// a caller stay in place across refreshes until they are changed.
        /// </summary>
        public Pedido_Filtro Filtros { get { return myFiltros; } }
        private Pedido_Filtro myFiltros = new Pedido_Filtro();

        /// <summary>
        /// All three constructors only forward the session, plus a connection string or a
        /// connection object, to the base class.
        /// </summary>
        public Manutencao_Pedido_Analitico(clsSessao objSessao) : base(objSessao) { }

        public Manutencao_Pedido_Analitico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Manutencao_Pedido_Analitico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Reads Filtros, fills Itens and reports the outcome through its return value. The token
        /// is checked only between result rows, not while the stored procedure itself runs.
        /// </summary>
        public Exception Atualizar_Grid(System.Threading.CancellationToken token)
        {
            try
            {
                // Reset before anything else. If a later step fails, Itens holds only the rows
                // mapped up to the failure.
                this.Itens = new List<Manutencao_Pedido_Analitico_GridCol>();

                Stored_Procedure myProc = new Stored_Procedure("sp_Manutencao_Pedido_Venda_Analitico_Atualizar_Grid");

                #region Filtros

                //Filtros especificos
                if (!this.Filtros.ID_Especifico_IN.IsNullOrWhiteSpace())
                {
                    // This path sends only the id list and the balance position. Every other
                    // filter in Filtros is ignored when ID_Especifico_IN is not blank.
                    myProc.Adicionar_Parametro("@selo_id_in", SqlDbType.VarChar, this.Filtros.ID_Especifico_IN);
                    myProc.Adicionar_Parametro("@posicao_saldo", SqlDbType.VarChar, this.Filtros.Posicao_Saldo);
                } else
                {
                    //Obrigatorios
                    myProc.Adicionar_Parametro("@selo_id_in", SqlDbType.VarChar, DBNull.Value);
                    // Posicao_Saldo is sent on both paths, even when it is still the empty-string
                    // default.
                    myProc.Adicionar_Parametro("@posicao_saldo", SqlDbType.VarChar, this.Filtros.Posicao_Saldo);

                    // Tipo_Movimento_Venda takes precedence. If it is true, the literal
                    // MOVIMENTO_VENDA is sent even when Tipo_Movimento is set. If it is false and
                    // Tipo_Movimento is set, that object's Pkey is sent. If neither applies, null
                    // is sent.
                    if (this.Filtros.Tipo_Movimento_Venda)
                    {
                        myProc.Adicionar_Parametro("@tipo_movimento", SqlDbType.VarChar, "MOVIMENTO_VENDA");
                    } else if (this.Filtros.Tipo_Movimento != null)
                    {
                        myProc.Adicionar_Parametro("@tipo_movimento", SqlDbType.VarChar, this.Filtros.Tipo_Movimento.Pkey);
                    } else
                    {
                        myProc.Adicionar_Parametro("@tipo_movimento", SqlDbType.VarChar, DBNull.Value);
                    }

                    if (this.Filtros.Filial != null)
                    {
                        // Only the branch's ID is sent. A null Filial becomes a database null.
                        myProc.Adicionar_Parametro("@selo_site", SqlDbType.Char, this.Filtros.Filial.ID);
                    } else
                    {
                        myProc.Adicionar_Parametro("@selo_site", SqlDbType.Char, DBNull.Value);
                    }

                    #region Fluxo Vendedor

                    // Asks Restricao_Vendedor for a forced seller value for orders. Any non-empty
                    // result overrides both the seller filter and the seller restriction below.
                    string xVend_Forcado = Restricao_Vendedor.Fluxo_Vendedor_Forcado(Restricao_Vendedor.eDocumento.Pedido);

                    if (xVend_Forcado != string.Empty)
                    {
                        //Filtro vendedor forcado, substitui o filtro vendedor e restrição de vendedor
                        myProc.Adicionar_Parametro("@selo_sell_fkey", SqlDbType.Char, DBNull.Value);
                        // The forced value goes to a separate parameter, and the seller key is
                        // sent as null.
                        myProc.Adicionar_Parametro("@vendedor_documento", SqlDbType.VarChar, xVend_Forcado);
                    } else
                    {
                        //Filtro Vendedor (pode ser null sem problemas, a SP espera ser null para pular o filtro)
                        if (this.Filtros.Vendedor != null)
                        {
                            myProc.Adicionar_Parametro("@selo_sell_fkey", SqlDbType.VarChar, this.Filtros.Vendedor.ID);
                        } else
                        {
                            myProc.Adicionar_Parametro("@selo_sell_fkey", SqlDbType.Char, DBNull.Value);
                        }

                        //Filtro restrição vendedor
                        if (!this.Filtros.Filtro_Sell_Restricao_IN_TSQL.IsNullOrWhiteSpace())
                        {
                            // Unlike the other filters, this parameter is added only when
                            // non-blank. When blank it is omitted entirely rather than sent as
                            // null.
                            myProc.Adicionar_Parametro("@vendedor_Restricao_IN_TSQL", SqlDbType.Char, this.Filtros.Filtro_Sell_Restricao_IN_TSQL);
                        }
                    }
                    #endregion

                    //Filtro Cliente
                    if (!this.Filtros.Clientes_SQL_IN.IsNullOrWhiteSpace())
                    {
                        // Clientes_SQL_IN is passed through as one string, as the caller built it.
                        myProc.Adicionar_Parametro("@selo_cust_fkey_in", SqlDbType.VarChar, this.Filtros.Clientes_SQL_IN);
                    }
                    else
                    {
                        myProc.Adicionar_Parametro("@selo_cust_fkey_in", SqlDbType.VarChar, DBNull.Value);
                    }

                    //Data
                    myProc.Adicionar_Parametro("@Tipo_Filtro_Data", SqlDbType.TinyInt, Convert.ToInt32(this.Filtros.Tipo_Filtro_Data));

                    // Fluxo_Periodo decides whether a date range is sent and supplies the dates to
                    // send. Those dates can differ from Filtros.Data_Inicial and Data_Final. When
                    // it returns false, both dates are sent as null.
                    if (Restricao_Vendedor.Fluxo_Periodo(Restricao_Vendedor.eDocumento.Pedido, this.Filtros.Data_Preenchida, this.Filtros.Data_Inicial, this.Filtros.Data_Final,
                                    out DateTime Data_Inicial_Repassa, out DateTime Data_Final_Repassa))
                    {
                        myProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Data_Inicial_Repassa);
                        myProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Data_Final_Repassa);
                    }
                    else
                    {
                        myProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                        myProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                    }

                    //Outros
                    if (!this.Filtros.Pedido.IsNullOrWhiteSpace())
                    {
                        // Order number and customer order number below are each sent as-is when
                        // not blank, otherwise as null.
                        myProc.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, this.Filtros.Pedido);
                    }
                    else
                    {
                        myProc.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, DBNull.Value);
                    }

                    if (!this.Filtros.Pedido_Cliente.IsNullOrWhiteSpace())
                    {
                        myProc.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, this.Filtros.Pedido_Cliente);
                    }
                    else
                    {
                        myProc.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, DBNull.Value);
                    }

                    //Filtros Produto
                    myProc.Adicionar_Parametro("@Tipo_Filtro_Produto", SqlDbType.TinyInt, Convert.ToInt32(this.Filtros.Tipo_Filtro_Produto));

                    if (!this.Filtros.Produtos_SQL_IN.IsNullOrWhiteSpace())
                    {
                        myProc.Adicionar_Parametro("@prod_fkey_in", SqlDbType.VarChar, this.Filtros.Produtos_SQL_IN);
                    }
                    else
                    {
                        myProc.Adicionar_Parametro("@prod_fkey_in", SqlDbType.VarChar, DBNull.Value);
                    }

                    //Filtrar pedido
                    if (this.Filtros.Tipo_Pedido_Venda != null)
                    {
                        // Only the order type's ID is sent. A null Tipo_Pedido_Venda becomes a
                        // database null.
                        myProc.Adicionar_Parametro("@selo_sopo_fkey", SqlDbType.VarChar, this.Filtros.Tipo_Pedido_Venda.ID);
                    }
                    else
                    {
                        myProc.Adicionar_Parametro("@selo_sopo_fkey", SqlDbType.VarChar, DBNull.Value);
                    }

                    if (!this.Filtros.Descricao_Tecnica.IsNullOrWhiteSpace())
                    {
                        // Description is the only text filter that is trimmed before being sent.
                        myProc.Adicionar_Parametro("@descricao_tecnica", SqlDbType.VarChar, this.Filtros.Descricao_Tecnica.Trim());
                    }
                    else
                    {
                        myProc.Adicionar_Parametro("@descricao_tecnica", SqlDbType.VarChar, DBNull.Value);
                    }
                }

                #endregion
                // Runs the procedure with the parameters added above. Only Tables[0] of the
                // returned DataSet is read.
                this.myConexao.Carregar_Stored_Procedure(myProc);
                // Rows are mapped in the order the procedure returns them, and that order is kept
                // in Itens.
                foreach (DataRow dr in myProc.Retorno_DataSet.Tables[0].Rows)
                {
                    //Cancela a consulta, caso requerido (usuario mudou os filtros, trocou de tela, etc...)
                    if (token.IsCancellationRequested)
                    {
                        // Thrown here so the loop stops at once. The first catch below turns it
                        // into the returned value, because the token is already cancelled.
                        throw new OperationCanceledException("Operação cancelada", token);
                    }

                    Manutencao_Pedido_Analitico_GridCol myLinha = new Manutencao_Pedido_Analitico_GridCol();

                    // Columns converted with Convert.To... and no DBNull check must never be null.
                    // Convert on DBNull throws, which ends the load and returns that exception.
                    myLinha.GridCol_Criticidade = Convert.ToInt32(dr["GridCol_Criticidade"]);
                    // ToString on a DBNull value gives an empty string, so null text columns need
                    // no check.
                    myLinha.GridCol_Pedido = dr["GridCol_Pedido"].ToString();
                    myLinha.GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]);
                    myLinha.GridCol_Tipo_Movimento = dr["GridCol_Tipo_Movimento"].ToString();
                    myLinha.GridCol_Cliente_Rzs = dr["GridCol_Cliente_Rzs"].ToString();
                    myLinha.GridCol_Endereco_Comercial = dr["GridCol_Endereco_Comercial"].ToString();
                    myLinha.GridCol_Numero_Comercial = dr["GridCol_Numero_Comercial"].ToString();
                    myLinha.GridCol_CEP_Comercial = dr["GridCol_CEP_Comercial"].ToString();
                    myLinha.GridCol_Bairro_Comercial = dr["GridCol_Bairro_Comercial"].ToString();
                    myLinha.GridCol_Cidade_Comercial = dr["GridCol_Cidade_Comercial"].ToString();
                    myLinha.GridCol_Pais_Comercial = dr["GridCol_Pais_Comercial"].ToString();
                    myLinha.GridCol_Endereco_Entrega = dr["GridCol_Endereco_Entrega"].ToString();
                    myLinha.GridCol_Numero_Entrega = dr["GridCol_Numero_Entrega"].ToString();
                    myLinha.GridCol_CEP_Entrega = dr["GridCol_CEP_Entrega"].ToString();
                    myLinha.GridCol_Bairro_Entrega = dr["GridCol_Bairro_Entrega"].ToString();
                    myLinha.GridCol_Cidade_Entrega = dr["GridCol_Cidade_Entrega"].ToString();
                    myLinha.GridCol_Pais_Entrega = dr["GridCol_Pais_Entrega"].ToString();
                    myLinha.GridCol_Cliente_Fantasia = dr["GridCol_Cliente_Fantasia"].ToString();
                    // Order total repeats on every item row of the same order, as the procedure
                    // returns it.
                    myLinha.GridCol_Total_Pedido = Convert.ToDecimal(dr["GridCol_Total_Pedido"]);
                    myLinha.GridCol_Vendedor_01 = dr["GridCol_Vendedor_01"].ToString();
                    myLinha.GridCol_Vendedor_02 = dr["GridCol_Vendedor_02"].ToString();
                    myLinha.GridCol_Serie = dr["GridCol_Serie"].ToString();
                    myLinha.GridCol_Cond_Pagamento = dr["GridCol_Cond_Pagamento"].ToString();
                    myLinha.GridCol_Transportadora = dr["GridCol_Transportadora"].ToString();
                    myLinha.GridCol_Tipo_Frete = dr["GridCol_Tipo_Frete"].ToString();
                    myLinha.GridCol_Tipo_de_Pedido = dr["GridCol_Tipo_de_Pedido"].ToString();
                    myLinha.GridCol_Ref_Cliente = dr["GridCol_Ref_Cliente"].ToString();
                    myLinha.GridCol_Codigo = dr["GridCol_Codigo"].ToString();
                    myLinha.GridCol_Descricao = dr["GridCol_Descricao"].ToString();
                    myLinha.GridCol_UN = dr["GridCol_UN"].ToString();
                    myLinha.GridCol_Item = Convert.ToInt32(dr["GridCol_Item"]);
                    myLinha.GridCol_Quantidade = Convert.ToDecimal(dr["GridCol_Quantidade"]);
                    myLinha.GridCol_Unitario = Convert.ToDecimal(dr["GridCol_Unitario"]);
                    myLinha.GridCol_SubTotal_Item = Convert.ToDecimal(dr["GridCol_SubTotal_Item"]);

                    // A missing delivery date leaves the nullable property null instead of a
                    // placeholder date.
                    if (!dr["GridCol_Dt_Entrega"].Equals(DBNull.Value))
                    {
                        myLinha.GridCol_Dt_Entrega = Convert.ToDateTime(dr["GridCol_Dt_Entrega"]);
                    }

                    // Released, invoiced, cancelled and pending quantities are all required. A
                    // null in any of them fails the whole load.
                    myLinha.GridCol_Qtde_Liberada = Convert.ToDecimal(dr["GridCol_Qtde_Liberada"]);
                    myLinha.GridCol_Qtde_Faturada = Convert.ToDecimal(dr["GridCol_Qtde_Faturada"]);
                    myLinha.GridCol_Qtde_Cancelada = Convert.ToDecimal(dr["GridCol_Qtde_Cancelada"]);
                    myLinha.GridCol_Qtde_Pendente = Convert.ToDecimal(dr["GridCol_Qtde_Pendente"]);
                    myLinha.GridCol_Item_Ref_Cliente = dr["GridCol_Item_Ref_Cliente"].ToString();

                    // Guarded decimals stay at their default of 0 when the column is null, so a 0
                    // in the grid can mean either zero or no value.
                    if (!dr["GridCol_Perc_IPI"].Equals(DBNull.Value))
                    {
                        myLinha.GridCol_Perc_IPI = Convert.ToDecimal(dr["GridCol_Perc_IPI"]);
                    }

                    if (!dr["GridCol_Perc_ICMS"].Equals(DBNull.Value))
                    {
                        myLinha.GridCol_Perc_ICMS = Convert.ToDecimal(dr["GridCol_Perc_ICMS"]);
                    }

                    if (!dr["GridCol_Perc_Base_ICMS"].Equals(DBNull.Value))
                    {
                        myLinha.GridCol_Perc_Base_ICMS = Convert.ToDecimal(dr["GridCol_Perc_Base_ICMS"]);
                    }

                    if (!dr["GridCol_Fator_Liquidez"].Equals(DBNull.Value))
                    {
                        myLinha.GridCol_Fator_Liquidez = Convert.ToDecimal(dr["GridCol_Fator_Liquidez"]);
                    }

                    myLinha.GridCol_SubTotal_Pendente = Convert.ToDecimal(dr["GridCol_SubTotal_Pendente"]);
                    // Read as a 64-bit integer. Any numeric column width fits, but a null does
                    // not.
                    myLinha.GridCol_sopo_color = Convert.ToInt64(dr["GridCol_sopo_color"]);
                    // Item, order and product keys are kept as text for later lookups by the
                    // caller.
                    myLinha.GridCol_Pkey_Item = dr["GridCol_Pkey_Item"].ToString();
                    myLinha.GridCol_Pkey_Pedido = dr["GridCol_Pkey_Pedido"].ToString();
                    myLinha.GridCol_Prod_Pkey = dr["GridCol_Prod_Pkey"].ToString();
                    myLinha.GridCol_Localizacao = dr["GridCol_Localizacao"].ToString();

                    if (!dr["GridCol_Saldo_Fisico"].Equals(DBNull.Value))
                    {
                        // The three stock balances are each guarded separately. Any of them can be
                        // null while the others carry values.
                        myLinha.GridCol_Saldo_Fisico = Convert.ToDecimal(dr["GridCol_Saldo_Fisico"]);
                    }

                    if (!dr["GridCol_Saldo_Empenhado"].Equals(DBNull.Value))
                    {
                        myLinha.GridCol_Saldo_Empenhado = Convert.ToDecimal(dr["GridCol_Saldo_Empenhado"]);
                    }

                    if (!dr["GridCol_Saldo_Disponivel"].Equals(DBNull.Value))
                    {
                        myLinha.GridCol_Saldo_Disponivel = Convert.ToDecimal(dr["GridCol_Saldo_Disponivel"]);
                    }

                    myLinha.GridCol_Canal = dr["GridCol_Canal"].ToString();

                    if (!dr["GridCol_Preco_Moeda_Estrangeira"].Equals(DBNull.Value))
                    {
                        myLinha.GridCol_Preco_Moeda_Estrangeira = Convert.ToDecimal(dr["GridCol_Preco_Moeda_Estrangeira"]);
                    }

                    // Released total is required, unlike the foreign-currency price above it.
                    myLinha.GridCol_Total_Liberado = Convert.ToDecimal(dr["GridCol_Total_Liberado"]);
                    // These three values are kept as strings exactly as the procedure formats
                    // them, not as numbers.
                    myLinha.GridCol_Custo_Offline_FT = dr["GridCol_Custo_Offline_FT"].ToString();
                    myLinha.GridCol_Unitario_Liquido = dr["GridCol_Unitario_Liquido"].ToString();
                    myLinha.GridCol_Margem_Liquida_FT = dr["GridCol_Margem_Liquida_FT"].ToString();

                    if (!dr["GridCol_Perc_Desconto"].Equals(DBNull.Value))
                    {
                        myLinha.GridCol_Perc_Desconto = Convert.ToDecimal(dr["GridCol_Perc_Desconto"]);
                    }

                    myLinha.GridCol_Observacoes = dr["GridCol_Observacoes"].ToString();

                    if (!dr["GridCol_Custo_Reposicao_Retroativo"].Equals(DBNull.Value))
                    {
                        myLinha.GridCol_Custo_Reposicao_Retroativo = Convert.ToDecimal(dr["GridCol_Custo_Reposicao_Retroativo"]);
                    }

                    if (!dr["GridCol_Perc_MarkUp_Retroativo"].Equals(DBNull.Value))
                    {
                        myLinha.GridCol_Perc_MarkUp_Retroativo = Convert.ToDecimal(dr["GridCol_Perc_MarkUp_Retroativo"]);
                    }

                    // Export shipping fields: text values tolerate nulls through ToString.
                    myLinha.GridCol_Ex_Tipo_T = dr["GridCol_Ex_Tipo_T"].ToString();
                    myLinha.GridCol_Ex_Flight_Shipp = dr["GridCol_Ex_Flight_Shipp"].ToString();
                    // Departure, arrival and invoice dates are converted with no DBNull check, so
                    // the procedure must return a date in every row.
                    myLinha.GridCol_Ex_Departure = Convert.ToDateTime(dr["GridCol_Ex_Departure"]);
                    myLinha.GridCol_Ex_Arrival = Convert.ToDateTime(dr["GridCol_Ex_Arrival"]);
                    myLinha.GridCol_Ex_AWB_BL = dr["GridCol_Ex_AWB_BL"].ToString();
                    myLinha.GridCol_Ex_Origin = dr["GridCol_Ex_Origin"].ToString();
                    myLinha.GridCol_Ex_Destination = dr["GridCol_Ex_Destination"].ToString();
                    myLinha.GridCol_Ex_Vessel = dr["GridCol_Ex_Vessel"].ToString();
                    myLinha.GridCol_Ex_Date_of_Invoice = Convert.ToDateTime(dr["GridCol_Ex_Date_of_Invoice"]);
                    myLinha.GridCol_Lista_de_Preco = dr["GridCol_Lista_de_Preco"].ToString();
                    myLinha.GridCol_Familia_N1 = dr["GridCol_Familia_N1"].ToString();
                    myLinha.GridCol_Familia_N2 = dr["GridCol_Familia_N2"].ToString();
                    myLinha.GridCol_Familia_N3 = dr["GridCol_Familia_N3"].ToString();
                    myLinha.GridCol_Linha_Produto = dr["GridCol_Linha_Produto"].ToString();
                    // Required decimal, so a null here fails the load.
                    myLinha.GridCol_Custo_Offline_PV_IT = Convert.ToDecimal(dr["GridCol_Custo_Offline_PV_IT"]);
                    myLinha.GridCol_Ramo_Atividade = dr["GridCol_Ramo_Atividade"].ToString();
                    myLinha.GridCol_Fabricante = dr["GridCol_Fabricante"].ToString();

                    // A row is added only after all its columns have converted. A conversion error
                    // never leaves a half-filled row in Itens.
                    Itens.Add(myLinha);
                }

                // A null return means success, and Itens holds every row.
                return null;
            }
            catch (Exception ocex) when (token.IsCancellationRequested)
            {
                // The when filter runs before the general catch. Any exception raised while the
                // token is cancelled, including the one thrown in the loop, is returned wrapped in
                // a new OperationCanceledException that carries the original as inner exception.
                return new OperationCanceledException("Operação cancelada", ocex, token);
            }
            catch (Exception ex)
            {
                // Every other failure is returned unchanged. Callers must check the return value,
                // since nothing is thrown.
                return ex;
            }
        }
    }

    /// <summary>
    /// One row of the grid, filled only by Atualizar_Grid. Defaults are empty strings,
    /// DateTime.MinValue or 0, so no string property starts as null.
    /// </summary>
    public class Manutencao_Pedido_Analitico_GridCol
    {

        #region "Estrutura do Grid"
        public int GridCol_Criticidade { get; set; }
        public string GridCol_Pedido { get; set; } = string.Empty;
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
        public decimal GridCol_Total_Pedido { get; set; }
        public string GridCol_Vendedor_01 { get; set; } = string.Empty;
        public string GridCol_Vendedor_02 { get; set; } = string.Empty;
        public string GridCol_Serie { get; set; } = string.Empty;
        public string GridCol_Cond_Pagamento { get; set; } = string.Empty;
        public string GridCol_Transportadora { get; set; } = string.Empty;
        public string GridCol_Tipo_Frete { get; set; } = string.Empty;
        public string GridCol_Tipo_de_Pedido { get; set; } = string.Empty;
        public string GridCol_Ref_Cliente { get; set; } = string.Empty;
        public string GridCol_Codigo { get; set; } = string.Empty;
        public string GridCol_Descricao { get; set; } = string.Empty;
        public string GridCol_UN { get; set; } = string.Empty;
        public int GridCol_Item { get; set; }
        public decimal GridCol_Quantidade { get; set; }
        public decimal GridCol_Unitario { get; set; }
        public decimal GridCol_SubTotal_Item { get; set; }
        /// <summary>
        /// The only nullable property: it is null when the procedure returns no delivery date.
        /// </summary>
        public DateTime? GridCol_Dt_Entrega { get; set; }
        public decimal GridCol_Qtde_Liberada { get; set; }
        public decimal GridCol_Qtde_Faturada { get; set; }
        public decimal GridCol_Qtde_Cancelada { get; set; }
        public decimal GridCol_Qtde_Pendente { get; set; }
        public string GridCol_Item_Ref_Cliente { get; set; } = string.Empty;
        public decimal GridCol_Perc_IPI { get; set; }
        public decimal GridCol_Perc_ICMS { get; set; }
        public decimal GridCol_Perc_Base_ICMS { get; set; }
        public decimal GridCol_Fator_Liquidez { get; set; }
        public decimal GridCol_SubTotal_Pendente { get; set; }
        /// <summary>
        /// Filled from GridCol_sopo_color and stored as a long, with no conversion to a color type
        /// here.
        /// </summary>
        public long GridCol_sopo_color { get; set; }
        public string GridCol_Pkey_Item { get; set; } = string.Empty;
        public string GridCol_Pkey_Pedido { get; set; } = string.Empty;
        public string GridCol_Prod_Pkey { get; set; } = string.Empty;
        public string GridCol_Localizacao { get; set; } = string.Empty;
        public decimal GridCol_Saldo_Fisico { get; set; }
        public decimal GridCol_Saldo_Empenhado { get; set; }
        public decimal GridCol_Saldo_Disponivel { get; set; }
        public string GridCol_Canal { get; set; } = string.Empty;
        public decimal GridCol_Preco_Moeda_Estrangeira { get; set; }
        public decimal GridCol_Total_Liberado { get; set; }
        public string GridCol_Custo_Offline_FT { get; set; } = string.Empty;
        public string GridCol_Unitario_Liquido { get; set; } = string.Empty;
        public string GridCol_Margem_Liquida_FT { get; set; } = string.Empty;
        public decimal GridCol_Perc_Desconto { get; set; }
        public string GridCol_Observacoes { get; set; } = string.Empty;
        public decimal GridCol_Custo_Reposicao_Retroativo { get; set; }
        public decimal GridCol_Perc_MarkUp_Retroativo { get; set; }
        public string GridCol_Ex_Tipo_T { get; set; } = string.Empty;
        public string GridCol_Ex_Flight_Shipp { get; set; } = string.Empty;
        public DateTime GridCol_Ex_Departure { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Ex_Arrival { get; set; } = DateTime.MinValue;
        public string GridCol_Ex_AWB_BL { get; set; } = string.Empty;
        public string GridCol_Ex_Origin { get; set; } = string.Empty;
        public string GridCol_Ex_Destination { get; set; } = string.Empty;
        public string GridCol_Ex_Vessel { get; set; } = string.Empty;
        public DateTime GridCol_Ex_Date_of_Invoice { get; set; } = DateTime.MinValue;
        public string GridCol_Lista_de_Preco { get; set; } = string.Empty;
        public string GridCol_Familia_N1 { get; set; } = string.Empty;
        public string GridCol_Familia_N2 { get; set; } = string.Empty;
        public string GridCol_Familia_N3 { get; set; } = string.Empty;
        public string GridCol_Linha_Produto { get; set; } = string.Empty;
        public decimal GridCol_Custo_Offline_PV_IT { get; set; }
        public string GridCol_Ramo_Atividade { get; set; } = string.Empty;
        public string GridCol_Fabricante { get; set; } = string.Empty;
        #endregion
    }
}
