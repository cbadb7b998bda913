/*
 * Holds one sales-grid item: product data, quantities, dates, prices and discounts, tax bases and
 * values, prorated charges and twenty free decimal fields.
 */
using System;

namespace BriveVan.Negocios.Vendas
{
   /// <summary>
   /// Properties with a public setter can be changed by any caller, while those with an internal
   /// setter can be written only from inside this assembly.
   /// </summary>
   public class Venda_Grade_Item
   {
      /// <summary>
      /// Typed as object, so it can hold any source record; a reader must cast it to the expected
      /// type.
      /// </summary>
      public object Origem { get; internal set; }
      public Int32 Item { get; internal set; }
      public String Codigo { get; internal set; } = string.Empty;
      public String Referencia_Cliente { get; internal set; } = string.Empty;
      public String Descricao { get; set; } = string.Empty;
      /// <summary>
      /// Quantidade is publicly settable, while the converted, invoiced and cancelled quantities
      /// have internal setters.
      /// </summary>
      public Decimal Quantidade { get; set; }
      public String Unidade { get; internal set; } = string.Empty;
      public Decimal Quantidade_Convertida { get; internal set; }
      public Decimal Quantidade_Faturada { get; internal set; }
      public Decimal Quantidade_Cancelada { get; internal set; }
      /// <summary>
      /// Both delivery dates are non-nullable, so they start at DateTime.MinValue instead of null;
      /// readers should compare against that value to detect a date that was never set.
      /// </summary>
      public DateTime Data_Entrega { get; set; } = DateTime.MinValue;
      public DateTime Data_Entrega_Fabrica { get; internal set; } = DateTime.MinValue;
      public Decimal Preco_Moeda_Estrangeira { get; set; }
      public Decimal Cotacao_Moeda { get; internal set; }
      public Decimal Preco_Lista { get; set; }
      public Decimal Desconto_Percentual { get; set; }
      /// <summary>
      /// Price and discount fields are publicly settable.
      /// </summary>
      public Decimal Unitario { get; set; }
      public Decimal Unitario_Liquido { get; set; }
      public Decimal Fator_Liquidez { get; internal set; }
      public Int32 Criticidade { get; set; }
      public Decimal Preco_Moeda_Lista { get; set; }
      public Decimal Desconto_Moeda_Percentual { get; set; }
      public Decimal Pre_Preco { get; set; }
      public Decimal Ajuste_Percentual { get; set; }
      public String Pedido_Cliente { get; set; } = string.Empty;
      public String Numero_Item_Pedido_Cliente { get; set; } = string.Empty;
      public String Observacoes { get; set; } = string.Empty;
      public String Observacoes_Embalagem { get; set; } = string.Empty;
      public String Descricao_Tecnica { get; set; } = string.Empty;
      /// <summary>
      /// The subtotal, tax and total fields that follow, down to Total_Com_IPI_ST, have internal
      /// setters.
      /// </summary>
      public Decimal SubTotal { get; internal set; }
      public Decimal ICMS_Aliquota { get; internal set; }
      public Decimal ICMS_Base_Percentual { get; internal set; }
      public Decimal ICMS_ST_IVA { get; internal set; }
      public Decimal ICMS_ST_Valor_Base { get; internal set; }
      public Decimal ICMS_ST_Valor { get; internal set; }
      public Decimal IPI_Aliquota { get; internal set; }
      public Decimal Total_Com_IPI_ST { get; internal set; }
      public String Almoxarifado { get; internal set; } = string.Empty;
      public Int32 Entrega_Dias { get; set; }
      public String Projeto { get; internal set; } = string.Empty;
      /// <summary>
      /// The four prorated amounts and the ICMS and IPI bases and values that follow have internal
      /// setters.
      /// </summary>
      public Decimal Frete_Rateado { get; internal set; }
      public Decimal Despesas_Acessorias_Rateado { get; internal set; }
      public Decimal Seguro_Rateado { get; internal set; }
      public Decimal Desconto_Rateado { get; internal set; }
      public Decimal ICMS_Valor_Base { get; internal set; }
      public Decimal ICMS_Valor { get; internal set; }
      public Decimal IPI_Valor_Base { get; internal set; }
      public Decimal IPI_Valor { get; internal set; }
      public String Lista_Preco { get; internal set; } = string.Empty;
      public String Kit { get; internal set; } = string.Empty;
      public String OS { get; internal set; } = string.Empty;
      /// <summary>
      /// Twenty decimal slots with internal setters, each starting at 0.
      /// </summary>
      public decimal Campo_Livre_01 { get; internal set; }
      public decimal Campo_Livre_02 { get; internal set; }
      public decimal Campo_Livre_03 { get; internal set; }
      public decimal Campo_Livre_04 { get; internal set; }
      public decimal Campo_Livre_05 { get; internal set; }
      public decimal Campo_Livre_06 { get; internal set; }
      public decimal Campo_Livre_07 { get; internal set; }
      public decimal Campo_Livre_08 { get; internal set; }
      public decimal Campo_Livre_09 { get; internal set; }
      public decimal Campo_Livre_10 { get; internal set; }
      public decimal Campo_Livre_11 { get; internal set; }
      public decimal Campo_Livre_12 { get; internal set; }
      public decimal Campo_Livre_13 { get; internal set; }
      public decimal Campo_Livre_14 { get; internal set; }
      public decimal Campo_Livre_15 { get; internal set; }
      public decimal Campo_Livre_16 { get; internal set; }
      public decimal Campo_Livre_17 { get; internal set; }
      public decimal Campo_Livre_18 { get; internal set; }
      public decimal Campo_Livre_19 { get; internal set; }
      public decimal Campo_Livre_20 { get; internal set; }
   }
}
