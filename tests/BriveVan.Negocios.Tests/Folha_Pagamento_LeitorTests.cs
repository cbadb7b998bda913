/*
 * Writes CNAB 240 lines to a temporary file and reads them back with the reader that
 * Leitor_Folha_Pagamento.Pegar returns for cntLayout_CNAB240_BB. Each test then checks the
 * Leitura: the Erro text the screen shows, the company document from the header, and the payment
 * lines. Every record starts as 240 spaces with fields placed at their positions, so a test sets
 * only the fields the rule under test reads.
 */
using System.IO;
using System.Text;
using BriveVan.Negocios.Integracao.Folha_Pagamento;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// Reading a payroll credit file (CNAB 240 of Banco do Brasil) before it is imported: what is
    /// refused, with the reason the screen shows.
    /// </summary>
    public class Folha_Pagamento_LeitorTests
    {
        // A 240-position record with the given texts at 1-based positions.
        private static string Registro(params (int Posicao, string Texto)[] campos)
        {
            // Remove followed by Insert at the same 1-based position replaces the text and keeps
            // the length at 240. A field that would run past position 240 makes Remove throw.
            var sb = new StringBuilder(new string(' ', 240));
            foreach (var c in campos)
            {
                sb.Remove(c.Posicao - 1, c.Texto.Length).Insert(c.Posicao - 1, c.Texto);
            }
            return sb.ToString();
        }

        private static Folha_Pagamento_Importacao.Leitura Ler(params string[] linhas)
        {
            string sArquivo = Path.GetTempFileName();
            try
            {
                // Lines are written in code page 28591, and the temp file is deleted in finally
                // even when the reader throws.
                File.WriteAllLines(sArquivo, linhas, Encoding.GetEncoding(28591));
                return Leitor_Folha_Pagamento.Pegar(Leitor_Folha_Pagamento.cntLayout_CNAB240_BB).Ler(sArquivo);
            }
            finally { File.Delete(sArquivo); }
        }

        [Fact]
        public void Files_that_are_not_a_BB_payroll_remittance_are_refused_with_the_reason()
        {
            // An unknown layout number gives no reader.
            Assert.Null(Leitor_Folha_Pagamento.Pegar(999));

            // The trailer is record type 9 at position 8, with the batch count at 18 and the
            // record count at 24. It states 0 batches and 2 records, which matches a header plus
            // this trailer.
            string sTrailer = Registro((1, "001"), (8, "9"), (18, "000000"), (24, "000002"));

            Assert.StartsWith("O arquivo não é uma remessa CNAB 240", Ler("texto qualquer", "outra linha").Erro);
            // Position 1 holds the bank code, and position 143 tells a remittance (1) from a
            // return (2), as the two messages show.
            Assert.StartsWith("O arquivo é do banco 341", Ler(Registro((1, "341"), (8, "0"), (143, "1")), sTrailer).Erro);
            Assert.StartsWith("O arquivo é de retorno do banco", Ler(Registro((1, "001"), (8, "0"), (143, "2")), sTrailer).Erro);

            string sCabecalho = Registro((1, "001"), (8, "0"), (18, "2"), (19, "12345678000195"), (143, "1"));
            // The trailer's counts must match the file.
            Assert.StartsWith("O trailer do arquivo diz 0 lote(s) e 5 registro(s), mas o arquivo tem 0 lote(s) e 2",
                Ler(sCabecalho, Registro((1, "001"), (8, "9"), (18, "000000"), (24, "000005"))).Erro);
            // Header and trailer alone: nothing to import.
            Folha_Pagamento_Importacao.Leitura objVazio = Ler(sCabecalho, sTrailer);
            Assert.Equal("O arquivo não tem nenhum pagamento.", objVazio.Erro);
            // The company document at position 19 is read even when the file is refused for having
            // no payment.
            Assert.Equal("12345678000195", objVazio.Empresa_Documento);
            // A payment outside a batch.
            Assert.Contains("pagamento fora de lote", Ler(sCabecalho, Registro((1, "001"), (8, "3"), (14, "A")), sTrailer).Erro);
        }

        [Fact]
        public void A_payment_keeps_the_whole_twenty_position_reference_of_its_segment_A()
        {
            // The trailer states one batch and five records, which matches the five lines given,
            // so the count check passes.
            Folha_Pagamento_Importacao.Leitura objLeitura = Ler(
                Registro((1, "001"), (8, "0"), (18, "2"), (19, "12345678000195"), (143, "1")),
                Registro((1, "001"), (4, "0001"), (8, "1"), (10, "30")),
                Registro((1, "001"), (4, "0001"), (8, "3"), (9, "00001"), (14, "A"), (44, "FULANO DE TAL"),
                    (74, "PAGTO-2026-000012345"), (94, "05032026"), (102, "BRL"), (120, "000000000150000")),
                Registro((1, "001"), (4, "0001"), (8, "5"), (18, "000003"), (24, "000000000000150000")),
                Registro((1, "001"), (8, "9"), (18, "000001"), (24, "000005")));

            // Success is signalled by an empty Erro, not a null one.
            Assert.Equal(string.Empty, objLeitura.Erro);
            Assert.Single(objLeitura.Linhas);
            // The value at position 120 has two implied decimals: 000000000150000 is 150000
            // hundredths, which is 1500.00.
            Assert.Equal(1500m, objLeitura.Linhas[0].Valor);
            // Positions 74 to 93 are read whole, keeping all 20 characters of the reference.
            Assert.Equal("PAGTO-2026-000012345", objLeitura.Linhas[0].Codigo);
        }
    }
}
