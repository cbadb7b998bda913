/*
 * Holds one installment of a sale; every property can be set only inside this assembly and starts
 * at zero, empty or DateTime.MinValue.
 */
using System;

namespace BriveVan.Negocios.Vendas
{
   public class Venda_Grade_Duplicata
   {
      public Int32 Parcela { get; internal set; } = 0;
      public Int32 Dias { get; internal set; } = 0;
      public DateTime Vencimento { get; internal set; } = DateTime.MinValue;
      public String Contagem { get; internal set; } = string.Empty;
      public Decimal Valor { get; internal set; } = 0.0M;
      public Decimal Percentual { get; internal set; } = 0.0M;
      public String Tipo_Pagamento { get; internal set; } = string.Empty;
      public String Cliente_Devedor { get; internal set; } = string.Empty;
   }
}
