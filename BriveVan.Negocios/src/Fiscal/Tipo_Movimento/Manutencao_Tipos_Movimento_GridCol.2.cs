/*
 * Carries one movement type for the grid, filled from one result row by
 * Manutencao_Tipos_Movimento.Atualizar_Grid.
 */
using System;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Fiscal.Tipo_Movimento
{
    public class Manutencao_Tipos_Movimento_GridCol
    {
        /// <summary>
        /// No initializer: keeps the enum's default value when moty_tipo is neither E nor S.
        /// </summary>
        public clsTipo_Movimento.eTipo Tipo { get; set; }

        /// <summary>
        /// Int32.MinValue until Atualizar_Grid overwrites it from moty_id. The string properties
        /// start empty, the same value ToString gives for a null column.
        /// </summary>
        public int GridCol_ID { get; set; } = Int32.MinValue;
        public string GridCol_Pkey { get; set; } = String.Empty;
        public string GridCol_Completo { get; set; } = String.Empty;
        public string GridCol_Tipo { get; set; } = String.Empty;
        public string GridCol_Codigo { get; set; } = String.Empty;
        public string GridCol_Nome { get; set; } = String.Empty;
        public string GridCol_Movimenta_Estoque { get; set; } = String.Empty;
        public string GridCol_Gera_Nota_Fiscal { get; set; } = String.Empty;
        public string GridCol_CFOP { get; set; } = String.Empty;
        public string GridCol_Movimento_Venda { get; set; } = String.Empty;
        public string GridCol_Movimento_Compra { get; set; } = String.Empty;
        public string GridCol_Movimento_Devolucao_Venda { get; set; } = String.Empty;
        public string GridCol_Movimento_Devolucao_Compra { get; set; } = String.Empty;
    }
}
