/*
 * Plain holder for the values of one lot of an item. Text fields default to an empty string and
 * Data defaults to DateTime.MinValue, while Validade uses null to mean that no expiry date is set.
 */
using System;


using CALTARIX;
using CALTARIX.Extensions;

//BriveVan.Global.Std
using static BriveVan.Global.GlobalUtil;

//BriveVan.Negocios.Std
using BriveVan.Negocios;

namespace BriveVan.Negocios.Estoque.Identificacao_Lote
{
    #region Auxiliar

    /// <summary>
    /// Armazena os parâmetros de cada lote referente a cada item
    /// </summary>
    public class Parametros_Lote
    {
        #region Propriedades

        public string Numero { get; set; } = "";
        public decimal Quantidade { get; set; }
        public DateTime Data { get; set; } = DateTime.MinValue;
        public DateTime? Validade { get; set; }
        public string Localizacao { get; set; } = "";
        public decimal Comprimento { get; set; }
        public decimal Largura { get; set; }

        #endregion
    }
    
    #endregion
}
