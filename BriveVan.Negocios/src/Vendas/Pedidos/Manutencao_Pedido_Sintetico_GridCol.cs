/*
 * Holds one row of a synthetic sales-order maintenance grid as a flat set of settable properties
 * with no behaviour. Strings start empty and most numbers start at zero. GridCol_Dias_Emissao and
 * GridCol_Participacao start at their type's MinValue, and several dates are nullable, so an unset
 * value in those fields differs from a real zero.
 */
using System;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    public class Manutencao_Pedido_Sintetico_GridCol
    {
        public int GridCol_ID_Pedido { get; set; } = 0;
        public string GridCol_Pkey_Pedido { get; set; } = string.Empty;
        public string GridCol_Cliente_Pkey { get; set; } = string.Empty;
        public int GridCol_Criticidade { get; set; } = 0;
        public int GridCol_Eventos { get; set; } = 0;
        public int GridCol_Financeiro { get; set; } = 0;
        public string GridCol_Pedido { get; set; } = string.Empty;
        /// <summary>
        /// This date and GridCol_Data_Entrega are non-nullable, so when unset they read as
        /// DateTime.MinValue, not null.
        /// </summary>
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Data_Entrega { get; set; } = DateTime.MinValue;
        public string GridCol_Cliente_Rzs { get; set; } = string.Empty;
        public string GridCol_Cliente_Fantasia { get; set; } = string.Empty;
        public string GridCol_Tipo_de_Pedido { get; set; } = string.Empty;
        public long GridCol_sopo_color { get; set; } = 0L;
        /// <summary>
        /// Has no initializer, so it starts at 0 like any decimal.
        /// </summary>
        public decimal GridCol_Total { get; set; }
        public string GridCol_Vendedor_01 { get; set; } = string.Empty;
        public string GridCol_Vendedor_02 { get; set; } = string.Empty;
        public string GridCol_Ref_Cliente { get; set; } = string.Empty;
        public string GridCol_Usuario_Criador { get; set; } = string.Empty;
        public string GridCol_Usuario_Ult_Alteracao { get; set; } = string.Empty;
        public string GridCol_Canal { get; set; } = string.Empty;
        public string GridCol_Cidade_Comercial { get; set; } = string.Empty;
        public string GridCol_UF_Comercial { get; set; } = string.Empty;
        public string GridCol_Cidade_Entrega { get; set; } = string.Empty;
        public string GridCol_UF_Entrega { get; set; } = string.Empty;
        public string GridCol_Telefone { get; set; } = string.Empty;
        public string GridCol_CPF_CNPJ { get; set; } = string.Empty;
        /// <summary>
        /// Nullable, unlike the emission and delivery dates above, so a missing date here is null.
        /// </summary>
        public DateTime? GridCol_Data_Solicitacao { get; set; }
        /// <summary>
        /// Starts at int.MinValue instead of 0, so an unset day count can be told apart from zero
        /// days.
        /// </summary>
        public int GridCol_Dias_Emissao { get; set; } = int.MinValue;
        public DateTime? GridCol_CRM_Ultimo_Contato { get; set; }
        public string GridCol_CRM_Ultimo_Flw_Up { get; set; } = string.Empty;
        public DateTime? GridCol_Data_Fat_Programado { get; set; }
        public decimal GridCol_Participacao { get; set; } = decimal.MinValue;
        public string GridCol_Contato { get; set; } = string.Empty;
        public string GridCol_Tipo_Movimento { get; set; } = string.Empty;
        public string GridCol_Serie_Fiscal { get; set; } = string.Empty;
    }
}
