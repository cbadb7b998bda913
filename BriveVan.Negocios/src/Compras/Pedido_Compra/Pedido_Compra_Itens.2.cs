/*
 * Keeps the in-memory item list of one purchase order and moves it between the database, callers
 * and bound views. Carregar reads the stored items, while Carregar_Por_Requisicao,
 * Carregar_Por_Itens_Sugeridos and Carregar_Por_PV_FENVETOR build new items from requisitions,
 * suggestions or sales order items. Every item carries a CRUD state: the loaders set Inserido,
 * Adicionar sets Carregado by default, and Ordenar turns Carregado into Alterado when a position
 * changes. Salvar reads that state to insert, update or skip each item, after deleting the items
 * that Excluir queued, all in one transaction on the inherited connection. The static methods run
 * single-item operations, such as manual receipt, cancellation and delivery date changes, each in
 * its own transaction with an event logged. Methods that return System.Exception catch failures
 * and return them, returning null on success.
 */
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BriveVan.Global;
using System.Data;
using System.Globalization;
using System.Text;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    /// <summary>
    /// Gets myConexao and mySessao from ClasseBaseConexao; the class declares neither, and every
    /// database call here goes through them except in Excluir and the static methods.
    /// </summary>
    public class Pedido_Compra_Itens : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The calls in this class pass "Itens" explicitly because they are made from methods,
        /// where CallerMemberName would supply the method's name instead of the property's.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Holds items removed by Excluir until Salvar deletes them from the database; Salvar
        /// clears it only after every write has succeeded, and Duplicar resets it.
        /// </summary>
        private List<Pedido_Compra_Item> myItens_Excluidos = new List<Pedido_Compra_Item>();

        /// <summary>
        /// Carregar sets this, but the other loaders do not, so callers using them must assign it
        /// before Salvar inserts items, because inserted items take their order from here.
        /// </summary>
        public clsPedido_Compra Pedido_Compra { get; set; }

        /// <summary>
        /// The loaders replace this list with a new instance rather than clearing it, so a
        /// reference to Itens taken earlier keeps pointing at the old list.
        /// </summary>
        private List<Pedido_Compra_Item> myItens = new List<Pedido_Compra_Item>();
        /// <summary>
        /// The getter returns the live list, so items added or removed through it skip the
        /// CRUD-state bookkeeping and renumbering that Adicionar, Excluir and Ordenar do.
        /// </summary>
        public List<Pedido_Compra_Item> Itens
        {
            get
            {
                return myItens;
            }
            private set
            {
                myItens = value;
                NotifyPropertyChanged("Itens");
            }
        }

        /// <summary>
        /// Computed on every read by summing the items' grid values; nothing is cached and no
        /// change notification is raised for it, so views must re-read it after Itens changes. An
        /// empty list gives 0.
        /// </summary>
        public decimal Total_Produto
        {
            get
            {
                return myItens.Sum(item => item.GridCol_Total_Produto);
            }
        }

        /// <summary>
        /// Sums each item's IPI value; with items of 12.50 and 7.50 the result is 20.00.
        /// </summary>
        public decimal Total_IPI
        {
            get
            {
                return myItens.Sum(item => item.GridCol_IPI_Valor);
            }
        }

        /// <summary>
        /// Sums each item's ICMS ST value in the same way; an empty list gives 0.
        /// </summary>
        public decimal Total_ICMS_ST
        {
            get
            {
                return myItens.Sum(item => item.GridCol_ICMS_ST_Valor);
            }
        }

        /// <summary>
        /// Sums each item's own total column, for example 100 and 50.5 giving 150.5.
        /// </summary>
        public decimal Total_Pedido
        {
            get
            {
                return myItens.Sum(item => item.GridCol_Total);
            }
        }

        /// <summary>
        /// Each constructor only forwards to the base, which decides whether the instance works on
        /// the session's default connection, on one built from a connection string, or on an
        /// existing connection.
        /// </summary>
        public Pedido_Compra_Itens(clsSessao objSessao) : base(objSessao) { }
        public Pedido_Compra_Itens(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Pedido_Compra_Itens(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Replaces the list with the order's stored items, read by a stored procedure keyed on the
        /// order's numeric ID. If an exception occurs midway, myItens keeps the rows added so far
        /// and the exception is returned.
        /// </summary>
        public System.Exception Carregar(clsPedido_Compra objPedido)
        {
            try
            {
                myItens = new List<Pedido_Compra_Item>();

                this.Pedido_Compra = objPedido;

                // When the order has no Pkey yet, it is given this instance's connection and asked
                // to load its "Pkey" attribute before any items are read.
                if (String.IsNullOrWhiteSpace(this.Pedido_Compra.Pkey))
                {
                    Pedido_Compra.Conexao = myConexao;
                    Pedido_Compra.Carregar_Atributo(Pedido_Compra, "Pkey");
                }

                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Pedido_Compra_Itens_Carregar");

                // The procedure is keyed by the order's integer ID, not by its Pkey.
                objStored.Adicionar_Parametro("@buyo_id", SqlDbType.Int, objPedido.ID);

                myConexao.Carregar_Stored_Procedure(objStored);

                foreach (DataRow dr in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each row becomes a Pedido_Compra_Item through that class's
                    // Carregar(DataRow), created with the global current session.
                    Pedido_Compra_Item item = new Pedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual);
                    item.Carregar(dr);
                    myItens.Add(item);
                }

                // A single notification after all rows are read lets bound views refresh once
                // instead of once per item.
                NotifyPropertyChanged("Itens");

                return null;  // SUCESSO
            }
            catch (System.Exception E)
            {
                return E;
            }
        }

        /// <summary>
        /// Builds a new list with one Inserido item per requisition, numbered 1, 2, 3 in input
        /// order. Each requisition is reloaded by its ID, so only the ID of each input object is
        /// used. Prices and tax rates come from the winning supplier's response in the latest
        /// online quotation, or else from the first row of a stored procedure keyed on the
        /// product's Pkey, or else stay at 0.
        /// </summary>
        public void Carregar_Por_Requisicao(List<clsRequisicao_Compra> requisicoes)
        {
            // The parameter value is text, with "0" passed as the fallback argument; it is
            // converted to an int and then to a bool, so any non-zero integer turns copying on,
            // and a non-numeric value makes Convert.ToInt32 throw a FormatException.
            bool bParc_ERP_REQU_PC_COPIAR_OBS = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(myConexao, "ERP_REQU_PC_COPIAR_OBS", "0").Valor));
            myItens = new List<Pedido_Compra_Item>();
            int iOrdem = 0;
            foreach (var requ in requisicoes)
            {
                clsRequisicao_Compra objRequisicao = new clsRequisicao_Compra(mySessao, myConexao);
                objRequisicao.ID = requ.ID;
                objRequisicao.Carregar();

                // These stay 0 when neither the quotation response nor the fallback procedure
                // yields values.
                decimal dIPI = 0, dICMS = 0, dCusto = 0;
                clsCotacao_Online_Itens_Resposta cresp = objRequisicao.Pegar_Resposta_Fornecedor_Ganhador_Ultima_Cotacao_Online();
                if (cresp != null)
                {
                    cresp.Conexao = myConexao;
                    // The response is given this connection and fully loaded before its product
                    // IPI, ICMS and unit price are read.
                    cresp.Carregar();

                    dIPI = cresp.Produto_IPI;
                    dICMS = cresp.Produto_Icms;
                    dCusto = cresp.Produto_Unitario;
                }
                else
                {
                    CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Pedido_Compra_Itens_Carregar_Por_Requisicao");
                    objStored.Adicionar_Parametro("@buoi_prod_fkey", SqlDbType.VarChar, objRequisicao.Produto.Pkey);
                    myConexao.Carregar_Stored_Procedure(objStored);

                    // Only the first returned row is used; when there is none, IPI, ICMS and cost
                    // all remain 0.
                    if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        var dr = objStored.Retorno_DataSet.Tables[0].Rows[0];

                        dIPI = Convert.ToDecimal(dr["buoi_tax2_valu"]);
                        dICMS = Convert.ToDecimal(dr["buoi_tax1_rate"]);
                        dCusto = Convert.ToDecimal(dr["buoi_unit_pric"]);
                    }
                }

                var produto = objRequisicao.Produto;
                var unidade = objRequisicao.Produto.Unidade_Medida;

                clsPedido_Compra_Item itensRequ = new clsPedido_Compra_Item(mySessao, myConexao);
                // The pre-increment gives the first item Ordem 1, the second 2, and so on.
                itensRequ.Ordem = (iOrdem += 1);
                itensRequ.Produto = objRequisicao.Produto;

                // DateTime.MinValue marks a requisition without a delivery date, in which case the
                // current moment is used.
                if (objRequisicao.Data_Entrega != DateTime.MinValue) itensRequ.Data_Entrega = objRequisicao.Data_Entrega;
                else itensRequ.Data_Entrega = DateTime.Now;

                // Both supplier delivery dates start equal to the delivery date chosen above.
                itensRequ.Data_Entrega_Fornecedor = itensRequ.Data_Entrega;
                itensRequ.Data_Entrega_Fornecedor_Original = itensRequ.Data_Entrega;
                itensRequ.Unitario = dCusto;
                itensRequ.Unitario_Sem_Desconto = dCusto;
                itensRequ.Desconto_Valor = 0;
                itensRequ.Desconto_Percentual = 0;
                itensRequ.Descricao_Produto = objRequisicao.Produto.Descricao;
                itensRequ.Documento_Atendido = objRequisicao.Numero;
                itensRequ.ICMS_Aliquota = dICMS;
                // Only the ICMS and IPI rates are filled in; the base stays at 100 percent, and
                // the ST and IPI value fields start at 0.
                itensRequ.ICMS_Base_Calculo_Percentual = 100;
                itensRequ.ICMS_ST_IVA = 0;
                itensRequ.ICMS_ST_Valor = 0;
                itensRequ.ICMS_ST_Valor_Base = 0;
                itensRequ.IPI_Aliquota = dIPI;
                itensRequ.IPI_Valor = 0;
                // With the parameter off, the requisition's notes are not carried over and the
                // item starts with empty observations.
                if (!bParc_ERP_REQU_PC_COPIAR_OBS)
                    itensRequ.Observacoes = string.Empty;
                else
                    itensRequ.Observacoes = objRequisicao.Observacoes;

                itensRequ.Observacoes_Tipo = clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Padrao;
                itensRequ.Part_Number = string.Empty;
                itensRequ.Peso_Liquido_Unitario = 0;
                itensRequ.Quantidade = objRequisicao.Quantidade;

                itensRequ.Projeto_Vinculado = objRequisicao.Projeto;
                // Links the new item to the reloaded requisition, whose project has just been
                // copied onto the item as well.
                itensRequ.Preencher_Vinculacao_Requisicao_Compra(objRequisicao);

                // The entity is wrapped in a Pedido_Compra_Item through Carregar(entity) and
                // marked Inserido, so Salvar inserts it instead of skipping it as an unchanged
                // item.
                Pedido_Compra_Item itemSaida = new Pedido_Compra_Item(mySessao, myConexao);
                itemSaida.Carregar(itensRequ);
                itemSaida.CRUD_Situacao = Pedido_Compra_Item.eCRUD_Situacao.Inserido;

                myItens.Add(itemSaida);
            }
        }

        /// <summary>
        /// Builds a new list with one Inserido item per suggestion, numbered from 1. Each product
        /// is reloaded by its Pkey, price, quantity and description come from the suggestion,
        /// delivery is set to now, and every tax rate and value is 0.
        /// </summary>
        public void Carregar_Por_Itens_Sugeridos(List<Pedido_Compra.clsNovoItem> itens_sugeridos)
        {
            myItens = new List<Pedido_Compra_Item>();
            int iOrdem = 0;
            foreach (var li in itens_sugeridos)
            {
                clsProduto produto = new clsProduto(mySessao, myConexao);
                produto.Pkey = li.Prod_Pkey;
                produto.Carregar();

                clsPedido_Compra_Item itensRequ = new clsPedido_Compra_Item(mySessao, myConexao);
                itensRequ.Ordem = (iOrdem += 1);
                itensRequ.Produto = produto;
                // All three delivery dates are set to the same current moment.
                itensRequ.Data_Entrega = DateTime.Now;
                itensRequ.Data_Entrega_Fornecedor = itensRequ.Data_Entrega;
                itensRequ.Data_Entrega_Fornecedor_Original = itensRequ.Data_Entrega;
                itensRequ.Unitario = li.Unitario;
                itensRequ.Unitario_Sem_Desconto = li.Unitario;
                itensRequ.Desconto_Valor = 0;
                itensRequ.Desconto_Percentual = 0;
                itensRequ.Descricao_Produto = li.Descricao;
                // Suggested items answer no document, so Documento_Atendido is left empty.
                itensRequ.Documento_Atendido = string.Empty;
                itensRequ.ICMS_Aliquota = 0;
                itensRequ.ICMS_Base_Calculo_Percentual = 100;
                itensRequ.ICMS_ST_IVA = 0;
                itensRequ.ICMS_ST_Valor = 0;
                itensRequ.ICMS_ST_Valor_Base = 0;
                itensRequ.IPI_Aliquota = 0;
                itensRequ.IPI_Valor = 0;
                itensRequ.Observacoes = string.Empty;
                itensRequ.Observacoes_Tipo = clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Padrao;
                itensRequ.Part_Number = string.Empty;
                itensRequ.Peso_Liquido_Unitario = 0;
                itensRequ.Quantidade = li.Quantidade;

                // Marked Inserido so Salvar inserts it and sets its purchase order.
                Pedido_Compra_Item itemSaida = new Pedido_Compra_Item(mySessao, myConexao);
                itemSaida.Carregar(itensRequ);
                itemSaida.CRUD_Situacao = Pedido_Compra_Item.eCRUD_Situacao.Inserido;

                myItens.Add(itemSaida);
            }
        }

        /// <summary>
        /// Builds a new list with one Inserido item per matching sales order item. The query joins
        /// the product, its optional extension, the sales order, the product's preferred quotation
        /// (proq_preferencial null or 1) and that quotation's distributor, and filters by order
        /// number, by the listed sales item keys and by distributor.
        /// </summary>
        public void Carregar_Por_PV_FENVETOR(string sSeli_SQL_IN, string sSelo_Docu_Numb, string sDist_Pkey)
        {
            StringBuilder sbQuery = new StringBuilder();
            sbQuery.AppendLine("SELECT");
            // The ISNULL defaults make lead time, default discount and default IPI read as 0 when
            // no distributor row is joined.
            sbQuery.AppendLine("    ISNULL(dist_lead_time, 0) AS dist_lead_time,");
            sbQuery.AppendLine("    ISNULL(dist_desconto_padrao, 0) AS dist_desconto_padrao,");
            sbQuery.AppendLine("    ISNULL(dist_ipi_padrao, 0) AS dist_ipi_padrao,");
            sbQuery.AppendLine("    prod_peso_liquido,");
            sbQuery.AppendLine("    prod_buy__pric,");
            sbQuery.AppendLine("    prod_defa_tax1,");
            sbQuery.AppendLine("    prod_defa_tax2,");
            sbQuery.AppendLine("    ISNULL(prext_numeric_02, 0) AS prext_numeric_02,");
            sbQuery.AppendLine("    Sell_Order_Iten.*");
            sbQuery.AppendLine("FROM Sell_Order_Iten");
            sbQuery.AppendLine("INNER JOIN Product ON seli_prod_fkey = prod_pkey");
            sbQuery.AppendLine("LEFT JOIN Product_Extensao ON prod_pkey = prext_prod_fkey");
            sbQuery.AppendLine("INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey");
            sbQuery.AppendLine("LEFT JOIN Product_Quotation ON seli_prod_fkey = proq_prod_fkey AND ISNULL(proq_preferencial, 1) = 1");
            sbQuery.AppendLine("LEFT JOIN Distributor ON proq_dist_fkey = dist_pkey");
            sbQuery.AppendLine("WHERE");
            // Single quotes in the order number are doubled before it is embedded in the string
            // literal; null becomes an empty string.
            sbQuery.AppendLine("    selo_docu_numb = '" + (sSelo_Docu_Numb ?? string.Empty).Replace("'", "''") + "'");
            // Montar_Lista_IN rebuilds the key list and throws ArgumentException on malformed
            // input before any query runs.
            sbQuery.AppendLine("    AND seli_pkey IN (" + Montar_Lista_IN(sSeli_SQL_IN) + ")");
            // With a blank distributor key the filter keeps rows whose quotation distributor is
            // NULL, which through the LEFT JOIN also covers products with no preferred quotation.
            if (!String.IsNullOrWhiteSpace(sDist_Pkey))
                sbQuery.AppendLine("    AND proq_dist_fkey = '" + sDist_Pkey.Replace("'", "''") + "'");
            else
                sbQuery.AppendLine("    AND proq_dist_fkey IS NULL");

            DataSet dsTabelas = myConexao.Carregar_DataSet(sbQuery.ToString());

            myItens = new List<Pedido_Compra_Item>();
            int iOrdem = 0;
            foreach (DataRow dr in dsTabelas.Tables[0].Rows)
            {
                DateTime dDataEntrega = DateTime.MinValue;
                // A positive lead time puts delivery that many days from now, for example 7 giving
                // today plus 7 days; otherwise delivery is 10 days before the sales item's
                // delivery date, so day 20 gives day 10.
                if (Convert.ToInt32(dr["dist_lead_time"]) > 0)
                {
                    dDataEntrega = DateTime.Now.AddDays(Convert.ToInt32(dr["dist_lead_time"].ToString()));
                }
                else
                {
                    dDataEntrega = Convert.ToDateTime(dr["seli_deli_date"]).AddDays(-10);
                }

                // The product extension's discount percentage wins, and the distributor's default
                // discount is used only when it is 0.
                decimal dDesconto = Convert.ToDecimal(dr["prext_numeric_02"]);
                if (dDesconto == 0)
                {
                    dDesconto = Convert.ToDecimal(dr["dist_desconto_padrao"]);
                }

                // The product's default IPI rate wins, and the distributor's default is used only
                // when it is 0.
                decimal dIPI = Convert.ToDecimal(dr["prod_defa_tax2"]);
                if (dIPI == 0)
                {
                    dIPI = Convert.ToDecimal(dr["dist_ipi_padrao"]);
                }

                decimal dICMS = Convert.ToDecimal(dr["prod_defa_tax1"]);

                decimal dCusto = Convert.ToDecimal(dr["prod_buy__pric"]);
                // The discount is a percentage of cost: a cost of 200 with a discount of 10 gives
                // 200 × (1 − 0.10) = 180.
                decimal dCustoDesconto = (dCusto * (1 - (dDesconto / 100)));

                decimal dQtde = Convert.ToDecimal(dr["seli_qty"]);
                decimal dPesoLiquido = Convert.ToDecimal(dr["prod_peso_liquido"]);

                clsProduto produto = new clsProduto(mySessao, myConexao);
                produto.Pkey = dr["seli_prod_fkey"].ToString();
                produto.Carregar();

                clsPedido_Compra_Item itensPV = new clsPedido_Compra_Item(mySessao, myConexao);
                itensPV.Ordem = (iOrdem += 1);
                itensPV.Produto = produto;
                itensPV.Data_Entrega = dDataEntrega;
                itensPV.Data_Entrega_Fornecedor = dDataEntrega;
                itensPV.Data_Entrega_Fornecedor_Original = dDataEntrega;
                itensPV.Unitario = dCustoDesconto;
                itensPV.Unitario_Sem_Desconto = dCusto;
                // The discount value covers the whole quantity: with cost 200, discounted cost 180
                // and quantity 5, it is 1000 − 900 = 100.
                itensPV.Desconto_Valor = ((dCusto * dQtde) - (dCustoDesconto * dQtde));
                itensPV.Desconto_Percentual = dDesconto;
                itensPV.Descricao_Produto = produto.Descricao;
                // Every item records the sales order number as the document it answers.
                itensPV.Documento_Atendido = sSelo_Docu_Numb;
                // Only the sales item's Pkey is set, on an instance created with a null session,
                // so the link carries the key alone.
                itensPV.Pedido_Venda_Item = new clsPedido_Venda_Item(null) { Pkey = dr["seli_pkey"].ToString() };
                itensPV.ICMS_Aliquota = dICMS;
                itensPV.ICMS_Base_Calculo_Percentual = 100;
                itensPV.ICMS_ST_IVA = 0;
                itensPV.ICMS_ST_Valor = 0;
                itensPV.ICMS_ST_Valor_Base = 0;
                itensPV.IPI_Aliquota = dIPI;
                itensPV.IPI_Valor = 0;
                itensPV.Observacoes = string.Empty;
                itensPV.Observacoes_Tipo = clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Padrao;
                itensPV.Part_Number = string.Empty;
                itensPV.Peso_Liquido_Unitario = dPesoLiquido;
                itensPV.Quantidade = dQtde;

                // Marked Inserido so Salvar inserts it.
                Pedido_Compra_Item itemSaida = new Pedido_Compra_Item(mySessao, myConexao);
                itemSaida.Carregar(itensPV);
                itemSaida.CRUD_Situacao = Pedido_Compra_Item.eCRUD_Situacao.Inserido;

                myItens.Add(itemSaida);
            }
        }

        /// <summary>
        /// Parses a comma-separated list of single-quoted strings (optionally prefixed with N) and
        /// integers, then writes it out again in a uniform form. Strings come out single-quoted
        /// with embedded quotes doubled, and numbers come out as invariant-culture integers, all
        /// joined with ", ". For example, "N'A''B', 12 ,-3" becomes "'A''B', 12, -3". Input that is
        /// null, empty or only whitespace yields an empty string, and a single trailing comma is
        /// accepted.
        /// </summary>
        private static string Montar_Lista_IN(string sLista)
        {
            List<string> valores = new List<string>();
            string s = sLista ?? string.Empty;
            int i = 0;
            while (i < s.Length)
            {
                while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                if (i >= s.Length) break;

                // The N prefix is skipped only when a quote follows it directly; otherwise the N
                // is read as the start of a number and fails to parse.
                if ((s[i] == 'N' || s[i] == 'n') && i + 1 < s.Length && s[i + 1] == '\'') i++;

                if (s[i] == '\'')
                {
                    StringBuilder sbValor = new StringBuilder();
                    i++;
                    while (true)
                    {
                        // Reaching the end of the input inside a quoted value means the closing
                        // quote is missing.
                        if (i >= s.Length) throw new ArgumentException("Lista de itens inválida.", nameof(sLista));
                        if (s[i] == '\'')
                        {
                            // Inside a quoted value, two consecutive quotes stand for one quote
                            // character; for 'A''B' the value collected is A'B.
                            if (i + 1 < s.Length && s[i + 1] == '\'') { sbValor.Append('\''); i += 2; continue; }
                            i++;
                            break;
                        }
                        sbValor.Append(s[i++]);
                    }
                    // The collected value has its quotes doubled again, so A'B is written as
                    // 'A''B'.
                    valores.Add("'" + sbValor.ToString().Replace("'", "''") + "'");
                }
                else
                {
                    int inicio = i;
                    while (i < s.Length && s[i] != ',') i++;
                    long numero;
                    // AllowLeadingSign with the invariant culture accepts only an optional sign
                    // and digits within the long range; decimal points and thousands separators
                    // are rejected, and surrounding spaces have already been trimmed.
                    if (!long.TryParse(s.Substring(inicio, i - inicio).Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out numero))
                        throw new ArgumentException("Lista de itens inválida.", nameof(sLista));
                    valores.Add(numero.ToString(CultureInfo.InvariantCulture));
                }

                while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                // After each value only a comma or the end may follow, so two quoted values
                // separated by a space, such as 'a' 'b', throw.
                if (i < s.Length)
                {
                    if (s[i] != ',') throw new ArgumentException("Lista de itens inválida.", nameof(sLista));
                    i++;
                }
            }
            return string.Join(", ", valores);
        }

        /// <summary>
        /// Wraps the entity in a new Pedido_Compra_Item with the given state, Carregado by default,
        /// appends it and renumbers. Because Ordenar changes a Carregado item to Alterado when its
        /// sequence differs from its new position, the added item itself may end up Alterado.
        /// </summary>
        public void Adicionar(clsPedido_Compra_Item objItem, Pedido_Compra_Item.eCRUD_Situacao crudSituacao = Pedido_Compra_Item.eCRUD_Situacao.Carregado)
        {
            Pedido_Compra_Item item = new Pedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            item.Carregar(objItem);
            item.CRUD_Situacao = crudSituacao;

            if (myItens == null) myItens = new List<Pedido_Compra_Item>();
            myItens.Add(item);
            Ordenar();
        }

        /// <summary>
        /// Checks a single item and, when bRemover_da_Colecao is true, queues it for deletion; the
        /// database delete happens only in Salvar. For an item already stored, it is reloaded on a
        /// separate connection and refused with an informative exception if any quantity has been
        /// delivered or a requisition references it. With bRemover_da_Colecao false, only these
        /// checks run.
        /// </summary>
        public System.Exception Excluir(Pedido_Compra_Item item, bool bRemover_da_Colecao = true)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                // A separate connection is opened from the logon connection string and is closed
                // in finally if it is still open.
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // An ID of Int32.MinValue with a blank Pkey marks an item that was never saved, so
                // it needs no database checks.
                if (item.GridCol_ID != Int32.MinValue || !String.IsNullOrWhiteSpace(item.GridCol_Pkey))
                {
                    clsPedido_Compra_Item pcItem = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    pcItem.ID = item.GridCol_ID;
                    pcItem.Pkey = item.GridCol_Pkey;
                    pcItem.Carregar();

                    if (pcItem.Quantidade_Entregue > 0)
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception(String.Format(Idiomas.Mensagens.Pedido_Compra_Itens_Msg_00001, pcItem.Produto.Codigo, pcItem.Descricao_Produto));
                    }
                    else if (Convert.ToInt32(objConexao.Pegar_Campo("SELECT COUNT(0) FROM Requisition WHERE requ_buoi_fkey = '" + (pcItem.Pkey ?? string.Empty).Replace("'", "''") + "'")) > 0)
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception(String.Format(Idiomas.Mensagens.Pedido_Compra_Itens_Msg_00003, pcItem.Produto.Codigo, pcItem.Descricao_Produto));
                    }
                }

                if (bRemover_da_Colecao)
                {
                    // Removing an item and then calling Ordenar renumbers the rest: removing item
                    // 2 of 3 moves item 3 to position 2, and if it was Carregado it becomes
                    // Alterado so its new order is saved.
                    myItens.Remove(item);

                    myItens_Excluidos.Add(item);

                    Ordenar();
                }

                return null;
            }
            catch (System.Exception E)
            {
                return E;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Sets each item's sequence to its position plus one and touches only the items whose
        /// sequence changed. Those that were Carregado become Alterado, while Inserido and Alterado
        /// items keep their state; a null list is left alone.
        /// </summary>
        public void Ordenar()
        {
            if (myItens == null) return;

            for (int i = 0; i < myItens.Count; i++)
            {
                var iOrdem = i + 1;

                if (myItens[i].GridCol_Sequencia == iOrdem) continue;

                myItens[i].GridCol_Sequencia = iOrdem;

                if (myItens[i].CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Carregado)
                    myItens[i].CRUD_Situacao = Pedido_Compra_Item.eCRUD_Situacao.Alterado;
            }

            // Raised even when no sequence changed, so bound views refresh after every add or
            // removal.
            NotifyPropertyChanged("Itens");
        }

        /// <summary>
        /// Pending deletions concern rows stored for the source order, so they are discarded before
        /// the items are duplicated.
        /// </summary>
        public void Duplicar()
        {
            myItens_Excluidos = new List<Pedido_Compra_Item>();

            /// Todos os itens devem virar "Inserido"
            foreach (Pedido_Compra_Item item in myItens)
            {
                item.Duplicar();
            }
        }

        /// <summary>
        /// Writes all changes in one transaction on myConexao. Queued deletions run first, then
        /// each Inserido or Alterado item is saved, while Carregado items are skipped. An error, or
        /// a queued item with delivered quantity, rolls everything back, including deletions
        /// already issued, and the excluded list is kept so a retry processes it again.
        /// </summary>
        public System.Exception Salvar()
        {
            try
            {
                myConexao.Transacao_Begin();

                /// Excluindo os itens
                foreach (Pedido_Compra_Item item in myItens_Excluidos)
                {
                    // Queued items that were never stored need no delete.
                    if (item.GridCol_ID == Int32.MinValue) continue;

                    // This check uses the delivered quantity held in memory for the item, not a
                    // fresh database read.
                    if (item.GridCol_Quantidade_Entregue > 0)
                    {
                        myConexao.Transacao_Rollback();

                        return new CALTARIX.Exceptions.MensagemInformativa_Exception(String.Format(Idiomas.Mensagens.Pedido_Compra_Itens_Msg_00001, item.GridCol_Codigo, item.GridCol_Descricao));
                    }

                    clsPedido_Compra_Item atd = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    atd.ID = item.GridCol_ID;
                    atd.Excluir();
                }

                /// Salvando os itens
                if (myItens != null)
                {
                    foreach (Pedido_Compra_Item item in myItens)
                    {
                        clsPedido_Compra_Item atd = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);

                        if (item.CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Inserido || item.CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Alterado)
                        {
                            // An inserted item is attached to this order, while an altered one is
                            // first reloaded by ID so that stored fields not copied below keep
                            // their database values.
                            if (item.CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Inserido)
                            {
                                atd.Pedido_Compra = this.Pedido_Compra;
                            }
                            else if (item.CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Alterado)
                            {
                                atd.ID = item.GridCol_ID;
                                atd.Carregar();
                            }

                            // The product is referenced by its Pkey alone.
                            atd.Produto = new clsProduto(mySessao) { Pkey = item.GridCol_Prod_Pkey };
                            atd.Valor_Seguro_Rateado = item.GridCol_Valor_Seguro_Rateado;
                            atd.Valor_Despesas_Acessorias_Rateada = item.GridCol_Valor_Despesas_Acessorias_Rateada;
                            atd.Valor_Frete_Rateado = item.GridCol_Valor_Frete_Rateado;
                            atd.Valor_Desconto_Rateado = item.GridCol_Valor_Desconto_Rateado;
                            atd.Observacoes = item.GridCol_Observacoes;
                            atd.Peso_Liquido_Unitario = item.GridCol_Peso_Liquido_Unitario;
                            atd.Descricao_Produto = item.GridCol_Descricao;
                            atd.Part_Number = item.GridCol_Part_Number;
                            atd.Documento_Atendido = item.GridCol_Documento_Atendido;
                            atd.Observacoes_Tipo = item.GridCol_Observacoes_Tipo_Enum;
                            atd.ICMS_ST_Valor = item.GridCol_ICMS_ST_Valor;
                            atd.ICMS_ST_Valor_Base = item.GridCol_ICMS_ST_Valor_Base;
                            atd.ICMS_ST_IVA = item.GridCol_ICMS_ST_IVA;
                            atd.Desconto_Valor = item.GridCol_Desconto_Valor;
                            atd.Desconto_Percentual = item.GridCol_Desconto_Percentual;
                            atd.IPI_Valor = item.GridCol_IPI_Valor;
                            atd.ICMS_Base_Calculo_Percentual = item.GridCol_ICMS_Base_Calculo_Percentual;
                            atd.ICMS_Aliquota = item.GridCol_ICMS_Aliquota;
                            atd.IPI_Aliquota = item.GridCol_IPI_Aliquota;
                            atd.Data_Entrega = item.GridCol_Data_Entrega;
                            atd.Data_Entrega_Fornecedor = item.GridCol_Data_Entrega_Fornecedor;
                            atd.Quantidade = item.GridCol_Quantidade;
                            atd.Quantidade_Cancelada = item.GridCol_Quantidade_Cancelada;
                            atd.Unitario = item.GridCol_Unitario;
                            atd.Unitario_Sem_Desconto = item.GridCol_Unitario_Sem_Desconto;
                            atd.Unitario_Moeda_Estrangeira = item.GridCol_Unitario_Moeda_Estrangeira;
                            // The grid sequence kept by Ordenar is what gets stored as the item's
                            // order.
                            atd.Ordem = item.GridCol_Sequencia;
                            atd.Buoi_indicador_buoi_fkey = item.GridCol_Buoi_indicador_buoi_fkey;
                            atd.Buoi_indicador_unitario = item.GridCol_Buoi_indicador_unitario;

                            // The sales order item link is taken from the wrapped entity rather
                            // than from a grid column.
                            atd.Pedido_Venda_Item = item.Item.Pedido_Venda_Item;

                            // A project ID of Int32.MinValue means no project, so the stored link
                            // is cleared.
                            if (item.GridCol_Projeto_ID != Int32.MinValue)
                            {
                                atd.Projeto_Vinculado = new clsProjeto(mySessao)
                                {
                                    ID = item.GridCol_Projeto_ID.ToString()
                                };
                            }
                            else
                            {
                                atd.Projeto_Vinculado = null;
                            }

                            clsRequisicao_Compra vincular_requisicao = null;
                            // Requisitions are linked only when inserting an item that carries a
                            // requisition Pkey; the requisition is loaded on the same connection
                            // so the link is written inside this transaction.
                            if (item.CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Inserido)
                            {
                                if (!String.IsNullOrWhiteSpace(item.Item.Vincular_Requisicao_requ_pkey))
                                {
                                    vincular_requisicao = new clsRequisicao_Compra(mySessao, myConexao)
                                    {
                                        Pkey = item.Item.Vincular_Requisicao_requ_pkey
                                    };
                                    vincular_requisicao.Carregar();
                                    atd.Preencher_Vinculacao_Requisicao_Compra(vincular_requisicao);
                                }
                            }

                            atd.Salvar();

                            if (vincular_requisicao != null)
                            {
                                // The parameter gives the situation ID a requisition moves to once
                                // a purchase order is generated; the fallback "-1" means no
                                // situation change.
                                string id_situacao = clsParametro.Pegar(myConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_PC", "-1").Valor;

                                if (id_situacao != "-1")
                                {
                                    // The note records the order number and the server's time
                                    // formatted as yyyy-MM-dd HH:mm.
                                    string observacoes = string.Format("SISTEMA: Requisição vinculada ao Pedido de Compra {0} em {1}", Pedido_Compra.Numero, myConexao.Pegar_Data_Servidor().ToString("yyyy-MM-dd HH:mm"));
                                    vincular_requisicao.Alterar_Situacao(new clsRequisicao_Compra_Situacao(null) { ID = id_situacao }, observacoes);
                                }
                            }
                            vincular_requisicao = null;
                        }
                    }
                }

                // The excluded list is cleared only after every delete and save has run without
                // error.
                myItens_Excluidos.Clear();

                myConexao.Transacao_Commit(false);

                return null;
            }
            catch (System.Exception E)
            {
                // Any failure during deletes, saves or requisition updates undoes the whole
                // transaction, and the exception is returned.
                myConexao.Transacao_Rollback();

                return E;
            }
        }

        /// <summary>
        /// Records a manual receipt of dQuantidade for the item, together with the current
        /// session's ID, and logs the event in the same transaction so both commit or roll back
        /// together. When no connection is passed, one is opened from the logon connection string;
        /// bParcial_Conexao marks that ownership so only that connection is closed, and a caller's
        /// connection stays open. bParcial_Begin ensures rollback is attempted only after the
        /// transaction has started.
        /// </summary>
        public static System.Exception Receber_Item_Manual(clsCALTARIX_Evento_Params_Full logParam, clsPedido_Compra_Item item, decimal dQuantidade, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            bool bParcial_Conexao = false;
            bool bParcial_Begin = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bParcial_Conexao = true;
                }

                objConexao.Transacao_Begin();
                bParcial_Begin = true;

                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Pedido_Compra_Itens_Receber_Item_Manual_Registrar");

                objStored.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objStored.Adicionar_Parametro("@quantidade", SqlDbType.Decimal, dQuantidade);
                objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID);

                objConexao.Executar_Stored_Procedure(objStored);

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, Objetos.Eventos.eEventos.PC_Recebimento_Manual, logParam);

                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (System.Exception E)
            {
                if (bParcial_Begin) objConexao.Transacao_Rollback();

                return E;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open && bParcial_Conexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Follows the same pattern as Receber_Item_Manual: on a passed or newly owned connection,
        /// it registers cancellation of dQuantidade through its procedure and logs the cancellation
        /// event in one transaction. The session ID is not sent to this procedure.
        /// </summary>
        public static System.Exception Cancelar_Item(clsCALTARIX_Evento_Params_Full logParam, clsPedido_Compra_Item item, decimal dQuantidade, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            bool bParcial_Conexao = false;
            bool bParcial_Begin = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bParcial_Conexao = true;
                }

                objConexao.Transacao_Begin();
                bParcial_Begin = true;

                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Pedido_Compra_Itens_Cancelar_Item_Registrar");

                objStored.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objStored.Adicionar_Parametro("@quantidade", SqlDbType.Decimal, dQuantidade);

                objConexao.Executar_Stored_Procedure(objStored);

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, Objetos.Eventos.eEventos.PC_Cancelamento, logParam);

                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (System.Exception E)
            {
                if (bParcial_Begin) objConexao.Transacao_Rollback();

                return E;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open && bParcial_Conexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Follows the same pattern on a passed or newly owned connection, setting the item's
        /// original delivery date to dNova_Data and logging the matching event in one transaction.
        /// </summary>
        public static System.Exception Alterar_Entrega_Original(clsCALTARIX_Evento_Params_Full logParam, clsPedido_Compra_Item item, DateTime dNova_Data, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            bool bParcial_Conexao = false;
            bool bParcial_Begin = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bParcial_Conexao = true;
                }

                objConexao.Transacao_Begin();
                bParcial_Begin = true;

                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Pedido_Compra_Itens_Alterar_Entrega_Original");
                objStored.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objStored.Adicionar_Parametro("@buoi_orig_deli_date", SqlDbType.DateTime, dNova_Data);
                objConexao.Executar_Stored_Procedure(objStored);

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, Objetos.Eventos.eEventos.PC_Alteracao_Data_Entrega_Original, logParam);

                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (System.Exception E)
            {
                if (bParcial_Begin) objConexao.Transacao_Rollback();

                return E;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open && bParcial_Conexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Follows the same pattern, setting the item's current delivery date to dNova_Data and
        /// logging the matching event in one transaction.
        /// </summary>
        public static System.Exception Alterar_Entrega_Atual(clsCALTARIX_Evento_Params_Full logParam, clsPedido_Compra_Item item, DateTime dNova_Data, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            bool bParcial_Conexao = false;
            bool bParcial_Begin = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bParcial_Conexao = true;
                }

                objConexao.Transacao_Begin();
                bParcial_Begin = true;

                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Pedido_Compra_Itens_Alterar_Entrega_Atual");
                objStored.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objStored.Adicionar_Parametro("@buoi_deli_date", SqlDbType.DateTime, dNova_Data);
                objConexao.Executar_Stored_Procedure(objStored);

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, Objetos.Eventos.eEventos.PC_Alteracao_Data_Entrega_Atual, logParam);

                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (System.Exception E)
            {
                if (bParcial_Begin) objConexao.Transacao_Rollback();

                return E;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open && bParcial_Conexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Follows the same pattern, setting the supplier's original delivery date to dNova_Data
        /// and logging the matching event in one transaction.
        /// </summary>
        public static System.Exception Alterar_Entrega_Fornecedor_Original(clsCALTARIX_Evento_Params_Full logParam, clsPedido_Compra_Item item, DateTime dNova_Data, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            bool bParcial_Conexao = false;
            bool bParcial_Begin = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bParcial_Conexao = true;
                }

                objConexao.Transacao_Begin();
                bParcial_Begin = true;

                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Pedido_Compra_Itens_Alterar_Entrega_Fornecedor_Original");
                objStored.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objStored.Adicionar_Parametro("@buoi_data_entrega_orig_forn", SqlDbType.DateTime, dNova_Data);
                objConexao.Executar_Stored_Procedure(objStored);

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, Objetos.Eventos.eEventos.PC_Alteracao_Data_Entrega_Fornecedor_Original, logParam);

                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (System.Exception E)
            {
                if (bParcial_Begin) objConexao.Transacao_Rollback();

                return E;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open && bParcial_Conexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Follows the same pattern, setting the supplier's current delivery date to dNova_Data and
        /// logging the matching event in one transaction.
        /// </summary>
        public static System.Exception Alterar_Entrega_Fornecedor_Atual(clsCALTARIX_Evento_Params_Full logParam, clsPedido_Compra_Item item, DateTime dNova_Data, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            bool bParcial_Conexao = false;
            bool bParcial_Begin = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bParcial_Conexao = true;
                }

                objConexao.Transacao_Begin();
                bParcial_Begin = true;

                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Pedido_Compra_Itens_Alterar_Entrega_Fornecedor_Atual");
                objStored.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objStored.Adicionar_Parametro("@buoi_data_entrega_forn", SqlDbType.DateTime, dNova_Data);
                objConexao.Executar_Stored_Procedure(objStored);

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, Objetos.Eventos.eEventos.PC_Alteracao_Data_Entrega_Fornecedor_Atual, logParam);

                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (System.Exception E)
            {
                if (bParcial_Begin) objConexao.Transacao_Rollback();

                return E;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open && bParcial_Conexao)
                    objConexao.Fechar();
            }
        }
    }
}
