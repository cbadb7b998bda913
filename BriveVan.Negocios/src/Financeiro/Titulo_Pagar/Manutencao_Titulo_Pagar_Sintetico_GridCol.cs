/*
 * Data holder with one settable property per grid column and no logic of its own; every property
 * starts at a fixed default.
 */
using System;


namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{
    public class Manutencao_Titulo_Pagar_Sintetico_GridCol
    {
        #region Propriedades
        public string GridCol_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Auditado and Eventos are integers starting at 0, not booleans.
        /// </summary>
        public int GridCol_Auditado { get; set; } = 0;
        public int GridCol_Eventos { get; set; } = 0;
        /// <summary>
        /// Dates start at DateTime.MinValue and strings start empty, so an unassigned column never
        /// holds null.
        /// </summary>
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public string GridCol_Fornecedor_Rzs { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Fantasia { get; set; } = string.Empty;
        public DateTime GridCol_Vencimento { get; set; } = DateTime.MinValue;
        public string GridCol_Documento { get; set; } = string.Empty;
        public string GridCol_Descricao { get; set; } = string.Empty;
        /// <summary>
        /// Money columns start at Double.MinValue instead of zero, so an unassigned value stays
        /// distinguishable from a real 0.
        /// </summary>
        public double GridCol_Valor_Emissao { get; set; } = Double.MinValue;
        public double GridCol_Valor_Liquido { get; set; } = Double.MinValue;
        public double GridCol_Valor_Quitado { get; set; } = Double.MinValue;
        public string GridCol_Cheque { get; set; } = string.Empty;
        public DateTime GridCol_Vencto_Original { get; set; } = DateTime.MinValue;
        public string GridCol_Banco_Portador { get; set; } = string.Empty;
        public string GridCol_Plano_Conta { get; set; } = string.Empty;
        public string GridCol_Grupo_Plano_Conta { get; set; } = string.Empty;
        public string GridCol_Carteira { get; set; } = string.Empty;
        public string GridCol_Tipo_Pagamento { get; set; } = string.Empty;
        public string GridCol_Centro { get; set; } = string.Empty;
        public double GridCol_Acrescimos { get; set; } = Double.MinValue;
        public double GridCol_Descontos { get; set; } = Double.MinValue;
        public string GridCol_Observacoes { get; set; } = string.Empty;
        public string GridCol_Filial { get; set; } = string.Empty;
        #endregion
    }
}
