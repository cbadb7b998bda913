using System.Xml;
using Xunit;

namespace CALTARIX.SAT.Std.Tests
{
    public class SlipsTests
    {
        // Elgin buyer block with only a delivery address: a well-formed <dest> holding <entrega>.
        [Fact]
        public void Elgin_Dest_Somente_Com_Entrega()
        {
            string sXml = new Elgin.clsXML_Cabecalho { EntregaxLgr = "RUA A", Entreganro = "10", EntregaxMun = "CAMPINAS", EntregaUF = "SP" }.ToString();
            var oXml = new XmlDocument();
            oXml.LoadXml(sXml);
            Assert.Equal("dest", oXml.DocumentElement.Name);
            Assert.Equal("RUA A", oXml.DocumentElement.SelectSingleNode("entrega/xLgr").InnerText);
        }

        // Cancelling a coupon issued to a consumer identified by CPF: the CPF goes in dest, and ide
        // keeps the software house CNPJ alone (Daruma and Elgin requests).
        [Fact]
        public void Cancelamento_Com_CPF_No_Dest()
        {
            foreach (string sXml in new[] {
                new clsXML_Cancelar_Sat { Chave = "CFe35260311222333000181590000000010000012345678", CNPJ = "11222333000181", CPF = "52998224725", SigAcSat = "SIG" }.ToString(),
                new Elgin.clsXML_Cancelar_Sat { Chave = "CFe35260311222333000181590000000010000012345678", CNPJ = "11222333000181", CPF = "52998224725", SigAcSat = "SIG" }.ToString() })
            {
                var oXml = new XmlDocument();
                oXml.LoadXml(sXml);
                XmlNode inf = oXml.DocumentElement.SelectSingleNode("infCFe");
                Assert.Equal("52998224725", inf.SelectSingleNode("dest/CPF")?.InnerText);
                Assert.Null(inf.SelectSingleNode("ide/CPF"));
                Assert.Equal("11222333000181", inf.SelectSingleNode("ide/CNPJ").InnerText);
            }
        }
    }
}
