/*
 * Builds one Vinhedo NFS-e batch holding a single note with two service items, writes it into a
 * per-test temporary folder and reads the XML back to check each item's amount, the income tax and
 * the withheld-ISS flag. The constructor creates the folder and Dispose deletes it with its
 * contents.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;

namespace CALTARIX.NFSe.Schemas.Std.Tests
{
    using CALTARIX.NFSe.Schemas.Vinhedo;

    public class NFSeVinhedoTests : IDisposable
    {
        /// <summary>
        /// A new GUID in the name keeps parallel runs apart, and the trailing separator lets file
        /// names be joined by plain concatenation.
        /// </summary>
        private readonly string mPasta = Path.Combine(Path.GetTempPath(), "nfsevinhedo_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public NFSeVinhedoTests() { Directory.CreateDirectory(mPasta); }
        public void Dispose() { Directory.Delete(mPasta, true); }

        // Objetos' clsNfse_Vinhedo adds one clsNFSe per note, one clsItem_Servico per item, and writes the batch.
        [Fact]
        public void Batch_lists_each_service_item_with_its_amount_and_the_withholding_flag()
        {
            var objLote = new clsLote(mPasta) { CPF_CNPJ_Remetente = "11222333000181", Numero_Lote = "5" };
            var objNfse = new clsNFSe { UF_Tomador = "SP", Razao_Social_Tomador = "TOMADOR", Valor_IR = 1.5m, Tipo_Recolhimento = eTipDeRecolhimento.Retido };
            objNfse.Dados_Servico.UF = "SP";
            objNfse.Servico.Add(new clsItem_Servico { Codigo = "0101", Discriminacao_Servico = "SUPORTE", Valor_Total = 100m });
            objNfse.Servico.Add(new clsItem_Servico { Codigo = "0102", Discriminacao_Servico = "TREINAMENTO", Valor_Total = 20.5m });
            objLote.NFe.Add(objNfse);

            objLote.Gerar_Xml_Envio_Lote();

            var oXml = new XmlDocument();
            // The file name joins the sender's CNPJ, an underscore and the lot number, so changing
            // either property moves the file.
            oXml.Load(mPasta + "11222333000181_5-env-loteNfe.xml");
            XmlNodeList itens = oXml.SelectNodes("/nfe/notafiscal/detalheservico");
            Assert.Equal(2, itens.Count);
            Assert.Equal("100.00", itens[0].SelectSingleNode("item/valor").InnerText);
            Assert.Equal("20.50", itens[1].SelectSingleNode("item/valor").InnerText);
            Assert.Equal("1.50", itens[1].SelectSingleNode("ir").InnerText);
            Assert.Equal("1", itens[0].SelectSingleNode("issretido").InnerText);
        }
    }
}
