/*
 * Checks that clsNFSeNacional writes a DPS whose infDPS Id comes from GerarIdDPS and whose values
 * read back in the SPED NFS-e namespace. Writing without an Id, or building an Id of the wrong
 * length, throws.
 */
using System;
using System.IO;
using System.Xml;
using CALTARIX.NFSe.Schemas.Std.Nacional;
using Xunit;

namespace CALTARIX.NFSe.Schemas.Std.Tests
{
    public class NFSeNacionalTests : IDisposable
    {
        private readonly string mPasta = Path.Combine(Path.GetTempPath(), "nfse_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public NFSeNacionalTests() { Directory.CreateDirectory(mPasta); }
        public void Dispose() { Directory.Delete(mPasta, true); }

        private static XmlNamespaceManager Ns(XmlDocument oXml)
        {
            var ns = new XmlNamespaceManager(oXml.NameTable);
            ns.AddNamespace("n", "http://www.sped.fazenda.gov.br/nfse");
            return ns;
        }

        /// <summary>
        /// Builds a filled DPS without IdDPS, so each test decides whether to set it first.
        /// </summary>
        private clsNFSeNacional Nota()
        {
            var objNFSe = new clsNFSeNacional(mPasta) { Cnpj = "11222333000181", NumeroDPS = 42, Serie = "1", CodigoMunicipio = "3509502" };
            objNFSe.Prestador.Cnpj = "11222333000181";
            objNFSe.Prestador.OptanteSimplesNacional = 1;
            objNFSe.Tomador.CpfCnpj = "11444777000161";
            objNFSe.Tomador.RazaoSocial = "TOMADOR LTDA";
            objNFSe.Servico.CodigoMunicipioPrestacao = "3509502";
            objNFSe.Servico.CodigoTributacaoNacional = "010101";
            objNFSe.Servico.Discriminacao = "CONSULTORIA";
            objNFSe.Valores.ValorServicos = 1234.5m;
            return objNFSe;
        }

        // Objetos' clsNFse_Nacional fills the DPS, sets IdDPS from GerarIdDPS and writes it.
        [Fact]
        public void Gerar_Xml_EnviarDPS_writes_a_DPS_that_reads_back_with_its_values()
        {
            clsNFSeNacional objNFSe = Nota();
            objNFSe.IdDPS = objNFSe.GerarIdDPS();

            objNFSe.Gerar_Xml_EnviarDPS();

            var oXml = new XmlDocument();
            // The file name follows the batch pattern: the CNPJ, the DPS number padded to six
            // digits, and "-env-loterps.xml".
            oXml.Load(mPasta + "11222333000181000042-env-loterps.xml");
            XmlNamespaceManager ns = Ns(oXml);
            XmlNode inf = oXml.SelectSingleNode("/n:DPS/n:infDPS", ns);
            // The Id is "DPS", the municipality 3509502, a 2, the 14-digit CNPJ, series 1 padded
            // to five digits, and DPS 42 padded to fifteen. That makes 45 characters.
            Assert.Equal("DPS350950221122233300018100001000000000000042", inf.Attributes["Id"].Value);
            Assert.Equal("42", inf.SelectSingleNode("n:nDPS", ns).InnerText);
            Assert.Equal("11222333000181", inf.SelectSingleNode("n:prest/n:CNPJ", ns).InnerText);
            Assert.Equal("11444777000161", inf.SelectSingleNode("n:toma/n:CNPJ", ns).InnerText);
            Assert.Equal("CONSULTORIA", inf.SelectSingleNode("n:serv/n:cServ/n:xDescServ", ns).InnerText);
            // 1234.5m is written with a dot and two places, as 1234.50.
            Assert.Equal("1234.50", inf.SelectSingleNode("n:valores/n:vServPrest/n:vServ", ns).InnerText);
        }

        [Fact]
        public void A_DPS_without_Id_or_with_a_wrong_sized_Id_is_refused()
        {
            clsNFSeNacional objNFSe = Nota();
            Assert.Equal("IdDPS não foi definido.", Assert.Throws<Exception>(() => objNFSe.Gerar_Xml_EnviarDPS()).Message);

            // A six-digit municipality makes the Id one character short of 45, so GerarIdDPS
            // throws instead of returning it.
            objNFSe.CodigoMunicipio = "350950";
            Assert.StartsWith("ERRO: ID do DPS com tamanho incorreto!", Assert.Throws<Exception>(() => objNFSe.GerarIdDPS()).Message);
        }
    }
}
