/*
 * Holds one row of a grid as a plain data object: a flat set of auto-properties with no logic,
 * filled and read by other code. Every member is freely settable. A new instance starts with
 * numbers at zero, strings empty, most dates at DateTime.MinValue and the conclusion date null, so
 * none of its strings are null before assignment.
 */
#pragma warning disable 1591
#pragma warning disable 8618

using System;

namespace BriveVan.Negocios.Producao.OP
{
    public class Manutencao_OP_Programacoes_GridCol
    {
        public int   GridCol_ID_Programacao    { get; set; } = 0;
        /// <summary>Read only for its name: the procedure's column that marks a cancelled roll (bit) and the count of reports.</summary>
        public bool  GridCol_Romaneio_Cancelado { get; set; }
        /// <summary>
        /// Has no initializer, so it starts at zero like the explicitly initialized ints; being an
        /// int rather than a bool, it can hold values other than zero and one.
        /// </summary>
        public int   GridCol_Tem_Apontamento   { get; set; }
        public int   GridCol_ID_OP             { get; set; } = 0;
        public int   GridCol_Tipo_Int          { get; set; } = 0;
        public decimal GridCol_Qtde_Programada { get; set; } = 0;
        public decimal GridCol_Qtde_Produzida  { get; set; } = 0;
        public decimal GridCol_Qtde_Desvio     { get; set; } = 0;
        public decimal GridCol_Qtde_Em_RQ      { get; set; } = 0;
        /// <summary>
        /// Stored as given: nothing here derives it from the programmed and produced quantities, so
        /// it can disagree with them if they are set separately.
        /// </summary>
        public decimal GridCol_Perc_Concluido  { get; set; } = 0;
        /// <summary>
        /// The only nullable date, where null means no conclusion date. The other dates fall back
        /// to DateTime.MinValue, so an unset one must be detected by comparing against that value.
        /// </summary>
        public DateTime? GridCol_Data_Conclusao { get; set; } = null;
        public decimal GridCol_Peso_Liquido_Unit { get; set; } = 0;
        public decimal GridCol_Peso_Total_Programado { get; set; } = 0;
        public decimal GridCol_Peso_Total_Produzido  { get; set; } = 0;
        public decimal GridCol_Custo_MP_Total  { get; set; } = 0;
        public decimal GridCol_Custo_PA_Total  { get; set; } = 0;
        public decimal GridCol_Qtde_Lote       { get; set; } = 0;
        public decimal GridCol_Custo_MP_Unit   { get; set; } = 0;
        public decimal GridCol_Custo_MP_Kg     { get; set; } = 0;
        public decimal GridCol_Custo_PA_Unit   { get; set; } = 0;
        public decimal GridCol_Custo_PA_Kg     { get; set; } = 0;
        /// <summary>
        /// Key and text fields start as string.Empty, so a fresh instance can be read or
        /// concatenated without null checks.
        /// </summary>
        public string GridCol_Pkey_Programacao { get; set; } = string.Empty;
        public string GridCol_Pkey_OP          { get; set; } = string.Empty;
        public string GridCol_Produto_Pkey     { get; set; } = string.Empty;
        public string GridCol_Tipo             { get; set; } = string.Empty;
        public DateTime GridCol_Emissao_OP     { get; set; } = DateTime.MinValue;
        public string GridCol_Numero_OP        { get; set; } = string.Empty;
        public DateTime GridCol_Emissao_Programacao { get; set; } = DateTime.MinValue;
        public string GridCol_Sequencia        { get; set; } = string.Empty;
        public string GridCol_Numero_PV        { get; set; } = string.Empty;
        public string GridCol_Cliente          { get; set; } = string.Empty;
        public string GridCol_PV_Doc_Atendido  { get; set; } = string.Empty;
        public string GridCol_PV_Item_Pedido   { get; set; } = string.Empty;
        public string GridCol_Produto_Codigo   { get; set; } = string.Empty;
        public string GridCol_Produto_Descricao { get; set; } = string.Empty;
        public string GridCol_UN               { get; set; } = string.Empty;
        public DateTime GridCol_Previsao_Inicio { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Previsao_Fim    { get; set; } = DateTime.MinValue;
        public string GridCol_Criador          { get; set; } = string.Empty;
        public string GridCol_Observacoes      { get; set; } = string.Empty;
        public string GridCol_Lote             { get; set; } = string.Empty;
        public string GridCol_Ultimo_Apontamento { get; set; } = string.Empty;
        public string GridCol_Posicao          { get; set; } = string.Empty;
        /// <summary>
        /// Kept as a string rather than a bool, so whatever text is assigned is held unchanged.
        /// </summary>
        public string GridCol_Coletor_Bloqueado { get; set; } = string.Empty;
    }
}
