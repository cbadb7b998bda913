/*
 * Holds one row of values as plain public auto-properties. Each property can be read and written
 * on its own, with no validation, so callers can fill them in any order. A new instance never
 * returns null from its non-nullable strings, which start empty, or its non-nullable DateTimes,
 * which start at DateTime.MinValue. GridCol_Possui_Titulos is the only computed member: it derives
 * a 0-or-1 flag from GridCol_Qtde_Titulos_Pagar on every read, so the two always agree.
 */
using System;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    /// <summary>
    /// Instances share no static state and have only the default constructor, so the property
    /// initializers below supply every default value.
    /// </summary>
    public class Manutencao_Pedidos_Compra_Sintetico_GridCol
    {
        public int GridCol_ID_Pedido { get; set; }
        public int GridCol_Aprovacao { get; set; }
        public int GridCol_Confirmacao { get; set; }
        public int GridCol_Eventos { get; set; }
        /// <summary>
        /// Nothing is stored for this read-only property; its value is recomputed on each get, so
        /// changing GridCol_Qtde_Titulos_Pagar is the only way to change it.
        /// </summary>
        public int GridCol_Possui_Titulos
        {
            get
            {
                // Only a strictly positive count yields 1, and zero and negative counts both yield
                // 0. For example, a count of 3 gives 1, while 0 or -2 gives 0.
                if (GridCol_Qtde_Titulos_Pagar > 0)
                {
                    return 1;
                }
                return 0;
            }
        }
        public decimal GridCol_Total { get; set; }
        public int GridCol_Seli_Criticidade { get; set; }
        /// <summary>
        /// For this non-nullable date, DateTime.MinValue stands for "never assigned", so readers
        /// must compare against MinValue rather than null.
        /// </summary>
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public string GridCol_Pkey_Pedido { get; set; } = string.Empty;
        public string GridCol_Numero_Pedido { get; set; } = string.Empty;
        public DateTime GridCol_Criacao_Data { get; set; } = DateTime.MinValue;
        /// <summary>
        /// This date is nullable, unlike the emission and creation dates, so an unassigned value
        /// reads as null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? GridCol_Confirmacao_Data { get; set; }
        public decimal GridCol_Perc_Recebido_Qtde { get; set; }
        public DateTime? GridCol_Data_Ultimo_Recebimento { get; set; }
        public bool GridCol_Email_Interno_Enviado { get; set; }
        public string GridCol_Fornecedor_Rzs { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Fantasia { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Cidade { get; set; } = string.Empty;
        public string GridCol_Fornecedor_UF { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Fone { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Fax { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Site { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Email { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Criticidade { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Obs_PC { get; set; } = string.Empty;
        /// <summary>
        /// This count drives GridCol_Possui_Titulos, and any int is accepted, including negatives.
        /// </summary>
        public int GridCol_Qtde_Titulos_Pagar { get; set; }
        public string GridCol_Tipo_Movimento { get; set; } = string.Empty;
        public string GridCol_Transportadora_Rzs { get; set; } = string.Empty;
        public string GridCol_Tipo_Frete { get; set; } = string.Empty;
        public string GridCol_Condicao_Pagamento { get; set; } = string.Empty;
        public string GridCol_Observacoes { get; set; } = string.Empty;
        public string GridCol_Comprador { get; set; } = string.Empty;
        public string GridCol_Tipo_Pedido { get; set; } = string.Empty;
        public string GridCol_Confirmacao_Observacao { get; set; } = string.Empty;
        /// <summary>
        /// Like the emission date, both delivery dates default to DateTime.MinValue when never
        /// assigned.
        /// </summary>
        public DateTime GridCol_Maior_Entrega_Atual { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Maior_Entrega_Original { get; set; } = DateTime.MinValue;
        /// <summary>
        /// These three totals are plain decimals that default to 0, and nothing here ties them to
        /// GridCol_Total or checks that they add up.
        /// </summary>
        public decimal GridCol_Total_Entregue { get; set; }
        public decimal GridCol_Total_Cancelado { get; set; }
        public decimal GridCol_Total_Pendente { get; set; }
        public string GridCol_Fiin_Doc_Arquivo { get; set; } = string.Empty;
        public string GridCol_Filial { get; set; } = string.Empty;
        public string GridCol_Filial_Faturamento { get; set; } = string.Empty;
        /// <summary>
        /// These sixteen nullable dates have no initializer, so they start as null.
        /// </summary>
        public DateTime? diext_datetime_01 { get; set; }
        public DateTime? diext_datetime_02 { get; set; }
        public DateTime? diext_datetime_03 { get; set; }
        public DateTime? diext_datetime_04 { get; set; }
        public DateTime? diext_datetime_05 { get; set; }
        public DateTime? diext_datetime_06 { get; set; }
        public DateTime? diext_datetime_07 { get; set; }
        public DateTime? diext_datetime_08 { get; set; }
        public DateTime? diext_datetime_09 { get; set; }
        public DateTime? diext_datetime_10 { get; set; }
        public DateTime? diext_datetime_11 { get; set; }
        public DateTime? diext_datetime_12 { get; set; }
        public DateTime? diext_datetime_13 { get; set; }
        public DateTime? diext_datetime_14 { get; set; }
        public DateTime? diext_datetime_15 { get; set; }
        public DateTime? diext_datetime_16 { get; set; }
        /// <summary>
        /// These sixteen nullable decimals also start as null, so an unset value can be told apart
        /// from zero.
        /// </summary>
        public decimal? diext_numeric_01 { get; set; }
        public decimal? diext_numeric_02 { get; set; }
        public decimal? diext_numeric_03 { get; set; }
        public decimal? diext_numeric_04 { get; set; }
        public decimal? diext_numeric_05 { get; set; }
        public decimal? diext_numeric_06 { get; set; }
        public decimal? diext_numeric_07 { get; set; }
        public decimal? diext_numeric_08 { get; set; }
        public decimal? diext_numeric_09 { get; set; }
        public decimal? diext_numeric_10 { get; set; }
        public decimal? diext_numeric_11 { get; set; }
        public decimal? diext_numeric_12 { get; set; }
        public decimal? diext_numeric_13 { get; set; }
        public decimal? diext_numeric_14 { get; set; }
        public decimal? diext_numeric_15 { get; set; }
        public decimal? diext_numeric_16 { get; set; }
        /// <summary>
        /// These sixteen strings instead start as empty strings, so an unset value cannot be told
        /// apart from one explicitly set to empty.
        /// </summary>
        public string diext_varchar_01 { get; set; } = string.Empty;
        public string diext_varchar_02 { get; set; } = string.Empty;
        public string diext_varchar_03 { get; set; } = string.Empty;
        public string diext_varchar_04 { get; set; } = string.Empty;
        public string diext_varchar_05 { get; set; } = string.Empty;
        public string diext_varchar_06 { get; set; } = string.Empty;
        public string diext_varchar_07 { get; set; } = string.Empty;
        public string diext_varchar_08 { get; set; } = string.Empty;
        public string diext_varchar_09 { get; set; } = string.Empty;
        public string diext_varchar_10 { get; set; } = string.Empty;
        public string diext_varchar_11 { get; set; } = string.Empty;
        public string diext_varchar_12 { get; set; } = string.Empty;
        public string diext_varchar_13 { get; set; } = string.Empty;
        public string diext_varchar_14 { get; set; } = string.Empty;
        public string diext_varchar_15 { get; set; } = string.Empty;
        public string diext_varchar_16 { get; set; } = string.Empty;
    }
}
