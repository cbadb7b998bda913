/*
 * Checks zero-filled numeric fields and fixed offsets across several 240- and 400-position record
 * classes. Each record is built with only the fields under test set, and ToString is read at fixed
 * offsets. The same kind of number sits at different offsets in different layouts, so each record
 * is checked at its own place. The last test builds a slip barcode from parameter defaults to
 * confirm it still produces 44 digits.
 */
using System;
using Xunit;
using Caixa = CALTARIX.Bancario.CNAB.Std.CAIXA.C240;
using Daycoval = CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400;
using Inter = CALTARIX.Bancario.CNAB.Std.INTER.C400;
using Sicredi = CALTARIX.Bancario.CNAB.Std.SICREDI;
using Sispag = CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240;

namespace CALTARIX.Bancario.CNAB.Std.Tests
{
    public class SlipsTests
    {
        // Numeric fields (agency, account, CNPJ/CPF, record number) are zero-filled on the left, as the records' other numbers.
        [Fact]
        public void Campos_Numericos_Preenchidos_Com_Zeros_A_Esquerda()
        {
            string p = new Sicredi.C240.clsRegistro_Detalhe_Seg_P(new Sicredi.C240.clsServico { Sequencia_Registro = 1, Segmento = "P" })
            { CC_Agencia_Codigo = "0710", CC_Conta_Numero = "45892", Nosso_Numero = "261000013" }.ToString();
            // Agency "0710" goes to a 5-digit field (positions 18 to 22), and account "45892" to a
            // 12-digit field (positions 24 to 35), both zero-filled on the left.
            Assert.Equal("00710", p.Substring(17, 5));
            Assert.Equal("000000045892", p.Substring(23, 12));

            string q = new Sicredi.C240.clsRegistro_Detalhe_Seg_Q(new Sicredi.C240.clsServico { Sequencia_Registro = 2, Segmento = "Q" })
            { Pagador_Nome = "CLIENTE", Pagador_Numero_Inscricao = "12345678000195" }.ToString();
            // A 14-digit CNPJ is zero-filled to the 15-digit registration field.
            Assert.Equal("012345678000195", q.Substring(18, 15));

            string h = new Caixa.clsRemessa_Header_Arquivo { Empresa_Inscricao_Numero = "11222333000181", Empresa_Nome = "EMPRESA", Empresa_CC_Agencia_Codigo = "1572" }.ToString();
            // The file header holds the agency at positions 53 to 57. The batch header below holds
            // it one position later, at 54 to 58.
            Assert.Equal("01572", h.Substring(52, 5));
            string l = new Caixa.clsRemessa_Header_Lote { Empresa_Inscricao_Numero = "11222333000181", Empresa_Nome = "EMPRESA", Empresa_CC_Agencia_Codigo = "1572" }.ToString();
            Assert.Equal("011222333000181", l.Substring(18, 15));
            Assert.Equal("01572", l.Substring(53, 5));

            string o = new Sispag.clsSegmento_O { Servico_Numero_Registro = 1 }.ToString();
            // The record number 1 is written as 00001 at positions 9 to 13.
            Assert.Equal("00001", o.Substring(8, 5));

            string d = new Daycoval.clsRegistro_Detalhe { Sacado_Numero_Inscricao = "12345678909", Vencimento = new DateTime(2026, 3, 15), Data_Emissao = new DateTime(2026, 3, 1) }.ToString();
            // The payer's 11-digit CPF is zero-filled to 14 digits: at positions 221 to 234 in
            // this record, and at 223 to 236 in the other 400-position record below.
            Assert.Equal("00012345678909", d.Substring(220, 14));
            string i = new Inter.clsRegistro_Detalhe { Sacado_Numero_Inscricao = "12345678909", Vencimento = new DateTime(2026, 3, 15) }.ToString();
            Assert.Equal("00012345678909", i.Substring(222, 14));
        }

        // INTER CNAB 400: the NF-e record is 400 positions, and the trailer carries the slip count its caller sets.
        [Fact]
        public void Inter400_Nfe_Com_400_Posicoes_E_Trailler_Com_Quantidade()
        {
            string nfe = new Inter.clsRegistro_Nfe { Numero_Nfe = "1234", Valor_Nota = 10m, Data_Emissao = new DateTime(2026, 3, 1), Valor_Titulo = 10m, Numero_Sequencial = 3 }.ToString();
            Assert.Equal(400, nfe.Length);
            // The invoice number "1234" fills positions 2 to 16, zero-filled to 15 digits. The
            // record's sequence number 3 ends the line as 000003.
            Assert.Equal("000000000001234", nfe.Substring(1, 15));
            Assert.Equal("000003", nfe.Substring(394, 6));

            string t = new Inter.clsRegistro_Trailler { Qtd_Boletos = 2, Numero_Sequencial = 4 }.ToString();
            // The trailer writes the slip count it was given, zero-filled to six digits, right
            // after the record code.
            Assert.Equal("000002", t.Substring(1, 6));
        }

        // SICREDI slip with the parameter's default values: the barcode is built (the weight tables fit), 44 digits.
        [Fact]
        public void Sicredi_Boleto_Com_Valores_Padrao()
        {
            var objParametro = new Sicredi.Boleto_Parametro { Vencimento = new DateTime(2026, 3, 15), Emissao = new DateTime(2026, 3, 1) };
            string sCodigo = new Sicredi.Boleto(objParametro).Codigo_Barras();
            Assert.Equal(44, sCodigo.Length);
            // The free field starts at barcode index 19 with "11". The assertion holds only if
            // NossoNumeroCalculado fills the remaining nine of those eleven positions.
            Assert.Equal("11" + objParametro.NossoNumeroCalculado, sCodigo.Substring(19, 11));
        }
    }
}
