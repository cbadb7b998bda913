/*
 * Event data holding a list of entries, each pairing a production order allocation with a decimal
 * quantity.
 */
using System;
using System.Collections.Generic;

using BriveVan.Objetos;

namespace BriveVan.Producao.Romaneio_Conferencia
{
    public class clsItemConferidoEventArgs : EventArgs
    {
        public class Item
        {
            public clsOrdem_Producao_Alocacao Ordem_Producao_Alocacao { get; set; }
            public decimal Quantidade { get; set; }
        }

        /// <summary>
        /// Starts empty rather than null, so a new instance can be enumerated or appended to
        /// directly.
        /// </summary>
        public List<Item> Items { get; set; } = new List<Item>();
    }
}
