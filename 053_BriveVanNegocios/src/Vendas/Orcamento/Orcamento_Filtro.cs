/*
 * Holds the search conditions that Manutencao_Orcamento_Sintetico.Atualizar_Grid turns into
 * stored-procedure parameters. The defaults mean no filter: int.MinValue for ID_Especifico, null
 * objects, empty strings and Data_Preenchida false. The two enums are sent as their numeric
 * values, and the SQL_IN strings go to the procedure unchanged.
 */
using BriveVan.Objetos;
using System;


namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Orcamento_Filtro
    {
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

        /// <summary>
        /// Any value other than int.MinValue makes Atualizar_Grid ignore every other property.
        /// </summary>
        public int ID_Especifico { get; set; } = int.MinValue;
        public clsFilial Filial { get; set; } = null;
        public clsPosicao_Orcamento Posicao_Orcamento { get; set; } = null;
        public string Orcamento { get; set; } = string.Empty;
        public string Pedido_Cliente { get; set; } = string.Empty;
        public string Clientes_SQL_IN { get; set; } = string.Empty;
        public eTipo_Filtro_Data Tipo_Filtro_Data { get; set; } = eTipo_Filtro_Data.Emissao;
        public bool Data_Preenchida { get; set; } = false;
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        public eTipo_Filtro_Produto Tipo_Filtro_Produto { get; set; } = eTipo_Filtro_Produto.Item;
        public string Produtos_SQL_IN { get; set; } = string.Empty;
    }
}
