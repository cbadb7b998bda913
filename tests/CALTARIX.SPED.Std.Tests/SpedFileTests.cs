/*
 * Builds EFD Contribuições and EFD ICMS/IPI files from their register objects, writes them to a
 * temporary folder and reads the pipe-delimited lines back. It checks register order, per-block
 * counts and block 9 totals. Conferir_Bloco_9 recomputes every count from the lines themselves, so
 * any register the writer adds or drops shows as a mismatch. Other tests cover setter validation
 * and the lookups that keep participants, units and items from being written twice.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CALTARIX.SPED.Std;
using Xunit;

namespace CALTARIX.SPED.Std.Tests
{
    public class SpedFileTests : IDisposable
    {
        private readonly string mPasta = Path.Combine(Path.GetTempPath(), "sped_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public SpedFileTests() { Directory.CreateDirectory(mPasta); }
        public void Dispose() { Directory.Delete(mPasta, true); }

        /// <summary>
        /// A line such as |0990|7| splits into an empty first element, 0990, 7 and a trailing empty
        /// element, so index 1 is always the register code.
        /// </summary>
        private static string Reg(string sLinha) => sLinha.Split('|')[1];
        private static int Campo(string sLinha, int i) => int.Parse(sLinha.Split('|')[i]);

        /// <summary>
        /// Block 9 must agree with the lines above it: one 9900 per record type giving its number
        /// of lines, each block's x990 counting its block, 9990 counting block 9 and 9999 the file.
        /// </summary>
        private static void Conferir_Bloco_9(string[] linhas)
        {
            // Counts every register code in the file, including the 9900 lines themselves and the
            // block 9 closers.
            var qtdPorRegistro = linhas.GroupBy(Reg).ToDictionary(g => g.Key, g => g.Count());
            var linhas9900 = linhas.Where(l => Reg(l) == "9900").ToList();
            // Both sides are sorted, so there must be exactly one 9900 line for each distinct
            // register.
            Assert.Equal(qtdPorRegistro.Keys.OrderBy(k => k), linhas9900.Select(l => l.Split('|')[2]).OrderBy(k => k));
            foreach (string l9900 in linhas9900)
                Assert.Equal(qtdPorRegistro[l9900.Split('|')[2]], Campo(l9900, 3));

            // Every x990 line, 9990 included, is compared with the number of lines whose code
            // starts with the same character. That count covers the whole block, including its
            // opening and closing registers.
            foreach (string l990 in linhas.Where(l => Reg(l).EndsWith("990")))
                Assert.Equal(linhas.Count(l => Reg(l)[0] == Reg(l990)[0]), Campo(l990, 2));
            // The last line is 9999, and its field must equal the file's total line count.
            Assert.Equal(linhas.Length, Campo(linhas.Last(), 2));
        }

        // Objetos.SPED.EFD_CONTRIBUICOES fills the registers and the screen calls GerarArquivo.
        [Fact]
        public void Contribuicoes_file_counts_two_participants_and_two_invoices_in_block_9()
        {
            var oSped = new EFD_CONTRIBUICOES();
            var o0001 = oSped.Registro_0000.Registro_0001;
            o0001.Registros_0150.Add(new CONTRIBUICOES.Registro_0150 { COD_PART = "F1", NOME = "FORNECEDOR UM", CNPJ = "11.222.333/0001-81" });
            o0001.Registros_0150.Add(new CONTRIBUICOES.Registro_0150 { COD_PART = "F2", NOME = "FORNECEDOR DOIS" });
            o0001.Registros_0190.Add(new CONTRIBUICOES.Registro_0190("UN", "UNIDADE"));
            var oC010 = new CONTRIBUICOES.Registro_C010 { CNPJ = "11222333000181" };
            oSped.Registro_0000.Registro_C001.Registros_C010.Add(oC010);
            oSped.Registro_0000.Registro_C001.Registros_C100.Add(new CONTRIBUICOES.Registro_C100());
            oSped.Registro_0000.Registro_C001.Registros_C100.Add(new CONTRIBUICOES.Registro_C100());

            Assert.True(oSped.GerarArquivo(mPasta, false));

            string[] linhas = File.ReadAllLines(mPasta + "TESTE_EFD_CONTRIBUICOES.TXT");
            // Block 0 includes a 0110 line even though the test never adds one.
            Assert.Equal(new[] { "0000", "0001", "0110", "0150", "0150", "0190", "0990" }, linhas.Take(7).Select(Reg));
            Assert.StartsWith("|0150|F1|FORNECEDOR UM|", linhas[3]);
            Assert.Equal("|0990|7|", linhas[6]);
            Assert.Contains("|9900|0150|2|", linhas);
            Assert.Contains("|9900|0190|1|", linhas);
            Assert.Contains("|9900|C100|2|", linhas);
            Conferir_Bloco_9(linhas);
        }

        // The ICMS/IPI builders of Objetos fill EFD_ICMS_IPI.Registro_0000 the same way.
        [Fact]
        public void ICMS_IPI_file_writes_each_invoice_with_its_items_and_counts_block_C()
        {
            var oSped = new EFD_ICMS_IPI();
            var oC100 = new ICMS_IPI.Registro_C100();
            oC100.Registros_C170.Add(new ICMS_IPI.Registro_C170 { CST_ICMS = "000", CFOP = "5.102" });
            oC100.Registros_C190.Add(new ICMS_IPI.Registro_C190());
            oSped.Registro_0000.Registro_C001.Registros_C100.Add(oC100);
            oSped.Registro_0000.Registro_C001.Registros_C100.Add(new ICMS_IPI.Registro_C100());
            oSped.Registro_0000.Registro_0001.Registros_0150.Add(new ICMS_IPI.Registro_0150());
            oSped.Registro_0000.Registro_0001.Registros_0150.Add(new ICMS_IPI.Registro_0150());

            Assert.True(oSped.GerarArquivo(mPasta));

            string[] linhas = File.ReadAllLines(mPasta + "EFD_ICMS_IPI.TXT");
            string[] blocoC = linhas.Where(l => Reg(l)[0] == 'C').ToArray();
            // Each C100 is followed by its own C170 and C190 children before the next C100 starts.
            Assert.Equal(new[] { "C001", "C100", "C170", "C190", "C100", "C990" }, blocoC.Select(Reg));
            // Indicator 0 in C001 marks a block that has content.
            Assert.Equal("|C001|0|", blocoC[0]);
            // Six counts C001, the two C100, C170, C190 and C990 itself.
            Assert.Equal("|C990|6|", blocoC[5]);
            Assert.Contains("|9900|C100|2|", linhas);
            Assert.Contains("|9900|0150|2|", linhas);
            Conferir_Bloco_9(linhas);

            // A second run on the same object gives the same file.
            oSped.GerarArquivo(mPasta);
            // Equal output shows that counts and lines do not build up across runs and the second
            // write replaces the file.
            Assert.Equal(linhas, File.ReadAllLines(mPasta + "EFD_ICMS_IPI.TXT"));
        }

        [Fact]
        public void Registers_refuse_invalid_documents_codes_and_sizes()
        {
            var o0150 = new CONTRIBUICOES.Registro_0150();
            // Setters validate at once and throw a plain Exception with a Portuguese message; this
            // CNPJ fails its check digits.
            Assert.Equal("CNPJ Inválido", Assert.Throws<Exception>(() => o0150.CNPJ = "11222333000100").Message);
            Assert.Equal("Código de município inválido", Assert.Throws<Exception>(() => o0150.COD_MUN = "35095").Message);
            // 101 characters is one over the 100 limit.
            Assert.Equal("Tamanho máximo de 100 caracteres", Assert.Throws<Exception>(() => o0150.NOME = new string('A', 101)).Message);

            // A foreign participant without a municipality gets the code 9999999.
            o0150.COD_PAIS = "0132";
            o0150.COD_MUN = "";
            Assert.Equal("9999999", o0150.COD_MUN);

            var o0000 = new ICMS_IPI.Registro_0000();
            Assert.Equal("UF Inválida", Assert.Throws<Exception>(() => o0000.UF = "XX").Message);
            o0000.UF = " sp ";
            // UF is trimmed and upper-cased before it is checked and stored.
            Assert.Equal("SP", o0000.UF);
        }

        // The builders ask these before adding a participant, unit or item, so each is written once.
        [Fact]
        public void Lookups_find_registered_codes_after_trimming_the_argument()
        {
            var o0001 = new EFD_ICMS_IPI().Registro_0000.Registro_0001;
            o0001.Registros_0150.Add(new ICMS_IPI.Registro_0150 { COD_PART = "F1" });
            o0001.Registros_0190.Add(new ICMS_IPI.Registro_0190("UN", "UNIDADE"));
            o0001.Registros_0200.Add(new ICMS_IPI.Registro_0200 { COD_ITEM = "P1" });

            // Padding around the argument is ignored, so " F1 " finds F1.
            Assert.True(o0001.Existe_Registro_0150(" F1 "));
            Assert.False(o0001.Existe_Registro_0150("F2"));
            Assert.True(o0001.Existe_Registro_0190("UN"));
            Assert.False(o0001.Existe_Registro_0190("KG"));
            Assert.True(o0001.Existe_Registro_0200("P1 "));

            // The Contribuições register set has its own lookup with the same trimming.
            var o0001C = new EFD_CONTRIBUICOES().Registro_0000.Registro_0001;
            o0001C.Registros_0150.Add(new CONTRIBUICOES.Registro_0150 { COD_PART = "F1" });
            Assert.True(o0001C.Existe_Registro_0150("F1 "));
            Assert.False(o0001C.Existe_Registro_0150("F3"));
        }
    }
}
