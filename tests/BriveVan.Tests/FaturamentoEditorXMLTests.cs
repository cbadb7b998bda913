using BriveVan.Faturamento.Manutencao_Faturamento;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The tree of frmEditor_XML_Envio: the XML it rebuilds is the document that is sent.
    /// </summary>
    public class FaturamentoEditorXMLTests
    {
        [Fact]
        public void Arvore_Remonta_O_XML_Sem_Quebras_Entre_As_Tags()
        {
            const string sXML = "<NFe><infNFe Id=\"NFe1\"><ide><cUF>35</cUF><nNF>10</nNF></ide></infNFe></NFe>";
            using (var usc = new uscEditor_XML_Envio_Arvore())
            {
                usc.Carregar(sXML);

                string sMontado = usc.Montar_XML();

                Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + System.Environment.NewLine + sXML, sMontado);
            }
        }
    }
}
