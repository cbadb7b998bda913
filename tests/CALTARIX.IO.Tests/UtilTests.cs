/*
 * Checks the path helpers in CALTARIX.IO.Util: splitting the drive part from the rest, rebuilding
 * a path after a folder rename, and replacing forbidden characters.
 */
using CALTARIX.IO;
using Xunit;

namespace CALTARIX.IO.Tests
{
    public class UtilTests
    {
        [Fact]
        public void Separar_unidade_do_caminho()
        {
            // The split happens after ":\", and the drive part keeps its backslash. A path with
            // nothing after the drive gives an empty second element.
            Assert.Equal(new[] { @"#12:\", @"Docs\A\" }, Util._Separar_Unidade_do_Caminho(@"#12:\Docs\A\"));
            Assert.Equal(new[] { @"#12:\", "" }, Util._Separar_Unidade_do_Caminho(@"#12:\"));
        }

        [Fact]
        public void Novo_caminho_ao_renomear_pasta()
        {
            // The renamed folder's name is replaced and everything below it is dropped, so
            // Docs\Old\Sub\ becomes Docs\New\.
            Assert.Equal(@"Docs\New\", Util.Pegar_Novo_Caminho(@"Docs\Old\Sub\", "Old", "New"));
            Assert.Equal(@"New\", Util.Pegar_Novo_Caminho(@"Old\", "Old", "New"));
        }

        [Fact]
        public void Remover_caracter_proibido()
        {
            // Each forbidden character is swapped for the given one: "/", ":" and "?" all become
            // "_".
            Assert.Equal("a_b_c_d", Util.Remover_Caracter_Proibido("a/b:c?d", '_'));
        }
    }
}
