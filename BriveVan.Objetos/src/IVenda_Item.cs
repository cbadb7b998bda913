/*
 * Defines the contract for one line of a sale. It covers product identity and descriptions,
 * quantities and dimensions, several price figures including a foreign-currency price and rate,
 * tax rates and ICMS ST amounts, delivery and customer-order references, per-slot commission data,
 * stock location, product-explosion data and twenty free numeric fields. Most members are
 * settable, but costs, customer tax data and Produto_ID are read-only. Further tax detail sits in
 * the Tributos object.
 */
using System;

namespace BriveVan.Objetos
{
    public interface IVenda_Item
    {
        string Pkey { get; set; }
        int ID { get; set; }
        /// <summary>
        /// Ordem and ID are independent settable ints, so order and identity can change separately.
        /// </summary>
        int Ordem { get; set; }
        string Numero_Serie { get; set; }
        decimal Quantidade { get; set; }
        /// <summary>
        /// Comprimento and Largura sit beside Quantidade and Quantidade_Total, but this interface
        /// does not fix how the total is derived.
        /// </summary>
        decimal Comprimento { get; set; }
        decimal Largura { get; set; }
        decimal Quantidade_Total { get; set; }
        decimal Preco_Original { get; set; }
        decimal Unitario { get; set; }
        decimal Preco_Venda_Produto { get; set; }
        decimal Pre_Preco_Lista { get; set; }
        string Lista_Preco { get; set; }
        decimal Acrescimo_Percentual { get; set; }
        decimal Fator_Liquidez { get; set; }
        /// <summary>
        /// The foreign-currency price, its original value and Cotacao_Moeda are stored apart from
        /// Unitario, and nothing here converts between them.
        /// </summary>
        decimal Preco_Moeda_Estrangeira { get; set; }
        decimal Preco_Moeda_Estrangeira_Original { get; set; }
        decimal Cotacao_Moeda { get; set; }
        decimal IPI_Aliquota { get; set; }
        decimal ICMS_Aliquota { get; set; }
        decimal ICMS_Base_Calculo_Percentual { get; set; }
        decimal ICMS_ST_IVA { get; set; }
        decimal ICMS_ST_Valor_Base { get; set; }
        decimal ICMS_ST_Valor { get; set; }
        string Descricao_Produto { get; set; }
        string Apelido_Produto { get; set; }
        string Produto_Codigo { get; set; }
        string Produto_Unidade { get; set; }
        string Produto_Situacao_Tributaria { get; set; }
        string Produto_Origem { get; set; }
        string Descricao_Tecnica { get; set; }
        string Descricao_Tecnica_EN { get; set; }
        string Descricao_Tecnica_ES { get; set; }
        DateTime Data_Entrega { get; set; }
        string Pedido_Cliente { get; set; }
        string Numero_Item_Pedido_Cliente { get; set; }
        string Observacoes { get; set; }
        string Observacoes_Embalagem { get; set; }
        string Acompanhamento { get; set; }
        string Tipo { get; set; }
        int Criticidade { get; set; }
        string Ambiente { get; set; }
        int Ambiente_Ordem { get; set; }
        /// <summary>
        /// Aliquota and base percentage exist for all four slots. Participation and vendor IDs
        /// exist only for slots 2 to 4, and those IDs are plain settable strings.
        /// </summary>
        decimal Comissao_Aliquota_V1 { get; set; }
        decimal Comissao_Aliquota_V2 { get; set; }
        decimal Comissao_Aliquota_V3 { get; set; }
        decimal Comissao_Aliquota_V4 { get; set; }
        decimal Comissao_Base_Percentual_V1 { get; set; }
        decimal Comissao_Base_Percentual_V2 { get; set; }
        decimal Comissao_Base_Percentual_V3 { get; set; }
        decimal Comissao_Base_Percentual_V4 { get; set; }
        decimal Comissao_Participacao_V2 { get; set; }
        decimal Comissao_Participacao_V3 { get; set; }
        decimal Comissao_Participacao_V4 { get; set; }
        string Vendedor_2_ID { get; set; }
        string Vendedor_3_ID { get; set; }
        string Vendedor_4_ID { get; set; }
        string Almoxarifado_ID { get; set; }
        int Projeto_ID { get; set; }
        string Explosao_Produto_Pai_ID { get; set; }
        string Explosao_Chave { get; set; }
        decimal Explosao_Quantidade_Pai { get; set; }
        /// <summary>
        /// These free fields are non-nullable decimals, so they always hold a number, unlike the
        /// two nullable free fields on IVenda_Cabecalho.
        /// </summary>
        decimal Campo_Livre_Numerico_01 { get; set; }
        decimal Campo_Livre_Numerico_02 { get; set; }
        decimal Campo_Livre_Numerico_03 { get; set; }
        decimal Campo_Livre_Numerico_04 { get; set; }
        decimal Campo_Livre_Numerico_05 { get; set; }
        decimal Campo_Livre_Numerico_06 { get; set; }
        decimal Campo_Livre_Numerico_07 { get; set; }
        decimal Campo_Livre_Numerico_08 { get; set; }
        decimal Campo_Livre_Numerico_09 { get; set; }
        decimal Campo_Livre_Numerico_10 { get; set; }
        decimal Campo_Livre_Numerico_11 { get; set; }
        decimal Campo_Livre_Numerico_12 { get; set; }
        decimal Campo_Livre_Numerico_13 { get; set; }
        decimal Campo_Livre_Numerico_14 { get; set; }
        decimal Campo_Livre_Numerico_15 { get; set; }
        decimal Campo_Livre_Numerico_16 { get; set; }
        decimal Campo_Livre_Numerico_17 { get; set; }
        decimal Campo_Livre_Numerico_18 { get; set; }
        decimal Campo_Livre_Numerico_19 { get; set; }
        decimal Campo_Livre_Numerico_20 { get; set; }
        clsVenda_Item_Tributos Tributos { get; set; }
        /// <summary>
        /// Costs and customer data are read-only. Cliente_Nao_Contribuinte is a nullable bool, so
        /// it can be null besides true or false.
        /// </summary>
        decimal Custo_Reposicao { get; }
        decimal Custo_Medio { get; }
        bool? Cliente_Nao_Contribuinte { get; }
        string Cliente_UF { get; }

        /// <summary>
        /// As in the header, the product link is a read-only ID beside a settable object.
        /// </summary>
        string Produto_ID { get; }
        clsProduto Produto { get; set; }
    }
}
