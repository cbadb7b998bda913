/*
 * Checks the fixed-width remittance records and slip codes of several layouts by building records
 * with a few fields set and reading fixed offsets from their ToString output. Offsets in Substring
 * are zero-based, one less than the 1-based positions in the comments. Mod11_Geral and Mod10
 * recompute the check digits independently, so barcode and typed-line digits are compared against
 * a second calculation rather than against stored strings. Values are written as integer cents
 * without a separator, for example 1000m as ...100000.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX.Bancario.CNAB.Std.SOFISA;
using Xunit;
using Caixa = CALTARIX.Bancario.CNAB.Std.CAIXA.C240;
using Daycoval = CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400;
using Sicredi = CALTARIX.Bancario.CNAB.Std.SICREDI;
using Sispag = CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240;

namespace CALTARIX.Bancario.CNAB.Std.Tests
{
    public class CnabStdTests
    {
        // CNAB 240 (CAIXA): header, batch header, P and Q for two titles, batch and file trailers, as the remittance writer joins them.
        [Fact]
        public void Caixa240_Remessa_Duas_Linhas_Por_Titulo_Com_240_Posicoes()
        {
            // The list order matches the file: file header, batch header, then a P and a Q line
            // per title, then the batch and file trailers. Index 4 is therefore the second title's
            // P line.
            var linhas = new List<string>
            {
                new Caixa.clsRemessa_Header_Arquivo { Empresa_Inscricao_Numero = "12345678000190", Empresa_Nome = "EMPRESA TESTE" }.ToString(),
                new Caixa.clsRemessa_Header_Lote { Empresa_Inscricao_Numero = "12345678000190", Empresa_Nome = "EMPRESA TESTE" }.ToString()
            };
            // One counter is shared by the P and Q segments, so the records are numbered 1 to 4
            // across both titles.
            int iSequencia = 1;
            foreach (var titulo in new[] { new { Nosso = "14000000000000123", Valor = 123.45m, Doc = "NF1" }, new { Nosso = "14000000000000456", Valor = 1000m, Doc = "NF2" } })
            {
                var objP = new Caixa.clsRegistro_Detalhe_Seg_P(new Caixa.clsServico { Sequencia_Registro = iSequencia++, Segmento = "P" })
                {
                    Nosso_Numero = titulo.Nosso,
                    Num_Documento = titulo.Doc,
                    Data_Vencimento = new DateTime(2026, 12, 20),
                    Valor_Titulo = titulo.Valor,
                    Data_Emissao_Titulo = new DateTime(2026, 12, 1)
                };
                linhas.Add(objP.ToString());
                linhas.Add(new Caixa.clsRegistro_Detalhe_Seg_Q(new Caixa.clsServico { Sequencia_Registro = iSequencia++, Segmento = "Q" }) { Pagador_Nome = "CLIENTE" }.ToString());
            }
            linhas.Add(new Caixa.clsRemessa_Trailler_Lote().ToString());
            linhas.Add(new Caixa.clsRemessa_Trailler_Arquivo().ToString());

            Assert.All(linhas, l => Assert.Equal(240, l.Length));
            string p2 = linhas[4];
            // Index 13 is position 14, the segment letter.
            Assert.Equal("P", p2.Substring(13, 1));
            // Positions 40 to 57: the 17-digit nosso número followed by one space that fills the
            // field.
            Assert.Equal("14000000000000456 ", p2.Substring(39, 18));
            // Positions 78 to 85 hold the due date as ddMMyyyy.
            Assert.Equal("20122026", p2.Substring(77, 8));
            // Positions 86 to 100 hold the value 1000.00 as 100000 cents, zero-filled to 15
            // digits.
            Assert.Equal("000000000100000", p2.Substring(85, 15));
        }

        // CNAB 400 (DAYCOVAL): the detail line of each title is 400 positions with the due date and value in place.
        [Fact]
        public void Daycoval400_Detalhe_Com_400_Posicoes_E_Valores()
        {
            // Each title's detail gets the sequence number i+2, so the second line (i=1) should
            // end with 000003.
            var linhas = new[] { 10.5m, 2500m }.Select((v, i) => new Daycoval.clsRegistro_Detalhe
            {
                Nosso_Numero = "1234567" + i,
                Seu_Numero = "DOC" + i,
                Vencimento = new DateTime(2026, 3, 15),
                Data_Emissao = new DateTime(2026, 3, 1),
                Valor_Titulo = v,
                Numero_Sequencial = i + 2
            }.ToString()).ToList();

            Assert.All(linhas, l => Assert.Equal(400, l.Length));
            // Positions 121 to 126 hold the due date as ddMMyy: 15 March 2026 becomes 150326.
            Assert.Equal("150326", linhas[1].Substring(120, 6));
            // 2500m is 250000 cents, zero-filled to 13 digits.
            Assert.Equal("0000000250000", linhas[1].Substring(126, 13));
            Assert.Equal("000003", linhas[1].Substring(394, 6));
        }

        // A field the layout does not fit to width breaks the 400 positions, and the line is refused.
        [Fact]
        public void Daycoval400_Detalhe_Com_Tamanho_Errado_E_Recusado()
        {
            // Codigo_Registro is given two characters. The expected message names 401, one past
            // the 400-position layout.
            var objDetalhe = new Daycoval.clsRegistro_Detalhe { Codigo_Registro = "12", Vencimento = DateTime.Today, Data_Emissao = DateTime.Today };
            Exception exc = Assert.Throws<Exception>(() => objDetalhe.ToString());
            Assert.Contains("401", exc.Message);
        }

        // SICREDI slip: 44-digit barcode with the general check digit (mod 11) in position 5, the due-date factor and the value;
        // the 47-digit typed line repeats the free field with a mod 10 digit per field.
        [Fact]
        public void Sicredi_Codigo_Barras_E_Linha_Digitavel()
        {
            var objParametro = new Sicredi.Boleto_Parametro
            {
                Vencimento = new DateTime(2010, 1, 1),
                Emissao = new DateTime(2009, 12, 1),
                ValorBoleto = "0000012345",
                CodigoModalidade = "1",
                CodigoAgenciaCooperativa = "0710",
                PostoCooperativaCredito = "05",
                CodigoBeneficiarioCliente = "12345",
                NossoNumero = "00001"
            };
            var objBoleto = new Sicredi.Boleto(objParametro);
            string sCodigo = objBoleto.Codigo_Barras();

            Assert.Equal(44, sCodigo.Length);
            Assert.True(sCodigo.All(char.IsDigit));
            // Removing index 4 leaves the 43 other digits. Mod11_Geral over them must give the
            // digit stored at position 5.
            Assert.Equal(Mod11_Geral(sCodigo.Remove(4, 1)), sCodigo[4] - '0');
            Assert.Equal("4469", sCodigo.Substring(5, 4));
            Assert.Equal("0000012345", sCodigo.Substring(9, 10));

            string sLinha = objBoleto.Linha_digitavel();
            Assert.Equal(47, sLinha.Length);
            // Field 1 of the typed line repeats the first five digits of the free field, which
            // starts at barcode index 19.
            Assert.Equal(sCodigo.Substring(19, 5), sLinha.Substring(4, 5));
            // Each of the three fields ends with its own Mod10 digit: indexes 9, 20 and 31.
            Assert.Equal(Mod10(sLinha.Substring(0, 9)), sLinha[9] - '0');
            Assert.Equal(Mod10(sLinha.Substring(10, 10)), sLinha[20] - '0');
            Assert.Equal(Mod10(sLinha.Substring(21, 10)), sLinha[31] - '0');
            // The last 14 digits of the typed line are the barcode's due-date factor and value
            // (indexes 5 to 18).
            Assert.Equal(sCodigo.Substring(5, 14), sLinha.Substring(33, 14));
        }

        // SOFISA nosso número digit: weights 2 to 9 from the right, remainders 0 and 1 give 1; empty or non-digit text is refused.
        [Fact]
        public void Sofisa_Digito_Verificador_E_Entradas_Invalidas()
        {
            var objBoleto = new Boleto_Sofisa(new Boleto_Parametro());
            // The same mod 11 rule as Mod11_Geral gives these results. For "12", 2×2 + 1×3 = 7 and
            // 11 − 7 = 4. For "0", the sum is 0, 11 − 0 = 11, and 11 becomes 1.
            Assert.Equal(4, objBoleto.CalcularDigitoVerificador("12"));
            Assert.Equal(1, objBoleto.CalcularDigitoVerificador("0"));
            Assert.Throws<ArgumentException>(() => objBoleto.CalcularDigitoVerificador(""));
            Assert.Throws<ArgumentException>(() => objBoleto.CalcularDigitoVerificador("12A4"));
        }

        // SISPAG (BB): a payment's segment A is 240 positions, with the payee's branch zero-filled on the left and the amount in place.
        [Fact]
        public void BB_Sispag_Segmento_A_Com_240_Posicoes()
        {
            var linhas = new[] { 150.75m, 9999.99m }.Select((v, i) => new Sispag.clsSegmento_A
            {
                Controle_Codigo_BB = "001",
                Controle_Lote = 1,
                Controle_Registro = "3",
                Servico_Numero_Registro = i + 1,
                Favorecido_Camara = Sispag.clsTipos_Enum.eCodigo_Camara_Centralizadora.TED,
                Favorecido_Banco = "341",
                Favorecido_Conta_Corrente_Agencia_Codigo = "546",
                Favorecido_Conta_Corrente_Conta_Numero = "12345",
                Favorecido_Conta_Corrente_Agencia_DV = "0",
                Favorecido_Conta_Corrente_Conta_DV = "0",
                Favorecido_Conta_Corrente_DV = "",
                Favorecido_Nome = "FORNECEDOR",
                Credito_Nosso_Numero = "",
                Informacoes_2 = "",
                Codigo_Finalidade_DOC = "06",
                Codigo_Finalidade_TED = "06",
                Codigo_Finalidade_Complementar = "",
                CNAB = "",
                Ocorrencias = "",
                Credito_Seu_Numero = "DOC" + i,
                Credito_Data_Pagamento = new DateTime(2026, 5, 4),
                Credito_Valor_Pagamento = v
            }.ToString()).ToList();

            Assert.All(linhas, l => Assert.Equal(240, l.Length));
            Assert.Equal("00546", linhas[1].Substring(23, 5));
            // The account field is 12 positions. It is padded to 15 here only to compare with the
            // zero-filled account.
            Assert.Equal("000000000012345", linhas[1].Substring(29, 12).PadLeft(15, '0'));
            Assert.Equal("04052026", linhas[1].Substring(93, 8));
            // Positions 120 to 134 hold 9999.99 as 999999 cents, zero-filled to 15 digits.
            Assert.Equal("000000000999999", linhas[1].Substring(119, 15));
        }

        // SISPAG (BB): segment W, the batch header ON and the GARE-SP group each fill their layout exactly.
        [Fact]
        public void BB_Sispag_Segmento_W_Headers_E_GARE_Com_Tamanho_Do_Layout()
        {
            string w = new Sispag.clsSegmento_W { Info_Complementar_3_Complemento_Tributo = "COMPLEMENTO", Ocorrencias = "OC" }.ToString();
            Assert.Equal(240, w.Length);
            // The last ten positions hold the occurrences: "OC" after eight spaces.
            Assert.Equal("        OC", w.Substring(230, 10));

            string on = new Sispag.clsHeader_Lote_ON { Empresa_Conta_Corrente_Agencia_Codigo = 1234, Empresa_Conta_Corrente_Agencia_DV = "5", Empresa_Conta_Corrente_Conta_Numero = 6789, Empresa_Conta_Corrente_Conta_DV = "1" }.ToString();
            Assert.Equal(240, on.Length);
            // Agency 1234 filled to 5 digits, its check digit 5, then account 6789 filled to 12
            // digits: 01234 + 5 + 000000006789.
            Assert.Equal("012345000000006789", on.Substring(52, 18));

            string gare = new Sispag.clsSegmento_N4_GARE_SP { Valor_Receita = 100m, Valor_Juros_Encargos = 5.5m, Valor_Multa = 12.34m }.ToString();
            Assert.Equal(120, gare.Length);
            // Interest of 5.5 is 550 cents, and the fine of 12.34 is 1234 cents. Each sits in a
            // 14-digit field, back to back.
            Assert.Equal("00000000000550", gare.Substring(91, 14));
            Assert.Equal("00000000001234", gare.Substring(105, 14));
        }

        // CNAB 240 (CAIXA): segment P with no interest date writes zeros; a ten-day protest term takes 222-223 and the
        // write-off code "01" the caller sets goes to 224.
        [Fact]
        public void Caixa240_Segmento_P_Data_Juros_Prazo_Protesto_E_Baixa()
        {
            string p = new Caixa.clsRegistro_Detalhe_Seg_P(new Caixa.clsServico { Sequencia_Registro = 1, Segmento = "P" })
            {
                Nosso_Numero = "14000000000000123",
                Num_Documento = "NF1",
                Data_Vencimento = new DateTime(2026, 12, 20),
                Valor_Titulo = 10m,
                Data_Emissao_Titulo = new DateTime(2026, 12, 1),
                Prazo_Protesto = Caixa.clsTipos_Enum.ePrazo_Protesto.Dez_Dias,
                Codigo_Baixa_Devolucao = "01"
            }.ToString();

            Assert.Equal(240, p.Length);
            // With no interest date set, positions 119 to 126 are eight zeros rather than a
            // formatted DateTime.MinValue.
            Assert.Equal("00000000", p.Substring(118, 8));
            // The expected "101" covers positions 222 to 224.
            Assert.Equal("101", p.Substring(221, 3));
        }

        // DAYCOVAL slip through a correspondent bank: the first field's digit covers the digits printed in that field.
        [Fact]
        public void Daycoval_Linha_Digitavel_Campo1_Com_Banco_Correspondente()
        {
            var objParametro = new CALTARIX.Bancario.CNAB.Std.DAYCOVAL.Boleto_Parametro
            {
                BancoCorrespondente = "707",
                Carteira = "121",
                NossoNumero = "0000000123",
                Vencimento = new DateTime(2026, 3, 15),
                Emissao = new DateTime(2026, 3, 1)
            };
            var objBoleto = new CALTARIX.Bancario.CNAB.Std.DAYCOVAL.Boleto_Daycoval(objParametro);
            Assert.Equal(44, objBoleto.Codigo_Barras().Length);
            string sLinha = objBoleto.Linha_Digitavel();
            // The typed line starts with the correspondent bank code 707.
            Assert.Equal("707", sLinha.Substring(0, 3));
            Assert.Equal(Mod10(sLinha.Substring(0, 9)), sLinha[9] - '0');
        }

        // INTER slip due on or after 2025-02-22: the due-date factor starts again at 1000, so the barcode keeps 44 digits.
        [Fact]
        public void Inter_Fator_Vencimento_Reinicia_Apos_9999()
        {
            var objParametro = new CALTARIX.Bancario.CNAB.Std.INTER.Boleto_Parametro { Carteira = "112", NossoNumero = "0000000123", Vencimento = new DateTime(2025, 2, 22), Emissao = new DateTime(2025, 2, 1) };
            string sCodigo = new CALTARIX.Bancario.CNAB.Std.INTER.Boleto(objParametro).Codigo_Barras();
            Assert.Equal(44, sCodigo.Length);
            // The factor written for this due date is 1000, so it still takes four digits.
            Assert.Equal("1000", sCodigo.Substring(5, 4));
        }

        /// <summary>
        /// The general barcode check digit: weights 2 to 9 cycle from the rightmost digit, and the
        /// digit is 11 minus the remainder of the sum by 11, with 10 and 11 written as 1.
        /// </summary>
        private static int Mod11_Geral(string s43)
        {
            int soma = 0, peso = 2;
            // The weight goes 2, 3, …, 9 and then wraps back to 2 for the next digit to the left.
            for (int i = s43.Length - 1; i >= 0; i--) { soma += (s43[i] - '0') * peso; peso = peso == 9 ? 2 : peso + 1; }
            int dv = 11 - soma % 11;
            return dv == 0 || dv == 10 || dv == 11 ? 1 : dv;
        }

        /// <summary>
        /// The typed-line field digit: weights 2, 1, 2, … from the right, and a two-digit product
        /// adds its digits. For "12", 2×2 = 4 and 1×1 = 1, so the sum is 5 and the digit is 10 − 5
        /// = 5.
        /// </summary>
        private static int Mod10(string s)
        {
            int soma = 0, peso = 2;
            for (int i = s.Length - 1; i >= 0; i--) { int p = (s[i] - '0') * peso; soma += p / 10 + p % 10; peso = peso == 2 ? 1 : 2; }
            // The outer % 10 turns a sum that is already a multiple of 10 into digit 0 instead of
            // 10.
            return (10 - soma % 10) % 10;
        }
    }
}
