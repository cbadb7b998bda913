/*
 * Checks Chave_Pix. Validar checks a key against its type and returns null on success with the
 * normalized key in the out parameter, or an exception with an empty string. Resolver picks the
 * destination and returns its error with a null destination. The Destino_Pix it gives back says
 * where the choice came from.
 */
using System;
using BriveVan.Negocios.Financeiro.Pix;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// Paying a bill by Pix: the key is checked and normalized, and the destination is chosen from the
    /// bill, then the supplier's key, then the supplier's bank details.
    /// </summary>
    public class Chave_PixTests
    {
        [Theory]
        [InlineData(Chave_Pix.cntTelefone, "+55 (11) 91234-5678", "11912345678")]
        [InlineData(Chave_Pix.cntEmail, " Financeiro@Fornecedor.com.BR ", "financeiro@fornecedor.com.br")]
        [InlineData(Chave_Pix.cntCPF_CNPJ, "11.222.333/0001-81", "11222333000181")]
        [InlineData(Chave_Pix.cntAleatoria, "123E4567-E89B-12D3-A456-426614174000", "123e4567-e89b-12d3-a456-426614174000")]
        public void A_valid_key_comes_back_normalized(int iTipo, string sChave, string sEsperada)
        {
            Assert.Null(Chave_Pix.Validar(iTipo, sChave, out string sNormalizada));
            Assert.Equal(sEsperada, sNormalizada);
        }

        [Theory]
        [InlineData(Chave_Pix.cntTelefone, "(11) 3456-7890")]        // landline
        [InlineData(Chave_Pix.cntCPF_CNPJ, "11.222.333/0001-82")]    // wrong check digit
        [InlineData(Chave_Pix.cntEmail, "financeiro@")]
        [InlineData(Chave_Pix.cntAleatoria, "123e4567e89b12d3a456426614174000")] // no hyphens
        [InlineData(9, "qualquer")]                                 // no such type
        [InlineData(Chave_Pix.cntEmail, "   ")]
        public void An_invalid_key_is_refused(int iTipo, string sChave)
        {
            Exception objErro = Chave_Pix.Validar(iTipo, sChave, out string sNormalizada);

            Assert.NotNull(objErro);
            Assert.Equal(string.Empty, sNormalizada);
        }

        [Fact]
        public void The_destination_is_the_bill_key_then_the_supplier_key_then_the_bank_details()
        {
            // The bill's e-mail key is valid, so it wins over the supplier's phone key, and it
            // comes back trimmed.
            Assert.Null(Chave_Pix.Resolver(Chave_Pix.cntEmail, " a@b.com ", Chave_Pix.cntTelefone, "11912345678", "111.444.777-35", "341", "1234", "5678-9", out Chave_Pix.Destino_Pix objTitulo));
            Assert.Equal("Título", objTitulo.Origem);
            Assert.Equal("a@b.com", objTitulo.Chave);

            // Type 0 with an empty key means the bill has no key, so the supplier's phone key is
            // used.
            Assert.Null(Chave_Pix.Resolver(0, "", Chave_Pix.cntTelefone, "11912345678", "111.444.777-35", "341", "1234", "5678-9", out Chave_Pix.Destino_Pix objFornecedor));
            Assert.Equal("Fornecedor", objFornecedor.Origem);
            Assert.Equal(Chave_Pix.cntTelefone, objFornecedor.Tipo);

            // With no key anywhere, the bank details are used. The agency drops its digit after
            // the hyphen, the account splits into number and upper-cased digit, and the CNPJ loses
            // its punctuation.
            Assert.Null(Chave_Pix.Resolver(0, null, 0, null, "11.222.333/0001-81", "341", "1234-5", "12345-x", out Chave_Pix.Destino_Pix objBanco));
            Assert.Equal(Chave_Pix.cntDados_Bancarios, objBanco.Tipo);
            Assert.Equal("1234", objBanco.Agencia);
            Assert.Equal("12345", objBanco.Conta);
            Assert.Equal("X", objBanco.Digito_Conta);
            Assert.Equal("11222333000181", objBanco.Documento_Favorecido);
        }

        [Fact]
        public void Bank_details_without_the_supplier_document_or_without_account_digit_are_refused()
        {
            // Bank details need the payee's document, and the account needs a digit after a
            // hyphen, so "123456" is refused.
            Assert.NotNull(Chave_Pix.Resolver(0, null, 0, null, "", "341", "1234", "12345-6", out Chave_Pix.Destino_Pix objSem_Documento));
            Assert.Null(objSem_Documento);
            Assert.NotNull(Chave_Pix.Resolver(0, null, 0, null, "11222333000181", "341", "1234", "123456", out Chave_Pix.Destino_Pix objSem_Digito));
            Assert.Null(objSem_Digito);
        }
    }
}
