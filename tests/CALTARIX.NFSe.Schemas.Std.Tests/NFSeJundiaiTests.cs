using System;
using System.IO;
using System.Xml;
using Xunit;

namespace CALTARIX.NFSe.Schemas.Std.Tests
{
    // Inside the namespace, so that the Jundiai classes win over names elsewhere in the assembly.
    using CALTARIX.NFSe.Schemas.Std.Jundiai;

    public class NFSeJundiaiTests : IDisposable
    {
        private readonly string mPasta = Path.Combine(Path.GetTempPath(), "nfsejundiai_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public NFSeJundiaiTests() { Directory.CreateDirectory(mPasta); }
        public void Dispose() { Directory.Delete(mPasta, true); }

        // Objetos' clsNFSe_Jundiai fills the batch (one RPS, one Servico) and writes it in the
        // 2.04 layout; the lot writes one Servico per entry it holds.
        [Fact]
        public void Batch_v2_04_writes_one_service_per_item_and_the_customer()
        {
            var objLote = new clsLoteRps(mPasta) { NumeroLote = 3, Cnpj = "11222333000181", Numero_Rps = 9, QuantidadeRps = 1 };
            objLote.Tomador.CpfCnpj = "52998224725";
            objLote.Servico.Add(new clsServico { ValorServicos = 100m, ValorIss = 2m, Aliquota = 2m, ItemListaServico = "0101", CodigoMunicipio = "3525904" });
            objLote.Servico.Add(new clsServico { ValorServicos = 50.5m, ItemListaServico = "0102", CodigoMunicipio = "3525904" });

            objLote.Gerar_Xml_Envio_Lote_v2_04();

            var oXml = new XmlDocument();
            oXml.Load(mPasta + "52998224725000003-env-loterps.xml");
            var ns = new XmlNamespaceManager(oXml.NameTable);
            ns.AddNamespace("t", "http://www.giss.com.br/tipos-v2_04.xsd");
            XmlNode inf = oXml.SelectSingleNode("//t:InfDeclaracaoPrestacaoServico", ns);
            Assert.Equal("ID9", inf.Attributes["Id"].Value);
            XmlNodeList servicos = inf.SelectNodes("t:Servico", ns);
            Assert.Equal(2, servicos.Count);
            Assert.Equal("100.00", servicos[0].SelectSingleNode("t:Valores/t:ValorServicos", ns).InnerText);
            // The rate is set in percent and written as a fraction.
            Assert.Equal("0.0200", servicos[0].SelectSingleNode("t:Valores/t:Aliquota", ns).InnerText);
            Assert.Equal("50.50", servicos[1].SelectSingleNode("t:Valores/t:ValorServicos", ns).InnerText);
            // A document that passes the CPF check goes out as Cpf.
            Assert.Equal("52998224725", inf.SelectSingleNode("t:TomadorServico/t:IdentificacaoTomador/t:CpfCnpj/t:Cpf", ns).InnerText);
        }
    }
}
