/*
 * Keeps the in-memory item list of one purchase order and writes it back to the database. The list
 * can be filled from the saved order, from purchase requisitions, from suggested items or from
 * sales order lines. Items removed through Excluir move to a separate removed list. Salvar then
 * deletes those rows and inserts or updates the remaining items inside one transaction on the
 * shared connection, choosing the action from each item's CRUD_Situacao. Ordenar renumbers the
 * sequences and marks reordered loaded items as altered. The static methods each run a single-item
 * operation (manual receipt, cancellation, delivery date changes) in its own transaction, together
 * with an event record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using BriveVan.Negocios.Idiomas;
using BriveVan.Global;
using Microsoft.Data.SqlClient;
using BriveVan.Objetos.Eventos;

using System.ComponentModel;
using System.Runtime.CompilerServices;


using static BriveVan.Objetos.clsPedido_Compra_Item;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    /// <summary>
    /// Wraps each item in a Pedido_Compra_Item, whose GridCol_ values are what the totals, Ordenar
    /// and Salvar read. PropertyChanged is raised for Itens so bound views refresh after a load or
    /// a renumbering.
    /// </summary>
    public class Pedido_Compra_Itens : ClasseBaseConexao, INotifyPropertyChanged
    {
        /// <summary>
        /// SQL error number that Receber_Item_Manual catches from the receipt procedure and turns
        /// into a MensagemInformativa_Exception carrying the server's message, instead of returning
        /// the raw SqlException.
        /// </summary>
        private const Int32 cntERRO_RECEBIMENTO_MANUAL_PENDENCIA = 52293;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling member's name, so the Itens setter needs no
        /// argument; the other methods pass "Itens" explicitly because they assign the field rather
        /// than the property.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            // The null-conditional invoke makes notifying harmless when nothing is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The order these items belong to. Carregar sets it; Salvar assigns it to newly inserted
        /// items and reads its Numero for the requisition justification text.
        /// </summary>
        public clsPedido_Compra Pedido_Compra { get; set; }
        /// <summary>
        /// Items taken out of myItens by Excluir. They stay here until Salvar deletes their rows
        /// and clears the list; Duplicar discards them.
        /// </summary>
        private List<Pedido_Compra_Item> myItens_Excluidos = new List<Pedido_Compra_Item>();
        /// <summary>
        /// The live list behind Itens; callers get this same instance, not a copy.
        /// </summary>
        private List<Pedido_Compra_Item> myItens = new List<Pedido_Compra_Item>();
        /// <summary>
        /// The loading methods replace myItens directly, bypassing this setter, so notification
        /// comes only from the explicit NotifyPropertyChanged calls in Carregar and Ordenar.
        /// </summary>
        public List<Pedido_Compra_Item> Itens { get { return myItens; } private set { myItens = value; NotifyPropertyChanged(); } }

        // -------------------------------------------------------------------------------------------------- 
        #region "Retornos de dados"
        // -------------------------------------------------------------------------------------------------- 
        public Decimal Total_Produto { get { return myItens.Sum(item => item.GridCol_Total_Produto); } }
        /// <summary>
        /// These sums read each item's grid column values, so they include unsaved edits; with an
        /// empty list each total is 0.
        /// </summary>
        public Decimal Total_IPI { get { return myItens.Sum(item => item.GridCol_IPI_Valor); } }
        public Decimal Total_ICMS_ST { get { return myItens.Sum(item => item.GridCol_ICMS_ST_Valor); } }
        /// <summary>
        /// Total_Pedido sums each item's GridCol_Total as it stands; it is not recomputed here from
        /// the other three totals.
        /// </summary>
        public Decimal Total_Pedido { get { return myItens.Sum(item => item.GridCol_Total); } }
        #endregion

        // -------------------------------------------------------------------------------------------------- 
        #region "Construtores"
        // -------------------------------------------------------------------------------------------------- 
        public Pedido_Compra_Itens(clsSessao objSessao)
            : base(objSessao) { }
        /// <summary>
        /// The overloads differ only in how ClasseBaseConexao obtains its connection; the instance
        /// methods use the myConexao and mySessao it provides.
        /// </summary>
        public Pedido_Compra_Itens(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao) { }
        public Pedido_Compra_Itens(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }
        #endregion

        // -------------------------------------------------------------------------------------------------- 
        #region "Carregamentos"
        // -------------------------------------------------------------------------------------------------- 
        public Exception Carregar(clsPedido_Compra objPedido)
        {
            // Errors are returned rather than thrown, so a caller must check the result for null;
            // on failure myItens may hold only part of the rows.
            try
            {
                // Replaces the list without touching myItens_Excluidos, so pending removals from
                // an earlier state survive a reload.
                myItens = new List<Pedido_Compra_Item>();
                this.Pedido_Compra = objPedido;
                // An order without a Pkey gets it loaded through this instance's connection so
                // later saves have it; the item query below is keyed by objPedido.ID only.
                if (this.Pedido_Compra.Pkey.IsNullOrWhiteSpace())
                {
                    this.Pedido_Compra.Conexao = myConexao;
                    this.Pedido_Compra.Carregar_Atributo(this.Pedido_Compra, new String[] { "Pkey" });
                }

                Pedido_Compra_Item objPedido_Item;

                // The procedure returns one row per saved item of the order ID, and each row
                // becomes one wrapped item in the order returned.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Pedido_Compra_Itens_Carregar");
                objSP.Adicionar_Parametro("@buyo_id", SqlDbType.Int, objPedido.ID);
                myConexao.Carregar_Stored_Procedure(objSP);

                foreach (DataRow row in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Items are built with the global current session, not with mySessao and
                    // myConexao as the other loaders do.
                    objPedido_Item = new Pedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual);
                    objPedido_Item.Carregar(row);
                    myItens.Add(objPedido_Item);
                }

                // Notifies once after the whole list is filled rather than once per row.
                NotifyPropertyChanged("Itens");
                return null;
            }
            catch (Exception e)
            {
                // The exception is handed back; the partly filled list and the assigned
                // Pedido_Compra are not reset.
                return e;
            }
        }

        /// <summary>
        /// Builds one new item per requisition, numbered 1, 2, … in input order and marked Inserido
        /// so Salvar inserts them. Price and tax rates come from the winning online quotation reply
        /// when there is one. Otherwise they come from the first row of a lookup by product, and
        /// otherwise they stay 0. The list is replaced without raising PropertyChanged.
        /// </summary>
        public void Carregar_Por_Requisicao(List<clsRequisicao_Compra> requisicoes)
        {
            // The parameter is read as text with default "0", then converted to an integer and
            // then to bool, so 0 means do not copy the requisition notes and any other integer
            // means copy them; a non-numeric value throws.
            bool bCopiar_Observacao = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(myConexao, clsParametro.cntERP_REQU_PC_COPIAR_OBS, "0").Valor));

            myItens = new List<Pedido_Compra_Item>();
            // Incremented before use, so the first item gets Ordem 1.
            Int32 iSequencia = 0;

            foreach (clsRequisicao_Compra objReq in requisicoes)
            {
                // É preciso carregar separado pois a lista de compras usa outro SP as descrições do produto estão diferentes
                clsRequisicao_Compra objRequisicao = new clsRequisicao_Compra(this.mySessao, this.myConexao);
                // Reloaded by ID through this connection, as the existing comment explains, so
                // product descriptions and links come from a full load.
                objRequisicao.ID = objReq.ID;
                objRequisicao.Carregar();

                Decimal dICMS = 0;
                Decimal dIPI = 0;
                Decimal dUnitario = 0;

                // A non-null reply means an online quotation picked a winner, and its IPI, ICMS
                // and unit price take priority over the lookup below.
                clsCotacao_Online_Itens_Resposta objResposta_Vencedora = objRequisicao.Pegar_Resposta_Fornecedor_Ganhador_Ultima_Cotacao_Online();
                if (objResposta_Vencedora != null)
                {
                    // The reply is given this connection and reloaded before its values are read.
                    objResposta_Vencedora.Conexao = this.myConexao;
                    objResposta_Vencedora.Carregar();

                    dIPI = objResposta_Vencedora.Produto_IPI;
                    dICMS = objResposta_Vencedora.Produto_Icms;
                    dUnitario = objResposta_Vencedora.Produto_Unitario;
                }
                else
                {
                    // Fallback lookup by the requisition product's Pkey.
                    Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Pedido_Compra_Itens_Carregar_Por_Requisicao");
                    objSP.Adicionar_Parametro("@buoi_prod_fkey", SqlDbType.VarChar, objRequisicao.Produto.Pkey);
                    this.myConexao.Carregar_Stored_Procedure(objSP);

                    // Only the first row is used. With no rows the IPI, ICMS and unit price all
                    // stay 0, and the item is created at price 0.
                    if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        DataRow objRow = objSP.Retorno_DataSet.Tables[0].Rows[0];
                        // The IPI rate is taken from the buoi_tax2_valu column and the ICMS rate
                        // from buoi_tax1_rate, as named in the procedure's result.
                        dIPI = Convert.ToDecimal(objRow["buoi_tax2_valu"]);
                        dICMS = Convert.ToDecimal(objRow["buoi_tax1_rate"]);
                        dUnitario = Convert.ToDecimal(objRow["buoi_unit_pric"]);
                    }
                }

                var bLoook = objRequisicao.Produto;
                var bLook = objRequisicao.Produto.Unidade_Medida;

                clsPedido_Compra_Item objNovoItem = new clsPedido_Compra_Item(this.mySessao, this.myConexao);
                objNovoItem.Ordem = ++iSequencia;
                objNovoItem.Produto = objRequisicao.Produto;
                // DateTime.MinValue means the requisition has no delivery date, so the current
                // date and time is used instead.
                if (objRequisicao.Data_Entrega != DateTime.MinValue)
                    objNovoItem.Data_Entrega = objRequisicao.Data_Entrega;
                else
                    objNovoItem.Data_Entrega = DateTime.Now;

                // Both supplier dates start equal to the delivery date; the static
                // Alterar_Entrega_* methods change them individually later.
                objNovoItem.Data_Entrega_Fornecedor = objNovoItem.Data_Entrega;
                objNovoItem.Data_Entrega_Fornecedor_Original = objNovoItem.Data_Entrega;
                objNovoItem.Unitario = dUnitario;
                // No discount is applied, so the price before discount equals the unit price and
                // both discount fields are 0.
                objNovoItem.Unitario_Sem_Desconto = dUnitario;
                objNovoItem.Desconto_Valor = 0;
                objNovoItem.Desconto_Percentual = 0;
                objNovoItem.Descricao_Produto = objRequisicao.Produto.Descricao;
                objNovoItem.Documento_Atendido = objRequisicao.Numero;
                objNovoItem.ICMS_Aliquota = dICMS;
                // The ICMS base starts at 100%, i.e. the full item value.
                objNovoItem.ICMS_Base_Calculo_Percentual = Convert.ToDecimal(100);
                objNovoItem.ICMS_ST_IVA = 0;
                objNovoItem.ICMS_ST_Valor = 0;
                objNovoItem.ICMS_ST_Valor_Base = 0;
                objNovoItem.IPI_Aliquota = dIPI;
                objNovoItem.IPI_Valor = 0;
                // Notes are copied only when the parameter read at the top of the method is
                // non-zero.
                if (!bCopiar_Observacao)
                    objNovoItem.Observacoes = string.Empty;
                else
                    objNovoItem.Observacoes = objRequisicao.Observacoes;

                objNovoItem.Observacoes_Tipo = clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Estoque;
                objNovoItem.Part_Number = string.Empty;
                objNovoItem.Peso_Liquido_Unitario = 0;
                objNovoItem.Quantidade = objRequisicao.Quantidade;
                objNovoItem.Projeto_Vinculado = objRequisicao.Projeto;


                // Links the new item to its requisition. For inserted items Salvar reloads a
                // requisition from item.Item.Vincular_Requisicao_requ_pkey and may change its
                // situation after saving.
                objNovoItem.Preencher_Vinculacao_Requisicao_Compra(objRequisicao);

                // The business item is wrapped for the grid; marking it Inserido is what makes
                // Salvar insert it instead of skipping it.
                Pedido_Compra_Item objLista = new Pedido_Compra_Item(this.mySessao, this.myConexao);
                objLista.Carregar(objNovoItem);
                objLista.CRUD_Situacao = Pedido_Compra_Item.eCRUD_Situacao.Inserido;
                this.myItens.Add(objLista);
            }
        }

        /// <summary>
        /// Each suggested entry becomes an inserted item, numbered from 1. The unit price,
        /// description and quantity come from the entry, the product is loaded by its Pkey, the tax
        /// rates are 0 and the delivery date is now. The list is replaced without raising
        /// PropertyChanged.
        /// </summary>
        public void Carregar_Por_Itens_Sugeridos(List<Pedido_Compra.clsNovoItem> itens_sugeridos)
        {
            // Só pode ser executado quando for copiar um Pedido de Venda

            myItens = new List<Pedido_Compra_Item>();
            // Sequence counter; the pre-increment gives the first item Ordem 1.
            Int32 iSequencia = 0;

            foreach (Pedido_Compra.clsNovoItem objRow in itens_sugeridos)
            {
                // Full product load per entry, one database round trip each.
                var bLook = new clsProduto(this.mySessao, this.myConexao);
                bLook.Pkey = objRow.Prod_Pkey;
                bLook.Carregar();


                clsPedido_Compra_Item objNovoItem = new clsPedido_Compra_Item(this.mySessao, this.myConexao);
                objNovoItem.Ordem = ++iSequencia;
                objNovoItem.Produto = bLook;


                // Suggested items carry no date, so delivery and both supplier dates are the
                // current date and time.
                objNovoItem.Data_Entrega = DateTime.Now;



                objNovoItem.Data_Entrega_Fornecedor = objNovoItem.Data_Entrega;
                objNovoItem.Data_Entrega_Fornecedor_Original = objNovoItem.Data_Entrega;
                objNovoItem.Unitario = objRow.Unitario;
                // Unitario_Sem_Desconto equals Unitario because no discount is applied.
                objNovoItem.Unitario_Sem_Desconto = objRow.Unitario;
                objNovoItem.Desconto_Valor = 0;
                objNovoItem.Desconto_Percentual = 0;
                objNovoItem.Descricao_Produto = objRow.Descricao;
                objNovoItem.Documento_Atendido = string.Empty;
                // Tax rates start at 0 here; the user or later logic must fill them.
                objNovoItem.ICMS_Aliquota = 0;
                objNovoItem.ICMS_Base_Calculo_Percentual = Convert.ToDecimal(100);
                objNovoItem.ICMS_ST_IVA = 0;
                objNovoItem.ICMS_ST_Valor = 0;
                objNovoItem.ICMS_ST_Valor_Base = 0;
                objNovoItem.IPI_Aliquota = 0;
                objNovoItem.IPI_Valor = 0;
                objNovoItem.Observacoes = string.Empty;
                objNovoItem.Observacoes_Tipo = clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Estoque;
                objNovoItem.Part_Number = string.Empty;
                objNovoItem.Peso_Liquido_Unitario = 0;
                objNovoItem.Quantidade = objRow.Quantidade;

                // Marked Inserido so that Salvar inserts it.
                Pedido_Compra_Item objLista = new Pedido_Compra_Item(this.mySessao, this.myConexao);
                objLista.Carregar(objNovoItem);
                objLista.CRUD_Situacao = Pedido_Compra_Item.eCRUD_Situacao.Inserido;
                this.myItens.Add(objLista);

            }
        }

        /// <summary>
        /// Loads the sales order lines of the given document number whose seli_pkey is in the list,
        /// with product, extension, preferred quotation and distributor data. It turns each line
        /// into an inserted purchase item with the supplier discount, tax rates and delivery date
        /// worked out per row.
        /// </summary>
        public void Carregar_Por_PV_FENVETOR(string sSeli_SQL_IN, string sSelo_Docu_Numb, string sDist_Pkey)
        {
            StringBuilder sSQL = new StringBuilder();
            sSQL.AppendLine("SELECT");
            sSQL.AppendLine("    ISNULL(dist_lead_time, 0) AS dist_lead_time,");
            sSQL.AppendLine("    ISNULL(dist_desconto_padrao, 0) AS dist_desconto_padrao,");
            sSQL.AppendLine("    ISNULL(dist_ipi_padrao, 0) AS dist_ipi_padrao,");
            sSQL.AppendLine("    prod_peso_liquido,");
            sSQL.AppendLine("    prod_buy__pric,");
            sSQL.AppendLine("    prod_defa_tax1,");
            sSQL.AppendLine("    prod_defa_tax2,");
            sSQL.AppendLine("    ISNULL(prext_numeric_02, 0) AS prext_numeric_02,");
            sSQL.AppendLine("    Sell_Order_Iten.*");
            sSQL.AppendLine("FROM Sell_Order_Iten");
            sSQL.AppendLine("INNER JOIN Product ON seli_prod_fkey = prod_pkey");
            sSQL.AppendLine("LEFT JOIN Product_Extensao ON prod_pkey = prext_prod_fkey");
            sSQL.AppendLine("INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey");
            // A quotation with a NULL preference counts as preferential through ISNULL(…, 1).
            sSQL.AppendLine("LEFT JOIN Product_Quotation ON seli_prod_fkey = proq_prod_fkey AND ISNULL(proq_preferencial, 1) = 1");
            sSQL.AppendLine("LEFT JOIN Distributor ON proq_dist_fkey = dist_pkey");
            sSQL.AppendLine("WHERE");
            // Single quotes in the document number are doubled before it is placed in the SQL
            // text.
            sSQL.AppendLine("    selo_docu_numb = '" + sSelo_Docu_Numb?.Replace("'", "''") + "'");
            // The key list is re-parsed and re-emitted by _Normalizar_Lista_IN, which throws
            // ArgumentException on malformed input before any query runs.
            sSQL.AppendLine("    AND seli_pkey IN (" + _Normalizar_Lista_IN(sSeli_SQL_IN) + ")");
            // With a distributor key, only lines whose preferential quotation is from that
            // distributor are returned. Without one, only lines where the join found no quotation
            // or the quotation has no distributor are returned.
            if (!sDist_Pkey.IsNullOrWhiteSpace())
                sSQL.AppendLine("    AND proq_dist_fkey = '" + sDist_Pkey.Replace("'", "''") + "'");
            else
                sSQL.AppendLine("    AND proq_dist_fkey IS NULL");

            DataSet dsVenda_itens = myConexao.Carregar_DataSet(sSQL.ToString());

            // The list is replaced without notification; numbering restarts at 1.
            this.myItens = new List<Pedido_Compra_Item>();
            Int32 iSequencia = 0;

            foreach (DataRow row in dsVenda_itens.Tables[0].Rows)
            {
                // Configurar a entrega do item
                DateTime dtDeliDate = DateTime.MinValue;
                // A positive lead time gives today plus that many days, e.g. lead 15 gives now +
                // 15 days. Otherwise the date is 10 days before the sales line's delivery date.
                // The distributor columns use ISNULL(…, 0), so a row with no distributor takes the
                // second branch.
                if (Convert.ToInt32(row["dist_lead_time"]) > 0)
                    dtDeliDate = DateTime.Now.AddDays(Convert.ToInt32(row["dist_lead_time"].ToString()));
                else
                    dtDeliDate = Convert.ToDateTime(row["seli_deli_date"]).AddDays(-10);

                // ----------------------------------------------------------------------------------------------------------------
                // Incluir os itens com desconto do fornecedor
                // ----------------------------------------------------------------------------------------------------------------

                // -- Se não tiver extensão com o desconto, usar o campo padrão de desconto do distribuidor
                Decimal dDesconto_Percentual = Convert.ToDecimal(row["prext_numeric_02"]);
                // A zero extension discount falls back to the distributor default, so an explicit
                // 0 in the extension cannot override a non-zero default.
                if (dDesconto_Percentual == 0) dDesconto_Percentual = Convert.ToDecimal(row["dist_desconto_padrao"]);

                Decimal dIPI_Percentual = Convert.ToDecimal(row["prod_defa_tax2"]);
                // The IPI rate follows the same rule: a product rate of 0 falls back to the
                // distributor's default IPI.
                if (dIPI_Percentual == 0) dIPI_Percentual = Convert.ToDecimal(row["dist_ipi_padrao"]);

                Decimal dICMS_Percentual = Convert.ToDecimal(row["prod_defa_tax1"]);
                Decimal dOriginal = Convert.ToDecimal(row["prod_buy__pric"]);
                // The discount is a percentage, e.g. price 200 with 10 gives 200 × (1 − 0.10) =
                // 180.
                Decimal dComDesconto = dOriginal * (1 - (dDesconto_Percentual / 100));

                Decimal dQuantidade = Convert.ToDecimal(row["seli_qty"]);
                Decimal dPesoLiq = Convert.ToDecimal(row["prod_peso_liquido"]);

                // The product is loaded separately so that the item holds a full clsProduto, not
                // just the row's key.
                clsProduto objProduto = new clsProduto(this.mySessao, this.myConexao);
                objProduto.Pkey = row["seli_prod_fkey"].ToString();
                objProduto.Carregar();

                clsPedido_Compra_Item objNovoItem = new clsPedido_Compra_Item(this.mySessao, this.myConexao);
                objNovoItem.Ordem = ++iSequencia;
                objNovoItem.Produto = objProduto;
                objNovoItem.Data_Entrega = dtDeliDate;
                objNovoItem.Data_Entrega_Fornecedor = dtDeliDate;
                objNovoItem.Data_Entrega_Fornecedor_Original = dtDeliDate;
                objNovoItem.Unitario = dComDesconto;
                objNovoItem.Unitario_Sem_Desconto = dOriginal;
                // The discount is stored as a total over the whole quantity, e.g. (200 − 180) × 5
                // units = 100.
                objNovoItem.Desconto_Valor = dOriginal * dQuantidade - dComDesconto * dQuantidade;
                objNovoItem.Desconto_Percentual = dDesconto_Percentual;
                objNovoItem.Descricao_Produto = objProduto.Descricao;
                objNovoItem.Documento_Atendido = sSelo_Docu_Numb;
                // Only the sales line's Pkey is kept, on an object built with a null session;
                // Salvar passes this reference on through item.Item.Pedido_Venda_Item.
                objNovoItem.Pedido_Venda_Item = new clsPedido_Venda_Item(null) { Pkey = row["seli_pkey"].ToString() };
                objNovoItem.ICMS_Aliquota = dICMS_Percentual;
                objNovoItem.ICMS_Base_Calculo_Percentual = Convert.ToDecimal(100);
                objNovoItem.ICMS_ST_IVA = 0;
                objNovoItem.ICMS_ST_Valor = 0;
                objNovoItem.ICMS_ST_Valor_Base = 0;
                objNovoItem.IPI_Aliquota = dIPI_Percentual;
                objNovoItem.IPI_Valor = 0;
                objNovoItem.Observacoes = string.Empty;
                objNovoItem.Observacoes_Tipo = clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Estoque;
                objNovoItem.Part_Number = string.Empty;
                objNovoItem.Peso_Liquido_Unitario = dPesoLiq;
                objNovoItem.Quantidade = dQuantidade;

                // Marked Inserido, so Salvar inserts it.
                Pedido_Compra_Item objLista = new Pedido_Compra_Item(this.mySessao, this.myConexao);
                objLista.Carregar(objNovoItem);
                objLista.CRUD_Situacao = Pedido_Compra_Item.eCRUD_Situacao.Inserido;
                this.myItens.Add(objLista);
            }
        }

        /// <summary>
        /// Parses a comma-separated list and rebuilds it for an SQL IN clause. Each element must be
        /// either a single-quoted text, where '' stands for one quote, or a run of letters, digits
        /// and underscores. Whitespace around elements and commas is skipped. Example: " 'a''b' ,
        /// 12 " reads a'b and 12 and returns "'a''b',12". Null or blank input returns an empty
        /// string. Anything else throws ArgumentException.
        /// </summary>
        private static String _Normalizar_Lista_IN(String sLista)
        {
            // Null is treated as empty, so the loop never runs and the result is "".
            String s = sLista ?? String.Empty;
            List<String> valores = new List<String>();
            Int32 i = 0;
            while (i < s.Length)
            {
                while (i < s.Length && Char.IsWhiteSpace(s[i])) i++;
                // Reaching the end after whitespace ends the parse, so a trailing comma is
                // accepted: "1," returns "1".
                if (i >= s.Length) break;

                StringBuilder sbValor = new StringBuilder();
                // Quoted element: characters are collected until a single closing quote is found.
                if (s[i] == '\'')
                {
                    i++;
                    Boolean bFechado = false;
                    while (i < s.Length)
                    {
                        if (s[i] == '\'')
                        {
                            // Two quotes in a row stand for one literal quote; both are consumed
                            // and reading continues inside the text.
                            if (i + 1 < s.Length && s[i + 1] == '\'') { sbValor.Append('\''); i += 2; continue; }
                            i++;
                            bFechado = true;
                            break;
                        }
                        sbValor.Append(s[i]);
                        i++;
                    }
                    // Input such as "'abc" has no closing quote and is rejected.
                    if (!bFechado) throw new ArgumentException("Lista inválida.", "sSeli_SQL_IN");
                    // The collected text is quoted again with inner quotes doubled, so a'b is
                    // emitted as 'a''b'.
                    valores.Add("'" + sbValor.ToString().Replace("'", "''") + "'");
                }
                else
                {
                    // Bare token: only letters, digits and underscores are taken, so "12" passes
                    // but "-5" stops at once.
                    while (i < s.Length && (Char.IsLetterOrDigit(s[i]) || s[i] == '_')) { sbValor.Append(s[i]); i++; }
                    // An empty token means a character that may not start an element, e.g. "1,,2"
                    // or "-5", and is rejected.
                    if (sbValor.Length == 0) throw new ArgumentException("Lista inválida.", "sSeli_SQL_IN");
                    valores.Add(sbValor.ToString());
                }

                while (i < s.Length && Char.IsWhiteSpace(s[i])) i++;
                // After an element only a comma or the end may follow; "1 2" fails here on the 2.
                if (i < s.Length)
                {
                    if (s[i] != ',') throw new ArgumentException("Lista inválida.", "sSeli_SQL_IN");
                    i++;
                }
            }
            // Elements are joined with commas and no spaces.
            return String.Join(",", valores);
        }
        #endregion

        // -------------------------------------------------------------------------------------------------- 
        #region "Manutenções"
        // -------------------------------------------------------------------------------------------------- 
        public void Adicionar(clsPedido_Compra_Item objItem, Pedido_Compra_Item.eCRUD_Situacao crudSituacao = Pedido_Compra_Item.eCRUD_Situacao.Carregado)
        {
            // Defaults to Carregado, which Salvar skips unless Ordenar or other code later marks
            // the item Alterado; pass Inserido for a new row.
            Pedido_Compra_Item objPO_Item = new Pedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            objPO_Item.Carregar(objItem);
            objPO_Item.CRUD_Situacao = crudSituacao;
            // Guards against a null list, since Itens can be reset elsewhere.
            if (myItens == null) myItens = new List<Pedido_Compra_Item>();
            myItens.Add(objPO_Item);
            // Renumbers all items, so the new one gets sequence Count, and raises PropertyChanged.
            this.Ordenar();
        }

        /// <summary>
        /// Same as the single overload but with a required situation, and renumbering happens once
        /// after all items are added.
        /// </summary>
        public void Adicionar(List<clsPedido_Compra_Item> objItens, Pedido_Compra_Item.eCRUD_Situacao crudSituacao)
        {
            if (myItens == null) myItens = new List<Pedido_Compra_Item>();

            foreach (clsPedido_Compra_Item item in objItens)
            {
                Pedido_Compra_Item objPO_Item = new Pedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                objPO_Item.Carregar(item);
                objPO_Item.CRUD_Situacao = crudSituacao;
                myItens.Add(objPO_Item);
            }
            this.Ordenar();
        }

        /// <summary>
        /// Validates the item against the database and, if allowed and bRemover_da_Colecao is true,
        /// moves it to the removed list. Passing false only runs the check. A refusal comes back as
        /// the returned exception and the item stays in the list.
        /// </summary>
        public Exception Excluir(Pedido_Compra_Item item, Boolean bRemover_da_Colecao = true)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                // The check uses a new connection from the logon string, not myConexao, and the
                // finally block closes it if it is open.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Exception e = _Validar_Exclusao(item, objConexao);
                if (e != null) return e;
                if (bRemover_da_Colecao)
                {
                    // The row is deleted only later by Salvar; until then it is kept in
                    // myItens_Excluidos.
                    this.myItens.Remove(item);
                    this.myItens_Excluidos.Add(item);
                    this.Ordenar();
                }
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Validates and removes several items. An item refused with a
        /// MensagemInformativa_Exception is skipped and reported through listRecusados. Any other
        /// error stops the loop and is returned, leaving earlier removals in place. A caller's
        /// connection is used as given and left open; otherwise one is opened and closed here.
        /// </summary>
        public Exception Excluir(List<Pedido_Compra_Item> itens, out List<String> listRecusados, ConexaoSqlClient objConexao = null)
        {
            listRecusados = new List<String>();
            List<KeyValuePair<Pedido_Compra_Item, String>> recusados = new List<KeyValuePair<Pedido_Compra_Item, String>>();


            Boolean bConexao_Interna = false;
            try
            {
                // With no connection passed, one is created and flagged as internal so the finally
                // block knows it may close it.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Interna = true;
                }

                foreach (Pedido_Compra_Item item in itens)
                {
                    Exception e = _Validar_Exclusao(item, objConexao);
                    // Refusals such as delivered quantity or linked requisitions do not stop the
                    // loop; they are collected with their message.
                    if (e is MensagemInformativa_Exception)
                    {
                        recusados.Add(new KeyValuePair<Pedido_Compra_Item, String>(item, e.Message));
                        continue;
                    }
                    else if (e != null) return e;
                    // Accepted items move to the removed list and are deleted on Salvar.
                    this.myItens.Remove(item);
                    this.myItens_Excluidos.Add(item);
                }
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                // Only a connection created here is closed; a caller's connection stays open.
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        if (bConexao_Interna)
                            objConexao.Fechar();

                // Runs even on error, so sequences are renumbered after a partial removal.
                this.Ordenar();

                // The list is built after Ordenar, so the number shown is the item's sequence
                // after renumbering, e.g. "3. " followed by the refusal message.
                foreach (KeyValuePair<Pedido_Compra_Item, String> par in recusados)
                    listRecusados.Add(String.Format("{0}. {1}", par.Key.GridCol_Sequencia, par.Value));
            }
        }

        private Exception _Validar_Exclusao(Pedido_Compra_Item item, ConexaoSqlClient objConexao)
        {
            // Se for um insert, ignora a trava, pois é um insert de um ID que não pode ser afetado em alguma outra tela/evento, salvar errado,
            // somente se tiver acontecendo a operação, já esperado, travar a tela da atualização
            if (item.GridCol_ID == Int32.MinValue && item.GridCol_Pkey.IsNullOrWhiteSpace())
                return null;

            // The item is read fresh from the database by ID and Pkey, so the checks below use
            // saved values, not grid edits.
            clsPedido_Compra_Item objPO_Item = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            objPO_Item.ID = item.GridCol_ID;
            objPO_Item.Pkey = item.GridCol_Pkey;
            objPO_Item.Carregar();

            // Any delivered quantity greater than zero blocks removal with an informational
            // message naming the product code and description.
            if (objPO_Item.Quantidade_Entregue > 0)
                return new MensagemInformativa_Exception(String.Format(Mensagens.Pedido_Compra_Itens_Msg_00001, objPO_Item.Produto.Codigo, objPO_Item.Descricao_Produto));



            // Any requisition whose requ_buoi_fkey points to this item's Pkey also blocks removal.
            if (Convert.ToInt32(objConexao.Pegar_Campo("SELECT COUNT(0) FROM Requisition WHERE requ_buoi_fkey = '" + objPO_Item.Pkey?.Replace("'", "''") + "'", null)) > 0)
                return new MensagemInformativa_Exception(String.Format(Mensagens.Pedido_Compra_Itens_Msg_00003, objPO_Item.Produto.Codigo, objPO_Item.Descricao_Produto));

            // Null means the item may be removed.
            return null;
        }

        /// <summary>
        /// Sets each item's sequence to its 1-based position. An item whose number changes and was
        /// Carregado becomes Alterado so that Salvar writes the new order.
        /// </summary>
        public void Ordenar()
        {
            // With no list there is nothing to renumber and no notification is raised.
            if (myItens == null) return;
            for (int i = 0; i < myItens.Count; i++)
            {
                // Positions start at 1, so the first item is 1 and a list of 4 ends at 4.
                Int32 iOrdem = i + 1;
                if (myItens[i].GridCol_Sequencia != iOrdem)
                {
                    // Only items whose number actually differs are touched, so unchanged items
                    // keep their CRUD state.
                    myItens[i].GridCol_Sequencia = iOrdem;

                    // Somente marcar como alterado se ele já estava marcado como carregado, pois o sistema identifica automaticamente a situação quando não conseguir
                    // encontrar o Pkey também, mas tem situações que o item pode estar inserido mas a situação encontrada é Alterado, e vice-versa
                    if (myItens[i].CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Carregado)
                        myItens[i].CRUD_Situacao = Pedido_Compra_Item.eCRUD_Situacao.Alterado;
                }
            }
            // Notification is raised even when no sequence changed.
            NotifyPropertyChanged("Itens");
        }

        /// <summary>
        /// Prepares the items for saving as a copy: pending removals are discarded so that Salvar
        /// will not delete rows by the IDs they still carry, and each item runs its own Duplicar.
        /// </summary>
        public void Duplicar()
        {
            myItens_Excluidos = new List<Pedido_Compra_Item>();
            foreach (Pedido_Compra_Item item in myItens)
                item.Duplicar();
        }

        /// <summary>
        /// Saves in a fixed order inside one transaction on myConexao: delete the removed items,
        /// then insert or update items marked Inserido or Alterado, then clear the removed list and
        /// commit. Carregado items are not written. On any exception the transaction is rolled back
        /// and the exception returned.
        /// </summary>
        public Exception Salvar()
        {
            try
            {
                // The deletes, inserts, updates and requisition changes below all run on
                // myConexao, so they commit or roll back together.
                this.myConexao.Transacao_Begin();

                #region "Excluir"
                foreach (Pedido_Compra_Item item in myItens_Excluidos)
                {
                    // Não exclui o que não estiver no banco de dados
                    if (item.GridCol_ID != Int32.MinValue)
                    {
                        // Uses the grid's delivered quantity; a removed item with deliveries rolls
                        // back everything done so far and returns an informational message.
                        if (item.GridCol_Quantidade_Entregue > 0)
                        {
                            this.myConexao.Transacao_Rollback();
                            return new MensagemInformativa_Exception(String.Format(Mensagens.Pedido_Compra_Itens_Msg_00001, item.GridCol_Codigo, item.GridCol_Descricao));
                        }

                        // The delete is issued by ID only; items never saved have ID
                        // Int32.MinValue and are skipped by the check above.
                        clsPedido_Compra_Item objPO_Item = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        objPO_Item.ID = item.GridCol_ID;
                        objPO_Item.Excluir();
                    }
                }
                #endregion

                // Guards against a null list before walking the items to write.
                if (myItens != null)
                    foreach (Pedido_Compra_Item item in myItens)
                    {
                        // A fresh business object per item; only Inserido and Alterado items go on
                        // to be saved.
                        clsPedido_Compra_Item objPO_Item = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);

                        if (item.CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Inserido || item.CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Alterado)
                        {

                            // Não percisa carregar só pra inserir algo que vai ser inserido de qualquer jeito
                            if (item.CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Inserido)
                            {
                                // New items only need their parent order; nothing is loaded for
                                // them.
                                objPO_Item.Pedido_Compra = this.Pedido_Compra;
                            }
                            else if (item.CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Alterado)
                            {
                                // Altered items are reloaded by ID first, so fields not copied
                                // below keep their saved values.
                                objPO_Item.ID = item.GridCol_ID;
                                objPO_Item.Carregar();
                            }

                            // The product is referenced by Pkey only, without a full load.
                            objPO_Item.Produto = new clsProduto(this.mySessao) { Pkey = item.GridCol_Prod_Pkey };
                            objPO_Item.Valor_Seguro_Rateado = item.GridCol_Valor_Seguro_Rateado;
                            objPO_Item.Valor_Despesas_Acessorias_Rateada = item.GridCol_Valor_Despesas_Acessorias_Rateada;
                            objPO_Item.Valor_Frete_Rateado = item.GridCol_Valor_Frete_Rateado;
                            objPO_Item.Valor_Desconto_Rateado = item.GridCol_Valor_Desconto_Rateado;
                            objPO_Item.Observacoes = item.GridCol_Observacoes;
                            objPO_Item.Peso_Liquido_Unitario = item.GridCol_Peso_Liquido_Unitario;
                            objPO_Item.Descricao_Produto = item.GridCol_Descricao;
                            objPO_Item.Part_Number = item.GridCol_Part_Number;
                            objPO_Item.Documento_Atendido = item.GridCol_Documento_Atendido;
                            objPO_Item.Observacoes_Tipo = item.GridCol_Observacoes_Tipo_Enum;
                            objPO_Item.ICMS_ST_Valor = item.GridCol_ICMS_ST_Valor;
                            objPO_Item.ICMS_ST_Valor_Base = item.GridCol_ICMS_ST_Valor_Base;
                            objPO_Item.ICMS_ST_IVA = item.GridCol_ICMS_ST_IVA;
                            objPO_Item.Desconto_Valor = item.GridCol_Desconto_Valor;
                            objPO_Item.Desconto_Percentual = item.GridCol_Desconto_Percentual;
                            objPO_Item.IPI_Valor = item.GridCol_IPI_Valor;
                            objPO_Item.ICMS_Base_Calculo_Percentual = item.GridCol_ICMS_Base_Calculo_Percentual;
                            objPO_Item.ICMS_Aliquota = item.GridCol_ICMS_Aliquota;
                            objPO_Item.IPI_Aliquota = item.GridCol_IPI_Aliquota;
                            objPO_Item.Data_Entrega = item.GridCol_Data_Entrega;
                            objPO_Item.Data_Entrega_Fornecedor = item.GridCol_Data_Entrega_Fornecedor;
                            objPO_Item.Quantidade = item.GridCol_Quantidade;
                            objPO_Item.Quantidade_Cancelada = item.GridCol_Quantidade_Cancelada;
                            objPO_Item.Unitario = item.GridCol_Unitario;
                            objPO_Item.Unitario_Sem_Desconto = item.GridCol_Unitario_Sem_Desconto;
                            objPO_Item.Unitario_Moeda_Estrangeira = item.GridCol_Unitario_Moeda_Estrangeira;
                            // The saved order is the sequence set by Ordenar.
                            objPO_Item.Ordem = item.GridCol_Sequencia;

                            objPO_Item.Buoi_indicador_buoi_fkey = item.GridCol_Buoi_indicador_buoi_fkey;
                            objPO_Item.Buoi_indicador_unitario = item.GridCol_Buoi_indicador_unitario;
                            // The sales order line link comes from the wrapped business item, not
                            // from a grid column.
                            objPO_Item.Pedido_Venda_Item = item.Item.Pedido_Venda_Item;

                            // Int32.MinValue marks "no project", and in that case the link is set
                            // to null, clearing any saved project.
                            if (item.GridCol_Projeto_ID != Int32.MinValue)
                                objPO_Item.Projeto_Vinculado = new clsProjeto(this.mySessao) { ID = item.GridCol_Projeto_ID.ToString() };
                            else
                                objPO_Item.Projeto_Vinculado = null;

                            clsRequisicao_Compra objRequi = null;
                            // The requisition link is applied only to inserted items that carry a
                            // requisition Pkey.
                            if (item.CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Inserido)
                            {
                                if (!item.Item.Vincular_Requisicao_requ_pkey.IsNullOrWhiteSpace())
                                {
                                    objRequi = new clsRequisicao_Compra(this.mySessao, this.myConexao);
                                    objRequi.Pkey = item.Item.Vincular_Requisicao_requ_pkey;
                                    objRequi.Carregar();
                                    objPO_Item.Preencher_Vinculacao_Requisicao_Compra(objRequi);
                                }
                            }





                            // Inserts or updates the item on myConexao inside the open
                            // transaction.
                            objPO_Item.Salvar();

                            if (objRequi != null)
                            {
                                // The parameter holds the requisition situation to apply once a
                                // purchase order is generated; the default "-1" turns this step
                                // off.
                                string sParametr_Situacao_PC = clsParametro.Pegar(myConexao, clsParametro.cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_PC, "-1").Valor;
                                if (sParametr_Situacao_PC != "-1")
                                {
                                    // The justification names the order number and the server's
                                    // current time formatted yyyy-MM-dd HH:mm.
                                    string sJust = string.Format("SISTEMA: Requisição vinculada ao Pedido de Compra {0} em {1}",
                                        this.Pedido_Compra.Numero, myConexao.Pegar_Data_Servidor().ToString("yyyy-MM-dd HH:mm")
                                    );


                                    // Only the situation ID is set on this object before it is
                                    // passed to Alterar_Situacao.
                                    clsRequisicao_Compra_Situacao objNovaSitu = new clsRequisicao_Compra_Situacao(null);
                                    objNovaSitu.ID = sParametr_Situacao_PC;

                                    // The requisition was built with myConexao, so its situation
                                    // change is part of the same transaction.
                                    objRequi.Alterar_Situacao(objNovaSitu, sJust);
                                }
                            }



                            objRequi = null;
                        }
                    }

                // Removals are cleared only after all writes succeeded; if an earlier step throws,
                // they remain for the next attempt.
                myItens_Excluidos.Clear();

                this.myConexao.Transacao_Commit(false);
                return null;
            }
            catch (Exception e)
            {
                // Rolls back deletes, item writes and requisition situation changes together.
                this.myConexao.Transacao_Rollback();
                return e;
            }
        }
        #endregion

        // -------------------------------------------------------------------------------------------------- 
        #region "Recebimentos"
        // -------------------------------------------------------------------------------------------------- 

        public static Exception Receber_Item_Manual(clsCALTARIX_Evento_Params_Full logParam, clsPedido_Compra_Item item, Decimal dQuantidade, ConexaoSqlClient objConexao = null)
        {
            // The two flags record whether this method owns the connection and whether a rollback
            // is needed; they must be set before any call that can throw.
            Boolean bConexao_Interna = false;
            Boolean bTransacao_Iniciada = false;
            try
            {
                // A caller's connection is used and left open; otherwise one is opened from the
                // logon string and closed in finally.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Interna = true;
                }

                // The flag is set right after Transacao_Begin so that the catch blocks roll back
                // only a transaction that was really started.
                objConexao.Transacao_Begin();
                bTransacao_Iniciada = true;

                // The procedure receives the item ID, the quantity and the current session ID.
                Stored_Procedure objSP = new Stored_Procedure("sp_Pedido_Compra_Itens_Receber_Item_Manual_Registrar");
                objSP.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objSP.Adicionar_Parametro("@quantidade", SqlDbType.Decimal, dQuantidade);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID);
                objConexao.Executar_Stored_Procedure(objSP);
                // The event is recorded on the same connection before the commit, so the receipt
                // and its event are saved together or not at all.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.PC_Recebimento_Manual, logParam);
                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (SqlException e) when (e.Number == cntERRO_RECEBIMENTO_MANUAL_PENDENCIA)
            {
                // Rolls back and turns the server's message into an informational exception that
                // callers can show as is.
                if (bTransacao_Iniciada) objConexao.Transacao_Rollback();
                return new MensagemInformativa_Exception(e.Message);
            }
            catch (Exception e)
            {
                // Any other error is rolled back and returned unchanged.
                if (bTransacao_Iniciada) objConexao.Transacao_Rollback();
                return e;
            }
            finally
            {
                // Only a connection created here is closed.
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        if (bConexao_Interna)
                            objConexao.Fechar();
            }
        }

        /// <summary>
        /// Cancels a quantity of one item through a stored procedure and records a cancellation
        /// event, both in one transaction, with the same connection handling as
        /// Receber_Item_Manual; there is no special handling for SQL errors.
        /// </summary>
        public static Exception Cancelar_Item(clsCALTARIX_Evento_Params_Full logParam, clsPedido_Compra_Item item, Decimal dQuantidade, ConexaoSqlClient objConexao = null)
        {
            Boolean bConexao_Interna = false;
            Boolean bTransacao_Iniciada = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Interna = true;
                }

                objConexao.Transacao_Begin();
                bTransacao_Iniciada = true;

                // Unlike the receipt, this procedure is not given the session ID.
                Stored_Procedure objSP = new Stored_Procedure("sp_Pedido_Compra_Itens_Cancelar_Item_Registrar");
                objSP.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objSP.Adicionar_Parametro("@quantidade", SqlDbType.Decimal, dQuantidade);
                objConexao.Executar_Stored_Procedure(objSP);
                // The event is written before the commit so that both roll back together on
                // failure.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.PC_Cancelamento, logParam);
                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (Exception e)
            {
                if (bTransacao_Iniciada) objConexao.Transacao_Rollback();
                return e;
            }
            finally
            {
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        if (bConexao_Interna)
                            objConexao.Fechar();
            }
        }

        /// <summary>
        /// Changes the item's original delivery date through a stored procedure and records the
        /// matching event in the same transaction, with the same connection and rollback handling
        /// as the other static methods.
        /// </summary>
        public static Exception Alterar_Entrega_Original(clsCALTARIX_Evento_Params_Full logParam, clsPedido_Compra_Item item, DateTime dNova_Data, ConexaoSqlClient objConexao = null)
        {
            Boolean bConexao_Interna = false;
            Boolean bTransacao_Iniciada = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Interna = true;
                }

                objConexao.Transacao_Begin();
                bTransacao_Iniciada = true;

                // The new date is sent as @buoi_orig_deli_date, keyed by the item ID.
                Stored_Procedure objSP = new Stored_Procedure("sp_Pedido_Compra_Itens_Alterar_Entrega_Original");
                objSP.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objSP.Adicionar_Parametro("@buoi_orig_deli_date", SqlDbType.DateTime, dNova_Data);
                objConexao.Executar_Stored_Procedure(objSP);

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.PC_Alteracao_Data_Entrega_Original, logParam);
                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (Exception e)
            {
                if (bTransacao_Iniciada) objConexao.Transacao_Rollback();
                return e;
            }
            finally
            {
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        if (bConexao_Interna)
                            objConexao.Fechar();
            }
        }

        /// <summary>
        /// Same pattern as Alterar_Entrega_Original, but it changes the current delivery date and
        /// records its own event type.
        /// </summary>
        public static Exception Alterar_Entrega_Atual(clsCALTARIX_Evento_Params_Full logParam, clsPedido_Compra_Item item, DateTime dNova_Data, ConexaoSqlClient objConexao = null)
        {
            Boolean bConexao_Interna = false;
            Boolean bTransacao_Iniciada = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Interna = true;
                }

                objConexao.Transacao_Begin();
                bTransacao_Iniciada = true;

                // The new date is sent as @buoi_deli_date.
                Stored_Procedure objSP = new Stored_Procedure("sp_Pedido_Compra_Itens_Alterar_Entrega_Atual");
                objSP.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objSP.Adicionar_Parametro("@buoi_deli_date", SqlDbType.DateTime, dNova_Data);
                objConexao.Executar_Stored_Procedure(objSP);

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.PC_Alteracao_Data_Entrega_Atual, logParam);
                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (Exception e)
            {
                if (bTransacao_Iniciada) objConexao.Transacao_Rollback();
                return e;
            }
            finally
            {
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        if (bConexao_Interna)
                            objConexao.Fechar();
            }
        }

        /// <summary>
        /// Same pattern for the supplier's original delivery date, recording the supplier-original
        /// event type.
        /// </summary>
        public static Exception Alterar_Entrega_Fornecedor_Original(clsCALTARIX_Evento_Params_Full logParam, clsPedido_Compra_Item item, DateTime dNova_Data, ConexaoSqlClient objConexao = null)
        {
            Boolean bConexao_Interna = false;
            Boolean bTransacao_Iniciada = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Interna = true;
                }

                objConexao.Transacao_Begin();
                bTransacao_Iniciada = true;


                // The new date is sent as @buoi_data_entrega_orig_forn, keyed by the item ID.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Pedido_Compra_Itens_Alterar_Entrega_Fornecedor_Original");
                objSP.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objSP.Adicionar_Parametro("@buoi_data_entrega_orig_forn", SqlDbType.DateTime, dNova_Data);
                objConexao.Executar_Stored_Procedure(objSP);

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.PC_Alteracao_Data_Entrega_Fornecedor_Original, logParam);
                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (Exception e)
            {
                if (bTransacao_Iniciada) objConexao.Transacao_Rollback();
                return e;
            }
            finally
            {
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        if (bConexao_Interna)
                            objConexao.Fechar();
            }
        }

        /// <summary>
        /// Same pattern for the supplier's current delivery date.
        /// </summary>
        public static Exception Alterar_Entrega_Fornecedor_Atual(clsCALTARIX_Evento_Params_Full logParam, clsPedido_Compra_Item item, DateTime dNova_Data, ConexaoSqlClient objConexao = null)
        {
            Boolean bConexao_Interna = false;
            Boolean bTransacao_Iniciada = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Interna = true;
                }

                objConexao.Transacao_Begin();
                bTransacao_Iniciada = true;

                // The new date is sent as @buoi_data_entrega_forn; the event below is recorded in
                // the same transaction.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Pedido_Compra_Itens_Alterar_Entrega_Fornecedor_Atual");
                objSP.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objSP.Adicionar_Parametro("@buoi_data_entrega_forn", SqlDbType.DateTime, dNova_Data);
                objConexao.Executar_Stored_Procedure(objSP);

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.PC_Alteracao_Data_Entrega_Fornecedor_Atual, logParam);
                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (Exception e)
            {
                if (bTransacao_Iniciada) objConexao.Transacao_Rollback();
                return e;
            }
            finally
            {
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        if (bConexao_Interna)
                            objConexao.Fechar();
            }
        }
        #endregion
    }
}
