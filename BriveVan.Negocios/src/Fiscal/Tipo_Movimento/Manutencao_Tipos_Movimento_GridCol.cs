/*
 * Holds one grid row for a movement type: its type as clsTipo_Movimento.eTipo, a numeric ID and a
 * set of text cells for key, code, name, stock, invoice, CFOP and the operation kinds. The class
 * has no logic.
 */
using CALTARIX;
using System;

namespace BriveVan.Negocios.Fiscal.Tipo_Movimento
{
    public class Manutencao_Tipos_Movimento_GridCol
    {
        public BriveVan.Objetos.clsTipo_Movimento.eTipo Tipo { get; set; }

        /// <summary>
        /// Starts at int.MinValue, so a row whose ID was never assigned can be told apart from any
        /// real ID.
        /// </summary>
        public int      GridCol_ID                          { get; set; } = int.MinValue;
        /// <summary>
        /// Every text cell starts as String.Empty, so a new row never holds null in these
        /// properties unless a caller assigns null.
        /// </summary>
        public string   GridCol_Pkey                        { get; set; } = String.Empty;
        public string   GridCol_Completo                    { get; set; } = String.Empty;
        public string   GridCol_Tipo                        { get; set; } = String.Empty;
        public string   GridCol_Codigo                      { get; set; } = String.Empty;
        public string   GridCol_Nome                        { get; set; } = String.Empty;
        public string   GridCol_Movimenta_Estoque           { get; set; } = String.Empty;
        public string   GridCol_Gera_Nota_Fiscal            { get; set; } = String.Empty;
        public string   GridCol_CFOP                        { get; set; } = String.Empty;
        public string   GridCol_Movimento_Venda             { get; set; } = String.Empty;
        public string   GridCol_Movimento_Compra            { get; set; } = String.Empty;
        public string   GridCol_Movimento_Devolucao_Venda   { get; set; } = String.Empty;
        public string   GridCol_Movimento_Devolucao_Compra  { get; set; } = String.Empty;
    }
}
