/*
 * Checks an installment's two linked columns, days and due date, counted from the base date given
 * to the constructor. Setting either column updates the other. Applying a payment type that is not
 * loaded leaves the installment's type empty.
 */
using System;
using BriveVan.Negocios.Financeiro;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// The due date of one installment of a payment term, counted in calendar days from the base date.
    /// </summary>
    public class Condicao_Pagamento_ParcelaTests
    {
        [Fact]
        public void Days_give_the_due_date_and_a_due_date_gives_the_days()
        {
            Condicao_Pagamento_Parcela objParcela = new Condicao_Pagamento_Parcela(new DateTime(2024, 1, 31));

            // From the last day of January in a leap year, 30 days ends on the first of March, and
            // setting the due date to the leap day gives back 29 days.
            objParcela.Col_Dias = 30;
            Assert.Equal(new DateTime(2024, 3, 1), objParcela.Col_Vencimento);

            objParcela.Col_Vencimento = new DateTime(2024, 2, 29);
            Assert.Equal(29, objParcela.Col_Dias);
        }

        [Fact]
        public void A_payment_type_that_is_not_loaded_leaves_the_installment_without_a_type()
        {
            Condicao_Pagamento_Parcela objParcela = new Condicao_Pagamento_Parcela(new DateTime(2024, 1, 31));

            objParcela.Aplicar_Tipo_Pagamento(new BriveVan.Objetos.clsTipo_Pagamento { ID = "001" });

            Assert.Null(objParcela.Tipo_Pagamento);
            // The type ID reads as an empty string, not null.
            Assert.Equal(string.Empty, objParcela.Col_Tipo_Pagamento_ID);
        }
    }
}
