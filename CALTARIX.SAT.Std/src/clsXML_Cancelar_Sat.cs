/*
 * Holds the data for a coupon cancellation and renders a CFeCanc XML document in ToString, with
 * the key as the chCanc attribute of infCFe. clsSAT.Cancelar reads only the CNPJ and Chave
 * properties, not this XML.
 */
using CALTARIX.Funcoes;


namespace CALTARIX.SAT.Std
{
    public class clsXML_Cancelar_Sat
    {
        #region Atributos

        private string myCNPJ = string.Empty;
        private string mychave = string.Empty;
        private string myCPF = string.Empty;
        private string mySigAcSat = string.Empty;
        #endregion

        #region Propriedades

        public string SigAcSat
        {
            get { return mySigAcSat; }
            set { mySigAcSat = value; }
        }


        public string Chave
        {
            get { return mychave; }
            set { mychave = value; }
        }
       
        public string CNPJ
        {
            get { return myCNPJ; }
            set { myCNPJ = value; }
        }
        public string CPF
        {
            get { return myCPF; }
            set { myCPF = value; }
        }
        #endregion

        public override string ToString()
        {

            string XML_CABEC = "<CFeCanc>";

            XML_CABEC += string.Format("<infCFe chCanc=\"{0}\">", mychave) ;
            XML_CABEC += "<ide>" ;
            string XML_DEST = "";

            // CNPJ goes inside ide, and only when it validates. A valid CPF is kept aside for
            // dest, so an empty or invalid CPF yields an empty <dest></dest>.
            if (!(myCNPJ == ""))
            {
                if (CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(myCNPJ))
                {
                    XML_CABEC += string.Format("<CNPJ>{0}</CNPJ>", myCNPJ);

                }

            }

            if (!(myCPF == ""))
            {
                if (CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(myCPF))
                {
                    XML_DEST = string.Format("<CPF>{0}</CPF>", myCPF);


                }

            }

            
            // signAC is written even when SigAcSat is empty, giving <signAC></signAC>.
            XML_CABEC += string.Format("<signAC>{0}</signAC>" ,mySigAcSat);
            // The till number is always 001, emit and total are written empty, and dest holds the consumer CPF when there is one.
            XML_CABEC += "<numeroCaixa>001</numeroCaixa>";
            XML_CABEC += "</ide>";
            XML_CABEC += "<emit/>";
            XML_CABEC += "<dest>" + XML_DEST + "</dest>";
            XML_CABEC += "<total/>";


            XML_CABEC += "</infCFe>";
            XML_CABEC += "</CFeCanc>";

            return XML_CABEC;
        }
    }
}
