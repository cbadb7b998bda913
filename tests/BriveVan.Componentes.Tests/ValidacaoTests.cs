/*
 * Registers an empty TextEdit with the validator as a numeric field that must be above zero, then
 * checks that running the validation returns false instead of throwing on the blank text.
 */
using DevExpress.XtraEditors;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The form validator's per-field checks.</summary>
    public class ValidacaoTests
    {
        [Fact]
        public void An_empty_numeric_field_fails_validation_instead_of_throwing()
        {
            using (var objValidacao = new CALTARIXValidacao())
            using (var txt = new TextEdit())
            {
                objValidacao.CALTARIX_Adicionar_Controle(txt, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero, "Valor");

                Assert.False(objValidacao.CALTARIX_Executar_Validacao(false));
            }
        }
    }
}
