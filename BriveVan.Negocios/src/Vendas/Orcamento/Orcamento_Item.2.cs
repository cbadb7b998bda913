/*
 * Presents the items of a budget as grid-ready rows and persists changes to them. Orcamento_Item
 * copies a clsPedido_Compra_Item, from a database row or from an object, into flat GridCol values.
 * It keeps unit price, discount percentage and IPI value consistent whenever a price field is set,
 * and it tracks its persistence state. Orcamento_Itens owns the list: it loads items through a
 * stored procedure or builds them from purchase requisitions, renumbers them after each Adicionar
 * or Excluir, and parks deleted items until Salvar removes them inside one transaction. Its totals
 * are summed from the list on each read.
 */
using System; using System.Collections.Generic; using System.ComponentModel; using System.Data; using System.Linq; using System.Runtime.CompilerServices; using CALTARIX; using CALTARIX.Extensions; using BriveVan.Global; using BriveVan.Negocios.Idiomas;
#pragma warning disable CS0108, CS0114, CS8618, CS8602, CS8603, CS0169
namespace BriveVan.Negocios.Vendas.Orcamento
{
/// <summary>
/// Representa um item de um orçamento e gerencia seu estado
/// </summary>
    public class Orcamento_Item : BriveVan.Objetos.ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {
        #region "Enums"
        /// <summary>
        /// Persistence state of an item. Salvar looks only at Inserido and Alterado items, and once
        /// Inserido is reached the CRUD_Situacao setter never leaves it.
        /// </summary>
        public enum eCRUD_Situacao
        {
            Indefinido = 0,
            Carregado = 1,
            Alterado = 2,
            Excluido = 3,
            Inserido = 4
        }

        /// <summary>
        /// Names which price field changed, so Recalcular_Item knows which of base price, discount
        /// percentage and discounted price to derive. Rateio and GridCol_IPI_Aliquota match no
        /// branch and only refresh the IPI value.
        /// </summary>
        public enum eRecalculo_Fonte
        {
            GridCol_Unitario_Sem_Desconto,
            GridCol_Desconto_Percentual,
            GridCol_Unitario,
            GridCol_IPI_Aliquota,
            Rateio
        }
        #endregion

        #region "Atributos"
        public event PropertyChangedEventHandler PropertyChanged;
        private eCRUD_Situacao myCRUD_Situacao;
        /// <summary>
        /// Holds the item passed to Carregar(clsPedido_Compra_Item); Carregar(DataRow) puts a fresh
        /// empty item here instead.
        /// </summary>
        private BriveVan.Objetos.clsPedido_Compra_Item myItem;
        private bool myCarregando = false;
        /// <summary>
        /// Backing fields for the four price columns whose setters trigger recalculation.
        /// Recalcular_Item mostly writes these fields directly, so deriving one value does not
        /// re-enter another setter.
        /// </summary>
        private decimal myGridCol_Unitario_Sem_Desconto = 0;
        private decimal myGridCol_Desconto_Percentual = 0;
        private decimal myGridCol_Unitario = 0;
        private decimal myGridCol_IPI_Aliquota = 0;
        #endregion

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #region "Propriedades"
        public eCRUD_Situacao CRUD_Situacao
        {
            get => myCRUD_Situacao;

            set
            {
                // Inserido is sticky. After an item is marked new, later assignments such as the
                // Carregado set by Carregar are ignored and raise no notification, so Salvar still
                // sees the item as new.
                if (this.myCRUD_Situacao != eCRUD_Situacao.Inserido)
                {
                    myCRUD_Situacao = value;
                    NotifyPropertyChanged(nameof(CRUD_Situacao));
                }
            }
        }

        /// <summary>
        /// Carregar assigns the backing field directly, so loading raises no change notification
        /// for this property.
        /// </summary>
        public BriveVan.Objetos.clsPedido_Compra_Item Item
        {
            get => myItem;
            private set
            {
                myItem = value;
                NotifyPropertyChanged(nameof(Item));
            }
        }

        /// <summary>
        /// After Duplicar this holds int.MinValue, which Salvar and Pegar_Unitario_Com_Desconto
        /// treat as an item without an ID.
        /// </summary>
        public int GridCol_ID { get; private set; }

        public string GridCol_Pkey { get; private set; }

        /// <summary>
        /// Public so Ordenar can overwrite it with the item's 1-based position in the list.
        /// </summary>
        public int GridCol_Sequencia { get; set; }

        public string GridCol_Prod_Pkey { get; private set; }

        public string GridCol_Codigo { get; private set; }

        public string GridCol_Descricao { get; private set; }

        public decimal GridCol_Quantidade { get; private set; }

        public decimal GridCol_Quantidade_Entregue { get; private set; }

        public decimal GridCol_Quantidade_Cancelada { get; private set; }

        public string GridCol_UN { get; private set; }

        public decimal GridCol_Unitario_Sem_Desconto
        {
            get => myGridCol_Unitario_Sem_Desconto;
            set
            {
                this.myGridCol_Unitario_Sem_Desconto = value;
                // Every assignment recalculates at once, including the ones made during Carregar,
                // so the order in which price fields are set decides the final values.
                Recalcular_Item(eRecalculo_Fonte.GridCol_Unitario_Sem_Desconto);
            }
        }

        public decimal GridCol_Desconto_Percentual
        {
            get => myGridCol_Desconto_Percentual;
            set
            {
                this.myGridCol_Desconto_Percentual = value;
                Recalcular_Item(eRecalculo_Fonte.GridCol_Desconto_Percentual);
            }
        }

        /// <summary>
        /// Loaded as stored and never touched by Recalcular_Item, so it does not follow changes to
        /// the discount percentage.
        /// </summary>
        public decimal GridCol_Desconto_Valor { get; set; }

        public decimal GridCol_Unitario
        {
            get => myGridCol_Unitario;
            set
            {
                this.myGridCol_Unitario = value;
                Recalcular_Item(eRecalculo_Fonte.GridCol_Unitario);
            }
        }

        /// <summary>
        /// Quantity times discounted unit price, unrounded; for example 2 × 90 = 180.
        /// </summary>
        public decimal GridCol_Total_Produto => (this.GridCol_Quantidade * this.GridCol_Unitario);

        /// <summary>
        /// Adds to the product total an IPI amount recomputed here from the rate and rounded to 2
        /// places away from zero, then the stored ICMS ST value. It does not read
        /// GridCol_IPI_Valor, so IPI on freight is not included. Example: 180 at 10% IPI with ICMS
        /// ST 5 gives 180 + 18.00 + 5 = 203.00.
        /// </summary>
        public decimal GridCol_SubTotal => (decimal)((decimal)(this.GridCol_Quantidade * this.GridCol_Unitario) + Math.Round((decimal)((decimal)(this.GridCol_Quantidade * this.GridCol_Unitario) * (decimal)(this.GridCol_IPI_Aliquota / 100)), 2, MidpointRounding.AwayFromZero)) + (decimal)this.GridCol_ICMS_ST_Valor;

        /// <summary>
        /// Adds prorated freight, accessory expenses and insurance, then subtracts the prorated
        /// discount; for example 203 + 50 + 0 + 0 − 3 = 250.
        /// </summary>
        public decimal GridCol_Total => (decimal)((decimal)this.GridCol_SubTotal
                + (decimal)this.GridCol_Valor_Frete_Rateado
                + (decimal)this.GridCol_Valor_Despesas_Acessorias_Rateada
                + (decimal)this.GridCol_Valor_Seguro_Rateado
                - (decimal)this.GridCol_Valor_Desconto_Rateado);

        public string GridCol_NCM { get; private set; }

        public decimal GridCol_IPI_Aliquota
        {
            get => myGridCol_IPI_Aliquota;
            set
            {
                this.myGridCol_IPI_Aliquota = value;
                Recalcular_Item(eRecalculo_Fonte.GridCol_IPI_Aliquota);
            }
        }

        /// <summary>
        /// Set only by Recalcular_Item, so it reflects the quantity, rate, freight and flag values
        /// present at the last price or rate assignment.
        /// </summary>
        public decimal GridCol_IPI_Valor { get; private set; }

        public decimal GridCol_ICMS_Aliquota { get; private set; }

        public decimal GridCol_ICMS_Base_Calculo_Percentual { get; private set; }

        /// <summary>
        /// Inverse of the stored base percentage: a percentage of 80 gives a reduction of 20, the
        /// form in which the row column arrives.
        /// </summary>
        public decimal GridCol_ICMS_Base_Calculo_Reducao => (decimal)((decimal)100 - (decimal)GridCol_ICMS_Base_Calculo_Percentual);

        public decimal GridCol_ICMS_ST_IVA { get; private set; }

        public decimal GridCol_ICMS_ST_Valor_Base { get; private set; }

        public decimal GridCol_ICMS_ST_Valor { get; private set; }

        public DateTime GridCol_Data_Entrega { get; set; }

        /// <summary>
        /// The original dates can only be set by loading or by Duplicar, which copies the current
        /// dates into them.
        /// </summary>
        public DateTime GridCol_Data_Entrega_Original { get; private set; }

        public DateTime GridCol_Data_Entrega_Fornecedor { get; set; }

        public DateTime GridCol_Data_Entrega_Fornecedor_Original { get; private set; }

        public decimal GridCol_Valor_Seguro_Rateado { get; set; }

        public decimal GridCol_Valor_Despesas_Acessorias_Rateada { get; set; }

        public decimal GridCol_Valor_Frete_Rateado { get; set; }

        public decimal GridCol_Valor_Desconto_Rateado { get; set; }

        public string GridCol_Documento_Atendido { get; set; }

        public string GridCol_Part_Number { get; set; }

        public decimal GridCol_Peso_Liquido_Unitario { get; set; }

        public string? GridCol_Observacoes { get; set; }

        public bool GridCol_Frete_Na_Base_IPI { get; set; }

        public string GridCol_Buoi_indicador_buoi_fkey { get; set; }

        public decimal GridCol_Buoi_indicador_unitario { get; set; }
        #endregion

        #region "Construtores"
        public Orcamento_Item(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
        public Orcamento_Item(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Orcamento_Item(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region "Métodos"
        /// <summary>
        /// Fills every column from a row of the item-loading procedure. All the named columns must
        /// exist, and a DBNull in any numeric or date column makes Convert throw;
        /// Orcamento_Itens.Carregar turns that into its returned error.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            myCarregando = true;
            myItem = new BriveVan.Objetos.clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            // Sets Carregado unless the item is already Inserido.
            CRUD_Situacao = Orcamento_Item.eCRUD_Situacao.Carregado;
            GridCol_ID = Convert.ToInt32(dr["buoi_id"]);
            GridCol_Pkey = dr["buoi_pkey"].ToString();
            GridCol_Sequencia = Convert.ToInt32(dr["buoi_sequ"]);
            GridCol_Prod_Pkey = dr["buoi_prod_fkey"].ToString();
            GridCol_Codigo = dr["prod_bar__code"].ToString();
            GridCol_Descricao = dr["buoi_prod_desc"].ToString();
            GridCol_Quantidade = Convert.ToDecimal(dr["buoi_qty"]);
            GridCol_Quantidade_Entregue = Convert.ToDecimal(dr["buoi_deli_qty"]);
            GridCol_Quantidade_Cancelada = Convert.ToDecimal(dr["buoi_canc_qty"]);
            GridCol_UN = dr["prod_unit"].ToString();
            // The price assignments below each run Recalcular_Item in turn. The base price derives
            // a discounted price from the old percentage, the percentage then derives it again,
            // and the stored final price finally derives the percentage, so the final price wins.
            // Example: base 100, percentage 10 and final 85 end with Unitario 85 and percentage
            // 15.
            GridCol_Unitario_Sem_Desconto = Convert.ToDecimal(dr["buoi_unit_pric"]);
            GridCol_Desconto_Percentual = Convert.ToDecimal(dr["buoi_disc_valu"]);
            GridCol_Desconto_Valor = Convert.ToDecimal(dr["buoi_tota_disc_valu"]);
            GridCol_Unitario = Convert.ToDecimal(dr["buoi_unit_pric_final"]);
            GridCol_NCM = dr["prod_fisc_clas"].ToString();
            // The IPI value is computed here, before the prorated freight further down is loaded.
            // On a fresh item it therefore uses freight 0 and covers the product total only.
            GridCol_IPI_Aliquota = Convert.ToDecimal(dr["buoi_tax2_valu"]);
            GridCol_ICMS_Aliquota = Convert.ToDecimal(dr["buoi_tax1_rate"]);
            // The row stores a reduction; for example 20 becomes a base percentage of 80.
            GridCol_ICMS_Base_Calculo_Percentual = (decimal)100 - (decimal)Convert.ToDecimal(dr["buoi_tax1_redu"]);
            GridCol_ICMS_ST_IVA = Convert.ToDecimal(dr["buoi_perc_iva"]);
            GridCol_ICMS_ST_Valor_Base = Convert.ToDecimal(dr["buoi_icms_valor_base_subst_trib"]);
            GridCol_ICMS_ST_Valor = Convert.ToDecimal(dr["buoi_icms_valor_subst_trib"]);
            GridCol_Data_Entrega = Convert.ToDateTime(dr["buoi_deli_date"]);
            GridCol_Data_Entrega_Original = Convert.ToDateTime(dr["buoi_orig_deli_date"]);
            GridCol_Data_Entrega_Fornecedor = Convert.ToDateTime(dr["buoi_data_entrega_forn"]);
            GridCol_Data_Entrega_Fornecedor_Original = Convert.ToDateTime(dr["buoi_data_entrega_orig_forn"]);
            GridCol_Valor_Seguro_Rateado = Convert.ToDecimal(dr["buoi_seguro"]);
            GridCol_Valor_Despesas_Acessorias_Rateada = Convert.ToDecimal(dr["buoi_desp_acess"]);
            GridCol_Valor_Frete_Rateado = Convert.ToDecimal(dr["buoi_frete"]);
            GridCol_Valor_Desconto_Rateado = Convert.ToDecimal(dr["buoi_desconto_rateado"]);
            GridCol_Documento_Atendido = dr["buoi_sell_code"].ToString();
            // Only the part number is trimmed. For the text columns, ToString on DBNull yields an
            // empty string rather than throwing.
            GridCol_Part_Number = dr["buoi_part_numb"].ToString().Trim();
            GridCol_Peso_Liquido_Unitario = Convert.ToDecimal(dr["buoi_peso_liquido_unitario"]);
            GridCol_Observacoes = dr["buoi_memo"].ToString();
            GridCol_Buoi_indicador_buoi_fkey = dr["buoi_indicador_buoi_fkey"].ToString();
            GridCol_Buoi_indicador_unitario = Convert.ToDecimal(dr["buoi_indicador_unitario"]);
            myCarregando = false;
        }

        /// <summary>
        /// Mirrors Carregar(DataRow) from an in-memory item and keeps a reference to it.
        /// Item.Produto and its Unidade_Medida must not be null. The same setter order applies, so
        /// the item's Unitario decides the final discount percentage.
        /// </summary>
        public void Carregar(BriveVan.Objetos.clsPedido_Compra_Item Item)
        {
            myCarregando = true;
            myItem = new BriveVan.Objetos.clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myItem = Item;
            CRUD_Situacao = eCRUD_Situacao.Carregado;
            GridCol_ID = Item.ID;
            GridCol_Pkey = Item.Pkey;
            GridCol_Sequencia = Item.Ordem;
            GridCol_Prod_Pkey = Item.Produto.Pkey;
            GridCol_Codigo = Item.Produto.Codigo;
            GridCol_Descricao = Item.Produto.Descricao;
            GridCol_Quantidade = Item.Quantidade;
            GridCol_Quantidade_Entregue = Item.Quantidade_Entregue;
            GridCol_Quantidade_Cancelada = Item.Quantidade_Cancelada;
            GridCol_UN = Item.Produto.Unidade_Medida.ID;
            GridCol_Unitario_Sem_Desconto = Item.Unitario_Sem_Desconto;
            GridCol_Desconto_Percentual = Item.Desconto_Percentual;
            GridCol_Desconto_Valor = Item.Desconto_Valor;
            GridCol_Unitario = Item.Unitario;
            GridCol_NCM = Item.Produto.NCM;
            GridCol_IPI_Aliquota = Item.IPI_Aliquota;
            GridCol_ICMS_Aliquota = Item.ICMS_Aliquota;
            // Unlike the row overload, the item already holds the base percentage, so no 100 − x
            // conversion is done.
            GridCol_ICMS_Base_Calculo_Percentual = Item.ICMS_Base_Calculo_Percentual;
            GridCol_ICMS_ST_IVA = Item.ICMS_ST_IVA;
            GridCol_ICMS_ST_Valor_Base = Item.ICMS_ST_Valor_Base;
            GridCol_ICMS_ST_Valor = Item.ICMS_ST_Valor;
            GridCol_Data_Entrega = Item.Data_Entrega;
            GridCol_Data_Entrega_Original = Item.Data_Entrega_Original;
            GridCol_Data_Entrega_Fornecedor = Item.Data_Entrega_Fornecedor;
            GridCol_Data_Entrega_Fornecedor_Original = Item.Data_Entrega_Fornecedor_Original;
            GridCol_Valor_Seguro_Rateado = Item.Valor_Seguro_Rateado;
            GridCol_Valor_Despesas_Acessorias_Rateada = Item.Valor_Despesas_Acessorias_Rateada;
            GridCol_Valor_Frete_Rateado = Item.Valor_Frete_Rateado;
            GridCol_Valor_Desconto_Rateado = Item.Valor_Desconto_Rateado;
            GridCol_Documento_Atendido = Item.Documento_Atendido;
            GridCol_Part_Number = Item.Part_Number;
            GridCol_Peso_Liquido_Unitario = Item.Peso_Liquido_Unitario;
            GridCol_Observacoes = Item.Observacoes;
            GridCol_Buoi_indicador_buoi_fkey = Item.Buoi_indicador_buoi_fkey;
            GridCol_Buoi_indicador_unitario = Item.Buoi_indicador_unitario;
            myCarregando = false;
        }

        /// <summary>
        /// Keeps base price, discount percentage and discounted price consistent depending on which
        /// one changed, then recomputes the IPI value. Every source, Rateio included, reaches the
        /// IPI step.
        /// </summary>
        public void Recalcular_Item(eRecalculo_Fonte fonte)
        {
            if (fonte == eRecalculo_Fonte.GridCol_Unitario_Sem_Desconto)
            {
                // Base price changed: 100 with a 10% discount gives 90.
                myGridCol_Unitario = myGridCol_Unitario_Sem_Desconto * ((decimal)1 - ((decimal)myGridCol_Desconto_Percentual / 100));
            }
            else if (fonte == eRecalculo_Fonte.GridCol_Unitario)
            {
                // Discounted price changed, so the percentage comes from the ratio: 85 of 100
                // gives 15, and a price above the base gives a negative percentage. With a base of
                // 0 or less the ratio would divide by zero. Instead the discount is cleared and
                // the base is set through its property, which re-enters this method with the
                // base-price source and leaves Unitario unchanged.
                if (myGridCol_Unitario_Sem_Desconto > 0) myGridCol_Desconto_Percentual = (decimal)((decimal)1 - ((decimal)myGridCol_Unitario / GridCol_Unitario_Sem_Desconto)) * 100;
                else
                {
                    myGridCol_Desconto_Percentual = 0;
                    GridCol_Unitario_Sem_Desconto = myGridCol_Unitario;
                }
            }
            else if (fonte == eRecalculo_Fonte.GridCol_Desconto_Percentual)
            {
                // Percentage changed: same formula as the base-price branch, reading the base
                // through its getter.
                myGridCol_Unitario = GridCol_Unitario_Sem_Desconto * ((decimal)1 - ((decimal)myGridCol_Desconto_Percentual / 100));
            }

            decimal IPI_Calculado_Frete_Rateado;
            IPI_Calculado_Frete_Rateado = 0;
            // IPI on freight is added only when both the rate and the freight are positive; for
            // example freight 50 at 10% gives 5.00.
            if (GridCol_IPI_Aliquota > 0 && GridCol_Valor_Frete_Rateado > 0)
                IPI_Calculado_Frete_Rateado = (decimal)Math.Round((decimal)((decimal)GridCol_Valor_Frete_Rateado * (decimal)myGridCol_IPI_Aliquota / 100), 2, MidpointRounding.AwayFromZero);

            // Product IPI and freight IPI are rounded separately. With the flag set, 180 at 10%
            // plus freight 50 gives 18.00 + 5.00 = 23.00; without it, 18.00.
            if (GridCol_Frete_Na_Base_IPI)
                GridCol_IPI_Valor = (decimal)Math.Round((decimal)((decimal)GridCol_Total_Produto * (decimal)myGridCol_IPI_Aliquota / 100), 2, MidpointRounding.AwayFromZero) + (decimal)IPI_Calculado_Frete_Rateado;
            else
                GridCol_IPI_Valor = (decimal)Math.Round((decimal)((decimal)GridCol_Total_Produto * (decimal)myGridCol_IPI_Aliquota / 100), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Turns a loaded item into an unsaved copy. It marks the item Inserido for good, sets ID
        /// to int.MinValue, clears Pkey, zeroes delivered and cancelled quantities, and makes the
        /// current delivery dates the originals. Prices and Item are kept.
        /// </summary>
        public void Duplicar()
        {
            myCarregando = true;
            CRUD_Situacao = eCRUD_Situacao.Inserido;
            GridCol_ID = int.MinValue;
            GridCol_Pkey = string.Empty;
            GridCol_Quantidade_Entregue = 0;
            GridCol_Quantidade_Cancelada = 0;
            GridCol_Data_Entrega_Original = GridCol_Data_Entrega;
            GridCol_Data_Entrega_Fornecedor_Original = GridCol_Data_Entrega_Fornecedor;
            myCarregando = false;
        }

        /// <summary>
        /// Reads an item's stored final unit price through a stored procedure. The item is
        /// identified by ID when ID is not int.MinValue, otherwise by Pkey, with the other
        /// parameter sent as DBNull. Returns 0 when the procedure yields no row.
        /// </summary>
        public static decimal Pegar_Unitario_Com_Desconto(ConexaoSqlClient objConexao, BriveVan.Objetos.clsPedido_Compra_Item item)
        {
            decimal retorno;
            retorno = 0;

            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_Negocios_Pedido_Compra_Item_Pegar_Unitario_Com_Desconto");

            if (item.ID != int.MinValue)
            {
                sp.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID, false);
                sp.Adicionar_Parametro("@buoi_pkey", SqlDbType.VarChar, DBNull.Value, false);
            }
            else
            {
                sp.Adicionar_Parametro("@buoi_id", SqlDbType.Int, DBNull.Value, false);
                sp.Adicionar_Parametro("@buoi_pkey", SqlDbType.VarChar, item.Pkey, false);
            }

            objConexao.Carregar_Stored_Procedure(sp);

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                retorno = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["buoi_unit_pric_final"]);
            }

            return retorno;
        }
        #endregion
    }

/// <summary>
/// Coleção de itens de um orçamento
/// </summary>
    public class Orcamento_Itens : BriveVan.Objetos.ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {
        #region "Atributos privados"
        /// <summary>
        /// Items removed by Excluir, kept here until Salvar deletes their rows. Duplicar and a
        /// completed Salvar empty it.
        /// </summary>
        private List<Orcamento_Item> myItens_Excluidos = new List<Orcamento_Item>();

        /// <summary>
        /// Current items in display order; after Ordenar each item's GridCol_Sequencia matches its
        /// position.
        /// </summary>
        private List<Orcamento_Item> myItens = new List<Orcamento_Item>();

        #endregion

        #region "Atributos Publicos"

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region "Propriedades"
        /// <summary>
        /// Budget the items belong to; set by Carregar and assigned to inserted items in Salvar.
        /// </summary>
        public BriveVan.Objetos.clsOrcamento Orcamento { set; get; }

        public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        public List<Orcamento_Item> Itens
        {
            get => myItens;
            private set
            {
                myItens = value;
                NotifyPropertyChanged(nameof(Itens));
            }
        }

        /// <summary>
        /// Summed over the current items on every read, never cached. Items waiting for deletion
        /// are not counted.
        /// </summary>
        public decimal Total_Produto => myItens.Sum(item => item.GridCol_Total_Produto);

        public decimal Total_IPI => myItens.Sum(item => item.GridCol_IPI_Valor);

        public decimal Total_ICMS_ST => myItens.Sum(item => item.GridCol_ICMS_ST_Valor);

        public decimal Total_Pedido => myItens.Sum(item => item.GridCol_Total);
        #endregion

        #region "Construtores"

        public Orcamento_Itens(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }

        public Orcamento_Itens(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Orcamento_Itens(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region "Métodos"
        /// <summary>
        /// Replaces the list with the budget's items from the database. Errors are returned, not
        /// thrown, and a null return means success.
        /// </summary>
        public Exception? Carregar(BriveVan.Objetos.clsOrcamento objOrcamento)
        {
            try
            {
                myItens = new List<Orcamento_Item>();
                this.Orcamento = objOrcamento;

                // Verifica se veio só o ID do pedido e traz ele para pegar a chave também.
                if (this.Orcamento.Pkey.IsNullOrWhiteSpace())
                {
                    // The budget borrows this collection's connection only for the key lookup and
                    // is detached again right after.
                    this.Orcamento.Conexao = myConexao;
                    this.Orcamento.Carregar_Atributo(this.Orcamento, nameof(this.Orcamento.Pkey));
                    this.Orcamento.Conexao = null;
                }

                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_Negocios_Pedido_Compra_Itens_Carregar");
                // Items are fetched by budget ID, so the key lookup above does not change which
                // rows are loaded.
                sp.Adicionar_Parametro("@buyo_id", SqlDbType.Int, objOrcamento.ID, false);
                myConexao.Carregar_Stored_Procedure(sp);

                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Row items are built with the session only, not with this collection's
                    // connection.
                    Orcamento_Item item = new Orcamento_Item(GlobalUtil.Sessao.Sessao_Atual);
                    item.Carregar(dr);
                    myItens.Add(item);
                }
                // The list field was replaced directly, so the change notification is raised once
                // here, after all rows are added.
                NotifyPropertyChanged(nameof(this.Itens));

                return default;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Replaces the list with one new item per requisition, reloading each requisition by ID.
        /// Price and IPI rate come from the winning answer of the requisition's last online
        /// quotation when there is one, otherwise 0. Every item ends in the Inserido state.
        /// </summary>
        public void Carregar_Por_Requisicao
            (List<BriveVan.Objetos.clsRequisicao_Compra> requisicoes)
        {
            myItens = new List<Orcamento_Item>();

            int i = 1;

            foreach (BriveVan.Objetos.clsRequisicao_Compra objRequisicao in requisicoes)
            {
                BriveVan.Objetos.clsRequisicao_Compra requisicao =
                    new BriveVan.Objetos.clsRequisicao_Compra(mySessao, myConexao);

                requisicao.ID = objRequisicao.ID;
                requisicao.Carregar();

                decimal produto_IPI_Percentual;
                produto_IPI_Percentual = 0;

                decimal produto_Unitario;
                produto_Unitario = 0;

                BriveVan.Objetos.clsCotacao_Online_Itens_Resposta cotacao_online_vencedora = requisicao.Pegar_Resposta_Fornecedor_Ganhador_Ultima_Cotacao_Online();

                if (cotacao_online_vencedora != null)
                {
                    cotacao_online_vencedora.Conexao = this.myConexao;
                    cotacao_online_vencedora.Carregar();
                    produto_IPI_Percentual = cotacao_online_vencedora.Produto_IPI;
                    produto_Unitario = cotacao_online_vencedora.Produto_Unitario;
                }

                BriveVan.Objetos.clsProduto produto_requisitado = requisicao.Produto;
                BriveVan.Objetos.clsUnidade_Medida produto_unidade_medida = requisicao.Produto.Unidade_Medida;

                BriveVan.Objetos.clsPedido_Compra_Item objItem =
                    new BriveVan.Objetos.clsPedido_Compra_Item(mySessao, myConexao);

                objItem.Produto = requisicao.Produto;

                // A missing delivery date (DateTime.MinValue) falls back to now, and the supplier
                // dates copy it.
                if (requisicao.Data_Entrega != DateTime.MinValue)
                    objItem.Data_Entrega = requisicao.Data_Entrega;
                else
                    objItem.Data_Entrega = DateTime.Now;

                objItem.Data_Entrega_Fornecedor = objItem.Data_Entrega;
                objItem.Data_Entrega_Fornecedor_Original = objItem.Data_Entrega;
                // Base and discounted price are equal and the discount is zero, so after Carregar
                // the percentage derives as 0, or is cleared when the price is 0.
                objItem.Unitario = produto_Unitario;
                objItem.Unitario_Sem_Desconto = produto_Unitario;
                objItem.Desconto_Valor = 0;
                objItem.Desconto_Percentual = 0;
                objItem.Descricao_Produto = requisicao.Produto.Descricao;
                objItem.Documento_Atendido = requisicao.Numero;
                objItem.ICMS_Aliquota = 0;
                objItem.ICMS_Base_Calculo_Percentual = 100;
                objItem.ICMS_ST_IVA = 0;
                objItem.ICMS_ST_Valor = 0;
                objItem.ICMS_ST_Valor_Base = 0;
                objItem.IPI_Aliquota = produto_IPI_Percentual;
                objItem.IPI_Valor = 0;
                objItem.Observacoes = string.Empty;
                objItem.Observacoes_Tipo = BriveVan.Objetos.clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Nenhuma;
                // i is incremented before the assignment, so the first requisition gets Ordem 2,
                // the next 3, and so on.
                objItem.Ordem = i += 1;
                objItem.Part_Number = string.Empty;
                objItem.Peso_Liquido_Unitario = 0;
                objItem.Quantidade = requisicao.Quantidade;

                Orcamento_Item item = new Orcamento_Item(mySessao, myConexao);
                item.Carregar(objItem);
                // Set after Carregar, which had set Carregado; from here the state stays Inserido.
                item.CRUD_Situacao = Orcamento_Item.eCRUD_Situacao.Inserido;
                myItens.Add(item);
            }
        }

        /// <summary>
        /// Wraps an existing item. The state defaults to Carregado, so Salvar skips the item unless
        /// another state is passed. The list is renumbered and notified afterwards.
        /// </summary>
        public void Adicionar(BriveVan.Objetos.clsPedido_Compra_Item objItem, Orcamento_Item.eCRUD_Situacao crudSituacao = Orcamento_Item.eCRUD_Situacao.Carregado)
        {
            Orcamento_Item item = new Orcamento_Item(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            item.Carregar(objItem);
            item.CRUD_Situacao = crudSituacao;
            if (myItens == null) myItens = new List<Orcamento_Item>();
            myItens.Add(item);
            Ordenar();
        }

        /// <summary>
        /// Moves an item to the pending-deletion list unless the database shows a delivered
        /// quantity. In that case an informative exception is returned and the item stays. The
        /// check runs on its own connection built from the logon string, separate from this
        /// collection's connection, and finally closes it if it is still open.
        /// </summary>
        public Exception? Excluir(Orcamento_Item item)
        {
            ConexaoSqlClient bd_excluir = null;
            try
            {
                bd_excluir = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                BriveVan.Objetos.clsPedido_Compra_Item chkItem = new BriveVan.Objetos.clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, bd_excluir);
                chkItem.ID = item.GridCol_ID;
                chkItem.Pkey = item.GridCol_Pkey;
                // The item is reloaded by ID and Pkey, so the delivered quantity checked is the
                // stored one, not the grid value.
                chkItem.Carregar();

                if (chkItem.Quantidade_Entregue > 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception
                        (string.Format(Mensagens.Pedido_Compra_Itens_Msg_00001, chkItem.Produto.Codigo, chkItem.Descricao_Produto));
                }

                myItens.Remove(item);
                myItens_Excluidos.Add(item);

                Ordenar();

                return default;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bd_excluir != null && bd_excluir.Estado_Conexao == ConnectionState.Open) bd_excluir.Fechar();
            }
        }

        /// <summary>
        /// Renumbers sequences 1..n in list order, then notifies. For example, after the second of
        /// three items is deleted, the others become 1 and 2.
        /// </summary>
        public void Ordenar()
        {
            for (int i = 0; i < myItens.Count; i++)
            {
                myItens[i].GridCol_Sequencia = i + 1;
            }
            NotifyPropertyChanged(nameof(this.Itens));
        }

        /// <summary>
        /// Prepares the whole list to be saved as a copy, each item becoming Inserido with no ID.
        /// Pending deletions are dropped because they still carry the source's IDs, and Salvar
        /// would otherwise delete the source's rows.
        /// </summary>
        public void Duplicar()
        {
            myItens_Excluidos = new List<Orcamento_Item>();
            foreach (var item in myItens)
            {
                item.Duplicar();
            }
        }

        /// <summary>
        /// Runs inside one transaction on this collection's connection: pending deletions first,
        /// then a pass over the current items. Any exception rolls back and is returned; a null
        /// return means the transaction was committed.
        /// </summary>
        public Exception? Salvar()
        {
            try
            {
                myConexao.Transacao_Begin();

                foreach (Orcamento_Item item in myItens_Excluidos)
                {
                    // Items that never had an ID (int.MinValue) are simply dropped.
                    if (item.GridCol_ID != int.MinValue)
                    {
                        // Uses the grid's delivered quantity. A positive value rolls back every
                        // deletion done so far and returns the message, leaving the pending list
                        // as it was.
                        if (item.GridCol_Quantidade_Entregue > 0)
                        {
                            myConexao.Transacao_Rollback();
                            return new CALTARIX.Exceptions.MensagemInformativa_Exception
                                (string.Format(Mensagens.Pedido_Compra_Itens_Msg_00001
                                        , item.GridCol_Codigo, item.GridCol_Descricao));
                        }

                        BriveVan.Objetos.clsOrcamento_Item itemExcluir
                            = new BriveVan.Objetos.clsOrcamento_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        // Deletion is by Pkey only.
                        itemExcluir.Pkey = item.GridCol_Pkey;
                        itemExcluir.Excluir();
                    }
                }

                if (myItens != null)
                {
                    foreach (Orcamento_Item item in myItens)
                    {
                        BriveVan.Objetos.clsOrcamento_Item itemSalvar
                            = new BriveVan.Objetos.clsOrcamento_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        // Only Inserido and Alterado items are looked at; Carregado and Indefinido
                        // items are left alone.
                        if ((item.CRUD_Situacao == Orcamento_Item.eCRUD_Situacao.Inserido) ||
                            (item.CRUD_Situacao == Orcamento_Item.eCRUD_Situacao.Alterado))
                        {
                            if (item.CRUD_Situacao == Orcamento_Item.eCRUD_Situacao.Inserido)
                            {
                                itemSalvar.Orcamento = this.Orcamento;
                            }
                            else if (item.CRUD_Situacao == Orcamento_Item.eCRUD_Situacao.Alterado)
                            {
                                itemSalvar.Pkey = item.GridCol_Pkey;
                                itemSalvar.Carregar();
                            }
                        }
                    }
                }
                // Emptied only after every deletion succeeded; an early return or an exception
                // leaves it as it was.
                myItens_Excluidos.Clear();

                myConexao.Transacao_Commit(false);

                return default;
            }
            catch (Exception excErro)
            {
                myConexao.Transacao_Rollback();
                return excErro;
            }
        }
        #endregion
    }
}
