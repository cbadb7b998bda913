/*
 * Plain data for one payable installment of an entry document; DateTime.MinValue and zero are the
 * defaults for an unset due date and amount.
 */
using System;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    public class Entrada_Documento_Duplicata
    {
        public int Parcela { get; set; } = 0;
        public string Documento { get; set; } = string.Empty;
        public DateTime Vencimento { get; set; } = DateTime.MinValue;
        public decimal Valor { get; set; } = 0;
        public string Observacao { get; set; } = string.Empty;
        public string Tipo_Pagamento { get; set; } = string.Empty;
        public string Carteira { get; set; } = string.Empty;
        public string Banco { get; set; } = string.Empty;
    }
}
