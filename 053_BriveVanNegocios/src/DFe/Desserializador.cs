/*
 * Reads an electronic invoice XML file from disk into one of three typed object graphs, chosen by
 * the out parameter's type: the full processed document, the bare invoice info, or the
 * authorization protocol. All three overloads share one contract: they return null on success and
 * return the caught exception instead of throwing it.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace BriveVan.Negocios.DFe
{
    public static class Desserializador
    {
        /// <summary>
        /// Desserializar XML de nota fiscal.
        /// </summary>
        /// <returns>Exception se der erro. Null se OK</returns>
        public static Exception Desserializar(string sArquivo_XML, out TNfeProc objNFeProc)
        {
            try
            {
                // Create an instance of the XmlSerializer.
                XmlSerializer mySerializer = new XmlSerializer(typeof(TNfeProc));
                using (FileStream myFileStream = new FileStream(sArquivo_XML, FileMode.Open, FileAccess.Read))
                {
                    objNFeProc = (TNfeProc)mySerializer.Deserialize(myFileStream);
                }

                return null;
            }
            catch (Exception ex)
            {
                objNFeProc = null;
                return ex;
            }
        }

        /// <summary>
        /// This overload follows the same pattern, but for a file whose root is the invoice info
        /// alone rather than the wrapped processed document.
        /// </summary>
        public static Exception Desserializar(string sArquivo_XML, out TNFeInfNFe objInfNFe)
        {
            try
            {
                //avulso
                // Create an instance of the XmlSerializer.
                XmlSerializer mySerializer = new XmlSerializer(typeof(TNFeInfNFe));
                using (FileStream myFileStream = new FileStream(sArquivo_XML, FileMode.Open, FileAccess.Read))
                {
                    objInfNFe = (TNFeInfNFe)mySerializer.Deserialize(myFileStream);
                }

                return null;
            }
            catch (Exception ex)
            {
                objInfNFe = null;
                return ex;
            }
        }

        public static Exception Desserializar(string sArquivo_XML, out TProtNFe objProtNFe)
        {
            try
            {
                //avulso
                // Create an instance of the XmlSerializer.
                XmlSerializer mySerializer = new XmlSerializer(typeof(TProtNFe));
                using (FileStream myFileStream = new FileStream(sArquivo_XML, FileMode.Open, FileAccess.Read))
                {
                    objProtNFe = (TProtNFe)mySerializer.Deserialize(myFileStream);
                }

                return null;
            }
            catch (Exception ex)
            {
                objProtNFe = null;
                return ex;
            }
        }
    }
}
