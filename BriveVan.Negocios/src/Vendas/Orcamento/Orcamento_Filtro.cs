/*
 * Holds the filter values that Manutencao_Orcamento_Analitico turns into stored procedure
 * parameters, where null, blank or sentinel values become DBNull.
 */
using System;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Orcamento_Filtro
    {
        public enum eTipo_Filtro_Data : int
        {
            Emissao = 0,
            Entrega = 1,
        }
        public enum eTipo_Filtro_Produto : int
        {
            Item = 0,
            Grade = 1,
        }

        /// <summary>
        /// int.MinValue means no specific ID; any other value makes the query ignore every other
        /// filter here.
        /// </summary>
        public int ID_Especifico { get; set; } = int.MinValue;

        public clsFilial Filial { get; set; } = null;
        public clsPosicao_Orcamento Posicao_Orcamento { get; set; } = null;
        public string Orcamento { get; set; } = string.Empty;
        public string Pedido_Cliente { get; set; } = string.Empty;
        public string Clientes_SQL_IN { get; set; } = string.Empty;
        public eTipo_Filtro_Data Tipo_Filtro_Data { get; set; } = eTipo_Filtro_Data.Emissao;
        /// <summary>
        /// Must be true for the date range to be sent; the dates on their own are ignored.
        /// </summary>
        public bool Data_Preenchida { get; set; } = false;
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;

        public eTipo_Filtro_Produto Tipo_Filtro_Produto { get; set; } = eTipo_Filtro_Produto.Item;
        public string Produtos_SQL_IN { get; set; } = string.Empty;

        public string Descricao_Tecnica { get; set; } = string.Empty;
        public int Revisao { get; set; } = 0;

        /// <summary>
        /// Used only when Vendedor is null, and then sent as its own parameter instead of a seller
        /// key.
        /// </summary>
        public string Filtro_Sell_Restricao_IN_TSQL { get; set; } = string.Empty;
        public clsVendedor Vendedor { get; set; } = null;
    }
}
