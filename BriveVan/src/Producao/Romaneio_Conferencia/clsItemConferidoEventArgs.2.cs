/*
 * Event data holding a list of entries, each pairing a production order allocation with a decimal
 * quantity.
 */
#region Imports

using BriveVan.Objetos;
using System;
using System.Collections.Generic;

#endregion Imports

namespace BriveVan.Producao.Romaneio_Conferencia
{
    public class clsItemConferidoEventArgs : EventArgs
    {
        #region Properties

        /// <summary>
        /// Starts as an empty list, not null, so handlers can iterate unless a caller assigns null.
        /// </summary>
        public List<Item> Items { get; set; } = new List<Item>();

        #endregion Properties

        public class Item
        {
            #region Properties

            public clsOrdem_Producao_Alocacao Ordem_Producao_Alocacao { get; set; } = null;

            /// <summary>
            /// Defaults to zero.
            /// </summary>
            public decimal Quantidade { get; set; } = 0;

            #endregion Properties
        }
    }
}
