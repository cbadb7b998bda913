/*
 * Holds one step's state: its type, its control, a suggested tag, and the attribute and value
 * chosen in it, with formation, formula, unit, maximum-width and pitch data. Limpar clears only
 * part of the chosen value.
 */
namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    public class UtilStepItem
    {
        public UtilGerador.eTipo_Borr_PU Tipo { get; set; } = UtilGerador.eTipo_Borr_PU.Indefinido;
        /// <summary>
        /// Starts as null until a control is assigned.
        /// </summary>
        public uscStep_Generico Control_Step { get; set; } = null;
        public string TAG_Sugerida { get; set; } = string.Empty;
        public string Selecionado_scatr_id { get; set; } = string.Empty;
        public string Selecionado_scatr_nome { get; set; } = string.Empty;
        public string Selecionado_scatr_apelido { get; set; } = string.Empty;
        public string Selecionado_scatv_id { get; set; } = string.Empty;
        public string Selecionado_scatv_nome { get; set; } = string.Empty;
        public string Selecionado_scatv_formacao_codigo { get; set; } = string.Empty;
        public string Selecionado_scatv_formacao_descricao { get; set; } = string.Empty;
        public string Selecionado_scatv_tag_parcial { get; set; } = string.Empty;
        public string Selecionado_scatv_formula_codigo_pa { get; set; } = string.Empty;
        public string Selecionado_scatv_formula_descricao_pa { get; set; } = string.Empty;
        public string Selecionado_scatv_unidade_medida_pa { get; set; } = string.Empty;
        /// <summary>
        /// Number, text and tag forms of the maximum width are set separately, and nothing here
        /// keeps them in step.
        /// </summary>
        public decimal Selecionado_Largura_Maxima { get; set; } = 0;
        public string Selecionado_Largura_Maxima_Texto { get; set; } = string.Empty;
        public string Selecionado_Largura_Maxima_TAG { get; set; } = string.Empty;
        public string Selecionado_scatv_tipo_ficha_tecnica { get; set; } = string.Empty;
        public decimal Selecionado_scatv_passo_tamanho { get; set; } = 0;
        /// <summary>
        /// Resets only the value id and name, while the attribute, formula, width and pitch fields
        /// keep their old contents.
        /// </summary>
        public void Limpar()
        {
            this.Selecionado_scatv_id = string.Empty;
            this.Selecionado_scatv_nome = string.Empty;
        }
    }
}
