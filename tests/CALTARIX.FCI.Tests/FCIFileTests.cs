/*
 * Checks that clsFCI writes the FCI send file and reads the return file. The send file has blocks
 * 0, 5 and 9, each closed by a line count, and block 9 counts records per type and the whole file.
 * The return file fills the reception data in 0000 and the FCI code in each 5020. Decimal commas
 * are read under a dot-decimal culture, the counts stay correct when one object writes twice, and
 * the register setters validate their fields.
 */
using System;
using System.IO;
using System.Linq;
using CALTARIX.Exceptions;
using CALTARIX.FCI;
using CALTARIX.FCI.Bloco_5;
using Xunit;

namespace CALTARIX.FCI.Tests
{
    public class FCIFileTests : IDisposable
    {
        /// <summary>
        /// There is no trailing separator here, so the tests join folder and file name with a
        /// backslash.
        /// </summary>
        private readonly string mPasta = Path.Combine(Path.GetTempPath(), "fci_" + Guid.NewGuid().ToString("N"));

        public FCIFileTests() { Directory.CreateDirectory(mPasta); }
        public void Dispose() { Directory.Delete(mPasta, true); }

        /// <summary>
        /// Every sheet gets the same amounts; only the name, NCM and the derived product code
        /// change.
        /// </summary>
        private static clsReg_5020 Ficha(string sNome, string sNCM)
        {
            return new clsReg_5020 { NOME_MERCADORIA = sNome, CODIGO_NCM = sNCM, CODIGO_MERCADORIA = "M-" + sNome, CODIGO_GTIN = "7891234567895", UNIDADE_MERCADORIA = "unid", VALOR_SAIDA_MERCADORIA_INTERESTADUAL = 100.5, VALOR_PARCELA_IMPORTADA_EXTERIOR = 40, CONTEUDO_IMPORTACAO_CI = 39.8 };
        }

        // Negocios' FCI routine fills 0000, 0010 and one 5020 per sheet, then calls Gerar_Arquivo.
        [Fact]
        public void Gerar_Arquivo_writes_the_three_blocks_with_their_line_counts()
        {
            var c_FCI = new clsFCI();
            c_FCI.Registro_0000.CNPJ_CONTRIBUINTE = "11.222.333/0001-81";
            c_FCI.Registro_0000.NOME_CONTRIBUINTE = "Indústria Teste";
            c_FCI.Registro_0010.CNPJ_CONTRIBUINTE = "11222333000181";
            c_FCI.Registro_0010.NOME_RAZAO_SOCIAL = "Indústria Teste";
            c_FCI.Registro_0010.UF = "SP";
            c_FCI.Registros_5020.Add(Ficha("PARAFUSO", "73181500"));
            c_FCI.Registros_5020.Add(Ficha("PORCA", "73181600"));

            // Only the file name is returned, not the full path.
            string sNome = c_FCI.Gerar_Arquivo(mPasta);

            Assert.StartsWith("ENVIO_FCI_11222333000181_", sNome);
            // Gerar_Arquivo joins folder and name with a backslash, as on Windows (mapped by MONO_IOMAP).
            string sArquivo = mPasta + @"\" + sNome;
            string[] linhas = File.ReadAllLines(sArquivo);
            File.Delete(sArquivo);
            // Every line is split on '|' and its first field taken as the record code. That gives
            // one 9900 line each for 0000, 5020 and 9999.
            Assert.Equal(new[] { "0000", "0001", "0010", "0990", "5001", "5020", "5020", "5990", "9001", "9900", "9900", "9900", "9990", "9999" }, linhas.Select(l => l.Split('|')[0]));
            // The CNPJ loses its punctuation and the name its accents, so "Indústria" becomes
            // "Industria". The value 1.0 closes the line.
            Assert.Equal("0000|11222333000181|Industria Teste|1.0", linhas[0]);
            // Doubles are written with a comma and two places, so 100.5 becomes 100,50 and 40
            // becomes 40,00.
            Assert.Equal("5020|PARAFUSO|73181500|M-PARAFUSO|7891234567895|unid|100,50|40,00|39,80", linhas[5]);
            Assert.Equal("0990|4", linhas[3]);
            Assert.Equal("5990|4", linhas[7]);
            Assert.Equal("9900|5020|2", linhas[11]);
            // The block 9 count is 5: 9001, three 9900 lines and 9990. The 9999 line then counts
            // all 14 lines of the file.
            Assert.Equal("9990|5", linhas[12]);
            Assert.Equal("9999|" + linhas.Length, linhas[13]);
        }

        // The return file repeats the sent lines with the reception data in 0000 and the FCI code
        // of each sheet in 5020.
        [Fact]
        public void Carregar_Arquivo_reads_the_reception_data_and_each_sheet_code()
        {
            string sRetorno = Path.Combine(mPasta, "RETORNO.txt");
            // In the 0000 line, the reception date, reception code, validation date and indicator
            // follow the version. Each 5020 line ends with the FCI code and a flag.
            File.WriteAllLines(sRetorno, new[]
            {
                "0000|11222333000181|Industria Teste|1.0|ABC123|2024-03-01|R-77|2024-03-02|S",
                "0001|Texto",
                "0010|11222333000181|Industria Teste|110042490114|Rua A, 10 - Centro|13000000|3509502|SP",
                "0990|4",
                "5001",
                "5020|PARAFUSO|73181500|M-PARAFUSO|7891234567895|unid|100|40|40|B0FE0A1D-1111-2222-3333-444455556666|S",
                "5020|PORCA|73181600|M-PORCA|7891234567895|unid|50|0|0|C0FE0A1D-1111-2222-3333-444455556666|S",
                "5990|4",
                "9001",
                "9999|10",
            });

            var c_FCI = new clsFCI();
            c_FCI.Carregar_Arquivo(sRetorno);

            Assert.Equal("R-77", c_FCI.Registro_0000.COD_RECEPCAO_ARQUIVO);
            Assert.Equal(new DateTime(2024, 3, 1), c_FCI.Registro_0000.DT_RECEPCAO_ARQUIVO);
            Assert.Equal(new DateTime(2024, 3, 2), c_FCI.Registro_0000.DT_VALIDACAO_ARQUIVO);
            Assert.Equal("S", c_FCI.Registro_0000.IN_VALIDACAO_ARQUIVO);
            Assert.Equal(2, c_FCI.Registros_5020.Count);
            Assert.Equal("C0FE0A1D-1111-2222-3333-444455556666", c_FCI.Registros_5020[1].CODIGO_FCI);
            // The ninth column, whole-number 40, becomes CONTEUDO_IMPORTACAO_CI.
            Assert.Equal(40, c_FCI.Registros_5020[0].CONTEUDO_IMPORTACAO_CI);
        }

        // The sheet amounts come back with a decimal comma, as written; the machine's culture may
        // use a dot.
        [Fact]
        public void Return_sheet_amounts_with_a_decimal_comma_are_read_on_a_dot_culture()
        {
            var oCultura = System.Globalization.CultureInfo.CurrentCulture;
            // Under en-US, the comma is a group separator, so a culture-following parse would read
            // "100,50" as 10050. The asserted 100.5 shows that the parse does not follow the
            // current culture.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                // The constructor takes the split fields with the record code still at index 0.
                var oFicha = new clsReg_5020("5020|PARAFUSO|73181500|M-PARAFUSO|7891234567895|unid|100,50|40,00|39,80|B0FE0A1D-1111-2222-3333-444455556666|S".Split('|').ToList());
                Assert.Equal(100.5, oFicha.VALOR_SAIDA_MERCADORIA_INTERESTADUAL);
                Assert.Equal(40, oFicha.VALOR_PARCELA_IMPORTADA_EXTERIOR);
                Assert.Equal(39.8, oFicha.CONTEUDO_IMPORTACAO_CI);
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = oCultura;
            }
        }

        [Fact]
        public void Gerar_Arquivo_twice_on_one_object_keeps_the_line_counts()
        {
            var c_FCI = new clsFCI();
            c_FCI.Registro_0000.CNPJ_CONTRIBUINTE = "11222333000181";
            c_FCI.Registro_0010.CNPJ_CONTRIBUINTE = "11222333000181";
            c_FCI.Registro_0010.UF = "SP";
            c_FCI.Registros_5020.Add(Ficha("PARAFUSO", "73181500"));

            c_FCI.Gerar_Arquivo(mPasta, "PRIMEIRO.txt");
            // The second file must carry the same counts as a first run, so nothing from the first
            // run may be added to the counters.
            c_FCI.Gerar_Arquivo(mPasta, "SEGUNDO.txt");

            string sArquivo = mPasta + @"\SEGUNDO.txt";
            string[] linhas = File.ReadAllLines(sArquivo);
            File.Delete(sArquivo);
            File.Delete(mPasta + @"\PRIMEIRO.txt");
            Assert.Equal("0990|4", linhas[3]);
            Assert.Equal("9999|" + linhas.Length, linhas.Last());
        }

        [Fact]
        public void Registers_refuse_invalid_CNPJ_UF_and_NCM_and_replace_an_unknown_unit()
        {
            var c_FCI = new clsFCI();
            // A CNPJ with wrong check digits is refused by its setter. The invalid UF throws
            // CampoNaoPreenchido, not DocumentoInvalido.
            Assert.Throws<DocumentoInvalido_Exception>(() => c_FCI.Registro_0000.CNPJ_CONTRIBUINTE = "11222333000100");
            Assert.Throws<CampoNaoPreenchido_Exception>(() => c_FCI.Registro_0010.UF = "XX");
            var oFicha = new clsReg_5020();
            Assert.Throws<DocumentoInvalido_Exception>(() => oFicha.CODIGO_NCM = "7318");
            // An unknown unit is replaced with 99 instead of being rejected.
            oFicha.UNIDADE_MERCADORIA = "KG";
            Assert.Equal("99", oFicha.UNIDADE_MERCADORIA);

            Assert.Throws<FileNotFoundException>(() => c_FCI.Carregar_Arquivo(Path.Combine(mPasta, "NAO_EXISTE.txt")));
        }
    }
}
