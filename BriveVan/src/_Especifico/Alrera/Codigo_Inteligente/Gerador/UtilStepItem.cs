/*
 * Pairs a uscStep_Generico control with the attribute and value selected in it, as plain
 * properties whose strings start empty rather than null. Tipo starts as eTipo_Borr_PU.Indefinido
 * until a caller sets it.
 */
namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    public class UtilStepItem
    {
        /// <summary>
        /// Has no default, so it stays null until assigned.
        /// </summary>
        public uscStep_Generico Control_Step { get; set; }
        public Gerador.UtilGerador.eTipo_Borr_PU Tipo { get; set; } = UtilGerador.eTipo_Borr_PU.Indefinido;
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
        public string Selecionado_Largura_Maxima_Texto { get; set; } = string.Empty;
        /// <summary>
        /// Kept apart from its text and TAG forms; nothing here keeps the three in agreement.
        /// </summary>
        public decimal Selecionado_Largura_Maxima { get; set; }
        public string Selecionado_Largura_Maxima_TAG { get; set; } = string.Empty;
        public decimal Selecionado_scatv_passo_tamanho { get; set; }
        public string Selecionado_scatv_tipo_ficha_tecnica { get; set; } = string.Empty;
        /// <summary>
        /// Resets only the selected value's id and name; Tipo, TAG_Sugerida, the attribute fields,
        /// the width and step fields and the other scatv fields keep their contents, so a full
        /// reset must clear them separately.
        /// </summary>
        public void Limpar()
        {
            Selecionado_scatv_id = string.Empty;
            Selecionado_scatv_nome = string.Empty;
        }
    }
}
