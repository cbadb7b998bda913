/*
 * Reads an NF-e XML file from disk into one of three schema types, chosen by the overload's out
 * parameter: the processed note with its protocol, the note's inner data, or the protocol alone.
 * Each overload returns the caught exception instead of throwing it and sets the out value to
 * null, so a null return means success.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using CALTARIX.NFe.Schemas.Std.PL_010f_v1_04;

namespace BriveVan.Negocios.DFe {
    public static class Desserializador {

        public static Exception Desserializar(string sArquivo_XML, out TNfeProc objNFeProc) {
            try {
                // The file is opened read-only with FileShare.Read, so other readers can keep it
                // open at the same time; a missing file or malformed XML ends up in the catch
                // below.
                using (FileStream objFileStream = new FileStream(sArquivo_XML, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                    XmlSerializer objXMLSerializer = new XmlSerializer(typeof(TNfeProc));
                    objNFeProc = (TNfeProc)objXMLSerializer.Deserialize(objFileStream);
                    return null;
                }
            } catch (Exception ex) {
                objNFeProc = null;
                return ex;
            }
        }

        public static Exception Desserializar(string sArquivo_XML, out TNFeInfNFe objInfNFe) {
            try {
                using (FileStream objFileStream = new FileStream(sArquivo_XML, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                    XmlSerializer objXMLSerializer = new XmlSerializer(typeof(TNFeInfNFe));
                    objInfNFe = (TNFeInfNFe)objXMLSerializer.Deserialize(objFileStream);
                    return null;
                }
            } catch (Exception ex) {
                objInfNFe = null;
                return ex;
            }
        }

        public static Exception Desserializar(string sArquivo_XML, out TProtNFe objProtNFe) {
            try {
                using (FileStream objFileStream = new FileStream(sArquivo_XML, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                    XmlSerializer objXMLSerializer = new XmlSerializer(typeof(TProtNFe));
                    objProtNFe = (TProtNFe)objXMLSerializer.Deserialize(objFileStream);
                    return null;
                }
            } catch (Exception ex) {
                objProtNFe = null;
                return ex;
            }
        }

    }
}
