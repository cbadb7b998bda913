/*
 * Holds the search criteria that Atualizar_Grid turns into procedure parameters. Its defaults mean
 * "no restriction": empty strings and null objects are sent as DBNull, and false flags leave their
 * criteria out. Dates only count when Data_Preenchida is true.
 */
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    public class Pedido_Filtro
    {
        /// <summary>
        /// The numbers of both enums are what the procedure receives as TinyInt, so renumbering a
        /// member changes the request sent.
        /// </summary>
        public enum eTipo_Filtro_Data
        {
            Emissao = 0,
            Entrega = 1
        }

        public enum eTipo_Filtro_Produto
        {
            Item = 0,
            Grade = 1
        }

        public string Posicao_Saldo { get; set; } = string.Empty;
        public string ID_Especifico_IN { get; set; } = string.Empty;
        public clsFilial Filial { get; set; } = null;
        public clsTipo_Pedido_Venda Tipo_Pedido_Venda { get; set; } = null;
        public string Pedido { get; set; } = string.Empty;
        public string Pedido_Cliente { get; set; } = string.Empty;
        public string Clientes_SQL_IN { get; set; } = string.Empty;
        public eTipo_Filtro_Data Tipo_Filtro_Data { get; set; } = eTipo_Filtro_Data.Emissao;
        public bool Data_Preenchida { get; set; } = false;
        public System.DateTime Data_Inicial { get; set; } = System.DateTime.MinValue;
        public System.DateTime Data_Final { get; set; } = System.DateTime.MinValue;
        public eTipo_Filtro_Produto Tipo_Filtro_Produto { get; set; } = eTipo_Filtro_Produto.Item;
        public string Produtos_SQL_IN { get; set; } = string.Empty;
        public string Descricao_Tecnica { get; set; } = string.Empty;
        public bool Tipo_Movimento_Venda { get; set; } = false;
        public clsTipo_Movimento Tipo_Movimento { get; set; } = null;
        public string Filtro_Sell_Restricao_IN_TSQL { get; set; } = string.Empty;
        public clsVendedor Vendedor { get; set; } = null;
    }
}
