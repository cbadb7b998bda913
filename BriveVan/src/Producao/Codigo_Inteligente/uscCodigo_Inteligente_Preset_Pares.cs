using System;

namespace BriveVan.Producao.Codigo_Inteligente
{
    /// <summary>
    /// One attribute/value pair of the preset grid (uscCodigo_Inteligente_Preset): the attribute id (prsat_id) and the
    /// chosen value id (prsav_id, empty when nothing is chosen). Raised alone on a click, or one per column on Processar.
    /// </summary>
    public class uscCodigo_Inteligente_Preset_Pares : EventArgs
    {
        public string Atributo_prsat_id { get; set; } = string.Empty;
        public string Valor_prsav_id { get; set; } = string.Empty;
    }
}
