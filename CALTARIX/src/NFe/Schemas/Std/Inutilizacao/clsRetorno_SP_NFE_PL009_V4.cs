/*
 * Reads a document whose root holds an infInut element and keeps its fields as plain strings, with
 * no conversion to numbers or dates. Carregar_XML loads the file, walks the children of infInut,
 * and copies each child it recognizes into the field of the same name. It then stores the whole
 * document text in XML. The public setters let callers overwrite any of these values afterwards.
 */
namespace CALTARIX.NFe.Schemas.Std.Inutilizacao
{
    public class clsRetorno_SP_NFE_PL009_V4
    {
        /// <summary>
        /// Every field starts empty and changes only when its element is present in a loaded file.
        /// An element missing from the file therefore leaves the earlier value in place: empty on a
        /// new instance, or whatever a previous Carregar_XML call stored.
        /// </summary>
        private string mytpAmb = string.Empty;
        public string tpAmb
        {
            get { return mytpAmb; }
            set { mytpAmb = value; }
        }

        private string myverAplic = string.Empty;
        public string verAplic
        {
            get { return myverAplic; }
            set { myverAplic = value; }
        }

        private string mycStat = string.Empty;
        public string cStat
        {
            get { return mycStat; }
            set { mycStat = value; }
        }

        private string myxMotivo = string.Empty;
        public string xMotivo
        {
            get { return myxMotivo; }
            set { myxMotivo = value; }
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
        public string mod
        {
            get { return mymod; }
            set { mymod = value; }
        }

        private string myserie = string.Empty;
        public string serie
        {
            get { return myserie; }
            set { myserie = value; }
        }

        private string mynNFIni = string.Empty;
        public string nNFIni
        {
            get { return mynNFIni; }
            set { mynNFIni = value; }
        }

        private string mynNFFin = string.Empty;
        public string nNFFin
        {
            get { return mynNFFin; }
            set { mynNFFin = value; }
        }

        private string mydhRecbto = string.Empty;
        public string dhRecbto
        {
            get { return mydhRecbto; }
            set { mydhRecbto = value; }
        }

        private string mynProt = string.Empty;
        public string nProt
        {
            get { return mynProt; }
            set { mynProt = value; }
        }

        private string myXML = string.Empty;
        public string XML
        {
            get { return myXML; }
            set { myXML = value; }
        }

        /// <summary>
        /// Throws if the file is missing or not well formed, before any field changes.
        /// </summary>
        public void Carregar_XML(string sArquivo)
        {
            System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Load(sArquivo);

            // Only direct children of the root are scanned. Names are compared by LocalName, so
            // the document's namespace is ignored. If several infInut elements appear, the values
            // from the last one win.
            foreach (System.Xml.Linq.XElement e in doc.Root.Elements())
            {
                if (e.Name.LocalName == "infInut")
                {
                    foreach (System.Xml.Linq.XElement f in e.Elements())
                    {
                        // Value gives the element's full text content. Children with names not
                        // listed here fall through every test and are ignored.
                        if (f.Name.LocalName == "tpAmb")
                            mytpAmb = f.Value;
                        else if (f.Name.LocalName == "verAplic")
                            myverAplic = f.Value;
                        else if (f.Name.LocalName == "cStat")
                            mycStat = f.Value;
                        else if (f.Name.LocalName == "xMotivo")
                            myxMotivo = f.Value;
                        else if (f.Name.LocalName == "cUF")
                            mycUF = f.Value;
                        else if (f.Name.LocalName == "ano")
                            myano = f.Value;
                        else if (f.Name.LocalName == "CNPJ")
                            myCNPJ = f.Value;
                        else if (f.Name.LocalName == "mod")
                            mymod = f.Value;
                        else if (f.Name.LocalName == "serie")
                            myserie = f.Value;
                        else if (f.Name.LocalName == "nNFIni")
                            mynNFIni = f.Value;
                        else if (f.Name.LocalName == "nNFFin")
                            mynNFFin = f.Value;
                        else if (f.Name.LocalName == "dhRecbto")
                            mydhRecbto = f.Value;
                        else if (f.Name.LocalName == "nProt")
                            mynProt = f.Value;
                    }
                }
            }

            // XML keeps the whole loaded document, including elements not copied into fields, as
            // indented text without the XML declaration.
            myXML = doc.ToString();
            doc = null;
        }
    }
}
