using BriveVan.Objetos;
using Xunit;
using FenbeVo = BriveVan._Especifico.FenbeVo.Gerador;
using ZALVEREN = BriveVan._Especifico.ZALVEREN.Gerador.Util_Gerador;

namespace BriveVan.Tests
{
    /// <summary>
    /// The rules under the product generators that RenmeVik's connectors open (ZALVEREN_GERADOR, FENBEVO_GERADOR): the tag
    /// that decides whether a conveyor belt already exists as a product, and the door generator's units and prices.
    /// </summary>
    public class GeradoresTests
    {
        static ZALVEREN.Util_MP_Item MP(int iCodigo, bool bGrampo = false, bool bSanfona = false)
        {
            return new ZALVEREN.Util_MP_Item { Produto = new clsProduto { Codigo_Resumido = iCodigo }, Quantidade = 4, Eh_Grampo = bGrampo, Eh_Sanfona = bSanfona };
        }

        [Fact]
        public void Correia_Transportadora_TAG_Marca_O_Acessorio_Ausente_E_O_Grampo_Nao_E_Acessorio()
        {
            var def = new ZALVEREN.Definicao_Transporte { Tipo_Fechamento_ID = "7" };
            ZALVEREN.Util_MP_Item base_ = MP(123);
            base_.Comprimento = 2500;
            base_.Largura = 300;
            def.Materias_Prima.Add(base_);
            Assert.Equal("123|2500|300|7|SEMGRAMPO|SEMGUIA|SEMSANFONA|SEMTALISCA|", def.Pegar_TAG());

            def.Materias_Prima.Add(MP(45, bGrampo: true));
            Assert.False(def.Possui_Acessorios);
            Assert.Equal("123|2500|300|7|GRAMPO45|4|SEMGUIA|SEMSANFONA|SEMTALISCA|", def.Pegar_TAG());

            def.Materias_Prima.Add(MP(67, bSanfona: true));
            Assert.True(def.Possui_Acessorios);
            Assert.EndsWith("|SEMGUIA|SANFONA67|4|False|0|False|0|SEMTALISCA|", def.Pegar_TAG());
        }

        [Fact]
        public void Porta_Unidades_Pelo_Perfil_E_Preco_Nunca_Abaixo_Da_Tabela()
        {
            // Outside branch 001 the automatic door's sheet takes 0.078 m a slat, the others 0.083 m.
            var auto = new FenbeVo.Info_Produto_Item { Perfil_Nome = "Porta Automática", Comprimento_01 = 3, Altura_01 = 1.5m, Crpgmp_tag_unidade = "CHAPA_1_AUTO" };
            var manual = new FenbeVo.Info_Produto_Item { Perfil_Nome = "Porta Manual", Comprimento_01 = 3, Altura_01 = 1.5m, Crpgmp_tag_unidade = "CHAPA_1_AUTO" };
            Assert.Equal(19, auto.UND);
            Assert.Equal(3, auto.MTS);
            Assert.Equal(18, manual.UND);

            var item = new FenbeVo.Info_Produto_Item { Pre_Preco_Tabela = 100, Preco_Tabela = 100, Quantidade = 1.5m };
            item.Unitario = 90;
            Assert.Equal(100, item.Unitario);
            item.Desconto_Perc = -5;
            Assert.Equal(105, item.Unitario);
            item.Acrescimo_Perc = 10;
            Assert.Equal(110, item.Preco_Tabela);
            Assert.Equal(115.5m, item.Unitario);
            Assert.Equal(173.25m, item.SubTotal);
        }
    }
}
