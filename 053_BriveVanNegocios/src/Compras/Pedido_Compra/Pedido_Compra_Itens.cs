/*
 * Keeps the line items of one purchase order in memory, fills them from the database, from
 * purchase requisitions or from sales order lines, and writes them back in one transaction. Live
 * items sit in myItens, while removed ones move to myItens_Excluidos so that Salvar can delete
 * them before it inserts or updates the rest according to each item's CRUD_Situacao. Ordenar
 * renumbers GridCol_Sequencia, which Salvar stores as Ordem, and raises PropertyChanged for Itens.
 * The static methods act directly on one stored item, each inside its own transaction that also
 * records an event, and they open a connection only when none is passed in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using EVRANO;
using CALTARIX.Std.Extensions.Extensoes;
using BriveVan.Global;
using BriveVan.Negocios.Idiomas;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    /// <summary>
    /// myConexao and mySessao used throughout come from ClasseBaseConexao, since they are not
    /// declared here; the constructors only forward the session and connection details to it.
    /// </summary>
    public class Pedido_Compra_Itens : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Eventos

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Implementação da interface INotifyPropertyChanged

        /// <summary>
        /// CallerMemberName fills propertyName with the calling member's name, so a call from the
        /// Itens setter raises "Itens". The null-conditional call does nothing when there are no
        /// subscribers.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Propriedades

        public clsPedido_Compra Pedido_Compra { get; set; }
        /// <summary>
        /// Items removed by Excluir that still have to be deleted from the database. Salvar clears
        /// the list after processing it, and Duplicar resets it.
        /// </summary>
        private List<Pedido_Compra_Item> myItens_Excluidos = new List<Pedido_Compra_Item>();
        private List<Pedido_Compra_Item> myItens = new List<Pedido_Compra_Item>();

        /// <summary>
        /// The loading methods assign myItens directly and bypass this setter, so only Carregar and
        /// Ordenar raise the notification for Itens; Carregar_Por_Requisicao and
        /// Carregar_Por_PV_FENVETOR raise none.
        /// </summary>
        public List<Pedido_Compra_Item> Itens
        {
            get { return myItens; }
            private set
            {
                myItens = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The totals are summed again from the current items on every read and are 0 for an empty
        /// list. No change notification is raised for them.
        /// </summary>
        public double Total_Produto => myItens.Sum(item => item.GridCol_Total_Produto);
        public double Total_IPI => myItens.Sum(item => item.GridCol_IPI_Valor);
        public double Total_ICMS_ST => myItens.Sum(item => item.GridCol_ICMS_ST_Valor);
        public double Total_Pedido => myItens.Sum(item => item.GridCol_Total);

        #endregion

        public Pedido_Compra_Itens(clsSessao objSessao) : base(objSessao)
        {
        }

        public Pedido_Compra_Itens(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Pedido_Compra_Itens(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Replaces the item list with the rows the stored procedure returns for the order's ID and
        /// keeps objPedido in Pedido_Compra for Salvar. It returns null on success, or the caught
        /// exception instead of throwing it; after a failure myItens may already hold the rows read
        /// before the error.
        /// </summary>
        public Exception Carregar(clsPedido_Compra objPedido)
        {
            try
            {
                myItens = new List<Pedido_Compra_Item>();

                Pedido_Compra = objPedido;
                // An order without a Pkey is given this object's connection just long enough to
                // load that attribute. The connection is then cleared, so the order object holds
                // no connection afterwards.
                if (Pedido_Compra.Pkey.IsNullOrWhiteSpace())
                {
                    Pedido_Compra.Conexao = myConexao;
                    Pedido_Compra.Carregar_Atributo(Pedido_Compra, "Pkey");
                    Pedido_Compra.Conexao = null;
                }

                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Pedido_Compra_Itens_Carregar");
                objStored.Adicionar_Parametro("@buyo_id", SqlDbType.Int, objPedido.ID);
                myConexao.Carregar_Stored_Procedure(objStored);

                // Only the first result table is read. Each row becomes an item built with the
                // global current session rather than mySessao.
                foreach (DataRow row in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    Pedido_Compra_Item item = new Pedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual);
                    item.Carregar(row);
                    myItens.Add(item);
                }

                NotifyPropertyChanged(nameof(Itens));
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Builds one new item per requisition, reloading each requisition by its ID first. Order
        /// numbers run from 1 in list order, and every item is marked Inserido so that Salvar
        /// inserts it. Pedido_Compra is not set here, and Salvar needs it for inserts.
        /// </summary>
        public void Carregar_Por_Requisicao(List<clsRequisicao_Compra> requisicoes)
        {
            myItens = new List<Pedido_Compra_Item>();

            var order = 0;
            foreach (var requisicao in requisicoes)
            {
                clsRequisicao_Compra obj = new clsRequisicao_Compra(mySessao, myConexao)
                {
                    ID = requisicao.ID
                };
                obj.Carregar();

                double ipi = 0;
                double fornecedorUnitario = 0;
                // When a winning supplier response from the last online quotation exists, it is
                // fully reloaded and its IPI rate and unit price are used. Otherwise both stay 0,
                // which gives a unit price of 0.
                clsCotacao_Online_Itens_Resposta resposta = obj.Pegar_Resposta_Fornecedor_Ganhador_Ultima_Cotacao_Online();
                if (resposta != null)
                {
                    // Faço o carregamento para ter todas as informações do item da resposta
                    resposta.Conexao = myConexao;
                    resposta.Carregar();

                    ipi = resposta.Produto_IPI;
                    fornecedorUnitario = resposta.Produto_Unitario;
                }

                clsProduto prod = obj.Produto;
                clsUnidade_Medida um = obj.Produto.Unidade_Medida;

                // The requisition's delivery date fills all three delivery dates. When it is
                // DateTime.MinValue, the current time is used instead, so an unset date gives
                // three copies of DateTime.Now. The ICMS base starts at 100 percent, and all tax
                // and discount amounts start at 0.
                clsPedido_Compra_Item objPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao)
                {
                    Ordem = ++order,
                    Produto = obj.Produto,
                    Data_Entrega = obj.Data_Entrega != DateTime.MinValue ? obj.Data_Entrega : DateTime.Now,
                    Data_Entrega_Fornecedor = obj.Data_Entrega != DateTime.MinValue ? obj.Data_Entrega : DateTime.Now,
                    Data_Entrega_Fornecedor_Original =
                        obj.Data_Entrega != DateTime.MinValue ? obj.Data_Entrega : DateTime.Now,
                    Unitario = fornecedorUnitario,
                    Unitario_Sem_Desconto = fornecedorUnitario,
                    Desconto_Valor = 0,
                    Desconto_Percentual = 0,
                    Descricao_Produto = obj.Produto.Descricao,
                    Documento_Atendido = obj.Numero,
                    ICMS_Aliquota = 0,
                    ICMS_Base_Calculo_Percentual = 100,
                    ICMS_ST_IVA = 0,
                    ICMS_ST_Valor = 0,
                    ICMS_ST_Valor_Base = 0,
                    IPI_Aliquota = ipi,
                    IPI_Valor = 0,
                    Observacoes = string.Empty,
                    Observacoes_Tipo = clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Sem_Mensagem,
                    Part_Number = string.Empty,
                    Peso_Liquido_Unitario = 0,
                    Quantidade = obj.Quantidade
                };

                // The grid item copies its values from the built order item. The Inserido state is
                // what makes Salvar insert it rather than skip it.
                Pedido_Compra_Item item = new Pedido_Compra_Item(mySessao, myConexao);
                item.Carregar(objPedido_Compra_Item);
                item.CRUD_Situacao = Pedido_Compra_Item.eCRUD_Situacao.Inserido;

                myItens.Add(item);
            }
        }

        /// <summary>
        /// Rebuilds the item list from the given lines of the sales order whose document number is
        /// sSelo_Docu_Numb. sSeli_SQL_IN is placed verbatim between the IN parentheses, so it must
        /// already be a comma-separated list of SQL literals. Single quotes are doubled in the
        /// other two strings. Any database or conversion error is thrown, not returned.
        /// </summary>
        public void Carregar_Por_PV_FENVETOR(string sSeli_SQL_IN, string sSelo_Docu_Numb, string sDist_Pkey)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("SELECT");
            sb.AppendLine("    ISNULL(dist_lead_time, 0) AS dist_lead_time,");
            sb.AppendLine("    ISNULL(dist_desconto_padrao, 0) AS dist_desconto_padrao,");
            sb.AppendLine("    ISNULL(dist_ipi_padrao, 0) AS dist_ipi_padrao,");
            sb.AppendLine("    prod_peso_liquido,");
            sb.AppendLine("    prod_buy__pric,");
            sb.AppendLine("    prod_defa_tax1,");
            sb.AppendLine("    prod_defa_tax2,");
            sb.AppendLine("    ISNULL(prext_numeric_02, 0) AS prext_numeric_02,");
            sb.AppendLine("    Sell_Order_Iten.*");
            sb.AppendLine("FROM Sell_Order_Iten");
            sb.AppendLine("INNER JOIN Product ON seli_prod_fkey = prod_pkey");
            sb.AppendLine("LEFT JOIN Product_Extensao ON prod_pkey = prext_prod_fkey");
            sb.AppendLine("INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey");
            // Only the preferred quotation is joined, and a null preference flag counts as
            // preferred. The distributor defaults come from that quotation's distributor, and
            // ISNULL turns a missing match into 0.
            sb.AppendLine("LEFT JOIN Product_Quotation ON seli_prod_fkey = proq_prod_fkey AND ISNULL(proq_preferencial, 1) = 1");
            sb.AppendLine("LEFT JOIN Distributor ON proq_dist_fkey = dist_pkey");
            sb.AppendLine("WHERE");
            sb.AppendLine("    selo_docu_numb = '" + (sSelo_Docu_Numb ?? string.Empty).Replace("'", "''") + "'");
            sb.AppendLine("    AND seli_pkey IN (" + sSeli_SQL_IN + ")");

            // With a distributor key, only lines whose preferred quotation is from that
            // distributor are kept. Without one, only rows whose joined quotation has no
            // distributor are kept, which includes lines with no preferred quotation at all.
            if (!sDist_Pkey.IsNullOrWhiteSpace())
                sb.AppendLine("    AND proq_dist_fkey = '" + sDist_Pkey.Replace("'", "''") + "'");
            else
                sb.AppendLine("    AND proq_dist_fkey IS NULL");

            // Executo a query para pegar os dados necessários
            DataSet dt = myConexao.Carregar_DataSet(sb.ToString());

            myItens = new List<Pedido_Compra_Item>();
            var order = 0;
            foreach (DataRow row in dt.Tables[0].Rows)
            {
                // A positive lead time sets the date from today, so a lead of 15 days gives now
                // plus 15 days. Otherwise the date is ten days before the sales line's delivery
                // date; if that column is null, Convert.ToDateTime throws.
                DateTime dTempo_Resuprimento = DateTime.MinValue;
                if (Convert.ToInt32(row["dist_lead_time"]) > 0)
                {
                    dTempo_Resuprimento = DateTime.Now.AddDays(Convert.ToInt32(row["dist_lead_time"].ToString()));
                }
                else
                {
                    dTempo_Resuprimento = Convert.ToDateTime(row["seli_deli_date"]).AddDays(-10);
                }

                // The product-extension discount takes precedence, and the distributor's default
                // discount is used only when that discount is 0. The IPI rate below follows the
                // same rule with the product's default tax2 and the distributor's default IPI.
                double dPercentual_Desconto = Convert.ToDouble(row["prext_numeric_02"]);
                if (dPercentual_Desconto == 0)
                {
                    dPercentual_Desconto = Convert.ToDouble(row["dist_desconto_padrao"]);
                }

                double dPercentual_IPI = Convert.ToDouble(row["prod_defa_tax2"]);
                if (dPercentual_IPI == 0)
                {
                    dPercentual_IPI = Convert.ToDouble(row["dist_ipi_padrao"]);
                }

                double dAliquota_ICMS = Convert.ToDouble(row["prod_defa_tax1"]);
                double dValor_Unitario_Tabela = Convert.ToDouble(row["prod_buy__pric"]);

                // The discount is applied as a percentage of the table price. With a price of 200,
                // a discount of 15 and a quantity of 4, the unit price is 200 × 0.85 = 170, and
                // Desconto_Valor below is 800 − 680 = 120.
                double dValor_Unitario = dValor_Unitario_Tabela * (1 - (dPercentual_Desconto / 100));

                double dQuantidade = Convert.ToDouble(row["seli_qty"]);

                double dPeso_Item = Convert.ToDouble(row["prod_peso_liquido"]);

                // Each line loads its product separately, which supplies the product object and
                // the description used below.
                clsProduto prod = new clsProduto(mySessao, myConexao);
                prod.ID = row["seli_prod_fkey"].ToString();
                prod.Carregar();

                // Pedido_Venda_Item is created with a null session and only the sales line Pkey,
                // which links the purchase item back to its sales order line. The delivery dates,
                // the prices and the tax rates all come from the values derived above.
                clsPedido_Compra_Item objPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao)
                {
                    Ordem = ++order,
                    Produto = prod,
                    Data_Entrega = dTempo_Resuprimento,
                    Data_Entrega_Fornecedor = dTempo_Resuprimento,
                    Data_Entrega_Fornecedor_Original = dTempo_Resuprimento,
                    Unitario = dValor_Unitario,
                    Unitario_Sem_Desconto = dValor_Unitario_Tabela,
                    Desconto_Valor = (dValor_Unitario_Tabela * dQuantidade) - (dValor_Unitario * dQuantidade),
                    Desconto_Percentual = dPercentual_Desconto,
                    Descricao_Produto = prod.Descricao,
                    Documento_Atendido = sSelo_Docu_Numb,
                    Pedido_Venda_Item =  new clsPedido_Venda_Item(null) { 
                        Pkey = row["seli_pkey"].ToString()
                    },
                    ICMS_Aliquota = dAliquota_ICMS,
                    ICMS_Base_Calculo_Percentual = 100,
                    ICMS_ST_IVA = 0,
                    ICMS_ST_Valor = 0,
                    ICMS_ST_Valor_Base = 0,
                    IPI_Aliquota = dPercentual_IPI,
                    IPI_Valor = 0,
                    Observacoes = string.Empty,
                    Observacoes_Tipo = clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Sem_Mensagem,
                    Part_Number = string.Empty,
                    Peso_Liquido_Unitario = dPeso_Item,
                    Quantidade = dQuantidade
                };

                // The item is marked Inserido so that Salvar inserts it. Pedido_Compra must still
                // be set before saving.
                Pedido_Compra_Item item = new Pedido_Compra_Item(mySessao, myConexao);
                item.Carregar(objPedido_Compra_Item);
                item.CRUD_Situacao = Pedido_Compra_Item.eCRUD_Situacao.Inserido;
                myItens.Add(item);
            }
        }

        /// <summary>
        /// Adds an item using the global session and this connection. With the default Carregado
        /// state, Salvar neither inserts nor updates the item, so a new item needs Inserido passed
        /// in. Ordenar then renumbers the list and notifies.
        /// </summary>
        public void Adicionar(clsPedido_Compra_Item objItem, Pedido_Compra_Item.eCRUD_Situacao crudSituacao = Pedido_Compra_Item.eCRUD_Situacao.Carregado)
        {
            Pedido_Compra_Item objItemNegocio = new Pedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            objItemNegocio.Carregar(objItem);
            objItemNegocio.CRUD_Situacao = crudSituacao;
            if (myItens == null)
                myItens = new List<Pedido_Compra_Item>();
            myItens.Add(objItemNegocio);
            Ordenar();
        }

        /// <summary>
        /// Opens a separate connection from the logon string and reloads the item by ID and Pkey to
        /// check its delivered quantity. If any quantity has been delivered, it returns an
        /// informational exception and the list stays unchanged. Otherwise the item only moves to
        /// the removed list, and the database row is deleted later by Salvar. The connection is
        /// closed in finally whenever it is open.
        /// </summary>
        public Exception Excluir(Pedido_Compra_Item item)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                clsPedido_Compra_Item objItemPedido = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objItemPedido.ID = item.GridCol_ID;
                objItemPedido.Pkey = item.GridCol_Pkey;
                objItemPedido.Carregar();

                if (objItemPedido.Quantidade_Entregue > 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(
                        string.Format(Mensagens.Pedido_Compra_Itens_Msg_00001, objItemPedido.Produto.Codigo, objItemPedido.Descricao_Produto));
                }

                myItens.Remove(item);
                myItens_Excluidos.Add(item);

                Ordenar();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Sequence numbers always follow the list position, starting at 1. For example, after the
        /// second of three items is removed, the remaining two become 1 and 2.
        /// </summary>
        public void Ordenar()
        {
            for (int i = 0; i < myItens.Count; i++)
            {
                myItens[i].GridCol_Sequencia = i + 1;
            }

            NotifyPropertyChanged(nameof(Itens));
        }

        /// <summary>
        /// Discards any pending removals and then lets each item run its own Duplicar. The list
        /// itself is kept.
        /// </summary>
        public void Duplicar()
        {
            myItens_Excluidos = new List<Pedido_Compra_Item>();

            foreach (Pedido_Compra_Item item in myItens)
            {
                item.Duplicar();
            }
        }

        /// <summary>
        /// Runs everything in one transaction on myConexao: it first deletes the removed items,
        /// then inserts or updates the live items. Items in any other CRUD state are skipped. Any
        /// exception rolls the whole save back and is returned; null means everything committed.
        /// </summary>
        public Exception Salvar()
        {
            try
            {
                myConexao.Transacao_Begin();

                #region Exclusão de Itens do Pedido de Compra removidos pelo usuário

                foreach (Pedido_Compra_Item item in myItens_Excluidos)
                {
                    // An ID of int.MinValue marks an item that was never stored, so there is no
                    // row to delete and the item is simply dropped.
                    if (item.GridCol_ID != int.MinValue)
                    {
                        // This check uses the grid copy's delivered quantity instead of reloading
                        // the item as Excluir does. One delivered item aborts the whole save,
                        // before any insert or update runs.
                        if (item.GridCol_Quantidade_Entregue > 0)
                        {
                            myConexao.Transacao_Rollback();

                            return new CALTARIX.Exceptions.MensagemInformativa_Exception(
                                string.Format(Mensagens.Pedido_Compra_Itens_Msg_00001, item.GridCol_Codigo, item.GridCol_Descricao));
                        }

                        clsPedido_Compra_Item objPedidoItem = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        objPedidoItem.ID = item.GridCol_ID;
                        objPedidoItem.Excluir();
                    }
                }

                #endregion

                #region Manutenção dos itens

                if (myItens != null)
                {
                    foreach (Pedido_Compra_Item item in myItens)
                    {
                        clsPedido_Compra_Item objPedidoItem = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);

                        // An Inserido item becomes a new row tied to Pedido_Compra. An Alterado
                        // item is reloaded by ID first, so the fields not copied below keep their
                        // stored values.
                        if (item.CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Inserido || item.CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Alterado)
                        {
                            if (item.CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Inserido)
                            {
                                objPedidoItem.Pedido_Compra = Pedido_Compra;
                            }
                            else if (item.CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Alterado)
                            {
                                objPedidoItem.ID = item.GridCol_ID;
                                objPedidoItem.Carregar();
                            }

                            // The product is set as an object carrying only the ID and is not
                            // loaded.
                            objPedidoItem.Produto = new clsProduto(mySessao) { ID = item.GridCol_Prod_Pkey };

                            objPedidoItem.Valor_Seguro_Rateado = item.GridCol_Valor_Seguro_Rateado;
                            objPedidoItem.Valor_Despesas_Acessorias_Rateada = item.GridCol_Valor_Despesas_Acessorias_Rateada;
                            objPedidoItem.Valor_Frete_Rateado = item.GridCol_Valor_Frete_Rateado;
                            objPedidoItem.Valor_Desconto_Rateado = item.GridCol_Valor_Desconto_Rateado;
                            objPedidoItem.Observacoes = item.GridCol_Observacoes;
                            objPedidoItem.Peso_Liquido_Unitario = item.GridCol_Peso_Liquido_Unitario;
                            objPedidoItem.Descricao_Produto = item.GridCol_Descricao;
                            objPedidoItem.Part_Number = item.GridCol_Part_Number;
                            objPedidoItem.Documento_Atendido = item.GridCol_Documento_Atendido;
                            objPedidoItem.Observacoes_Tipo = item.GridCol_Observacoes_Tipo_Enum;
                            objPedidoItem.ICMS_ST_Valor = item.GridCol_ICMS_ST_Valor;
                            objPedidoItem.ICMS_ST_Valor_Base = item.GridCol_ICMS_ST_Valor_Base;
                            objPedidoItem.ICMS_ST_IVA = item.GridCol_ICMS_ST_IVA;
                            objPedidoItem.Desconto_Valor = item.GridCol_Desconto_Valor;
                            objPedidoItem.Desconto_Percentual = item.GridCol_Desconto_Percentual;
                            objPedidoItem.IPI_Valor = item.GridCol_IPI_Valor;
                            objPedidoItem.ICMS_Base_Calculo_Percentual = item.GridCol_ICMS_Base_Calculo_Percentual;
                            objPedidoItem.ICMS_Aliquota = item.GridCol_ICMS_Aliquota;
                            objPedidoItem.IPI_Aliquota = item.GridCol_IPI_Aliquota;
                            objPedidoItem.Data_Entrega = item.GridCol_Data_Entrega;
                            objPedidoItem.Data_Entrega_Fornecedor = item.GridCol_Data_Entrega_Fornecedor;
                            objPedidoItem.Quantidade = item.GridCol_Quantidade;
                            objPedidoItem.Quantidade_Cancelada = item.GridCol_Quantidade_Cancelada;
                            objPedidoItem.Unitario = item.GridCol_Unitario;
                            objPedidoItem.Unitario_Sem_Desconto = item.GridCol_Unitario_Sem_Desconto;
                            // Ordem takes the current sequence, so the last Ordenar run decides
                            // the stored order.
                            objPedidoItem.Ordem = item.GridCol_Sequencia;

                            objPedidoItem.Buoi_indicador_buoi_fkey = item.GridCol_Buoi_indicador_buoi_fkey;
                            objPedidoItem.Buoi_indicador_unitario = item.GridCol_Buoi_indicador_unitario;

                            objPedidoItem.Salvar();
                        }
                    }
                }

                // The removal list is cleared only on the success path. After a rollback the list
                // is kept, so a later save retries those deletions.
                myItens_Excluidos.Clear();
                #endregion

                myConexao.Transacao_Commit(false);
                return null;
            }
            catch (Exception ex)
            {
                myConexao.Transacao_Rollback();
                return ex;
            }
        }

        /// <summary>
        /// Records a manual receipt of dQuantidade for the stored item through a stored procedure
        /// that also receives the current session ID. The event log entry is written in the same
        /// transaction, so both are kept or both are rolled back. Only item.ID is read. When the
        /// caller passes a connection, this method still begins and commits its own transaction on
        /// it but never closes it.
        /// </summary>
        public static Exception Receber_Item_Manual(clsCALTARIX_Evento_Params_Full logParam, clsPedido_Compra_Item item, double dQuantidade, ConexaoSqlClient objConexao = null)
        {
            bool bFecharConexao = false;
            // These flags keep a failure in creating the connection or in Transacao_Begin from
            // rolling back a transaction that never started. They also make sure only a connection
            // created here is closed.
            bool bTransacao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                objConexao.Transacao_Begin();
                bTransacao = true;

                #region Registro do recebimento de item manual

                Stored_Procedure objStored = new Stored_Procedure("sp_Pedido_Compra_Itens_Receber_Item_Manual_Registrar");
                objStored.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objStored.Adicionar_Parametro("@quantidade", SqlDbType.Decimal, dQuantidade);
                objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID);
                objConexao.Executar_Stored_Procedure(objStored);

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.PC_Recebimento_Manual, logParam);

                #endregion

                objConexao.Transacao_Commit(false);
                return null;
            }
            catch (Exception ex)
            {
                if (bTransacao)
                    objConexao.Transacao_Rollback();

                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bFecharConexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Registers the cancellation of dQuantidade for the stored item and logs PC_Cancelamento,
        /// using the same connection and transaction rules as Receber_Item_Manual. Unlike that
        /// method, it passes no session ID to the procedure.
        /// </summary>
        public static Exception Cancelar_Item(clsCALTARIX_Evento_Params_Full logParam, clsPedido_Compra_Item item, double dQuantidade, ConexaoSqlClient objConexao = null)
        {
            bool bFecharConexao = false;
            bool bTransacao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                objConexao.Transacao_Begin();
                bTransacao = true;

                #region Registro do cancelamento do item

                Stored_Procedure objStored = new Stored_Procedure("sp_Pedido_Compra_Itens_Cancelar_Item_Registrar");
                objStored.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objStored.Adicionar_Parametro("@quantidade", SqlDbType.Decimal, dQuantidade);
                objConexao.Executar_Stored_Procedure(objStored);

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.PC_Cancelamento, logParam);

                #endregion

                objConexao.Transacao_Commit(false);
                return null;
            }
            catch (Exception ex)
            {
                if (bTransacao)
                    objConexao.Transacao_Rollback();

                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bFecharConexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Stores dNova_Data as the item's original delivery date and logs the change in the same
        /// transaction. The connection is reused or created and closed just as in
        /// Receber_Item_Manual.
        /// </summary>
        public static Exception Alterar_Entrega_Original(clsCALTARIX_Evento_Params_Full logParam, clsPedido_Compra_Item item, DateTime dNova_Data, ConexaoSqlClient objConexao = null)
        {
            bool bFecharConexao = false;
            bool bTransacao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                objConexao.Transacao_Begin();
                bTransacao = true;

                #region Registro da alteração da data de entrega original

                Stored_Procedure objStored = new Stored_Procedure("sp_Pedido_Compra_Itens_Alterar_Entrega_Original");
                objStored.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objStored.Adicionar_Parametro("@buoi_orig_deli_date", SqlDbType.DateTime, dNova_Data);
                objConexao.Executar_Stored_Procedure(objStored);

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.PC_Alteracao_Data_Entrega_Original, logParam);

                #endregion

                objConexao.Transacao_Commit(false);
                return null;
            }
            catch (Exception ex)
            {
                if (bTransacao)
                    objConexao.Transacao_Rollback();

                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bFecharConexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Same pattern as Alterar_Entrega_Original, but it writes the current delivery date and
        /// logs its own event type.
        /// </summary>
        public static Exception Alterar_Entrega_Atual(clsCALTARIX_Evento_Params_Full logParam, clsPedido_Compra_Item item, DateTime dNova_Data, ConexaoSqlClient objConexao = null)
        {
            bool bFecharConexao = false;
            bool bTransacao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                objConexao.Transacao_Begin();
                bTransacao = true;

                #region Registro da alteração da data de entrega atual

                Stored_Procedure objStored = new Stored_Procedure("sp_Pedido_Compra_Itens_Alterar_Entrega_Atual");
                objStored.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objStored.Adicionar_Parametro("@buoi_deli_date", SqlDbType.DateTime, dNova_Data);
                objConexao.Executar_Stored_Procedure(objStored);

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.PC_Alteracao_Data_Entrega_Atual, logParam);

                #endregion

                objConexao.Transacao_Commit(false);
                return null;
            }
            catch (Exception ex)
            {
                if (bTransacao)
                    objConexao.Transacao_Rollback();

                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bFecharConexao)
                    objConexao.Fechar();
            }
        }
    }
}
