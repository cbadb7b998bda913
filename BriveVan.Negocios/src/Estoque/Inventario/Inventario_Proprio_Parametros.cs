/*
 * Holds the options for an own inventory: the balance reference date, cost basis, product
 * situation filter, balance position filter and storeroom.
 */
using System;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Estoque.Inventario
{
    /// <summary>
    /// Parâmetros do inventário próprio.
    /// </summary>
    public class Inventario_Proprio_Parametros
    {
        /// <summary>
        /// The enum values start at 0, so an unset property means Medio, Ativos and
        /// Saldo_Fisico_Positivo respectively.
        /// </summary>
        public enum eCusto
        {
            Medio = 0,
            Reposicao = 1
        }

        public enum eSituacao
        {
            Ativos = 0,
            Todos = 1
        }

        public enum ePosicao_Saldo
        {
            Saldo_Fisico_Positivo = 0,
            Todos = 1
        }

        /// <summary>
        /// Data de referência do saldo.
        /// </summary>
        public DateTime Data_Referencia { get; set; } = DateTime.MinValue;
        public eCusto Custo_Utilizado { get; set; }
        public eSituacao Situacao_Produtos { get; set; }
        public ePosicao_Saldo Posicao_Saldo { get; set; }
        public clsAlmoxarifado Almoxarifado { get; set; }
    }
}
