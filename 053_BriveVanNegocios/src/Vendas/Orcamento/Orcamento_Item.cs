/*
 * Models one quote line as a set of grid-bound values, filled either from a database row or from
 * an existing purchase item. The unit-price, discount-percentage and IPI-rate setters feed
 * Recalcular_Item, which keeps final price, discount percentage and IPI value consistent with each
 * other. The subtotal and total are computed on each read from quantity, price, taxes and the
 * apportioned freight, expenses, insurance and discount. Duplicar turns a loaded line into an
 * unsaved copy. A static helper reads the stored final unit price of an item straight from the
 * database.
 */
using EVRANO;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.ComponentModel;
using System.Data;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Orcamento_Item : ClasseBaseConexao, INotifyPropertyChanged
    {
        /// <summary>
        /// Names which input changed when Recalcular_Item runs. Only the three price sources
        /// rewrite other price fields; GridCol_IPI_Aliquota and Rateio go straight to the IPI
        /// recomputation.
        /// </summary>
        public enum eRecalculo_Fonte
        {
            GridCol_Unitario_Sem_Desconto,
            GridCol_Desconto_Percentual,
            GridCol_Unitario,
            GridCol_IPI_Aliquota,
            Rateio,
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private bool myCarregando = false;

        public enum eCRUD_Situacao
        {
            Indefinido = 0,
            Carregado = 1,
            Alterado = 2,
            Excluido = 3,
            Inserido = 4,
        }

        private eCRUD_Situacao myCRUD_Situacao;
        public eCRUD_Situacao CRUD_Situacao
        {
            get { return myCRUD_Situacao; }
            set
            {
                // Once the state is Inserido, every later assignment is ignored without a notice.
                // So neither Carregar overload can turn a duplicated line back into Carregado.
                if (myCRUD_Situacao != eCRUD_Situacao.Inserido)
                {
                    myCRUD_Situacao = value;
                    NotifyPropertyChanged("CRUD_Situacao");
                }
            }
        }

        /// <summary>
        /// Carregar(DataRow) sets this to a new item built on the current connection and fills
        /// nothing in it. Carregar(clsPedido_Compra_Item) makes it the passed item itself.
        /// </summary>
        private clsPedido_Compra_Item myItem;
        public clsPedido_Compra_Item Item
        {
            get { return myItem; }
            private set { myItem = value; NotifyPropertyChanged("Item"); }
        }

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

        /// <summary>
        /// Each price setter and GridCol_IPI_Aliquota stores the value and then calls
        /// Recalcular_Item. That method mostly writes the other prices through backing fields, so
        /// the setters are not re-entered.
        /// </summary>
        private Double myGridCol_Unitario_Sem_Desconto = 0;
        public Double GridCol_Unitario_Sem_Desconto
        {
            get { return myGridCol_Unitario_Sem_Desconto; }
            set
            {
                myGridCol_Unitario_Sem_Desconto = value;
                Recalcular_Item(eRecalculo_Fonte.GridCol_Unitario_Sem_Desconto);
            }
        }

        private Double myGridCol_Desconto_Percentual = 0;
        public Double GridCol_Desconto_Percentual
        {
            get { return myGridCol_Desconto_Percentual; }
            set
            {
                myGridCol_Desconto_Percentual = value;
                Recalcular_Item(eRecalculo_Fonte.GridCol_Desconto_Percentual);
            }
        }

        /// <summary>
        /// A plain stored value that no recalculation reads or updates.
        /// </summary>
        public Double GridCol_Desconto_Valor { get; set; }
        private Double myGridCol_Unitario = 0;
        public Double GridCol_Unitario
        {
            get { return myGridCol_Unitario; }
            set
            {
                myGridCol_Unitario = value;
                Recalcular_Item(eRecalculo_Fonte.GridCol_Unitario);
            }
        }

        public Double GridCol_Total_Produto
        {
            // Unrounded quantity times final unit price; Recalcular_Item uses it as the IPI base.
            get { return GridCol_Quantidade * GridCol_Unitario; }
        }

        public Double GridCol_SubTotal
        {
            get
            {
                double dSubtotal = GridCol_Quantidade * GridCol_Unitario;

                // IPI is recomputed here from the rate, rounded to cents away from zero, rather
                // than read from GridCol_IPI_Valor, so it never includes IPI on freight. Example:
                // quantity 3 at 10.00 gives 30.00, a 5% rate adds 1.50, and an ICMS ST value of
                // 2.00 brings it to 33.50.
                double dIPI_Valor = Math.Round((dSubtotal * (this.GridCol_IPI_Aliquota / 100.0)), 2, MidpointRounding.AwayFromZero);

                dSubtotal = dSubtotal + dIPI_Valor + GridCol_ICMS_ST_Valor;

                return dSubtotal;
            }
        }

        public Double GridCol_Total
        {
            get
            {
                double dSubtotal = GridCol_SubTotal;

                // Adds the line's shares of freight, accessory expenses and insurance, and
                // subtracts its share of discount; for example, 33.50 plus 5.00 freight minus 1.00
                // discount gives 37.50.
                dSubtotal = dSubtotal + GridCol_Valor_Frete_Rateado + GridCol_Valor_Despesas_Acessorias_Rateada + GridCol_Valor_Seguro_Rateado - GridCol_Valor_Desconto_Rateado;
                return dSubtotal;
            }
        }

        public string GridCol_NCM { get; private set; }

        private Double myGridCol_IPI_Aliquota = 0;
        public Double GridCol_IPI_Aliquota
        {
            get { return myGridCol_IPI_Aliquota; }
            set
            {
                myGridCol_IPI_Aliquota = value;
                Recalcular_Item(eRecalculo_Fonte.GridCol_IPI_Aliquota);
            }
        }

        public Double GridCol_IPI_Valor { get; private set; }
        public Double GridCol_ICMS_Aliquota { get; private set; }
        public Double GridCol_ICMS_Base_Calculo_Percentual { get; private set; }

        public Double GridCol_ICMS_Base_Calculo_Reducao
        {
            // Complement of the base percentage. Carregar(DataRow) reads the reduction column and
            // stores 100 minus it, so a reduction of 20 stores a base of 80, and this returns 20
            // again.
            get { return 100 - GridCol_ICMS_Base_Calculo_Percentual; }
        }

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
        public bool GridCol_Frete_Na_Base_IPI { get; set; }

        public string GridCol_Buoi_indicador_buoi_fkey { get; set; }
        public Double GridCol_Buoi_indicador_unitario { get; set; }

        public Orcamento_Item(clsSessao objSessao) : base(objSessao)
        {

        }

        public Orcamento_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public Orcamento_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        public void Carregar(DataRow dr)
        {
            myCarregando = true;

            myItem = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);

            // Has no effect when the object is already Inserido, because the setter keeps that
            // state.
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
            // Order matters because these three setters each recalculate. The undiscounted price
            // and the percentage first yield a provisional final price, and the stored final price
            // then overwrites it. When the undiscounted price is above zero, the percentage is
            // then re-derived from the two prices: 100.00 and 90.00 give 10, whatever
            // buoi_disc_valu held.
            GridCol_Unitario_Sem_Desconto = Convert.ToDouble(dr["buoi_unit_pric"]);
            GridCol_Desconto_Percentual = Convert.ToDouble(dr["buoi_disc_valu"]);
            GridCol_Desconto_Valor = Convert.ToDouble(dr["buoi_tota_disc_valu"]);
            GridCol_Unitario = Convert.ToDouble(dr["buoi_unit_pric_final"]);
            GridCol_NCM = dr["prod_fisc_clas"].ToString();
            // Setting the rate recomputes GridCol_IPI_Valor from the quantity and final price
            // already loaded. Freight is assigned afterwards and GridCol_Frete_Na_Base_IPI not at
            // all, so they count only in a later recalculation.
            GridCol_IPI_Aliquota = Convert.ToDouble(dr["buoi_tax2_valu"]);
            GridCol_ICMS_Aliquota = Convert.ToDouble(dr["buoi_tax1_rate"]);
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

            myCarregando = false;
        }

        public void Carregar(clsPedido_Compra_Item Item)
        {
            myCarregando = true;

            myItem = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            // The item built on the line above is replaced at once, so Item ends up as the very
            // object passed in, not a copy.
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
            // Same assignment order as the DataRow overload, so the item's own discount percentage
            // is likewise replaced by one derived from its two prices when the undiscounted price
            // is positive.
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
            (GridCol_Buoi_indicador_buoi_fkey) = Item.Buoi_indicador_buoi_fkey;
            (GridCol_Buoi_indicador_unitario) = Item.Buoi_indicador_unitario;

            myCarregando = false;
        }

        public void Recalcular_Item(eRecalculo_Fonte fonte)
        {
            if (fonte == eRecalculo_Fonte.GridCol_Unitario_Sem_Desconto)
            {
                // Final price from the undiscounted price and the percentage; for example, 200.00
                // with 15 gives 170.00.
                myGridCol_Unitario = myGridCol_Unitario_Sem_Desconto * (1 - (myGridCol_Desconto_Percentual / 100));
            }
            else if (fonte == eRecalculo_Fonte.GridCol_Unitario)
            {
                // The percentage is derived from the two prices. A final price above the
                // undiscounted one gives a negative value: 100.00 and 110.00 give -10.
                if (myGridCol_Unitario_Sem_Desconto > 0)

                    myGridCol_Desconto_Percentual = ((1 - (myGridCol_Unitario / GridCol_Unitario_Sem_Desconto)) * 100);
                else
                {
                    myGridCol_Desconto_Percentual = 0;
                    // With no positive undiscounted price, the final price is copied into it
                    // through the setter. That re-enters this method once with the other source,
                    // and the final price stays unchanged because the percentage is now 0. For
                    // example, 0 and 12.00 become 12.00 at 0% with a final price of 12.00.
                    GridCol_Unitario_Sem_Desconto = myGridCol_Unitario;
                }
            }
            else if (fonte == eRecalculo_Fonte.GridCol_Desconto_Percentual)
            {
                myGridCol_Unitario = GridCol_Unitario_Sem_Desconto * (1 - (myGridCol_Desconto_Percentual / 100));
            }

            // IPI on freight is computed only when both the rate and the freight share are
            // positive, and added only when GridCol_Frete_Na_Base_IPI is set. Example: a product
            // total of 200.00 at 10% gives 20.00, and freight of 15.00 adds 1.50, for 21.50.
            double dFrete_IPI_Valor = 0;
            if (GridCol_IPI_Aliquota > 0 && GridCol_Valor_Frete_Rateado > 0)

                dFrete_IPI_Valor = Math.Round(GridCol_Valor_Frete_Rateado * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero);

            if (GridCol_Frete_Na_Base_IPI)

                GridCol_IPI_Valor = Math.Round(GridCol_Total_Produto * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero) + dFrete_IPI_Valor;
            else
                GridCol_IPI_Valor = Math.Round(GridCol_Total_Produto * myGridCol_IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero);
        }

        public void Duplicar()
        {
            // Turns the loaded line into a new one. The status setter then locks it at Inserido,
            // and int.MinValue marks the missing ID, the value Pegar_Unitario_Com_Desconto tests
            // for. Delivered and cancelled quantities restart at zero, and the current delivery
            // dates become the originals.
            myCarregando = true;

            (CRUD_Situacao) = eCRUD_Situacao.Inserido;

            (GridCol_ID) = int.MinValue;
            (GridCol_Pkey) = string.Empty;
            (GridCol_Quantidade_Entregue) = 0;
            (GridCol_Quantidade_Cancelada) = 0;

            (GridCol_Data_Entrega_Original) = (GridCol_Data_Entrega);
            (GridCol_Data_Entrega_Fornecedor_Original) = (GridCol_Data_Entrega_Fornecedor);

            myCarregando = false;
        }

        /// <summary>
        /// Reads an item's stored final unit price through the given connection. It looks the item
        /// up by ID when one is set and by Pkey otherwise, passing DBNull for the unused key. It
        /// reads only the first returned row and returns 0 when no row comes back.
        /// </summary>
        public static Double Pegar_Unitario_Com_Desconto(ConexaoSqlClient objConexao, clsPedido_Compra_Item item)
        {
            Double dRetorno = 0;

            Stored_Procedure spPegar_Unitario_Com_Desconto = new Stored_Procedure("sp_Negocios_Pedido_Compra_Item_Pegar_Unitario_Com_Desconto");

            if (item.ID != int.MinValue)
            {
                spPegar_Unitario_Com_Desconto.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID, false);
                spPegar_Unitario_Com_Desconto.Adicionar_Parametro("@buoi_pkey", SqlDbType.VarChar, DBNull.Value, false);
            }
            else
            {
                spPegar_Unitario_Com_Desconto.Adicionar_Parametro("@buoi_id", SqlDbType.Int, DBNull.Value, false);
                spPegar_Unitario_Com_Desconto.Adicionar_Parametro("@buoi_pkey", SqlDbType.VarChar, item.Pkey, false);
            }

            objConexao.Carregar_Stored_Procedure(spPegar_Unitario_Com_Desconto);

            if (spPegar_Unitario_Com_Desconto.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dRetorno = Convert.ToDouble(spPegar_Unitario_Com_Desconto.Retorno_DataSet.Tables[0].Rows[0]["buoi_unit_pric_final"]);
            }

            return dRetorno;
        }
    }
}
