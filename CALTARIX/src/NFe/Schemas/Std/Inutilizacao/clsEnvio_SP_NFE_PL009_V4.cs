/*
 * Builds the inutNFe request document for a range of numbers and writes it to a file. The caller
 * sets cUF, ano, CNPJ, mod, serie, nNFIni, nNFFin and xJust, then calls Gerar_XML. Gerar_XML
 * derives the file names and the Id attribute from those same values, writes the file, and reads
 * it back so that XML holds its text. tpAmb and xServ are fixed read-only values.
 */
using System.Text;

namespace CALTARIX.NFe.Schemas.Std.Inutilizacao
{
    public class clsEnvio_SP_NFE_PL009_V4
    {
        #region Propriedades
        public string Id
        {
            // Joins "ID", cUF, the third and fourth characters of ano, CNPJ, mod, serie padded to
            // 3 digits, and both range ends padded to 9. For example, serie 7, nNFIni 150 and
            // nNFFin 152 add "007000000150000000152". If ano has fewer than four characters,
            // Substring throws.
            get { return "ID" + mycUF + myano.Substring(2, 2) + myCNPJ + mymod + myserie.ToString().PadLeft(3, '0') + mynNFIni.ToString().PadLeft(9, '0') + mynNFFin.ToString().PadLeft(9, '0'); }
        }

        public string tpAmb
        {
            get { return "1"; }
        }

        public string xServ
        {
            get { return "INUTILIZAR"; }
        }

        private string mycUF = string.Empty;
        public string cUF
        {
            get { return mycUF; }
            set { mycUF = value; }
        }

        private string myano = string.Empty;
        public string ano
        {
            get { return myano; }
            set { myano = value; }
        }

        private string myCNPJ = string.Empty;
        public string CNPJ
        {
            get { return myCNPJ; }
            set { myCNPJ = value; }
        }

        private string mymod = string.Empty;

        private int myserie = 0;

        private decimal mynNFIni = default(decimal);
        private decimal mynNFFin = default(decimal);
        private string myxJust = string.Empty;

        public int serie
        {
            get { return myserie; }
            set { myserie = value; }
        }

        public decimal nNFIni
        {
            get { return mynNFIni; }
            set { mynNFIni = value; }
        }

        public decimal nNFFin
        {
            get { return mynNFFin; }
            set { mynNFFin = value; }
        }

        public string xJust
        {
            get { return myxJust; }
            set { myxJust = value; }
        }

        public string mod
        {
            get { return mymod; }
            set { mymod = value; }
        }

        private string myXML = string.Empty;
        public string XML
        {
            get { return myXML; }
        }

        #endregion Propriedades

        public void Gerar_XML(string sCaminho,
            out string sNome_Arquivo,
            out string sNome_Arquivo_Retorno)
        {
            // Both names reuse the Id body with "NFe" in front. Only the first file is written
            // here; the second name is just returned to the caller.
            sNome_Arquivo = "NFe" + mycUF + myano.Substring(2, 2) + myCNPJ + mymod + myserie.ToString().PadLeft(3, '0') + mynNFIni.ToString().PadLeft(9, '0') + mynNFFin.ToString().PadLeft(9, '0') + "-ped-inu.xml";
            sNome_Arquivo_Retorno = "NFe" + mycUF + myano.Substring(2, 2) + myCNPJ + mymod + myserie.ToString().PadLeft(3, '0') + mynNFIni.ToString().PadLeft(9, '0') + mynNFFin.ToString().PadLeft(9, '0') + "-inu.xml";

            // Any existing request file is deleted first, and any failure to delete is ignored.
            try
            {
                System.IO.File.Delete(sCaminho + sNome_Arquivo);
            }
            catch { }

            // sCaminho is joined by plain concatenation, so it must end with a directory
            // separator.
            System.Xml.XmlTextWriter oXTWriter = new System.Xml.XmlTextWriter(sCaminho + sNome_Arquivo, System.Text.Encoding.UTF8);
            oXTWriter.WriteStartDocument();
            oXTWriter.Formatting = System.Xml.Formatting.Indented;
            oXTWriter.WriteStartElement("inutNFe");
            // As an attribute, xmlns sets the default namespace, so infInut and its children fall
            // in it without naming it again.
            oXTWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
            oXTWriter.WriteAttributeString("versao", "4.00");
            oXTWriter.WriteStartElement("infInut");
            oXTWriter.WriteAttributeString("Id", Id);
            oXTWriter.WriteElementString("tpAmb", tpAmb);
            oXTWriter.WriteElementString("xServ", xServ);
            oXTWriter.WriteElementString("cUF", cUF);
            oXTWriter.WriteElementString("ano", ano.Substring(2, 2));
            oXTWriter.WriteElementString("CNPJ", CNPJ);
            oXTWriter.WriteElementString("mod", mod);
            oXTWriter.WriteElementString("serie", myserie.ToString());
            oXTWriter.WriteElementString("nNFIni", mynNFIni.ToString());
            oXTWriter.WriteElementString("nNFFin", mynNFFin.ToString());
            oXTWriter.WriteElementString("xJust", xJust);
            // Only infInut is ended here. Close completes the still-open inutNFe element and
            // releases the file before it is read back.
            oXTWriter.WriteFullEndElement();
            oXTWriter.Close();
            oXTWriter = null;

            // Reloading gives XML the indented document text. XDocument.ToString leaves out the
            // XML declaration.
            System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Load(sCaminho + sNome_Arquivo);
            myXML = doc.ToString();
            doc = null;
        }
    }
}
