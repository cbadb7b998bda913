using System;

namespace BriveVan.Producao.Codigo_Inteligente
{
    public class clsCodigo_Inteligente_Item
    {
        // Persistido no banco de dados
        public decimal Custo_Total      { get { return Quantidade * Custo; }}
        /// <summary>
        /// Both totals are recomputed from Quantidade on every read and have no setter, so changing
        /// Quantidade, Custo or Preco updates them at once.
        /// </summary>
        public decimal Preco_Total      { get { return Quantidade * Preco; }}
        public string Prod_Pkey         { get; set; } = string.Empty;
        public string Codigo            { get; set; } = string.Empty;
        public string Descricao         { get; set; } = string.Empty;
        public string UN                { get; set; } = string.Empty;
        /// <summary>
        /// Quantidade, Custo and Preco start at decimal.MinValue, so read the totals only after
        /// both factors are set. Multiplying MinValue by any factor whose absolute value is above
        /// 1, for example 2 × MinValue, throws OverflowException.
        /// </summary>
        public decimal Quantidade       { get; set; } = decimal.MinValue;
        public decimal Custo            { get; set; } = decimal.MinValue;
        public decimal Preco            { get; set; } = decimal.MinValue;
        public string Observacoes       { get; set; } = string.Empty;
        public bool Ativo               { get; set; } = false;

        /// <summary>
        /// DateTime.MinValue stands for a cost that has no date yet.
        /// </summary>
        public DateTime Data_Custo      { get; set; } = DateTime.MinValue;
        
        // Campos utilizados temporariamente na tela (Propriedades não persistidas no banco de dados)
        public string UI_Mensagem_Informativa   { get; set; } = string.Empty;

        // Campos utilizados temporariamente no exportar configurador
        public bool UI_Exibir_Alerta_de_Item_Inativo { get; set; } = false;
        public bool UI_Exibir_Alerta_de_Custo_Antigo { get; set; } = false;
        public bool UI_Exibir_Alerta_de_Observacao { get; set; } = false;
        public string Observacoes_Alerta { get; set; } = string.Empty;

        // Origem deste item, para permitir ações no item e outras regras
        public string Origem_Patg_Pkey          { get; set; } = string.Empty;   // Origem do codigo inteligente desse item
        public string Origem_Observacoes        { get; set; } = string.Empty;
  
        public clsCodigo_Inteligente_Item() 
        {

        }
    }
}
