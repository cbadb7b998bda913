using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CALTARIX.Bancario.Std;
using CALTARIX.Bancario.Std.Contabil;
using Xunit;

namespace CALTARIX.Bancario.Std.Tests
{
    public class ExtratoStdTests
    {
        // A BB statement file (.BBT) becomes entries: balance lines (history 000/999) stay out, debits turn negative,
        // the cents come from the last two digits and an empty complement is made of the source branch and batch.
        [Fact]
        public void Extrato_BBT_Vira_Lancamentos()
        {
            string sArquivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bbt");
            File.WriteAllLines(sArquivo, new[]
            {
                "1234;0000567890;x;01032026;x;0001;10;000;000;SALDO ANTERIOR;100000;C;",
                "1234;0000567890;x;05032026;x;4321;14;998877;109;CHEQUE COMPENSADO;12345;D;",
                "1234;0000567890;x;06032026;x;0001;20;112233;976;TED RECEBIDA;500000;C;CLIENTE X",
                "1234;0000567890;x;31032026;x;0001;99;000;999;S A L D O;600000;C;"
            });
            try
            {
                var objExtrato = new clsExtrato();
                objExtrato.Carregar_Arquivo(sArquivo, clsExtrato.eTipo_Arquivo.BB_BBT);

                Assert.Equal("001", objExtrato.Banco);
                Assert.Equal("1234567890", objExtrato.Agencia_Conta);
                Assert.Equal(2, objExtrato.Lancamentos.Count);
                clsExtrato_Lancamento objCheque = objExtrato.Lancamentos[0];
                Assert.Equal("998877", objCheque.ID);
                Assert.Equal(new DateTime(2026, 3, 5), objCheque.Data_Lancamento);
                Assert.Equal(-123.45m, objCheque.Valor);
                Assert.Equal("AG ORIGEM 4321 LOTE 14", objCheque.Complemento);
                Assert.Equal(5000m, objExtrato.Lancamentos[1].Valor);
                Assert.Equal("CLIENTE X", objExtrato.Lancamentos[1].Complemento);
                Assert.Equal("Não", objCheque.Importado_String);
            }
            finally
            {
                File.Delete(sArquivo);
            }
        }

        private static List<clsLancamento_Contabil> Lancamentos() => new List<clsLancamento_Contabil>
        {
            new clsLancamento_Contabil { Conta_Debito = "101", Conta_Credito = "202", Data = new DateTime(2026, 3, 5), Valor = -1234.5m, Historico_Codigo = "7", Complemento = "PAGTO|NF 10", Documento = "10" }
        };

        // Fixed layout: header 01, one 02 line per entry with the value in cents without sign, trailer 9 padded to 100.
        [Fact]
        public void Dominio_Fixo_Gera_Linhas_Do_Leiaute()
        {
            string[] asLinhas = clsDominio_Fixo.Gerar("55", "12.345.678/0001-90", new DateTime(2026, 3, 1), new DateTime(2026, 3, 31), Lancamentos(), "ANA").Split(new[] { "\r\n" }, StringSplitOptions.None);

            Assert.Equal("01000005512345678000190" + "01/03/2026" + "31/03/2026" + "N01000001" + "18", asLinhas[0]);
            Assert.StartsWith("02" + "0000001" + "05/03/2026" + "000000000123450" + "0000101" + "0000202" + "PAGTO|NF 10", asLinhas[1]);
            Assert.Equal(2 + 7 + 10 + 15 + 7 + 7 + 512 + 2 + 30 + 7 + 7 + 100, asLinhas[1].Length);
            Assert.Equal("9".PadRight(100), asLinhas[2]);
        }

        // Fixed layout checks: a company code that is not a number of up to 7 digits, an account that is not a number,
        // a value beyond 15 digits of cents.
        [Fact]
        public void Dominio_Fixo_Validar_Aponta_Os_Erros()
        {
            var lstLancamentos = Lancamentos();
            Assert.Empty(clsDominio_Fixo.Validar("55", lstLancamentos));
            lstLancamentos.Add(new clsLancamento_Contabil { Conta_Debito = "1.1.01", Conta_Credito = "202", Valor = 100000000000000m });

            List<string> lstErros = clsDominio_Fixo.Validar("12345678", lstLancamentos);
            Assert.Equal(3, lstErros.Count);
            Assert.Contains("1.1.01", lstErros[1]);
        }

        // Pipe layout and Alterdata CSV: the value keeps its sign with the decimal comma, and a pipe inside a text becomes a space.
        [Fact]
        public void Dominio_Separador_E_Alterdata()
        {
            Assert.Equal("|0000|12345678000190|\r\n|6000|X||||\r\n|6100|05/03/2026|101|202|-1234,50|7|PAGTO NF 10|ANA|||\r\n",
                clsDominio_Separador.Gerar("12.345.678/0001-90", Lancamentos(), "ANA"));
            Assert.StartsWith("\"\",\"101\",\"202\",\"05/03/2026\",\"-1234,50\",\"7\",", clsCSV_Alterdata.Gerar(Lancamentos()));
        }
    }
}
