/*
 * Describes one installment whose emission date, due date and day count stay consistent. Moving
 * Emissao shifts Vencimento by the same number of days, and setting Dias recomputes Vencimento
 * from Emissao. DateTime.MinValue means a date is unset.
 */
using System;

namespace BriveVan.Negocios.Financeiro.Titulo_Parcelado
{
    public class Titulo_Parcelado_Parcela
    {
        public int Parcela { get; internal set; } = 0;

        public DateTime Emissao
        {
            get
            {
                return myEmissao;
            }
            set
            {
                // Example: with emission Jan 10 and due date Feb 9 (30 days), setting emission to
                // Jan 15 moves the due date to Feb 14. If any of the three dates is unset, only
                // the emission changes.
                if (myEmissao != DateTime.MinValue && value != DateTime.MinValue && Vencimento != DateTime.MinValue)
                {
                    Vencimento = Vencimento.Date.AddDays((value.Date - myEmissao.Date).Days); //Mantém os dias de vencimento
                }
                myEmissao = value;
            }
        }
        private DateTime myEmissao = DateTime.MinValue;

        public DateTime Vencimento { get; set; } = DateTime.MinValue;

        public decimal Valor { get; set; } = 0;
        public string Documento { get; internal set; } = string.Empty;
        public string Descricao { get; internal set; } = string.Empty;
        public string Aviso { get; internal set; } = string.Empty;


        public int Dias
        {
            get
            {
                // Times of day are dropped, so emission Jan 10 08:00 and due date Feb 9 23:00
                // still give 30.
                if (Vencimento == DateTime.MinValue || myEmissao == DateTime.MinValue) return 0;
                return (Vencimento.Date - myEmissao.Date).Days;
            }
            set
            {
                // With no emission set, the assigned value is discarded and Vencimento is left
                // unchanged.
                if (myEmissao != DateTime.MinValue) //Mantém a emissão fixa
                {
                    Vencimento = myEmissao.Date.AddDays(value);
                }
            }
        }

        /// <summary>
        /// Altera a emissão sem alterar o vencimento.
        /// </summary>
        internal void Definir_Emissao_Mantendo_Vencimento(DateTime dEmissao)
        {
            // Writes the field directly to skip the setter's shift, so Dias changes instead of the
            // due date.
            myEmissao = dEmissao;
        }
    }
}
