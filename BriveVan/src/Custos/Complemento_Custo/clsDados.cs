/*
 * Holds one row of product and cost figures as plain settable properties: four strings that start
 * as empty and ten decimals that start at zero. It does no calculation or validation, so any
 * relation between the figures, such as a total matching a quantity times a cost, must be kept by
 * the code that fills them.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Grid;
using System;

namespace BriveVan.Custos.Complemento_Custo
{
    public class clsDados
    {
        /// <summary>
        /// Starts as String.Empty instead of null, so a new instance never reads null here unless a
        /// caller assigns null.
        /// </summary>
        public string prod_pkey { get; set; } = String.Empty;
        public string Codigo { get; set; } = String.Empty;
        public string Descricao { get; set; } = String.Empty;
        public string UN { get; set; } = String.Empty;
        /// <summary>
        /// Each decimal has an explicit backing field set to zero, and its property passes values
        /// through unchanged, with no rounding.
        /// </summary>
        private decimal _base_Rateio_Quantidade = 0;
        public decimal Base_Rateio_Quantidade { get => _base_Rateio_Quantidade; set => _base_Rateio_Quantidade = value ; }
        private decimal _base_Rateio_Custo = 0;
        public decimal Base_Rateio_Custo { get => _base_Rateio_Custo; set => _base_Rateio_Custo = value; }
        private decimal _base_Rateio_Total = 0;
        public decimal Base_Rateio_Total { get => _base_Rateio_Total; set => _base_Rateio_Total = value; }
        private decimal _percentual = 0;
        public decimal Percentual { get => _percentual; set => _percentual = value; }
        private decimal _saldo_Atual = 0;
        public decimal Saldo_Atual { get => _saldo_Atual; set => _saldo_Atual = value; }
        private decimal _custo_Medio_Atual = 0;
        public decimal Custo_Medio_Atual { get => _custo_Medio_Atual; set => _custo_Medio_Atual = value; }
        private decimal _custo_Total_Atual = 0;
        public decimal Custo_Total_Atual { get => _custo_Total_Atual; set => _custo_Total_Atual = value; }
        private decimal _custo_Absorvido_Total = 0;
        public decimal Custo_Absorvido_Total { get => _custo_Absorvido_Total; set => _custo_Absorvido_Total = value; }
        private decimal _novo_Custo_Medio = 0;
        public decimal Novo_Custo_Medio { get => _novo_Custo_Medio; set => _novo_Custo_Medio = value; }
        private decimal _novo_Custo_Total = 0;
        public decimal Novo_Custo_Total { get => _novo_Custo_Total; set => _novo_Custo_Total = value; }
    }
}
