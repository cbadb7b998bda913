/*
 * Builds send, query and cancellation documents for several municipal NFS-e layouts from their
 * object models, writes them into a per-test temporary folder and reloads them as XML or text to
 * check single fields. Inf loads a written file and returns its InfDeclaracaoPrestacaoServico node
 * together with a namespace manager bound to prefix a. Lote_Americana builds the shared Americana
 * lot, so two tests can vary only the status and the service amounts.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;
using Americana = CALTARIX.NFSe.Schemas.Std.Americana;
using Campinas = CALTARIX.NFSe.Schemas.Std.Campinas;
using Chapeco = CALTARIX.NFSe.Schemas.Std.Chapeco;
using Jundiai = CALTARIX.NFSe.Schemas.Std.Jundiai;

namespace CALTARIX.NFSe.Schemas.Std.Tests
{
    public class SlipsTests : IDisposable
    {
        private readonly string mPasta = Path.Combine(Path.GetTempPath(), "nfseslips_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public SlipsTests() { Directory.CreateDirectory(mPasta); }
        public void Dispose() { Directory.Delete(mPasta, true); }

        /// <summary>
        /// XPath cannot match default-namespace elements without a prefix, so the caller's
        /// namespace URI is mapped to a. Every later query on the returned node must use the
        /// manager passed out through ns.
        /// </summary>
        private static XmlNode Inf(string sArquivo, string sNamespace, out XmlNamespaceManager ns)
        {
            var oXml = new XmlDocument();
            oXml.Load(sArquivo);
            ns = new XmlNamespaceManager(oXml.NameTable);
            ns.AddNamespace("a", sNamespace);
            return oXml.SelectSingleNode("//a:InfDeclaracaoPrestacaoServico", ns);
        }

        /// <summary>
        /// Each amount in aValores becomes one clsServico on the same RPS, so two amounts give one
        /// RPS with two services. QuantidadeRps stays 1 because only one RPS is added.
        /// </summary>
        private Americana.clsLoteRps Lote_Americana(Americana.eStatusRps eStatus, params decimal[] aValores)
        {
            var objLote = new Americana.clsLoteRps(mPasta) { NumeroLote = 5, Cnpj = "11222333000181", InscricaoMunicipal = "1234", QuantidadeRps = 1 };
            var objRps = new Americana.clsListaRps { Numero_Rps = 8, Serie = "1", DataEmissao = new DateTime(2026, 3, 1), Status = eStatus };
            foreach (decimal dValor in aValores)
                objRps.Servico.Add(new Americana.clsServico { ValorServicos = dValor, ItemListaServico = "0101", CodigoMunicipio = "3501608" });
            objLote.ListaRps.Add(objRps);
            return objLote;
        }

        // NFS-e Americana: a lot with two services closes <Servico> once, after both, and the provider follows it.
        [Fact]
        public void Americana_Lote_Com_Dois_Servicos()
        {
            Lote_Americana(Americana.eStatusRps.normal, 1000m, 850m).Gerar_Xml_Envio_Lote();

            // The file name is the CNPJ followed by lot number 5 zero-padded to six digits,
            // 000005.
            XmlNode inf = Inf(mPasta + "11222333000181000005-env-loterps.xml", "http://www.abrasf.org.br/nfse.xsd", out var ns);
            XmlNode servico = inf.SelectSingleNode("a:Servico", ns);
            Assert.Equal(2, servico.SelectNodes("a:Valores/a:ValorServicos", ns).Count);
            Assert.Equal("850.00", servico.SelectNodes("a:Valores/a:ValorServicos", ns)[1].InnerText);
            // NextSibling checks element order: Prestador must come directly after the single
            // Servico element.
            Assert.Equal("Prestador", servico.NextSibling.LocalName);
        }

        // The RPS status cancelado goes out as 2 (normal is 1) in the Americana, Chapeco and Jundiai lots.
        [Fact]
        public void Status_Cancelado_Sai_Como_2()
        {
            Lote_Americana(Americana.eStatusRps.cancelado, 1000m).Gerar_Xml_Envio_Lote();
            Assert.Equal("2", Inf(mPasta + "11222333000181000005-env-loterps.xml", "http://www.abrasf.org.br/nfse.xsd", out var nsA).SelectSingleNode("a:Rps/a:Status", nsA).InnerText);

            // Chapeco has its own classes with the same shape as Americana; lot 7 gives the file
            // suffix 000007.
            var objChapeco = new Chapeco.clsLoteRps(mPasta) { NumeroLote = 7, Cnpj = "11222333000181", InscricaoMunicipal = "1234", QuantidadeRps = 1 };
            var objRps = new Chapeco.clsListaRps { Numero_Rps = 15, Serie = "A", DataEmissao = new DateTime(2026, 1, 10), Status = Chapeco.eStatusRps.cancelado };
            objRps.Servico.Add(new Chapeco.clsServico { ValorServicos = 1850, Aliquota = 2, ItemListaServico = "01.01", CodigoMunicipio = "4204202" });
            objChapeco.ListaRps.Add(objRps);
            objChapeco.Gerar_Xml_Envio_Lote();
            Assert.Equal("2", Inf(mPasta + "11222333000181000007-env-loterps.xml", "http://www.abrasf.org.br/nfse.xsd", out var nsC).SelectSingleNode("a:Rps/a:Status", nsC).InnerText);

            // Jundiai keeps the RPS number and status on the lot itself and has a single Tomador
            // per lot instead of a list of RPS.
            var objJundiai = new Jundiai.clsLoteRps(mPasta) { NumeroLote = 3, Cnpj = "11222333000181", Numero_Rps = 9, QuantidadeRps = 1, Status = Jundiai.eTsStatusRps.cancelado };
            objJundiai.Tomador.CpfCnpj = "52998224725";
            objJundiai.Servico.Add(new Jundiai.clsServico { ValorServicos = 1850m, Aliquota = 2m, ItemListaServico = "0101", CodigoMunicipio = "3525904" });
            objJundiai.Gerar_Xml_Envio_Lote_v2_04();
            // Unlike the other two, this file name starts with the tomador's CPF rather than the
            // sender's CNPJ, and the namespace is the v2_04 tipos schema.
            Assert.Equal("2", Inf(mPasta + "52998224725000003-env-loterps.xml", "http://www.giss.com.br/tipos-v2_04.xsd", out var nsJ).SelectSingleNode("a:Rps/a:Status", nsJ).InnerText);
        }

        // NFS-e Campinas: Objetos' clsNfse_Campinas fills the prestador's registration as stored
        // (with its dots and dash) for the lot, and the note's number for the cancellation.
        [Fact]
        public void Campinas_Lote_Assinado_Com_Hash_E_Cancelamento_Da_Nota_Informada()
        {
            var cCabecalho = new Campinas.clsCabecalho(mPasta) { Cod_Cidade = "6291", CPF_CNPJ_Remetente = "11222333000181", Codigo_Atividade = "123" };
            // Numero_Lote 5 names the lot file, padded to eight digits. Numero_RPS 8 names the
            // cancellation and query files.
            var cLoteRps = new Campinas.clsLoteRps { Inscricao_Municipal_Prestador = "12.345-6", Numero_RPS = 8, Numero_Lote = 5, Numero_NFSe = 417, CPF_CNPJ_Tomador = "52998224725", Data_Emissao_RPS = new DateTime(2026, 3, 1) };
            cLoteRps.Servico.Add(new Campinas.clsServico { Quantidade = 1, Valor_Unitario = 100, Valor_Total = 100 });
            cCabecalho.Lote_Rps.Add(cLoteRps);

            cCabecalho.Gerar_Xml_Envio_Lote();
            var oLote = new XmlDocument();
            oLote.Load(mPasta + "11222333000181_00000005-env-loterps.xml");
            // Assinatura must be exactly 40 lowercase hex digits, the width of a 160-bit hash.
            Assert.Matches("^[0-9a-f]{40}$", oLote.SelectSingleNode("//RPS/Assinatura").InnerText);

            cCabecalho.Gerar_Xml_ReqCancelamentoNFSe();
            var oCancelamento = new XmlDocument();
            // Here the name carries the RPS number padded to twelve digits, not the lot number.
            oCancelamento.Load(mPasta + "11222333000181_000000000008-env-canrps.xml");
            Assert.Equal("417", oCancelamento.SelectSingleNode("//Nota/NumeroNota").InnerText);
        }

        // NFS-e Campinas: the notes query is one ReqConsultaNotas document with its Cabecalho right under the root.
        [Fact]
        public void Campinas_Consulta_Notas_Com_Cabecalho_Na_Raiz()
        {
            var cCabecalho = new Campinas.clsCabecalho(mPasta) { Cod_Cidade = "6291", CPF_CNPJ_Remetente = "11222333000181", Data_Inicio = new DateTime(2026, 3, 1), Data_Fim = new DateTime(2026, 3, 31) };
            // Only one Lote_Rps entry is added. Its NFS-e number 417 becomes NotaInicial, and its
            // RPS number names the output file.
            cCabecalho.Lote_Rps.Add(new Campinas.clsLoteRps { Inscricao_Municipal_Prestador = "123456", Numero_RPS = 8, Numero_NFSe = 417 });

            cCabecalho.Gerar_Xml_ReqConsultaNotas();
            var oConsulta = new XmlDocument();
            oConsulta.Load(mPasta + "11222333000181_000000000008-ped-sitnfse.xml");
            Assert.Equal("ReqConsultaNotas", oConsulta.DocumentElement.LocalName);
            Assert.Equal("417", oConsulta.DocumentElement.SelectSingleNode("Cabecalho/NotaInicial")?.InnerText);
        }

        // NFS-e Valinhos: the cancellation line carries the whole date (ddMMyyyy) after the RPS number.
        [Fact]
        public void Valinhos_Cancelamento_Com_Data_Inteira()
        {
            var objRegistro = new global::CALTARIX.NFSe.Schemas.Valinhos.clsRegistro_3 { Numero_RPS_Responsavel_NFSe = "0000000042", Data_Cancelamento = new DateTime(2026, 3, 15), Motivo_Cancelamento = "ERRO" };
            // ToString gives a fixed-width line: record type 3, the ten-character RPS number, then
            // day, month and four-digit year. Only this prefix is checked.
            Assert.StartsWith("3" + "0000000042" + "15032026", objRegistro.ToString());
        }
    }
}
