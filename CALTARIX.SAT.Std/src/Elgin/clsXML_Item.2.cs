/*
 * Holds one sale item's product fields and renders them as a prod XML fragment through ToString.
 * The property setters store values unchanged, except ProduCom and ProdxProd, which clean text on
 * the way in. ToString builds the fragment by string concatenation in a fixed element order. It
 * leaves out optional elements when their string is empty or their amount is not positive. Numeric
 * values go through Funcoes.Numeros.Formatar_Numero_SQL, so their text form depends on that
 * helper.
 */
using System;

namespace CALTARIX.SAT.Std.Elgin
{
    public class clsXML_Item
    {
        private clsXML_Impostos myImposto;
        private int myProdnItem = 0;
        private string myProdcProd = string.Empty;
        private double myProdUnitario = 0;
        private string myProdcEAN = string.Empty;
        private string myProdxProd = string.Empty;
        private string myProdNCM = string.Empty;
        private string myProdCFOP = string.Empty;
        private string myProduCom = string.Empty;
        private double myProdqCom = 0;
        private string myProdvUnCom = string.Empty;
        private double myProdvProd = 0;
        private string myProdindRegra = string.Empty;
        private double myProdvDesc = 0;
        private double myProdvOutro = 0;
        private double myProdvItem = 0;
        private double myProdvRatDesc = 0;
        private double myProdvRatAcr = 0;
        private string myProdxCampoDet = string.Empty;
        private string myProdxTextoDet = string.Empty;

        public clsXML_Impostos Imposto
        {
            get => myImposto;
            set => myImposto = value;
        }
        public string ProdxTextoDet
        {
            get => myProdxTextoDet;
            set => myProdxTextoDet = value;
        }
        public string ProdxCampoDet
        {
            get => myProdxCampoDet;
            set => myProdxCampoDet = value;
        }
        public double ProdvRatAcr
        {
            get => myProdvRatAcr;
            set => myProdvRatAcr = value;
        }
        public double ProdvRatDesc
        {
            get => myProdvRatDesc;
            set => myProdvRatDesc = value;
        }
        public double ProdvItem
        {
            get => myProdvItem;
            set => myProdvItem = value;
        }
        public double ProdvOutro
        {
            get => myProdvOutro;
            set => myProdvOutro = value;
        }
        public double ProdvDesc
        {
            get => myProdvDesc;
            set => myProdvDesc = value;
        }
        public string ProdindRegra
        {
            get => myProdindRegra;
            set => myProdindRegra = value;
        }
        public double ProdvProd
        {
            get => myProdvProd;
            set => myProdvProd = value;
        }

        public string ProdvUnCom
        {
            get => myProdvUnCom;
            set
            {
                myProdvUnCom = value;
            }
        }

        public double ProdqCom
        {
            get => myProdqCom;
            set => myProdqCom = value;
        }

        public string ProduCom
        {
            get => myProduCom;
            set
            {
                // The value passes through Remover_Acentos first and its result then through
                // Remover_Caracter_Especial, so what is stored, and later emitted in uCom, is the
                // output of both helpers in that order.
                myProduCom = Funcoes.Texto.Remover_Caracter_Especial(Funcoes.Texto.Remover_Acentos(value));
            }
        }

        public string ProdCFOP
        {
            get => myProdCFOP;
            set
            {
                myProdCFOP = value;
            }
        }
        public string ProdNCM
        {
            get => myProdNCM;
            set
            {
                myProdNCM = value;
            }
        }

        public string ProdcEAN
        {
            get => myProdcEAN;
            set
            {
                myProdcEAN = value;
            }
        }
        public int ProdnItem
        {
            get => myProdnItem;
            set
            {
                myProdnItem = value;
            }
        }
        public double ProdUnitario
        {
            get => myProdUnitario;
            set
            {
                myProdUnitario = value;
            }
        }
        public string ProdxProd
        {
            get => myProdxProd;
            set
            {
                // The description gets the same two-step cleanup as ProduCom before it is stored,
                // so reading ProdxProd back returns the cleaned text rather than the value
                // assigned.
                myProdxProd = Funcoes.Texto.Remover_Caracter_Especial(Funcoes.Texto.Remover_Acentos(value));
            }
        }
        public string ProdcProd
        {
            get => myProdcProd;
            set
            {
                myProdcProd = value;
            }
        }

        /// <summary>
        /// Elements are appended in a fixed sequence, and values are inserted as they stand without
        /// any XML escaping step here.
        /// </summary>
        public override string ToString()
        {
            string xmldata = "<prod>";

            xmldata += string.Format("<cProd>{0}</cProd>", myProdcProd);
            // Only an exact empty string suppresses cEAN; a null value passes the test and
            // string.Format renders it as empty, producing an empty cEAN element.
            if (myProdcEAN != "")
                xmldata += string.Format("<cEAN>{0}</cEAN>", myProdcEAN);
            xmldata += string.Format("<xProd>{0}</xProd>", myProdxProd);
            xmldata += string.Format("<NCM>{0}</NCM>", myProdNCM);
            // Dots are stripped when the XML is written, so a stored "5.102" is emitted as 5102
            // while the property keeps the dotted form.
            xmldata += string.Format("<CFOP>{0}</CFOP>", myProdCFOP.Replace(".", ""));
            // A plain Ç is replaced by C at output time, on top of the cleanup already applied
            // when ProduCom was set.
            xmldata += string.Format("<uCom>{0}</uCom>", myProduCom.Replace("Ç", "C"));
            // The quantity is formatted with 4 passed as the helper's second argument, while the
            // monetary values below pass 2.
            xmldata += string.Format("<qCom>{0}</qCom>", Funcoes.Numeros.Formatar_Numero_SQL(myProdqCom, 4));
            xmldata += string.Format("<vUnCom>{0}</vUnCom>", Funcoes.Numeros.Formatar_Numero_SQL(myProdvItem, 2));

            // indRegra is always written as the fixed value A, whatever ProdindRegra holds.
            xmldata += "<indRegra>A</indRegra>";

            // Only strictly positive amounts produce an element, so zero and negative discounts or
            // surcharges are left out entirely.
            if (myProdvDesc > 0)
                xmldata += string.Format("<vDesc>{0}</vDesc>", Funcoes.Numeros.Formatar_Numero_SQL(myProdvDesc, 2));
            if (myProdvOutro > 0)
                xmldata += string.Format("<vOutro>{0}</vOutro>", Funcoes.Numeros.Formatar_Numero_SQL(myProdvOutro, 2));

            if (myProdvRatDesc > 0)
                xmldata += string.Format("<vDesc>{0}</vDesc>", Funcoes.Numeros.Formatar_Numero_SQL(myProdvRatDesc, 2));
            if (myProdvRatAcr > 0)
                xmldata += string.Format("<vRatAcr>{0}</vRatAcr>", Funcoes.Numeros.Formatar_Numero_SQL(myProdvRatAcr, 2));

            // The obsFiscoDet block depends only on xCampoDet; when it is present, xTextoDet is
            // written even if it is empty.
            if (myProdxCampoDet != "")
            {
                xmldata += "<obsFiscoDet>";
                xmldata += string.Format("<xCampoDet>{0}</xCampoDet>", myProdxCampoDet);
                xmldata += string.Format("<xTextoDet>{0}</xTextoDet>", myProdxTextoDet);
                xmldata += "</obsFiscoDet>";
            }

            xmldata += "</prod>";
            return xmldata;
        }


    }
}
