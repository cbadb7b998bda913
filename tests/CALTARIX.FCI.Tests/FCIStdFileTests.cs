/*
 * Runs the same send and read checks on CALTARIX.FCI.Std, whose amounts are decimals. Fields left
 * unset are written as empty text or 0,00, an unknown unit becomes 99, and return-file amounts
 * with a decimal comma still parse under en-US. The using directives inside the namespace make
 * clsFCI and clsReg_5020 resolve to the Std types.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace CALTARIX.FCI.Tests
{
    // Inside the namespace, so that these win over the same names in CALTARIX.FCI.
    using CALTARIX.FCI.Std;
    using CALTARIX.FCI.Std.Bloco_5;

    // CALTARIX.FCI.Std is the decimal-valued version of the same file.
    public class FCIStdFileTests : IDisposable
    {
        /// <summary>
        /// Same folder handling as FCIFileTests: no trailing separator, and a backslash added when
        /// joining.
        /// </summary>
        private readonly string mPasta = Path.Combine(Path.GetTempPath(), "fcistd_" + Guid.NewGuid().ToString("N"));

        public FCIStdFileTests() { Directory.CreateDirectory(mPasta); }
        public void Dispose() { Directory.Delete(mPasta, true); }

        [Fact]
        public void Gerar_Arquivo_writes_the_sheets_and_the_block_counts()
        {
            var c_FCI = new clsFCI();
            c_FCI.Registro_0000.CNPJ_CONTRIBUINTE = "11222333000181";
            c_FCI.Registro_0000.NOME_CONTRIBUINTE = "Industria Teste";
            c_FCI.Registro_0010.CNPJ_CONTRIBUINTE = "11222333000181";
            c_FCI.Registro_0010.UF = "SP";
            c_FCI.Registros_5020.Add(new clsReg_5020 { NOME_MERCADORIA = "PARAFUSO", CODIGO_NCM = "73181500", UNIDADE_MERCADORIA = "unid", VALOR_SAIDA_MERCADORIA_INTERESTADUAL = 100.5m });
            c_FCI.Registros_5020.Add(new clsReg_5020 { NOME_MERCADORIA = "PORCA", CODIGO_NCM = "73181600", UNIDADE_MERCADORIA = "KG" });

            string sNome = c_FCI.Gerar_Arquivo(mPasta);
            string sArquivo = mPasta + @"\" + sNome;
            string[] linhas = File.ReadAllLines(sArquivo);
            File.Delete(sArquivo);
            // Unset product code and GTIN come out as empty fields, and unset amounts as 0,00. The
            // first sheet's 100.5m gives 100,50, and the second sheet's KG unit was replaced with
            // 99 when set.
            Assert.Equal(new[] { "5020|PARAFUSO|73181500|||unid|100,50|0,00|0,00", "5020|PORCA|73181600|||99|0,00|0,00|0,00" }, linhas.Where(l => l.StartsWith("5020|")));
            // The block 5 count is 4: 5001, two 5020 lines and 5990.
            Assert.Equal("5990|4", linhas.Single(l => l.StartsWith("5990|")));
            Assert.Equal("9999|" + linhas.Length, linhas.Last());
        }

        [Fact]
        public void Return_sheet_amounts_with_a_decimal_comma_are_read_on_a_dot_culture()
        {
            var oCultura = System.Globalization.CultureInfo.CurrentCulture;
            // Switching to en-US shows the decimal parse keeps the comma as the decimal mark.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                var oFicha = new clsReg_5020("5020|PARAFUSO|73181500|M-PARAFUSO|7891234567895|unid|100,50|40,00|39,80|B0FE0A1D-1111-2222-3333-444455556666|S".Split('|').ToList());
                Assert.Equal(100.5m, oFicha.VALOR_SAIDA_MERCADORIA_INTERESTADUAL);
                Assert.Equal(39.8m, oFicha.CONTEUDO_IMPORTACAO_CI);
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = oCultura;
            }
        }
    }
}
