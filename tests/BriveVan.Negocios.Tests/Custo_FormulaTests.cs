/*
 * Exercises Custo_Formula, which evaluates entry-cost formulas. Calcular honours precedence,
 * parentheses, unary minus and left association. It matches tokens to the given values without
 * regard to case and returns any failure as an exception with a zero result. Normalizar rewrites a
 * formula in one spelling, and Validar also checks the result against the column length
 * cntTamanho_Formula.
 */
using System;
using System.Collections.Generic;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// The cost formula of a movement type: how the unit cost of an entry is rolled up from the
    /// item's total, freight, taxes and credits.
    /// </summary>
    public class Custo_FormulaTests
    {
        [Fact]
        public void Calcular_rolls_up_entry_cost_from_the_item_values()
        {
            Dictionary<string, decimal> dicValores = new Dictionary<string, decimal>
            {
                { "@total_produto", 1000m }, { "@FRETE", 50m }, { "@IPI_DESTACADO", 100m },
                { "@ICMS_CREDITO", 120m }, { "@PIS_CREDITO", 16.5m }
            };

            // 1000 + 50 + 100 - 120 - 16.5 = 1013.5, and the lower-case key "@total_produto" still
            // matches @TOTAL_PRODUTO.
            Exception objErro = Custo_Formula.Calcular("@TOTAL_PRODUTO + @FRETE + @IPI_DESTACADO - @ICMS_CREDITO - @PIS_CREDITO", dicValores, out decimal dCusto);

            Assert.Null(objErro);
            Assert.Equal(1013.5m, dCusto);
        }

        [Fact]
        public void Calcular_follows_precedence_parentheses_signs_and_left_association()
        {
            Dictionary<string, decimal> dicValores = new Dictionary<string, decimal> { { "@TOTAL_PRODUTO", 1000m }, { "@DESCONTO", 100m }, { "@QUANTIDADE", 10m } };

            // (1000 - 100) / 10 = 90.
            Assert.Null(Custo_Formula.Calcular("(@TOTAL_PRODUTO - @DESCONTO) / @QUANTIDADE", dicValores, out decimal dUnitario));
            Assert.Equal(90m, dUnitario);
            // Left association gives (10 - 3) - 2 = 5, and 2 * -3 = -6 binds first, so 5 + -6 =
            // -1. A null dictionary is accepted when the formula has no tokens.
            Assert.Null(Custo_Formula.Calcular("10 - 3 - 2 + 2 * -3", null, out decimal dConta));
            Assert.Equal(-1m, dConta);
            // A token the caller does not give counts as zero.
            Assert.Null(Custo_Formula.Calcular("@TOTAL_PRODUTO + @SEGURO", dicValores, out decimal dSem_Seguro));
            Assert.Equal(1000m, dSem_Seguro);
        }

        [Fact]
        public void Normalizar_writes_the_formula_one_way()
        {
            // Tokens are upper-cased, each binary operator gets one space on each side, the
            // decimal comma becomes a point, and a unary minus stays attached to its operand.
            Assert.Null(Custo_Formula.Normalizar("@total_produto+@frete*1,05-(-@desconto)", out string sNormalizada));
            Assert.Equal("@TOTAL_PRODUTO + @FRETE * 1.05 - (-@DESCONTO)", sNormalizada);
        }

        [Theory]
        [InlineData("@TOTAL_PRODUTO / (@FRETE - @FRETE)")] // division by zero
        [InlineData("@FRETE2")]                            // unknown token
        [InlineData("1.000,50")]                           // two separators
        [InlineData("@FRETE @SEGURO")]                     // operand after operand
        [InlineData("(@FRETE + 1")]                        // missing ")"
        [InlineData("@FRETE # 2")]                         // character not accepted
        [InlineData("   ")]                                // empty
        public void Calcular_returns_the_error_instead_of_throwing(string sFormula)
        {
            Exception objErro = Custo_Formula.Calcular(sFormula, new Dictionary<string, decimal> { { "@FRETE", 5m } }, out decimal dResultado);

            Assert.NotNull(objErro);
            Assert.False(string.IsNullOrWhiteSpace(objErro.Message));
            Assert.Equal(0m, dResultado);
        }

        [Fact]
        public void Validar_refuses_a_formula_longer_than_the_column()
        {
            // 121 @FRETE terms joined by " + " exceed cntTamanho_Formula once normalized.
            string sFormula = "@FRETE" + string.Concat(System.Linq.Enumerable.Repeat(" + @FRETE", 120));

            Assert.NotNull(Custo_Formula.Validar(sFormula, out string sNormalizada, out List<string> listAvisos));
            // Validar still returns the normalized text along with the error.
            Assert.True(sNormalizada.Length > Custo_Formula.cntTamanho_Formula);
        }
    }
}
