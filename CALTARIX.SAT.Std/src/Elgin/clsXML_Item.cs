/*
 * Holds the values of one product line and renders them as the prod XML fragment. Callers set the
 * properties. Two of the text setters clean their input on the way in, stripping accents first and
 * special characters second through CALTARIX.Funcoes.Texto. ToString then reads the backing fields
 * directly, formats amounts through CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL and joins the
 * elements, leaving out optional ones whose value is empty or not positive. The object in Imposto
 * is held here but is not part of the string ToString returns.
 */
using System;

namespace CALTARIX.SAT.Std.Elgin
{
    /// <summary>
    /// Every member is a plain field behind a pass-through accessor. Only the two cleaned text
    /// properties change their input. Numeric fields start at zero, which ToString treats as absent
    /// for the optional amounts.
    /// </summary>
    public class clsXML_Item
    {
        private int myProdnItem;
        public int ProdnItem
        {
            get { return myProdnItem; }
            set { myProdnItem = value; }
        }

        private decimal myProdUnitario;
        public decimal ProdUnitario
        {
            get { return myProdUnitario; }
            set { myProdUnitario = value; }
        }

        private string myProdxProd = string.Empty;
        public string ProdxProd
        {
            get { return myProdxProd; }
            // Accents are removed before special characters, so the value read back can differ
            // from the one assigned. ToString still XML-escapes this cleaned text when it writes
            // it.
            set { myProdxProd = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(CALTARIX.Funcoes.Texto.Remover_Acentos(value)); }
        }

        private string myProdcProd = string.Empty;
        public string ProdcProd
        {
            get { return myProdcProd; }
            set { myProdcProd = value; }
        }

        private string myProdcEAN = string.Empty;
        public string ProdcEAN
        {
            get { return myProdcEAN; }
            set { myProdcEAN = value; }
        }

        private string myProdNCM = string.Empty;
        public string ProdNCM
        {
            get { return myProdNCM; }
            set { myProdNCM = value; }
        }

        private string myProdCFOP = string.Empty;
        public string ProdCFOP
        {
            get { return myProdCFOP; }
            set { myProdCFOP = value; }
        }

        private string myProduCom = string.Empty;
        public string ProduCom
        {
            get { return myProduCom; }
            // Cleaned in the same order as ProdxProd, but unlike that value it is not XML-escaped
            // when written out.
            set { myProduCom = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(CALTARIX.Funcoes.Texto.Remover_Acentos(value)); }
        }

        private decimal myProdqCom;
        public decimal ProdqCom
        {
            get { return myProdqCom; }
            set { myProdqCom = value; }
        }

        /// <summary>
        /// ToString fills vUnCom from ProdUnitario, not from this string.
        /// </summary>
        private string myProdvUnCom = string.Empty;
        public string ProdvUnCom
        {
            get { return myProdvUnCom; }
            set { myProdvUnCom = value; }
        }
        private decimal myProdvProd;
        public decimal ProdvProd
        {
            get { return myProdvProd; }
            set { myProdvProd = value; }
        }

        /// <summary>
        /// ToString writes indRegra as the fixed value A and does not read this field.
        /// </summary>
        private string myProdindRegra = string.Empty;
        public string ProdindRegra
        {
            get { return myProdindRegra; }
            set { myProdindRegra = value; }
        }

        private decimal myProdvDesc;
        public decimal ProdvDesc
        {
            get { return myProdvDesc; }
            set { myProdvDesc = value; }
        }

        private decimal myProdvOutro;
        public decimal ProdvOutro
        {
            get { return myProdvOutro; }
            set { myProdvOutro = value; }
        }

        private decimal myProdvItem;
        public decimal ProdvItem
        {
            get { return myProdvItem; }
            set { myProdvItem = value; }
        }

        private decimal myProdvRatDesc;
        public decimal ProdvRatDesc
        {
            get { return myProdvRatDesc; }
            set { myProdvRatDesc = value; }
        }

        private decimal myProdvRatAcr;
        public decimal ProdvRatAcr
        {
            get { return myProdvRatAcr; }
            set { myProdvRatAcr = value; }
        }

        private string myProdxCampoDet = string.Empty;
        public string ProdxCampoDet
        {
            get { return myProdxCampoDet; }
            set { myProdxCampoDet = value; }
        }

        private string myProdxTextoDet = string.Empty;
        public string ProdxTextoDet
        {
            get { return myProdxTextoDet; }
            set { myProdxTextoDet = value; }
        }

        private clsXML_Impostos myImposto;

        public clsXML_Impostos Imposto
        {
            get { return myImposto; }
            set { myImposto = value; }
        }

        /// <summary>
        /// The description is XML-escaped; the other values go into the markup as they are, so they
        /// must not contain markup characters. Elements appear in exactly the order written below.
        /// </summary>
        public override string ToString()
        {
            // Example: with cProd 123, an empty cEAN, xProd A&B and CFOP 5.102, the fragment opens
            // with cProd 123, skips cEAN, writes xProd with the ampersand escaped, and writes the
            // CFOP as 5102.
            string mystr = "<prod>";
            mystr += string.Format("<cProd>{0}</cProd>", myProdcProd);
            // Only an exact empty string skips cEAN. A null value passes this test and produces an
            // empty cEAN element, because string.Format writes a null argument as nothing.
            if (myProdcEAN != "" )
            {
                mystr += string.Format("<cEAN>{0}</cEAN>", myProdcEAN);
            }
            mystr += string.Format("<xProd>{0}</xProd>", System.Security.SecurityElement.Escape(myProdxProd));
            mystr += string.Format("<NCM>{0}</NCM>", myProdNCM);
            // Dots are stripped from the CFOP, so 5.102 is written as 5102.
            mystr += string.Format("<CFOP>{0}</CFOP>", myProdCFOP.Replace(".", ""));
            // Only the capital Ç is replaced here; a lowercase ç passes through unchanged.
            mystr += string.Format("<uCom>{0}</uCom>", myProduCom.Replace("Ç", "C"));
            // The quantity is formatted with 4 as the precision argument and the unit price with
            // 2, so the two values are formatted differently.
            mystr += string.Format("<qCom>{0}</qCom>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myProdqCom, 4));
            mystr += string.Format("<vUnCom>{0}</vUnCom>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myProdUnitario,2));
            mystr += "<indRegra>A</indRegra>";
            // Each optional amount from here on is written only when it is above zero; a zero or
            // negative value leaves its element out.
            if (myProdvDesc > 0)
            {
                mystr += string.Format("<vDesc>{0}</vDesc>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myProdvDesc, 2));
            }
            if (myProdvOutro > 0)
            {
                mystr += string.Format("<vOutro>{0}</vOutro>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myProdvOutro, 2));
            }
            // ProdvRatDesc is also written under the element name vDesc. When both it and
            // ProdvDesc are positive, the fragment holds two vDesc elements, with ProdvDesc's
            // first.
            if (myProdvRatDesc > 0 )
            {
                mystr += string.Format("<vDesc>{0}</vDesc>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myProdvRatDesc, 2));
            }
            if (myProdvRatAcr > 0 )
            {
                mystr += string.Format("<vRatAcr>{0}</vRatAcr>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myProdvRatAcr, 2));
            }
            // Whether the obsFiscoDet group appears depends on xCampoDet alone. When it is
            // present, xTextoDet is written even if it is empty.
            if (myProdxCampoDet != "")
            {
                mystr += "<obsFiscoDet>";
                mystr += string.Format("<xCampoDet>{0}</xCampoDet>", myProdxCampoDet);
                mystr += string.Format("<xTextoDet>{0}</xTextoDet>", myProdxTextoDet);
                mystr += "</obsFiscoDet>";
            }
            
            mystr += "</prod>";
            return mystr;
        }
    }

}
