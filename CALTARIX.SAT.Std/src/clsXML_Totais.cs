/*
 * Holds the sale totals and writes them out as the total element of the document text, which
 * clsSAT.EnvioElgin appends after the items. ToString writes each optional amount only when it is
 * greater than zero. It nests the ISSQN amounts inside ISSQNtot only when their base is positive,
 * and it always ends with vCFeLei12741. Amounts are formatted to two decimals by
 * Numeros.Formatar_Numero_SQL.
 */
using CALTARIX.Funcoes;


namespace CALTARIX.SAT.Std
{
    public class clsXML_Totais
    {
        decimal myTotaisvICMS;
        decimal myTotaisvProd;
        decimal myTotaisvDesc;
        decimal myTotaisvPIS;
        decimal myTotaisvCOFINS;
        decimal myTotaisvPISST;
        decimal myTotaisvCOFINSST;
        decimal myTotaisvOutro;
        decimal myTotaisvCFe;
        decimal myTotaisvCFelei12741;
        decimal myTotaisISSQNvBC;
        decimal myTotaisISSQNvISS;
        decimal myTotaisISSQNvPIS;
        decimal myTotaisISSQNvCOFINS;
        decimal myTotaisISSQNvPISST;
        decimal myTotaisISSQNvCOFINSST;
        decimal myvDescSubtot;
        decimal myvAcresSubtot;

        public decimal TotaisvCFe
        {
            get { return this.myTotaisvCFe; }
            set { this.myTotaisvCFe = value; }
        }

        public decimal TotaisvOutro
        {
            get { return this.myTotaisvOutro; }
            set { this.myTotaisvOutro = value; }
        }

        public decimal TotaisvCOFINSST
        {
            get { return this.myTotaisvCOFINSST; }
            set { this.myTotaisvCOFINSST = value; }
        }

        public decimal TotaisvPISST
        {
            get { return this.myTotaisvPISST; }
            set { this.myTotaisvPISST = value; }
        }

        public decimal TotaisvCOFINS
        {
            get { return this.myTotaisvCOFINS; }
            set { this.myTotaisvCOFINS = value; }
        }

        public decimal TotaisvPIS
        {
            get { return this.myTotaisvPIS; }
            set { this.myTotaisvPIS = value; }
        }

        public decimal TotaisvDesc
        {
            get { return this.myTotaisvDesc; }
            set { this.myTotaisvDesc = value; }
        }

        public decimal TotaisvProd
        {
            get { return this.myTotaisvProd; }
            set { this.myTotaisvProd = value; }
        }

        public decimal TotaisvICMS
        {
            get { return this.myTotaisvICMS; }
            set { this.myTotaisvICMS = value; }
        }

        public decimal TotaisvCFelei12741
        {
            get { return this.myTotaisvCFelei12741; }
            set { this.myTotaisvCFelei12741 = value; }
        }

        public decimal TotaisISSQNvCOFINSST
        {
            get { return this.myTotaisISSQNvCOFINSST; }
            set { this.myTotaisISSQNvCOFINSST = value; }
        }

        public decimal TotaisISSQNvPISST
        {
            get { return this.myTotaisISSQNvPISST; }
            set { this.myTotaisISSQNvPISST = value; }
        }

        public decimal TotaisISSQNvCOFINS
        {
            get { return this.myTotaisISSQNvCOFINS; }
            set { this.myTotaisISSQNvCOFINS = value; }
        }

        public decimal TotaisISSQNvPIS
        {
            get { return this.myTotaisISSQNvPIS; }
            set { this.myTotaisISSQNvPIS = value; }
        }

        public decimal TotaisISSQNvISS
        {
            get { return this.myTotaisISSQNvISS; }
            set { this.myTotaisISSQNvISS = value; }
        }

        /// <summary>
        /// This is the ISSQN calculation base despite its shorter name. A positive value is what
        /// makes ToString emit the ISSQNtot group.
        /// </summary>
        public decimal TotaisvBC
        {
            get { return this.myTotaisISSQNvBC; }
            set { this.myTotaisISSQNvBC = value; }
        }

        public decimal vAcresSubTot
        {
            get { return this.myvAcresSubtot; }
            set { this.myvAcresSubtot = value; }
        }

        public decimal vDescSubtot
        {
            get { return this.myvDescSubtot; }
            set { this.myvDescSubtot = value; }
        }

        /// <summary>
        /// Zero or negative amounts are left out rather than written as zero: with vDesc 0 and
        /// vOutro 3, only vOutro appears. The element order here is fixed, so new elements must be
        /// placed where the document layout expects them.
        /// </summary>
        public override string ToString()
        {
            string st = "<total>";

            if (this.myTotaisvDesc > 0)
                st = st + string.Format("<vDesc>{0}</vDesc>", Numeros.Formatar_Numero_SQL(this.myTotaisvDesc, 2));

            if (this.myTotaisvOutro > 0)
                st = st + string.Format("<vOutro>{0}</vOutro>", Numeros.Formatar_Numero_SQL(this.myTotaisvOutro, 2));

            // Example: vBC 100 and vISS 5, with the other ISSQN values at 0, give an ISSQNtot
            // holding only vBC and vISS. With vBC at 0 the whole group, including vISS, is left
            // out.
            if (this.myTotaisISSQNvBC > 0)
            {

                st = st + "<ISSQNtot>";
                st = st + "<vBC>" + Numeros.Formatar_Numero_SQL(this.myTotaisISSQNvBC, 2) + "</vBC>";
                if (this.myTotaisISSQNvISS > 0)
                    st = st + "<vISS>" + Numeros.Formatar_Numero_SQL(this.myTotaisISSQNvISS, 2) + "</vISS>";
                if (this.myTotaisISSQNvPIS > 0)
                    st = st + "<vPIS>" + Numeros.Formatar_Numero_SQL(this.myTotaisISSQNvPIS, 2) + "</vPIS>";
                if (this.myTotaisISSQNvCOFINS > 0)
                    st = st + "<vCOFINS>" + Numeros.Formatar_Numero_SQL(this.myTotaisISSQNvCOFINS, 2) + "</vCOFINS>";
                if (this.myTotaisISSQNvPISST > 0)
                    st = st + "<vPISST>" + Numeros.Formatar_Numero_SQL(this.myTotaisISSQNvPISST, 2) + "</vPISST>";
                if (this.myTotaisISSQNvCOFINSST > 0)
                    st = st + "<vCOFINSST>" + Numeros.Formatar_Numero_SQL(this.myTotaisISSQNvCOFINSST, 2) + "</vCOFINSST>";
                st = st + "</ISSQNtot>";
            }

            // This group carries either the subtotal discount or the subtotal surcharge, whichever
            // is positive, the discount taking precedence.
            if (this.myvDescSubtot > 0)
            {
                st = st + "<DescAcrEntr>";
                st = st + string.Format("<vDescSubtot>{0}</vDescSubtot>", Numeros.Formatar_Numero_SQL(this.myvDescSubtot, 2));
                st = st + "</DescAcrEntr>";
            }
            else if (this.myvAcresSubtot > 0)
            {
                // Example: vDescSubtot 0 and vAcresSubtot 2 give a DescAcrEntr holding only
                // vAcresSubtot. When both are zero or negative, no DescAcrEntr is written at all.
                st = st + "<DescAcrEntr>";
                st = st + string.Format("<vAcresSubtot>{0}</vAcresSubtot>", Numeros.Formatar_Numero_SQL(this.myvAcresSubtot, 2));
                st = st + "</DescAcrEntr>";
            }

            // Written even when the amount is zero, so this element is always present in the
            // output.
            st = st + string.Format("<vCFeLei12741>{0}</vCFeLei12741>", Numeros.Formatar_Numero_SQL(this.myTotaisvCFelei12741, 2));

            st = st + "</total>";
            return st;

        }




    }
}
