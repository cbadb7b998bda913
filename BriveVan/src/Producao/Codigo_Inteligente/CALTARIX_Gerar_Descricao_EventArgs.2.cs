/*
 * Event data that hands a DataTable of rows to event handlers.
 */
using System;

namespace BriveVan.Producao.Codigo_Inteligente
{
    public class CALTARIX_Gerar_Descricao_EventArgs : EventArgs
    {
        public System.Data.DataTable dtDados { get; set; }
    }
}
