/*
 * Calls the static converters of Edicao_Planilha_Conversor. Each returns true with the value, or
 * false with a null value and a message in its second out parameter. Numeric text is accepted in
 * both the Brazilian and the US decimal forms. Dates come either as dd/MM/yyyy text or as a double
 * serial number. Input that would lose digits is refused rather than rounded.
 */
using System;
using BriveVan.Negocios.Edicao_Planilha;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// Reading a value typed in the sheet editor of a sales document into the column's type.
    /// </summary>
    public class Edicao_PlanilhaTests
    {
        [Fact]
        public void Numbers_and_dates_are_read_in_brazilian_and_us_forms()
        {
            Assert.True(Edicao_Planilha_Conversor.Para_Decimal("1.234,56", 2, out decimal? dPt, out _));
            Assert.Equal(1234.56m, dPt);
            Assert.True(Edicao_Planilha_Conversor.Para_Decimal("1,234.56", 2, out decimal? dUs, out _));
            Assert.Equal(1234.56m, dUs);
            Assert.True(Edicao_Planilha_Conversor.Para_Data("31/12/2026", out DateTime? dtData, out _));
            Assert.Equal(new DateTime(2026, 12, 31), dtData);
            // An Excel serial date: 45292 is 01/01/2024.
            Assert.True(Edicao_Planilha_Conversor.Para_Data(45292d, out DateTime? dtSerie, out _));
            Assert.Equal(new DateTime(2024, 1, 1), dtSerie);
        }

        [Fact]
        public void Values_that_would_need_rounding_or_are_not_numbers_are_refused_with_a_message()
        {
            // With two places allowed, 1,234 is read in the Brazilian form as 1.234, which would
            // round to 1,23. The converter refuses it and quotes that rounded value in the
            // message.
            Assert.False(Edicao_Planilha_Conversor.Para_Decimal("1,234", 2, out decimal? dArredondar, out string sCasas));
            Assert.Null(dArredondar);
            Assert.Contains("1,23", sCasas);

            Assert.False(Edicao_Planilha_Conversor.Para_Inteiro("2,5", out long? lFracao, out string sInteiro));
            Assert.Null(lFracao);
            Assert.NotEmpty(sInteiro);

            // The input parameter takes an object, so a boolean reaches the converter and is
            // refused as not a number.
            Assert.False(Edicao_Planilha_Conversor.Para_Decimal(true, -1, out _, out string sBool));
            Assert.NotEmpty(sBool);

            Assert.False(Edicao_Planilha_Conversor.Para_Data("32/13/2026", out DateTime? dtInvalida, out string sData));
            Assert.Null(dtInvalida);
            Assert.NotEmpty(sData);
        }
    }
}
