/*
 * Represents one purchase-order line as a grid row: it keeps flat copies of the item's fields and
 * derives prices, discount and IPI amounts from them. The two Carregar overloads fill the row from
 * a database row or from a loaded item object. While they run, a loading flag stops recalculation,
 * so stored values are kept as they are and only the IPI amount is computed at the end. After
 * loading, setting the undiscounted unit price, the discount percentage, the final unit price or
 * the IPI rate calls Recalcular_Item. That method keeps the three prices consistent and refreshes
 * the discount value and the IPI amount. Duplicar turns a row into an unsaved copy, and a static
 * helper asks the database for an item's discounted unit price.
 */
using EVRANO;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.Global;
using BriveVan.Objetos;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    public class Pedido_Compra_Item : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// True while Carregar or Duplicar fill fields. Recalcular_Item returns at once while it is
        /// set, so the price setters only store their values.
        /// </summary>
        private bool myCarregando = false;

        /// <summary>
        /// Names the field that changed when Recalcular_Item runs. GridCol_IPI_Aliquota and Rateio
        /// change no price and only refresh the discount value and the IPI amount.
        /// </summary>
        public enum eRecalculo_Fonte
        {
            GridCol_Unitario_Sem_Desconto,
            GridCol_Desconto_Percentual,
            GridCol_Unitario,
            GridCol_IPI_Aliquota,
            Rateio,
        }

        /// <summary>
        /// Starts as Indefinido, the enum's zero value, until Carregar or Duplicar assigns a state.
        /// </summary>
        private eCRUD_Situacao myCRUD_Situacao;
        public eCRUD_Situacao CRUD_Situacao
        {
            get
            {
                return myCRUD_Situacao;
            }
            set
            {
                // Once a row is Inserido it stays so: later assignments, Carregado from Carregar
                // included, are ignored and raise no notification.
                if(myCRUD_Situacao != eCRUD_Situacao.Inserido)
                {
                    myCRUD_Situacao = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private clsPedido_Compra_Item myItem;
        public clsPedido_Compra_Item Item
        {
            get
            {
                return myItem;
            }
            private set
            {
                myItem = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// int.MinValue marks a row with no database record yet, and Duplicar sets it.
        /// Pegar_Unitario_Com_Desconto tests the same marker on item.ID.
        /// </summary>
        public Int32 GridCol_ID { get; private set; }

        public string GridCol_Pkey { get; private set; }

        public Int32 GridCol_Sequencia { get; set; }

        public string GridCol_Prod_Pkey { get; private set; }

        public string GridCol_Codigo { get; private set; }

        public string GridCol_Descricao { get; private set; }

        public Double GridCol_Quantidade { get; private set; }

        public Double GridCol_Quantidade_Entregue { get; private set; }

        public Double GridCol_Quantidade_Cancelada { get; private set; }

        public string GridCol_UN { get; private set; }

        private Double myGridCol_Unitario_Sem_Desconto = 0;
        /// <summary>
        /// Changing this keeps the discount percentage and recomputes the final unit price: 200 at
        /// 10% gives 180.
        /// </summary>
        public Double GridCol_Unitario_Sem_Desconto
        {
            get => myGridCol_Unitario_Sem_Desconto;
            set
            {
                myGridCol_Unitario_Sem_Desconto = value;
                Recalcular_Item(eRecalculo_Fonte.GridCol_Unitario_Sem_Desconto);
            }
        }

        private Double myGridCol_Desconto_Percentual = 0;
        /// <summary>
        /// Changing the percentage keeps the undiscounted price and recomputes the final unit price
        /// from it.
        /// </summary>
        public Double GridCol_Desconto_Percentual
        {
            get => myGridCol_Desconto_Percentual;
            set
            {
                myGridCol_Desconto_Percentual = value;
                Recalcular_Item(eRecalculo_Fonte.GridCol_Desconto_Percentual);
            }
        }

        /// <summary>
        /// Discount over the whole quantity. Every recalculation rewrites it as the quantity times
        /// the per-unit difference.
        /// </summary>
        public Double GridCol_Desconto_Valor { get; set; }

        private Double myGridCol_Unitario = 0;
        /// <summary>
        /// Changing the final price keeps the undiscounted price and derives the percentage from
        /// the two.
        /// </summary>
        public Double GridCol_Unitario
        {
            get => myGridCol_Unitario;
            set
            {
                myGridCol_Unitario = value;
                Recalcular_Item(eRecalculo_Fonte.GridCol_Unitario);
            }
        }

        /// <summary>
        /// Uses the discounted unit price: 5 units at 180 give 900.
        /// </summary>
        public Double GridCol_Total_Produto
        {
            get => GridCol_Quantidade * GridCol_Unitario;
        }

        /// <summary>
        /// Only the IPI part is rounded, to 2 places with midpoint away from zero. With 125.00 at
        /// 10% and ST 5.00 the result is 125.00 + 12.50 + 5.00 = 142.50. IPI on the apportioned
        /// freight, rounded on its own, is added when freight is in the IPI base.
        /// </summary>
        public Double GridCol_SubTotal
        {
            get
            {
                var total = GridCol_Quantidade * GridCol_Unitario;
                var total_ipi = Math.Round(total * (GridCol_IPI_Aliquota / 100), 2, MidpointRounding.AwayFromZero);
                if (GridCol_Frete_Na_Base_IPI && GridCol_Valor_Frete_Rateado > 0)
                    total_ipi += Math.Round(GridCol_Valor_Frete_Rateado * GridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero);
                total += total_ipi + GridCol_ICMS_ST_Valor;

                return total;
            }
        }

        /// <summary>
        /// Adds the apportioned freight, accessory expenses and insurance to the subtotal and
        /// subtracts the apportioned discount. A 142.50 subtotal with 10 freight, 2 expenses, 3
        /// insurance and 5 discount gives 152.50. The freight itself is added here even when its
        /// IPI is already inside the subtotal.
        /// </summary>
        public Double GridCol_Total
        {
            get
            {
                var total = GridCol_SubTotal;
                total += GridCol_Valor_Frete_Rateado + GridCol_Valor_Despesas_Acessorias_Rateada + GridCol_Valor_Seguro_Rateado - GridCol_Valor_Desconto_Rateado;

                return total;
            }
        }

        public string GridCol_NCM { get; private set; }

        private Double myGridCol_IPI_Aliquota = 0;
        public Double GridCol_IPI_Aliquota
        {
            get => myGridCol_IPI_Aliquota;
            set
            {
                myGridCol_IPI_Aliquota = value;
                Recalcular_Item(eRecalculo_Fonte.GridCol_IPI_Aliquota);
            }
        }

        /// <summary>
        /// Stored rather than computed on read. It changes only when Carregar or Recalcular_Item
        /// runs.
        /// </summary>
        public Double GridCol_IPI_Valor { get; private set; }

        public Double GridCol_ICMS_Aliquota { get; private set; }

        public Double GridCol_ICMS_Base_Calculo_Percentual { get; private set; }

        /// <summary>
        /// The percentage field holds the share of the base that is kept, so the reduction is its
        /// complement: a stored 80 reads back as 20.
        /// </summary>
        public Double GridCol_ICMS_Base_Calculo_Reducao => 100 - GridCol_ICMS_Base_Calculo_Percentual;

        public Double GridCol_ICMS_ST_IVA { get; private set; }

        public Double GridCol_ICMS_ST_Valor_Base { get; private set; }

        public Double GridCol_ICMS_ST_Valor { get; private set; }

        public DateTime GridCol_Data_Entrega { get; set; }

        public DateTime GridCol_Data_Entrega_Original { get; private set; }

        public DateTime GridCol_Data_Entrega_Fornecedor { get; set; }

        public DateTime GridCol_Data_Entrega_Fornecedor_Original { get; private set; }

        public Double GridCol_Valor_Seguro_Rateado { get; set; }

        public Double GridCol_Valor_Despesas_Acessorias_Rateada { get; set; }

        public Double GridCol_Valor_Frete_Rateado { get; set; }

        public Double GridCol_Valor_Desconto_Rateado { get; set; }

        public string GridCol_Documento_Atendido { get; set; }

        public string GridCol_Part_Number { get; set; }

        public Double GridCol_Peso_Liquido_Unitario { get; set; }

        public string GridCol_Observacoes { get; set; }

        /// <summary>
        /// Any value not matched above falls back to VENDA.
        /// </summary>
        public string GridCol_Observacoes_Tipo_Label
        {
            get
            {
                if (GridCol_Observacoes_Tipo_Enum == clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Venda)
                    return "VENDA";
                if (GridCol_Observacoes_Tipo_Enum == clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Estoque)
                    return "ESTOQUE";
                if (GridCol_Observacoes_Tipo_Enum == clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Uso_Interno)
                    return "USO INTERNO";

                return "VENDA";
            }
        }

        public clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo GridCol_Observacoes_Tipo_Enum { get; set; }

        public bool GridCol_Frete_Na_Base_IPI { get; set; }

        public string GridCol_Buoi_indicador_buoi_fkey { get; set; }

        public Double GridCol_Buoi_indicador_unitario { get; set; }

        public Pedido_Compra_Item(clsSessao objSessao) : base(objSessao)
        {

        }

        public Pedido_Compra_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public Pedido_Compra_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        public void Carregar(System.Data.DataRow dr)
        {
            myCarregando = true;

            // Starts a fresh item object on this row's connection. The row's own fields come only
            // from the columns read below.
            myItem = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            // Has no effect if the row is already Inserido, because of the CRUD_Situacao rule.
            CRUD_Situacao = eCRUD_Situacao.Carregado;

            GridCol_ID = Convert.ToInt32(dr["buoi_id"]);
            GridCol_Pkey = dr["buoi_pkey"].ToString();
            GridCol_Sequencia = Convert.ToInt32(dr["buoi_sequ"]);
            GridCol_Prod_Pkey = dr["buoi_prod_fkey"].ToString();
            GridCol_Codigo = dr["prod_bar__code"].ToString();
            GridCol_Descricao = dr["buoi_prod_desc"].ToString();
            GridCol_Quantidade = Convert.ToDouble(dr["buoi_qty"]);
            GridCol_Quantidade_Entregue = Convert.ToDouble(dr["buoi_deli_qty"]);
            GridCol_Quantidade_Cancelada = Convert.ToDouble(dr["buoi_canc_qty"]);
            GridCol_UN = dr["prod_unit"].ToString();
            // These setters normally recalculate. With the loading flag set they only store what
            // was read, so a stored discount and final price that disagree are both kept.
            GridCol_Unitario_Sem_Desconto = Convert.ToDouble(dr["buoi_unit_pric"]);
            GridCol_Desconto_Percentual = Convert.ToDouble(dr["buoi_disc_valu"]);
            GridCol_Desconto_Valor = Convert.ToDouble(dr["buoi_tota_disc_valu"]);
            GridCol_Unitario = Convert.ToDouble(dr["buoi_unit_pric_final"]);
            GridCol_NCM = dr["prod_fisc_clas"].ToString();
            GridCol_IPI_Aliquota = Convert.ToDouble(dr["buoi_tax2_valu"]);
            GridCol_ICMS_Aliquota = Convert.ToDouble(dr["buoi_tax1_rate"]);
            // The column holds the reduction and is turned into the kept share, so a reduction of
            // 20 becomes 80.
            GridCol_ICMS_Base_Calculo_Percentual = 100 - Convert.ToDouble(dr["buoi_tax1_redu"]);
            GridCol_ICMS_ST_IVA = Convert.ToDouble(dr["buoi_perc_iva"]);
            GridCol_ICMS_ST_Valor_Base = Convert.ToDouble(dr["buoi_icms_valor_base_subst_trib"]);
            GridCol_ICMS_ST_Valor = Convert.ToDouble(dr["buoi_icms_valor_subst_trib"]);
            GridCol_Data_Entrega = Convert.ToDateTime(dr["buoi_deli_date"]);
            GridCol_Data_Entrega_Original = Convert.ToDateTime(dr["buoi_orig_deli_date"]);
            GridCol_Data_Entrega_Fornecedor = Convert.ToDateTime(dr["buoi_data_entrega_forn"]);
            GridCol_Data_Entrega_Fornecedor_Original = Convert.ToDateTime(dr["buoi_data_entrega_orig_forn"]);
            GridCol_Valor_Seguro_Rateado = Convert.ToDouble(dr["buoi_seguro"]);
            GridCol_Valor_Despesas_Acessorias_Rateada = Convert.ToDouble(dr["buoi_desp_acess"]);
            GridCol_Valor_Frete_Rateado = Convert.ToDouble(dr["buoi_frete"]);
            GridCol_Valor_Desconto_Rateado = Convert.ToDouble(dr["buoi_desconto_rateado"]);
            GridCol_Documento_Atendido = dr["buoi_sell_code"].ToString();
            GridCol_Part_Number = dr["buoi_part_numb"].ToString().Trim();
            GridCol_Peso_Liquido_Unitario = Convert.ToDouble(dr["buoi_peso_liquido_unitario"]);
            GridCol_Observacoes = dr["buoi_memo"].ToString();
            GridCol_Buoi_indicador_buoi_fkey = dr["buoi_indicador_buoi_fkey"].ToString();
            GridCol_Buoi_indicador_unitario = Convert.ToDouble(dr["buoi_indicador_unitario"]);
            // IPI is computed here because the rate setter did not recalculate during loading. The
            // product part and the freight part are each rounded to 2 places, midpoint away from
            // zero: 900 at 10% gives 90.00, and 10 of freight in the IPI base adds 1.00, for
            // 91.00. The freight part needs the freight flag, a positive rate and positive
            // freight.
            GridCol_IPI_Valor = Math.Round(GridCol_Total_Produto * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero) + (GridCol_Frete_Na_Base_IPI && GridCol_IPI_Aliquota > 0 && GridCol_Valor_Frete_Rateado > 0 ? Math.Round(GridCol_Valor_Frete_Rateado * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero) : 0);

            // Cleared last, so later edits recalculate again.
            myCarregando = false;
        }

        public void Carregar(clsPedido_Compra_Item Item)
        {
            myCarregando = true;

            myItem = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            // The row keeps the given object itself, not the fresh one created just before.
            // Item.Produto and its Unidade_Medida are dereferenced below, so both must be set.
            myItem = Item;
            CRUD_Situacao = eCRUD_Situacao.Carregado;

            GridCol_ID = Item.ID;
            GridCol_Pkey = Item.Pkey;
            GridCol_Sequencia = Item.Ordem;
            GridCol_Prod_Pkey = Item.Produto.ID;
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
            // Unlike the DataRow overload, this overload also copies the observation type.
            GridCol_Observacoes_Tipo_Enum = Item.Observacoes_Tipo;
            GridCol_Buoi_indicador_buoi_fkey = Item.Buoi_indicador_buoi_fkey;
            GridCol_Buoi_indicador_unitario = Item.Buoi_indicador_unitario;
            // Same IPI computation as the DataRow overload, done after all fields are in place.
            GridCol_IPI_Valor = Math.Round(GridCol_Total_Produto * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero) + (GridCol_Frete_Na_Base_IPI && GridCol_IPI_Aliquota > 0 && GridCol_Valor_Frete_Rateado > 0 ? Math.Round(GridCol_Valor_Frete_Rateado * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero) : 0);

            myCarregando = false;
        }

        /// <summary>
        /// Brings the three price fields back in line with the one that changed by writing the
        /// backing fields, so no setter runs again. Then it refreshes the discount value and the
        /// IPI amount.
        /// </summary>
        public void Recalcular_Item(eRecalculo_Fonte fonte)
        {
            if (myCarregando) return;

            if (fonte == eRecalculo_Fonte.GridCol_Unitario_Sem_Desconto)
            {
                myGridCol_Unitario = myGridCol_Unitario_Sem_Desconto * (1 - (myGridCol_Desconto_Percentual / 100));
            }
            else if (fonte == eRecalculo_Fonte.GridCol_Unitario)
            {
                // The percentage comes from the two prices: 180 against 200 gives (1 - 0.9) * 100
                // = 10.
                if (myGridCol_Unitario_Sem_Desconto > 0)
                    myGridCol_Desconto_Percentual = (1 - (myGridCol_Unitario / GridCol_Unitario_Sem_Desconto)) * 100;
                else
                {
                    // With no undiscounted price to compare, the discount is zeroed and the final
                    // price is copied back through the public setter. That setter runs one nested
                    // recalculation from the undiscounted side before this call goes on.
                    myGridCol_Desconto_Percentual = 0;
                    GridCol_Unitario_Sem_Desconto = myGridCol_Unitario;
                }
            }
            else if (fonte == eRecalculo_Fonte.GridCol_Desconto_Percentual)
            {
                myGridCol_Unitario = GridCol_Unitario_Sem_Desconto * (1 - (myGridCol_Desconto_Percentual / 100));
            }

            // 5 units at 200 before discount and 180 after give 100.
            GridCol_Desconto_Valor = GridCol_Quantidade * (GridCol_Unitario_Sem_Desconto - GridCol_Unitario);

            Double valor_aliquota_frete = 0;
            // Freight IPI is computed whenever the rate and the freight are positive, but it is
            // added only when freight is in the IPI base, as in GridCol_SubTotal.
            if (GridCol_IPI_Aliquota > 0 && GridCol_Valor_Frete_Rateado > 0)
                valor_aliquota_frete = Math.Round(GridCol_Valor_Frete_Rateado * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero);

            if (GridCol_Frete_Na_Base_IPI == true)
                GridCol_IPI_Valor = Math.Round(GridCol_Total_Produto * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero) + valor_aliquota_frete;
            else
                GridCol_IPI_Valor = Math.Round(GridCol_Total_Produto * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Turns the row into an unsaved copy: it becomes Inserido for good, its ID becomes the
        /// unsaved marker and its key is cleared. Delivered and cancelled quantities are zeroed,
        /// and the current delivery dates become the new originals. Prices, quantity and taxes are
        /// kept.
        /// </summary>
        public void Duplicar()
        {
            myCarregando = true;
            CRUD_Situacao = eCRUD_Situacao.Inserido;

            GridCol_ID = int.MinValue;
            GridCol_Pkey = String.Empty;
            GridCol_Quantidade_Entregue = 0;
            GridCol_Quantidade_Cancelada = 0;
            GridCol_Data_Entrega_Original = GridCol_Data_Entrega;
            GridCol_Data_Entrega_Fornecedor_Original = GridCol_Data_Entrega_Fornecedor;

            myCarregando = false;
        }

        /// <summary>
        /// Asks the database for the discounted unit price on the caller's connection. The item is
        /// looked up by ID when it has been saved and by Pkey otherwise, with the other parameter
        /// sent as NULL.
        /// </summary>
        public static Double Pegar_Unitario_Com_Desconto(ConexaoSqlClient objConexao, clsPedido_Compra_Item item)
        {
            var retorno = 0D;
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_Negocios_Pedido_Compra_Item_Pegar_Unitario_Com_Desconto");

            if (item.ID != int.MinValue)
            {
                objStoredProcedure.Adicionar_Parametro("@buoi_id", System.Data.SqlDbType.Int, item.ID);
                objStoredProcedure.Adicionar_Parametro("@buoi_pkey", System.Data.SqlDbType.VarChar, DBNull.Value);
            }
            else
            {
                objStoredProcedure.Adicionar_Parametro("@buoi_id", System.Data.SqlDbType.Int, DBNull.Value);
                objStoredProcedure.Adicionar_Parametro("@buoi_pkey", System.Data.SqlDbType.VarChar, item.Pkey);
            }

            objConexao.Carregar_Stored_Procedure(objStoredProcedure);
            // Returns 0 when the procedure gives back no row.
            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                retorno = Convert.ToDouble(objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["buoi_unit_pric_final"]);
            }

            return retorno;
        }

        /// <summary>
        /// Indefinido is the zero value, which a row holds until a state is assigned.
        /// </summary>
        public enum eCRUD_Situacao
        {
            Indefinido = 0,
            Carregado = 1,
            Alterado = 2,
            Excluido = 3,
            Inserido = 4
        }


    }
}
