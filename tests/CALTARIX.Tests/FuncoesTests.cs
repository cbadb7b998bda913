/*
 * Checks the shared helpers in CALTARIX.Funcoes: document and e-mail validation, text cutting and
 * padding, culture-independent number formatting, month periods, GZip decompression and Code 128
 * font encoding. Some cases call the CALTARIX.Std.Funcoes counterparts with the same inputs, so
 * both must agree.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using CALTARIX.Funcoes;
using Xunit;

namespace CALTARIX.Tests
{
    public class DocumentosTests
    {
        [Fact]
        public void Cpf_check_digits_decide()
        {
            Assert.True(Documentos.Eh_CPF_Valido("529.982.247-25"));
            Assert.False(Documentos.Eh_CPF_Valido("529.982.247-26"));
            // All-equal digits satisfy the check-digit arithmetic yet are refused.
            Assert.False(Documentos.Eh_CPF_Valido("111.111.111-11"));
            // Ten digits, one short of a CPF, is refused.
            Assert.False(Documentos.Eh_CPF_Valido("5299822472"));
        }

        [Fact]
        public void Cnpj_numeric_and_alphanumeric()
        {
            Assert.True(Documentos.Eh_CNPJ_Valido("11.222.333/0001-81"));
            Assert.False(Documentos.Eh_CNPJ_Valido("11.222.333/0001-82"));
            Assert.False(Documentos.Eh_CNPJ_Valido("00.000.000/0000-00"));
            // Letters are accepted in the first twelve positions, with the last two kept as
            // digits.
            Assert.True(Documentos.Eh_CNPJ_Valido("12.ABC.345/01DE-35"));
        }

        [Fact]
        public void Limpar_keeps_letters_only_of_a_valid_cnpj()
        {
            // Only separators are removed, so the letters of an alphanumeric CNPJ survive, unlike
            // with Pegar_Numeros.
            Assert.Equal("12ABC34501DE35", Documentos.Limpar_CNPJ_CPF("12.ABC.345/01DE-35"));
            Assert.Equal("52998224725", Documentos.Limpar_CNPJ_CPF("529.982.247-25"));
        }

        [Fact]
        public void Email()
        {
            Assert.True(Documentos.Eh_Email_Valido("vendas@empresa.com.br"));
            Assert.False(Documentos.Eh_Email_Valido("vendas@empresa"));
            // Two addresses joined by a semicolon count as invalid, so a list must be split before
            // each address is checked.
            Assert.False(Documentos.Eh_Email_Valido("a@b.com;c@d.com"));
        }
    }

    public class TextoTests
    {
        [Fact]
        public void Pegar_Numeros_and_sides()
        {
            Assert.Equal("12345678", Texto.Pegar_Numeros("12.345-678"));
            Assert.Equal("ab", Texto.Pegar_Esquerda("abc", 2));
            // A length larger than the text returns the whole text.
            Assert.Equal("abc", Texto.Pegar_Esquerda("abc", 10));
            Assert.Equal("bc", Texto.Pegar_Direita("abc", 2));
            // A null input gives an empty string instead of throwing.
            Assert.Equal(string.Empty, Texto.Pegar_Direita(null, 2));
        }

        [Fact]
        public void Preencher_and_largura_fixa()
        {
            Assert.Equal("00042", Texto.Preencher_Zeros("42", 5));
            // Fixed-width fields are right-aligned and keep the right end of a long text.
            Assert.Equal("lho", Texto.Pegar_Texto_Largura_Fixa("Coelho", 3));
            Assert.Equal("   ab", Texto.Pegar_Texto_Largura_Fixa("ab", 5));
            // Passing a fill character switches to left alignment: the start of a long text is
            // kept and padding goes on the right.
            Assert.Equal("Coe", Texto.Pegar_Texto_Largura_Fixa("Coelho", 3, ' '));
            Assert.Equal("ab***", Texto.Pegar_Texto_Largura_Fixa("ab", 5, '*'));
        }

        [Fact]
        public void Preencher_String_fills_only_the_padding()
        {
            Assert.Equal("JOSE SILVA**", Texto.Preencher_String("JOSE SILVA", 12, '*', Texto.eGet_CompleteString.Direita));
            Assert.Equal("00JOSE SILVA", CALTARIX.Std.Funcoes.Textos.Preencher_String("JOSE SILVA", 12, '0', CALTARIX.Std.Funcoes.Textos.eGet_CompleteString.Esquerda));
        }

        [Fact]
        public void Acentos_aspas_especiais()
        {
            Assert.Equal("Acao e Sao Paulo", Texto.Remover_Acentos("Ação é São Paulo"));
            Assert.Equal("O''Brien", Texto.Duplicar_Aspa("O'Brien"));
            // The pipe and the tilde each become a space, while @ is kept.
            Assert.Equal("a b c@d", Texto.Remover_Caracter_Especial("a|b~c@d"));
        }

        [Fact]
        public void Base64_round_trip()
        {
            string b64 = Texto.Converter_Para_Base64("Pão");
            Assert.Equal("Pão", Texto.Converter_De_Base64(b64));
        }
    }

    public class NumerosDatasTests
    {
        [Fact]
        public void Formatar_Numero_SQL_uses_a_dot_in_any_culture()
        {
            // The culture is saved and restored in finally, so a failing assert does not leave
            // pt-BR, with its comma decimal separator, on the thread for later tests.
            var old = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
                Assert.Equal("1234.50", Numeros.Formatar_Numero_SQL(1234.5m));
                // The second argument sets the decimal places: -0.12345 at four places gives
                // -0.1235.
                Assert.Equal("-0.1235", Numeros.Formatar_Numero_SQL(-0.12345m, 4));
            }
            finally { Thread.CurrentThread.CurrentCulture = old; }
        }

        [Fact]
        public void Periodo_do_mes()
        {
            // An offset of -1 goes back one month from the reference date, giving that month's
            // first day at midnight through its last day at 23:59:59. A leap-year February ends on
            // the 29th.
            Datas.Pegar_Periodo(new DateTime(2024, 3, 31), -1, out var ini, out var fim);
            Assert.Equal(new DateTime(2024, 2, 1), ini);
            Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 59), fim);
            Assert.Equal(29, Datas.Pegar_Dia_Final(2, 2024));
            // An end before the start yields 0, not a negative count.
            Assert.Equal(0, Datas.Pegar_Minutos_Entre_Horarios(new DateTime(2024, 1, 1, 10, 0, 0), new DateTime(2024, 1, 1, 9, 0, 0)));
        }
    }

    public class GZipBarcodeTests
    {
        [Fact]
        public void GZip_round_trip()
        {
            byte[] original = Encoding.UTF8.GetBytes(new string('x', 10000) + "fim");
            var ms = new MemoryStream();
            // leaveOpen true keeps ms usable after the using block disposes the GZip stream, which
            // flushes the compressed bytes.
            using (var gz = new GZipStream(ms, CompressionMode.Compress, true)) gz.Write(original, 0, original.Length);
            Assert.Equal(original, GZip.Decompress(ms.ToArray()));
            Assert.Equal(original, CALTARIX.Std.Funcoes.GZip.Decompress(ms.ToArray()));
        }

        [Fact]
        public void Code128_digits_use_table_C_and_checksum()
        {
            // Start C (210), pairs 12 34 56 78 (+32), checksum (105+12+68+168+312) mod 103 = 47 -> 79, stop (211).
            Assert.Equal(new[] { 210, 44, 66, 88, 110, 79, 211 }, Array.ConvertAll(BarCode.Code128_TTF.Codificar("12345678").ToCharArray(), c => (int)c));
            // Letters use table B: start B (209), A, B, checksum (104+33+68) mod 103 = 102 -> 207, stop.
            Assert.Equal(new[] { 209, 65, 66, 207, 211 }, Array.ConvertAll(BarCode.Code128_TTF.Codificar("AB").ToCharArray(), c => (int)c));
        }
    }
}
