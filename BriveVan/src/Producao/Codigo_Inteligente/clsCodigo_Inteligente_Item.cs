/*
 * Holds one product line of an intelligent code, with its identification, quantity, cost and
 * price, totals derived on each read, and flags and messages for a user interface to show.
 */
using System;

namespace BriveVan.Producao.Codigo_Inteligente
{
    public class clsCodigo_Inteligente_Item
    {
        #region atributos

        public string Prod_Pkey { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string UN { get; set; } = string.Empty;
        /// <summary>
        /// decimal.MinValue marks these three values as not yet set; reading a total while one
        /// factor is still unset and the other exceeds 1 in magnitude throws OverflowException.
        /// </summary>
        public decimal Quantidade { get; set; } = decimal.MinValue;
        public decimal Custo { get; set; } = decimal.MinValue;
        public decimal Preco { get; set; } = decimal.MinValue;

        /// <summary>
        /// Recomputed on every read, for example Quantidade 3 and Custo 2.50 give 7.50.
        /// </summary>
        public decimal Custo_Total { get => Quantidade * Custo; }
        public decimal Preco_Total { get => Quantidade * Preco;  }
        public bool Ativo { get; set; }
        public string Observacoes { get; set; } = string.Empty;
        public string Observacoes_Alerta { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue means no cost date has been set.
        /// </summary>
        public DateTime Data_Custo { get; set; } = DateTime.MinValue;
        public string UI_Mensagem_Informativa { get; set; } = string.Empty;
        public bool UI_Exibir_Alerta_de_Item_Inativo { get; set; } = false;
        public bool UI_Exibir_Alerta_de_Custo_Antigo { get; set; } = false;
        public bool UI_Exibir_Alerta_de_Observacao { get; set; } = false;
        #endregion
        #region variaveis internas

        public string Origem_Patg_Pkey { get; set; } = string.Empty;
        public string Origem_Observacoes { get; set; } = string.Empty;


        #endregion

        public clsCodigo_Inteligente_Item()
        {
        }
    }
}
