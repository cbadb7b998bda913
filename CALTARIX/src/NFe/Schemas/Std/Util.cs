using System.IO;
using System.Xml;

// Reads the layout version of an NF-e XML file. No part holds it: written for its callers (Objetos
// clsInterop's IMPORTAR_XML, 035 frmImportacao_Cadastral, frmRepositorio_XML, uscRepositorio_XML_NF_Terceiros),
// which take the first digit of the version to choose the importer and treat an empty answer as "not an NF-e".
// Pegar_Protocolo, written for the same two repository screens, reads the authorization protocol of the file.
namespace CALTARIX.NFe.Schemas.Std
{
    public static class Util
    {
        /// <summary>
        /// The versao attribute of the file's infNFe element (e.g. "4.00"), whether the NFe stands alone or inside
        /// an nfeProc; string.Empty when the file is no XML or holds no infNFe with a version.
        /// </summary>
        public static string Pegar_Versao_XML(string sArquivo_XML)
        {
            try
            {
                using (XmlReader xr = XmlReader.Create(sArquivo_XML))
                {
                    while (xr.Read())
                    {
                        if (xr.NodeType == XmlNodeType.Element && xr.LocalName == "infNFe")
                            return xr.GetAttribute("versao") ?? string.Empty;
                    }
                }
            }
            catch (XmlException)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// The authorization protocol number (nProt of protNFe/infProt) of an nfeProc file; string.Empty when the
        /// file is no XML or holds no protocol (an NFe not yet authorized).
        /// </summary>
        public static string Pegar_Protocolo(string sArquivo_XML)
        {
            try
            {
                using (XmlReader xr = XmlReader.Create(sArquivo_XML))
                {
                    while (xr.Read())
                    {
                        if (xr.NodeType == XmlNodeType.Element && xr.LocalName == "nProt")
                            return xr.ReadElementContentAsString().Trim();
                    }
                }
            }
            catch (XmlException)
            {
            }
            return string.Empty;
        }
    }
}
