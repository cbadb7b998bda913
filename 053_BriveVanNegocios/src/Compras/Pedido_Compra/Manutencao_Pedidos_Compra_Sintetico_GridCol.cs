/*
 * Plain data holder for one purchase order row of a summary grid, with no logic beyond its
 * starting values: numbers start at 0, strings start empty, non-nullable dates start at
 * DateTime.MinValue and the two nullable dates start at null. A fresh instance therefore never
 * returns a null string.
 */
using System;
using System.Runtime.CompilerServices;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    public class Manutencao_Pedidos_Compra_Sintetico_GridCol
    {
        public int GridCol_ID_Pedido { get; set; } = 0;
        public string GridCol_Pkey_Pedido { get; set; } = string.Empty;
        public int GridCol_Aprovacao { get; set; } = 0;        
        public int GridCol_Confirmacao { get; set; } = 0;

        public int GridCol_Eventos { get; set; } = 0;
        public string GridCol_Numero_Pedido { get; set; } = string.Empty;
        /// <summary>
        /// An unset date here reads as DateTime.MinValue, not null, so code that tests for "no
        /// date" must compare against MinValue.
        /// </summary>
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public string GridCol_Fornecedor_Rzs { get; set; } = string.Empty;
        public double GridCol_Total { get; set; } = 0;
        public DateTime GridCol_Maior_Entrega_Atual { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Maior_Entrega_Original { get; set; } = DateTime.MinValue;
        public double GridCol_Perc_Recebido_Qtde { get; set; } = 0;
        public string GridCol_Fornecedor_Fantasia { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Cidade { get; set; } = string.Empty;
        public string GridCol_Fornecedor_UF { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Fone { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Fax { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Site { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Email { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Criticidade { get; set; } = string.Empty;
        public string GridCol_Tipo_Movimento { get; set; } = string.Empty;
        public string GridCol_Transportadora_Rzs { get; set; } = string.Empty;
        public string GridCol_Tipo_Frete { get; set; } = string.Empty;
        public string GridCol_Condicao_Pagamento { get; set; } = string.Empty;
        public string GridCol_Observacoes { get; set; } = string.Empty;
        public int GridCol_Seli_Criticidade { get; set; } = 0;
        public string GridCol_Comprador { get; set; } = string.Empty;
        public string GridCol_Tipo_Pedido { get; set; } = string.Empty;

        /// <summary>
        /// Backing field for the property below, which adds no logic of its own. Null is the
        /// default and means no date has been assigned, unlike the MinValue default of the
        /// non-nullable dates above.
        /// </summary>
        private DateTime? _confirmacaoData = null;
        public DateTime? GridCol_Confirmacao_Data
        {
            get => _confirmacaoData;
            set => _confirmacaoData = value;
        }

        public string GridCol_Confirmacao_Observacao { get; set; } = string.Empty;

        /// <summary>
        /// Same nullable pattern: it stays null until a last receipt date is assigned.
        /// </summary>
        private DateTime? _ultRecebimento = null;
        public DateTime? GridCol_Data_Ultimo_Recebimento
        {
            get => _ultRecebimento;
            set => _ultRecebimento = value;
        }

        /// <summary>
        /// Starts false, and nothing in this class changes it.
        /// </summary>
        public bool GridCol_Email_Interno_Enviado { get; set; } = false;
    }
}
