using System;
using System.Collections.Generic;

namespace BriveVan.Producao.Codigo_Inteligente
{
    /// <summary>
    /// Raised by the preset grid's Processar (uscCodigo_Inteligente_Preset.CALTARIX_Executar_Processar): the TAG built,
    /// the free additional text and one pair per attribute column.
    /// </summary>
    public class uscCodigo_Inteligente_Preset_EventArgs : EventArgs
    {
        public string CALTARIX_TAG { get; set; } = string.Empty;
        public string CALTARIX_Info_Adicional_Livre { get; set; } = string.Empty;
        public List<uscCodigo_Inteligente_Preset_Pares> CALTARIX_Pares { get; } = new List<uscCodigo_Inteligente_Preset_Pares>();
    }
}
