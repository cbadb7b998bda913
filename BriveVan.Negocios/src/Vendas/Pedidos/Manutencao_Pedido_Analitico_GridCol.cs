/*
 * Holds the values of one row of the analytic order maintenance grid. It has columns for the order
 * header (customer, commercial and delivery addresses, sellers, payment, freight) alongside
 * columns for the item (quantities, prices, tax percentages, stock balances, export shipping data
 * and product classification). The class has no logic, so every value is set from outside. Every
 * property starts at a neutral default: empty strings, zero numbers and DateTime.MinValue dates.
 * The one exception is GridCol_Dt_Entrega, which starts as null, so a reader never finds a null
 * string.
 */
using System;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    public class Manutencao_Pedido_Analitico_GridCol
    {
        /// <summary>
        /// Integer level rather than a label; it stays 0 until a value is assigned.
        /// </summary>
        public Int32 GridCol_Criticidade { get; set; } = 0;
        public string GridCol_Pedido { get; set; } = string.Empty;
        /// <summary>
        /// Unset header dates are DateTime.MinValue, not null, so a display or comparison must
        /// treat MinValue as "no date".
        /// </summary>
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
        public decimal GridCol_Total_Pedido { get; set; } = 0;
        public string GridCol_Vendedor_01 { get; set; } = string.Empty;
        public string GridCol_Vendedor_02 { get; set; } = string.Empty;
        public string GridCol_Serie { get; set; } = string.Empty;
        public string GridCol_Cond_Pagamento { get; set; } = string.Empty;
        public string GridCol_Transportadora { get; set; } = string.Empty;
        public string GridCol_Tipo_Frete { get; set; } = string.Empty;
        public string GridCol_Tipo_de_Pedido { get; set; } = string.Empty;
        public string GridCol_Ref_Cliente { get; set; } = string.Empty;

        /// <summary>
        /// From here the columns describe the single item carried by this row, while the header
        /// columns above repeat for every item of the same order.
        /// </summary>
        public string GridCol_Codigo { get; set; } = string.Empty;
        public string GridCol_Descricao { get; set; } = string.Empty;
        public string GridCol_UN { get; set; } = string.Empty;
        public Int32 GridCol_Item { get; set; } = 0;
        public decimal GridCol_Quantidade { get; set; } = 0;
        public decimal GridCol_Unitario { get; set; } = 0;
        public decimal GridCol_SubTotal_Item { get; set; } = 0;
        /// <summary>
        /// This is the only nullable date in the class: null means no delivery date, whereas the
        /// shipping dates further down use MinValue for the same case.
        /// </summary>
        public DateTime? GridCol_Dt_Entrega { get; set; } = null;
        public decimal GridCol_Qtde_Liberada { get; set; } = 0;
        public decimal GridCol_Qtde_Faturada { get; set; } = 0;
        public decimal GridCol_Qtde_Cancelada { get; set; } = 0;
        /// <summary>
        /// The pending quantity is stored as given and is not computed from the released, invoiced
        /// and cancelled quantities, so nothing here keeps the four consistent.
        /// </summary>
        public decimal GridCol_Qtde_Pendente { get; set; } = 0;
        public string GridCol_Item_Ref_Cliente { get; set; } = string.Empty;
        public decimal GridCol_Perc_IPI { get; set; } = 0;
        public decimal GridCol_Perc_ICMS { get; set; } = 0;
        public decimal GridCol_Perc_Base_ICMS { get; set; } = 0;
        public decimal GridCol_Fator_Liquidez { get; set; } = 0;
        public decimal GridCol_SubTotal_Pendente { get; set; } = 0;

        // usado pra cor dos itens no edit form
        public long GridCol_sopo_color { get; set; } = 0;

        /// <summary>
        /// Key of the item row, kept as a string like the other key columns below.
        /// </summary>
        public string GridCol_Pkey_Item { get; set; } = string.Empty;

        // usado pra agrupar o pedido comprado nos devidos pedidos pais
        public string GridCol_Pkey_Pedido { get; set; } = string.Empty;

        // usado pra agrupar o mesmo item próximos no grid
        public string GridCol_Prod_Pkey { get; set; } = string.Empty;

        public string GridCol_Localizacao { get; set; } = string.Empty;
        /// <summary>
        /// Physical, committed and available balances are three independent stored values;
        /// available is not derived from the other two here.
        /// </summary>
        public decimal GridCol_Saldo_Fisico { get; set; } = 0;
        public decimal GridCol_Saldo_Empenhado { get; set; } = 0;
        public decimal GridCol_Saldo_Disponivel { get; set; } = 0;

        public string GridCol_Canal { get; set; } = string.Empty;
        public decimal GridCol_Preco_Moeda_Estrangeira { get; set; } = 0;
        public decimal GridCol_Total_Liberado { get; set; } = 0;

        /// <summary>
        /// These cost, net unit and margin columns are strings while the neighbouring money columns
        /// are decimals, so any arithmetic on them needs a parse first.
        /// </summary>
        public string GridCol_Custo_Offline_FT { get; set; } = string.Empty;
        public string GridCol_Unitario_Liquido { get; set; } = string.Empty;
        public string GridCol_Margem_Liquida_FT { get; set; } = string.Empty;
        public decimal GridCol_Perc_Desconto { get; set; } = 0;
        public string GridCol_Observacoes { get; set; } = string.Empty;

        public decimal GridCol_Custo_Reposicao_Retroativo { get; set; } = 0;
        public decimal GridCol_Perc_MarkUp_Retroativo { get; set; } = 0;


        /// <summary>
        /// The Ex_ group carries shipment details; its three dates default to MinValue, so an item
        /// with no shipment shows MinValue rather than an empty cell.
        /// </summary>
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


        /// <summary>
        /// Product classification columns (three family levels, line, manufacturer) plus the
        /// customer's line of business, all empty until assigned.
        /// </summary>
        public string GridCol_Familia_N1 { get; set; } = string.Empty;
        public string GridCol_Familia_N2 { get; set; } = string.Empty;
        public string GridCol_Familia_N3 { get; set; } = string.Empty;
        public string GridCol_Linha_Produto { get; set; } = string.Empty;
        public decimal GridCol_Custo_Offline_PV_IT { get; set; } = 0;
        public string GridCol_Ramo_Atividade { get; set; } = string.Empty;
        public string GridCol_Fabricante { get; set; } = string.Empty;
    }
}
