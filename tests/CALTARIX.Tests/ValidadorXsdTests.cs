/*
 * Checks Validador_XSD against a throwaway layout. A unique layout name gives a folder from
 * Pasta_Schemas, where the test writes two XSD files and validates one valid and one invalid NF-e
 * string before deleting the folder. A layout with no XSD folder must raise FileNotFoundException.
 */
using System;
using System.IO;
using CALTARIX.NFe.Schemas.Std;
using Xunit;

namespace CALTARIX.Tests
{
    // The NF-e review validates the edited XML against its layout's XSD files (Schemas/<layout> beside the program).
    public class ValidadorXsdTests
    {
        private const string cntNs = "http://www.portalfiscal.inf.br/nfe";

        [Fact]
        public void Errors_come_with_their_position_and_a_valid_xml_passes()
        {
            // The GUID in the name keeps the folder from clashing with a real layout or another
            // run.
            string sLeiaute = "teste_" + Guid.NewGuid().ToString("N");
            string sPasta = Validador_XSD.Pasta_Schemas(sLeiaute);
            Directory.CreateDirectory(sPasta);
            try
            {
                // The main file includes the types file, as the layout's files do.
                File.WriteAllText(Path.Combine(sPasta, "tipos.xsd"),
                    "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='" + cntNs + "' xmlns='" + cntNs + "' elementFormDefault='qualified'>" +
                    "<xs:simpleType name='TDec'><xs:restriction base='xs:decimal'/></xs:simpleType></xs:schema>");
                // nfe.xsd declares NFe and reaches TDec only through the include, so a passing
                // check shows the include is resolved from the same folder.
                File.WriteAllText(Path.Combine(sPasta, "nfe.xsd"),
                    "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='" + cntNs + "' xmlns='" + cntNs + "' elementFormDefault='qualified'>" +
                    "<xs:include schemaLocation='tipos.xsd'/><xs:element name='NFe'><xs:complexType><xs:sequence>" +
                    "<xs:element name='vNF' type='TDec'/></xs:sequence></xs:complexType></xs:element></xs:schema>");

                Assert.Empty(Validador_XSD.Validar_NFe("<NFe xmlns='" + cntNs + "'><vNF>10.50</vNF></NFe>", sLeiaute));

                var listErros = Validador_XSD.Validar_NFe("<NFe xmlns='" + cntNs + "'>\n<vNF>dez</vNF></NFe>", sLeiaute);
                Assert.Single(listErros);
                Assert.Equal(2, listErros[0].Linha);
                Assert.StartsWith("(2,", listErros[0].ToString());
            }
            finally
            {
                Directory.Delete(sPasta, true);
            }
        }

        [Fact]
        public void A_layout_without_xsd_files_throws()
        {
            Assert.Throws<FileNotFoundException>(() => Validador_XSD.Validar_NFe("<NFe/>", "sem_xsd_" + Guid.NewGuid().ToString("N")));
        }
    }
}
