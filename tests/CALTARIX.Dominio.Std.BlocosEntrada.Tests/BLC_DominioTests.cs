/*
 * Checks that BLC_Dominio writes its entry records to DOMINIO_ENTRADA.TXT in the given folder.
 * Each child record follows its parent, and TotalLinhas counts the lines of the last run. Amounts
 * use implied decimals whatever the thread culture. The header must be filled before validation or
 * generation, and Registro_0000 looks up suppliers, products and accounts by code. Each test gets
 * its own temporary folder, which the constructor creates and Dispose deletes.
 */
using System;
using System.IO;
using CALTARIX.Dominio.Std;
using CALTARIX.Dominio.Std.Blocos_Entrada;
using Xunit;

namespace CALTARIX.Dominio.Std.BlocosEntrada.Tests
{
    public class BLC_DominioTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh folder. The
        /// trailing separator is needed because the tests append the file name straight onto this
        /// path.
        /// </summary>
        private readonly string mPasta = Path.Combine(Path.GetTempPath(), "dominio_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public BLC_DominioTests() { Directory.CreateDirectory(mPasta); }
        /// <summary>
        /// The delete is recursive, so the generated file goes with the folder.
        /// </summary>
        public void Dispose() { Directory.Delete(mPasta, true); }

        // The accounting export fills Registro_0000 of a BLC_Dominio and calls GerarArquivo with the
        // chosen folder, as the Dominio screen does.
        [Fact]
        public void GerarArquivo_writes_each_entry_block_under_its_parent_and_counts_the_lines()
        {
            var oDominio = new BLC_Dominio();
            oDominio.Registro_0000.Inscricao_Empresa = "11222333000181";

            var fornecedor = new Registro_0020 { Inscricao = "11444777000161", Razao_Social = "FORNECEDOR A", UF = "SP" };
            fornecedor.Registros_0021.Add(new Registro_0021 { Data_Alteracao = new DateTime(2024, 3, 1), Campo_Alterado = Registro_0021.TipoCampoAlterado.RazaoSocial, Valor_Anterior_Alteracao = "ANTIGA", Valor_Posterior_Alteracao = "FORNECEDOR A" });
            oDominio.Registro_0000.Registros_0020.Add(fornecedor);
            oDominio.Registro_0000.Registros_0020.Add(new Registro_0020 { Inscricao = "11222333000262", Razao_Social = "FORNECEDOR B" });

            var nota = new Registro_1000 { Inscricao_Fornecedor = "11444777000161", Numero_Documento = 123 };
            nota.Registros_1020.Add(new Registro_1020 { Codigo_Imposto = Registro_1020.CodigoImposto.ICMS, Base_Calculo = 1234.5m, Aliquota = 18m, Valor_Imposto = 222.21m });
            oDominio.Registro_0000.Registros_1000.Add(nota);

            Assert.True(oDominio.GerarArquivo(mPasta));

            string[] linhas = File.ReadAllLines(mPasta + "DOMINIO_ENTRADA.TXT");
            // Substring(1, 4) skips the leading pipe and takes the record code. The expected order
            // puts 0021 right after its own 0020, and 1020 after its 1000, with all suppliers
            // before the notes.
            Assert.Equal(new[] { "0000", "0020", "0021", "0020", "1000", "1020" }, Array.ConvertAll(linhas, l => l.Substring(1, 4)));
            Assert.Equal("|0000|11222333000181|", linhas[0]);
            // The date is written as dd/MM/yyyy and the changed field as the integer value of its
            // enum.
            Assert.Equal("|0021|01/03/2024|" + (int)Registro_0021.TipoCampoAlterado.RazaoSocial + "|ANTIGA|FORNECEDOR A|", linhas[2]);
            // In the tax line, ICMS comes out as 1 and is followed by an empty field. The base
            // 1234.5 is written with a comma and two places, giving 1234,50.
            Assert.StartsWith("|1020|1||1234,50|", linhas[5]);
            Assert.Contains("|222,21|", linhas[5]);
            Assert.Equal(6, oDominio.TotalLinhas);

            // A second run starts the count again.
            oDominio.GerarArquivo(mPasta);
            // After the second run the count is still 6, not 12, so each run resets the counter
            // instead of adding to it.
            Assert.Equal(6, oDominio.TotalLinhas);
        }

        // The rates and amounts without a fixed pt-BR format are written with implied decimals, as
        // a pt-BR machine writes them, whatever the machine's culture.
        [Fact]
        public void GerarArquivo_writes_implied_decimals_under_a_dot_decimal_culture()
        {
            var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The thread culture is saved and switched to en-US, which uses a dot for decimals.
            // The finally block puts it back so later tests on the thread are not affected.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                var oDominio = new BLC_Dominio();
                oDominio.Registro_0000.Inscricao_Empresa = "11222333000181";
                oDominio.Registro_0000.Registros_0020.Add(new Registro_0020 { Inscricao = "11444777000161", Aliquota_ICMS = 5.1m });
                var nota = new Registro_1000 { Inscricao_Fornecedor = "11444777000161", Numero_Documento = 123 };
                nota.Registros_1060.Add(new Registro_1060 { Receitas_Atividade_Codigo = 1, Receitas_Atividade_Receita_Bruta = 1234.5m });
                oDominio.Registro_0000.Registros_1000.Add(nota);

                Assert.True(oDominio.GerarArquivo(mPasta));

                string[] linhas = File.ReadAllLines(mPasta + "DOMINIO_ENTRADA.TXT");
                // An implied-decimal value is multiplied by 100 with no separator. So the rate 5.1
                // becomes 510, and below, 1234.5 becomes 123450.
                Assert.Contains("|510|", Array.Find(linhas, l => l.StartsWith("|0020|")));
                Assert.StartsWith("|1060|1|123450|", Array.Find(linhas, l => l.StartsWith("|1060|")));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        [Fact]
        public void Missing_header_data_is_refused()
        {
            var oDominio = new BLC_Dominio();
            // With Inscricao_Empresa left unset, validation throws ArgumentException.
            Assert.Throws<ArgumentException>(() => oDominio.ValidarDados());

            oDominio.Registro_0000 = null;
            // Assert.Throws needs the exact type. GerarArquivo wraps the NullReferenceException
            // from the missing header in a plain Exception with its own message.
            var erro = Assert.Throws<Exception>(() => oDominio.GerarArquivo(mPasta));
            Assert.StartsWith("Erro ao gerar arquivo DOMINIO", erro.Message);
            Assert.IsType<NullReferenceException>(erro.InnerException);
        }

        // The export asks these before adding a supplier, product or account, so each is written once.
        [Fact]
        public void Lookups_find_registered_suppliers_products_and_accounts()
        {
            var o0000 = new BLC_Dominio().Registro_0000;
            o0000.Registros_0020.Add(new Registro_0020 { Inscricao = "11444777000161" });
            o0000.Registros_0100.Add(new Registro_0100 { Codigo_Produto = "P1" });
            o0000.Registros_0200.Add(new Registro_0200 { Codigo_Reduzido = "10" });

            // Supplier and product codes are trimmed before comparison, so the padded CNPJ and "P1
            // " still match.
            Assert.True(o0000.Existe_Registro_0020(" 11444777000161 "));
            Assert.False(o0000.Existe_Registro_0020("11222333000181"));
            Assert.True(o0000.Existe_Registro_0100("P1 "));
            Assert.True(o0000.Existe_Registro_0200("10"));
            // Account codes are compared as given, without trimming.
            Assert.False(o0000.Existe_Registro_0200(" 10"));
        }
    }
}
