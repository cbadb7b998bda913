using System;
using Xunit;
using Inter = CALTARIX.Bancario.CNAB.INTER.C400;
using Sispag = CALTARIX.Bancario.CNAB.BB.SISPAG.C240;
using Sicoob = CALTARIX.Bancario.CNAB.SICOOB.C240;
using Sicredi = CALTARIX.Bancario.CNAB.SICREDI;

namespace CALTARIX.Bancario.CNAB.Tests
{
    public class SlipsTests
    {
        // Numeric fields are zero-filled on the left: SICOOB file header agency and account, INTER payer CPF.
        [Fact]
        public void Campos_Numericos_Preenchidos_Com_Zeros_A_Esquerda()
        {
            string h = new Sicoob.clsRemessa_Header_Arquivo { Empresa_Inscricao_Numero = "11222333000181", Empresa_Nome = "EMPRESA", Empresa_CC_Agencia_Codigo = "3069", Empresa_CC_Conta_Numero = "45892" }.ToString();
            Assert.Equal(240, h.Length);
            Assert.Equal("03069", h.Substring(52, 5));
            Assert.Equal("000000045892", h.Substring(58, 12));

            string i = new Inter.clsRegistro_Detalhe { Sacado_Numero_Inscricao = "12345678909", Vencimento = new DateTime(2026, 3, 15) }.ToString();
            Assert.Equal("00012345678909", i.Substring(222, 14));
        }

        // INTER CNAB 400: the NF-e record is 400 positions, and the trailer carries the slip count its caller sets.
        [Fact]
        public void Inter400_Nfe_Com_400_Posicoes_E_Trailler_Com_Quantidade()
        {
            string nfe = new Inter.clsRegistro_Nfe { Numero_Nfe = "1234", Valor_Nota = 10, Data_Emissao = new DateTime(2026, 3, 1), Valor_Titulo = 10, Numero_Sequencial = 3 }.ToString();
            Assert.Equal(400, nfe.Length);
            Assert.Equal("000003", nfe.Substring(394, 6));

            string t = new Inter.clsRegistro_Trailler { Qtd_Boletos = 2, Numero_Sequencial = 4 }.ToString();
            Assert.Equal("000002", t.Substring(1, 6));
        }

        // SICREDI slip with the parameter's default values: the barcode and the typeable line are built.
        [Fact]
        public void Sicredi_Boleto_Com_Valores_Padrao()
        {
            var objParametro = new Sicredi.Boleto_Parametro { Vencimento = new DateTime(2026, 3, 15), Emissao = new DateTime(2026, 3, 1) };
            var objBoleto = new Sicredi.Boleto(objParametro);
            string sCodigo = objBoleto.Codigo_Barras();
            Assert.Equal(44, sCodigo.Length);
            Assert.Equal("11" + objParametro.NossoNumeroCalculado, sCodigo.Substring(19, 11));
            Assert.Equal(47, objBoleto.Linha_digitavel().Length);
        }

        // BB SISPAG batch header ON with the check digits left blank, as their fields say: 240 positions, the layout
        // version zero-filled and the account after a blank agency digit.
        [Fact]
        public void BB_Sispag_Header_Lote_ON_Com_240_Posicoes_E_DVs_Em_Branco()
        {
            string h = new Sispag.clsHeader_Lote_ON
            {
                Servico_Forma_Pagamento = Sispag.clsTipos_Enum.eHeader_Lote_ON_Forma_Pagamento.Sem_Codigo_Barras,
                Servico_Layout_Lote = 30,
                Empresa_Conta_Corrente_Agencia_Codigo = 1234,
                Empresa_Conta_Corrente_Conta_Numero = 6789
            }.ToString();
            Assert.Equal(240, h.Length);
            Assert.Equal("11030", h.Substring(11, 5));
            Assert.Equal("01234 000000006789 0", h.Substring(52, 20));
        }

        // SICOOB segment S printed on the front: the message goes into its 140 positions and the record is 240.
        [Fact]
        public void Sicoob_Segmento_S_Frente_Com_Mensagem()
        {
            string s = new Sicoob.clsRegistro_Detalhe_Seg_S(new Sicoob.clsServico { Sequencia_Registro = 3, Segmento = "S" })
            {
                Tipo_Impressao = Sicoob.clsTipos_Enum.eIdentificacao_Impressao.Frente,
                Numero_Linha_Impressa = "01",
                Mensagem = "NAO RECEBER APOS O VENCIMENTO"
            }.ToString();
            Assert.Equal(240, s.Length);
            Assert.Equal("NAO RECEBER APOS O VENCIMENTO", s.Substring(20, 140).Trim());
        }
    }
}
