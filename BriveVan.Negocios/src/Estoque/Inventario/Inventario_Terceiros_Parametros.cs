/*
 * Holds the filter for an inventory of third-party goods: a date range that its setters widen to
 * whole days, the movement types to include, and the inventory that supplies the opening balance.
 */
using System;
using System.Collections.Generic;

using CALTARIX;

using BriveVan.Objetos;
using BriveVan.Objetos.Inventario;

namespace BriveVan.Negocios.Estoque.Inventario
{
    public class Inventario_Terceiros_Parametros
    {
        private DateTime myData_Inicial = DateTime.MinValue;
        public DateTime Data_Inicial
        {
            get { return myData_Inicial; }
            // Formats the value to midnight and parses it back. Any time of day set here becomes
            // 00:00:00 of the same date.
            set { myData_Inicial = Convert.ToDateTime(value.ToString("yyyy-MM-dd 00:00:00")); }
        }

        private DateTime myData_Final = DateTime.MinValue;
        public DateTime Data_Final
        {
            get { return myData_Final; }
            // Sets the time to 23:59:59 of the same date, so a range from one day to another
            // covers both whole days down to the last second.
            set { myData_Final = Convert.ToDateTime(value.ToString("yyyy-MM-dd 23:59:59")); }
        }

        public List<clsTipo_Movimento> Tipos_Movimento { get; set; } = new List<clsTipo_Movimento>();

        public clsInventario Inventario_Saldo_Inicial { get; set; }
    }
}
