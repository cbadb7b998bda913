using System;
using System.Collections.Generic;

using BriveVan.Objetos;
using BriveVan.Objetos.Inventario;

using CALTARIX.Extensions;

namespace BriveVan.Negocios.Estoque.Inventario
{
    /// <summary>Informações para geração da lista de itens de terceiros</summary>
    public class Inventario_Terceiros_Parametros
    {
        #region Propriedades
        // Força o início do dia na data inicial e o fim do dia na data final
        public DateTime Data_Inicial { get => myData_Inicial; 
            // Drops the time of day, so a value at 14:30 becomes midnight of the same day.
            set { myData_Inicial = Convert.ToDateTime(value.ToString("yyyy-MM-dd 00:00:00")); } }
        /// <summary>
        /// Sets the end to 23:59:59, so a time inside the last second of the day falls outside the
        /// range.
        /// </summary>
        public DateTime Data_Final { get => myData_Final; set { myData_Final = Convert.ToDateTime(value.ToString("yyyy-MM-dd 23:59:59")); } }
        public List<clsTipo_Movimento> Tipos_Movimento { get; set; } = new List<clsTipo_Movimento>();
        /// <summary>
        /// Null means no inventory was chosen as the opening balance.
        /// </summary>
        public clsInventario Inventario_Saldo_Inicial { get; set; } = null;
        //
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;
        #endregion
    }
}
