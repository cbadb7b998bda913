/*
 * Holds the filter inputs that Manutencao_Pedido_Analitico turns into stored-procedure parameters.
 * Strings default to empty, which the blank checks treat as no filter. Object references default
 * to null, which is sent as a database null.
 */
using System;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    public class Pedido_Filtro
    {
        //Inputs
        public clsFilial Filial { get; set; }
        public clsTipo_Pedido_Venda Tipo_Pedido_Venda { get; set; }
        /// <summary>
        /// Sent to the procedure as its integer value.
        /// </summary>
        public eTipo_Filtro_Data Tipo_Filtro_Data { get; set; }
        /// <summary>
        /// Passed with both dates to Restricao_Vendedor.Fluxo_Periodo, which decides whether dates
        /// are sent.
        /// </summary>
        public bool Data_Preenchida { get; set; }
        public eTipo_Filtro_Produto Tipo_Filtro_Produto { get; set; }
        public bool Tipo_Movimento_Venda { get; set; } //Caso Tipo_Movimento_Venda seja true, desconsidera Tipo_Movimento
        public clsTipo_Movimento Tipo_Movimento { get; set; }
        public clsVendedor Vendedor { get; set; } //Se estiver preenchido, passa na Stored Procedure, caso contrario @selo_sell_fkey = null
        public string Posicao_Saldo { get; set; } = string.Empty;
        /// <summary>
        /// When not blank, only this and Posicao_Saldo are sent, and all other filters are skipped.
        /// </summary>
        public string ID_Especifico_IN { get; set; } = string.Empty;
        public string Pedido { get; set; } = string.Empty;
        public string Pedido_Cliente { get; set; } = string.Empty;
        public string Clientes_SQL_IN { get; set; } = string.Empty;
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        public string Produtos_SQL_IN { get; set; } = string.Empty;
        public string Descricao_Tecnica { get; set; } = string.Empty;
        public string Filtro_Sell_Restricao_IN_TSQL { get; set; } = string.Empty;

        //ENUMERADORES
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
    }
}
