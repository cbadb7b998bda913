/*
 * Loads an NF-e XML file into one of three schema types with XmlSerializer; the type of the out
 * parameter picks the overload. Each overload returns null on success and, on any failure, returns
 * the caught exception instead of throwing, with the out value set to null. The file is opened
 * read-only with FileShare.Read, so a file that another process holds open for writing fails to
 * open and comes back as the returned exception.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using CALTARIX.NFe.Schemas.Std.PL_010f_v1_04;

namespace BriveVan.Negocios.DFe
{
    public static class Desserializador
    {
        public static Exception Desserializar(string sArquivo_XML, out TNfeProc objNFeProc)
        {
            try
            {
                // A new serializer is created for the root type on each call. A document whose
                // root does not map to TNfeProc makes Deserialize throw, and that exception is
                // returned.
                XmlSerializer objDesserializador = new XmlSerializer(typeof(TNfeProc));

                using (FileStream objFileStream = new FileStream(sArquivo_XML, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The using block disposes the stream before returning, so the file is not
                    // held after the call.
                    objNFeProc = (TNfeProc)objDesserializador.Deserialize(objFileStream);
                }

                return null;
            }
            catch (Exception ex)
            {
                // An out parameter must be assigned on every path, so it is set to null before the
                // exception is returned.
                objNFeProc = null;
                return ex;
            }
        }

        /// <summary>
        /// Same pattern as the TNfeProc overload, for a file whose root maps to TNFeInfNFe.
        /// </summary>
        public static Exception Desserializar(string sArquivo_XML, out TNFeInfNFe objInfNFe)
        {
            try
            {
                XmlSerializer objDesserializador = new XmlSerializer(typeof(TNFeInfNFe));

                using (FileStream objFileStream = new FileStream(sArquivo_XML, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    objInfNFe = (TNFeInfNFe)objDesserializador.Deserialize(objFileStream);
                }

                return null;
            }
            catch (Exception ex)
            {
                objInfNFe = null;
                return ex;
            }
        }
        
        /// <summary>
        /// Same pattern again, for a file whose root maps to TProtNFe.
        /// </summary>
        public static Exception Desserializar(string sArquivo_XML, out TProtNFe objProtNFe)
        {
            try
            {
                XmlSerializer objDesserializador = new XmlSerializer(typeof(TProtNFe));

                using (FileStream objFileStream = new FileStream(sArquivo_XML, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    objProtNFe = (TProtNFe)objDesserializador.Deserialize(objFileStream);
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
