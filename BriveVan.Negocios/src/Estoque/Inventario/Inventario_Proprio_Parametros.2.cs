/*
 * Holds the options for an own-stock inventory as plain settable properties with no logic of their
 * own. The defaults are eCusto.Medio, eSituacao.Ativos, ePosicao_Saldo.Saldo_Fisico_Positivo,
 * DateTime.MinValue for Data_Referencia and null for Almoxarifado.
 */
using System;

using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Estoque.Inventario
{
    /// <summary>Parâmetros do inventário do estoque próprio</summary>
    public class Inventario_Proprio_Parametros
    {
        #region "Enumeradores"
        // Custo que será utilizado para avaliar os itens do inventário
        public enum eCusto : int
        {
            /// <summary>
            /// The members carry explicit numbers, so their values stay 0 and 1 even if the members
            /// are reordered. The two enums below follow the same rule.
            /// </summary>
            Medio = 0,
            Reposicao = 1
        }
        //-----------------------------------------------------------------------------
        public enum eSituacao : int
        {
            Ativos = 0,
            Todos = 1
        }
        //-----------------------------------------------------------------------------
        public enum ePosicao_Saldo : int
        {
            Saldo_Fisico_Positivo = 0,
            Todos = 1
        }
        #endregion
        #region "Propriedades"
        public eCusto Custo_Utilizado { get; set; } = eCusto.Medio;
        public eSituacao Situacao_Produtos { get; set; } = eSituacao.Ativos;
        public ePosicao_Saldo Posicao_Saldo { get; set; } = ePosicao_Saldo.Saldo_Fisico_Positivo;
        public DateTime Data_Referencia { get; set; } = DateTime.MinValue;
        public clsAlmoxarifado Almoxarifado { get; set; } = null;
        #endregion
    }
}
