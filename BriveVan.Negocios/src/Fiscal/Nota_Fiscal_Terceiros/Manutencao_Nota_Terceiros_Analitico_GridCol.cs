/*
 * Holds one row of the Nota_Terceiros analytic grid as plain settable properties, filled column by
 * column by Manutencao_Nota_Terceiros_Analitico.Atualizar_Grid from the stored procedure's result;
 * the class has no logic of its own.
 */
using System;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    public class Manutencao_Nota_Terceiros_Analitico_GridCol
    {
        /// <summary>
        /// int.MinValue marks an item whose ID was never set; each item built by Atualizar_Grid
        /// overwrites it with the row's value.
        /// </summary>
        public int GridCol_ID { get; set; } = int.MinValue;
        /// <summary>
        /// Strings default to empty rather than null, and the loader's ToString calls also yield
        /// empty for DBNull, so these text fields need no null checks.
        /// </summary>
        public string GridCol_Fiin_Pkey { get; set; } = string.Empty;
        public string GridCol_Fiit_Pkey { get; set; } = string.Empty;
        public string GridCol_Dist_Fkey { get; set; } = string.Empty;
        public string GridCol_Prod_Fkey { get; set; } = string.Empty;
        public string GridCol_Numero { get; set; } = string.Empty;
        /// <summary>
        /// Both dates default to DateTime.MinValue. Atualizar_Grid always sets Emissao, but Entrada
        /// stays at this value when the procedure returns null, so MinValue there means no entry
        /// date.
        /// </summary>
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Entrada { get; set; } = DateTime.MinValue;
        public string GridCol_Movimento { get; set; } = string.Empty;
        public string GridCol_Emitente { get; set; } = string.Empty;
        public string GridCol_Emitente_Codigo { get; set; } = string.Empty;
        public string GridCol_Emitente_CPF_CNPJ { get; set; } = string.Empty;
        public string GridCol_Especie_Emitente { get; set; } = string.Empty;
        public string GridCol_Codigo { get; set; } = string.Empty;
        public string GridCol_Descricao { get; set; } = string.Empty;
        public string GridCol_Fantasia { get; set; } = string.Empty;
        public string GridCol_Fabricante { get; set; } = string.Empty;
        public string GridCol_CFOP { get; set; } = string.Empty;
        public string GridCol_UN { get; set; } = string.Empty;
        /// <summary>
        /// Numeric fields default to zero; the loader sets each of them, so a zero on a loaded item
        /// comes from the data itself.
        /// </summary>
        public decimal GridCol_Quantidade { get; set; }
        public decimal GridCol_Preco_Unitario { get; set; }
        public decimal GridCol_Total { get; set; }
        public decimal GridCol_Perc_ICMS { get; set; }
        public decimal GridCol_Perc_Base_ICMS { get; set; }
        public decimal GridCol_Perc_IPI { get; set; }
        public decimal GridCol_Pendente_Recebimento { get; set; }
        public decimal GridCol_Recebido { get; set; }
        public string GridCol_Familia_N1 { get; set; } = string.Empty;
        public string GridCol_Familia_N2 { get; set; } = string.Empty;
        public string GridCol_Familia_N3 { get; set; } = string.Empty;
        public decimal GridCol_Valor_ICMS_ST { get; set; }
        public string GridCol_Localizacao { get; set; } = string.Empty;
        public decimal GridCol_Valor_IPI { get; set; }
        public decimal GridCol_Custo_Unitario { get; set; }
        public decimal GridCol_Custo_Reposicao_Atual { get; set; }
        public string GridCol_Serie { get; set; } = string.Empty;
        public string GridCol_Arquivo { get; set; } = string.Empty;
        public decimal GridCol_Qtde_Ref { get; set; }
        public decimal GridCol_Qtde_Ref_Pendente { get; set; }
        public string GridCol_RQD { get; set; } = string.Empty;
        public string GridCol_Tipo_Fornecedor { get; set; } = string.Empty;
        public string GridCol_NCM { get; set; } = string.Empty;
        public string GridCol_SPED_Tipo { get; set; } = string.Empty;
        public string GridCol_Codigo_Fornecedor { get; set; } = string.Empty;
        public string GridCol_Descricao_Fornecedor { get; set; } = string.Empty;
        public string GridCol_Observacao_Nota { get; set; } = string.Empty;
        public string GridCol_Pedido_Compra { get; set; } = string.Empty;
        /// <summary>
        /// Filled by Convert.ToInt32, so the procedure must return a non-null whole number of days.
        /// </summary>
        public int GridCol_Entrega_Dias { get; set; }

        public Manutencao_Nota_Terceiros_Analitico_GridCol()
        {
        }

    }
}
