/*
 * Event data carrying a selected item ID, empty by default, and two untyped auxiliary values.
 */
using System;

namespace BriveVan.Componentes.Util {
    public class CALTARIX_Atualizar_GridEventArgs : EventArgs {

        public string ID_Item_Selecionado { get; set; } = string.Empty;

        public object Auxiliar_01 { get; set; }

        public object Auxiliar_02 { get; set; }
    }
}
