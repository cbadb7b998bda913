/*
 * Holds the consumer and delivery data of a coupon and renders them as a dest XML fragment in
 * ToString, which clsSAT.Envio passes to the open call. A CNPJ or CPF is written only when it
 * passes the CALTARIX.Funcoes.Documentos check. Regime_tributario is stored but not written by
 * ToString.
 */
using CALTARIX.Funcoes;



namespace CALTARIX.SAT.Std
{
    public class clsXML_Cabecalho
    {
        #region Atributos

        private string myCNPJ = string.Empty;
        private string myxNome = string.Empty;
        private string myCPF = string.Empty;
        private string myEntregaxLgr = string.Empty;
        private string myEntreganro = string.Empty;
        private string myEntregaxCpl = string.Empty;
        private string myEntregaBairro = string.Empty;
        private string myEntregaxMun = string.Empty;
        private string myEntregaUF = string.Empty;
        private string myRegime_tributario = "";
        #endregion

        #region Propriedades

        public string Regime_tributario
        {
            get { return myRegime_tributario; }
            set { myRegime_tributario = value; }
        }

        public string EntregaUF
        {
            get { return myEntregaUF; }
            set { myEntregaUF = value; }
        }
        public string EntregaxMun
        {
            get { return myEntregaxMun; }
            set { myEntregaxMun = value; }
        }
        public string EntregaBairro
        {
            get { return myEntregaBairro; }
            set { myEntregaBairro = value; }
        }
        public string EntregaxCpl
        {
            get { return myEntregaxCpl; }
            set { myEntregaxCpl = value; }
        }
        public string Entreganro
        {
            get { return myEntreganro; }
            set { myEntreganro = value; }
        }
        public string EntregaxLgr
        {
            get { return myEntregaxLgr; }
            set { myEntregaxLgr = value; }
        }

        public string CPF
        {
            get { return myCPF; }
            set { myCPF = value; }
        }

        public string Nome
        {
            get { return myxNome; }
            set { myxNome = value; }
        }
       
        public string CNPJ
        {
            get { return myCNPJ; }
            set { myCNPJ = value; }
        }
        #endregion

        public override string ToString()
        {

            string X_Dest = "<dest>";

            // CNPJ and CPF are tested independently. With both valid the output has two xNome
            // elements; with neither it holds only the delivery block, or is just "<dest></dest>".
            if (!(myCNPJ == ""))
            {
                if(CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(myCNPJ))
                {
                    X_Dest += string.Format("<CNPJ>{0}</CNPJ>", myCNPJ);
                    X_Dest += string.Format("<xNome>{0}</xNome>",myxNome);

                }

            }

            if (!(myCPF == "" ))
            {
                if(CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(myCPF))
                {
                    X_Dest += string.Format("<CPF>{0}</CPF>", myCPF);
                    X_Dest += string.Format("<xNome>{0}</xNome>", myxNome);

                }
                    
            }

            // The delivery block depends only on the street. Number, complement, district, city
            // and UF are written even when empty; for example, street "Rua A" alone gives
            // <entrega><xLgr>Rua A</xLgr><nro></nro>... with the remaining tags empty.
            if (myEntregaxLgr != "")
            {
                X_Dest += "<entrega>";
                X_Dest += string.Format("<xLgr>{0}</xLgr>" ,myEntregaxLgr);
                X_Dest += string.Format("<nro>{0}</nro>", myEntreganro);
                X_Dest += string.Format("<xCpl>{0}</xCpl>", myEntregaxCpl);
                X_Dest += string.Format("<xBairro>{0}</xBairro>", myEntregaBairro);
                X_Dest += string.Format("<xMun>{0}</xMun>", myEntregaxMun);
                X_Dest += string.Format("<UF>{0}</UF>", myEntregaUF);
                X_Dest += "</entrega>";


            }

            X_Dest += "</dest>";

            return X_Dest;
        }
    }
}
