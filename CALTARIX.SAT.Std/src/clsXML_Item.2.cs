/*
 * Carries the product data of one sold item and renders it as a <prod> XML fragment. Callers set
 * the plain properties in any order, with no validation or trimming, and then call ToString.
 * ToString reads the backing fields and concatenates the elements in one fixed sequence. The
 * description passes through SecurityElement.Escape, and numeric values go through
 * Formatar_Numero_SQL with a set count of decimals. Several optional elements appear only when
 * their value is non-empty or above zero.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SAT.Std
{
    /// <summary>
    /// Holds one sold item's product data plus its tax object. ToString builds only the
    /// &lt;prod&gt; fragment; Imposto is not part of that output.
    /// </summary>
    public class clsXML_Item
    {
        /// <summary>
        /// Every field starts at zero or an empty string. An item rendered before anything is set
        /// still yields cProd, xProd, NCM, CFOP and uCom as empty elements, and qCom and vUnCom are
        /// formatted from zero.
        /// </summary>
        private int myProdnItem = 0;
        private string myProdcProd = string.Empty;
        private double myProdUnitario = 0;
        /// <summary>
        /// Only an exact empty string omits cEAN. A null assigned through ProdcEAN passes the != ""
        /// test, and string.Format turns it into an empty &lt;cEAN&gt;&lt;/cEAN&gt;.
        /// </summary>
        private string myProdcEAN = string.Empty;
        private string myProdxProd = string.Empty;
        private string myProdNCM = string.Empty;
        /// <summary>
        /// Must not be null when ToString runs, because ToString calls Replace on this value and
        /// would throw a NullReferenceException.
        /// </summary>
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
        /// <summary>
        /// Decides whether obsFiscoDet is written. A null here also passes the != "" test and
        /// produces the block.
        /// </summary>
        private string myProdxCampoDet = string.Empty;
        private string myProdxTextoDet = string.Empty;

        /// <summary>
        /// Starts null and is never created by this class. ToString does not read it, so a null tax
        /// object leaves the fragment unchanged.
        /// </summary>
        private clsXML_Impostos myImposto;

        public clsXML_Impostos Imposto
        {
            get { return myImposto; }
            set { myImposto = value; }
        }

        public string ProdxTextoDet
        {
            get { return myProdxTextoDet; }
            set { myProdxTextoDet = value; }
        }
        public string ProdxCampoDet
        {
            get { return myProdxCampoDet; }
            set { myProdxCampoDet = value; }
        }

        public double ProdvRatAcr
        {
            get { return myProdvRatAcr; }
            set { myProdvRatAcr = value; }
        }
        public double ProdvRatDesc
        {
            get { return myProdvRatDesc; }
            set { myProdvRatDesc = value; }
        }
        public double ProdvItem
        {
            get { return myProdvItem; }
            set { myProdvItem = value; }
        }
        public double ProdvOutro
        {
            get { return myProdvOutro; }
            set { myProdvOutro = value; }
        }
        public double ProdvDesc
        {
            get { return myProdvDesc; }
            set { myProdvDesc = value; }
        }
        public string ProdindRegra
        {
            get { return myProdindRegra; }
            set { myProdindRegra = value; }
        }
        public double ProdvProd
        {
            get { return myProdvProd; }
            set { myProdvProd = value; }
        }
        public string ProdvUnCom
        {
            get { return myProdvUnCom; }
            set { myProdvUnCom = value; }
        }
        public double ProdqCom
        {
            get { return myProdqCom; }
            set { myProdqCom = value; }
        }
        public string ProduCom
        {
            get { return myProduCom; }
            set { myProduCom = value; }
        }
        public string ProdCFOP
        {
            get { return myProdCFOP; }
            set { myProdCFOP = value; }
        }
        public string ProdNCM
        {
            get { return myProdNCM; }
            set { myProdNCM = value; }
        }
        public string ProdcEAN
        {
            get { return myProdcEAN; }
            set { myProdcEAN = value; }
        }
        public int ProdnItem
        {
            get { return myProdnItem; }
            set { myProdnItem = value; }
        }
        public double ProdUnitario
        {
            get { return myProdUnitario; }
            set { myProdUnitario = value; }
        }
        public string ProdxProd
        {
            get { return myProdxProd; }
            set { myProdxProd = value; }
        }
        public string ProdcProd
        {
            get { return myProdcProd; }
            set { myProdcProd = value; }
        }

        public override string ToString()
        {
            // Values other than the description are inserted unchanged, so any markup characters
            // they hold reach the output as they are.
            string res = "<prod>";
            
            res += string.Format("<cProd>{0}</cProd>", this.myProdcProd);
            // cEAN is left out entirely when empty. The other product codes are written even when
            // empty.
            if (myProdcEAN != "")
                res += string.Format("<cEAN>{0}</cEAN>", this.myProdcEAN);
            // SecurityElement.Escape turns markup characters into entities, so Caixa <P> & Cia is
            // written as Caixa &lt;P&gt; &amp; Cia.
            res += string.Format("<xProd>{0}</xProd>", System.Security.SecurityElement.Escape(this.myProdxProd));
            // NCM is written exactly as stored; it gets no dot stripping of the kind CFOP gets.
            res += string.Format("<NCM>{0}</NCM>", this.myProdNCM);
            // Dots are stripped from CFOP, so "5.102" is written as "5102".
            res += string.Format("<CFOP>{0}</CFOP>", this.myProdCFOP.Replace(".", ""));

            res += string.Format("<uCom>{0}</uCom>", this.myProduCom);
            // Quantity uses four decimals, while money values in this fragment use two.
            res += string.Format("<qCom>{0}</qCom>", this.myProdqCom.Formatar_Numero_SQL(4));
            // The unit price element takes its value from the double ProdUnitario, formatted with
            // two decimals.
            res += string.Format("<vUnCom>{0}</vUnCom>", this.myProdUnitario.Formatar_Numero_SQL(2));

            // indRegra is always the fixed letter A, whatever the item's other values are.
            res += "<indRegra>A</indRegra>";

            // Discount, other charges and the apportioned discount and surcharge are written only
            // when above zero. Zero or negative values leave the element out.
            if (this.myProdvDesc > 0)
                res += string.Format("<vDesc>{0}</vDesc>", this.myProdvDesc.Formatar_Numero_SQL(2));

            if (this.myProdvOutro > 0)
                res += string.Format("<vOutro>{0}</vOutro>", this.myProdvOutro.Formatar_Numero_SQL(2));

            if (this.myProdvRatDesc > 0)
                res += string.Format("<vRatDesc>{0}</vRatDesc>", this.myProdvRatDesc.Formatar_Numero_SQL(2));
            
            if (this.myProdvRatAcr > 0)
                res += string.Format("<vRatAcr>{0}</vRatAcr>", this.myProdvRatAcr.Formatar_Numero_SQL(2));

            // The fiscal note block is triggered by the field name alone. The text is written even
            // when it is empty.
            if (this.myProdxCampoDet != "")
            {
                res += "<obsFiscoDet>";

                res += string.Format("<xCampoDet>{0}</xCampoDet>", this.myProdxCampoDet);
                res += string.Format("<xTextoDet>{0}</xTextoDet>", this.myProdxTextoDet);

                res += "</obsFiscoDet>";
            }

            // The closing tag comes after every optional element, so obsFiscoDet, when present, is
            // the last child.
            res += "</prod>";

            return res;
        }

    }

}
