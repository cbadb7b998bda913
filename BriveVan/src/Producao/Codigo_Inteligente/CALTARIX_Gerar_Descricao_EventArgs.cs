/*
 * Event data that carries a DataTable, which stays null until a caller sets it.
 */
using System;
using System.Data;

namespace BriveVan.Producao.Codigo_Inteligente {
    public class CALTARIX_Gerar_Descricao_EventArgs : EventArgs {
        public DataTable dtDados { get; set; }
    }
}
