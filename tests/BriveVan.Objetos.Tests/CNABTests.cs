/*
 * Writes fixed-width bank return files and reads them back through the BriveVan.Objetos CNAB
 * readers into the CALTARIX return types. The Caixa and Sicoob files use the 240-column layout: a
 * file header, a lot header, T/U detail pairs and two trailers. The Inter file uses the 400-column
 * layout of header, details and trailer. Linha places each field at its 1-based column, and Gravar
 * writes the lines to a temporary file and records it. The constructor and Dispose set and restore
 * pt-BR around every test, since xUnit builds a fresh instance for each one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;
using Caixa240 = CALTARIX.Bancario.CNAB.Std.CAIXA.C240;
using Inter400 = CALTARIX.Bancario.CNAB.Std.INTER.C400;
using Sicoob240 = CALTARIX.Bancario.CNAB.Std.SICOOB.C240;

namespace BriveVan.Objetos.Tests
{
    /// <summary>
    /// Bank return files written here, read back through the return readers of BriveVan.Objetos
    /// (the readers the program's return screens and the interop commands call).
    /// </summary>
    public class CNABTests : IDisposable
    {
        /// <summary>
        /// The culture the thread had before the test, put back in Dispose.
        /// </summary>
        private readonly CultureInfo myCultura = Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// Every temporary file Gravar creates, deleted in Dispose.
        /// </summary>
        private readonly List<string> myArquivos = new List<string>();

        public CNABTests()
        {
            // The readers join amounts with a comma and dates with '/', as the program runs in pt-BR.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = myCultura;
            foreach (string sArquivo in myArquivos) File.Delete(sArquivo);
        }

        /// <summary>A blank line of the given width with each (1-based position, text) put in place.</summary>
        private static string Linha(int iTamanho, params object[] oCampos)
        {
            StringBuilder sb = new StringBuilder(new string(' ', iTamanho));
            // oCampos alternates an int position and a string text. Each pair overwrites as many
            // characters as its text is long, so the width never changes and a later pair at the
            // same position replaces an earlier one. A field running past the width makes Remove
            // throw.
            for (int i = 0; i < oCampos.Length; i += 2)
            {
                string sTexto = (string)oCampos[i + 1];
                sb.Remove((int)oCampos[i] - 1, sTexto.Length).Insert((int)oCampos[i] - 1, sTexto);
            }
            return sb.ToString();
        }

        private string Gravar(params string[] sLinhas)
        {
            // GetTempFileName creates an empty file with a unique name, which WriteAllLines then
            // overwrites.
            string sArquivo = Path.GetTempFileName();
            myArquivos.Add(sArquivo);
            File.WriteAllLines(sArquivo, sLinhas);
            return sArquivo;
        }

        [Fact]
        public void Caixa_240_retorno_le_pares_T_U_com_valores_e_datas()
        {
            // The header holds the company registration at column 19 and the file date at 144 in
            // ddMMyyyy. The text at 9 of each detail is the record sequence, the segment letter
            // and, after a blank, the movement code. In U segments, 120 zeros from column 18 set
            // every amount to zero before the listed fields overwrite their own.
            string sArquivo = Gravar(
                Linha(240, 1, "10400000", 18, "2", 19, "12345678000199", 144, "14122026"),
                Linha(240, 1, "10400011", 9, "T"),
                Linha(240, 1, "10400013", 9, "00001T 06", 38, "14000000000000012345", 59, "NF-4711        ",
                      82, "000000000123456", 106, "a1b2c3d4e5f6a7b8c9d0e1f2g"),
                Linha(240, 1, "10400013", 9, "00002U 06", 18, new string('0', 120), 18, "000000000000544", 78, "000000000124000",
                      93, "000000000123900", 108, "000000000000100", 138, "1012202611122026"),
                Linha(240, 1, "10400013", 9, "00003T 02", 38, "14000000000000067890", 59, "123            ",
                      82, "000000000005000", 106, "outro-titulo             "),
                // Entry confirmed: occurrence date only; a zero credit date leaves the field unset.
                Linha(240, 1, "10400013", 9, "00004U 02", 18, new string('0', 120), 138, "0912202600000000"),
                Linha(240, 1, "10400015"),
                Linha(240, 1, "10499999"));

            // The reader fills an object created by the caller rather than returning one.
            var objRetorno = new Caixa240.clsRetorno_Cnab();
            new BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240().Montar_Classe_Retorno(sArquivo, objRetorno);

            Assert.Equal(new DateTime(2026, 12, 14), objRetorno.Header_Arquivo.Arquivo_Data_Geracao);
            Assert.Equal("12345678000199", objRetorno.Header_Arquivo.Empresa_Inscricao_Numero);
            Assert.NotNull(objRetorno.Trailler_Lote);
            Assert.NotNull(objRetorno.Trailler_Arquivo);
            // Each T/U pair becomes one entry, so four detail lines give two segments.
            Assert.Equal(2, objRetorno.Seguimentos.Count);

            var objPago = objRetorno.Seguimentos[0];
            Assert.Equal(Caixa240.clsTipos_Enum.eCodigo_Movimento_Retorno.Liquidacao, objPago.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno);
            Assert.Equal("14000000000000012345", objPago.Registro_Detalhe_Seg_T.Nosso_Numero);
            // This reader keeps the document number's trailing blanks, unlike the Inter reader
            // below.
            Assert.Equal("NF-4711        ", objPago.Registro_Detalhe_Seg_T.Numero_Documento);
            // Amounts carry two implied decimals, so 000000000123456 reads as 1234.56.
            Assert.Equal(1234.56m, objPago.Registro_Detalhe_Seg_T.Valor_Titulo);
            Assert.Equal("a1b2c3d4e5f6a7b8c9d0e1f2g", objPago.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa);
            // 544 reads as 5.44 added, 124000 as 1240.00 paid, 123900 as 1239.00 net and 100 as
            // 1.00 other costs.
            Assert.Equal(5.44m, objPago.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo);
            Assert.Equal(1240.00m, objPago.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago);
            Assert.Equal(1239.00m, objPago.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Liquido);
            Assert.Equal(1.00m, objPago.Registro_Detalhe_Seg_U.Outras_Despesas);
            // The 16 characters at 138 are two ddMMyyyy dates: occurrence 10/12/2026, then credit
            // 11/12/2026.
            Assert.Equal(new DateTime(2026, 12, 10), objPago.Registro_Detalhe_Seg_U.Data_Ocorrencia);
            Assert.Equal(new DateTime(2026, 12, 11), objPago.Registro_Detalhe_Seg_U.Data_Credito);

            var objEntrada = objRetorno.Seguimentos[1];
            Assert.Equal(Caixa240.clsTipos_Enum.eCodigo_Movimento_Retorno.Entrada_Confirmada, objEntrada.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno);
            Assert.Equal(50.00m, objEntrada.Registro_Detalhe_Seg_T.Valor_Titulo);
            Assert.Equal(new DateTime(2026, 12, 9), objEntrada.Registro_Detalhe_Seg_U.Data_Ocorrencia);
            // The all-zero credit date leaves the field at DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, objEntrada.Registro_Detalhe_Seg_U.Data_Credito);
        }

        [Fact]
        public void Inter_400_retorno_le_so_os_detalhes()
        {
            // Column 1 tells the record apart: header, detail (1) or trailer (9).
            string sArquivo = Gravar(
                Linha(400, 1, "02RETORNO01COBRANCA"),
                Linha(400, 1, "1", 38, "titulo-empresa-0001      ", 63, "00012345", 109, "06", 111, "151226",
                      117, "DOC-0815  ", 153, "0000012345678", 241, "0000000000150", 254, "0000012350000",
                      267, "0000000003450"),
                Linha(400, 1, "9"));

            var lstDetalhes = new List<Inter400.clsRegistro_Retorno>();
            // Only detail records reach the list; header and trailer add nothing.
            new BriveVan.Objetos.CNAB.INTER.C400.clsCnab_Inter_400().Montar_Classe_Retorno(sArquivo, lstDetalhes);

            var objDetalhe = Assert.Single(lstDetalhes);
            // The trailing blanks of the 25-column company ID are trimmed.
            Assert.Equal("titulo-empresa-0001", objDetalhe.ID_Titulo);
            Assert.Equal("00012345", objDetalhe.Nosso_Numero);
            Assert.Equal("06", objDetalhe.Ocorrencia);
            // 151226 at column 111 is read ddMMyy as 15 December 2026.
            Assert.Equal(new DateTime(2026, 12, 15), objDetalhe.Data_Credito);
            Assert.Equal("DOC-0815", objDetalhe.Documento);
            // 13-digit amounts carry two implied decimals: 0000012345678 is 123456.78, 150 is
            // 1.50, 12350000 is 123500.00 and 3450 is 34.50.
            Assert.Equal(123456.78m, objDetalhe.Valor_Titulo);
            Assert.Equal(1.50m, objDetalhe.Valor_Desconto);
            Assert.Equal(123500.00m, objDetalhe.Valor_Pago);
            Assert.Equal(34.50m, objDetalhe.Valor_Acrescimo);
        }

        [Fact]
        public void Inter_400_retorno_com_data_de_credito_em_branco_deixa_a_data_vazia()
        {
            // Occurrences without a payment carry no credit date.
            string sArquivo = Gravar(
                Linha(400, 1, "02RETORNO01COBRANCA"),
                Linha(400, 1, "1", 38, "titulo-empresa-0002      ", 63, "00012346", 109, "02",
                      117, "DOC-0816  ", 153, "0000000005000", 241, "0000000000000", 254, "0000000000000",
                      267, "0000000000000"),
                Linha(400, 1, "9"));

            var lstDetalhes = new List<Inter400.clsRegistro_Retorno>();
            new BriveVan.Objetos.CNAB.INTER.C400.clsCnab_Inter_400().Montar_Classe_Retorno(sArquivo, lstDetalhes);

            var objDetalhe = Assert.Single(lstDetalhes);
            // Nothing is written at column 111, so the credit date keeps its default value.
            Assert.Equal(default(DateTime), objDetalhe.Data_Credito);
            Assert.Equal("DOC-0816", objDetalhe.Documento);
        }

        [Fact]
        public void Sicoob_240_retorno_le_a_carteira_antes_do_numero_do_documento()
        {
            // Here the nosso número fills columns 38 to 57 and column 58 holds the carteira. The
            // document number starts at 59.
            string sArquivo = Gravar(
                Linha(240, 1, "75600000", 18, "2", 19, "12345678000199", 144, "14122026"),
                Linha(240, 1, "75600011", 9, "T"),
                Linha(240, 1, "75600013", 9, "00001T 06", 38, "00000000000001234567", 58, "1", 59, "DOC-0815       ",
                      82, "000000000123456", 106, "a1b2c3d4e5f6a7b8c9d0e1f2g"),
                Linha(240, 1, "75600013", 9, "00002U 06", 18, new string('0', 120), 138, "1012202611122026"),
                Linha(240, 1, "75600015"),
                Linha(240, 1, "75699999"));

            var objRetorno = new Sicoob240.clsRetorno_Cnab();
            new BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240().Montar_Classe_Retorno(sArquivo, objRetorno);

            var objSegmento = Assert.Single(objRetorno.Seguimentos);
            // The carteira comes back as the number 1.
            Assert.Equal(1, objSegmento.Registro_Detalhe_Seg_T.Carteira);
            Assert.Equal("DOC-0815       ", objSegmento.Registro_Detalhe_Seg_T.Numero_Documento);
            Assert.Equal(1234.56m, objSegmento.Registro_Detalhe_Seg_T.Valor_Titulo);
        }
    }
}
