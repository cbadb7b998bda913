/*
 * Holds one purchase-order item as a set of grid columns, filled either from a database row or
 * from a clsPedido_Compra_Item object by one of the two Carregar overloads. While loading, a flag
 * stops the price setters from reconciling the list price, discount percentage and net price.
 * After loading, setting any of them through its property runs Recalcular_Item, which derives the
 * other price values, the discount amount and the IPI value. Product total, subtotal and total are
 * computed from the stored columns on every read. A CRUD state records whether the row is loaded,
 * changed, deleted or new, and once it is Inserido the setter accepts no other value.
 */
using CALTARIX;
using CALTARIX.Extensions;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    /// <summary>
    /// PropertyChanged is raised only by the CRUD_Situacao and Item setters; the GridCol_ columns
    /// change without any notification.
    /// </summary>
    public class Pedido_Compra_Item : BriveVan.Objetos.ClasseBaseConexao , INotifyPropertyChanged
    {

        // Implementação
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every caller passes the property name explicitly, so the CallerMemberName default is not
        /// relied on; nothing is raised when no handler is attached.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        #region "Propriedades"
        private eCRUD_Situacao myCRUD_Situacao;
        /// <summary>
        /// The setter is one-way for new rows: once the state is Inserido, any later assignment is
        /// ignored and raises nothing, including Carregado from Carregar and Alterado from the
        /// currency recalculation. Any other state can be overwritten, and each accepted assignment
        /// notifies even if the value is unchanged.
        /// </summary>
        public eCRUD_Situacao CRUD_Situacao
        {
            get { return myCRUD_Situacao; }
            set
            {
                if (myCRUD_Situacao != eCRUD_Situacao.Inserido)
                {
                    myCRUD_Situacao = value;

                    NotifyPropertyChanged("CRUD_Situacao");
                }
            }
        }
        /// <summary>
        /// Carregado is shown as "Salvo", and Indefinido or any value outside the enum falls
        /// through to "Indefinido".
        /// </summary>
        public string CRUD_Situacao_Label
        {
            get
            {
                if (myCRUD_Situacao == eCRUD_Situacao.Carregado) return "Salvo";
                else if (myCRUD_Situacao == eCRUD_Situacao.Alterado) return "Alterado";
                else if (myCRUD_Situacao == eCRUD_Situacao.Excluido) return "Excluído";
                else if (myCRUD_Situacao == eCRUD_Situacao.Inserido) return "Inserido";
                else return "Indefinido";
            }
        }

        /// <summary>
        /// Both Carregar overloads write this field directly, so loading raises no PropertyChanged
        /// for Item.
        /// </summary>
        private BriveVan.Objetos.clsPedido_Compra_Item myItem;
        public BriveVan.Objetos.clsPedido_Compra_Item Item
        {
            get { return myItem; }
            private set
            {
                myItem = value;

                NotifyPropertyChanged("Item");
            }
        }

        /// <summary>
        /// Set only while Carregar or Duplicar runs; while it is true, Recalcular_Item returns at
        /// once, so prices are stored exactly as assigned.
        /// </summary>
        private bool myCarregando = false;
        #region "Colunas do Grid"
        public int GridCol_ID { get; private set; }
        public string GridCol_Pkey { get; private set; }
        public int GridCol_Sequencia { get; set; }
        public string GridCol_Prod_Pkey { get; private set; }
        public string GridCol_Codigo { get; private set; }
        public string GridCol_Descricao { get; set; }
        /// <summary>
        /// The private setter means quantity changes only through loading, and Desconto_Valor and
        /// IPI_Valor pick up a new quantity only when a price or IPI rate property is set again.
        /// </summary>
        public decimal GridCol_Quantidade { get; private set; }
        public decimal GridCol_Quantidade_Entregue { get; private set; }
        public decimal GridCol_Quantidade_Cancelada { get; private set; }
        public string GridCol_UN { get; private set; }

        private decimal myGridCol_Unitario_Sem_Desconto = 0;
        /// <summary>
        /// Setting the list price keeps the discount percentage and derives the net price from it,
        /// so 50 with 10% gives a net price of 45.
        /// </summary>
        public decimal GridCol_Unitario_Sem_Desconto
        {
            get { return myGridCol_Unitario_Sem_Desconto; }
            set
            {
                myGridCol_Unitario_Sem_Desconto = value;

                Recalcular_Item(eRecalculo_Fonte.GridCol_Unitario_Sem_Desconto);
            }
        }

        private decimal myGridCol_Desconto_Percentual = 0;
        /// <summary>
        /// Setting the percentage keeps the list price and recomputes the net price, so 20% on 50
        /// gives 40.
        /// </summary>
        public decimal GridCol_Desconto_Percentual
        {
            get { return myGridCol_Desconto_Percentual; }
            set
            {
                myGridCol_Desconto_Percentual = value; ;

                Recalcular_Item(eRecalculo_Fonte.GridCol_Desconto_Percentual);
            }
        }
        /// <summary>
        /// Discount over the whole quantity, not per unit; a value set directly lasts until the
        /// next Recalcular_Item, which overwrites it.
        /// </summary>
        public decimal GridCol_Desconto_Valor { get; set; }

        private decimal myGridCol_Unitario = 0;
        /// <summary>
        /// Setting the net price keeps the list price and backs out the percentage; with no
        /// positive list price, the net price becomes the list price with zero discount.
        /// </summary>
        public decimal GridCol_Unitario
        {
            get { return myGridCol_Unitario; }
            set
            {
                myGridCol_Unitario = value;

                Recalcular_Item(eRecalculo_Fonte.GridCol_Unitario);
            }
        }
        /// <summary>
        /// Unrounded quantity times net price; both IPI computations use it as the product base.
        /// </summary>
        public decimal GridCol_Total_Produto { get { return GridCol_Quantidade * GridCol_Unitario; } }
        public decimal GridCol_SubTotal
        {
            get
            {
                // The IPI here is computed again from quantity * net price, rounded to cents, plus
                // the freight share rounded on its own when freight is in the IPI base. For
                // example, 900 at 10% plus ICMS ST 20 gives 1010.
                decimal temp = GridCol_Quantidade * GridCol_Unitario;
                decimal dIPI = 0;

                // AwayFromZero rounds a half cent outward, so 12.345 becomes 12.35, not the 12.34
                // that banker's rounding would give.
                dIPI = System.Math.Round(temp * (GridCol_IPI_Aliquota / 100), 2, MidpointRounding.AwayFromZero);
                // A zero rate makes the freight share zero, so no rate check is needed here.
                if (GridCol_Frete_Na_Base_IPI && GridCol_Valor_Frete_Rateado > 0)
                    dIPI += System.Math.Round(GridCol_Valor_Frete_Rateado * GridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero);

                temp = temp + dIPI + GridCol_ICMS_ST_Valor;
                return temp;
            }
        }
        public decimal GridCol_Total
        {
            get
            {
                decimal temp = GridCol_SubTotal;

                // Adds the prorated freight, accessory expenses and insurance, then takes off the
                // prorated discount: subtotal 1010 with freight 30, expenses 5, insurance 10 and
                // discount 15 gives 1040.
                temp = temp + GridCol_Valor_Frete_Rateado + GridCol_Valor_Despesas_Acessorias_Rateada + GridCol_Valor_Seguro_Rateado
                    - GridCol_Valor_Desconto_Rateado;

                return temp;
            }
        }
        /// <summary>
        /// Recalcular_Unitarios_Com_Base_Cotacao turns this into the list price, or sets it to zero
        /// when it gets no currency.
        /// </summary>
        public decimal GridCol_Unitario_Moeda_Estrangeira { get; private set; }
        public decimal GridCol_Total_Produto_Moeda_Estrangeira { get { return GridCol_Quantidade * GridCol_Unitario_Moeda_Estrangeira; } }
        public string GridCol_NCM { get; private set; }

        private decimal myGridCol_IPI_Aliquota = 0;
        /// <summary>
        /// Setting the rate leaves every price as it is and reruns only the discount-amount and IPI
        /// steps of Recalcular_Item.
        /// </summary>
        public decimal GridCol_IPI_Aliquota
        {
            get { return myGridCol_IPI_Aliquota; }
            set
            {
                myGridCol_IPI_Aliquota = value;

                Recalcular_Item(eRecalculo_Fonte.GridCol_IPI_Aliquota);
            }
        }
        /// <summary>
        /// Written only by the Carregar overloads and Recalcular_Item, which round the product part
        /// and the freight part to cents separately.
        /// </summary>
        public decimal GridCol_IPI_Valor { get; private set; }

        public decimal GridCol_ICMS_Aliquota { get; private set; }
        public decimal GridCol_ICMS_Base_Calculo_Percentual { get; private set; }
        /// <summary>
        /// Carregar(DataRow) stores 100 minus the reduction column, so this returns the reduction:
        /// a stored 20 becomes a percentage of 80 and reads back here as 20.
        /// </summary>
        public decimal GridCol_ICMS_Base_Calculo_Reducao { get { return 100 - GridCol_ICMS_Base_Calculo_Percentual; } }
        public decimal GridCol_ICMS_ST_IVA { get; private set; }
        public decimal GridCol_ICMS_ST_Valor_Base { get; private set; }
        public decimal GridCol_ICMS_ST_Valor { get; private set; }
        public System.DateTime GridCol_Data_Entrega { get; set; }
        public System.DateTime GridCol_Data_Entrega_Original { get; private set; }
        public System.DateTime GridCol_Data_Entrega_Fornecedor { get; set; }
        public System.DateTime GridCol_Data_Entrega_Fornecedor_Original { get; private set; }
        /// <summary>
        /// int.MinValue marks an item with no project; both Carregar overloads reset it to that
        /// value when no project is linked.
        /// </summary>
        public int GridCol_Projeto_ID { get; set; } = int.MinValue;
        public string GridCol_Projeto_Label { get; set; }
        public decimal GridCol_Valor_Seguro_Rateado { get; set; }
        public decimal GridCol_Valor_Despesas_Acessorias_Rateada { get; set; }
        public decimal GridCol_Valor_Frete_Rateado { get; set; }
        public decimal GridCol_Valor_Desconto_Rateado { get; set; }
        public string GridCol_Documento_Atendido { get; set; }
        public string GridCol_Part_Number { get; set; }
        public decimal GridCol_Peso_Liquido_Unitario { get; set; }
        public string GridCol_Observacoes { get; set; }
        /// <summary>
        /// Any value other than ESTOQUE and USO_INTERNO is labelled VENDA.
        /// </summary>
        public string GridCol_Observacoes_Tipo_Label
        {
            get
            {
                if (GridCol_Observacoes_Tipo_Enum == BriveVan.Objetos.clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.VENDA) return "VENDA";
                else if (GridCol_Observacoes_Tipo_Enum == BriveVan.Objetos.clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.ESTOQUE) return "ESTOQUE";
                else if (GridCol_Observacoes_Tipo_Enum == BriveVan.Objetos.clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.USO_INTERNO) return "USO INTERNO";
                else return "VENDA";
            }
        }
        public BriveVan.Objetos.clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo GridCol_Observacoes_Tipo_Enum { get; set; }
        /// <summary>
        /// Neither Carregar overload sets this flag, so the IPI computed at the end of loading uses
        /// whatever value it already holds, which is false on a new instance.
        /// </summary>
        public bool GridCol_Frete_Na_Base_IPI { get; set; }
        public string GridCol_Buoi_indicador_buoi_fkey { get; set; }
        public decimal GridCol_Buoi_indicador_unitario { get; set; }
        #endregion
        #endregion
        #region "Métodos"
        /// <summary>
        /// The three constructors differ only in what they pass to the base class: the session
        /// alone, the session and a connection string, or the session and an existing connection.
        /// </summary>
        public Pedido_Compra_Item(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
        public Pedido_Compra_Item(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Pedido_Compra_Item(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Every column read with Convert must hold a value. Only buoi_proj_id is checked for
        /// DBNull, and Convert throws InvalidCastException on DBNull, while ToString turns it into
        /// an empty string.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            // The flag stops the price setters below from recalculating. The list price,
            // percentage and net price are therefore stored exactly as read, even if they don't
            // agree with each other. GridCol_IPI_Valor is computed once at the end.
            myCarregando = true;

            // Item gets a new object built from the current session and this instance's
            // connection, and none of the row's values are copied into it.
            myItem = new BriveVan.Objetos.clsPedido_Compra_Item(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);

            // Set before any column, so a fresh instance is marked Carregado, while an instance
            // already marked Inserido keeps that state.
            CRUD_Situacao = eCRUD_Situacao.Carregado;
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
            GridCol_Unitario_Sem_Desconto = Convert.ToDecimal(dr["buoi_unit_pric"]);
            GridCol_Unitario_Moeda_Estrangeira = Convert.ToDecimal(dr["buoi_unit_moeda_estrangeira"]);
            GridCol_Desconto_Percentual = Convert.ToDecimal(dr["buoi_disc_valu"]);
            GridCol_Desconto_Valor = Convert.ToDecimal(dr["buoi_tota_disc_valu"]);
            GridCol_Unitario = Convert.ToDecimal(dr["buoi_unit_pric_final"]);
            GridCol_NCM = dr["prod_fisc_clas"].ToString();
            GridCol_IPI_Aliquota = Convert.ToDecimal(dr["buoi_tax2_valu"]);
            GridCol_ICMS_Aliquota = Convert.ToDecimal(dr["buoi_tax1_rate"]);
            GridCol_ICMS_Base_Calculo_Percentual = 100 - Convert.ToDecimal(dr["buoi_tax1_redu"]);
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
            // Only the part number is trimmed; the other text columns keep any padding they have.
            GridCol_Part_Number = dr["buoi_part_numb"].ToString().Trim();
            GridCol_Peso_Liquido_Unitario = Convert.ToDecimal(dr["buoi_peso_liquido_unitario"]);
            GridCol_Observacoes = dr["buoi_memo"].ToString();
            GridCol_Buoi_indicador_buoi_fkey = dr["buoi_indicador_buoi_fkey"].ToString();
            GridCol_Buoi_indicador_unitario = Convert.ToDecimal(dr["buoi_indicador_unitario"]);

            // With no project, the ID goes back to int.MinValue and the label shows a localized
            // placeholder instead of the Projeto_Dados column.
            if (!dr["buoi_proj_id"].Equals(DBNull.Value))
            {
                GridCol_Projeto_ID = System.Convert.ToInt32(dr["buoi_proj_id"]);
                GridCol_Projeto_Label = dr["Projeto_Dados"].ToString();
            }
            else
            {
                GridCol_Projeto_ID = int.MinValue;
                GridCol_Projeto_Label = Idiomas.Mensagens.Pedido_Compra_Itens_Msg_00002;
            }

            // Needed because the setters skipped Recalcular_Item. For example, a product total of
            // 450 at 10% gives 45.00. A further 3.00 on freight of 30 is added only when freight
            // is in the IPI base and both the rate and the freight are positive.
            GridCol_IPI_Valor = System.Math.Round(GridCol_Total_Produto * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero)
                + (GridCol_Frete_Na_Base_IPI && GridCol_IPI_Aliquota > 0 && GridCol_Valor_Frete_Rateado > 0 ? System.Math.Round(GridCol_Valor_Frete_Rateado * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero) : 0);
            // Cleared last, so later edits through the price setters reconcile the prices again.
            myCarregando = false;
        }

        /// <summary>
        /// Item, Item.Produto and its Unidade_Medida are dereferenced without checks, so all of
        /// them must be non-null.
        /// </summary>
        public void Carregar(BriveVan.Objetos.clsPedido_Compra_Item Item)
        {
            myCarregando = true;

            myItem = new BriveVan.Objetos.clsPedido_Compra_Item(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
            // From here on, Item refers to the passed object itself, not a copy, and the grid
            // columns below take their values from it.
            myItem = Item;

            CRUD_Situacao = eCRUD_Situacao.Carregado;
            GridCol_ID = Item.ID;
            GridCol_Pkey = Item.Pkey;
            GridCol_Sequencia = Item.Ordem;
            GridCol_Prod_Pkey = Item.Produto.Pkey;
            GridCol_Codigo = Item.Produto.Codigo;
            GridCol_Descricao = Item.Descricao_Produto;
            GridCol_Quantidade = Item.Quantidade;
            GridCol_Quantidade_Entregue = Item.Quantidade_Entregue;
            GridCol_Quantidade_Cancelada = Item.Quantidade_Cancelada;
            GridCol_UN = Item.Produto.Unidade_Medida.ID;
            GridCol_Unitario_Sem_Desconto = Item.Unitario_Sem_Desconto;
            GridCol_Unitario_Moeda_Estrangeira = Item.Unitario_Moeda_Estrangeira;
            GridCol_Desconto_Percentual = Item.Desconto_Percentual;
            GridCol_Desconto_Valor = Item.Desconto_Valor;
            GridCol_Unitario = Item.Unitario;
            GridCol_NCM = Item.Produto.NCM;
            GridCol_IPI_Aliquota = Item.IPI_Aliquota;
            GridCol_ICMS_Aliquota = Item.ICMS_Aliquota;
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
            GridCol_Observacoes_Tipo_Enum = Item.Observacoes_Tipo;
            GridCol_Buoi_indicador_buoi_fkey = Item.Buoi_indicador_buoi_fkey;
            GridCol_Buoi_indicador_unitario = Item.Buoi_indicador_unitario;

            // A non-blank Projeto_Vinculado_ID must parse as an integer, and the label joins the
            // linked project's ID and name with " | ".
            if (!Item.Projeto_Vinculado_ID.IsNullOrWhiteSpace())
            {
                GridCol_Projeto_ID = System.Convert.ToInt32(Item.Projeto_Vinculado_ID);
                GridCol_Projeto_Label = Item.Projeto_Vinculado.ID + " | " + Item.Projeto_Vinculado.Nome;
            }
            else
            {
                GridCol_Projeto_ID = int.MinValue;
                GridCol_Projeto_Label = Idiomas.Mensagens.Pedido_Compra_Itens_Msg_00002;
            }

            // Same IPI computation as in the row overload, run once after the flag-suppressed
            // setters.
            GridCol_IPI_Valor = System.Math.Round(GridCol_Total_Produto * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero)
                + (GridCol_Frete_Na_Base_IPI && GridCol_IPI_Aliquota > 0 && GridCol_Valor_Frete_Rateado > 0 ? System.Math.Round(GridCol_Valor_Frete_Rateado * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero) : 0);
            myCarregando = false;
        }

        /// <summary>
        /// Tells Recalcular_Item which value the user changed, and so which price to keep and which
        /// to derive; IPI_Aliquota and Rateio derive no price and only refresh the discount amount
        /// and the IPI.
        /// </summary>
        public enum eRecalculo_Fonte
        {
            GridCol_Unitario_Sem_Desconto,
            GridCol_Desconto_Percentual,
            GridCol_Unitario,
            GridCol_IPI_Aliquota,
            Rateio
        }

        /// <summary>
        /// Does nothing while loading. Otherwise the source picks the price step, then every source
        /// recomputes the discount amount and the IPI value from the resulting prices. Prices are
        /// written to the backing fields so that the setters don't call back into this method,
        /// except in the no-list-price branch.
        /// </summary>
        public void Recalcular_Item(eRecalculo_Fonte fonte)
        {
            if (myCarregando)
                return;

            // List price changed: the net price follows from the unchanged percentage.
            if (fonte == eRecalculo_Fonte.GridCol_Unitario_Sem_Desconto)
                myGridCol_Unitario = myGridCol_Unitario_Sem_Desconto * (1 - (myGridCol_Desconto_Percentual / 100));
            else if (fonte == eRecalculo_Fonte.GridCol_Unitario)
            {
                // Net price changed with a list price present: the percentage is backed out, so
                // net 40 on list 50 gives 20%, and net 60 on list 50 gives -20%.
                if (myGridCol_Unitario_Sem_Desconto > 0)
                    myGridCol_Desconto_Percentual = (1 - (myGridCol_Unitario / GridCol_Unitario_Sem_Desconto)) * 100;
                else
                {
                    myGridCol_Desconto_Percentual = 0;
                    // This goes through the property setter, so Recalcular_Item runs once more
                    // with the list-price source before this call continues. With a zero discount,
                    // that inner run computes the same net price again.
                    GridCol_Unitario_Sem_Desconto = myGridCol_Unitario;
                }
            }
            else if (fonte == eRecalculo_Fonte.GridCol_Desconto_Percentual)
                myGridCol_Unitario = GridCol_Unitario_Sem_Desconto * (1 - (myGridCol_Desconto_Percentual / 100));

            // Quantity 10, list price 50 and net price 45 give a discount of 50.
            GridCol_Desconto_Valor = GridCol_Quantidade * (GridCol_Unitario_Sem_Desconto - GridCol_Unitario);

            decimal dIPI_Frete = 0;

            // The freight part is computed only for a positive rate and positive freight, and
            // added only when freight is in the IPI base: 450 at 10% gives 45.00, and with freight
            // of 30 the IPI is 48.00.
            if (GridCol_IPI_Aliquota > 0 && GridCol_Valor_Frete_Rateado > 0)
                dIPI_Frete = System.Math.Round(GridCol_Valor_Frete_Rateado * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero);

            if (this.GridCol_Frete_Na_Base_IPI)
                GridCol_IPI_Valor = System.Math.Round(GridCol_Total_Produto * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero) + dIPI_Frete;
            else
                GridCol_IPI_Valor = System.Math.Round(GridCol_Total_Produto * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The currency is checked only for null. With a positive rate and a positive foreign
        /// price, the list price becomes their product rounded by Math.Round's default banker's
        /// rounding: 10.5 at 5.1234 gives 53.7957, stored as 53.80. That setter then derives the
        /// net price again from the discount percentage already in place.
        /// </summary>
        public void Recalcular_Unitarios_Com_Base_Cotacao(BriveVan.Objetos.clsMoeda moeda, decimal nova_cotacao)
        {
            //Recalcula a coluna Unitário, baseada na cotação passada via parâmetro e no valor da coluna  Unitário c. Moeda Para Moeda Estrangeira
            if (nova_cotacao > 0 && GridCol_Unitario_Moeda_Estrangeira > 0)
                GridCol_Unitario_Sem_Desconto = Math.Round(System.Convert.ToDecimal(GridCol_Unitario_Moeda_Estrangeira * nova_cotacao), 2);
            else
            {
                // When the conversion can't run, the list price is kept, and a null currency also
                // clears the foreign price; a currency with a rate of zero or less changes no
                // price.
                if (((moeda) == (null)))
                {
                    GridCol_Unitario_Moeda_Estrangeira = 0;
                }
            }

            // Marked Alterado even when no price changed, except on an Inserido row, where the
            // setter ignores it.
            CRUD_Situacao = eCRUD_Situacao.Alterado;
        }

        public enum eCRUD_Situacao
        {
            /// <summary>
            /// Default state of a new instance until Carregar or Duplicar assigns one.
            /// </summary>
            Indefinido,
            Carregado,
            Alterado,
            Excluido,
            Inserido
        }

        /// <summary>
        /// Turns this instance itself into a new, unsaved item instead of making a copy. Its
        /// identity and its delivered and cancelled quantities are cleared, and the current
        /// delivery dates become the originals. Quantity, prices, product and project are kept.
        /// Since Inserido is final, a later Carregar can't mark the item Carregado.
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

        #region "[Métodos Estáticos]"
        /// <summary>
        /// Reads the saved net unit price from the database rather than from grid columns, and
        /// returns 0 when the procedure returns no row.
        /// </summary>
        public static decimal Pegar_Unitario_Com_Desconto(ConexaoSqlClient objConexao, BriveVan.Objetos.clsPedido_Compra_Item item)
        {
            decimal unitario_com_desconto = 0;

            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Pedido_Compra_Item_Pegar_Unitario_Com_Desconto");

            // The item is identified by ID when it has one and otherwise by its key, and the
            // parameter not used is sent as DBNull.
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

            // Only the first row of the first result table is read.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                unitario_com_desconto = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["buoi_unit_pric_final"]);
            }

            return unitario_com_desconto;
        }
        #endregion
        #endregion
    }
}
