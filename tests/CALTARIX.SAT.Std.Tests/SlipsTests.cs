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
    }
}
