/*
 * Builds the Pix lot request body from homologation data with Lote_Teste.Montar_Json_Pix and
 * checks its fields after stripping spaces. Each Pix line holds semicolon-separated fields: type,
 * amount, key, document, bank code, agency and account. The method returns an exception instead of
 * throwing and leaves an empty body on failure.
 */
using System;
using BriveVan.Negocios.Integracao.BancoBrasil;
using CALTARIX.Bancario.BB.Std.API;
using Xunit;
using static BriveVan.Negocios.Integracao.Bancos.Configuracao_API;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// The Banco do Brasil test lot (Lote_Teste, behind the Parametros screen frmBanco_Brasil_Lote_Teste) builds
    /// the Pix lot body from the homologation settings as the screen does, with no server.
    /// </summary>
    public class BancoBrasilLoteTesteTests
    {
        [Fact]
        public void Pix_test_lot_carries_the_payer_account_the_payment_type_and_each_key()
        {
            var objMassa = new Homologacao
            {
                Agencia = "1607",
                Conta = "99738672-x",
                Contrato = "731030",
                Pix = "1;10.50;+55 (11) 98765-4321;123.456.789-09;;;\r\n5;2.00;;11222333000181;001;0123;45678-9"
            };

            // The request number, payment date and payment type come from the caller; the first
            // line has a phone key with a CPF, and the second line has bank details with a CNPJ.
            Exception excErro = Lote_Teste.Montar_Json_Pix(objMassa, 42, new DateTime(2026, 3, 5), clsPagamentos_Lote.cntTipo_Pagamento_Fornecedores, out string sJson);

            Assert.Null(excErro);
            string sCorpo = sJson.Replace(" ", string.Empty);
            Assert.Contains("\"numeroRequisicao\":42", sCorpo);
            // The account's check digit "x" is split off after the hyphen and upper-cased.
            Assert.Contains("\"digitoVerificadorContaCorrente\":\"X\"", sCorpo);
            // The supplier payment type constant goes into the body as 126, the same value the
            // second test passes directly.
            Assert.Contains("\"tipoPagamento\":126", sCorpo);
            // The phone key loses +55 and its punctuation and is split into area code 11 and
            // number 987654321; the CPF loses its dots and hyphen.
            Assert.Contains("\"dddTelefone\":11", sCorpo);
            Assert.Contains("\"telefone\":987654321", sCorpo);
            Assert.Contains("\"cpf\":12345678909", sCorpo);
            Assert.Contains("\"numeroCOMPE\":\"001\"", sCorpo);
            // The bank code keeps its leading zeros as text, and account 45678-9 gives check digit
            // "9".
            Assert.Contains("\"digitoVerificadorConta\":\"9\"", sCorpo);
        }

        [Fact]
        public void Pix_test_lot_refuses_a_phone_key_without_the_area_code()
        {
            var objMassa = new Homologacao { Agencia = "1607", Conta = "99738672-X", Contrato = "731030", Pix = "1;10.50;98765-4321;;;;" };

            // "98765-4321" has no area code, so the phone key cannot be split into area code and
            // number.
            Exception excErro = Lote_Teste.Montar_Json_Pix(objMassa, 42, DateTime.Today, 126, out string sJson);

            Assert.IsType<CALTARIX.Exceptions.MensagemInformativa_Exception>(excErro);
            // On failure, sJson is an empty string, not null.
            Assert.Equal(string.Empty, sJson);
        }
    }
}
